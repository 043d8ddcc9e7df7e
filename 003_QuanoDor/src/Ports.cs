/*
 * Builds the list of ports for one device from the Port children of the device XML's Ports
 * element. It creates one Port per entry, in document order, all sharing the same adapter,
 * identity, database and resource manager. Lookups go by list position or by device port number.
 * Each public member checks that the XML element, the adapter and the list are all present.
 * Failures are stored in the shared error singleton and rethrown. Dispose disposes each contained
 * port and then empties and drops the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CatalogDatabase;
using System.Xml;
using System.Resources;

namespace QuanoDor
{
    /// <summary>
    /// Port collection object for network devices
    /// </summary>
    internal class Ports : IRAPortPropCollection2_1, IRAPortPropCollection2
    {
        #region Private Fields

        IRADeviceAdapter m_RawDeviceAdapter = null;
        XmlElement m_DeviceElement;
        /// <summary>
        /// Filled once by InitPortCollection from the constructor; nothing else adds or removes
        /// ports until Dispose.
        /// </summary>
        List<Port> m_PortColl;
        ResourceManager m_LocRM;
        CatalogErrorInfo2 m_LastErrorInfo;
        IRADatabase m_Database = null;
        CIPKey m_Identity;

        #endregion

        #region Internal Constructors

        /// <summary>
        /// Constructs the Ports collection object.  It is the parent of all Port
        /// objects that it contains.
        /// </summary>
        /// <param name="deviceElement"></param>
        /// <param name="rawDeviceAdapter"></param>
        /// <param name="identity"></param>
        /// <param name="database"></param>
        /// <param name="LocRM"></param>
        internal Ports(XmlElement deviceElement, IRADeviceAdapter rawDeviceAdapter, 
            CIPKey identity, IRADatabase database,
            ResourceManager LocRM)
        {
            try
            {
                this.m_RawDeviceAdapter = rawDeviceAdapter;
                this.m_DeviceElement = deviceElement;
                // The list is created before InitPortCollection runs, because that method starts
                // with Validate, which rejects a null list.
                this.m_PortColl = new List<Port>();
                this.m_LocRM = LocRM;
                this.m_Database = database;
                this.m_Identity = identity;
                this.InitPortCollection();
                this.Validate();
            }
            catch (Exception e)
            {
                // A failure in XML parsing or in any Port constructor lands here, so no collection
                // is returned.
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        #endregion

        #region Destructors

        /// <summary>
        /// Disposes the collection and all contained port instances.
        /// </summary>

        ~Ports()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose the class
        /// </summary>
        /// <param name="disposing"></param>      
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_PortColl != null)
                {
                    foreach (Port port in this.m_PortColl)
                    {
                        // Each port drops its references before the list is cleared.
                        port.Dispose();
                    }

                    this.m_PortColl.Clear();
                    this.m_PortColl = null;
                }

                this.m_RawDeviceAdapter = null;
                this.m_Database = null;
                this.m_DeviceElement = null;
                this.m_LocRM = null;
                this.m_LastErrorInfo = null;
            }
        }

        /// <summary>
        /// Disposes if managed
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Public properies

        /// <summary>
        /// Count of ports in collection
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    this.Validate();
                    // Counts the Port elements found in the XML, including any that share a
                    // number.
                    return this.m_PortColl.Count;
                }
                catch (Exception e)
                {
                    this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Get a specific port in the collection by count index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IRAPortProp2 GetPortByIndex(int index)
        {
            try
            {
                this.Validate();
                // Only the upper bound is checked here. A negative index reaches the List indexer,
                // which throws ArgumentOutOfRangeException, and the catch below records that like
                // any other error. With three ports, index 3 gets INVALID_ARGUMENTS.
                if (index < this.m_PortColl.Count)
                {
                    return (IRAPortProp2)this.m_PortColl[index];
                }
                else
                {
                    throw new CatalogDatabaseException(this.m_LocRM.GetString("INVALID_ARGUMENTS"), CatalogDatabaseHRESULT.E_INVALIDARG);
                }
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        /// <summary>
        /// Get a specific port by device port number
        /// </summary>
        /// <param name="PortNum"></param>
        /// <returns></returns>
        public IRAPortProp2 GetPortByNumber(Int64 PortNum)
        {
            try
            {
                this.Validate();

                foreach (Port port in this.m_PortColl)
                {
                    // Reading PortNumber may resolve a stored 99 through the adapter and write to
                    // the database, so a search can change port state. The first matching port in
                    // XML order is returned.
                    if (port.PortNumber == PortNum)
                    {
                        return port;
                    }
                }

                // No port carries the requested number; this is reported with E_PORT_NOT_FOUND.
                throw new CatalogDatabaseException(this.m_LocRM.GetString("PORT_NOT_FOUND"), CatalogDatabaseHRESULT.E_PORT_NOT_FOUND);
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns this collection via a generic enumerator
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerator<IRAPortProp2> GetEnumerator()
        {
            // Runs lazily in XML order with no Validate call; nothing executes until the caller
            // starts enumerating.
            foreach (Port port in this.m_PortColl)
            {
                yield return port;
            }
        }

        /// <summary>
        /// Returns this collection via an enumerator
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Brings in the xml port devices into the collection
        /// </summary>
        private void InitPortCollection()
        {

            // Runs before any XML access, so a missing element or adapter stops here.
            this.Validate();
            this.m_PortColl.Clear();

            // The device element must have a Ports child. If SelectSingleNode returns null, the
            // SelectNodes call on the next line throws and the constructor records the failure.
            XmlElement PortsElement = (XmlElement)this.m_DeviceElement.SelectSingleNode("Ports");
            XmlNodeList PortColl = PortsElement.SelectNodes("Port");

            foreach (XmlElement PortElement in PortColl)
            {
                // A Port element whose Number attribute is missing or not numeric makes
                // Convert.ToInt64 throw.
                Int64 PortNum = Convert.ToInt64(PortElement.GetAttribute("Number"));
                // The number passes through Int16 before the Port constructor widens it back to
                // Int64. For example, Number="3" becomes port 3, but a value outside the Int16
                // range does not come through unchanged.
                Port port = new Port((Int16)PortNum, this.m_RawDeviceAdapter, this.m_Identity, this.m_Database, this.m_LocRM);
                this.m_PortColl.Add(port);
            }
        }

        /// <summary>
        /// Validate the instance
        /// </summary>
        private void Validate()
        {
            // All three references must exist. After Dispose the list is null, so every member
            // throws here.
            if (this.m_DeviceElement == null || (this.m_RawDeviceAdapter == null) || this.m_PortColl == null)
            {
                throw new CatalogDatabaseException((this.m_LocRM ?? Resource1.ResourceManager).GetString("FAILED_TO_INSTANTIATE_INTERFACE"), CatalogDatabaseHRESULT.E_FAIL);
            }
        }
        #endregion

    }
}
