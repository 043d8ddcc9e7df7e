using System;
using System.Collections.Generic;
using System.Collections;

namespace QuanoDor
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("02E8DFE3-3C38-40E0-B269-618C79E69D1A")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IRAPortPropCollection2 : IEnumerable<IRAPortProp2>
    {
        /// <summary>
        /// Purpose:  This property returns the number of IRAPortProp objects in the collection.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        Int32 Count { get; }

        /// <summary>
        /// Purpose:  This method returns a connection at the given index in the collection.
        /// Parameters:  index - The numeric index (0 to Count - 1) of a connection in the collection is passed in this parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        IRAPortProp2 GetPortByIndex(Int32 index);

        /// <summary>
        /// Purpose:  This method returns the connection with the requested port number.
        /// Parameters:  PortNum - The port number of any connection in the connection table is passed in this parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        IRAPortProp2 GetPortByNumber(Int64 PortNum);
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("8B871205-CCA0-4AB3-869D-499C73AA428C")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IRAPortPropCollection2_1 : IEnumerable<IRAPortProp2>, IDisposable
    {
    #region Interface IRAPortPropCollection2_1

        /// <summary>
        /// Purpose:  This property returns the number of IRAPortProp objects in the collection.
        /// Parameters:  none
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        Int32 Count { get; }

        /// <summary>
        /// Purpose:  This method returns a connection at the given index in the collection.
        /// Parameters:  index - The numeric index (0 to Count - 1) of a connection in the collection is passed in this parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        IRAPortProp2 GetPortByIndex(Int32 index);

        /// <summary>
        /// Purpose:  This method returns the connection with the requested port number.
        /// Parameters:  PortNum - The port number of any connection in the connection table is passed in this parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        IRAPortProp2 GetPortByNumber(Int64 PortNum);
		#endregion
	}
}
