/*
 * Wraps one numbered port of a device and answers port queries by passing the port number to the
 * device adapter given at construction. Every public member first checks that the adapter is still
 * present. On any exception it records the exception in the shared error singleton and rethrows,
 * so COM clients can read the last error afterwards. The port number is resolved lazily: a stored
 * value of 99 is replaced by the adapter's answer on first read, and that read also saves the port
 * type to the database under the device identity. All other getters read PortNumber, so they can
 * trigger that step too.
 */
using System;
using System.Text;
using CatalogDatabase;
using System.Resources;

namespace QuanoDor
{
    /// <summary>
    /// This class implements an interface representing a network module's port
    /// </summary>
    internal class Port : IRAPortProp2_1, IRAPortProp2
    {
        #region Private Fields
        /// <summary>
        /// Cleared by Dispose(true); after that every member fails Validate.
        /// </summary>
        private IRADeviceAdapter m_RawDeviceAdapter = null;
        private ResourceManager m_LocRM;
        private CatalogErrorInfo2 m_LastErrorInfo;
        private IRADatabase m_Database = null;
        private CIPKey m_Identity;
        /// <summary>
        /// Set by the constructor and rewritten only by the PortNumber getter.
        /// </summary>
        private Int64 m_PortNumber = -1;
        #endregion

        #region Internal Constructors
        /// <summary>
        /// Constructs a Port instance.  Port instances are children of a parent Ports
        /// collection object.
        /// </summary>
        /// <param name="PortNum"></param>
        /// <param name="deviceAdapter"></param>
        /// <param name="identity"></param>
        /// <param name="database"></param>
        /// <param name="LocRM"></param>
        public Port(Int64 PortNum, IRADeviceAdapter deviceAdapter,
            CIPKey identity, IRADatabase database, System.Resources.ResourceManager LocRM)
        {
            try
            {
                this.m_PortNumber = PortNum;
                this.m_RawDeviceAdapter = deviceAdapter;
                this.m_LocRM = LocRM;
                this.m_Database = database;
                this.m_Identity = identity;
                // Only the adapter reference is checked, so a null database or identity is
                // accepted here.
                this.Validate();
            }
            catch (Exception e)
            {
                // Constructing CatalogErrorInfo2 stores the exception in the shared singleton; the
                // instance kept in the field holds no state of its own.
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        #endregion

        #region Destructors

        /// <summary>
        /// Disposes the object if currently being managed
        /// </summary>

        ~Port()
        {
            // The finalizer passes false, which touches nothing, because the fields hold only
            // managed references.
            Dispose(false);
        }

        /// <summary>
        /// Disposes the Port class
        /// </summary>
        /// <param name="disposing"></param>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the references are dropped; the adapter and database are not disposed here.
                this.m_RawDeviceAdapter = null;
                this.m_Database = null;
                this.m_LocRM = null;
                this.m_LastErrorInfo = null;
            }
        }

        /// <summary>
        /// Disposes the object if currently being managed
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Public properies
        /// <summary>
        /// Port Number
        /// </summary>
        public Int64 PortNumber
        {
            get
            {
                try
                {
                    this.Validate();

                    if (this.m_PortNumber == 99)
                    {
                        // The field is updated before PortType is read on the next line. PortType
                        // reads PortNumber back, so it sees the resolved number instead of 99.
                        this.m_PortNumber = this.m_RawDeviceAdapter.GetPortNumber((Int16)0);
                        this.m_Database.SetPortType(m_Identity, this.m_PortNumber, this.PortType, true);
                    }

                    // Any value other than 99 is returned as stored, without calling the adapter.
                    return this.m_PortNumber;
                }
                catch (Exception e)
                {
                    this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Type of port
        /// </summary>
        public string PortType
        {
            get
            {
                try
                {
                    this.Validate();
                    // The Int64 port number is cast to int for the adapter, as in each getter
                    // below.
                    return this.m_RawDeviceAdapter.GetPortType((int)this.PortNumber);
                }
                catch (Exception e)
                {
                    this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Port Label associated with port
        /// </summary>
        public string PortLabel
        {
            get
            {
                try
                {
                    this.Validate();
                    return this.m_RawDeviceAdapter.GetPortLabel((int)this.PortNumber);
                }
                catch (Exception e)
                {
                    this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Port Connector offset between left and right cabling
        /// </summary>
        public Int32 ConnectorOffset
        {
            get
            {
                try
                {
                    this.Validate();
                    return this.m_RawDeviceAdapter.GetConnectorOffset((int)this.PortNumber);
                }
                catch (Exception e)
                {
                    this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public Int32 PortWidth
        {
            get
            {
                try
                {
                    this.Validate();
                    return this.m_RawDeviceAdapter.GetPortWidth((int)this.PortNumber);
                }
                catch (Exception e)
                {
                    this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string GetPortProperty(string propertyName)
        {
            try
            {
                this.Validate();
                // The property name is handed to the adapter unchanged.
                return this.m_RawDeviceAdapter.GetPortProperty((int)this.PortNumber, propertyName);
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        ///  Validates the port collection
        /// </summary>
        private void Validate()
        {
            if (this.m_RawDeviceAdapter == null)
            {
                // The message text comes from the localized resource manager supplied by the
                // caller, or from the English one once Dispose has cleared it.
                throw new CatalogDatabaseException((this.m_LocRM ?? Resource1.ResourceManager).GetString("FAILED_TO_INSTANTIATE_INTERFACE"), CatalogDatabaseHRESULT.E_FAIL);
            }
        }
        #endregion

    }
}
