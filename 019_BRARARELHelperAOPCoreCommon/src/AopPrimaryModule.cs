/*
 * Holds a configured module object and exposes its product code, catalog number, revision,
 * configuration id and connection scheduling flag, logging each access and rethrowing failures.
 * Init must be called before any property is read. It accepts the module only if it implements
 * IModule and stores it as IModule5. For the first instance in the process, Init also logs the
 * version of the interfaces assembly and of the host. COM objects fetched for a single read (type
 * definition, connection) are released right after use. Dispose only drops the module reference
 * and marks the instance disposed, after which Init does nothing.
 */
namespace BRARAREL.Helper.AOPCore.Common
{
   using System;
   using System.Diagnostics;
   using System.Globalization;
   using System.IO;
   using System.Reflection;
   using System.Runtime.InteropServices;
   using BRARAREL.Common.Interfaces;
   using BRARAREL.Common.Logging;
   using BRARAREL.MappingLayer.Utilities;
   using Interop.ModuleServicesInterfaces;
   using Interop.PSInterfaces;
   using Logger = BRARAREL.Common.Logging.Logger;

   /// <summary>
   /// The main class for AOP Module
   /// </summary>
   public class AopPrimaryModule : IDisposable
   {
      #region Fields

      private static readonly Logger logger = Logger.GetLogger(typeof(AopPrimaryModule));

      /// <summary>
      /// Static, so the version lines are written by the first instance that runs Init and skipped
      /// for all later ones.
      /// </summary>
      private static bool s_loggedVersion = false;

      private ISession m_session;
      private ProfileView m_profileView;

      /// <summary>
      /// lanlerix module AOP reference.
      /// </summary>
      [CLSCompliant(false)]
      protected IModule5 m_module5 { get; set; }

      #endregion

      #region Destructor

      #region IDisposable Support

      /// <summary>
      /// Also set by Init for a null module, which turns every later Init call into a no-op.
      /// </summary>
      private bool disposedValue;

      /// <summary>
      /// Gets a value indicating whether resources used by the component and all its subcomponents have been disposed
      /// </summary>
      public virtual bool IsDisposed
      {
         get
         {
            logger.Info("Is Disposed method is called.");
            return disposedValue;
         }
      }

      /// <summary>
      /// Dispose all resources used by the component and all its subcomponents
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         logger.Info("Dispose method is called.");
         if (!disposedValue)
         {
            // Only the reference is cleared, and both the explicit and the finalizer path take
            // this same step.
            m_module5 = null;
            disposedValue = true;
         }
      }

      /// <summary>
      /// Destructor.
      /// </summary>
      ~AopPrimaryModule()
      {
         Dispose(false);
      }

      /// <summary>
      /// Dispose all resources used by the component and all its subcomponents
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      #endregion

      #endregion
      #region Constructors

      /// <summary>
      /// Initializes a new instance of the <see cref="AopPrimaryModule"/> class.
      /// </summary>
      public AopPrimaryModule()
      {
      }
      #endregion

      #region Init
      /// <summary>
      /// Initializes the instance with specified module.
      /// </summary>
      /// <param name="aopModule">Lanlerix module AOP reference.</param>
      public virtual void Init(object aopModule)
      {
         // A disposed instance ignores Init, so a wrapper rejected once cannot be initialised
         // again.
         if (!disposedValue)
         {
            try
            {
               if (aopModule == null)
               {
                  // A null module marks the instance disposed without calling Dispose, so
                  // finalization is not suppressed.
                  disposedValue = true;
                  logger.Error("Module is null");
               }
               else if (!(aopModule is IModule))
               {
                  // Dispose clears m_module5 and suppresses finalization before the error is
                  // logged.
                  Dispose();
                  logger.Error("Module is not Interop.ModuleServicesInterfaces.IModule");
               }
               else
               {
                  // An IModule that is not IModule5 leaves m_module5 null, and later property
                  // reads then fail with NullReferenceException.
                  m_module5 = aopModule as IModule5;
                  logger.Info("Constructor is finished successfully.");
               }

               // Runs in all three branches, so versions are logged even when the module was
               // rejected. The file and COM exceptions it can raise are caught below and only
               // logged.
               GetVersions();
            }
            catch (System.Security.SecurityException ex)
            {
               logger.Error("Constructor failed - AOP assembly can not be read (insufficient permission)", ex);
            }
            catch (ArgumentException ex)
            {
               logger.Error("Constructor failed - AOP assembly can not be read", ex);
            }
            catch (NotSupportedException ex)
            {
               logger.Error("Constructor failed - File version from AOP module can not be read", ex);
            }
            catch (IOException ex)
            {
               logger.Error("Constructor failed - AOP module can not be read", ex);
            }
            catch (COMException ex)
            {
               logger.Error("Constructor failed - Lanlerix version can not be read", ex);
            }
            catch (Exception ex)
            {
               // Any exception not listed above is logged as fatal and rethrown to the caller.
               logger.Fatal("Constructor failed.", ex);
               throw;
            }
         }
      }
      #endregion

      #region Properties
      /// <summary>
      /// Gets the product code property.
      /// </summary>
      /// <value>Product code.</value>
      public virtual int ProductCode
      {
         get
         {
            try
            {
               logger.Debug("Product Code method is called.");
               // Reading before a successful Init throws NullReferenceException here, which is
               // logged and rethrown; the other module properties behave the same way.
               return m_module5.ProductCode;
            }
            catch (Exception ex)
            {
               logger.Error(ex.Message, ex);
               throw;
            }
         }
      }

