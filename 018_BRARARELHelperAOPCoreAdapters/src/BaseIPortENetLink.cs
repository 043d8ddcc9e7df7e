using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using Interop.PSMultiPortCIPObjExtensionsLib;

using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Utilities;

namespace BRARAREL.Helper.AOPCore.Adapters
{
    /// <summary>
    /// Base class for IPortENetLinkMdlExt.
    /// </summary>
    public class BaseIPortENetLink : BRARAREL.Helper.AOPCore.Common.BaseHelper
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(BaseIPortENetLink));

        private readonly ConcurrentDictionary<int, IPortENetLinkMdlExt> m_portsLink;

        /// <summary>
        /// A COM object that contains one or more <see cref="T:Interop.PSMultiPortCIPObjExtensionsLib.IPortENetLinkMdlExt" /> child objects. Each <see cref="T:Interop.PSMultiPortCIPObjExtensionsLib.ENetLinkCollectionManager" /> object manages the data in the child <see cref="T:Interop.PSMultiPortCIPObjExtensionsLib.IPortENetLinkMdlExt" /> objects.
        /// </summary>
        [CLSCompliant(false)]
        protected ENetLinkCollectionManager ENetLinkCollectionManager { get; set; }

        /// <summary>
        /// Single port device.
        /// An Ethernet/IP port object. Each <see cref="T:Interop.PSMultiPortCIPObjExtensionsLib.IPortENetLinkMdlExt" /> object contains information about Ethernet communications on its port in its class and instance attributes. An <see cref="T:Interop.PSMultiPortCIPObjExtensionsLib.IPortENetLinkMdlExt" /> module contains the network status of the powered modules in this chassis.
        /// </summary>
        [CLSCompliant(false)]
        protected PortENetLinkMdlExt SinglePortENetLinkObject { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseIPortENetLink"/> class.
        /// </summary>
        public BaseIPortENetLink()
        {
            m_portsLink = new ConcurrentDictionary<int, IPortENetLinkMdlExt>();
        }

        /// <summary>
        /// Initializes the helper.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="startpointId">The startpoint ID.</param>
        public override void Init(ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            try
            {
                ENetLinkCollectionManager = AOPHelper.Module5 as ENetLinkCollectionManager;

                if (ENetLinkCollectionManager == null)
                {
                    logger.Error("ENetLinkCollectionManager module is null! switch to single port checking");
                    SinglePortENetLinkObject = AOPHelper.Module5 as PortENetLinkMdlExt;

                    if (SinglePortENetLinkObject == null)
                    {
                        logger.Error("ENetLinkCollectionManager and SinglePortENetLinkObject are null!");
                    }
                    else
                    {
                        logger.Error("ENetLinkCollectionManager module is null, SinglePortENetLinkObject is good!");
                    }
                }
            }
            catch (NullReferenceException nullReferenceException)
            {
                logger.Error(nullReferenceException.Message, nullReferenceException);
            }
            catch (Exception exc)
            {
                logger.Fatal(exc.Message, exc);
                throw;
            }
        }

        /// <summary>
        /// Determines whether this controller is single port device.
        /// </summary>
        /// <returns>Single port device or not.</returns>
        public virtual bool IsSinglePortDevice()
        {
            return SinglePortENetLinkObject != null;
        }

        /// <summary>
        /// Gets the port link.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        /// <returns>The port link.</returns>
        [CLSCompliant(false)]
        public virtual IPortENetLinkMdlExt GetPortLink(int portNumber)
        {
            if (!m_portsLink.TryGetValue(portNumber, out IPortENetLinkMdlExt retValue))
            {
                if (IsSinglePortDevice())
                {
                    m_portsLink.TryAdd(portNumber, SinglePortENetLinkObject);

                    retValue = SinglePortENetLinkObject;
                }
                else
                {
                    if (ENetLinkCollectionManager != null)
                    {
                        ENetLinkCollectionManager.GetPortInstanceData(portNumber, out _, out int portInstance);
                        ENetLinkCollectionManager.AcquireOpenENetLinkInterface((ushort)portInstance, out PortENetLink2MdlExt portENetLink2PortMdl);

                        retValue = portENetLink2PortMdl;
                        if (!m_portsLink.TryAdd(portNumber, retValue))
                        {
                            ComSupport.ReleaseComObjectSafe(retValue);
                            retValue = m_portsLink[portNumber];
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Gets the attribute value with exception handling and controller communication checking.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns>The attribute value, empty string if error has occurred.</returns>
        public virtual object GetSafeAttributeValue(int portNumber, string attributeName)
        {
            object retValue = string.Empty;

            try
            {
                // If controller is online
                if (CommonInformationHelper.IsControllerOnline)
                {
                    retValue = GetPortLink(portNumber)?.GetAttributeValue(attributeName) ?? string.Empty;
                }
            }
            catch (Exception e)
            {
                ExceptionHandling(e);
            }

            return retValue;
        }

        /// <summary>
        /// Gets port name with exception handling.
        /// </summary>
        /// <param name="portNumber">The port number.</param>
        /// <returns>The port name, null if error has occurred.</returns>
        public virtual string GetSafePortName(int portNumber)
        {
            string retValue = null;

            try
            {
                if (IsSinglePortDevice())
                {
                    retValue = "1";
                }
                else
                {
                    if (ENetLinkCollectionManager != null)
                    {
                        ENetLinkCollectionManager.GetPortInstanceData(portNumber, out retValue, out _);
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionHandling(e);
            }

            return retValue;
        }

        /// <summary>
        /// Gets ports count.
        /// </summary>
        /// <returns>The ports count.</returns>
        public virtual int GetPortsCount()
        {
            int retValue = 0;

            try
            {
                if ((!CommonInformationHelper.IsNewModule))
                {
                    if (IsSinglePortDevice())
                    {
                        retValue = 1;
                    }
                    else
                    {
                        retValue = ENetLinkCollectionManager?.GetNumOfPorts() ?? 0;
                    }
                }
            }
            catch (Exception exc)
            {
                logger.Error(exc.Message, exc);
                CommunicationError = true;
            }

            return retValue;
        }

        /// <summary>
        /// Gets or sets the disposed value.
        /// </summary>
        /// <value>
        ///   <c>true</c> if disposed value; otherwise, <c>false</c>.
        /// </value>
        private bool DisposedValue { get; set; }

        /// <summary>
        /// Disposes the specified disposing.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Base I Port E Net Link Dispose method is called.");

            if (!DisposedValue)
            {
                // Clean up unmanaged resources here.
                try
                {
                    if (SinglePortENetLinkObject == null)
                    {
                        foreach (KeyValuePair<int, IPortENetLinkMdlExt> portLink in m_portsLink)
                        {
                            if (portLink.Value != null)
                            {
                                ComSupport.ReleaseComObjectSafe(portLink.Value);
                            }
                        }
                    }

                    // Clean up managed resources here.
                    if (disposing)
                    {
                        m_portsLink.Clear();
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e.Message, e);
                }

                ENetLinkCollectionManager = null;
                SinglePortENetLinkObject = null;
                DisposedValue = true;
            }

            base.Dispose(disposing);
        }
    }
}
