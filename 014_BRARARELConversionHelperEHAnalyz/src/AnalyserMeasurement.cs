/*
 * Reads and writes a set of measurement and calibration attributes of one device object, addressed
 * by the class id and instance held in the first two fields. The getters for the ten writable
 * attributes fetch a value through cA80An while the controller is online, and most of them lower
 * that attribute's slot in Enable. The setters only stage a value in a float field and raise the
 * slot. SetDateAsync later walks the ten slots in a fixed order, range-checks each raised value,
 * writes it, lowers the slot, and shows a warning dialog for rejected or failed values.
 * Real-valued attributes travel as their raw 32-bit float bit pattern, built by Getlvalue on write
 * and unpacked with BitConverter on read.
 */
using BRARAREL.Common.Interfaces;
using System;
using System.Text;
using System.Threading.Tasks;
using BRARAREL.Common;
using BRARAREL.Common.PopupMessage;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// Relies on cA80An, cipObject, Session, Session5, logger and m_aopHelper, none of which are
    /// declared in this class, so they come from HelperBase.
    /// </summary>
    public class AnalyserMeasurement : HelperBase
    {
        #region Fields

        /// <summary>
        /// Class id sent as the first element of every read request built by GetServiceParameters;
        /// write requests do not carry it.
        /// </summary>
        public int m_classId = 0x313;
        /// <summary>
        /// Instance number placed in both read and write requests.
        /// </summary>
        public int m_Instance = 1;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Evaluated on every access through the common information helper; each reader checks it
        /// first and returns its fallback value when it is false.
        /// </summary>
        public virtual bool IsControllerOnline
        {
            get
            {
                return m_aopHelper.CommonInformationHelper.IsControllerOnline;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds a read request as {class, instance, attribute}; for example, attribute 0x0A gives
        /// {0x313, 1, 10}.
        /// </summary>
        public virtual object[] GetServiceParameters(int attributeId)
        {
            return new object[3] { m_classId, m_Instance, attributeId };
        }

        /// <summary>
        /// Builds a write request as {instance, attribute, value} without the class id; because the
        /// parameter is a float, integer arguments and int bit patterns arrive here widened to
        /// float before boxing.
        /// </summary>
        public virtual object[] SetServiceParameters(int attributeId, float newValue)
        {
            return new object[3] { m_Instance, attributeId, newValue };
        }

        /// <summary>
        /// Sends every staged attribute whose Enable slot is raised, in slot order 0 to 9. A value
        /// that fails its range check gets a dialog and keeps its slot raised, so it is tried again
        /// on the next call. The first exception from a write stops the remaining attributes and is
        /// reported through the catch block.
        /// </summary>
        public virtual async Task<bool> SetDateAsync()
        {
            // Stays -1 until a write is attempted, so an exception before any write produces only
            // a log entry and no dialog.
            int exIndex = -1;
            // Set from SetValueForInputAsync, which returns false on every path, so any dialog
            // shown during the call makes the result false.
            bool setOk = true;
            try
            {
                if (Enable[0] == true)
                {
                    // The non-short-circuit | evaluates both comparisons, but the outcome is the
                    // same as with ||: the value must lie in 0..255.
                    if (m_AnalyserIndexINT < 0 | m_AnalyserIndexINT > 255)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_INDEX_RANGE);
                    }
                    else
                    {
                        // Attribute 0x01 is written through the single-byte service name, using
                        // the staged float as it stands.
                        object[] parameters = SetServiceParameters(0x01, m_AnalyserIndexINT);
                        // Set immediately before the write so that an exception thrown by this
                        // SetValue selects this attribute's message in the catch block.
                        exIndex = 0;
                        cA80An.SetValue(m_CommitMeasureSint, parameters);
                        // Lowered only after SetValue returns, so a failed write leaves the slot
                        // raised.
                        Enable[0] = false;
                    }
                    
                }
                if (Enable[1] == true)
                {
                    // The unit has no range check here; it is written as attribute 0x02 whenever
                    // slot 1 is raised.
                    object[] parameters = SetServiceParameters(0x02, m_AnalyserUnitINT);
                    exIndex = 1;
                    cA80An.SetValue(m_CommitMeasureSint, parameters);
                    Enable[1] = false;
                }
                if (Enable[2] == true)
                {
                    // Retries must be 1..3 and are written as attribute 0x04, so slot 2 maps to
                    // attribute 4, not 3.
                    if (m_AnalyserCalRetriesINT < 1 | m_AnalyserCalRetriesINT > 3)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_RETRIES);
                    }
                    else
                    {
                        object[] parameters = SetServiceParameters(0x04, m_AnalyserCalRetriesINT);
                        exIndex = 2;
                        cA80An.SetValue(m_CommitMeasureSint, parameters);
                        Enable[2] = false;
                    }
                }

                if (Enable[3] == true)
                {
                    if (m_AnalyserOffsetInt < 0 | m_AnalyserOffsetInt > 9999)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_OFFSET);
                    }
                    else
                    {
                        // Converts the float to its bit pattern; for example, 1.0f becomes
                        // 0x3F800000, or 1065353216.
                        uint value12 = Getlvalue(m_AnalyserOffsetInt);
                        // Convert.ToInt32 on a uint throws OverflowException above int.MaxValue,
                        // which happens only for patterns with the sign bit set; values that pass
                        // the range check are non-negative, so their patterns stay below
                        // 0x80000000.
                        object[] parameters = SetServiceParameters(0x0A, Convert.ToInt32(value12));
                        exIndex = 3;
                        // Float attributes use the second service name, m_CommitMeasureReal.
                        cA80An.SetValue(m_CommitMeasureReal, parameters);
                        Enable[3] = false;
                    }
                }
                if (Enable[4] == true)
                {
                    // Dilution must be 0.5..100 and is written as attribute 0x0B.
                    if (m_AnalyserDilutionINT < 0.5 | m_AnalyserDilutionINT > 100)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_DILUTION);
                    }
                    else
                    {
                        uint value13 = Getlvalue(m_AnalyserDilutionINT);
                        object[] parameters = SetServiceParameters(0x0B, Convert.ToInt32(value13));
                        exIndex = 4;
                        cA80An.SetValue(m_CommitMeasureReal, parameters);
                        Enable[4] = false;
                    }
                }
                if (Enable[5] == true)
                {
                    // Calibration factor must be 0.1..100 and is written as attribute 0x05.
                    if (m_AnalyserCalFactorINT < 0.1 | m_AnalyserCalFactorINT > 100)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_FACTOR);
                    }
                    else
                    {
                        uint value14 = Getlvalue(m_AnalyserCalFactorINT);
                        object[] parameters = SetServiceParameters(0x05, Convert.ToInt32(value14));
                        exIndex = 5;
                        cA80An.SetValue(m_CommitMeasureReal, parameters);
                        Enable[5] = false;
                    }
                }
                if (Enable[6] == true)
                {
                    // Delta must be 1..100 and is written as attribute 0x06.
                    if (m_AnalyserCalDeltaINT < 1 | m_AnalyserCalDeltaINT > 100)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_DELTA);
                    }
                    else
                    {
                        uint value15 = Getlvalue(m_AnalyserCalDeltaINT);
                        object[] parameters = SetServiceParameters(0x06, Convert.ToInt32(value15));
                        exIndex = 6;
                        cA80An.SetValue(m_CommitMeasureReal, parameters);
                        Enable[6] = false;
                    }
                }
                if (Enable[7] == true)
                {
                    // Minimum must be 0.1..100 and is written as attribute 0x07.
                    if (m_AnalyserCalMinINT < 0.1 | m_AnalyserCalMinINT > 100)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_MIN);
                    }
                    else
                    {
                        uint value16 = Getlvalue(m_AnalyserCalMinINT);
                        object[] parameters = SetServiceParameters(0x07, Convert.ToInt32(value16));
                        exIndex = 7;
                        cA80An.SetValue(m_CommitMeasureReal, parameters);
                        Enable[7] = false;
                    }
                }
                if (Enable[8] == true)
                {
                    // Maximum must be 0.1..9999 and is written as attribute 0x08.
                    if (m_AnalyserCalMaxINT < 0.1 | m_AnalyserCalMaxINT > 9999)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_MAX);
                    }
                    else
                    {
                        uint value17 = Getlvalue(m_AnalyserCalMaxINT);
                        object[] parameters = SetServiceParameters(0x08, Convert.ToInt32(value17));
                        exIndex = 8;
                        cA80An.SetValue(m_CommitMeasureReal, parameters);
                        Enable[8] = false;
                    }
                }
                if (Enable[9] == true)
                {
                    // Concentration must be 0..9999 and is written as attribute 0x09.
                    if (m_AnalyserCalConINT < 0 | m_AnalyserCalConINT > 9999)
                    {
                        setOk = await SetValueForInputAsync(IDS_ERROR_CONN);
                    }
                    else
                    {
                        uint value18 = Getlvalue(m_AnalyserCalConINT);
                        object[] parameters = SetServiceParameters(0x09, Convert.ToInt32(value18));
                        exIndex = 9;
                        cA80An.SetValue(m_CommitMeasureReal, parameters);
                        Enable[9] = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Maps the slot of the write that was in progress to its message; exIndex values 0
                // to 9 follow the Enable slot numbers.
                if (exIndex == 0)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_INDEX);
                }
                if (exIndex == 1)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_UNIT);
                }
                if (exIndex == 2)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_RETRIES);
                }
                if (exIndex == 3)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_OFFSET);
                }
                if (exIndex == 4)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_DILUTION);
                }
                if (exIndex == 5)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_FACTOR);
                }
                if (exIndex == 6)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_DELTA);
                }
                if (exIndex == 7)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_MIN);
                }
                if (exIndex == 8)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_MAX);
                }
                if (exIndex == 9)
                {
                    setOk = await SetValueForInputAsync(IDS_ERROR_CONN);
                }
                // Logged after the dialog has been handled, so the log entry is written even when
                // the user dismisses the dialog.
                logger.Error("Error in SetDate", ex);
            }

            return setOk;
        }

        /// <summary>
        /// Shows msg as a warning dialog in the current session and waits for the response; every
        /// path, including a dialog failure, returns false.
        /// </summary>
        public virtual async Task<bool> SetValueForInputAsync(string msg)
        {
            try
            {
                // The other literals in the request are passed as they stand; only the message
                // text varies between callers.
                var req = new RequestOk(Session.SessionId, "DralaTia 5000", msg, "warn", "343510");
                var response = await Session.SendDialogRequest(req);

                // Both this branch and the fall-through return false, so the caller gets the same
                // result whatever the response action is.
                if (response.Action == "3")
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                // Dialog failures are logged and swallowed, so SetDateAsync continues to its next
                // attribute.
                logger.Error("Error When Showing Dialog", exception);
            }
            return false;
        }


        /// <summary>
        /// Reassembles the float's bytes, with bytes[0] as the low byte. On a little-endian machine
        /// this yields the IEEE 754 bit pattern, which is the inverse of the BitConverter.ToSingle
        /// calls used by the readers.
        /// </summary>
        public uint Getlvalue(float newValue)
        {
            byte[] bytes = BitConverter.GetBytes(newValue);

            uint num = bytes[0];
            uint num2 = bytes[1];
            uint num3 = bytes[2];
            uint num4 = bytes[3];

            // Each byte is shifted into its position and masked; for 1.0f the bytes 00 00 80 3F
            // give 0x3F000000 | 0x800000 | 0 | 0 = 0x3F800000.
            return (((num4 << 24) & 0xFF000000) | ((num3 << 16) & 0xFF0000) | ((num2 << 8) & 0xFF00) | (num & 0xFF));       
        }

        /// <summary>
        /// Reads attribute 0x01 and lowers Enable[0], so an index staged but not yet sent is
        /// dropped from the next SetDateAsync.
        /// </summary>
        public int AnalyserIndexText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x01);
                    int value = cA80An.GetStatusValue(m_AnalyserIndex, parameters, 0, 1);
                    Enable[0] = false;
                    return value;
                }
                catch (Exception ex)
                {
                    logger.Error("Error in AnalyserIndexText", ex);
                }
            }
            // Returns -1 when offline or when the read throws, which lies outside the valid 0..255
            // range.
            return -1;
        }

        /// <summary>
        /// Only stages the value; nothing reaches the device until SetDateAsync runs with Enable[0]
        /// raised.
        /// </summary>
        public void SetAnalyserIndexText(int newValue)
        {
            try
            {
                m_AnalyserIndexINT = newValue;
                Enable[0] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetAnalyserIndexText", ex);
            }
        }

        // AnalyserUnitText

        public int AnalyserUnitText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x02);
                    int value = cA80An.GetStatusValue(m_AnalyserUnit, parameters, 0, 1);
                    Enable[1] = false;
                    return value;
                }
                catch (Exception ex)
                {
                    logger.Error("Error in AnalyserUnitText", ex);
                }
            }
            return -1;
        }

        /// <summary>
        /// Stages the unit for SetDateAsync.
        /// </summary>
        public virtual void SetValueunit(int newValue)
        {
            try
            {
                m_AnalyserUnitINT = newValue;
                Enable[1] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetValueunit", ex);
            }
        }

        /// <summary>
        /// The choices for the unit; ValueunitItems returns this same array instance, so a caller
        /// that changes an element changes the shared list.
        /// </summary>
        public string[] ValueunitItems_dataset = new string[5]
        {
            "g/l",
            "mg/l",
            "ug/l",
            "ppm-dens",
            "ppb-dens"
        };

        public string[] ValueunitItems()
        {
            return ValueunitItems_dataset;
        }

        // OffsetText
        public string m_AnalyserOffset = "MeasurementOffset";

        /// <summary>
        /// Reads attribute 0x0A as an int and reinterprets its four bytes as a float; for example,
        /// 0x3F800000 becomes 1.0f.
        /// </summary>
        public float OffsetText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x0A);
                    int value = cA80An.GetStatusValue(m_AnalyserOffset, parameters, 0, 4);
                    Enable[3] = false;
                    return BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in OffsetText", ex);
                }
            }
            // -1 is returned offline or on failure and lies below the 0..9999 range that
            // SetDateAsync accepts.
            return -1;
        }

        /// <summary>
        /// Stages the offset and raises slot 3.
        /// </summary>
        public virtual void SetOffsetText(float newValue)
        {
            try
            {
                m_AnalyserOffsetInt = newValue;
                Enable[3] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetOffsetText", ex);
            }
        }

        /// <summary>
        /// Staged values that the setters write and SetDateAsync reads; every one is a float,
        /// including the integer-valued attributes.
        /// </summary>
        public float m_AnalyserOffsetInt;
        public float m_AnalyserIndexINT;
        public float m_AnalyserUnitINT;
        public float m_AnalyserDilutionINT;
        public float m_AnalyserCalRetriesINT;
        public float m_AnalyserCalFactorINT;
        public float m_AnalyserCalDeltaINT;
        public float m_AnalyserCalMinINT;
        public float m_AnalyserCalMaxINT;
        public float m_AnalyserCalConINT;
        /// <summary>
        /// Attribute names passed to GetStatusValue alongside the request parameters.
        /// </summary>
        public string m_AnalyserIndex = "MeasValueIndex";

        public string m_AnalyserUnit = "MeasValueUnit";

        // MeasurementDilutionFactorText
        public string m_AnalyserDilution = "MeasurementDilutionFactor";

        /// <summary>
        /// Reads dilution attribute 0x0B, reinterprets the int bits as a float, and lowers
        /// Enable[4]; returns -1f when offline or on failure.
        /// </summary>
        public float MeasurementDilutionFactorText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x0B);
                    int anInt = cA80An.GetStatusValue(m_AnalyserDilution, parameters, 0, 4);
                    byte[] tBuffer = BitConverter.GetBytes(anInt);
                    Enable[4] = false;
                    return BitConverter.ToSingle(tBuffer, 0);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in MeasurementDilutionFactorText", ex);
                }
            }
            return -1f;
        }

        /// <summary>
        /// Stages the dilution factor and raises slot 4.
        /// </summary>
        public virtual void SetMeasurementDilutionFactorText(float newValue)
        {
            try
            {
                m_AnalyserDilutionINT = newValue;
                Enable[4] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetMeasurementDilutionFactorText", ex);
            }
        }

        // AnalyserCalFactorText

        public string m_AnalyserCalFactor = "CalibrationFactor";

        /// <summary>
        /// Reads attribute 0x05 the same way and lowers Enable[5].
        /// </summary>
        public float AnalyserCalFactorText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x05);
                    int anInt = cA80An.GetStatusValue(m_AnalyserCalFactor, parameters, 0, 4);
                    byte[] tBuffer = BitConverter.GetBytes(anInt);
                    Enable[5] = false;
                    return BitConverter.ToSingle(tBuffer, 0);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in AnalyserCalFactorText", ex);
                }
            }
            return -1f;
        }

        /// <summary>
        /// Stages the calibration factor and raises slot 5.
        /// </summary>
        public virtual void SetAnalyserCalFactorText(float newValue)
        {
            try
            {
                m_AnalyserCalFactorINT = newValue;
                Enable[5] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetAnalyserCalFactorText", ex);
            }
        }

        // CalibrationFactorDeltaText
        public string m_AnalyserCalDelta = "CalibrationFactorDelta";

        /// <summary>
        /// Reads attribute 0x06 as float bits and lowers Enable[6].
        /// </summary>
        public float CalibrationFactorDeltaText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x06);
                    int anInt = cA80An.GetStatusValue(m_AnalyserCalDelta, parameters, 0, 4);
                    byte[] tBuffer = BitConverter.GetBytes(anInt);
                    Enable[6] = false;
                    return BitConverter.ToSingle(tBuffer, 0);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in MeasurementDilutionFactorText", ex);
                }
            }
            return -1f;
        }

        /// <summary>
        /// Stages the delta and raises slot 6.
        /// </summary>
        public virtual void SetCalibrationFactorDeltaText(float newValue)
        {
            try
            {
                m_AnalyserCalDeltaINT = newValue;
                Enable[6] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in CalibrationFactorDeltaText", ex);
            }
        }

        // AnalyserCalMinText

        public string m_AnalyserCalMin = "CalibrationFactorMin";

        /// <summary>
        /// Reads attribute 0x07 as float bits and lowers Enable[7].
        /// </summary>
        public float AnalyserCalMinText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x07);
                    int anInt = cA80An.GetStatusValue(m_AnalyserCalMin, parameters, 0, 4);
                    byte[] tBuffer = BitConverter.GetBytes(anInt);
                    Enable[7] = false;
                    return BitConverter.ToSingle(tBuffer, 0);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in AnalyserCalMinText", ex);
                }
            }
            return -1f;
        }

        /// <summary>
        /// Stages the minimum and raises slot 7.
        /// </summary>
        public virtual void SetAnalyserCalMinText(float newValue)
        {
            try
            {
                m_AnalyserCalMinINT = newValue;
                Enable[7] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetAnalyserCalMinText", ex);
            }
        }

        // AnalyserCalMaxText

        public string m_AnalyserCalMax = "CalibrationFactorMax";

        /// <summary>
        /// Reads attribute 0x08 as float bits and lowers Enable[8].
        /// </summary>
        public float AnalyserCalMaxText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x08);
                    int anInt = cA80An.GetStatusValue(m_AnalyserCalMax, parameters, 0, 4);
                    byte[] buffer = BitConverter.GetBytes(anInt);
                    Enable[8] = false;
                    return BitConverter.ToSingle(buffer, 0);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in AnalyserCalMaxText", ex);
                }
            }
            return -1f;
        }

        /// <summary>
        /// Stages the maximum and raises slot 8.
        /// </summary>
        public virtual void SetAnalyserCalMaxText(float newValue)
        {
            try
            {
                m_AnalyserCalMaxINT = newValue;
                Enable[8] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetAnalyserCalMaxText", ex);
            }
        }

        // AnalyserCalConText

        public string m_AnalyserCalCon = "CalibrationConcentration";

        /// <summary>
        /// Reads attribute 0x09 as float bits; returns -1f when offline or on failure.
        /// </summary>
        public float AnalyserCalConText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x09);
                    int anInt = cA80An.GetStatusValue(m_AnalyserCalCon, parameters, 0, 4);
                    byte[] tBuffer = BitConverter.GetBytes(anInt);
                    return BitConverter.ToSingle(tBuffer, 0);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in AnalyserCalConText", ex);
                }
            }
            return -1f;
        }

        /// <summary>
        /// Stages the concentration and raises slot 9.
        /// </summary>
        public virtual void SetAnalyserCalConText(float newValue)
        {
            try
            {
                m_AnalyserCalConINT = newValue;
                Enable[9] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetAnalyserCalConText", ex);
            }
        }

        //AnalyserCalRetriesText

        public string m_AnalyserCalRetries = "CalibrationRetries";

        /// <summary>
        /// Reads the integer retries attribute 0x04 and returns it widened to float, lowering
        /// Enable[2]; -1f means offline or failure.
        /// </summary>
        public float AnalyserCalRetriesText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x04);
                    int value = cA80An.GetStatusValue(m_AnalyserCalRetries, parameters, 0, 1);
                    Enable[2] = false;
                    return value;
                }
                catch (Exception ex)
                {
                    logger.Error("Error in MeasurementDilutionFactorText", ex);
                }
            }
            return -1f;
        }

        /// <summary>
        /// Stages retries as a float and raises slot 2.
        /// </summary>
        public virtual void SetAnalyserCalRetriesText(int newValue)
        {
            try
            {
                m_AnalyserCalRetriesINT = newValue;
                Enable[2] = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error in SetAnalyserCalRetriesText", ex);
            }
        }

        // AnalyserListsizeText
        public string m_AnalyserListsize = "DataMeasListsize";

        /// <summary>
        /// Reads attribute 0x1A and returns it as a decimal string; returns an empty string when
        /// offline or on failure.
        /// </summary>
        public string AnalyserListsizeText()
        {
            if (this.IsControllerOnline == true)
            {
                try
                {
                    object[] parameters = GetServiceParameters(0x1A);
                    int value = cA80An.GetStatusValue(m_AnalyserListsize, parameters, 0, 2);
                    return Convert.ToString(value);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in AnalyserListsizeText", ex);
                }
            }
            return "";
        }

        // AnalyserEntityText
        public string m_AnalyserE1 = "DataMeasList1";
        public string m_AnalyserE2 = "DataMeasList2";
        public string m_AnalyserE3 = "DataMeasList3";
        public string m_AnalyserE4 = "DataMeasList4";
        public string m_AnalyserE5 = "DataMeasList5";
        public string m_AnalyserE6 = "DataMeasList6";
        public string m_AnalyserE7 = "DataMeasList7";
        public string m_AnalyserE8 = "DataMeasList8";

        /// <summary>
        /// Reads entry 1..8 of the measurement list and decodes it as length-prefixed ASCII text.
        /// Any other index leaves value null, so the cast yields null, BitConverter.ToInt16 throws
        /// ArgumentNullException, and the catch returns an empty string.
        /// </summary>
        public string AnalyserEntityText(int index)
        {
            if (this.IsControllerOnline == true)
            {
                try
                {

                    object[] parameters = new object[3];
                    object value = null;

                    // Indices 1 to 8 map to attributes 0x1B to 0x22, each paired with its own name
                    // field.
                    if (index == 1)
                    {
                        parameters = GetServiceParameters(0x1B);
                        value = cA80An.GetITValue(m_AnalyserE1, parameters);
                    }

                    if (index == 2)
                    {
                        parameters = GetServiceParameters(0x1C);
                        value = cA80An.GetITValue(m_AnalyserE2, parameters);
                    }

                    if (index == 3)
                    {
                        parameters = GetServiceParameters(0x1D);
                        value = cA80An.GetITValue(m_AnalyserE3, parameters);
                    }

                    if (index == 4)
                    {
                        parameters = GetServiceParameters(0x1E);
                        value = cA80An.GetITValue(m_AnalyserE4, parameters);
                    }

                    if (index == 5)
                    {
                        parameters = GetServiceParameters(0x1F);
                        value = cA80An.GetITValue(m_AnalyserE5, parameters);
                    }
                    if (index == 6)
                    {
                        parameters = GetServiceParameters(0x20);
                        value = cA80An.GetITValue(m_AnalyserE6, parameters);

                    }

                    if (index == 7)
                    {
                        parameters = GetServiceParameters(0x21);
                        value = cA80An.GetITValue(m_AnalyserE7, parameters);
                    }

                    if (index == 8)
                    {
                        parameters = GetServiceParameters(0x22);
                        value = cA80An.GetITValue(m_AnalyserE8, parameters);
                    }
                    byte[] returnedArray = (byte[])value;
                    // The first two bytes hold the text length in machine byte order; the
                    // characters start at offset 2.
                    int Len_Eng = BitConverter.ToInt16(returnedArray, 0);
                    if (Len_Eng > 0)
                    {
                        // For example, the bytes 03 00 41 42 43 give length 3 and the text "ABC";
                        // a length larger than the remaining bytes makes GetString throw, and the
                        // catch returns an empty string.
                        return (System.Text.Encoding.ASCII.GetString(returnedArray, 2, Len_Eng));
                    }
                    else
                    {
                        return (string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error in AnalyserEText", ex);
                }
            }
            return "";
        }

        /// <summary>
        /// Pending-write flags: 0 index, 1 unit, 2 retries, 3 offset, 4 dilution, 5 factor, 6
        /// delta, 7 min, 8 max, 9 concentration. Setters raise a flag, successful writes lower it,
        /// and most reads lower it.
        /// </summary>
        public bool[] Enable = new bool[10]  { false,false,false,false,false,false,false,false,false,false};
        #region ABLanlerix Changes

        /// <summary>
        /// Messages passed to SetValueForInputAsync for range rejections and for write exceptions
        /// in SetDateAsync.
        /// </summary>
        private string IDS_ERROR_INDEX = "Error setting Measured Index attribute in device.";
        private string IDS_ERROR_INDEX_RANGE = "Measured Index range minimum = 0  maximum = 255";
        private string IDS_ERROR_UNIT = "Error setting Measured Units attribute in device.";
        private string IDS_ERROR_RETRIES = "Error setting Calibration Retries attribute in device.    min = 1  max = 3";
        private string IDS_ERROR_OFFSET = "Measurement Offset range minimum = 0.0001  maximum = 9999.0";
        private string IDS_ERROR_DILUTION = "Dilution Factor range minimum = 0.5  maximum = 100.0";
        private string IDS_ERROR_FACTOR = "Calibration Factor range minimum = 0.1  maximum = 100.0";
        private string IDS_ERROR_DELTA = "Calibration Delta range minimum = 1.0  maximum = 100.0";
        private string IDS_ERROR_MIN = "Calibration Minimum range minimum = 0.1  maximum = 100.0";
        private string IDS_ERROR_MAX = "Calibration Maximum range minimum = 0.1  maximum = 9999.0";
        private string IDS_ERROR_CONN = "Calibration Concentration range minimum = 0.0001  maximum = 9999.0";

        public string RefreshService = "Refresh";
        /// <summary>
        /// The first service name writes index, unit and retries; the second writes the float
        /// bit-pattern attributes.
        /// </summary>
        public string m_CommitMeasureSint = "SetAttributeSingleSwitch";
        public string m_CommitMeasureReal = "SetAttributeSingleSwitch4";


        #endregion ABLanlerix Changes
        /// <summary>
        /// When online, runs the Refresh service and raises the refresh event. In every case it
        /// then clears the dirty state of the DateSetSwitch group.
        /// </summary>
        public virtual void RefreshAction()
        {
            if (IsControllerOnline)
            {
                cipObject.PerformService("Refresh", null);
                SendEvent("AnalyzerMeasurementRefresh_Event");
            }
            ((ISession2)Session5).SetDirtyAtDirtyGroup("DateSetSwitch", false);
        }

        #endregion Methods
    }
}
