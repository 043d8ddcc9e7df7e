namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// UDC layout configuration or table "CTF" (control table) layout configuration.
    /// </summary>
    internal class Layout
    {
        public int maxCols { get; set; }
        public int minColSizePx { get; set; }
        public int? maxColSizePx { get; set; }
        public Group group { get; set; }
    }
}
