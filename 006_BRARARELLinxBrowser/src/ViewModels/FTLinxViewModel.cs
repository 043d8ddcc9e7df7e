/*
 * Loads the Enterprise browser view as a MEF plugin and talks to it only through reflection, by
 * member name. The constructor reads a plugin folder from the local machine registry, builds a
 * catalog of this assembly plus that folder and composes this object, which fills
 * RSWhoEnterprisePluginView through the LinxEWhoBrowser contract. InitDelegates must be called
 * afterwards to hook the plugin's SelectedNodeChanged event, whose Message string is passed to the
 * callback given to the constructor. The Get methods and LaunchWithContext call plugin methods by
 * name and convert their results, and Dispose releases the container.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using BRARAREL.LinxBrowser.Enums;
using BRARAREL.LinxBrowser.Misc;

namespace BRARAREL.LinxBrowser.ViewModels
{
    /// <summary>
    /// ViewModel for the FactoryTalk Linx Control. Interacts with the embedded object.
    /// </summary>
    internal class FTLinxViewModel : INotifyPropertyChanged, IDisposable
    {
        private Action<string> _selectedNodeCallbak;
        private CompositionContainer container;
        private AggregateCatalog catalog;

        /// <summary>
        /// Constructor sets up a composition container and composes buildingblocks
        /// </summary>
        public FTLinxViewModel(Action<string> selectedNodeCallbak)
        {
            catalog = new AggregateCatalog();
            var emfPath = GetMEFPath();
            // An empty folder makes the constructor return before composing and before storing the
            // callback, so the plugin view stays null and no selection is ever forwarded.
            if (string.IsNullOrEmpty(emfPath))
            {
                return;
            }
            // ComposeParts fills the required Import below from this one catalog and throws a
            // composition exception when no part exports the LinxEWhoBrowser contract.
            catalog.Catalogs.Add(new AssemblyCatalog(typeof(FTLinxViewModel).Assembly));
            catalog.Catalogs.Add(new DirectoryCatalog(emfPath));
            container = new CompositionContainer(catalog);
            container.ComposeParts(this);
            _selectedNodeCallbak = selectedNodeCallbak;

        }

        /// <summary>
        /// The only way the plugin event gets hooked; it does nothing when composition never ran.
        /// </summary>
        public void InitDelegates()
        {
            RegisterSelectedNodeCallback();
        }

        /// <summary>
        /// Empty when the registry key or value is missing or reading throws, which the constructor
        /// treats as no plugin.
        /// </summary>
        private string GetMEFPath()
        {
            var emfPath = string.Empty;
            emfPath = GetRegisterValue(
                RegisterPathConstant.EMFSubFolder,
                RegisterPathConstant.EMFTarget);
            return emfPath;
        }

        /// <summary>
        /// Opens subFolder under HKEY_LOCAL_MACHINE read-only, in the registry view that matches
        /// the process bitness, and returns the named value only when it is a string; a missing
        /// key, a non-string value or any exception gives an empty string, and exceptions are only
        /// traced.
        /// </summary>
        public string GetRegisterValue(string subFolder, string target)
        {
            string progFilesX86Folder = string.Empty;
            try
            {
                using (RegistryKey hklm = Registry.LocalMachine.OpenSubKey(subFolder))
                {
                    if (hklm != null)
                    {
                        string installFolder = hklm.GetValue(target) as string;
                        if (installFolder != null)
                        {
                           progFilesX86Folder = installFolder;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("There is exception in reading EDS install folder from registry, exception: {0}", e.Message));
            }
            return progFilesX86Folder;
        }

        /// <summary>
        /// The import on the base view is named by contract and assigned in MEF
        /// If more than one object with the same contract is exported, the application will 
        /// start throwing exceptions at start up.
        /// </summary>
        [Import("LinxEWhoBrowser")]
        public object RSWhoEnterprisePluginView { get; set; }

        /// <summary>
        /// Reached through the delegate built in RegisterSelectedNodeCallback, so its parameters
        /// must fit the plugin event's handler type. It reads a public Message property from the
        /// event args by reflection; a null or non-string value returns without calling back, while
        /// args with no Message property throw because GetProperty returns null.
        /// </summary>
        private void HandleSelectionChanged(object sender, EventArgs e)
        {
            string sPath = e.GetType().GetProperty("Message").GetValue(e, null) as string;
            if (sPath == null)
            {
                return;
            }
            if (this._selectedNodeCallbak != null)
            {
                this._selectedNodeCallbak(sPath);
            }
        }



        /// <summary>
        /// Looks up SelectedNodeChanged by name, builds a delegate of that event's own handler type
        /// bound to this instance's private HandleSelectionChanged, and adds it to the plugin;
        /// CreateDelegate throws when the method signature does not fit that handler type.
        /// </summary>
        private void RegisterSelectedNodeCallback()
        {
            // Get the object
            if (RSWhoEnterprisePluginView == null)
            {
                return;
            }

            // Determine what event handler to pass in

            // Methodinfo: distinguish one HandleSelectionChanged function overload from another
            EventInfo ev = RSWhoEnterprisePluginView.GetType().GetEvent("SelectedNodeChanged");
            Type handler = ev.EventHandlerType;

            // Get information about the method to call.
            MethodInfo addr = typeof(FTLinxViewModel).GetMethod("HandleSelectionChanged", BindingFlags.NonPublic | BindingFlags.Instance);

            // Create a delegate via reflection
            Delegate del = Delegate.CreateDelegate(handler, this, addr);

            // Register the handler with the object
            ev.AddEventHandler(RSWhoEnterprisePluginView, del);
        }

        /// <summary>
        /// Calls the plugin's GetBrowseNodePath with no arguments; a result that is not a string
        /// comes back as null.
        /// </summary>
        public string GetSeletedNodePath()
        {
            MethodInfo browseNodePath = RSWhoEnterprisePluginView.GetType().GetMethod("GetBrowseNodePath");
            var path = browseNodePath.Invoke(RSWhoEnterprisePluginView, new object[] { }) as string;
            return path;
        }

        /// <summary>
        /// Returns an empty string for a null path or a missing plugin, otherwise whatever string
        /// LaunchContext returns; LinxBrowserUserControl ignores the result and calls it only
        /// before replaying the stored address.
        /// </summary>
        public string LaunchWithContext(string path)
        {
            if (path == null || RSWhoEnterprisePluginView == null)
            {
                return string.Empty;
            }
            MethodInfo launchWithContext = RSWhoEnterprisePluginView.GetType().GetMethod("LaunchContext");
            var objectPath = launchWithContext.Invoke(RSWhoEnterprisePluginView, new object[] { path }) as string;
            return objectPath;
        }

        /// <summary>
        /// The plugin's result is parsed as a string, and TryParse writes 0 whenever parsing fails;
        /// for example "12" gives 12, while null, a non-string or "abc" give 0. The product type
        /// and major revision getters below follow the same rule.
        /// </summary>
        public int GetDeviceProductCode()
        {
            MethodInfo getDeviceProductCode = RSWhoEnterprisePluginView.GetType().GetMethod("GetDeviceProductCode");
            var deviceProductCode = getDeviceProductCode.Invoke(RSWhoEnterprisePluginView, new object[] { });
            int productCode = -1;
            int.TryParse(deviceProductCode as string, out productCode);
            return productCode;
        }
        public int GetDeviceProductType()
        {
            MethodInfo getDeviceProductType = RSWhoEnterprisePluginView.GetType().GetMethod("GetDeviceProductType");
            var deviceProductType = getDeviceProductType.Invoke(RSWhoEnterprisePluginView, new object[] { });
            int productType = -1;
            int.TryParse(deviceProductType as string, out productType);
            return productType;
        }
        public int GetDeviceMajorRevision()
        {
            MethodInfo getDeviceMajorRevision = RSWhoEnterprisePluginView.GetType().GetMethod("GetDeviceMajorRevision");
            var deviceMajorRevision = getDeviceMajorRevision.Invoke(RSWhoEnterprisePluginView, new object[] { });
            int majorRevision = -1;
            int.TryParse(deviceMajorRevision as string, out majorRevision);
            return majorRevision;
        }

        /// <summary>
        /// Passes a three-element argument array so the plugin's out parameter comes back in
        /// args[2] after Invoke. outvalue is set only when that slot holds a string, and true is
        /// returned only when the plugin itself returned true; any exception, including a missing
        /// method, gives false and a debug line.
        /// </summary>
        public bool GetDeviceEDSProperty(string path, string propertyName, out string outvalue)
        {
            outvalue = null;
            try
            {
                MethodInfo getDeviceEdsProperty = RSWhoEnterprisePluginView.GetType().GetMethod("GetDeviceEdsProperty");
                var args = new object[] { path, propertyName, null };
                var result = getDeviceEdsProperty.Invoke(RSWhoEnterprisePluginView, args);

                if (args.Length < 3) { return false; }
                if (args[2] == null || !(args[2] is string)) { return false; }
                outvalue = args[2] as string;

                // outvalue already carries the plugin's string here, so a false result can still
                // leave a value in it.
                if (result is bool)
                {
                    return (bool)result;
                }

                return false;
            }
            catch (Exception)
            {
                Debug.WriteLine("GetDeviceEDSProperty failed {0}, {1} ", path, propertyName);
                return false;
            }
        }

        /// <summary>
        /// The success flag is ignored; because GetDeviceEDSProperty sets its out value to null
        /// first, a failed lookup returns null rather than the empty string set here. GetVendorName
        /// behaves the same for the vendor property.
        /// </summary>
        public string GetProductName(string path)
        {
            string name = string.Empty;
            GetDeviceEDSProperty(path, Utility.ProductName, out name);
            return name;
        }
        public string GetVendorName(string path)
        {
            string vendorName = string.Empty;
            GetDeviceEDSProperty(path, Utility.VendorName, out vendorName);
            return vendorName;
        }


        /// <summary>
        /// The container exists only when the constructor got past the registry check, so nothing
        /// is released after an early return.
        /// </summary>
        public void Dispose()
        {
            if (container != null)
            {
                container.Dispose();
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        virtual protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
