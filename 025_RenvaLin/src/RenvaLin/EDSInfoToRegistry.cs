using System;
using System.Collections.Generic;
using System.IO;
using GalveFen;
using System.Diagnostics;
using Microsoft.Win32;

namespace RenvaLin
{
    /// <summary>
    /// Copies external IDs and class mappings from a database file into HKLM\SOFTWARE\Fenlevio
    /// Software, creating the keys if they are missing.
    /// </summary>
    public class EDSInfoToRegistry : IDisposable
    {
        #region Private members
        private string dbFile;
        private DBAccess dbAccess;
        private bool dbFileNotExisted;

        // Predefined registry items that later loaded
        // "HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\EDS\External IDs"
        private RegistryKey ExternalIDKey;
        // "HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\EDS\Class Mappings"
        private RegistryKey ClassMappingKey;
        // "HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\EDS"
        private RegistryKey EDSKey;
        // "HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software"
        private RegistryKey RSKey;
        private RegistryKey VendorNameKey;
        #endregion

        #region Constructor
        /// <summary>
        /// To initialize the EDSInfoToRegistry with database data
        /// </summary>
        /// <param name="dbFile">database file fullname</param>
        /// <param name="tempPath">the temporary path to write data</param>
        public EDSInfoToRegistry(string dbFile, string tempPath = ".\\")
        {
            // When the file is missing, dbAccess and all registry keys stay null, and both write
            // methods return -1.
            if (!File.Exists(dbFile))
            {
                dbFileNotExisted = true;
            }
            else
            {
                this.dbFile = dbFile;
                // This constructor opens HKLM keys for write, so it requires administrative
                // rights.
                this.dbAccess = new DBAccess(dbFile, tempPath);
                this.getSpecificRegistryKeys();
            }
        }

        /// <summary>
        /// The finalizer disposes dbAccess even after Dispose has already done so. Dispose does not
        /// suppress finalization.
        /// </summary>
        ~EDSInfoToRegistry()
        {
            if (dbAccess != null)
            {
                dbAccess.Dispose();
            }
        }
        #endregion

        public int WriteExternalIDsToRegistry()
        {
            if (dbFileNotExisted)
            {
                // -1 means there is no database, as distinct from 0 values written.
                return -1;
            }
            List<ExternalID> externalIDs = this.dbAccess.GetAllExternalIDs();
            foreach (ExternalID item in externalIDs)
            {
                // SetValue overwrites any existing value of the same name. It throws if the key
                // could not be obtained and is null.
                this.ExternalIDKey.SetValue(item.Name, item.Data);
                Trace.WriteLine(string.Format("Write external ID \"{0} -{1}\" to registry", item.Name, item.Data));
            }
            return externalIDs.Count;
        }

        public int WriteClassMappingsToRegistry()
        {
            if (dbFileNotExisted)
            {
                return -1;
            }
            List<ClassMapping> classMappings = this.dbAccess.GetAllClassMappings();
            foreach (ClassMapping item in classMappings)
            {
                this.ClassMappingKey.SetValue(item.Name, item.Data);
                Trace.WriteLine(string.Format("Write class mapping \"{0} - {1}\" to registry", item.Name, item.Data));
            }
            return classMappings.Count;
        }
        

        #region Private methods

        /// <summary>
        /// To Get the EDS registry key HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\EDS
        /// </summary>
        private void getEDSRegistryKey()
        {
            // Opening SOFTWARE for write throws without administrative rights.
            RegistryKey lmKey = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            if (lmKey == null)
            {
                return;
            }

            RSKey = lmKey.OpenSubKey("Fenlevio Software", true);
            if (RSKey == null)
            {
                RSKey = lmKey.CreateSubKey("Fenlevio Software", RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            lmKey.Close();

            // Subkeys are created with ReadWriteSubTree, so later SetValue calls succeed without
            // reopening them.
            EDSKey = RSKey.OpenSubKey("EDS", true);  //Write Check = true
            if (EDSKey == null)
            {
                EDSKey = RSKey.CreateSubKey("EDS", RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
        }

        /// <summary>
        /// To Get the External IDs registry key HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\EDS\External IDs
        /// </summary>
        private void getExternalIDKey()
        {
            if (EDSKey != null)
            {
                ExternalIDKey = EDSKey.OpenSubKey("External IDs", true);
                if (ExternalIDKey == null)
                {
                    ExternalIDKey = EDSKey.CreateSubKey("External IDs", RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
            }
        }

        /// <summary>
        /// To Get the Class Mappings registry key HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\EDS\Class Mappings
        /// </summary>
        private void getClassMappingKey()
        {
            if (EDSKey != null)
            {
                ClassMappingKey = EDSKey.OpenSubKey("Class Mappings", true);
                if (ClassMappingKey == null)
                {
                    ClassMappingKey = EDSKey.CreateSubKey("Class Mappings", RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
            }
        }

        /// <summary>
        /// To Get the Vendor Name registry key HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\Vendor Name
        /// </summary>
        private void getVendorNameKey()
        {
            if (RSKey != null)
            {
                VendorNameKey = RSKey.OpenSubKey("Vendor Name", true);
                if (VendorNameKey == null)
                {
                    VendorNameKey = RSKey.CreateSubKey("Vendor Name", RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
            }
        }

        /// <summary>
        /// To Get the specific registry keys for update
        /// </summary>
        private void getSpecificRegistryKeys()
        {
            this.getEDSRegistryKey();
            this.getExternalIDKey();
            this.getClassMappingKey();
            // VendorNameKey is opened but not read or written by any method here.
            this.getVendorNameKey();
        }
        #endregion

        #region IDispose
        public void Dispose()
        {
            if (dbAccess != null)
            {
                dbAccess.Dispose();
            }
            if (ExternalIDKey != null) ExternalIDKey.Close();
            if (ClassMappingKey != null) ClassMappingKey.Close();
            if (VendorNameKey != null) VendorNameKey.Close();
            if (EDSKey != null) EDSKey.Close();
            if (RSKey != null) RSKey.Close();
        }
        #endregion
    }
}
