using System;
using System.Data;
using System.IO;


namespace MotionDatabaseInterface
{
    /// <summary>
    /// An interface class representing an <c>Amplifier</c>, this is the power stage of a drive.
    /// The amplifier is tasked with using low level power inputs to drive a higher power motor.
    /// </summary>
    internal class Amplifier: IAmplifier
    {
        #region WORKING VARIABLES
        /// <summary>
        /// [Amplifier("ProductCode")]
        /// </summary>
        private const string PRODUCT_CODE = "ProductCode";
        /// <summary>
        /// [Amplifier("RatedCurrent")]
        /// </summary>
        private const string RATED_CURRENT = "RatedCurrent";
        /// <summary>
        /// [Amplifier("PeakCurrent")]
        /// </summary>
        private const string PEAK_CURRENT = "PeakCurrent";
        /// <summary>
        /// [Amplifier("CatalogNo")]
        /// </summary>
        private const string CATALOG_NO = "CatalogNo";


        private ushort _ProductCode;
        private float _RatedVoltage;
        private float _RatedCurrent;
        private float _PeakCurrent;
        private string _CatalogNumber;

        /// <summary>
        /// A list of SQL query column names relevant to most amplifier requests.
        /// </summary>
        private string _CtorArgs = SQLHelper.CommaList(new string[] { PRODUCT_CODE, RATED_CURRENT, PEAK_CURRENT, CATALOG_NO });

        /// <summary>
        /// A list of SQL query column names relevant to most amplifier table requests.
        /// </summary>
        private string _SpecializedCtorArgs = SQLHelper.CommaList(new string[] { PRODUCT_CODE, RATED_CURRENT, PEAK_CURRENT, CATALOG_NO }, "Amplifier.");
        #endregion///WORKING VARIABLES

        #region INTERFACE
        #region CONSTRUCTORS

        /// <summary>
        /// Constructor which requires using the amplifier part number and uses the part number to lookup the amplifier table in order to populate the interface.
        /// </summary>
        /// <param name="amplifierCatalogNumber">Amplifier part number</param>
        /// <exception cref="InputException">Thrown if the amplifier part number is empty or null.</exception>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested amplifier or if a major problem interfacing with the database has occured.</exception>
        public Amplifier(String amplifierCatalogNumber)
        {

            InputValidator.ValidateText(amplifierCatalogNumber);
            string sqlText = string.Format(@"SELECT {0}
                                                FROM Amplifier
                                                WHERE (CatalogNo = '{1}')", _CtorArgs, (amplifierCatalogNumber ?? string.Empty).Replace("'", "''"));

            InitMembers(sqlText);
        }


        /// <summary>
        /// Constructor which requires using the drive device object as a fundamental reference and uses this and the xref table available via newer databases to locate the appropriate amplifier and return an appropriate object.
        /// </summary>
        /// <param name="pDrive">Drive device object which serves as the reference for the amplifier lookup.</param>
        /// <exception cref="InputException">Thrown if the drive device object is invalid.</exception>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested amplifier or if a major problem interfacing with the database has occured.</exception>
        public Amplifier(IDrive pDrive)
        {
            InputValidator.ValidateReference(pDrive);

            Drive cDrive = pDrive as Drive;

            //request databse return relevant amplifier values
            string sqlText = string.Format(@" SELECT {0}
                                                FROM ((Amplifier INNER JOIN
                                                    AmpToDrive ON Amplifier.ID = AmpToDrive.AmplifierID) INNER JOIN
                                                    Drive ON AmpToDrive.DriveID = Drive.ID)
                                                WHERE ({1})", _SpecializedCtorArgs, cDrive.DriveIdentityQueryString);

            InitMembers(sqlText);

        }

        /// <summary>
        /// Constructor which requires using the amplifier product code and uses this id to lookup the object in order to populate the interface.
        /// </summary>
        /// <param name="amplifierID">Amplifier product code</param>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested amplifier or if a major problem interfacing with the database has occured.</exception>
        public Amplifier(ushort amplifierID)
        {
            string sqlText = string.Format(@"SELECT {0}
                                                FROM Amplifier
                                                WHERE (ProductCode = {1})", _CtorArgs, amplifierID);

            InitMembers(sqlText);
        }
        #endregion////CONSTRUCTORS

        /// <summary>
        /// Helper function which initializes the basic elements of the interface object. Supports multiple lookup methodologies.
        /// </summary>
        /// <param name="queryText">Query assumes to contain properly formatted information for lookup on the amplifier table.</param>
        /// <exception cref="InputException">Thrown if the query is empty or null.</exception>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested amplifier or if a major problem interfacing with the database has occured.</exception>
        private void InitMembers(string queryText)
        {
            InputValidator.ValidateText(queryText);

            bool success = Query.ExecuteReadTransaction(queryText, delegate(IDataReader reader)
            {
                try 
                {
                    _ProductCode = Convert.ToUInt16(reader[PRODUCT_CODE]);                    
                    _RatedCurrent = Convert.ToSingle(reader[RATED_CURRENT]);
                    _PeakCurrent = Convert.ToSingle(reader[PEAK_CURRENT]);
                    _CatalogNumber = Convert.ToString(reader[CATALOG_NO]);
                }
                catch (InvalidDataException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "Amplifier"), e);
                }
                catch (InvalidCastException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "Amplifier"), e);
                }
                catch (FormatException e)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "Amplifier"), e);
                }
            });

            if (false == success)
            {
                throw new ObjectCreationFailedException(String.Format("{0} constructor got empty results from database", "Amplifier"));
            }
        }

        /// <summary>
        /// Property requesting the product code
        /// </summary>
        public ushort ProductCode { get { return _ProductCode; } }


        /// <summary>
        /// Property requesting the amplifier's rated voltage.
        /// </summary>
        public float RatedVoltage { get { return _RatedVoltage; } }


        /// <summary>
        /// Property requesting the amplifier's rated current.
        /// </summary>
        public float RatedCurrent { get { return _RatedCurrent; } }


        /// <summary>
        /// Property requesting the amplifier's peak current
        /// </summary>
        public float PeakCurrent { get { return _PeakCurrent; } }

        /// <summary>
        /// Property requesting the amplifier's catalog number.
        /// </summary>
        public string CatalogNumber { get { return _CatalogNumber; } }
        #endregion///INTERFACE
    }
}
