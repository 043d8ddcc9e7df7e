' Stand-in for the host engineering program's MODULEDIRECTORYLib type library (a stand-in written from
' the add-on's calls; no host code): the module type, whose members are indexed properties.
Imports System.Runtime.InteropServices

Namespace MODULEDIRECTORYLib

    <ComImport, Guid("1CB9EAB4-A5D5-48BD-94AD-CA2E0EC88349"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface IModuleType
        ReadOnly Property ExtendedProperty(name As String) As Object
        ReadOnly Property PortCount As Integer
        ReadOnly Property PortNumbers As Integer()
        ReadOnly Property PortTypes(portNumber As Integer) As BusTypeCls()
    End Interface

End Namespace
