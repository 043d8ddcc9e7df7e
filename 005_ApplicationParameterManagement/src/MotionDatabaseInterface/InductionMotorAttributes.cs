using System.Data;
using System.IO;

namespace MotionDatabaseInterface
{
    /// <summary>
    /// constructor for the induction motor attribute object that stores the database information on construction
    /// </summary>
    internal class InductionMotorAttributes
    {
        private const string FREQUENCY = "Frequency";
        private const string FLUX_CURRENT = "FluxCurrent";
        private const string STATOR_RES = "StatorResistance";
        private const string STATOR_LEAKAGE_REACTANCE = "StatorLeakageReactance";
        private const string MAG_REACTANCE = "MagnetizationReactance";
        private const string ROTOR_RES = "RotorResistance";
        private const string ROTOR_LEAKAGE_REACTANCE = "RotorLeakageReactance";

        private float _Frequency;
        private float _FluxCurrent;
        private float _StatorResistance;
        private float _StatorLeakageReactance;
        private float _MagnetizationReactance;
        private float _RotorResistance;
        private float _RotorLeakageReactance;
        private float _RatedTorqueOrForce;
        private float _TorqueOrForceConstant;


        /// <summary>
        /// constructor for the induction motor attribute
        /// queries the database for the attribute data to house in the object
        /// </summary>
        /// <param name="motorID"> motor id used to query the database </param>
        /// <param name="motorType"> motor type </param>
        /// <exception cref="ObjectCreationFailedException"> The construction of the object failed because either the database reading failed or the data provided from the database was wrong.</exception>
        public InductionMotorAttributes(uint motorID, MotorTypeEnum motorType)
        {
            string tableNamePrefix = MotorTableLookup.GetInductionMotorTableString(motorType);
            string torqueForce;
            string torqueForceConstant;

            if (MotorTypeEnum.INDUCTION_LINEAR == motorType)
            {
                torqueForce = "RatedForce";
                torqueForceConstant = "ForceConstant";
            }
            else
            {
                torqueForce = "RatedTorque";
                torqueForceConstant = "TorqueConstant";
            }

            string data = string.Format("SELECT {0}.{1}, {0}.{2},  {0}.{3}, {0}.{4}, {0}.{5}, {0}.{6}, {0}.{7}, {0}.{8}, {0}.{9}\r\n                                                FROM {0}\r\n                                                WHERE ({0}.MotorID = {10})", tableNamePrefix, FREQUENCY, FLUX_CURRENT, STATOR_RES, STATOR_LEAKAGE_REACTANCE, MAG_REACTANCE, ROTOR_RES, ROTOR_LEAKAGE_REACTANCE, torqueForce, torqueForceConstant, motorID);

            bool isReadSuccess = Query.ExecuteReadTransaction(data, (IDataReader reader) =>
            {
                try
                {
                    _Frequency = System.Convert.ToSingle(reader[FREQUENCY]);
                    _FluxCurrent = System.Convert.ToSingle(reader[FLUX_CURRENT]);
                    _StatorResistance = System.Convert.ToSingle(reader[STATOR_RES]);
                    _StatorLeakageReactance = System.Convert.ToSingle(reader[STATOR_LEAKAGE_REACTANCE]);
                    _MagnetizationReactance = System.Convert.ToSingle(reader[MAG_REACTANCE]);
                    _RotorResistance = System.Convert.ToSingle(reader[ROTOR_RES]);
                    _RotorLeakageReactance = System.Convert.ToSingle(reader[ROTOR_LEAKAGE_REACTANCE]);
                    _RatedTorqueOrForce = System.Convert.ToSingle(reader[torqueForce]);
                    _TorqueOrForceConstant = System.Convert.ToSingle(reader[torqueForceConstant]);
                }
                catch (InvalidDataException except)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", nameof(InductionMotorAttributes)), except);
                }
                catch (System.InvalidCastException except)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", nameof(InductionMotorAttributes)), except);
                }
                catch (System.FormatException except)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", nameof(InductionMotorAttributes)), except);
                }
            }
            );

            if (isReadSuccess == false)
            {
                throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", nameof(InductionMotorAttributes)));
            }

        }

        /// <summary>
        /// Getter method for the frequency property
        /// </summary>
        public float Frequency
        {
            get { return _Frequency; }
        }

        /// <summary>
        /// Getter method for the flux current property
        /// </summary>
        public float FluxCurrent
        {
            get { return _FluxCurrent; }
        }

        /// <summary>
        /// Getter method for the Stator Resistance property
        /// </summary>
        public float StatorResistance
        {
            get { return _StatorResistance; }
        }

        /// <summary>
        /// Getter method for the Stator Leakage property
        /// </summary>
        public float StatorLeakageReactance
        {
            get { return _StatorLeakageReactance; }
        }

        /// <summary>
        /// Getter method for the Magnetization Reactance property
        /// </summary>
        public float MagnetizationReactance
        {
            get { return _MagnetizationReactance; }
        }

        /// <summary>
        /// Getter method for the Rotor Resistance property
        /// </summary>
        public float RotorResistance
        {
            get { return _RotorResistance; }
        }

        /// <summary>
        /// Getter method for the Rotor Leakage Reactance property
        /// </summary>
        public float RotorLeakageReactance
        {
            get { return _RotorLeakageReactance; }
        }

        /// <summary>
        /// Getter method for the Rated Torque/Force property
        /// </summary>
        public float RatedTorqueOrForce
        {
            get { return _RatedTorqueOrForce; }
        }

        /// <summary>
        /// Getter method for the Torque/Force Constant property
        /// </summary>
        public float TorqueOrForceConstant
        {
            get { return _TorqueOrForceConstant; }
        }
    }
}
