using System;
using System.Data;
using System.IO;

namespace MotionDatabaseInterface
{
    /// <summary>
    /// This interface class represents a converter (or rectifier) which is one segment of a drive device responsible for converting the AC supply into a DC supply.
    /// </summary>
    public class Converter: IConverter
    {
        #region WORKING VARIABLES
        /// <summary>
        /// [Converter("DriveID")]
        /// </summary>
        private const string DRIVE_ID = "DriveID";
        /// <summary>
        /// [Converter("DCBusCapacitance")]
        /// </summary>
        private const string DC_BUS_CAPACITANCE = "DCBusCapacitance";
        /// <summary>
        /// [Converter("MotoringPowerLimit")]
        /// </summary>
        private const string MOTORING_POWER_LIMIT = "MotoringPowerLimit";
        /// <summary>
        /// [Converter("RegenerativePowerLimit")]
        /// </summary>
        private const string REGENERATIVE_POWER_LIMIT = "RegenerativePowerLimit";
        
        private uint _DriveID;
        private float _DCBusCapacitance;
        private float _MotoringPowerLimit;
        private float _RegenerativePowerLimit;

        /// <summary>
        /// A list of SQL column names returned pertinent to most converter requests.
        /// </summary>
        private string _SpecializedCtorArgs = SQLHelper.CommaList(new string[] { DRIVE_ID, DC_BUS_CAPACITANCE, MOTORING_POWER_LIMIT, REGENERATIVE_POWER_LIMIT }, "Converter.");
        #endregion///WORKING VARIABLES

        #region INTERFACE
        #region CONSTRUCTORS

        /// <summary>
        /// Constructor which requires using the drive as the fundamental object and uses this to reference the database information tied to the specific drive.
        /// </summary>
        /// <param name="pDrive">Drive object.</param>
        /// <exception cref="InputException">Thrown if the drive object is invalid.</exception>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested converter or if a major problem interfacing with the database has occured.</exception>
        public Converter(IDrive pDrive)
        {
            InputValidator.ValidateReference(pDrive);

            Drive cDrive = pDrive as Drive;

            string sqlText = string.Format(@" SELECT {0}
                                                FROM Converter INNER JOIN Drive ON Converter.DriveID = Drive.ID
                                                WHERE (Drive.CatalogNo = '{1}')", _SpecializedCtorArgs, (cDrive.CatalogNumber ?? string.Empty).Replace("'", "''"));

            InitMembers(sqlText);
        }


        /// <summary>
        /// Constructor which requires using the drive part number and uses the part number to lookup the converter table in order to fill in the interface.
        /// </summary>
        /// <param name="driveCatalogNumber">Drive part number</param>
        /// <exception cref="InputException">Thrown if the drive part number is empty or null.</exception>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested drive or a converter entry for the drive, or if a major problem interfacing with the database has occured.</exception>
        public Converter(String driveCatalogNumber)
        {
            InputValidator.ValidateText(driveCatalogNumber);
            string sqlText = string.Format(@" SELECT {0}
                                                FROM Converter INNER JOIN Drive ON Converter.DriveID = Drive.ID
                                                WHERE (Drive.CatalogNo = '{1}')", _SpecializedCtorArgs, (driveCatalogNumber ?? string.Empty).Replace("'", "''"));

            InitMembers(sqlText);
        }
        #endregion////CONSTRUCTORS


        /// <summary>
        /// Helper function which initializes the basic elements of the interface object. Supports multiple lookup methodologies.
        /// </summary>
        /// <param name="queryText">Query assumes to contain properly formatted information for lookup on the converter table.</param>
        /// <exception cref="InputException">Thrown if the query is empty or null.</exception>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested converter or if a major problem interfacing with the database has occured.</exception>
        private void InitMembers(string queryText)
        {
            InputValidator.ValidateText(queryText);

            bool success = Query.ExecuteReadTransaction(queryText, delegate(IDataReader reader)
            {
                try
                {
                    _DriveID = Convert.ToUInt32(reader[DRIVE_ID]);                
                    _DCBusCapacitance = Convert.ToSingle(reader[DC_BUS_CAPACITANCE]);
                    _MotoringPowerLimit = Convert.ToSingle(reader[MOTORING_POWER_LIMIT]);
                    _RegenerativePowerLimit = Convert.ToSingle(reader[REGENERATIVE_POWER_LIMIT]);
                }
                catch (InvalidDataException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "Converter"), e);
                }
                catch (InvalidCastException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "Converter"), e);
                }
                catch (FormatException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "Converter"), e);
                }
                catch (OverflowException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "Converter"), e);
                }
            });

            if (false == success)
            {
                throw new ObjectCreationFailedException(String.Format("{0} constructor got empty results from database", "Converter"));
            }
        }

        /// <summary>
        /// Property requesting the device's <c>DriveID</c>.
        /// </summary>
        public uint DriveID { get { return _DriveID; } }

        /// <summary>
        /// Property requesting the converter's DC bus capacitance value.
        /// </summary>
        public float DCBusCapacitance { get { return _DCBusCapacitance; } }
        #endregion///INTERFACE

        /// <summary>
        /// Property requesting the converter's motoring power limit value, voltage multiplied by current, not watts.
        /// </summary>
        public float MotoringPowerLimit { get { return _MotoringPowerLimit; } }

        /// <summary>
        /// Property requesting the converter's regenerative power limit value, voltage multiplied by current, not watts.
        /// </summary>
        public float RegenerativePowerLimit { get { return _RegenerativePowerLimit; } }
    }
}
