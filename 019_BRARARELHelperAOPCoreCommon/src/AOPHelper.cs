/*
 * Wraps a configured I/O module for an add-on profile. InitAopModule builds an AopPrimaryModule
 * around the module object and keeps the event subscriber. Init then hands the session to that
 * module, so InitAopModule must run first. AdviseToEvents and UnadviseFromEvents pass an event
 * source to the subscriber as a temporary GC handle pointer. TitleName builds a display title from
 * the module's downstream display info and the topology, and Dispose releases the wrapped module
 * and drops the subscriber.
 */
using BRARAREL.Common.Logging;

namespace BRARAREL.Helper.AOPCore.Common
{
   #region Using Directive
   using System;
   using System.Runtime.InteropServices;
   using Interop.ModuleConfig;

   using BRARAREL.Common.Interfaces;
   using Interop.ModuleServicesInterfaces;
   using BRARAREL.Helper.AOPCore.Common.Interfaces;
   #endregion

   /// <summary>
   /// Common functionality that is available to AOP module
   /// </summary>
   public class AOPHelper : BaseHelper
   {
      #region Fields
      /// <summary>
      /// Set only by InitAopModule and null until then. Without it, AdviseToEvents and
      /// UnadviseFromEvents hit a NullReferenceException, which their general catch logs as fatal
      /// and rethrows.
      /// </summary>
      private IPSEventSubscriber m_psEventSubscriber;

      /// <summary>
      /// PrimaryModule for AOP Module
      /// </summary>
      protected AopPrimaryModule PrimaryModule { get; set; }
      private static readonly Logger logger = Logger.GetLogger(typeof(AOPHelper));
      #endregion

      #region Constructor(s)

      public AOPHelper()
      {
         // Default startpoint id; Init later passes its own startpointId argument to the base
         // helper.
         StartpointId = "AopPrimaryModule";
      }
      #endregion

      #region Init
      /// <summary>
      /// Initialize helper after AOP Module is initialized
      /// </summary>
      /// <param name="session">Current Session</param>
      /// <param name="startpointId">Module id used to map module in configuration</param>
      public override void Init(ISession session, string startpointId)
      {
         // The base helper is initialised even when the module is missing, so only the session
         // hand-off below depends on call order.
         base.Init(session, startpointId);

         // PrimaryModule exists only after InitAopModule; calling Init first leaves the module
         // without a session.
         if (PrimaryModule == null)
         {
            logger.Warn("Init was called before InitAopModule!");
            return;
         }

         PrimaryModule.Session = session;
      }
      #endregion

      #region Dispose

      private bool DisposedValue { get; set; }

      /// <summary>
      /// Dispose all resources used by the component and all its subcomponents
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         logger.Info("Dispose method is called.");
         // The guard makes module disposal and reference clearing happen once, while base.Dispose
         // still runs on every call.
         if (!DisposedValue)
         {
            if (disposing)
            {
               // The wrapped module is disposed only on the explicit dispose path, not when called
               // with disposing false.
               PrimaryModule?.Dispose();
            }

            m_psEventSubscriber = null;
            DisposedValue = true;
         }
         base.Dispose(disposing);
      }
      #endregion
      #region InitAopModule
      /// <summary>
      /// Initializes AOP Module related properties
      /// </summary>
      /// <param name="aopModule">Aop Module reference.</param>
      /// <param name="ipsEventSubscriber">PSEventSubscriber reference.</param>
      public virtual void InitAopModule(object aopModule, object ipsEventSubscriber)
      {
         try
         {
            // AopPrimaryModule.Init logs rather than throws for a null or wrong-typed module, so
            // this step completes for such input.
            PrimaryModule = new AopPrimaryModule();
            PrimaryModule.Init(aopModule);
            m_psEventSubscriber = (IPSEventSubscriber)ipsEventSubscriber;
         }
         catch (InvalidCastException icEx)
         {
            // A subscriber of the wrong type is only logged. PrimaryModule stays set and the
            // subscriber field keeps its previous value.
            logger.Error("Initialization of AOP fields failed.", icEx);
         }
         catch (Exception ex)
         {
            logger.Fatal("Initialization of AOP fields failed.", ex);
            throw;
         }

         logger.Info("Initialization of AOP fields is finished successfully.");
      }
      #endregion

      #region Properties

      /// <summary>
      /// Get AopPrimaryModule
      /// </summary>
      public virtual AopPrimaryModule AopPrimaryModule => PrimaryModule;

      /// <summary>
      /// Get Module5 from PrimaryModule AopPrimaryModule
      /// </summary>
      [CLSCompliant(false)]
      public virtual IModule5 Module5 => PrimaryModule.Module5;
      #endregion