      /// <summary>
      /// Gets the catalog number property.
      /// </summary>
      /// <value>Catalog number.</value>
      public virtual string CatalogNumber
      {
         get
         {
            try
            {
               logger.Debug("Catalog Number method is called.");
               return m_module5.CatalogNumber;
            }
            catch (Exception ex)
            {
               logger.Error(ex.Message, ex);
               throw;
            }
         }
      }

      /// <summary>
      /// Gets the version property.
      /// </summary>
      /// <value>Revision number.</value>
      public virtual Version Version
      {
         get
         {
            try
            {
               logger.Debug("Version method is called.");
               // Built from the major and minor revision, e.g. 2 and 5 give Version 2.5.
               return new Version(m_module5.MajorRevision, m_module5.MinorRevision);
            }
            catch (Exception ex)
            {
               logger.Error(ex.Message, ex);
               throw;
            }
         }
      }

      /// <summary>
      /// Gets the version text property.
      /// </summary>
      /// <value>Version text.</value>
      public virtual string VersionText
      {
         get
         {
            try
            {
               logger.Debug("Version Text method is called.");
               // The minor revision is padded to three digits, so major 2 and minor 5 give
               // "2.005".
               return $"{m_module5.MajorRevision}.{m_module5.MinorRevision:000}";
            }
            catch (Exception ex)
            {
               logger.Error(ex.Message, ex);
               throw;
            }
         }
      }

      /// <summary>
      /// Gets the config Id property.
      /// </summary>
      public virtual int ConfigId
      {
         get
         {
            logger.Debug("Config Id method is called.");
            // Fetched outside the try, so a failure here is logged by TypeDefinition itself and
            // the finally below does not run.
            ITypeDefinition module5TypeDef = TypeDefinition();
            try
            {
               return module5TypeDef.ConfigID;
            }
            catch (Exception ex)
            {
               logger.Error(ex.Message, ex);
               throw;
            }
            finally
            {
               // The type definition is released after ConfigID is read, whether or not the read
               // succeeded.
               ComSupport.ReleaseComObjectSafe(module5TypeDef);
            }
         }
      }

      private ITypeDefinition TypeDefinition()
      {
         try
         {
            ITypeDefinition ret = null;
            // The interface comes back through the ref argument rather than as a return value.
            m_module5.TypeDefinitionInterface(ref ret);
            return ret;
         }
         catch (Exception ex)
         {
            logger.Error(ex.Message, ex);
            throw;
         }
      }

      /// <summary>
      /// Gets a value indicating whether connection is scheduled.
      /// </summary>
      public virtual bool IsControlNetScheduled
      {
         get
         {
            IConnection3 controlNetConnection3 = null;
            try
            {
               // Connection interface 0 is fetched anew on each access and released in finally. A
               // failed cast propagates without being logged.
               controlNetConnection3 = (IConnection3)m_module5.get_ConnectionInterface(0);
               return controlNetConnection3.ControlNetScheduled;
            }
            finally
            {
               ComSupport.ReleaseComObjectSafe(controlNetConnection3);
            }
         }
         set
         {
            IConnection3 controlNetConnection3 = null;
            try
            {
               controlNetConnection3 = (IConnection3)m_module5.get_ConnectionInterface(0);
               // Skips the write when the flag already has the requested value.
               if (controlNetConnection3.ControlNetScheduled == value)
               {
                  return;
               }

               controlNetConnection3.ControlNetScheduled = value;
            }
            finally
            {
               ComSupport.ReleaseComObjectSafe(controlNetConnection3);
            }
         }
      }

      /// <summary>
      /// Set profile view  property.
      /// </summary>
      /// <param name="profileView">Profile view</param>
      public virtual void SetProfileView(ProfileView profileView)
      {
         m_profileView = profileView;
      }

      /// <summary>
      /// Get profile view property.
      /// </summary>
      /// <value>ProfileView value.</value>
      public virtual ProfileView ProfileView => m_profileView;

      /// <summary>
      /// Gets or sets session property.
      /// </summary>
      /// <value>Session value.</value>
      public virtual ISession Session
      {
         get
         {
            return m_session;
         }
         set
         {
            m_session = value;
         }
      }

      /// <summary>
      /// Gets driver Aop Module
      /// </summary>
      [CLSCompliant(false)]
      public virtual IModule5 Module5
      {
         get
         {
            logger.Debug("Module5 getter is called.");
            return m_module5;
         }
      }
      #endregion
      #region Private Methods
      private void GetVersions()
      {
         if (!s_loggedVersion)
         {
            // Looks for ModuleServicesInterfaces.dll in the parent of the folder holding this
            // assembly; GetFullPath resolves the ".." segment.
            string lanlerixAopPath = Path.GetFullPath(Path.GetDirectoryName(Assembly.GetAssembly(typeof(AopPrimaryModule)).Location) + @"\..\ModuleServicesInterfaces.dll");
            if (File.Exists(lanlerixAopPath))
            {
               logger.Info($"AOP version {FileVersionInfo.GetVersionInfo(lanlerixAopPath).FileVersion}");
            }
            else
            {
               logger.Error($"Can't get AOP version because DLL file doesn't exist {lanlerixAopPath}");
            }

            if (m_module5 != null)
            {
               var aopLanlerix18 = m_module5 as IModuleInternal9;
               // If the module does not implement IModuleInternal9, the null-conditional yields
               // null and the line is logged with an empty version.
               logger.Info($"Lanlerix version {aopLanlerix18?.CurrentLanlerixVersion.ToString(CultureInfo.InvariantCulture)}");
            }
            else
            {
               logger.Error("Can't get lanlerix version");
            }

            // Set even when either version could not be found, so a failed lookup is never
            // retried.
            s_loggedVersion = true;
         }
      }
      #endregion
   }
}
