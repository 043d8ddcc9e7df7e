using System;
using System.Data;
using System.IO;

namespace MotionDatabaseInterface
{
    /// <summary>
    /// An interface class representing a <c>BusRegulator</c>, or shunt, this is the device primarily tasked with absorbing regenerative bus voltage.
    /// The bus regulator monitors bus voltage and switches resistance in and out to convert the DC bus power to heat and maintain a stable bus voltage.
    /// </summary>
    internal class BusRegulator: IBusRegulator
    {
        #region WORKING VARIABLES
        /// <summary>
        /// [Shunt("ShuntID")]
        /// </summary>
        private const string SHUNT_ID = "ShuntID";
        /// <summary>
        /// [Shunt("RatedPower")]
        /// </summary>
        private const string RATED_POWER = "RatedPower";
        /// <summary>
        /// [Shunt("CatalogNo")]
        /// </summary>
        private const string CATALOG_NUMBER = "CatalogNo";


        private ushort _ID;
        private float _RatedPower;
        private string _CatalogNumber;

        /// <summary>
        /// A list of SQL query column names relevant to most shunt (bus regulator) requests.
        /// </summary>
        private string _CtorArgs = SQLHelper.CommaList(new string[] { SHUNT_ID, RATED_POWER, CATALOG_NUMBER });
        #endregion///WORKING VARIABLES

        #region INTERFACE
        #region CONSTRUCTORS

        /// <summary>
        /// Constructor which requires using the bus regulator's part number and uses the part number to lookup the shunt table in order to populate the interface.
        /// </summary>
        /// <param name="busRegulatorCatalogNumber">Bus regulator part number</param>
        /// <exception cref="InputException">Thrown if the bus regulator's part number is empty or null.</exception>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested bus regualtor or if a major problem interfacing with the database has occured.</exception>
        public BusRegulator(String busRegulatorCatalogNumber)
        {
            InputValidator.ValidateText(busRegulatorCatalogNumber);
            string sqlText = string.Format(@"SELECT {0}
                                                FROM Shunt
                                                WHERE (CatalogNo = '{1}')", _CtorArgs, (busRegulatorCatalogNumber ?? string.Empty).Replace("'", "''"));

            InitMembers(sqlText);
        }

        /// <summary>
        /// Constructor which requires using the bus regulator's device id and uses this id to lookup the object in order to populate the interface.
        /// </summary>
        /// <param name="busRegulatorID">Bus regulator device ID</param>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested bus regulator or if a major problem interfacing with the database has occured.</exception>
        public BusRegulator(ushort busRegulatorID)
        {
            string sqlText = string.Format(@"SELECT {0}
                                                FROM Shunt
                                                WHERE (ShuntID = {1})", _CtorArgs, busRegulatorID);

            InitMembers(sqlText);
        }
        #endregion////CONSTRUCTORS


        /// <summary>
        /// Helper function which initializes the basic elements of the interface object. Supports multiple lookup methodologies.
        /// </summary>
        /// <param name="queryText">Query assumes to contain properly formatted information for lookup on the shunt table.</param>
        /// <exception cref="InputException">Thrown if the query is empty or null.</exception>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested bus regulator or if a major problem interfacing with the database has occured.</exception>
        private void InitMembers(string queryText)
        {
            InputValidator.ValidateText(queryText);

            bool success = Query.ExecuteReadTransaction(queryText, delegate(IDataReader reader)
            {
                try
                {
                    _ID = Convert.ToUInt16(reader[SHUNT_ID]);
                    _RatedPower = Convert.ToSingle(reader[RATED_POWER]);
                    _CatalogNumber = Convert.ToString(reader[CATALOG_NUMBER]);
                }
                catch (InvalidDataException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "BusRegulator"), e);
                }
                catch (InvalidCastException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "BusRegulator"), e);
                }
                catch (FormatException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "BusRegulator"), e);
                }
                catch (OverflowException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "BusRegulator"), e);
                }
            });

            if (false == success)
            {
                throw new ObjectCreationFailedException(String.Format("{0} constructor got empty results from database", "BusRegulator"));
            }
        }

        /// <summary>
        /// Property requesting the interfaced object's <c>ShuntID</c> value.
        /// </summary>
        public ushort ID { get { return _ID; } }

        /// <summary>
        /// Shunt's rated power value.
        /// </summary>
        public float RatedPower { get { return _RatedPower; } }

        /// <summary>
        /// Property requesting the shunt's catalog number.
        /// </summary>
        public string CatalogNumber { get { return _CatalogNumber; } }
        #endregion///INTERFACE
    }
}
