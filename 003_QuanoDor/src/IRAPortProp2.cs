using System;
using System.Linq;

namespace QuanoDor
{
    #region Port Prop Type 2.0 IRAPortPropCollection2

    /// <summary>
    /// Interface name: IRAPortProp2
    /// Interface type: Primary interface
    /// Purpose: The IRAPortProp2 interface describes the properties of a single Device/Module IO Connection
    /// in an electronic module file.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A0630A1C-1030-486C-88FB-EFCA166A039D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IRAPortProp2
    {
        /// <summary>
        /// Purpose:  This property returns the port number of the connection.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        Int64 PortNumber { get; }

        /// <summary>
        /// Purpose:  This property returns the type of the connection.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        String PortType { get; }

        /// <summary>
        /// Purpose:  This property returns the label of the connection.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        String PortLabel { get; }

        /// <summary>
        /// Purpose:  This property returns the connection offset value.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        Int32 ConnectorOffset { get; }

        /// <summary>
        /// Purpose:  This property returns the connection width value.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        Int32 PortWidth { get; }

        /// <summary>
        /// Purpose:  This method retrieves the selected property from the connection.
        /// Parameters:  propertyName - This is the name of the property to return.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        String GetPortProperty(String propertyName);
    }

    /// <summary>
    /// Interface name: IRAPortProp2_1
    /// Interface type: Secondary interface
    /// References: None
    /// Purpose: The IRAPortProp2_1 interface describes the properties of a single Device/Module IO Connection
    /// in an electronic module file.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("D2D7E5F3-8BB3-48BE-85AC-A7DF67C698D5")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IRAPortProp2_1 : IDisposable
    {
    #region Interface IRAPortProp2_1

        /// <summary>
        /// Purpose:  This property returns the port number of the connection.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        Int64 PortNumber { get; }

        /// <summary>
        /// Purpose:  This property returns the type of the connection.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        String PortType { get; }

        /// <summary>
        /// Purpose:  This property returns the label of the connection.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        String PortLabel { get; }

        /// <summary>
        /// Purpose:  This property returns the connection offset value.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        Int32 ConnectorOffset { get; }

        /// <summary>
        /// Purpose:  This property returns the connection width value.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        Int32 PortWidth { get; }

        /// <summary>
        /// Purpose:  This method retrieves the selected property from the connection.
        /// Parameters:  propertyName - This is the name of the property to return.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        String GetPortProperty(String propertyName);

    #endregion
	}
    #endregion
}
