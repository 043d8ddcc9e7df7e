namespace BRARAREL.LinxBrowser.Properties
{
    /// <summary>
    /// Reads the entries of Resource.resx.
    /// </summary>
    internal class Resource
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("BRARAREL.LinxBrowser.Properties.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Saved state of the Classic browser control; null lets the control start with its own defaults.
        /// </summary>
        internal static System.Windows.Forms.AxHost.State axRSWho_OcxState
        {
            get
            {
                return (System.Windows.Forms.AxHost.State)ResourceManager.GetObject("axRSWho_OcxState");
            }
        }
    }
}
