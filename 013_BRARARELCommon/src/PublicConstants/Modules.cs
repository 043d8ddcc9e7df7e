/*
 * Holds startpoint module IDs; the FrameStartpoint constructor assigns FRAME_MODULE as its initial
 * ID.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class Modules
    {
        public const string PRIVADOR_MODULE = "WTUDCmodule";
        public const string AOP_PRIMARY_MODULE = "AopPrimaryModule";
        public const string FRAME_MODULE = "FrameModule";
    }
}
