/*
 * Looks up a motor's load transmission revolutions and exposes input revolutions divided by output
 * revolutions as the scaling factor. Either constructor builds a WHERE condition on the Motor
 * table and hands it to InitMembers. InitMembers joins Motor to Load and reads the first matching
 * row through Query.ExecuteReadTransaction. It throws ObjectCreationFailedException when no row
 * matches or when the output count is zero.
 */
using System;
using System.IO;
using System.Data;

namespace MotionDatabaseInterface
{
    class GearRatioScalingStrategy : AScalingStrategy
    {
        const string TRANSMISSION_IN_REVS = "TransmissionInputRevs";
        const string TRANSMISSION_OUT_REVS = "TransmissionOutputRevs";
        /// <summary>
        /// A field initializer, so it is set before either constructor body calls InitMembers.
        /// </summary>
        string _Sources = string.Format("Load.{0}, Load.{1} ", TRANSMISSION_IN_REVS, TRANSMISSION_OUT_REVS);

        float _TransmissionInputRevs = 1;
        float _TransmissionOutputRevs = 1;
        float _GearRatio = 1;

        public GearRatioScalingStrategy(string motorCatalogNumber)
        {
            InputValidator.ValidateText(motorCatalogNumber);

            // Single quotes are doubled for the SQL literal, so the catalog number AB'1 becomes
            // 'AB''1'.
            string keyConditional = "Motor.CatalogNumber = '" + motorCatalogNumber.Replace("'", "''") + "'"; 
            InitMembers(keyConditional);
        }

        public GearRatioScalingStrategy(uint motorID)
        {
            string keyConditional = "Motor.ID = " + motorID.ToString();
            InitMembers(keyConditional);
        }

        private void InitMembers(string keyConditional)
        {
            InputValidator.ValidateText(keyConditional);
            string queryText = string.Format(@"SELECT {0}
                                                FROM (Motor INNER JOIN
                                                    Load ON Motor.LoadID = Load.ID)
                                                WHERE ({1})", _Sources, keyConditional);

            bool foundScalingFactor = Query.ExecuteReadTransaction(queryText, delegate(IDataReader reader)
            {
                try
                {
                    _TransmissionInputRevs = Convert.ToSingle(reader[TRANSMISSION_IN_REVS]);
                    _TransmissionOutputRevs = Convert.ToSingle(reader[TRANSMISSION_OUT_REVS]);
                }
                catch (Exception e) when (e is InvalidDataException || e is InvalidCastException || e is FormatException)
                {
                    throw new ObjectCreationFailedException(string.Format(ProjectStrings.CTOR_INVALID, "ScalingStrategy"), e);
                }
            });

            if (!foundScalingFactor)
            {
                throw new ObjectCreationFailedException(string.Format(ProjectStrings.CTOR_EMPTY, "ScalingStrategy"));
            }

            // Example: 10 input revolutions and 2 output revolutions give a ratio of 5. An output
            // of 0 would divide to infinity or NaN, so construction fails instead and the default
            // of 1 is never exposed.
            if (0 != _TransmissionOutputRevs)
            {
                // We want the gear ratio to be the amount of input revolutions per output revolutions
                _GearRatio = _TransmissionInputRevs / _TransmissionOutputRevs;
            }
            else
            {
                throw new ObjectCreationFailedException(ProjectStrings.GEAR_RATIO_NAN);
            }
        }

        #region AScalingStrategy Members
        public override float ScalingFactor
        {
            get { return _GearRatio; }
        }
        #endregion
    }
}
