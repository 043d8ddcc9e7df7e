/*
 * Base helper whose Init fetches the module interfaces from the session's "AopPrimaryModule"
 * startpoint and keeps them in fields for subclasses: IModule5, optionally ITag3 and ITagSchema2,
 * and IModule10. Enum helpers convert between numeric enum values, list positions and display
 * strings through the tag interfaces. Private-tag methods go through IModule10. A fire-and-forget
 * warning popup and a Dispose that drops the interface references complete the shared support.
 */
using BRARAREL.Common;
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Helper.AOPCore.Common;
using Interop.ModuleServicesInterfaces;

namespace BRARAREL.TorbeVan.Helper.PQC
{
    public class TorbeVanHelper : BaseHelper
    {
        public static readonly Logger logger = Logger.GetLogger(typeof(TorbeVanHelper));

        /// <summary>
        /// Set by Init and reset to null by Dispose; iTag and iTagSchema stay null unless
        /// ConfigTagSupport returns true.
        /// </summary>
        internal IModule5 iMod5;
        internal ITag3 iTag;
        internal ITagSchema2 iTagSchema;
        internal IModule10 iMod10;

        /// <summary>
        /// Subclasses return true to make Init fetch the config tag interfaces. With the default
        /// false, EnumValueToString returns its blank fallback and EnumValueSelected returns 0.
        /// </summary>
        protected virtual bool ConfigTagSupport()
        {
            return false;
        }

        /// <summary>
        /// Interfaces that are not obtained are logged as errors, not thrown; any exception raised
        /// during these steps is logged and rethrown wrapped as "Helper initialization failed".
        /// </summary>
        public override void Init(ISession session, string startpointId)
        {
            try
            {
                // Make sure session is valid
                if (null == session)
                {
                    throw new PRIVADORInvalidOperationException("Session is null!");
                }

                base.Init(session, startpointId);

                // Get startpoint for AOP
                Startpoint startpointEntry;
                session.Startpoints.TryGetValue("AopPrimaryModule", out startpointEntry);
                var startpoint = startpointEntry as AOPHelper;

                if (null == startpoint)
                {
                    logger.Error("AOP primary module helper NOT obtained.");
                }

                iMod5 = null == startpoint ? null : startpoint.AopPrimaryModule.Module5;

                if (null == iMod5)
                {
                    logger.Error("IModule5 not obtained");
                }

                if (ConfigTagSupport())
                {
                    iTag = null == iMod5 ? null : iMod5.ConfigTagInterface as ITag3;

                    if (null == iTag)
                    {
                        logger.Error("ITag not obtained");
                    }

                    iTagSchema = iTag as ITagSchema2;

                    if (null == iTagSchema)
                    {
                        logger.Error("ITagSchema2 not obtained");
                    }
                }

                // IModule10 is a cast of the same module object, and the private-tag methods below
                // depend on it.
                iMod10 = iMod5 as IModule10;
                if (null == iMod10)
                {
                    logger.Error("IMod10 not obtained");
                }
            }
            catch (System.Exception e)
            {
                logger.Error(e.Message, e);
                throw new System.Exception("Helper initialization failed", e);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Keeps a repeated Dispose from clearing the fields again, while the base Dispose is still
        /// called every time.
        /// </summary>
        private bool DisposedValue { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (!DisposedValue)
            {
                iMod5 = null;
                iTag = null;
                iTagSchema = null;
                iMod10 = null;
                DisposedValue = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Because the method is async void, callers such as ValidatePendingValues continue before
        /// the dialog is shown, and a failure to send the request is only logged.
        /// </summary>
        public async void PopupWarningDialog(string title, string msg)
        {
            try
            {
                PopupMessageBaseRequest request = new RequestOk(
                    Session.SessionId, title, msg, "warn");

                await Session.SendDialogRequest(request);
            }
            catch (System.Exception e)
            {
                logger.Error("Error When Showing popup Dialog", e);
            }
        }

        // ruggedized method to return the string associated
        // with a given numeric enum value; unexpected situations
        // are handled by returning empty space string
        protected string EnumValueToString(int enumVal, string enumTag)
        {
            string valstr = "  ";
            if (iTag != null && iTagSchema != null)
            {
                int seqno = 0;
                // Finds the value's position in the schema's value list and takes the string at
                // the same position, so both lists must share one order; e.g. values {0, 5, 9}
                // with enumVal 5 give position 1 and the second string.
                foreach (int v in iTagSchema.get_EnumValues(enumTag))
                {
                    if (v == enumVal)
                    {
                        valstr = iTag.get_EnumStrings(enumTag)[seqno];
                        break;
                    }
                    seqno++;
                }
            }

            return valstr;
        }

        // return the numeric value of the tag's current selected index
        protected int EnumValueSelected(string enumTag)
        {
            if (iTag != null && iTagSchema != null)
            {
                int[] vals = iTagSchema.get_EnumValues(enumTag);
                // The tag reports a position, which is mapped through the schema's value list to
                // the numeric value; e.g. position 2 of {0, 5, 9} returns 9.
                int select = iTag.get_EnumValue(enumTag);

                return vals[select];
            }

            return 0;
        }

        /// <summary>
        /// Requires Init to have obtained iMod10; pvtID selects the private tag interface and
        /// tagName the enum inside it.
        /// </summary>
        public string[] GetPvtEnumStrings(string pvtID, string tagName)
        {
            return iMod10.get_PrivateTagInterface(pvtID).get_EnumStrings(tagName);
        }

        public int GetPvtEnumValue(string pvtID, string tagName)
        {
            return iMod10.get_PrivateTagInterface(pvtID).get_EnumValue(tagName);
        }

        public void SetPvtEnumValue(string pvtID, string tagName, int value)
        {
            iMod10.get_PrivateTagInterface(pvtID).set_EnumValue(tagName, value);
        }
    }
}
