/*
 * Reads and writes controller parameters through a CIP object interface, and only when the
 * controller is online and no communication error is flagged. Init must run first, because it sets
 * iCip by casting the inherited iMod5; Dispose clears it again. Each typed getter turns a
 * DclParamId into an attribute name and a parameter array through DclParameter, reads it with
 * GetAttribute or GetRawAttribute and converts the result. Each setter sends its value through
 * PerformService, using the set-service name from the same table. Failed reads are logged and give
 * null, while failed writes either set the LastServiceError flag, are rethrown or are logged,
 * depending on the exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Interop.PSCIPObjectExtensions;
using Interop.ModuleServicesInterfaces;
using BRARAREL.Common.Data;
using BRARAREL.Common.Interfaces;
using BRARAREL.Helper.AOPCore.Common;
using System.Runtime.CompilerServices;
using BRARAREL.Common.Base;

namespace BRARAREL.TorbeVan.Helper.RTEnetActuator
{
    /*********************************************************
     * The DCL Helper provides generic data collection
     * functions for use in data collection for a specific 
     * DCL.
     * 
     **/

    public class DclHelper : TorbeVanHelper
    {
        /// <summary>
        /// Stays null until Init succeeds, and also stays null if iMod5 does not implement
        /// ICIPObject3.
        /// </summary>
        internal Interop.PSCIPObjectExtensions.ICIPObject3 iCip = null;

        /// <summary>
        /// Reset at the start of every PerformService call, so it reflects only the most recent
        /// write.
        /// </summary>
        private bool _ErrorOnLastService;
        internal bool LastServiceError => _ErrorOnLastService;

        protected override bool ConfigTagSupport() => false;

        public override void Init(Common.Interfaces.ISession session, string startpointId)
        {
            try
            {
                base.Init(session, startpointId);

                // A failed cast is only logged and not thrown, so Init still completes with iCip
                // left null.
                iCip = iMod5 as ICIPObject3;
                if (iCip == null)
                {
                    logger.Error("ICIPObject not obtained");
                }
            }
            catch (Exception e)
            {
                logger.Error("DCL Helper init", e);
                // Wraps any failure, including one from base.Init, so callers see a single
                // initialization exception with the cause kept as its inner exception.
                throw new Exception("Helper initialization failed", e);
            }
        }

        #region	Dispose Methods

        private bool DisposedValue { get; set; }

        protected override void Dispose(bool disposing)
        {
            // Guards against repeated Dispose calls, so iCip is cleared only once, while
            // base.Dispose still runs on every call.
            if (!DisposedValue)
            {
                iCip = null;
                DisposedValue = true;
            }

            base.Dispose(disposing);
        }
        #endregion

        public virtual void RefreshPage(string refreshEvent)
        {
            try
            {
                // Skips the refresh silently when offline or after a communication error; no event
                // is sent in that case.
                if (CommonInformationHelper.IsControllerOnline && !IsCommunicationError())
                {
                    // Calls iCip directly rather than the private PerformService wrapper, so
                    // LastServiceError is not changed by a refresh.
                    iCip.PerformService("Refresh", null);
                    SendEvent(refreshEvent);
                }
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is AbandonedMutexException || ex is InvalidOperationException || ex is ArgumentException ||
                                       ex is NullReferenceException || ex is COMException || ex is InvalidCastException)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                logger.Fatal(ex.Message, ex);
                throw;
            }
        }

        public virtual void RetryComm(string refreshEvent)
        {
            // Clears the communication error flag first so that the refresh gets another attempt.
            CommunicationError = false;
            RefreshPage(refreshEvent);
        }

        public bool IsControllerOnline => CommonInformationHelper.IsControllerOnline;

        /// <summary>
        /// Both mismatch checks depend on the text of the mismatch message containing the word
        /// "type" or "revision".
        /// </summary>
        public bool IsTypeMismatch() => (CommonInformationHelper.IsModuleMismatch() && CommonInformationHelper.GetMismatchMsg().Contains("type"));
        public bool IsRevisionMismatch() => (CommonInformationHelper.IsModuleMismatch() && CommonInformationHelper.GetMismatchMsg().Contains("revision"));

        // Utility functions that do common error checking and conversion
        // once the CIP service is performed.
        private dynamic GetAttribute(string attrName, object svcParams)
        {
            dynamic retval = null;

            // Returns null without touching iCip when offline or in communication error, so
            // callers cannot tell this case from a failed read.
            if (IsControllerOnline && !IsCommunicationError())
            {
                try
                {
                    retval = iCip.GetAttributeValue(attrName, svcParams); // may throw
                }
                catch (Exception e)
                {
                    logger.Error("DclUtil.GetAttribute", e);
                    retval = null;
                }
            }
            return retval;
        }

        private dynamic GetRawAttribute(string attrName, object svcParams)
        {
            // Same gating and error handling as GetAttribute, but it reads the raw value, which
            // GetDclAttributeStruct hands back unconverted.
            dynamic retval = null;

            if (IsControllerOnline && !IsCommunicationError())
            {
                try
                {
                    retval = iCip.GetRawAttributeValue(attrName, svcParams); // may throw
                }
                catch (Exception e)
                {
                    logger.Error("DclUtil.GetRawAttribute", e);
                    retval = null;
                }
            }
            return retval;
        }

        private void PerformService(string svcName, object svcParams)
        {
            _ErrorOnLastService = false;

            if (IsControllerOnline && !IsCommunicationError())
            {
                try
                {
                    // On success, LastServiceError stays false from the reset above.
                    iCip.PerformService(svcName, svcParams);
                }
                catch (SystemException e)
                {
                    // Only this one HResult is turned into the LastServiceError flag; any other
                    // SystemException is rethrown to the caller.
                    if (e.HResult == unchecked((int)0x80042204))
                        _ErrorOnLastService = true;
                    else
                        throw;
                }
                catch (Exception e)
                {
                    // Exceptions that are not SystemException are only logged, and
                    // LastServiceError stays false.
                    logger.Error("DclUtil.PerformService", e);
                }
            }
        }

        // These functions are also DT specific and reference the parameter table
        public int? GetDclAttributeInt(DclParamId id, int instOffset = 0, int attrOffset = 0) => Convert.ToInt32(GetAttribute(DclParameter.attrName(id), DclParameter.cipGetServiceParams(id, instOffset, attrOffset)));

        public int? GetDclAttributeIntWithFailure(DclParamId id, int instOffset = 0, int attrOffset = 0)
        {
            int? retval = null;

            var attempt = GetAttribute(DclParameter.attrName(id), DclParameter.cipGetServiceParams(id, instOffset, attrOffset));

            // Null from GetAttribute means the read was skipped or failed, so the result stays
            // null rather than being converted.
            if (attempt != null)
                retval = Convert.ToInt32(attempt);

            return retval;
        }

        public uint? GetDclAttributeUInt32WithFailure(DclParamId id, int instOffset = 0, int attrOffset = 0)
        {
            uint? retval = null;

            var attempt = GetAttribute(DclParameter.attrName(id), DclParameter.cipGetServiceParams(id, instOffset, attrOffset));

            if (attempt != null)
                retval = Convert.ToUInt32(attempt);

            return retval;
        }

        /// <summary>
        /// The pattern match gives null when the read gave null; otherwise the value is converted
        /// to ulong.
        /// </summary>
        public ulong? GetDclAttributeUInt64(DclParamId id, int instOffset = 0, int attrOffset = 0) => GetAttribute(DclParameter.attrName(id), DclParameter.cipGetServiceParams(id, instOffset, attrOffset)) is object attempt ? Convert.ToUInt64(attempt) : (ulong?)null;

        public bool? GetDclAttributeBool(DclParamId id, int instOffset = 0, int attrOffset = 0)
        {
            bool? retval = null;

            var value = GetDclAttributeIntWithFailure(id, instOffset, attrOffset);
            if (value != null)
                retval = (value != 0);

            return retval;
        }

        public float? GetDclAttributeFloat(DclParamId id, int instOffset = 0, int attrOffset = 0) => GetAttribute(DclParameter.attrName(id), DclParameter.cipGetServiceParams(id, instOffset, attrOffset)) is object attempt ? Convert.ToSingle(attempt) : (float?)null;

        /// <summary>
        /// The dynamic result is returned as a string as it is, with no conversion step.
        /// </summary>
        public string GetDclAttributeString(DclParamId id, int instOffset = 0, int attrOffset = 0) => GetAttribute(DclParameter.attrName(id), DclParameter.cipGetServiceParams(id, instOffset, attrOffset));

        public dynamic GetDclAttributeStruct(DclParamId id, int instOffset = 0, int attrOffset = 0) => GetRawAttribute(DclParameter.attrName(id), DclParameter.cipGetServiceParams(id, instOffset, attrOffset));

        public void SetDclAttributeByte(DclParamId id, byte setVal, int instOffset = 0, int attrOffset = 0) => PerformService(DclParameter.setServiceName(id), DclParameter.cipSetServiceParams(id, setVal, instOffset, attrOffset));

        public void SetDclAttributeInt(DclParamId id, int setVal, int instOffset = 0, int attrOffset = 0) => PerformService(DclParameter.setServiceName(id), DclParameter.cipSetServiceParams(id, setVal, instOffset, attrOffset));

        /// <summary>
        /// Writes true as 1 and false as 0 through the int setter.
        /// </summary>
        public void SetDclAttributeBool(DclParamId id, bool setVal, int instOffset = 0, int attrOffset = 0) => SetDclAttributeInt(id, (setVal ? 1 : 0), instOffset, attrOffset);

        public void SetDclAttributeFloat(DclParamId id, float setVal, int instOffset = 0, int attrOffset = 0)
        {
            // Sends the float's IEEE 754 bit pattern as a uint, not a rounded number; for example
            // 1.0f becomes 0x3F800000 (1065353216).
            uint setIntVal = BitConverter.ToUInt32(BitConverter.GetBytes(setVal), 0);

            PerformService(DclParameter.setServiceName(id), DclParameter.cipSetServiceParams(id, setIntVal, instOffset, attrOffset));
        }

        public void SetDclAttributeString(DclParamId id, String setVal, int instOffset = 0, int attrOffset = 0) => PerformService(DclParameter.setServiceName(id), DclParameter.cipSetServiceParams(id, setVal, instOffset, attrOffset));

    }
}
