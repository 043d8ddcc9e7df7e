/*
 * Runs the confirmation and error steps around applying module property changes. A failed
 * validation or apply becomes either a helper-specific message or a generic one. When the
 * controller is online, session dialogs ask the user whether a reconfiguration may go ahead.
 * OnlineConfirmation is the main entry: for an existing module it reads reconfiguration-bumpiness
 * bit flags from the profile services and routes them to an uninhibit prompt, to
 * CheckBumpyConfiguration (whose text comes from GetParam0 and GetParam1) and to DoInhibitPrompt.
 * Several checks list the module's connections through GetSupportedConnections, which is queried
 * afresh on each call. The confirmation methods return the user's answer as a bool, true when no
 * prompt was needed, and some answers also set the module's Inhibit flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Threading.Tasks;

using BRARAREL.Common;
using BRARAREL.Common.PopupMessage;
using BRARAREL.MappingLayer;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Interfaces;

using Interop.ModuleConfig;
using Interop.PSInterfaces;
using Interop.ViewServicesInterfaces;
using Interop.ModuleServicesInterfaces;

namespace BRARAREL.Helper.AOPCore.Common.Support
{
    /* Handles common Validation & Apply messaging. */
    public class ApplySupport : IDisposable
    {
        /// <summary>
        /// One logger is shared by all instances.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(ApplySupport));

        internal CommonInformationHelper m_commonInformationHelper = null;
        internal AopPrimaryModule m_primaryModule = null;
        /// <summary>
        /// The session carries every dialog and focus request; unlike m_validate and
        /// m_profileServices it is not cleared by Dispose.
        /// </summary>
        private readonly ISession m_session;
        internal IValidate m_validate = null;
        internal IProfileServices m_profileServices = null;
        /// <summary>
        /// Maps flag bits of the bumpiness value to text keys; GetParam1 appends the value of each
        /// entry whose key bit is set, so one flags value can match several entries.
        /// </summary>
        internal IDictionary<int, string> m_bumpyParams = new Dictionary<int, string>
        {
            { 1, "dialog.bumpyParam1AttrRPI" },
            { 2, "dialog.bumpyParam1AttrRPI" },
            { 4, "dialog.bumpyParam1AttrElecKeying" },
            { 64, "dialog.bumpyParam1AttrMajorRev" },
            { 128, "dialog.bumpyParam1AttrMinorRev" },
            { 8, "dialog.bumpyParam1AttrModuleDef" },
            { 16, "dialog.bumpyParam1AttrModuleConfig" },
            { 32, "dialog.bumpyParam1AttrConnSched" },
            { 256, "dialog.bumpyParam1AttrConnUnicast" },
            { 512, "dialog.bumpyParam1AttrInputType" },
            { 1024, "dialog.bumpyParam1AttrInputTrigger" },
            { 33554432, "dialog.bumpyParam1AttrSafetyConnectReactionTime" },
            { 67108864, "dialog.bumpyParam1AttrSnn" },
            { 4096, "dialog.bumpyParam1AttrInhibited" },
            { 2048, "dialog.bumpyParam1AttrDeviceType" },
            { 16384, "dialog.bumpyParam1AttrOverNet" }
        };

        /// <summary>
        /// Constructor for class ApplySupport.
        /// </summary>
        /// <param name="primaryModule">The UI's instance of the primary module.</param>
        [CLSCompliant(false)]
        public ApplySupport(AopPrimaryModule primaryModule, CommonInformationHelper commonInformationHelper
            , IValidate validate, IProfileServices profileServices, ISession session )
        {
            // None of the arguments is null-checked here; m_commonInformationHelper,
            // m_primaryModule and m_session are dereferenced directly in several methods, while
            // m_validate and m_profileServices are tested before use.
            m_commonInformationHelper = commonInformationHelper;
            m_validate = validate;
            m_primaryModule = primaryModule;
            m_profileServices = profileServices;
            m_session = session;
        }


        /// <summary>
        /// Handle the common validation and apply error handling from helper classes.
        /// </summary>
        /// <param name="exception">The Exception.</param>
        /// <returns>Returns value based on whether the error can be mitigated by controlling the focus.</returns>
        internal virtual async Task<bool> HandleValidateAndApplyError(Exception exception)
        {
            // try to find out which member failed validation.
            string invalidMemberName = m_validate?.GetInvalidMemberName();
            // invalidMemberName is null when m_validate is null, and the log line then shows an
            // empty name.
            logger.Debug($"Validation/Apply failed for {invalidMemberName} reason: {exception.Message}");

            // try to resolve it within the human object models otherwise display a generic validation failed message.
            if (!(await m_commonInformationHelper.HandleValidateOrApplyErrorOnHelpers(
                invalidMemberName, exception).ConfigureAwait(true)))
            {
                // show a generic message if the invalid memeber was not in the list of human object models to resolve.
                await MessagesSupport.ShowOkMessage(m_session, (m_commonInformationHelper.IsNewModule) ? "dialog.newModuleFailed"
                    : "dialog.modifyPropertiesFailed", exception.Message, "warn", HelpFile.GetFullHelpId(exception)).ConfigureAwait(true);
                // Focus is requested only on this generic path, after the message dialog has been
                // awaited.
                BaseHelper.SendForceFocus(m_session, invalidMemberName);
            }
            // Both paths end here, so the result is false whether or not a helper resolved the
            // error.
            return false;
        }

        /// <summary>
        /// Displays a dialog if new redundant connections leave the module inconsistent.
        /// </summary>
        /// <returns>True if there were no new conflicts.  If there are new conflicts, then the method
        /// will returns the user's yes/no response to the dialog.</returns>
        internal virtual async Task<bool> RedundancyUnicastConfirmation()
        {
            // Defaults to true so the apply proceeds when no connection reports a new conflict,
            // including when the module has no supported connections.
            bool userChoice = true;
            var connections = GetSupportedConnections();
            bool conflictsExist = false;
            foreach (object connection in connections)
            {
                IRedundancyConflict redundant = connection as IRedundancyConflict;
                if (redundant != null)
                {
                    // The non-short-circuit |= calls NewConflict on every connection even after
                    // one has already reported a conflict.
                    conflictsExist |= redundant.NewConflict();
                }
                else
                {
                    // A connection without IRedundancyConflict is logged and counted as having no
                    // conflict.
                    logger.Error("Unable to determine if new redundancy conflict exists.");
                }
            }

            if (conflictsExist)
            {
                // One yes/no prompt covers all conflicting connections, and its answer is returned
                // as is.
                userChoice = await MessagesSupport.UserResponseToYesNo(m_session, "dialog.applyChanges",
                    "dialog.redundancyConflictText", "PVSheetComponents2::helpID_196822").ConfigureAwait(true);
            }

            return userChoice;
        }

        /// <summary>
        /// Handle the online confirmation while page is applying.
        /// </summary>
        /// <returns>True on yes or no response, False on cancel response.</returns>
        public virtual async Task<bool> OnlineConfirmation()
        {
            // An offline controller skips every prompt, so the method returns true.
            bool userChoice = true;
            // Cleared when the uninhibit prompt was shown or the bumpy check returned false;
            // either case suppresses DoInhibitPrompt.
            bool showInhibitWarning = true;

            if (m_commonInformationHelper.IsControllerOnline)
            {
                if (m_commonInformationHelper.IsNewModule)
                {
                    userChoice = await NewModuleConfirmation().ConfigureAwait(true);
                }
                else
                {
                    // Stays 0 when m_profileServices is null or the read throws COMException. That
                    // skips the bumpy prompts but still reaches DoInhibitPrompt, because 0 lacks
                    // bit 4096.
                    int bumpyParamters = 0;
                    if (m_profileServices != null)
                    {
                        try
                        {
                            // The property is read inside the delegate passed to
                            // MainInvoker.RunFuncOnMainThread, and its int result is the bit set
                            // tested below.
                            bumpyParamters = m_commonInformationHelper.MainInvoker.RunFuncOnMainThread<int>(
                                new Func<int>(() => m_profileServices.IsReconfigurationBumpy));
                        }
                        catch (COMException)
                        {
                        }
                        catch (Exception)
                        {
                            // Any other exception is logged as fatal and rethrown out of
                            // OnlineConfirmation.
                            logger.Fatal("m_profileServices.IsReconfigurationBumpy throw unexpected exception");
                            throw;
                        }
                    }

                    if (bumpyParamters != 0)
                    {
                        // Bit 8192 takes priority: only the uninhibit prompt is shown and the
                        // remaining bits are not examined.
                        if ((bumpyParamters & 8192) == 8192)
                        {
                            userChoice = await MessagesSupport.UserResponseToYesNo(m_session, "dialog.applyChanges", 
                                "dialog.uninhibitText", "PVSheetComponents2::helpID_196810").ConfigureAwait(true);
                            showInhibitWarning = false;
                        }
                        else
                        {
                            // One result sets both flags, so a refused or blocked bumpy check also
                            // skips the inhibit prompt.
                            showInhibitWarning = userChoice = await CheckBumpyConfiguration(bumpyParamters).ConfigureAwait(true);
                        }
                    }

                    // Bit 4096 is the flag mapped to the Inhibited text in m_bumpyParams, and when
                    // it is set the inhibit prompt is skipped. Example: flags 4 with a yes answer
                    // go on to DoInhibitPrompt(4), while flags 4100 (4096 + 4) do not.
                    if (userChoice && showInhibitWarning && (bumpyParamters & 4096) != 4096)
                    {
                        userChoice = await DoInhibitPrompt(bumpyParamters).ConfigureAwait(true);
                    }
                }
            }
            return userChoice;
        }

        /// <summary>
        /// Used for new modules while the controller is online; it returns true without a dialog
        /// when the module is already inhibited.
        /// </summary>
        private async Task<bool> NewModuleConfirmation()
        {
            bool userChoice = false;
            if (m_primaryModule.Module5.Inhibit)
            {
                //The new module is already inhibited. No need to prompt.
                userChoice = true;
            }
            else
            {
                PopupMessageBaseRequest request = new RequestNewDeviceOnline(m_session.SessionId,
                    "dialog.createOnline", "dialog.createOnlineText", "warn");
                PopupMessageResponse response = await m_session.SendDialogRequest(request).ConfigureAwait(true);
                logger.Debug($"User action: {response.Action}");

                // Action "4" and any unlisted action leave the result false, "100" sets Inhibit
                // and then allows the apply, and "101" allows it unchanged.
                switch (response.Action)
                {
                    case "4":
                        break;
                    case "100":
                        // create the new device inhibited
                        m_primaryModule.Module5.Inhibit = true;
                        userChoice = true;
                        break;
                    case "101":
                        userChoice = true;
                        break;
                }
            }
            return userChoice;
        }

        /// <summary>
        /// Returns false without a dialog when bits 1 and 2 are both set, or bits 256 and 512 are
        /// both set; otherwise it shows the bumpy yes/no prompt and returns the answer. Example:
        /// flags 3 return false, while flags 1 alone reach the prompt.
        /// </summary>
        private async Task<bool> CheckBumpyConfiguration(int bumpyConfiguration)
        {
            bool userChoice = true;
            // This repeats the caller's zero test; a zero value returns true.
            if (bumpyConfiguration != 0)
            {
                int bnSafetyConnectionTypes = 3;
                if ((bumpyConfiguration & bnSafetyConnectionTypes) ==
                    bnSafetyConnectionTypes)
                {
                    userChoice = false;
                }
                int bnTargetSafetyConnectionTypes = 768;
                if ((bumpyConfiguration & bnTargetSafetyConnectionTypes) ==
                    bnTargetSafetyConnectionTypes)
                {
                    userChoice = false;
                }
                if (userChoice)
                {
                    // show the normal bumpy alert.
                    string param0 = GetParam0();
                    string param1 = GetParam1(bumpyConfiguration);
                    // The two texts are passed to the dialog as parameters "0" and "1", and either
                    // may be empty.
                    IDictionary<string, object> bumpyParams = new Dictionary<string, object>();
                    bumpyParams.Add("0", param0);
                    bumpyParams.Add("1", param1);

                    userChoice = await MessagesSupport.UserResponseToYesNo(m_session, "dialog.applyChanges", "dialog.bumpyText",
                        bumpyParams, "PVSheetComponents2::helpID_196827").ConfigureAwait(true);
                }
                else
                {
                    // specific safety error message.
                    logger.Error("CBumpyReasons object not in a valid state.");
                }
            }
            return userChoice;
        }

        /// <summary>
        /// Decides whether the inhibit dialog is needed from two inputs: whether the module's
        /// configuration tag (or else its safety configuration tag) is dirty, and whether bit 8 is
        /// set in the flags.
        /// </summary>
        private async Task<bool> DoInhibitPrompt(int bumpyness)
        {
            bool userChoice = false;
            // Check to make sure the destination can absorb the change.  It can't if the module is
            // neither inhibited, nor isn't inhibited at next apply and the controller and module
            // are both online.  Only do this if bumpyness implicitly changes the Inhibited attribute.
            bool moduleDirty = false;
            // The listed exception types, one of them matched only by type name, count as a clean
            // tag; any other exception is logged as fatal and rethrown.
            try
            {
                var tag = m_primaryModule?.Module5?.ConfigTagInterface;
                if (m_primaryModule != null && m_primaryModule.Module5 != null &&
                    m_primaryModule.Module5.ConfigTagInterface != null && tag != null)
                {
                    moduleDirty = tag.IsDirty;
                }
                else
                {
                    logger.Error("m_primaryModule, Module5 or ConfigTagInterface is null");
                    moduleDirty = false;
                }
            }
            catch (Exception ex) when (ex is NullReferenceException || ex is COMException || ex is InvalidCastException ||
                 ex.GetType().Name.Equals("CatalogDatabaseException", StringComparison.OrdinalIgnoreCase))
            {
                moduleDirty = false;
            }
            catch (Exception)
            {
                logger.Fatal("Module5.ConfigTagInterface.IsDirty throw unexpected exception");
                throw;
            }

            // The safety tag is read only when the main configuration tag is clean, so either
            // dirty tag makes moduleDirty true.
            if (!moduleDirty)
            {
                try
                {
                    ISafety3 safety = m_primaryModule?.Module5 as ISafety3;
                    ITag tag = safety?.SafetyConfigTagInterface;
                    if (tag != null)
                    {
                        moduleDirty = tag.IsDirty;
                    }
                }
                catch (Exception ex) when (ex is COMException || ex is NullReferenceException
                    || ex is InvalidCastException)
                {
                    // if ISafety3 is not available, nothing to worry about.
                }
                catch (Exception)
                {
                    logger.Fatal("safety.SafetyConfigTagInterface.IsDirty throw unexpected exception");
                    throw;
                }
            }
            // If bumpyness indicates there's a possibility meaning the module's inhibit attribute's going to
            // implicitly change, and the module's which aren't dirty don't allow absorbing the change implicitly,
            // then raise the dialog.
            if ((!moduleDirty && (bumpyness & 8) != 8) ||
                (m_primaryModule == null || m_primaryModule.Module5 == null))
            {
                userChoice = true;
            }
            else
            {
                if (m_primaryModule.Module5.Inhibit)
                {
                    // Don't issue the dialog if the module's already inhibited.
                    userChoice = true;
                }
                else
                {
                    //SECTION C: there are modifications to inhibited attribute but the module isn't already inhibited, check ucmm device type to ask user for user confirmation
                    PopupMessageBaseRequest request = new RequestInhibitChange(m_session.SessionId, "dialog.inhibit",
                        "dialog.inhibitText", "warn");
                    PopupMessageResponse response = await m_session.SendDialogRequest(request).ConfigureAwait(true);
                    logger.Debug($"User action: {response.Action}");

                    // Action "4" and any unlisted action leave the result false, "5" sets Inhibit
                    // and allows the apply, and "6" allows it without inhibiting.
                    switch (response.Action)
                    {
                        case "4":
                            break;
                        case "5":
                            // apply and inhibit
                            m_primaryModule.Module5.Inhibit = true;
                            userChoice = true;
                            break;
                        case "6":
                            userChoice = true;
                            break;
                    }
                }
            }
            return userChoice;
        }

        /// <summary>
        /// Asks OK/Cancel only when the module reports externally changed data and profileIsDirty
        /// is true; otherwise it returns true.
        /// </summary>
        internal virtual async Task<bool> ConfirmExternalChanges(bool profileIsDirty)
        {
            bool userChoice = true;
            // The non-short-circuit & reads IsDataExternallyChanged even when profileIsDirty is
            // false.
            if (m_primaryModule.Module5.IsDataExternallyChanged & profileIsDirty)
            {
                //SECTION K: profile is dirty and there will be changes due to external changes, ask user if they really want to group them
                //together.
                userChoice = await MessagesSupport.UserResponseToOkCancel(m_session, "dialog.confirmExternalChanges",
                    "dialog.confirmExternalChangesText", "PVSheetComponents2::helpID_196814").ConfigureAwait(true);
            }
            return userChoice;
        }

        /// <summary>
        /// Returns at most one key line. The needs-scheduled text takes precedence, and the
        /// losing-schedule check runs only when no connection needs scheduling; an empty string
        /// means neither applies.
        /// </summary>
        private string GetParam0()
        {
            string param0 = string.Empty;
            if (AnyConnNeedsScheduled())
            {
                param0 = param0 + "dialog.bumpyParam0AnyConnNeedsScheduled\n";
            }
            else if (AnyConnLosingSchedule())
            {
                param0 = param0 + "dialog.bumpyParam0AnyConnLosingSchedule\n";
            }
            return param0;
        }

        /// <summary>
        /// Stops at the first connection that lacks IControlNet and returns what was found before
        /// it, so later connections are not checked.
        /// </summary>
        private bool AnyConnNeedsScheduled()
        {
            bool found = false;
            var connections = GetSupportedConnections();
            foreach (object connection in connections)
            {
                IControlNet net = connection as IControlNet;
                if (net == null)
                {
                    logger.Error("Failed to get IControlNet.");
                    break;
                }

                if (net.NeedsScheduled())
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Same early stop as AnyConnNeedsScheduled, but testing ScheduleLost.
        /// </summary>
        private bool AnyConnLosingSchedule()
        {
            bool found = false;
            var connections = GetSupportedConnections();
            foreach (object connection in connections)
            {
                IControlNet net = connection as IControlNet;
                if (net == null)
                {
                    logger.Error("Failed to get IControlNet.");
                    break;
                }
                if (net.ScheduleLost())
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Builds one line per matching m_bumpyParams entry, in the dictionary's enumeration order.
        /// When bits 16384 and 512 are both set, 512 is cleared first so its text is dropped.
        /// Example: flags 16900 (16384 + 512 + 4) become 16388 and yield the lines for keys 4 and
        /// 16384.
        /// </summary>
        private string GetParam1(int bumpyConfiguration)
        {
            string parm1 = string.Empty;

            int mask = 16384 | 512;
            if ((bumpyConfiguration & mask) == mask)
            {
                bumpyConfiguration &= ~512;
            }

            foreach (KeyValuePair<int, string> pair in m_bumpyParams)
            {
                // Every key in m_bumpyParams is a single bit, so this test is true exactly when
                // that bit is set.
                if ((bumpyConfiguration & pair.Key) == pair.Key)
                {
                    parm1 += pair.Value + "\n";
                }
            }

            return parm1;
        }

        [CLSCompliant(false)]
        public virtual ArrayList GetSupportedConnections()
        {
            var supportedConnections = new ArrayList();
            // Indexes run from 0 with no upper bound. The loop ends at the first index that throws
            // InvalidCastException, throws an exception whose type is named
            // CatalogDatabaseException, or yields an object that is not IConnection2; other
            // exceptions are logged as fatal and rethrown.
            for (int index = 0; true; index++)
            {
                // get the connection
                IConnection connection = null;
                try
                {
                    connection = m_primaryModule.Module5.get_ConnectionInterface(index);
                }
                catch (InvalidCastException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    if (ex.GetType().Name.Equals("CatalogDatabaseException", StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                    else
                    {
                        logger.Fatal("Unhandled system Exception", ex);
                        throw;
                    }
                }

                // if it's not a connection get out of the loop.
                var res = connection as IConnection2;
                if (res == null)
                {
                    break;
                }

                // see if it's supported
                string type = res.Type;
                // Connections of the three motion types are left out but do not end the loop, so
                // the result holds only the other IConnection2 objects.
                if (type != Common.Constants.ApplySupport.MOTION_SYNC_CONNECTION
                    && type != Common.Constants.ApplySupport.MOTION_ASYNC_CONNECTION
                    && type != Common.Constants.ApplySupport.MOTION_EVENT_CONNECTION)
                {
                    supportedConnections.Add(res);
                }
            }
            return supportedConnections;
        }

        /// <summary>
        /// Guards the cleanup so repeated Dispose calls clear the references only once, although
        /// the log line still runs on every call.
        /// </summary>
        private bool DisposedValue { get; set; } = false;
        // Clean up any resources being used.
        protected virtual void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!DisposedValue)
            {
                // Only these two references are released; the module, helper and session stay set.
                m_validate = null;
                m_profileServices = null;
                DisposedValue = true;
            }
        }

        #region IDisposable Support
        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
