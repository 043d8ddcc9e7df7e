/*
 * Reads analyzer information attributes from a device by numeric ID and turns each raw value into
 * display text, a number or a label. GetFromDevice first checks IsControllerOnline, then picks a
 * read path per attribute. GetServiceParameters builds the request arguments from two ID-keyed
 * tables. Most reads go through chassisSizeDeviceInformationMdlExtCA80Ptr, while the temperature
 * unit (ID 2) goes through cipObject. The result is a string for most IDs, a boxed int for IDs 16,
 * 17 and 37, and string.Empty when offline or on any logged failure. RefreshAction asks the device
 * object to refresh and then raises an event.
 */
using System;
using System.Collections.Generic;
using System.Text;

using log4net;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common;
using BRARAREL.Helper.AOPCore.Common;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// Depends on members from HelperBase, namely logger, cipObject, m_aopHelper, SendEvent and
    /// chassisSizeDeviceInformationMdlExtCA80Ptr, which must be set up before any read.
    /// </summary>
    public class AnalyserInformationHelper : HelperBase
    {
        /// <summary>
        /// Maps each supported attribute ID to the attribute name passed to the device calls. Its
        /// 14 keys must match ConvertCodeRelation's keys, because GetServiceParameters indexes that
        /// table with the same ID.
        /// </summary>
        private Dictionary<int, string> AttributeRelation = new Dictionary<int, string>()
        {
            {
                12,"HwVersionActuator"
            },
            {
                13,"SwVersionActuator"
            },
            {
                14,"Mode"
            },
            {
                15,"Activity"
            },
            {
                16,"ActivityTime"
            },
            {
                3,"PowerfailReaction"
            },

            {
                19,"SamplepreparationAvailability"
            },
            {
                17,"OpTimeFiltermat"
            },

            {
                35,"PhotometerHwVersion"
            },
            {
                36,"PhotometerSwVersion"
            },
            {
                37,"PhotometerOpTime"
            },
            {
                38,"PhotometerTemperature"
            },
            {
                39,"PhotometerRawMeasValue"
            },
            {
                2,"Temperature"
            }
        };

        /// <summary>
        /// Maps each attribute ID to the service code used as the first request argument. Every ID
        /// uses 787 except ID 2, which uses 784.
        /// </summary>
        private Dictionary<int, int> ConvertCodeRelation = new Dictionary<int, int>()
        {
            {
                12,CodeForGetAtrribute
            },
            {
                13,CodeForGetAtrribute
            },
            {
                14,CodeForGetAtrribute
            },
            {
                15,CodeForGetAtrribute
            },
            {
                16,CodeForGetAtrribute
            },
            {
                3,CodeForGetAtrribute
            },

            {
                19,CodeForGetAtrribute
            },
            {
                17,CodeForGetAtrribute
            },

            {
                35,CodeForGetAtrribute
            },
            {
                36,CodeForGetAtrribute
            },
            {
                37,CodeForGetAtrribute
            },
            {
                38,CodeForGetAtrribute
            },
            {
                39,CodeForGetAtrribute
            },
            {
                2,CodeForGetAtrribute_TempUnit
            }
        };

        private const string G_Hw_Version = "HwVersionActuator";
        private const string G_Sw_Version = "SwVersionActuator";
        private const string G_Mode = "Mode";
        private const string G_Activity = "Activity";
        private const string G_Remainingtime = "ActivityTime";
        private const string G_Powerfailreaction = "PowerfailReaction";
        private const string G_Sampleprepinstall = "SamplepreparationAvailability";

        private const string O_Filtermat = "OpTimeFiltermat";

        private const string P_Hw_Version = "PhotometerHwVersion";
        private const string P_Sw_Version = "PhotometerSwVersion";
        private const string P_Operationtime = "PhotometerOpTime";
        private const string P_Temprature = "PhotometerTemperature";
        private const string P_Rawmeasurement = "PhotometerRawMeasValue";

        private const string TempratureUnit = "Temperature";

        /// <summary>
        /// Service codes placed first in the argument array built by GetServiceParameters.
        /// </summary>
        private const int CodeForGetAtrribute = 787;
        private const int CodeForGetAtrribute_TempUnit = 784;

        /// <summary>
        /// Instance number sent as the second request argument for every attribute.
        /// </summary>
        private const int Instance_Value = 1;

        /// <summary>
        /// Lookup tables indexed directly by the raw device value, so a raw value of 0 selects the
        /// first entry.
        /// </summary>
        private string[] TypeOptions = new string[]
        {
            "none","Conductive","Capacitive"
        };

        private string[] PwrFail = new string[]
        {
            "Last mode","Manual mode"
        };

        /// <summary>
        /// Used for attribute 2; for example, a parsed value of 2 gives "K".
        /// </summary>
        private string[] TempOptions = new string[]
        {
            "°C","°F","K"
        };

        private string[] ModeOptions = new string[]
        {
            "Manual","Automatic","Fieldbus"
        };

        /// <summary>
        /// Holds 22 entries for indices 0 to 21, so every value that passes the 0..21 check in the
        /// ID 15 branch has a label; for example, raw 9 gives "Rinse hoses".
        /// </summary>
        private string[] ActivityOptions = new string[]
        {
            "None",
            "Measurement SP%0V",
            "Calibration",
            "Cleaning",
            "E_AnalyzerActivity_OBSOLETE_1",
            "E_AnalyzerActivity_OBSOLETE_2",
            "Emptying SC %0V",
            "E_AnalyzerActivity_OBSOLETE_3",
            "E_AnalyzerActivity_OBSOLETE_4",
            "Rinse hoses",
            "Initializing",
            "Cleaning up",
            "Cleaning sample preparation",
            "Dispenser replacement to top",
            "Dispenser replacement to bottom",
            "Testing liquidmanager actuator",
            "Bottle insertion",
            "Bottle removal",
            "Open valves",
            "Close valves",
            "Rinse reagents",
            "Rinse analyzer"
        };

        private const string stringNo = "none";
        private const string stringCon = "Conductive";
        private const string stringCap = "Capacitive";

        private const string stringLast = "Last mode";
        private const string stringManual = "Manual mode";

        private const string stringC = "°C";
        private const string stringF = "°F";
        private const string stringKel = "K";

        private const string stringMan = "Manual";
        private const string stringAuto = "Automatic";
        private const string stringField = "Fieldbus";

        private const string string0 = "None";
        private const string string1 = "Measurement SP%0V";
        private const string string2 = "Calibration";
        private const string string3 = "Cleaning";
        private const string string4 = "E_AnalyzerActivity_OBSOLETE_1";
        private const string string5 = "E_AnalyzerActivity_OBSOLETE_2";
        private const string string6 = "Emptying SC %0V";
        private const string string7 = "E_AnalyzerActivity_OBSOLETE_3";
        private const string string8 = "E_AnalyzerActivity_OBSOLETE_4";
        private const string string9 = "Rinse hoses";
        private const string string10 = "Initializing";
        private const string string11 = "Cleaning up";
        private const string string12 = "Cleaning sample preparation";
        private const string string13 = "Dispenser replacement to top";
        private const string string14 = "Dispenser replacement to bottom";
        private const string string15 = "Testing liquidmanager actuator";
        private const string string16 = "Bottle insertion";
        private const string string17 = "Bottle removal";
        private const string string18 = "Open valves";
        private const string string19 = "Close valves";
        private const string string20 = "Rinse reagents";
        private const string string21 = "Rinse analyzer";

        public override void Init(ISession session, string startpointId)
        {
            // Adds no setup of its own beyond the base initialisation.
            base.Init(session, startpointId);

        }

        public virtual bool IsControllerOnline
        {
            get
            {
                // Takes the online flag from the shared CommonInformationHelper; the cast throws
                // if m_aopHelper is not a BaseHelper.
                return ((BaseHelper)m_aopHelper).CommonInformationHelper.IsControllerOnline;
            }
        }

        /// <summary>
        /// Returns the inverse of IsControllerOnline, so it is true while the controller is offline
        /// and false while it is online.
        /// </summary>
        public bool GetOnlineStatus()
        {
            bool res = true;
            if (IsControllerOnline)
            {
                res = false;
            }
            return res;
        }

        public object GetFromDevice(int attributeID)
        {
            object value;
            // When offline the device is never queried and the method falls through to return
            // string.Empty.
            if (IsControllerOnline)
            {
                try
                {
                    int rawValue = 0;
                    // Photometer temperature and raw measurement come back as an int that holds
                    // the bits of a float.
                    if ((attributeID == 38) || (attributeID == 39))
                    {
                        
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(AttributeRelation[attributeID],
                                              GetServiceParameters(attributeID),
                                              0, 4);
                        // Reinterprets the int's bytes as a single-precision float instead of
                        // converting the number; for example, raw 0x41200000 becomes 10.0f and is
                        // returned as "10.00".
                        float fValue = BitConverter.ToSingle(BitConverter.GetBytes(rawValue), 0);
                        value = fValue.ToString("0.00");
                    }
                    else if ((attributeID == 16) ||
                                  (      attributeID == 17) ||
                                (attributeID == 37)
                            )
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(
                                         AttributeRelation[attributeID],
                                         GetServiceParameters(attributeID),
                                         0,
                                         4);

                        // A negative status value is treated as a read failure, and the method
                        // returns an empty string instead of a number.
                        if (rawValue < 0)
                        {
                            logger.Error("Error in GetStatusValue " + AttributeRelation[attributeID]);
                            return string.Empty;
                        }
                        value = rawValue;
                    }

                    else if (attributeID == 14)
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(
                                        AttributeRelation[attributeID],
                                            GetServiceParameters(attributeID),
                                            0,
                                        2);

                        if (rawValue < 0 || rawValue > 21)
                        {
                            logger.Error("Error in GetStatusValue " + AttributeRelation[attributeID]);
                            return string.Empty;
                        }
                        // The raw value selects the mode label; for example, raw 1 gives
                        // "Automatic".
                        value = ModeOptions[rawValue];
                    }

                    else if (attributeID == 15)
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(
                                        AttributeRelation[attributeID],
                                            GetServiceParameters(attributeID),
                                            0,
                                            2);
                        if (rawValue < 0 || rawValue > 21)
                        {
                            logger.Error("Error in GetStatusValue " + AttributeRelation[attributeID]);
                            return string.Empty;
                        }
                        // The raw value selects the activity label from ActivityOptions.
                        value = ActivityOptions[rawValue];
                    }

                    else if (attributeID == 19)
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(
                                         AttributeRelation[attributeID],
                                            GetServiceParameters(attributeID),
                                            0,
                                        1);

                        if (rawValue < 0 || rawValue > 21)
                        {
                            logger.Error("Error in GetStatusValue " + AttributeRelation[attributeID]);
                            return string.Empty;
                        }
                        value = TypeOptions[rawValue];
                    }

                    else if (attributeID == 3)
                    {
                        rawValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetStatusValue(
                                        AttributeRelation[attributeID],
                                            GetServiceParameters(attributeID),
                                            0,
                                        1);

                        if (rawValue < 0 || rawValue > 21)
                        {
                            logger.Error("Error in GetStatusValue " + AttributeRelation[attributeID]);
                            return string.Empty;
                        }
                        value = PwrFail[rawValue];

                    }

                    else if (attributeID == 2)
                    {
                        // Only the temperature unit is read through cipObject; its value is cast
                        // to string and parsed as an int. A non-numeric value throws, is caught
                        // below, and yields string.Empty.
                        rawValue = Convert.ToInt32((string)cipObject.GetAttributeValue(AttributeRelation[attributeID], GetServiceParameters(attributeID)));

                        if (rawValue < 0 || rawValue > 21)
                        {
                            logger.Error("Error in GetAttributeValue " + AttributeRelation[attributeID]);
                            return string.Empty;
                        }
                        value = TempOptions[rawValue];
                    }
                    else
                    {
                        // Remaining IDs (12, 13, 35 and 36) return a byte buffer that holds a
                        // length-prefixed ASCII string. An ID missing from AttributeRelation
                        // throws KeyNotFoundException.
                        dynamic objectValue = chassisSizeDeviceInformationMdlExtCA80Ptr.GetITValue(
                                                    AttributeRelation[attributeID],
                                                    GetServiceParameters(attributeID));
                        byte[] bytes = objectValue;
                        // The first two bytes give the text length as an Int16 in the machine's
                        // byte order.
                        int strLen = BitConverter.ToInt16(bytes, 0);
                        if (strLen > 0)
                        {
                            // Decodes strLen bytes starting after the prefix; for example, bytes
                            // {3,0,'1','.','2'} give "1.2". A zero or negative length gives an
                            // empty string.
                            value = Encoding.ASCII.GetString(bytes, 2, strLen);
                        }
                        else
                        {
                            value = string.Empty;
                        }
                    }
                    return value;
                }
                catch (Exception ex)
                {
                    // Any exception from the device calls, parsing or decoding is logged here, and
                    // control then falls through to the empty-string return.
                    logger.Error("Error in GetAttributeValue " + AttributeRelation[attributeID], ex);
                }
                
            }
            // Shared result for the offline case and the exception case.
            return string.Empty;
        }

        public object[] GetServiceParameters(int parameter)
        {
            // Builds {service code, instance, attribute ID}; for example, ID 2 gives {784, 1, 2}
            // and ID 12 gives {787, 1, 12}. An ID missing from ConvertCodeRelation throws
            // KeyNotFoundException.
            return new object[] { ConvertCodeRelation[parameter], Instance_Value, parameter };
        }

        public virtual void RefreshAction()
        {
            // Neither the refresh nor the event happens while the controller is offline.
            if (IsControllerOnline)
            {
                // The event is sent only after PerformService returns, so listeners are notified
                // after the refresh request completes and can read fresh values.
                cipObject.PerformService("Refresh", null);
                SendEvent("AnalyserInformationHelperRefresh_Event");
            }
        }
    }
}
