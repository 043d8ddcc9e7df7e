/*
 * Resolves module and configuration tag interfaces from the session's AOP primary module
 * startpoint during Init and caches them in fields. The enum conversion methods then read those
 * fields to map numeric enum values to display strings, or to find the selected value. Init must
 * run before any conversion call. A missing interface is logged and its field left null rather
 * than thrown. A null session is the exception: it throws. Dispose clears the cached references,
 * and PopupWarningDialog sends a warning dialog through the session.
 */
using System;
using Interop.ModuleServicesInterfaces;
using BRARAREL.Common;
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Common.PopupMessage;


namespace BRARAREL.TorbeVan.Helper.RTEnetActuator
{
    public class TorbeVanHelper : BaseHelper
    {

        #region Logging
        public static readonly Logger logger = Logger.GetLogger(typeof(TorbeVanHelper));
        #endregion

        #region Member data

        internal IModule5 iMod5;
        internal ITag3 iTag;
        internal ITagSchema2 iTagSchema;
        internal IModule10 iMod10;

        #endregion

        #region Config flags

        //DLL developers can change this to return false to avoid config tag interactions
        protected virtual bool ConfigTagSupport()
        {
            // When an override returns false, iTag and iTagSchema stay null, so EnumValueToString
            // yields two spaces and EnumValueSelected yields 0.
            return true;
        }
        #endregion

        #region Implemented Interface

        public override void Init(ISession session, string startpointId)
        {
            try
            {
                if (session == null)
                {
                    throw new PRIVADORInvalidOperationException("Session is null!");
                }
                base.Init(session, startpointId);

                // Clearing first means a repeated Init cannot keep references from an earlier call
                // when a lookup now fails.
                this.iMod5 = null; this.iTag = null; this.iTagSchema = null; this.iMod10 = null;

                Startpoint startpoint;
                // A missing key leaves startpoint null, and a non-AOPHelper startpoint becomes
                // null after the cast; either way the null-conditional chain below leaves the
                // fields null.
                session.Startpoints.TryGetValue("AopPrimaryModule", out startpoint);
                AOPHelper aopHelper = startpoint as AOPHelper;
                if (aopHelper == null)
                {
                    logger.Error("AOP primary module helper NOT obtained.");
                }

                this.iMod5 = aopHelper?.AopPrimaryModule.Module5;
                if (iMod5 == null)
                {
                    logger.Error("IModule5 not obtained");
                }
                if (ConfigTagSupport())
                {
                    this.iTag = iMod5?.ConfigTagInterface as ITag3;
                    if (iTag == null)
                    {
                        logger.Error("ITag not obtained");
                    }

                    // Same object as iTag, viewed through the schema interface that exposes the
                    // numeric enum values.
                    this.iTagSchema = iTag as ITagSchema2;
                    if (iTagSchema == null)
                    {
                        logger.Error("ITagSchema2 not obtained");
                    }
                }
                this.iMod10 = this.iMod5 as IModule10;
                if (iMod10 == null)
                {
                    logger.Error("IMod10 not obtained");
                }
           }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                // Every failure, including the null-session case, reaches callers as a generic
                // Exception with the original as inner exception.
                throw new Exception("Helper initialization failed", ex);
            }
        }
        #endregion


        #region IDisposable Support
        private bool DisposedValue { get; set; }
        /// <summary>
        /// DisposedValue makes clearing happen once, while base.Dispose still runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.DisposedValue)
            {
                this.iMod5 = null; this.iTag = null; this.iTagSchema = null; this.iMod10 = null;

                this.DisposedValue = true;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Popup Methods
        /// <summary>
        /// Since an async void method cannot be awaited, errors from SendDialogRequest are caught
        /// and logged here instead of reaching the caller.
        /// </summary>
        public virtual async void PopupWarningDialog(string title, string msg)
        {
            try
            {
                PopupMessageBaseRequest request = new RequestOk(Session.SessionId, title, msg, "warn");
                await Session.SendDialogRequest(request);
            }
            catch (Exception ex)
            {
                logger.Error("Error When Showing popup Dialog", ex);
            }

        }
        #endregion

        #region Conversion Functions
        protected string EnumValueToString(int enumVal, string enumTag)
        {
            // Two spaces are returned when the interfaces are unavailable or no value matches.
            string returnVal = "  ";
            if (iTag != null && iTagSchema != null)
            {
                int eVal = 0;
                // The schema's values and the tag's strings are parallel lists, so the match's
                // position indexes the string. For values [0,5,9] and enumVal 5, eVal is 1, giving
                // EnumStrings[enumTag][1].
                foreach (int eVals in this.iTagSchema.EnumValues[enumTag])
                {
                    if (eVals == enumVal)
                    {
                        returnVal = this.iTag.EnumStrings[enumTag][eVal];
                        break;
                    }
                    eVal++;
                }
            }
            return returnVal;
        }

        protected string EnumValueToString_PTag(int enumVal, string pvtEnumTag)
        {
            string returnVal = "  ";
            // Same parallel search as EnumValueToString, but against the private tag set
            // "EnumTags", fetched on every call.
            ITag pTag = this.iMod10.PrivateTagInterface["EnumTags"];
            ITagSchema2 pTagSchema = pTag as ITagSchema2;
            if (pTag != null && pTagSchema != null)
            {
                int eVal = 0;
                foreach (int eVals in pTagSchema.EnumValues[pvtEnumTag])
                {
                    if (eVals == enumVal)
                    {
                        returnVal = pTag.EnumStrings[pvtEnumTag][eVal];
                        break;
                    }
                    eVal++;
                }
            }
            return returnVal;
        }

        protected int EnumValueSelected(string enumTag)
        {
            if (iTag != null && iTagSchema != null)
            {
                // EnumValue holds the selected position, not the value. Position 2 with values
                // [0,5,9] returns 9.
                return iTagSchema.EnumValues[enumTag][iTag.EnumValue[enumTag]];
            }

            return 0;
        }

        #endregion

    }

}
