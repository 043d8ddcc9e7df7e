/*
 * Reads the mechanical load data for one motor, found by its catalog number, by joining the Load
 * and Motor tables, and exposes the values as read-only properties. The constructor validates the
 * catalog number, builds the SQL text and passes a reader callback to
 * Query.ExecuteReadTransaction, which copies the columns into fields. Construction throws
 * ObjectCreationFailedException when no row is found or a column cannot be converted.
 */
using System.Data;
using System.IO;
using System;

namespace MotionDatabaseInterface
{
    internal class Load 
        : ILoad
    {
        const string NAME = "Name";
        const string TRANSMISSION_IN = "TransmissionInputRevs";
        const string TRANMISSION_OUT = "TransmissionOutputRevs";
        const string LEAD = "Lead";
        const string LOAD_RATIO = "LoadRatio";

        string _Name;
        uint _TransmissionInputRevs;
        uint _TransmissionOutputRevs;
        float _Lead;
        float _LoadRatio;

        /// <summary>
        /// The SELECT column list, each column qualified with the Load table and built from the
        /// same constants the callback uses to read the row.
        /// </summary>
        string _Sources = string.Format("Load.{0}, Load.{1}, Load.{2}, Load.{3}, Load.{4}",
            NAME, TRANSMISSION_IN, TRANMISSION_OUT, LEAD, LOAD_RATIO);

        public Load(string motorCatalogNumber)
        {
            InputValidator.ValidateText(motorCatalogNumber);

            // Single quotes are doubled so the catalog number stays inside the SQL string literal,
            // for example AB'1 becomes AB''1.
            string queryString = string.Format(" SELECT {0}\r\n" +
                 @"                                                FROM (Load INNER JOIN
                                                    Motor ON Load.ID = Motor.LoadID)
                                                WHERE (Motor.CatalogNumber = '{1}')",
                _Sources,
                motorCatalogNumber == null ? null : motorCatalogNumber.Replace("'", "''"));

            // A false result means no row came back, which the check below turns into an
            // exception.
            bool found = Query.ExecuteReadTransaction(queryString,
               delegate(IDataReader reader)
               {
                   try
                   {
                       _Name = Convert.ToString(reader[NAME]);
                       _TransmissionInputRevs = Convert.ToUInt32(reader[TRANSMISSION_IN]);
                       _TransmissionOutputRevs = Convert.ToUInt32(reader[TRANMISSION_OUT]);
                       _Lead = Convert.ToSingle(reader[LEAD]);
                       _LoadRatio = Convert.ToSingle(reader[LOAD_RATIO]);
                   }
                  catch (Exception inner) when (inner is InvalidDataException || inner is InvalidCastException || inner is FormatException)
                   {
                       // Only data, cast and format errors are wrapped here, and any other
                       // exception passes through unchanged.
                       throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "Load"),
                                 inner);
                   }
               });

            if (!found) 
            { 
                throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", 
                      "Load"));
            }
        }
        
        public string Name
        {
            get { return _Name; }
        }

        public uint TransmissionInputRevs
        {
            get{return _TransmissionInputRevs;}
        }

        public uint TransmissionOutputRevs
        {
            get { return _TransmissionOutputRevs; }
        }

        public float Lead
        {
            get { return _Lead; }
        }

        public float LoadRatio
        {
            get { return _LoadRatio; }
        }
    }
}
