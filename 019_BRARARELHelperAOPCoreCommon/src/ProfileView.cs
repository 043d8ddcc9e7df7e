/*
 * Wraps the host view connector COM object and sends its close and title-update calls to the
 * thread that created the wrapper, through a captured ThreadInvoker. The object arrives either as
 * a raw interface pointer, which is converted first, or as an object that is cast to
 * IHostViewConnector. Dispose and the finalizer both end in DisposeCOMInterfaces. That method
 * releases the connector once under a lock and sets it to null, and the null-conditional calls
 * then become no-ops.
 */
using BRARAREL.Common.Logging;
using BRARAREL.Common.PublicConstants;
using BRARAREL.Common.Threading;
using BRARAREL.MappingLayer.Utilities;

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using Interop.ModuleConfig;

using COMUtil = BRARAREL.Common.Utilities.Convert;

namespace BRARAREL.Helper.AOPCore.Common
{
    /// <summary>
    /// This class creates a wrapper around the IHostViewConnector (ModuleConfig). It provides
    /// all methods to interact with the HostView.
    /// The wrapper simplifies the access to the HostView. In addition, it manages the LifeCycle of the Interface.
    /// </summary>
    public class ProfileView : IDisposable
    {
        #region Variables / Constructors / Destructor

        // Logger fur diese Klasse, Logger sind statisch
        private static readonly Logger logger = Logger.GetLogger(typeof(ProfileView));

        // IHostViewConnector-interface
        private IHostViewConnector m_hostViewConnector;

        /// <summary>
        /// Captured as ThreadInvoker.Current in the constructor, so the constructing thread is the
        /// one later calls are run on.
        /// </summary>
        private readonly ThreadInvoker m_mainInvoker;
        
        /// <summary>
        /// Create the ProfileView that wraps the HostViewConnector.
        /// This constructor is called by Master through reflection Mehtodinfo(IntPtr, IntPtr)
        /// </summary>
        /// <param name="hostViewConnector">Pointer to an HostViewConnector</param>
        public ProfileView(IntPtr hostViewConnector) :
            this(COMUtil.GetObjFromPtr(hostViewConnector))
        {
            logger.Info("Constructor(IntPtr, IntPtr) is finished successful.");
        }

        /// <summary>
        /// Constructor
        /// Create the ProfileView that wraps the HostViewConnector
        /// </summary>
        /// <param name="hostViewConnector">Pointer to an HostViewConnector</param>
        public ProfileView(object hostViewConnector)
        {
            try
            {
                m_mainInvoker = ThreadInvoker.Current;

                // save hostViewConnector
                m_hostViewConnector = hostViewConnector as IHostViewConnector;
            }
            catch (Exception ex)
            {
                logger.Error("Constructor failed.", ex);
                throw;
            }

            logger.Info("Constructor(object, object) is finished successful.");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Call CloseAddOn on HostViewConnector
        /// </summary>
        public virtual void CloseAddOn()
		{
			logger.Info("CloseAddOn method is called.");

			// The lambda returns S_OK only so that it fits RunFuncOnMainThread's function shape;
			// after disposal the null connector makes the call a no-op.
			m_mainInvoker.RunFuncOnMainThread(() =>
			{

				m_hostViewConnector?.CloseAddOn();	
				return H_RESULT.S_OK;

			});
		}    

        /// <summary>
        /// Call HostViewConnector.OnUpdateTitle
        /// </summary>
        public virtual void HostView_OnUpdateTitle()
        {
            logger.Info("HostView_OnUpdateTitle method is called.");

            m_mainInvoker.RunFuncOnMainThread(() =>
            {
                (m_hostViewConnector as IHostViewConnector2)?.OnUpdateTitle();

                return H_RESULT.S_OK;

            });
        }

        #region Disposing

        private readonly object syncLock = new object();


        /// <summary>
        /// Releases all Com Pointer
        /// </summary>
        protected virtual void DisposeCOMInterfaces()
        {
            try
            {
				// The lock makes the null check, release and reset happen together, so two
				// concurrent callers release the connector at most once.
				lock (syncLock)
				{
					logger.Info("DisposeCOMInterfaces method is called.");

					if (m_hostViewConnector != null)
					{
						m_hostViewConnector.ReleaseComObjectSafe();
						logger.Info("IHostViewConnector object was released.");				
						m_hostViewConnector = null;
					}
				}
            }
            catch (Exception ex)
            {
                logger.Error("Constructor failed.", ex);
                throw;
            }
        }

        // To detect redundant calls
        private bool disposedValue = false;

        /// <summary>
        /// Implementation of IDisposable
        /// </summary>
        /// <param name="disposing">Dispose managed resource?</param>
        protected virtual void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");

            if (!disposedValue)
            {
                // The disposing flag is not consulted; the COM release happens both from Dispose
                // and from the finalizer.
                DisposeCOMInterfaces();

                disposedValue = true;
            }
        }

        /// <summary>
        /// Implement the Finalizer to detect redundant calls if
        /// one Dispose method is not called
        /// </summary>
        ~ProfileView()
        {
            // Runs on the finalizer thread only when Dispose was never called, because Dispose
            // suppresses finalization.
            Dispose(false);
        }

        /// <summary>
        /// Implementation of IDispose
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Called after the release so the finalizer does not repeat the cleanup.
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion
    }
}
