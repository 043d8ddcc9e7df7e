/*
 * Reads and writes per-instance sensor attributes on a controller for three device kinds, picked
 * by the strings "CA80", "CM44" and "CSF". Each read method builds a path from m_classId, the
 * instance and an attribute number, fetches the value from the matching device object, and turns
 * it into an int or text. A controller that is offline, an unrecognised device string or a thrown
 * exception yields -1 or an empty string, and exceptions are logged. ActiveTypeText stores the
 * active sensor type in m_ActiveType, and GetEnabledState compares it to set or clear the three
 * setEnabled flags. SetSAC, SetTurbid and SetSensorNitrate only store pending values; SetSACValue
 * writes those whose flags are set and then calls RefreshAction, so ActiveTypeText,
 * GetEnabledState and the setters must all run before SetSACValue.
 */
using System;
using System.Text;
using Interop.PSCIPObjectExtensions;
using BRARAREL.Common.Interfaces;
using BRARAREL.Helper.AOPCore.Common;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// No read value is cached: every read method goes to the device on each call. Only
    /// m_ActiveType, setEnabled and the three pending ints carry state from one call to the next.
    /// </summary>
    public class Sensor1 : HelperBase
    {
        /// <summary>
        /// Pending value for attribute 41, sent by SetSACValue only while setEnabled[0] is true. It
        /// is set through SetSAC, but as a public field callers can also assign it directly.
        /// </summary>
        public int StringSACI;

        /// <summary>
        /// Pending value for attribute 43, sent by SetSACValue only while setEnabled[2] is true.
        /// </summary>
        public int StringTurbidI;

        /// <summary>
        /// Pending value for attribute 42, sent by SetSACValue only while setEnabled[1] is true.
        /// </summary>
        public int StringSensorNitrate;

        /// <summary>
        /// First element of every read path built below; the argument arrays written by SetSACValue
        /// do not contain it.
        /// </summary>
        private int m_classId = 785;

        /// <summary>
        /// Returned by SensorEnableText when the device reports 0. Unlike m_Off and
        /// m_Status_Unknown, this one is public.
        /// </summary>
        public string m_On = "On";

        private string m_Off = "Off";

        private string m_Status_Unknown = "Unknown";

        /// <summary>
        /// Indexed by the raw type number the device reports, with 18 entries for 0 to 17. Example:
        /// 12 gives "SAC", 10 "Nitrate", 9 "TU/TS" and 17 "TU", and these four texts are the ones
        /// GetEnabledState matches. An index outside 0..17 makes ActiveTypeText and
        /// ConnectedSensorTypeText return an empty string.
        /// </summary>
        private string[] ModuleTypes = new string[]
        {
            "None", "Oxygen (amp.)", "Oxygen (opt. wastewater)", "pH glass", "reserved", "pH ISFET",
            "Cond. conductivity", "Ind. conductivity", "ORP", "TU/TS", "Nitrate", "ISE", "SAC",
            "Ultrasonic interface", "Chlorine", "pH/ORP", "Oxygen (opt. process)", "TU"
        };

        /// <summary>
        /// Not read by any method of this class; it is only handed out through the Turbidity
        /// property.
        /// </summary>
        private string[] Turbidity_dataset = new string[]
        {
            "Formazine", "Kaolin", "SiO2", "TiO2", "Excess primary sludge", "Digested sludge",
            "Activated sludge", "Diluted sludge", "PSL", "Kieselgur"
        };

        /// <summary>
        /// Handed out through SacOrNitrate and not read by any method here.
        /// </summary>
        private string[] SAC_Nitrate_dataset = new string[]
        {
            "Factory calib.", "Data set1", "Data set2", "Data set3", "Data set4", "Data set5", "Data set6", "Undefined"
        };

        /// <summary>
        /// Same entries as SAC_Nitrate_dataset but a separate array, handed out through Nitrate.
        /// </summary>
        private string[] Nitrate_dataset = new string[]
        {
            "Factory calib.", "Data set1", "Data set2", "Data set3", "Data set4", "Data set5", "Data set6", "Undefined"
        };

        /// <summary>
        /// These names are passed as the first argument to GetStatusValue or GetITValue, together
        /// with the matching attribute number in the path.
        /// </summary>
        private string m_ActiveSensorType = "ActiveSensorType";

        private string m_ConnectedSensorType = "ConnectedSensorType";

        private string m_SensorTag = "SensorTag";

        private string m_SensorSerial = "SensorSerial";

        private string m_SensorHW = "SensorHW";

        private string m_SensorSW = "SensorSW";

        private string m_SensorEnable = "SensorEnable";

        private string m_SensorOpTime = "SensorOpTime";

        private string m_SensorOpTimeAboveSpec = "SensorOpTimeAboveSpec";

        private string m_SensorOpTimeBelowSpec = "SensorOpTimeBelowSpec";

        private string m_SensorInitOpDate = "SensorInitOpDate";

        /// <summary>
        /// These texts must equal the matching ModuleTypes entries character for character. When
        /// ActiveTypeText sets m_ActiveType, it holds either a ModuleTypes entry or an empty
        /// string.
        /// </summary>
        private string m_StringSAC = "SAC";

        private string m_StringNitrate = "Nitrate";

        /// <summary>
        /// These three names have two roles: they name the value in the Int readers, and they are
        /// what GetEnabledState compares m_AttributeName against.
        /// </summary>
        private string m_SensorSac = "SensorSac";

        private string m_SensorNitrate = "SensorNitrate";

        private string m_SensorTurbid = "SensorTurbid";

        private string m_StringTU = "TU";

        private string m_StringTUTS = "TU/TS";

        /// <summary>
        /// Index 0 is SAC, 1 is nitrate and 2 is turbidity. A flag stays set across calls until
        /// GetEnabledState runs while a different active type is stored.
        /// </summary>
        public bool[] setEnabled = new bool[3];

        public Sensor1()
        {
        }

        /// <summary>
        /// ActiveTypeText overwrites this on every call, even with an empty string when the
        /// controller is offline or the read fails. It starts as null, so GetEnabledState matches
        /// nothing until it has been set.
        /// </summary>
        public string m_ActiveType { get; set; }

        public virtual bool IsControllerOnline
        {
            // Every read and write method checks this before touching a device. The cast throws
            // InvalidCastException if m_aopHelper is not a BaseHelper, and the property is virtual
            // so a subclass can replace the check.
            get { return ((BaseHelper)m_aopHelper).CommonInformationHelper.IsControllerOnline; }
        }

        public string[] Turbidity
        {
            // Returns the array itself, not a copy, so a caller that changes an element changes it
            // for every later caller too.
            get { return Turbidity_dataset; }
        }

        public string[] SacOrNitrate
        {
            get { return SAC_Nitrate_dataset; }
        }

        public string[] Nitrate
        {
            get { return Nitrate_dataset; }
        }

        /// <summary>
        /// Keeps setEnabled in step with m_ActiveType and reports whether the named attribute may
        /// be edited for the active sensor type. Returns true only when the controller is online
        /// and the name is the one attribute that belongs to the active type.
        /// </summary>
        public bool GetEnabledState(string m_AttributeName)
        {
            // These three lines only clear flags, never raise them: a flag survives only while
            // m_ActiveType still matches its type. Example: setEnabled[0] is true and m_ActiveType
            // becomes "TU", so [0] turns false while [2] keeps its old value.
            setEnabled[0] &= m_ActiveType == m_StringSAC;
            setEnabled[1] &= m_ActiveType == m_StringNitrate;
            setEnabled[2] &= m_ActiveType == m_StringTUTS || m_ActiveType == m_StringTU;

            // The clearing above has already run, so an offline call can drop flags but never set
            // them, and it reports false for every attribute.
            if (!IsControllerOnline)
            {
                return false;
            }

            // Example: online, m_ActiveType "SAC" and m_AttributeName "SensorSac" set
            // setEnabled[0] and return true. The same type with "SensorTurbid" falls through to
            // false and leaves setEnabled[2] as the clearing step left it.
            if (m_ActiveType == m_StringSAC && m_AttributeName == m_SensorSac)
            {
                setEnabled[0] = true;
                return true;
            }

            if (m_ActiveType == m_StringNitrate && m_AttributeName == m_SensorNitrate)
            {
                setEnabled[1] = true;
                return true;
            }

            // Both turbidity type texts, "TU/TS" and "TU", map to one flag and one attribute name.
            if ((m_ActiveType == m_StringTUTS || m_ActiveType == m_StringTU) && m_AttributeName == m_SensorTurbid)
            {
                setEnabled[2] = true;
                return true;
            }

            // Any name other than the three recognised ones yields false, whatever the active
            // type.
            return false;
        }

        /// <summary>
        /// Despite its name, this writes up to three attributes: each one whose setEnabled flag is
        /// true, using the pending int stored by its setter. Every write passes {instance,
        /// attribute number, value} to the "SetAttributeSingleSwitch" value on the device object
        /// picked by the device string. With an unrecognised device string nothing is written, but
        /// RefreshAction still runs. An exception from any write skips the remaining writes and the
        /// refresh, and is logged.
        /// </summary>
        public virtual void SetSACValue(int m_Instance, string device)
        {
            try
            {
                if (setEnabled[0])
                {
                    // Attribute 41 is the same one SACInt reads.
                    object[] sacArgs = new object[] { m_Instance, 41, StringSACI };
                    if (device == "CA80")
                    {
                        chassisSizeDeviceInformationMdlExtCA80Ptr.SetValue("SetAttributeSingleSwitch", sacArgs);
                    }
                    else if (device == "CM44")
                    {
                        chassisSizeDeviceInformationMdlExtCM44Ptr.SetValue("SetAttributeSingleSwitch", sacArgs);
                    }
                    else if (device == "CSF")
                    {
                        cSFClass.SetValue("SetAttributeSingleSwitch", sacArgs);
                    }
                }

                if (setEnabled[1])
                {
                    // Attribute 42 is the same one SensorNitrateInt reads.
                    object[] nitrateArgs = new object[] { m_Instance, 42, StringSensorNitrate };
                    if (device == "CA80")
                    {
                        chassisSizeDeviceInformationMdlExtCA80Ptr.SetValue("SetAttributeSingleSwitch", nitrateArgs);
                    }
                    else if (device == "CM44")
                    {
                        chassisSizeDeviceInformationMdlExtCM44Ptr.SetValue("SetAttributeSingleSwitch", nitrateArgs);
                    }
                    else if (device == "CSF")
                    {
                        cSFClass.SetValue("SetAttributeSingleSwitch", nitrateArgs);
                    }
                }

                if (setEnabled[2])
                {
                    // Attribute 43 is the same one TurbidInt reads.
                    object[] turbidArgs = new object[] { m_Instance, 43, StringTurbidI };
                    if (device == "CA80")
                    {
                        chassisSizeDeviceInformationMdlExtCA80Ptr.SetValue("SetAttributeSingleSwitch", turbidArgs);
                    }
                    else if (device == "CM44")
                    {
                        chassisSizeDeviceInformationMdlExtCM44Ptr.SetValue("SetAttributeSingleSwitch", turbidArgs);
                    }
                    else if (device == "CSF")
                    {
                        cSFClass.SetValue("SetAttributeSingleSwitch", turbidArgs);
                    }
                }

                // The refresh runs once after all writes, not after each one, and also when no
                // flag was set.
                RefreshAction();
            }
            catch (Exception ex)
            {
                HelperBase.logger.Error("Error in SetSACValue", ex);
            }
        }

        /// <summary>
        /// Does nothing while the controller is offline. Otherwise it performs the "Refresh"
        /// service with no argument, sends "Sensor1Refresh_Event" and then clears the dirty mark of
        /// the "DateSetSwitch" group on the session. An exception here reaches the caller; from
        /// SetSACValue it is caught and logged.
        /// </summary>
        public virtual void RefreshAction()
        {
            if (!IsControllerOnline)
            {
                return;
            }

            cipObject.PerformService("Refresh", (object)null);
            SendEvent("Sensor1Refresh_Event");
            ((ISession2)Session5).SetDirtyAtDirtyGroup("DateSetSwitch", false);
        }

        /// <summary>
        /// Stores the value without checking its range; nothing reaches the device until
        /// SetSACValue runs with setEnabled[0] true.
        /// </summary>
        public virtual void SetSAC(int newValue)
        {
            try
            {
                StringSACI = newValue;
            }
            catch (Exception ex)
            {
                HelperBase.logger.Error("Error in SetSAC", ex);
            }
        }

        /// <summary>
        /// Returns the device value of attribute 41 for this instance. It returns -1 when the
        /// controller is offline, the device string is not recognised or the read throws, so
        /// callers cannot tell these cases apart.
        /// </summary>
        public int SACInt(int m_Instance, string device)
        {
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 41 };
                    if (device == "CA80")
                    {
                        return chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_SensorSac, path, 0, 1);
                    }
                    if (device == "CM44")
                    {
                        return chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_SensorSac, path, 0, 1);
                    }
                    if (device == "CSF")
                    {
                        return cSFClass.GetStatusValue(m_SensorSac, path, 0, 1);
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SACInt", ex);
                }
            }
            return -1;
        }

        /// <summary>
        /// Only stores the value; SetSACValue sends it as attribute 43 when setEnabled[2] is true.
        /// </summary>
        public virtual void SetTurbid(int newValue)
        {
            try
            {
                StringTurbidI = newValue;
            }
            catch (Exception ex)
            {
                HelperBase.logger.Error("Error in SetTurbid", ex);
            }
        }

        /// <summary>
        /// Returns attribute 43 the same way SACInt returns 41, with -1 for offline, an
        /// unrecognised device or a failed read.
        /// </summary>
        public int TurbidInt(int m_Instance, string device)
        {
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 43 };
                    if (device == "CA80")
                    {
                        return chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_SensorTurbid, path, 0, 1);
                    }
                    if (device == "CM44")
                    {
                        return chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_SensorTurbid, path, 0, 1);
                    }
                    if (device == "CSF")
                    {
                        return cSFClass.GetStatusValue(m_SensorTurbid, path, 0, 1);
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in TurbidInt", ex);
                }
            }
            return -1;
        }

        /// <summary>
        /// Only stores the value; SetSACValue sends it as attribute 42 when setEnabled[1] is true.
        /// </summary>
        public virtual void SetSensorNitrate(int newValue)
        {
            try
            {
                StringSensorNitrate = newValue;
            }
            catch (Exception ex)
            {
                HelperBase.logger.Error("Error in SetTurbid", ex);
            }
        }

        /// <summary>
        /// Returns attribute 42 the same way SACInt returns 41, with -1 for offline, an
        /// unrecognised device or a failed read.
        /// </summary>
        public int SensorNitrateInt(int m_Instance, string device)
        {
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 42 };
                    if (device == "CA80")
                    {
                        return chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_SensorNitrate, path, 0, 1);
                    }
                    if (device == "CM44")
                    {
                        return chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_SensorNitrate, path, 0, 1);
                    }
                    if (device == "CSF")
                    {
                        return cSFClass.GetStatusValue(m_SensorNitrate, path, 0, 1);
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorNitrateInt", ex);
                }
            }
            return -1;
        }

        /// <summary>
        /// Turns the day count from attribute 11 into a "yyyy-MM-dd" date text. Returns an empty
        /// string when offline, for an unrecognised device or when the read or date arithmetic
        /// throws.
        /// </summary>
        public string SensorInitOpDateText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 11 };
                    // The device value counts days from this date. Example: 31 gives 1972-02-01,
                    // and 366 gives 1973-01-01 because 1972 is a leap year.
                    DateTime baseDate = new DateTime(1972, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
                    if (device == "CA80")
                    {
                        int days = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_SensorInitOpDate, path, 0, 2);
                        DateTime date = baseDate.AddDays(days);
                        // D4 and D2 pad with zeros, so the example above becomes "1972-02-01"
                        // rather than "1972-2-1".
                        return string.Format("{0:D4}-{1:D2}-{2:D2}", date.Year, date.Month, date.Day);
                    }
                    if (device == "CM44")
                    {
                        int days = chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_SensorInitOpDate, path, 0, 2);
                        DateTime date = baseDate.AddDays(days);
                        return string.Format("{0:D4}-{1:D2}-{2:D2}", date.Year, date.Month, date.Day);
                    }
                    if (device == "CSF")
                    {
                        int days = cSFClass.GetStatusValue(m_SensorInitOpDate, path, 0, 2);
                        DateTime date = baseDate.AddDays(days);
                        return string.Format("{0:D4}-{1:D2}-{2:D2}", date.Year, date.Month, date.Day);
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorInitOpDateText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns attribute 33 as a plain decimal string, for example 1250 becomes "1250".
        /// Offline, an unrecognised device or a failed read gives an empty string.
        /// </summary>
        public string SensorOpTimeBelowSpecText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 33 };
                    if (device == "CA80")
                    {
                        result = Convert.ToString(chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_SensorOpTimeBelowSpec, path, 0, 4));
                    }
                    else if (device == "CM44")
                    {
                        result = Convert.ToString(chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_SensorOpTimeBelowSpec, path, 0, 4));
                    }
                    else if (device == "CSF")
                    {
                        result = Convert.ToString(cSFClass.GetStatusValue(m_SensorOpTimeBelowSpec, path, 0, 4));
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorOpTimeBelowSpecText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Same as SensorOpTimeBelowSpecText, but for attribute 32.
        /// </summary>
        public string SensorOpTimeAboveSpecText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 32 };
                    if (device == "CA80")
                    {
                        result = Convert.ToString(chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_SensorOpTimeAboveSpec, path, 0, 4));
                    }
                    else if (device == "CM44")
                    {
                        result = Convert.ToString(chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_SensorOpTimeAboveSpec, path, 0, 4));
                    }
                    else if (device == "CSF")
                    {
                        result = Convert.ToString(cSFClass.GetStatusValue(m_SensorOpTimeAboveSpec, path, 0, 4));
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorOpTimeAboveSpecText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Same as SensorOpTimeBelowSpecText, but for attribute 31.
        /// </summary>
        public string SensorOpTimeTotalText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 31 };
                    if (device == "CA80")
                    {
                        result = Convert.ToString(chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_SensorOpTime, path, 0, 4));
                    }
                    else if (device == "CM44")
                    {
                        result = Convert.ToString(chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_SensorOpTime, path, 0, 4));
                    }
                    else if (device == "CSF")
                    {
                        result = Convert.ToString(cSFClass.GetStatusValue(m_SensorOpTime, path, 0, 4));
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorOpTimeTotalText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the active sensor type number from attribute 2, looks it up in ModuleTypes and
        /// stores the text in m_ActiveType. This makes it the step that has to run before
        /// GetEnabledState for any flag to be set.
        /// </summary>
        public string ActiveTypeText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 2 };
                    // Starting at -1 means an unrecognised device string fails the range check
                    // below and leaves the result empty.
                    int typeIndex = -1;
                    if (device == "CA80")
                    {
                        typeIndex = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_ActiveSensorType, path, 0, 1);
                    }
                    else if (device == "CM44")
                    {
                        typeIndex = chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_ActiveSensorType, path, 0, 1);
                    }
                    else if (device == "CSF")
                    {
                        typeIndex = cSFClass.GetStatusValue(m_ActiveSensorType, path, 0, 1);
                    }

                    // Example: 12 gives "SAC" and 18 gives an empty string, because ModuleTypes
                    // ends at index 17.
                    if (typeIndex >= 0 && typeIndex < ModuleTypes.Length)
                    {
                        result = ModuleTypes[typeIndex];
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in ActiveTypeText", ex);
                }
            }
            // This runs on every path, including offline and failure, so m_ActiveType becomes
            // empty and the next GetEnabledState call clears all three flags.
            m_ActiveType = result;
            return result;
        }

        /// <summary>
        /// Same lookup as ActiveTypeText but on attribute 3. It does not touch m_ActiveType, so the
        /// connected type never affects which flags GetEnabledState sets.
        /// </summary>
        public string ConnectedSensorTypeText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 3 };
                    if (device == "CA80")
                    {
                        int typeIndex = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_ConnectedSensorType, path, 0, 1);
                        if (typeIndex >= 0 && typeIndex < ModuleTypes.Length)
                        {
                            return ModuleTypes[typeIndex];
                        }
                    }
                    else if (device == "CM44")
                    {
                        int typeIndex = chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_ConnectedSensorType, path, 0, 1);
                        if (typeIndex >= 0 && typeIndex < ModuleTypes.Length)
                        {
                            return ModuleTypes[typeIndex];
                        }
                    }
                    else if (device == "CSF")
                    {
                        int typeIndex = cSFClass.GetStatusValue(m_ConnectedSensorType, path, 0, 1);
                        if (typeIndex >= 0 && typeIndex < ModuleTypes.Length)
                        {
                            return ModuleTypes[typeIndex];
                        }
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in ConnectedSensorTypeText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads attribute 4 as raw bytes: a two-byte length followed by that many ASCII
        /// characters. Offline, an unrecognised device or a failed read gives an empty string.
        /// </summary>
        public string SensorTagText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 4 };
                    dynamic rawValue = null;
                    if (device == "CA80")
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetITValue(m_SensorTag, path);
                    }
                    else if (device == "CM44")
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCM44Ptr.GetITValue(m_SensorTag, path);
                    }
                    else if (device == "CSF")
                    {
                        rawValue = cSFClass.GetITValue(m_SensorTag, path);
                    }

                    // Converting the dynamic value fails at run time if GetITValue returned
                    // something other than a byte array. If no device matched, data is null and
                    // the next line throws; both cases are caught and logged.
                    byte[] data = rawValue;
                    // BitConverter uses the host's byte order. Example on a little-endian host:
                    // bytes {5, 0, 'A', 'B', 'C', 'D', 'E'} give length 5 and text "ABCDE". A
                    // length longer than the remaining bytes makes GetString throw, so the text
                    // stays empty.
                    int length = BitConverter.ToInt16(data, 0);
                    // A length of zero, or a negative one from a set high bit, skips decoding and
                    // leaves the text empty.
                    if (length > 0)
                    {
                        result = Encoding.ASCII.GetString(data, 2, length);
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorTagText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Same length-prefixed decoding as SensorTagText, but for attribute 5.
        /// </summary>
        public string SensorSerialText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 5 };
                    dynamic rawValue = null;
                    if (device == "CA80")
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetITValue(m_SensorSerial, path);
                    }
                    else if (device == "CM44")
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCM44Ptr.GetITValue(m_SensorSerial, path);
                    }
                    else if (device == "CSF")
                    {
                        rawValue = cSFClass.GetITValue(m_SensorSerial, path);
                    }

                    byte[] data = rawValue;
                    int length = BitConverter.ToInt16(data, 0);
                    if (length > 0)
                    {
                        result = Encoding.ASCII.GetString(data, 2, length);
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorSerialText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Same length-prefixed decoding as SensorTagText, but for attribute 6.
        /// </summary>
        public string SensorHWText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 6 };
                    dynamic rawValue = null;
                    if (device == "CA80")
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetITValue(m_SensorHW, path);
                    }
                    else if (device == "CM44")
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCM44Ptr.GetITValue(m_SensorHW, path);
                    }
                    else if (device == "CSF")
                    {
                        rawValue = cSFClass.GetITValue(m_SensorHW, path);
                    }

                    byte[] data = rawValue;
                    int length = BitConverter.ToInt16(data, 0);
                    if (length > 0)
                    {
                        result = Encoding.ASCII.GetString(data, 2, length);
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorHWText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Same length-prefixed decoding as SensorTagText, but for attribute 7.
        /// </summary>
        public string SensorSWText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 7 };
                    dynamic rawValue = null;
                    if (device == "CA80")
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetITValue(m_SensorSW, path);
                    }
                    else if (device == "CM44")
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCM44Ptr.GetITValue(m_SensorSW, path);
                    }
                    else if (device == "CSF")
                    {
                        rawValue = cSFClass.GetITValue(m_SensorSW, path);
                    }

                    byte[] data = rawValue;
                    int length = BitConverter.ToInt16(data, 0);
                    if (length > 0)
                    {
                        result = Encoding.ASCII.GetString(data, 2, length);
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorSWText", ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Turns the enable state from attribute 1 into text. Offline, an unrecognised device or a
        /// failed read gives an empty string, not m_Status_Unknown.
        /// </summary>
        public string SensorEnableText(int m_Instance, string device)
        {
            string result = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] path = new object[] { m_classId, m_Instance, 1 };
                    int enableState;
                    if (device == "CA80")
                    {
                        enableState = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(m_SensorEnable, path, 0, 1);
                    }
                    else if (device == "CM44")
                    {
                        enableState = chassisSizeDeviceInformationMdlExtCM44Ptr.GetStatusValue(m_SensorEnable, path, 0, 1);
                    }
                    else if (device == "CSF")
                    {
                        enableState = cSFClass.GetStatusValue(m_SensorEnable, path, 0, 1);
                    }
                    else
                    {
                        // Returning here is needed so enableState is always assigned before the
                        // switch.
                        return result;
                    }

                    // 0 gives m_On and 1 gives m_Off. Any other value, such as 2 or -1, gives
                    // m_Status_Unknown.
                    switch (enableState)
                    {
                        case 0:
                            return m_On;
                        case 1:
                            return m_Off;
                        default:
                            return m_Status_Unknown;
                    }
                }
                catch (Exception ex)
                {
                    HelperBase.logger.Error("Error in SensorEnableText", ex);
                }
            }
            return result;
        }
    }
}
