namespace BRARAREL.Common.Extension
{
    /// <summary>
    /// Windows message numbers.
    /// </summary>
    public enum MagicNumbers
    {
        WM_CLIPBOARDUPDATE = 0x031D
    }
}
