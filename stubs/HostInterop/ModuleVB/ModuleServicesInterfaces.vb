' Stand-in for the host engineering program's ModuleServicesInterfaces type library (a stand-in written
' from the add-on's calls; no host code): the interfaces whose members are indexed properties, which
' C# cannot declare (C# callers use both x.Value(m) as x.Value[m] and x.get_Value(m)), and those that
' hand them out. The other interfaces and enums of the library are in HostInterop (C#).
Imports System.Runtime.InteropServices

Namespace Interop.ModuleServicesInterfaces

    <ComImport, Guid("C9A38D29-F738-403D-9665-D1472389CBD7"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface IModule5
        ReadOnly Property CanChangeCritical As Boolean
        ReadOnly Property CanChangeInhibit As Boolean
        ReadOnly Property CanRouteUnicastConnections As Boolean
        ReadOnly Property CatalogNumber As String
        ReadOnly Property ConfigID As Integer
        ReadOnly Property ConfigTagInterface As ITag
        ReadOnly Property ConnectionInterface(index As Integer) As IConnection
        ReadOnly Property CrossesControlNet As Boolean
        ReadOnly Property CrossesEtherNet As Boolean
        ReadOnly Property DoesThisVersionSupportEtherNetUnicast As Boolean
        Property Inhibit As Boolean
        ReadOnly Property IsControlNetScheduledSupported As Boolean
        ReadOnly Property IsDataExternallyChanged As Boolean
        ReadOnly Property IsDirty As Boolean
        ReadOnly Property IsEtherNetMulticastOnly As Boolean
        ReadOnly Property IsEtherNetUnicastOnly As Boolean
        ReadOnly Property IsEtherNetUnicastSupported As Boolean
        ReadOnly Property IsRackOptimized(index As Integer) As Boolean
        ReadOnly Property IsUnicastSupportDisabled As Boolean
        Property KeyingID As KeyingID
        ReadOnly Property MajorRevision As Integer
        Property MinorRevision As Integer
        ReadOnly Property ModuleRole As ModuleRole
        ReadOnly Property NewModule As Boolean
        ReadOnly Property ProductCode As Integer
        ReadOnly Property ProductType As Integer
        Property UserDescription As String
        Property UserName As String
        ReadOnly Property VendorID As Integer
        Sub TypeDefinitionInterface(ByRef typeDefinition As ITypeDefinition)
    End Interface

    <ComImport, Guid("881719AA-9961-4BBE-89A1-695B37F1000F"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface IModule8
        ReadOnly Property CanChangeDescription As Boolean
        ReadOnly Property CanChangeModDefOnline As AllowModuleRedefinition
        ReadOnly Property CanChangeSlot As Boolean
        ReadOnly Property CanChangeUserName As Boolean
        ReadOnly Property KeyingChoices As Integer()
        ReadOnly Property KeyingID As KeyingID
        ReadOnly Property NewModule As Boolean
        ReadOnly Property UserName As String
        Sub ApplyTypeDefinition(typeDefinition As ITypeDefinition)
        Sub TypeDefinitionInterface2(initialize As Boolean, cached As Boolean, <Out> ByRef typeDefinition As ITypeDefinition)
    End Interface

    <ComImport, Guid("521BE7DF-0EFB-433A-A0B6-A7C8C7D4DB17"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface IModule10
        ReadOnly Property PrivateTagInterface(privateTagId As String) As ITag
    End Interface

    <ComImport, Guid("2EB163EE-66F2-4402-A581-F2F6CFE7548B"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface IConnection
        ReadOnly Property InputTagInterface As ITag
        ReadOnly Property OutputTagInterface As ITag
    End Interface

    <ComImport, Guid("1FA930D4-E125-42BC-B5C5-50334CA88DB4"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface ITag
        Property Value(memberName As String) As Object
        Property EnumValue(memberName As String) As Integer
        ReadOnly Property EnumStrings(memberName As String) As String()
        ReadOnly Property MinValue(memberName As String) As Object
        ReadOnly Property MaxValue(memberName As String) As Object
        ReadOnly Property IsDirty As Boolean
        ReadOnly Property IsHidden As Boolean
    End Interface

    <ComImport, Guid("1C819DA5-39A8-45B0-AF0E-5D0A7B142582"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface ITag2
        ReadOnly Property IsMemberDirty(memberName As String) As Boolean
    End Interface

    <ComImport, Guid("7A4561FE-982B-4682-AEE3-9995C976E5AA"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface ITag3
        ReadOnly Property EnumValue(memberName As String) As Integer
        ReadOnly Property EnumStrings(memberName As String) As String()
    End Interface

    <ComImport, Guid("23D3886C-EDC8-40CB-8A4F-8BA79032D63D"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface ITagSchema2
        ReadOnly Property EnumValues(memberName As String) As Integer()
    End Interface

    <ComImport, Guid("E26B5322-15C4-4790-AF77-96F2874E8370"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface ISafety3
        ReadOnly Property CanAccess As Boolean
        ReadOnly Property CanSetSNN As Boolean
        Property NetworkNumber As String
        ReadOnly Property SafetyConfigTagInterface As ITag
        ReadOnly Property SafetyNodeAddress As String
        ReadOnly Property SNNType As String
        Sub ApplyTUNID(tunId As String)
        Sub ProposeTUNID(tunId As String)
        Sub Reset(password As String)
    End Interface

    <ComImport, Guid("39145B0E-D7AA-4CC4-A74B-67CE0CF80280"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface ISafety4
        ReadOnly Property SafetyConfigTagInterface As ITag
    End Interface

    <ComImport, Guid("1CB4A9B9-1249-49AB-BFD5-9422E85CB823"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface ITypeDefinition
        ReadOnly Property ConfigID As Integer
        ReadOnly Property Choice(fieldId As String) As Integer
        ReadOnly Property Choices(fieldId As String) As String()
        Sub Fields(<Out> ByRef fieldNames As String(), <Out> ByRef fieldIds As String())
    End Interface

    <ComImport, Guid("5CD6BB5D-FA12-4594-890F-30353C556014"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface ITypeDefinition4
        ReadOnly Property CanChangeMinorRevision As Boolean
        Property Choice(fieldId As String) As Integer
        ReadOnly Property Choices(fieldId As String) As String()
        Property DeviceDefinitionMode As Boolean
        ReadOnly Property DeviceDefinitionPrompt As Boolean
        ReadOnly Property IsDeviceDefinitionChanged As Boolean
        Property KeyingID As KeyingID
        ReadOnly Property KeyingIDChanged As Boolean
        Property MajorRevision As Integer
        ReadOnly Property MajorRevisions As Integer()
        Property MinorRevision As Integer
        ReadOnly Property MinorRevisionChanged As Boolean
        Property UserDescription As String
        ReadOnly Property UserDescriptionChanged As Boolean
        Property UserName As String
        ReadOnly Property UserNameChanged As Boolean
        Sub Fields(<Out> ByRef fieldNames As String(), <Out> ByRef fieldIds As String())
        Function GetCachedDownstreamBus(portType As String) As Object
        Function GetCachedDownstreamPort(portNumber As Integer) As Object
        Function GetCachedUpstreamPort() As Object
        Sub GetSeries(ByRef majorRevisions As Integer(), ByRef series As String())
    End Interface

    <ComImport, Guid("AF7AEB38-E77B-4849-9CF4-DA9BE44E43F2"), InterfaceType(ComInterfaceType.InterfaceIsDual)>
    Public Interface IValidateModuleDefinition
        Sub Validate(typeDefinition As ITypeDefinition4)
    End Interface

End Namespace
