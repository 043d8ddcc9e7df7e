/*
 * Immutable holder of four integer arrays, the set and get access bits for the controller and for
 * the drive. Each array is stored by reference exactly as passed, and nulls are accepted because
 * the constructor does no checks.
 */
namespace ApplicationParameterManagement
{
    public class AccessBits : IAccessBits
    {
        public AccessBits(int[] controllerSet, int[] controllerGet, int[] driveSet, int[] driveGet)
        {
            ControllerSetAttributeAccessBits = controllerSet;
            ControllerGetAttributeAccessBits = controllerGet;
            DriveSetAttributeAccessBits = driveSet;
            DriveGetAttributeAccessBits = driveGet;
        }
        #region IAccessBits members
        public int[] ControllerSetAttributeAccessBits { get; }
        public int[] ControllerGetAttributeAccessBits { get; }
        public int[] DriveSetAttributeAccessBits { get; }
        public int[] DriveGetAttributeAccessBits { get; }
        #endregion IAccessBits members
    }
}
