// Stand-in for the host's network browser ActiveX type library (RSWHOLib) as part 006's AxRSWho
// wrapper calls it: the control's dispinterface and its event interface, called members only.
// Not the host's code; the control itself exists only where the host is installed.
using System.Runtime.InteropServices;

namespace RSWHOLib
{
    [ComImport, Guid("e6afc5c5-262f-45c2-8841-4fa55ad219fa"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DRSWho
    {
        [DispId(1)] short ViewStyle { get; set; }
        [DispId(2)] bool BrowseEnabled { get; set; }
        [DispId(3)] bool CollectionsOnly { get; set; }
        [DispId(4)] int SplitterPosition { get; set; }
        [DispId(11)] bool DisplayRSWhoSpecificMenu { get; set; }
        [DispId(12)] bool DisplayNavigationMenu { get; set; }
        [DispId(-504)] short BorderStyle { get; set; }
        void AboutBox();
        string GetPathStringToSelection();
        object GetPathToSelection();
        bool SetSelectionFromPath(object path);
        bool SetSelectionFromPathString(string pathString);
        bool SetServer(string serverName);
    }

    /// <summary>Events the control raises; AxRSWhoEventMulticaster implements them.</summary>
    [ComImport, Guid("dfbac4f5-5108-4323-a5c0-a71d5294f407"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DRSWhoEvents
    {
        void ClientMenuItemSelected(object path, short menuID);
        void RightClick(object path, object clientMenu);
        void DoubleClick(object selection);
        void Enter(object selection);
        void SelChanged(object selection);
    }
}