      #region AdviseToEvents
      /// <summary>
      /// Subscribes to events from the specified source
      /// </summary>
      /// <param name="eventSource">Event Source (Module, MFDModuleHost).</param>
      public virtual void AdviseToEvents(object eventSource)
      {
         var handle = new GCHandle();
         try
         {
            // GCHandle.Alloc creates a normal handle that keeps the source reachable, and ToIntPtr
            // turns it into the pointer the subscriber takes.
            handle = GCHandle.Alloc(eventSource);
            var eventSourcePtr = GCHandle.ToIntPtr(handle);

            m_psEventSubscriber.AdviseToObject(eventSourcePtr);
         }
         catch (Exception ex) when (ex is COMException || ex is InvalidOperationException || ex is ArgumentException)
         {
            // COMException - when the handle is freed in Dispose() and element is rebuild in DralaTia...
            // COMException - DralaTia exception when the object is disposed (old MFD Host)
            // InvalidOperationException - when cross-thread illegal operation is happened
            // ArgumentException - element is not valid (it happens when Unable to store gcroot in hash table)
            logger.Error(ex.Message, ex);
         }
         catch (Exception ex)
         {
            logger.Fatal("AdviseToEvents: " + ex.Message, ex);
            throw;
         }
         finally
         {
            // The handle is freed as soon as the call returns, so it roots the source only for the
            // duration of AdviseToObject. If Alloc fails, the handle stays unallocated and nothing
            // is freed.
            if (handle.IsAllocated)
            {
               handle.Free();
            }
         }
      }
      #endregion

      #region UnadviseFromEvents
      /// <summary>
      /// Unsubscribes from events from the specified source
      /// </summary>
      /// <param name="eventSource">Event Source (Module, MFDModuleHost).</param>
      public virtual void UnadviseFromEvents(object eventSource)
      {
         // Same handle pattern as AdviseToEvents: a new handle is allocated just for this call and
         // freed in finally.
         var handle = new GCHandle();
         try
         {
            handle = GCHandle.Alloc(eventSource);
            var eventSourcePtr = GCHandle.ToIntPtr(handle);

            m_psEventSubscriber.UnAdvise(eventSourcePtr);
         }
         catch (Exception ex) when (ex is COMException || ex is InvalidOperationException || ex is ArgumentException)
         {
            // COMException - when the handle is freed in Dispose() and element is rebuild in DralaTia...
            // COMException - DralaTia exception when the object is disposed (old MFD Host)
            // InvalidOperationException - when cross-thread illegal operation is happened
            // ArgumentException - element is not valid (it happens when Unable to store gcroot in hash table)
            logger.Error(ex.Message, ex);
         }
         catch (Exception ex)
         {
            logger.Fatal("UnadviseFromEvents: " + ex.Message, ex);
            throw;
         }
         finally
         {
            if (handle.IsAllocated)
            {
               handle.Free();
            }
         }
      }
      #endregion

      #region TitleName
      /// <summary>
      /// Gets the Title Name of Module(in form of lantype.slot.adapters)
      /// </summary>
      public virtual string TitleName
      {
         get
         {
            string titleName = string.Empty;
            AddressDisplayInfo addressDisplayInfo = default;
            string downstreamDisplayText = default;

            // The as cast yields null when the module does not implement IModule14. The resulting
            // NullReferenceException is caught below, so the title stays empty.
            try
            {
               (PrimaryModule.Module5 as IModule14).GetDownstreamDisplayInfo(ref addressDisplayInfo, ref downstreamDisplayText);
               // An Ethernet downstream display with an Ethernet adapter port uses just the parent
               // name, or an empty string when that name is null.
               if (addressDisplayInfo == AddressDisplayInfo.AddressDisplayInfo_Ethernet && TopologyHelper.AdapterPort != null && TopologyHelper.AdapterPort.Type == "Ethernet")
               {
                  titleName = TopologyHelper.Topology.ParentName ?? "";
               }
               else
               {
                  // Otherwise a known module port gives parent name, colon and port address, e.g.
                  // parent "Rack" with address "2" gives "Rack:2". With no module port, the
                  // module's user name is used.
                  titleName = TopologyHelper.ModulePort != null ? TopologyHelper.Topology.ParentName + ":" + TopologyHelper.ModulePort.Address : PrimaryModule.Module5.UserName;
               }
            }
            catch (Exception ex) when (ex is NullReferenceException || ex is ArgumentException || ex is FormatException || ex is COMException)
            {
               // Expected failures from COM, the topology or a missing module are logged, and the
               // property returns an empty string instead of throwing.
               logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
               logger.Fatal("TitleName: " + ex.Message, ex);
               throw;
            }
            return titleName;
         }
      }
      #endregion
   }
}
