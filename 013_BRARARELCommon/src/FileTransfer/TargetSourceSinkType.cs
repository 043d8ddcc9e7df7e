/*
 * Names where a transfer source or sink lives; the zero default is NOT_ASSIGNED.
 */
namespace BRARAREL.Common.FileTransfer
{
    public enum TargetSourceSinkType
    {
        NOT_ASSIGNED,
        LOCAL,
        EXTENDED_PROPERTY,
        DEVICE
    }
}
