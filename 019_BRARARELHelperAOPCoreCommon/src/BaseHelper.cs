using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Threading;
using BRARAREL.Helper.AOPCore.Common.Support;
using ISession = BRARAREL.Common.Interfaces.ISession;

namespace BRARAREL.Helper.AOPCore.Common
{
    public abstract class BaseHelper : Startpoint
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(BaseHelper));


        protected static readonly ConcurrentDictionary<string, bool> s_communicationErrors = new ConcurrentDictionary<string, bool>();


        private static ThreadInvoker s_mainInvoker = null;
        private readonly Semaphore m_communicationErrorSemaphore = new Semaphore(1, 1);
        private bool m_communicationErrorSemaphoreDisposed;
        private bool m_forceShowCommLost;

        /// <summary>
        /// Variable used to indicate if:
        ///     OnPreApply(bool suppressConfirmation) was overwritten O
        ///     bool OnPreApply() was overwritten O
        /// in this case both functions will be called in this order:
        ///     OnPreApply(bool suppressConfirmation)
        ///     OnPreApply()
        /// </summary>
        internal bool OnPreApplyWithoutSuppress { get; private set; }

        /// <summary>
        /// Semaphore for safe access to EnableAOPAndInvokeChanges.
        /// </summary>
        private readonly Semaphore m_setCommunicationErrorSemaphore = new Semaphore(1, 1);

        protected internal StringServerManager StringServerManager { get; set; } = new StringServerManager();

        protected object SyncLock { get; } = new object();

        public override void Init(ISession session, string startpointId)
        {
            logger.Info($"default Initialization for startpoint Id='{startpointId}'");
            Session = session;
            StartpointId = startpointId;
            s_mainInvoker = ThreadInvoker.Current;

            StringServerManager.LanguageId = Session3?.LanguageId ?? 1033;
        }



        private CommonInformationHelper m_refCommonInformationHelper;

        public virtual CommonInformationHelper CommonInformationHelper
        {
            get
            {
                if (m_refCommonInformationHelper == null)
                {
                    m_refCommonInformationHelper = Session.GetHelper("PRIVADORHelperCommon_CommonInformation", typeof(CommonInformationHelper).Assembly.ManifestModule.Name,
                                                                 typeof(CommonInformationHelper).ToString()) as CommonInformationHelper;
                }
                return m_refCommonInformationHelper;
            }
        }

        private SafetyHelper m_refSafetyHelper;

        public virtual SafetyHelper SafetyHelper
        {
            get
            {
                if (m_refSafetyHelper == null)
                {
                    m_refSafetyHelper = Session.GetHelper("PRIVADORHelperCommon_Safety", typeof(SafetyHelper).Assembly.ManifestModule.Name, typeof(SafetyHelper).ToString()) as SafetyHelper;
                }
                return m_refSafetyHelper;
            }
        }

        private TopologyHelper m_refTopologyHelper;

        public virtual TopologyHelper TopologyHelper
        {
            get
            {
                if (m_refTopologyHelper == null)
                {
                    m_refTopologyHelper = Session.GetHelper("PRIVADORHelperCommon_Topology", typeof(TopologyHelper).Assembly.ManifestModule.Name, typeof(TopologyHelper).ToString()) as TopologyHelper;
                }
                return m_refTopologyHelper;
            }
        }

        private AOPHelper m_AOPHelper;

        public virtual AOPHelper AOPHelper
        {
            get
            {
                if (m_AOPHelper == null)
                {
                    if (Session.Startpoints.TryGetValue("AopPrimaryModule", out var temp))
                    {
                        if (!(temp is AOPHelper temp2))
                        {
                            string name = temp == null ? "null" : temp.GetType().FullName;
                            logger.Error("AopPrimaryModule startpoint has incorrect type! Type: " + name);
                            throw new PRIVADORInvalidOperationException("AopPrimaryModule startpoint has incorrect type!");
                        }

                        m_AOPHelper = temp2;
                    }
                    else
                    {

                        if (Session.HostId != "MOCK")
                        {
                            logger.Error("AopPrimaryModule did not found!");
                            throw new PRIVADORInvalidOperationException("AopPrimaryModule did not found!");
                        }
                    }
                }
                return m_AOPHelper;
            }
        }

        protected void ExceptionHandling(Exception exception)
        {
            if (exception == null)
            {
                logger.Error("Exception handling without exception!");
                throw new PRIVADORGeneralException("Exception handling without exception!");
            }
            logger.Error(exception.Message, exception);
            if (exception.HResult != -2147212799)
            {
                CommunicationError = true;
                throw exception;
            }
        }

        protected static void CheckIfCOMObjectIsNull(object comInterface, Type type)
        {
            if (comInterface == null)
            {
                var temp = type == null ? "COM interface of unknown type" : type.Name;
                logger.Warn(temp + " is null!");
            }
        }

        /// <summary>
        /// Supports resolving ValidationOrApplyError by error source. Error may occour either duing OnPreApply() or OnApply()
        /// executions. OnValidateOrApplyError() is responsible to trim invalidMemberName to lite alias passed by PRIVADOR. Additonaly
        /// method may request or consume NState CIP resources.
        /// </summary>
        /// <param name="invalidMemberName">CIP tag or NStateCore alias. </param>
        /// <param name="exception">Runtime Exception</param>
        /// <returns> true- helper will force all helper events flushing. False - force will be ignored.
        /// </returns>
        protected virtual async Task<bool> OnValidateOrApplyError(string invalidMemberName, Exception exception)
        {
            await Task.Delay(20).ConfigureAwait(true);
            return false;
        }

        /// <summary>
        ///  Broadcast method used by AopPrimaryModule Helper. ValidateOrApplyError may request multiple NState aliases. In this case Resolver
        ///  needs identify helper expected to solve the problem. Problems are solved by broadcast request.
        /// </summary>
        /// <param name="invalidMemberName"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public virtual async Task<bool> HandleValidateOrApplyErrorOnHelpers(string invalidMemberName, Exception exception)
        {
            var result = false;
            foreach (KeyValuePair<string, Startpoint> helper in Session.Startpoints)
            {
                if (helper.Value is BaseHelper helperBase)
                {
                    result |= await helperBase.OnValidateOrApplyError(invalidMemberName, exception).ConfigureAwait(true);
                    if (result)
                    {
                        break;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Calls before apply. Will return false if there is any problem with validation.
        /// </summary>
        /// <returns>False if there was any problem with helper otherwise true</returns>
        protected virtual async Task<bool> OnPreApply()
        {
            await Task.CompletedTask.ConfigureAwait(true);
            return true;
        }

        /// <summary>
        /// This method should be called only for primary module helper (in which function ValidateOrApplyError is not
        /// implemented).
        /// </summary>
        /// <param name="suppressConfirmation"></param>
        /// <returns></returns>
        protected virtual async Task<bool> OnPreApply(bool suppressConfirmation)
        {
            OnPreApplyWithoutSuppress = true;
            await Task.CompletedTask.ConfigureAwait(true);
            return true;
        }

        /// <summary>
        /// Method used by preapply feature
        /// </summary>
        /// <param name="suppressConfirmation"></param>
        /// <returns></returns>
        internal virtual async Task<bool> PreApplyOnHelpers(bool suppressConfirmation)
        {
            var finalResult = true;

            foreach (KeyValuePair<string, Startpoint> o in Session.Startpoints)
            {
                if (o.Value is BaseHelper helper)
                {
                    finalResult &= await helper.OnPreApply(suppressConfirmation).ConfigureAwait(true);
                    if (helper.OnPreApplyWithoutSuppress)
                    {
                        finalResult &= await helper.OnPreApply().ConfigureAwait(true);
                    }

                    if (finalResult == false)
                    {
                        break;
                    }
                }
            }

            return finalResult;
        }

        protected virtual void OnPostApply()
        {
        }

        /// <summary>
        /// Method used by history feature
        /// </summary>
        internal virtual void PostApplyOnHelpers()
        {
            foreach (KeyValuePair<string, Startpoint> o in Session.Startpoints)
            {
                if (o.Value is BaseHelper helper)
                {
                    helper.OnPostApply();
                }
            }
        }

        ///////////////////////////////////////////////////////////////////////////
        public override bool IsCommunicationError()
        {
            if (s_communicationErrors.TryGetValue(Session.SessionId, out bool commError))
            {
                return commError;
            }

            return CommunicationError;
        }

        ///////////////////////////////////////////////////////////////////////////
        public override void ClearCommunicationError()
        {
            s_communicationErrors.TryRemove(Session.SessionId, out bool commError);
        }

        ///////////////////////////////////////////////////////////////////////////
        protected internal bool CommunicationError
        {
            get
            {
                var flag = false;

                if (!m_communicationErrorSemaphoreDisposed)
                {
                    m_communicationErrorSemaphore.WaitOne();
                    try
                    {
                        s_communicationErrors.TryGetValue(Session.SessionId, out flag);

                        // if controller is online but this startpoint instance shows communication error check module status again
                        var controllerOnline = CommonInformationHelper.IsControllerOnline;
                        if (controllerOnline && !flag)
                        {
                            CommonInformationHelper.ModuleMismatchStatus();
                            s_communicationErrors.TryGetValue(Session.SessionId, out flag);
                        }
                        else if (!controllerOnline && flag)
                        {
                            flag = false;
                            CommunicationError = false;
                        }
                    }
                    catch (Exception e) when (e is NullReferenceException ||
                                              e is ArgumentException ||
                                              e is AbandonedMutexException ||
                                              e is InvalidOperationException)
                    {
                        SetCommunicationErrorValue(true);
                        logger.Error(e.Message, e);
                        flag = true;
                    }
                    catch (Exception ex)
                    {
                        SetCommunicationErrorValue(true);
                        logger.Fatal(ex.Message, ex);
                        flag = true;
                        throw;
                    }
                    finally
                    {
                        m_communicationErrorSemaphore.Release();
                    }
                }
                else
                {
                    logger.Warn("Semaphore has been already disposed. The Communication Error check will not be performed.");
                }

                return flag;
            }
            set
            {
                if (!m_communicationErrorSemaphoreDisposed)
                {
                    m_setCommunicationErrorSemaphore.WaitOne();
                    try
                    {
                        if (SetCommunicationErrorValue(value))
                        {
                            Session.SendEvent("Communication_Error");
                            if (value)
                            {
                                Session.SendEvent("COMM_LOST");
                                m_forceShowCommLost = false;
                            }
                        }
                    }
                    finally
                    {
                        m_setCommunicationErrorSemaphore.Release();
                    }
                }
                else
                {
                    logger.Warn("Semaphore has been already disposed. The Communication Error set will not be performed.");
                }
            }
        }

        /// <summary>
        /// This property is used mainly with translator (TLS) to keep COMM_LOST event displayed if not online. This is
        /// necessary because COMM_LOST can be displayed only if communication fault is still present.
        /// </summary>
        protected bool ForceShowCommunicationLost
        {
            get { return m_forceShowCommLost; }
            set { m_forceShowCommLost = value; }
        }

        private bool SetCommunicationErrorValue(bool newValue)
        {
            string sessionId = Session.SessionId;

            var shouldInvokeChanges = true;
            if (s_communicationErrors.ContainsKey(sessionId))
            {
                // to not invoke changes if the value is the same
                if (s_communicationErrors[sessionId] == newValue)
                {
                    shouldInvokeChanges = false;
                }

                // set the new value
                else
                {
                    s_communicationErrors[sessionId] = newValue;
                }
            }
            else
            {
                shouldInvokeChanges = newValue;
                s_communicationErrors.TryAdd(sessionId, newValue);
            }

            shouldInvokeChanges = m_forceShowCommLost && newValue ? true : shouldInvokeChanges;

            return shouldInvokeChanges;
        }

        /// <summary>
        /// This is just wrapper method. All this start points use this method also now for event invokation. This mehtod checks communication error and sends an event.
        /// The check of communication error must be handled with more advanced logic in the future.
        /// </summary>
        /// <param name="eventId"></param>
        protected void SendEvent(string eventId)
        {
            SendEvent(eventId, false);
        }

        /// <summary>
        /// This is just a wrapper method. All these start points use this method also now for event invocation. This
        /// method checks communication error and sends an event. The check of communication error must be handled with
        /// more advanced logic in the future.
        /// </summary>
        /// <param name="eventId">event Identifier</param>
        /// <param name="suppressRepeatEventProtection">for more detailed information see:
        /// <see cref="ISession7.SendEvent(string)"/></param>
        protected void SendEvent(string eventId, bool suppressRepeatEventProtection)
        {
            if (!CheckCommunicationError() || CommonInformationHelper.IsNewModule)
            {
                if (suppressRepeatEventProtection)
                {
                    Session8.SendEvent(eventId, true);
                }
                else
                {
                    Session.SendEvent(eventId);
                }
            }
            else
            {
                logger.Debug(string.Format("Event: '{0}' was not send due to communication error. Session: {1}", eventId, Session));
            }
        }

        protected virtual bool CheckCommunicationError()
        {
            return CommunicationError;
        }

        /* Override methods and Properties*/
        // Supporting members for some other methods
        // this is how we are receiving call from script
        public override async Task<object> Invoke(object invokeTarget, string invokeType, object requestParameters, string sessionId)
        {
            object result = null;
            if (invokeTarget != null)
            {
                try
                {
                    // call on main thread
                    result = await s_mainInvoker.RunFuncOnMainThread<BaseHelper, Type, object, string, object, Task<object>>(
                        async (primMod, modType, target, targetType, endPointParameters) =>
                        {
                            // check if StartpointCallback is loaded for max 1 second
                            for (var loop = 0; StartpointCallback == null && loop < 10; loop++)
                            {
                                await Task.Delay(100).ConfigureAwait(true);
                            }

                            return await StartpointCallback.RunEndpoint(primMod, modType, target, targetType, endPointParameters, sessionId).ConfigureAwait(true);
                        },
                        this,
                        GetType(),
                        invokeTarget,
                        invokeType,
                        requestParameters).ConfigureAwait(true);
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    throw new RequestException(ex.Message);
                }
            }
            else
            {
                logger.Error("Invoke target is null.");
                throw new RequestException("Invoke target is null.");
            }
            return result;
        }

        //////////////////////////////////////////////////////////////////////////
        // correct briding/enabled display
        public virtual void ControllerStateChange()
        {
            if (SafetyHelper.IsSafetySecured() && CommonInformationHelper.TypeDefinitionIsDirty)
            {
                Session.SendEvent("Module_Definition");
                return;
            }

            if ((CommonInformationHelper.LanlerixMode == Interop.PSInterfaces.PSLgxMode.PROG) || SafetyHelper.IsSafetySecured())
            {
                Session.SendEvent("Data_Changed");
            }

            Session.SendEvent("Controller_State");
        }

        /* Override Properties */
        public virtual ISession Session
        {
            get => base.Session;
            set => base.Session = value;
        }

        public virtual ISession2 Session2 => Session as ISession2;

        public virtual ISession3 Session3 => Session as ISession3;

        public virtual ISession4 Session4 => Session as ISession4;

        public virtual ISession5 Session5 => Session as ISession5;

        public virtual ISession6 Session6 => Session as ISession6;

        public virtual ISession7 Session7 => Session as ISession7;

        public virtual ISession8 Session8 => Session as ISession8;

        public virtual ISession9 Session9 => Session as ISession9;

        public virtual ISession10 Session10 => Session as ISession10;

        public virtual ISession11 Session11 => Session as ISession11;

        public virtual ISession12 Session12 => Session as ISession12;

        public virtual ISession13 Session13 => Session as ISession13;
        public virtual ISession14 Session14 => Session as ISession14;

        private bool DisposedValue { get; set; }

        protected override void Dispose(bool disposing)
        {
            logger.Info("Base Helper Dispose method is called.");
            if (!DisposedValue)
            {
                if (disposing)
                {
                    m_AOPHelper = null;
                    m_refCommonInformationHelper = null;
                    m_refSafetyHelper = null;
                    m_refTopologyHelper = null;
                    m_communicationErrorSemaphore.Dispose();
                    m_communicationErrorSemaphoreDisposed = true;
                    m_setCommunicationErrorSemaphore.Dispose();
                    StringServerManager.Dispose();
                }
                DisposedValue = true;
            }
            base.Dispose(disposing);
        }

        public virtual void ModuleStatusChange()
        {
            logger.Debug("The callback method ModuleStatusChange is called.");
            Session.SendEvent("Module_State");
        }

        public virtual void ModuleDefinitionChanged()
        {
            logger.Debug("The callback method ModuleDefinitionChanged is called.");
            Session.SendEvent("Module_Definition");
        }

        public virtual void DataChanged()
        {
            Session.SendEvent("Data_Changed");
        }

        /// <summary>
        /// Notifies the session on the main thread that its data was changed externally.
        /// </summary>
        public virtual void Flush()
        {
            MainInvoker.RunFuncOnMainThread(async () =>
            {
                await Session9.DataExternallyChanged().ConfigureAwait(true);
                return true;
            });
        }

        //////////////////////////////////////////////////////////////////////
        public virtual ThreadInvoker MainInvoker
        {
            get { logger.Debug("MainInvoker method is called."); return s_mainInvoker; }
        }

        //////////////////////////////////////////////////////////////////////
        public override void PerformAction(Action action)
        {
            MainInvoker.RunFuncOnMainThread(() =>
            {
                action?.Invoke();
                return true;
            });
        }

        /// <summary>
        /// Convenient method for sending force focus event.
        /// </summary>
        /// <param name="session">ISession implementation</param>
        /// <param name="invalidMemberName">PRIVADOR name of invalid member</param>
        public static void SendForceFocus(ISession session, string invalidMemberName)
        {
            if (session is ISession6 session6)
            {
                session6.SendForceFocus(invalidMemberName);
                return;
            }

            logger.Warn("This session is not ISession6. Cannot send ForceFocus event.");
        }
    }
}
