/*
 * Reads drive, converter, amplifier, shunt, motor and feedback data from a SQL database and
 * returns it as lists of catalog numbers, numeric codes or small argument structs. Every public
 * method builds SELECT text and passes it, with a row callback, to Query.ExecuteReadTransaction;
 * the callback converts column values and adds them to a list or a local. String arguments become
 * quoted SQL literals after SqlText doubles their quotes, while numeric arguments are written in
 * as plain numbers. The class declares no fields, so calls share no state and may happen in any
 * order. The four structs at the top carry the multi-column rows that some of those queries
 * produce.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using System.Text;

namespace MotionDatabaseInterface
{
    /// <summary>
    /// Holds one distinct row from GetMotorsByFamilyArgs, which combines a motor family linked to a
    /// drive's type, a motor's RatedVoltage and that motor's feedback type.
    /// </summary>
    public struct MotorsByFamilyArgs
    {
        public string MotorFamilyName;
        public float MotorVoltage;
        /// <summary>
        /// Filled from FeedbackType.SercosID, not from the FeedbackType row ID, so it must be
        /// compared with Sercos codes such as those returned by GetFeedbackValues.
        /// </summary>
        public ushort MotorFeedbackType;

        public MotorsByFamilyArgs(string motorFamilyName, float motorVoltage, ushort motorFeedbackType)
        {
            MotorFamilyName = motorFamilyName;
            MotorVoltage = motorVoltage;
            MotorFeedbackType = motorFeedbackType;
        }

        // this is just for debugging purposes
        public override String ToString()
        {
            // Example: family "F", voltage 230 and feedback 7 produce "MotorFamily: 'F',
            // MotorVoltage: '230', MotorFeedbackType: 7'".
            System.Text.StringBuilder rtn = new System.Text.StringBuilder();
            rtn.Append("MotorFamily: '" + MotorFamilyName);
            rtn.Append("', MotorVoltage: '" + MotorVoltage.ToString());
            rtn.Append("', MotorFeedbackType: " + MotorFeedbackType.ToString() + "'");
            return rtn.ToString();
        }
    }

    /// <summary>
    /// Holds one distinct (family name, rated voltage) row from GetMotorsBySupportedTypesArgs. It
    /// is the same pairing as MotorsByFamilyArgs without the feedback column.
    /// </summary>
    public struct MotorsBySupportedTypesArgs
    {
        public string MotorFamilyName;
        public float MotorVoltage;

        public MotorsBySupportedTypesArgs(string motorFamilyName, float motorVoltage)
        {
            MotorFamilyName = motorFamilyName;
            MotorVoltage = motorVoltage;
        }

        // this is just for debugging purposes
        public override String ToString()
        {
            System.Text.StringBuilder rtn = new System.Text.StringBuilder();
            rtn.Append("MotorFamilyName: '" + MotorFamilyName);
            rtn.Append("', MotorVoltage: '" + MotorVoltage.ToString());
            return rtn.ToString();
        }
    }

    /// <summary>
    /// Holds one row from GetFeedbackTypeArgs, which describes a feedback type the drive supports
    /// on either its main or its auxiliary feedback port.
    /// </summary>
    public struct FeedbackTypeArgs
    {
        /// <summary>
        /// Converted with Convert.ToBoolean from FeedbackType.RotarySupport.
        /// </summary>
        public bool IsRotary;
        public ushort MotorFeedbackType;
        /// <summary>
        /// GetFeedbackTypeArgs sets this to true for rows from FeedbackToDriveType and to false for
        /// rows from FeedbackToDriveTypeAux.
        /// </summary>
        public bool IsMainPort;

        public FeedbackTypeArgs(bool isRotary, ushort motorFeedbackType, bool isMainPort)
        {
            IsRotary = isRotary;
            MotorFeedbackType = motorFeedbackType;
            IsMainPort = isMainPort;
        }
        // this is just for debugging purposes
        public override String ToString()
        {
            System.Text.StringBuilder rtn = new System.Text.StringBuilder();
            rtn.Append("IsRotary: '" + IsRotary.ToString());
            rtn.Append("', IsMainPort: '" + IsMainPort.ToString());
            rtn.Append("', MotorFeedbackType: " + MotorFeedbackType.ToString() + "'");
            return rtn.ToString();
        }
    }

    /// <summary>
    /// Holds the drive or converter values read by GetCipDriveCtorWithOptionalArgs and
    /// GetCipConverterCtorWithOptionalArgs, one instance per distinct row.
    /// </summary>
    public struct CipDriveCtorWithOptionalArgs
    {
        public string CatalogNumber;
        public UInt32 DriveID;
        /// <summary>
        /// Filled from the DutyCycle column. BusVoltageSelect below is filled from the Voltage
        /// column, and both are narrowed to a byte.
        /// </summary>
        public byte DutySelect;
        public byte BusVoltageSelect;
        public byte ConverterACInputPhasing;
        public ushort ConverterACInputVoltage;
        public ushort PWMFrequency;
        /// <summary>
        /// Neither query method reads these from the database: both always set MajorRev to 1 and
        /// MinorRev to 0.
        /// </summary>
        public byte MajorRev;
        public byte MinorRev;
        public CipDriveCtorWithOptionalArgs(string catalogNumber, UInt32 driveID, byte dutySelect, byte busVoltageSelect, byte converterACInputPhasing, ushort converterACInputVoltage, ushort aPWMFrequency, byte majorRev, byte minorRev)
        {
            CatalogNumber = catalogNumber;
            DriveID = driveID;
            DutySelect = dutySelect;
            BusVoltageSelect = busVoltageSelect;
            ConverterACInputPhasing = converterACInputPhasing;
            ConverterACInputVoltage = converterACInputVoltage;
            PWMFrequency = aPWMFrequency;
            MajorRev = majorRev;
            MinorRev = minorRev;
        }
        // this is just for debugging purposes
        public override String ToString()
        {
            System.Text.StringBuilder rtn = new System.Text.StringBuilder();
            rtn.Append("CatalogNumber: '" + CatalogNumber);
            rtn.Append("', DriveID: '" + DriveID.ToString());
            rtn.Append("', DutySelect: '" + DutySelect.ToString());
            rtn.Append("', BusVoltageSelect: " + BusVoltageSelect.ToString() + "'");
            rtn.Append("', ConverterACInputPhasing: " + ConverterACInputPhasing.ToString() + "'");
            rtn.Append("', ConverterACInputVoltage: " + ConverterACInputVoltage.ToString() + "'");
            rtn.Append("', PWMFrequency: " + PWMFrequency.ToString() + "'");
            rtn.Append("', MajorRev: " + MajorRev.ToString() + "'");
            rtn.Append("', MinorRev: " + MinorRev.ToString() + "'");
            return rtn.ToString();
        }
    }
    /// <summary>
    /// Each method opens its own read through Query.ExecuteReadTransaction and returns a new list,
    /// so callers own the results and repeated calls query again.
    /// </summary>
    public class ComparisonTestDriver
    {
        #region Summary
        /// <summary>
        /// This class consolidates common query work and makes the Drive MotionDatabase available for many tests.  
        /// </summary>
        #endregion 
        #region Summary

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, for
            // example AB'C becomes AB''C. A null input stays null, and concatenating null yields
            // an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Collects column 0 of every row as a string. The do/while reads the current row before
        /// calling Read, so it relies on the reader already sitting on the first row when the
        /// callback runs.
        /// </summary>
        private List<string> GetStrings(string queryText)
        {
            List<string> retVal = new List<string>();
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {

                    retVal.Add(Convert.ToString(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }

        /// <summary>
        /// Same row loop as GetStrings, but it narrows column 0 to UInt16. Convert.ToUInt16 throws
        /// OverflowException for values outside 0 to 65535.
        /// </summary>
        private List<UInt16> GetUShorts(string queryText)
        {
            List<UInt16> retVal = new List<UInt16>();
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToUInt16(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }

        #endregion 

        #region Summary
        public List<string> GetDriveStrings()
        {
            // Lists catalog numbers of Drive rows whose ID does not appear in Converter.DriveID,
            // which keeps converters out of this list.
            String queryText = "SELECT DISTINCT CatalogNo FROM Drive " + "WHERE Drive.ID NOT IN " + "(SELECT Converter.DriveID FROM Converter)";
            return GetStrings(queryText);
        }

        public List<string> GetNonTrackSafetyDriveStrings()
        {
            // Walks Drive, DriveType, MotorToDriveType, Motor and MotorType, keeping drives of
            // product type 169 that are linked to at least one motor whose type is not 128 or 129,
            // the same type IDs used by the section and mover motor queries. For example, a drive
            // linked only to type-128 motors drops out, but a drive linked to types 1 and 128
            // stays because the type-1 row passes.
            String queryText = String.Format("SELECT DISTINCT Drive.CatalogNo " +
                "FROM(((Drive INNER JOIN DriveType ON Drive.DriveTypeID = DriveType.ID) INNER JOIN MotorToDriveType ON DriveType.ID = MotorToDriveType.DriveTypeID) " +
                    "INNER JOIN Motor ON MotorToDriveType.MotorID = Motor.ID) INNER JOIN MotorType ON Motor.MotorTypeID = MotorType.ID " +
                "WHERE Drive.ProductType = {0} " +
                    "AND (NOT (MotorType.ID = {1} OR MotorType.ID = {2})) ", 169, 128, 129);
            return GetStrings(queryText);
        }

        #endregion 

        #region Summary
        public List<CipDriveCtorWithOptionalArgs> GetCipConverterCtorWithOptionalArgs()
        {
            List<CipDriveCtorWithOptionalArgs> retVal = new List<CipDriveCtorWithOptionalArgs>();
            // The RIGHT JOIN keeps every Converter row even where no Drive matches. The
            // unqualified columns resolve in whichever of the two tables holds them.
            String queryText = String.Format("SELECT DISTINCT CatalogNo, Drive.DriveId, DutyCycle, Voltage, ConverterACInputPhasing, ConverterACInputVoltage, PWMFrequency " +
                "FROM  Drive Right Join Converter " +
                "ON Drive.ID = Converter.DriveID ");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    string catalogNumber = Convert.ToString(reader[0]);
                    UInt32 driveID = Convert.ToUInt32(reader[1]);
                    // Convert.ToByte throws OverflowException for values above 255, so DutyCycle,
                    // Voltage and ConverterACInputPhasing must fit in a byte.
                    byte dutySelect = Convert.ToByte(reader[2]);
                    byte busVoltageSelect = Convert.ToByte(reader[3]);
                    byte converterACInputPhasing = Convert.ToByte(reader[4]);
                    ushort converterACInputVoltage = Convert.ToUInt16(reader[5]);
                    ushort aPWMFrequency = Convert.ToUInt16(reader[6]);
                    byte MajorRev = 1;
                    byte MinorRev = 0;
                    retVal.Add(new CipDriveCtorWithOptionalArgs(catalogNumber, driveID, dutySelect, busVoltageSelect, converterACInputPhasing, converterACInputVoltage, aPWMFrequency, MajorRev, MinorRev));

                } while (reader.Read());
            });
            return retVal;
        }

        /// <summary>
        /// The INNER JOIN keeps only drives that have a Converter row, so this list is the opposite
        /// of GetDriveStrings.
        /// </summary>
        public List<string> GetConverterCatalogNumbers()
        {
            String queryText = String.Format
                ("SELECT DISTINCT Drive.CatalogNo " +
                    "FROM (Converter INNER JOIN Drive ON Converter.DriveID = Drive.ID)");
            return GetStrings(queryText);

        }
        /// <summary>
        /// Returns Drive.DriveID, a separate column from the Drive.ID used in the join, for the
        /// converter with the given catalog number.
        /// </summary>
        public UInt32 GetConverterDriveID(string catalogNo)
        {
            // Stays 0 if the callback never runs.
            UInt32 retVal = 0;
            String queryText = String.Format
                (@"SELECT DISTINCT Drive.DriveID 
                                               FROM (Converter INNER JOIN Drive ON Converter.DriveID = Drive.ID) 
                                               WHERE Drive.CatalogNo = '{0}'", SqlText(catalogNo));
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    // Each row overwrites the previous value, so if several distinct DriveIDs
                    // match, the last one read is returned.
                    retVal = Convert.ToUInt32(reader[0]);
                } while (reader.Read());
            });
            return retVal;

        }

        public List<CipDriveCtorWithOptionalArgs> GetCipDriveCtorWithOptionalArgs()
        {
            List<CipDriveCtorWithOptionalArgs> retVal = new List<CipDriveCtorWithOptionalArgs>();
            // Unlike GetDriveStrings, this reads every Drive row, including those that have a
            // Converter row.
            String queryText = String.Format("SELECT DISTINCT CatalogNo, DriveId, DutyCycle, Voltage, ConverterACInputPhasing, ConverterACInputVoltage, PWMFrequency " +
                "FROM Drive ");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    string catalogNumber = Convert.ToString(reader[0]);
                    UInt32 driveID = Convert.ToUInt32(reader[1]);
                    byte dutySelect = Convert.ToByte(reader[2]);
                    byte busVoltageSelect = Convert.ToByte(reader[3]);
                    byte converterACInputPhasing = Convert.ToByte(reader[4]);
                    ushort converterACInputVoltage = Convert.ToUInt16(reader[5]);
                    ushort aPWMFrequency = Convert.ToUInt16(reader[6]);
                    byte MajorRev = 1;
                    byte MinorRev = 0;
                    retVal.Add(new CipDriveCtorWithOptionalArgs(catalogNumber, driveID, dutySelect, busVoltageSelect, converterACInputPhasing, converterACInputVoltage, aPWMFrequency, MajorRev, MinorRev));

                } while (reader.Read());
            });
            return retVal;
        }

        /// <summary>
        /// Lists every distinct Amplifier catalog number. GetBusRegulatorStrings below does the
        /// same for the Shunt table.
        /// </summary>
        public List<string> GetAmplifierStrings()
        {
            String queryText = String.Format("SELECT DISTINCT CatalogNo FROM Amplifier ");
            return GetStrings(queryText);
        }
        public List<string> GetBusRegulatorStrings()
        {
            String queryText = String.Format("SELECT DISTINCT CatalogNo FROM Shunt ");
            return GetStrings(queryText);
        }

        public List<string> GetMotorStrings()
        {
            // Lists every motor catalog number, whatever its type.
            String queryText = String.Format("SELECT DISTINCT CatalogNumber FROM Motor ");
            return GetStrings(queryText);
        }
        /// <summary>
        /// Each motor kind has a pair of methods. The Strings method filters Motor by MotorTypeID,
        /// here 1, while the IDs method reads MotorID from that kind's own table. Because the two
        /// lists come from different tables, nothing here forces them to agree.
        /// </summary>
        public List<string> GetPMRotaryMotorStrings()
        {
            String queryText = String.Format("SELECT DISTINCT CatalogNumber FROM Motor WHERE (MotorTypeID = 1)");
            return GetStrings(queryText);
        }
        /// <summary>
        /// Reads from the PMRotaryMotor table. A MotorID above 65535 makes GetUShorts throw.
        /// </summary>
        public List<UInt16> GetPMRotaryMotorIDs()
        {
            String queryText = String.Format("SELECT DISTINCT MotorID FROM PMRotaryMotor ");
            return GetUShorts(queryText);
        }

        public List<string> GetPMLinearMotorStrings()
        {
            // Uses MotorTypeID 3, paired with the PMLinearMotor table below.
            String queryText = String.Format("SELECT DISTINCT CatalogNumber FROM Motor WHERE (MotorTypeID = 3)");
            return GetStrings(queryText);
        }
        public List<UInt16> GetPMLinearMotorIDs()
        {
            String queryText = String.Format("SELECT DISTINCT MotorID FROM PMLinearMotor ");
            return GetUShorts(queryText);
        }

        public List<string> GetInductionRotaryMotorStrings()
        {
            // Uses MotorTypeID 2, paired with the InductionRotaryMotor table below.
            String queryText = String.Format("SELECT DISTINCT CatalogNumber FROM Motor WHERE (MotorTypeID = 2)");
            return GetStrings(queryText);
        }
        public List<UInt16> GetInductionRotaryMotorIDs()
        {
            String queryText = String.Format("SELECT DISTINCT MotorID FROM InductionRotaryMotor ");
            return GetUShorts(queryText);
        }

        public List<string> GetInductionLinearMotorStrings()
        {
            // Uses MotorTypeID 4, paired with the InductionLinearMotor table below.
            String queryText = String.Format("SELECT DISTINCT CatalogNumber FROM Motor WHERE (MotorTypeID = 4)");
            return GetStrings(queryText);
        }
        public List<UInt16> GetInductionLinearMotorIDs()
        {
            String queryText = String.Format("SELECT DISTINCT MotorID FROM InductionLinearMotor ");
            return GetUShorts(queryText);
        }

        public List<string> GetInteriorPMRotaryMotorStrings()
        {
            // Uses MotorTypeID 5, paired with the IPMRotaryMotor table below.
            String queryText = String.Format("SELECT DISTINCT CatalogNumber FROM Motor WHERE (MotorTypeID = 5)");
            return GetStrings(queryText);
        }
        public List<UInt16> GetInteriorPMRotaryMotorIDs()
        {
            String queryText = String.Format("SELECT DISTINCT MotorID FROM IPMRotaryMotor ");
            return GetUShorts(queryText);
        }

        public List<string> GetPMLinearSectionMotorStrings()
        {
            // Uses MotorTypeID 128, one of the two types excluded by
            // GetNonTrackSafetyDriveStrings.
            String queryText = String.Format("SELECT DISTINCT CatalogNumber FROM Motor WHERE (MotorTypeID = 128)");
            return GetStrings(queryText);
        }
        public List<UInt16> GetPMLinearSectionMotorIDs()
        {
            String queryText = String.Format("SELECT DISTINCT MotorID FROM PMLinearSectionMotor ");
            return GetUShorts(queryText);
        }

        public List<string> GetPMLinearMoverMotorStrings()
        {
            // Uses MotorTypeID 129, the other type excluded by GetNonTrackSafetyDriveStrings.
            String queryText = String.Format("SELECT DISTINCT CatalogNumber FROM Motor WHERE (MotorTypeID = 129)");
            return GetStrings(queryText);
        }
        public List<UInt16> GetPMLinearMoverMotorIDs()
        {
            String queryText = String.Format("SELECT DISTINCT MotorID FROM PMLinearMoverMotor ");
            return GetUShorts(queryText);
        }

        public List<string> GetMotorFamilyStrings()
        {
            // Lists every MotorFamily name, whether or not any drive type links to it.
            String queryText = String.Format("SELECT DISTINCT Name FROM MotorFamily ");
            return GetStrings(queryText);
        }
        #endregion 
        #region Feedback

        /// <summary>
        /// Joins the drive to its DriveTypeID, then to FeedbackToDriveType, then to every
        /// FeedbackDevice of each allowed feedback type. The result is the device names the drive
        /// can use, with no duplicates.
        /// </summary>
        public List<string> GetFeedbackNames(string driveCatalogNumber)
        {
            List<string> retVal = new List<string>();
            String queryText = ("SELECT DISTINCT FeedbackDevice.Name " +
                "FROM ((FeedbackToDriveType INNER JOIN Drive ON FeedbackToDriveType.DriveTypeID = Drive.DriveTypeID) " + "INNER JOIN FeedbackDevice ON FeedbackToDriveType.FeedbackTypeID = FeedbackDevice.FeedbackTypeID) " + "WHERE (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");

            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToString(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }

        public List<string> GetSercosFeedbackTypeNames(string driveCatalogNumber)
        {
            List<string> retVal = new List<string>();
            // Same drive-to-feedback path, but it goes through FeedbackType.SercosID to the
            // SercosFeedbackTypes names. Feedback types with no matching SercosID drop out because
            // of the inner join.
            String queryText = ("SELECT DISTINCT SercosFeedbackTypes.Name " +
                "FROM (((FeedbackToDriveType INNER JOIN Drive ON FeedbackToDriveType.DriveTypeID = Drive.DriveTypeID) " + "INNER JOIN FeedbackType ON FeedbackToDriveType.FeedbackTypeID = FeedbackType.ID) " + "INNER JOIN SercosFeedbackTypes ON FeedbackType.SercosID = SercosFeedbackTypes.ID) " + "WHERE (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");

            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToString(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }
        public List<string> GetCipFeedbackTypeNames(string driveCatalogNumber)
        {
            List<string> retVal = new List<string>();
            // Mirrors the Sercos query, but maps FeedbackType.CipID into CipFeedbackTypesExt, so
            // the names come from that table.
            String queryText = ("SELECT DISTINCT CipFeedbackTypesExt.Name " +
                "FROM (((FeedbackToDriveType INNER JOIN Drive ON FeedbackToDriveType.DriveTypeID = Drive.DriveTypeID) " +
                "INNER JOIN FeedbackType ON FeedbackToDriveType.FeedbackTypeID = FeedbackType.ID) " +
                "INNER JOIN CipFeedbackTypesExt ON FeedbackType.CipID = CipFeedbackTypesExt.ID) " +
                "WHERE (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");

            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToString(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }

        public bool IsCipFeedbackType(ushort feedbackType)
        {
            // to run a simple query for checking if a single feedback type exists just query for the number to begin with. 
            string queryText = "SELECT * FROM CipFeedbackTypes WHERE (ID = " + feedbackType.ToString() + ")";
            // The callback ignores all rows, so the answer rests entirely on the bool that
            // ExecuteReadTransaction returns.
            return Query.ExecuteReadTransaction(queryText, reader => { });
        }
        #endregion
        /// <summary>
        /// Returns the SercosID of every FeedbackType row, with no drive filter. The overload that
        /// takes a catalog number restricts this to one drive.
        /// </summary>
        public List<UInt16> GetFeedbackValues()
        {
            List<UInt16> retVal = new List<UInt16>();
            String queryText = ("SELECT DISTINCT FeedbackType.SercosID " + "FROM FeedbackType ");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToUInt16(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }

        /// <summary>
        /// Returns the CipID of every FeedbackType row, with no drive filter.
        /// </summary>
        public List<UInt16> GetCIPFeedbackValues()
        {
            List<UInt16> retVal = new List<UInt16>();
            String queryText = ("SELECT DISTINCT FeedbackType.CipID " + "FROM FeedbackType ");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToUInt16(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }
        /// <summary>
        /// Restricts the Sercos IDs to the feedback types that FeedbackToDriveType links to the
        /// given drive's type. Only the main port is covered; auxiliary links are read only by
        /// GetFeedbackTypeArgs.
        /// </summary>
        public List<UInt16> GetFeedbackValues(string driveCatalogNumber)
        {
            List<UInt16> retVal = new List<UInt16>();
            String queryText = ("SELECT DISTINCT FeedbackType.SercosID " + "FROM ((FeedbackToDriveType INNER JOIN Drive ON FeedbackToDriveType.DriveTypeID = Drive.DriveTypeID) " + "INNER JOIN FeedbackType ON FeedbackToDriveType.FeedbackTypeID = FeedbackType.ID) " + "WHERE  (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToUInt16(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }
        public List<UInt16> GetCIPFeedbackValues(string driveCatalogNumber)
        {
            List<UInt16> retVal = new List<UInt16>();
            // The CIP counterpart of the query above, with the same drive filter but returning
            // CipID.
            String queryText = ("SELECT DISTINCT FeedbackType.CipID " + "FROM ((FeedbackToDriveType INNER JOIN Drive ON FeedbackToDriveType.DriveTypeID = Drive.DriveTypeID) " + "INNER JOIN FeedbackType ON FeedbackToDriveType.FeedbackTypeID = FeedbackType.ID) " + "WHERE  (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToUInt16(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }

        /// <summary>
        /// Matches on the FeedbackType row ID itself. Motors with no FeedbackDevice, or whose
        /// device has no FeedbackType, drop out of the inner joins.
        /// </summary>
        public List<string> GetMotorsFromFeedbackType(short feedbackID)
        {
            List<string> retVal = new List<string>();
            String queryText = ("SELECT DISTINCT Motor.CatalogNumber " + "FROM ((Motor INNER JOIN FeedbackDevice ON FeedbackDevice.ID = Motor.FeedbackDeviceID) " + "INNER JOIN FeedbackType ON FeedbackType.ID = FeedbackDevice.FeedbackTypeID) " + "WHERE  (FeedbackType.ID = " + feedbackID.ToString() + ")");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToString(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }
        public List<string> GetMotorsFromCIPFeedbackType(short CIPFeedbackID)
        {
            List<string> retVal = new List<string>();
            // Unlike GetMotorsFromFeedbackType, this matches FeedbackType.CipID, so the same
            // number can select different motors in the two methods.
            String queryText = ("SELECT DISTINCT Motor.CatalogNumber " + "FROM ((Motor INNER JOIN FeedbackDevice ON FeedbackDevice.ID = Motor.FeedbackDeviceID) " + "INNER JOIN FeedbackType ON FeedbackType.ID = FeedbackDevice.FeedbackTypeID) " + "WHERE  (FeedbackType.CipID = " + CIPFeedbackID.ToString() + ")");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToString(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }
        #region Summary
        /// <summary>
        /// Returns the distinct Drive.ProductCode values. Codes above 65535 make GetUShorts throw.
        /// </summary>
        public List<UInt16> GetDriveProductCodes()
        {
            String queryText = ("SELECT DISTINCT ProductCode FROM Drive");
            return GetUShorts(queryText);
        }
        public List<UInt16> GetAmplifierIDs()
        {
            // Despite the ID wording, this reads Amplifier.ProductCode.
            String queryText = ("SELECT DISTINCT ProductCode FROM Amplifier");
            return GetUShorts(queryText);
        }
        public List<UInt16> GetBusRegulatorIDs()
        {
            // Reads Shunt.ShuntID, narrowed to UInt16.
            String queryText = ("SELECT DISTINCT ShuntID FROM Shunt");
            return GetUShorts(queryText);
        }
        /// <summary>
        /// Uses UInt64 rather than GetUShorts because OldFormatMotorID is read with
        /// Convert.ToUInt64. A negative value makes that conversion throw.
        /// </summary>
        public List<UInt64> GetMotorIDs()
        {
            List<UInt64> retVal = new List<UInt64>();
            String queryText = ("SELECT DISTINCT OldFormatMotorID FROM Motor");

            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    retVal.Add(Convert.ToUInt64(reader[0]));
                } while (reader.Read());
            });
            return retVal;
        }
        public List<MotorsByFamilyArgs> GetMotorsByFamilyArgs(string driveCatalogNumber)
        {
            List<MotorsByFamilyArgs> retVal = new List<MotorsByFamilyArgs>();
            // Goes from the drive type through MotorFamilyToDriveType and MotorToMotorFamily to
            // Motor, then through FeedbackDevice to FeedbackType. DISTINCT collapses repeats, so
            // two motors in family F at 460 V with Sercos feedback 3 produce a single entry.
            // Motors without a feedback device are left out.
            String queryText = ("SELECT DISTINCT MotorFamily.Name, Motor.RatedVoltage, FeedbackType.SercosID " +
                "FROM (FeedbackType INNER JOIN ((((MotorFamily INNER JOIN (Drive INNER JOIN MotorFamilyToDriveType ON Drive.DriveTypeID = MotorFamilyToDriveType.DriveTypeID) ON MotorFamily.ID = MotorFamilyToDriveType.MotorFamilyID) " + "INNER JOIN MotorToMotorFamily ON MotorFamily.ID = MotorToMotorFamily.MotorFamilyID) " + "INNER JOIN Motor ON MotorToMotorFamily.MotorID = Motor.ID) " + "INNER JOIN FeedbackDevice ON Motor.FeedbackDeviceID = FeedbackDevice.ID) ON FeedbackType.ID = FeedbackDevice.FeedbackTypeID) " + "WHERE  (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    string motorFamilyName = Convert.ToString(reader[0]);
                    // Convert.ToSingle turns RatedVoltage into a float, so very precise values may
                    // be rounded.
                    float motorVoltage = Convert.ToSingle(reader[1]);
                    ushort motorFeedbackType = Convert.ToUInt16(reader[2]);
                    retVal.Add(new MotorsByFamilyArgs(motorFamilyName, motorVoltage, motorFeedbackType));
                } while (reader.Read());
            });
            return retVal;
        }
        public List<MotorsBySupportedTypesArgs> GetMotorsBySupportedTypesArgs(string driveCatalogNumber)
        {
            List<MotorsBySupportedTypesArgs> retVal = new List<MotorsBySupportedTypesArgs>();
            // Same family and motor path as GetMotorsByFamilyArgs but without the feedback joins,
            // so motors with no FeedbackDevice still count here.
            String queryText = ("SELECT DISTINCT MotorFamily.Name, Motor.RatedVoltage " +
                "FROM (((( Drive INNER JOIN MotorFamilyToDriveType ON Drive.DriveTypeID = MotorFamilyToDriveType.DriveTypeID " + ") INNER JOIN MotorFamily ON MotorFamilyToDriveType.MotorFamilyID = MotorFamily.ID " + ") INNER JOIN MotorToMotorFamily ON MotorFamily.ID = MotorToMotorFamily.MotorFamilyID " + ") INNER JOIN Motor ON MotorToMotorFamily.MotorID = Motor.ID " + ") WHERE  (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    string motorFamilyName = Convert.ToString(reader[0]);
                    float motorVoltage = Convert.ToSingle(reader[1]);
                    retVal.Add(new MotorsBySupportedTypesArgs(motorFamilyName, motorVoltage));
                } while (reader.Read());
            });
            return retVal;
        }
        /// <summary>
        /// Runs two queries against the same drive and returns them in one list, main-port rows
        /// first and auxiliary-port rows after them.
        /// </summary>
        public List<FeedbackTypeArgs> GetFeedbackTypeArgs(string driveCatalogNumber)
        {
            List<FeedbackTypeArgs> retVal = new List<FeedbackTypeArgs>();
            String queryText = ("SELECT DISTINCT FeedbackType.RotarySupport, FeedbackType.SercosID " +
                "FROM ((Drive INNER JOIN FeedbackToDriveType ON Drive.DriveTypeID = FeedbackToDriveType.DriveTypeID) " + "INNER JOIN FeedbackType ON FeedbackToDriveType.FeedbackTypeID = FeedbackType.ID) " + "WHERE (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    bool isRotary = Convert.ToBoolean(reader[0]);
                    ushort motorFeedbackType = Convert.ToUInt16(reader[1]);
                    // Rows from FeedbackToDriveType are marked as main port.
                    retVal.Add(new FeedbackTypeArgs(isRotary, motorFeedbackType, true));

                } while (reader.Read());
            });
            // Get the Auxillary FeedbackToDrive
            queryText = ("SELECT DISTINCT FeedbackType.RotarySupport, FeedbackType.SercosID " +
                "FROM ((Drive INNER JOIN FeedbackToDriveTypeAux ON Drive.DriveTypeID = FeedbackToDriveTypeAux.DriveTypeID) INNER JOIN FeedbackType ON FeedbackToDriveTypeAux.FeedbackTypeID = FeedbackType.ID) " + "WHERE (Drive.CatalogNo = '" + SqlText(driveCatalogNumber) + "')");
            Query.ExecuteReadTransaction(queryText, reader =>
            {
                do
                {
                    bool isRotary = Convert.ToBoolean(reader[0]);
                    ushort motorFeedbackType = Convert.ToUInt16(reader[1]);
                    // The DISTINCT applies to each query on its own, so a feedback type supported
                    // on both ports appears twice, once with IsMainPort true and once with it
                    // false.
                    retVal.Add(new FeedbackTypeArgs(isRotary, motorFeedbackType, false));

                } while (reader.Read());
            });


            return retVal;
        }

        #endregion
    }
}
