namespace QuanoDor
{
    /// <summary>
	/// Indicates the architecture of the module type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    public enum csArchitectureIDCls
    {
        InvalidArchitectureID = 0,
        PriorICE2 = 1,
        ICE2 = 2,
        MaximumNumberOfArchitectureIDs = 3
    }
}
