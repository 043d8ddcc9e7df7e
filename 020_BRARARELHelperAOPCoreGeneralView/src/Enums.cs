/*
 * Enums of the general views: the two formats of the safety network number dialog (the values
 * SafetyNetworkNumber.FormatSelected holds: 0 date/time, 1 manual) and the HRESULTs the time
 * sync page tells apart: an invalid operation and an unsupported one (the HResult values of
 * InvalidOperationException and NotSupportedException), and a clock description attribute the
 * device does not support (the CIP unsupported-attribute code).
 */
namespace BRARAREL.Helper.AOPCore.GeneralView
{
    public enum Radiobutton
    {
        TimeBased = 0,
        ManualInput = 1,
    }

    public enum HResult
    {
        INVALIDOP = unchecked((int)0x80131509),
        NOTSUPPORTED = unchecked((int)0x80131515),
        UDC_E_CLOCKDESCPTION_NOTSUPPORTED = unchecked((int)0x80042206),
    }
}
