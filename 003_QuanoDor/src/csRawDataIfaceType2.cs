namespace QuanoDor
{
    /// <summary>
    /// Interface type for getting a Raw EDS.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum csRawDataIfaceType2
    {
        rawIface_Unknown = -1,
        rawIface_Preffered = 0,
        rawIface_ModuleType = 1,
        rawIface_EDS = 2
    }
}
