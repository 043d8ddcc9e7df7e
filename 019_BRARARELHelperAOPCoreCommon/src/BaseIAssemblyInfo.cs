using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Interop.PSCIPObjectExtensions;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Utilities;


namespace BRARAREL.Helper.AOPCore.Common
{
    public class BaseIAssemblyInfo : BaseHelper
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(BaseIAssemblyInfo));

        /// <summary>
        /// Dictionary of all assemblies in module. You can add or get multiple assemblies.
        /// </summary>
        private readonly ConcurrentDictionary<string, AssemblyInfo> m_assembliesInfo = new ConcurrentDictionary<string, AssemblyInfo>();

        // Topology of services for put it on front panel
        private AssemblyInfoCollectionManager m_assemblyManager;

        public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            m_assemblyManager = AOPHelper.Module5 as AssemblyInfoCollectionManager;
            CheckIfCOMObjectIsNull(m_assemblyManager, typeof(AssemblyInfoCollectionManager));
        }

        public override void Reset()
        {
            //
            // call release COM object code before reset
            //
            ReleaseAllAssembliesInfoReferencies();

            m_assembliesInfo.Clear();

            base.Reset();
        }

        private AssemblyInfo GetInterfaceFromDictionary(string assemblyInterfaceName)
        {
            if (!m_assembliesInfo.TryGetValue(assemblyInterfaceName, out var assemblyInfo))
            {
                if (m_assemblyManager != null)
                {
                    m_assemblyManager.GetAssemblyInfoInterfaceByName(assemblyInterfaceName, ref assemblyInfo);
                    if (!m_assembliesInfo.TryAdd(assemblyInterfaceName, assemblyInfo))
                    {
                        ComSupport.ReleaseComObjectSafe(assemblyInfo);
                        assemblyInfo = m_assembliesInfo[assemblyInterfaceName];
                    }
                }
                else
                {
                    logger.Error("Assembly Manager is null!");
                }
            }
            return assemblyInfo;
        }

        /// <summary>
        /// Implemented as a safe read per tag. This call may recover null pointer exceptions or other exceptions regarding to polling result.
        /// When exception occurs null pointer is returned.
        /// </summary>
        /// <param name="assemblyInterfaceName">identifier of backplane assembly storing parameters</param>
        /// <param name="attributeName">attribute name to read</param>
        /// <returns>object value from interface object or exception will return string.Empty. Statement fail() may be included in override methods.
        /// In such a case further code skipping will be possible.
        /// </returns>
        public virtual object GetSafeAttributeValue(string assemblyInterfaceName, string attributeName)
        {
            object value = string.Empty;
            try
            {
                if (CommonInformationHelper.IsControllerOnline && !IsCommunicationError() && assemblyInterfaceName != null)
                {
                    value = GetInterfaceFromDictionary(assemblyInterfaceName).GetAttributeValue(attributeName);
                }
            }
            catch (Exception ex) when (ex is ArgumentNullException ||
                                       ex is PRIVADORGeneralException ||
                                       ex is OverflowException ||
                                       ex is COMException)
            {
                CommunicationError = true;
                logger.Error(ex.Message + " (for parameters: '" + assemblyInterfaceName + "','" + attributeName + "')", ex);
            }
            catch (NullReferenceException ex)
            {
                logger.Info(ex.Message + " (for parameters: '" + assemblyInterfaceName + "','" + attributeName + "')");
            }

            catch (Exception ex)
            {
                if (!ex.GetType().Name.Equals("CatalogDatabaseException", StringComparison.OrdinalIgnoreCase))
                {
                    logger.Fatal(ex.Message + " (for parameters: '" + assemblyInterfaceName + "','" + attributeName + "')", ex);
                    throw;
                }
            }

            return value;
        }

        /// <summary>
        /// Forces the polling of CIP related to the specified assembly. The polled tags are all polled together regardless of the attribute or any of its aliases given.
        /// The tags are polled only once. The give assemblyInterfaceName cannot be null that's the only exception to catch... Everything else not to do with the parameter values, throw it upwards..
        /// </summary>
        /// <param name="assemblyInterfaceName">Name of the assemblyInterface to refresh.</param>
        public virtual bool SafeRefresh(string assemblyInterfaceName)
        {
            try
            {
                if (CommonInformationHelper.IsControllerOnline && assemblyInterfaceName != null)
                {
                    GetInterfaceFromDictionary(assemblyInterfaceName).ForceRefresh();
                    CommunicationError = false;
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException ||
                                       ex is AbandonedMutexException ||
                                       ex is NullReferenceException ||
                                       ex is ArgumentException)
            {
                CommunicationError = true;
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                CommunicationError = true;
                logger.Fatal(ex.Message, ex);
                throw;
            }

            return !CommunicationError;
        }

        /// <summary>
        /// Forces the poll of CIP of all assemblies. The polled tags are all polled together regardless of the attribute or any of its aliases given.
        /// The tags are polled only once.
        /// </summary>
        public virtual bool SafeRefreshAll()
        {
            var isControllerOffline = false;

            foreach (KeyValuePair<string, AssemblyInfo> assembly in m_assembliesInfo)
            {
                isControllerOffline |= !SafeRefresh(assembly.Key);
            }

            return isControllerOffline;
        }

        private bool DisposedValue { get; set; }

        protected override void Dispose(bool disposing)
        {
            logger.Info("Base I Assembly Info Dispose method is called.");
            if (!DisposedValue)
            {
                ReleaseAllAssembliesInfoReferencies();
                if (disposing)
                {
                    m_assembliesInfo.Clear();
                }
                m_assemblyManager = null;
                DisposedValue = true;
            }
            base.Dispose(disposing);
        }

        private void ReleaseAllAssembliesInfoReferencies()
        {
            foreach (KeyValuePair<string, AssemblyInfo> info in m_assembliesInfo)
            {
                ComSupport.ReleaseComObjectSafe(info.Value);
            }
        }
    }
}
