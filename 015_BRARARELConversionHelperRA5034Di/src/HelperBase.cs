/*
 * Enables or disables a module view's controls based on the module's live state. Init must run
 * first, because it fills the helper fields that the state checks below read. The diagnostics
 * button and the tooltip use the same chain of checks but read the identity result in opposite
 * ways.
 */
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.GeneralView;
using BRARAREL.Helper.AOPCore.Points;
using System;
using Interop.ModuleServicesInterfaces;
using Interop.PSCIPObjectExtensions;

namespace BRARAREL.Conversion.Helper.RA5034Discrete
{
    public class HelperBase : BRARAREL.Helper.AOPCore.Common.BaseHelper
    {
        private static readonly BRARAREL.Common.Logging.Logger SLogger = BRARAREL.Common.Logging.Logger.GetLogger(typeof(HelperBase));
        public BRARAREL.Helper.AOPCore.Common.CommonInformationHelper CommonInfo;
        public Interop.ModuleServicesInterfaces.IModule5 Module5;
        public SafetyHelper Safety;

        public DeviceTypeHelper CommonMDD { get; set; }
        /// <summary>
        /// This is resolved on every read through the base AOP helper, not through the Module5
        /// field, so a null helper, module or interface gives null instead of throwing.
        /// </summary>
        public virtual ITag M5ITag
        {
            get { return base.AOPHelper?.Module5?.ConfigTagInterface; }
        }
        public BRARAREL.Helper.AOPCore.Common.ConfigTagHelper ConfigTag { get; set; }

        public HelperBase()
        {
        }

        /// <summary>
        /// base.Init must run first because it supplies AOPHelper and SafetyHelper. A missing
        /// AOPHelper or device-type startpoint throws, but a startpoint of the wrong type is only
        /// logged and leaves CommonMDD null.
        /// </summary>
        public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            AOPHelper aopHelper = base.AOPHelper;
            if (aopHelper == null)
            {
                throw new Exception("StartPoint fetch error.");
            }

            this.CommonInfo = aopHelper.CommonInformationHelper;
            this.Module5 = aopHelper.Module5;
            this.Safety = base.SafetyHelper;

            BRARAREL.Common.Base.Startpoint sp;
            if (!Session.Startpoints.TryGetValue("PRIVADORHelperGeneralView_DeviceType", out sp))
            {
                SLogger.Fatal("PRIVADORHelperGeneralView_DeviceType did not found!");
                throw new Exception("PRIVADORHelperGeneralView_DeviceType did not found!");
            }

            this.CommonMDD = sp as DeviceTypeHelper;
            if (this.CommonMDD == null)
            {
                SLogger.Fatal("PRIVADORHelperGeneralView_DeviceType can not convert!");
            }

            BRARAREL.Common.Base.Startpoint sp2;
            // This startpoint is optional: if it is absent, ConfigTag stays null and nothing is
            // logged.
            if (Session.Startpoints.TryGetValue("PRIVADORHelperCommon_ConfigTagHelper", out sp2))
            {
                this.ConfigTag = sp2 as BRARAREL.Helper.AOPCore.Common.ConfigTagHelper;
                if (this.ConfigTag == null)
                {
                    SLogger.Fatal("AOPCoreCommon_ConfigTag can not convert!");
                }
            }
        }

        /// <summary>
        /// Each guard returns false before the identity check runs. The button is enabled only for
        /// a module that is not new, whose controller is online and not secondary, and whose
        /// identity matches. Any exception also yields false.
        /// </summary>
        public bool GetDiagBtnStatus(int num)
        {
            try
            {
                if (IsNewModule())
                    return false;
                if (!IsControllerOnline())
                    return false;
                if (IsRedundancyStateSecondary())
                    return false;

                return IsModuleIdentityMatch();
            }
            catch (Exception ex)
            {
                HelperBase.SLogger.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// These are the same guards as GetDiagBtnStatus, with the identity result inverted. When
        /// the module is existing, online and primary, exactly one of the button and the tooltip is
        /// active; otherwise both are off.
        /// </summary>
        public bool IsTooltipVisible
        {
            get
            {
                try
                {
                    if (IsNewModule())
                        return false;
                    if (!IsControllerOnline())
                        return false;
                    if (IsRedundancyStateSecondary())
                        return false;

                    return !IsModuleIdentityMatch();
                }
                catch (Exception ex)
                {
                    HelperBase.SLogger.Error(ex.Message, ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// This zero-pads to at least two digits: 5 gives "05", 12 gives "12" and -5 gives "-05".
        /// </summary>
        public string IntFormatD2(int ch)
        {
            return ch.ToString("D2");
        }

        public string GetTimestampViewHeader(int chNum)
        {
            return string.Format(RA5034DiscreteResource.TimeStampViewHeader, chNum);
        }

        public virtual bool IsNewModule()
        {
            return Module5.NewModule;
        }

        public virtual bool IsControllerOnline()
        {
            return CommonInfo.IsControllerOnline;
        }

        public virtual bool IsModuleIdentityMatch()
        {
            // The cast throws if Module5 does not implement IDeviceInfo2; both public callers
            // above catch that and return false.
            return ((IDeviceInfo2)Module5).IsModuleIdentityMatch;
        }

        public virtual bool IsRedundancyStateSecondary()
        {
            return CommonInfo.IsRedundancyStateSecondary();
        }

        /// <summary>
        /// Because of this order, Safety is queried only when the controller is not secondary and
        /// its mode is known. Any one of the three conditions disables the control.
        /// </summary>
        public virtual bool DefaultEnableState()
        {
            if (IsRedundancyStateSecondary())
                return false;
            if (CommonInfo.IsControllerInUnknownMode)
                return false;
            if (Safety.IsSafetySecured())
                return false;

            return true;
        }

        /// <summary>
        /// A null from GetMemberValue, which comes from a missing tag or a failed read, converts to
        /// false.
        /// </summary>
        public virtual bool GetEnableTimestampValue(string memberName)
        {
            return Convert.ToBoolean(GetMemberValue(memberName));
        }

        private object GetMemberValue(string member)
        {
            try
            {
                // This returns null when M5ITag is null; read errors are logged with the member
                // name and also return null.
                object value = this.M5ITag?.get_Value(member);
                return value;
            }
            catch (Exception ex)
            {
                HelperBase.SLogger.Error("GetMemberValue false : " + member + " : " + ex.Message);
            }

            return null;
        }

    }
}
