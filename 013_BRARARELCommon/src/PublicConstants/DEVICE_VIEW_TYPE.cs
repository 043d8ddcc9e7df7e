/*
 * Names the two device view kinds; EDS_DEVICE_VIEW is the zero default.
 */
namespace BRARAREL.Common.PublicConstants
{
    public enum DEVICE_VIEW_TYPE
    {
        EDS_DEVICE_VIEW,
        ADDON_DEVICE_VIEW
    }
}
