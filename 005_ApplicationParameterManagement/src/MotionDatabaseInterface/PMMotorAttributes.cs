/*
 * Loads one row of permanent-magnet motor data for a motor ID and exposes it through read-only
 * getters. The constructor maps the motor type to a table name, then a first switch chooses which
 * columns go into the SELECT, and a second switch inside the reader callback converts those same
 * columns into the fields. The callback writes straight into this object's fields. Any field the
 * chosen type does not read keeps its default: 0, false, or an array of eight zeros. Conversion
 * failures become ObjectCreationFailedException, and so does a false result from
 * Query.ExecuteReadTransaction.
 */
using System.Data;
using System.IO;

namespace MotionDatabaseInterface
{
    /// <summary>
    /// constructor for the pm motor attribute object that stores the database information on construction
    /// </summary>
    internal class PMMotorAttributes
    {
        /// <summary>
        /// constant strings for data retireval
        /// </summary>
        private const string RESISTANCE = "Resistance";
        private const string INDUCTANCE = "Inductance";
        private const string LDINDUCTANCE = "LdInductance";
        private const string LQINDUCTANCE = "LqInductance";
        /// <summary>
        /// The flux saturation names are bases: the query and the reader both append "1" to "8" to
        /// them, so the table must have eight numbered columns for each base.
        /// </summary>
        private const string FLUX_SATURATION = "FluxSaturation";
        private const string LDFLUX_SATURATION = "LdFluxSaturation";
        private const string LQFLUX_SATURATION = "LqFluxSaturation";
        private const string VOLTAGE_CONST = "VoltageConstant";
        private const string FACTORY_ALIGNED = "FactoryAligned";
        private const string COMMUTATION_OFFSET = "CommutationOffset";

        /// <summary>
        /// member data
        /// </summary>
        private float _Resistance;
        private float _Inductance;
        private float _LdInductance;
        private float _LqInductance;
        private float _LdFluxSaturation;
        /// <summary>
        /// Both arrays are allocated with eight elements up front, and index 0 to 7 holds column
        /// suffix 1 to 8. The getters hand out these same array instances, so a caller writing into
        /// the returned array changes this object's data. LdFluxSaturation, by contrast, is a
        /// single value.
        /// </summary>
        private float[] _FluxSaturation = new float[8];
        private float[] _LqFluxSaturation = new float[8];
        private float _RatedTorqueOrForce;
        private float _TorqueOrForceConstant;
        private float _VoltageConstant;
        private bool _FactoryAligned;
        private float _CommutationOffset;

        /// <summary>
        /// constructor for the pm motor attribute
        /// queries the database for the attribute data to house in the object
        /// </summary>
        /// <param name="motorID"> motor id used to query the database </param>
        /// <param name="motorType"> motor type </param>
        /// <exception cref="ObjectCreationFailedException"> The construction of the object failed because either the database reading failed or the data provided from the database was wrong.</exception>
        public PMMotorAttributes(uint motorID, MotorTypeEnum motorType)
        {
            // GetPMMotorTableString throws ArgumentException for any type other than the five PM
            // types, so an induction type fails here, before any query is built. That exception is
            // not wrapped in ObjectCreationFailedException.
            string tableName = MotorTableLookup.GetPMMotorTableString(motorType);
            // Every fragment starts empty so that the placeholders a motor type does not use add
            // nothing to the SELECT. Only the first selected column lacks a leading ", ", which
            // keeps the column list valid.
            string resistance = "";
            string inductance = "";
            string fluxSaturation = "";
            string torqueForce = "";
            string torqueForceConst = "";
            string voltageConst = "";
            string factoryAligned = "";
            string commutationOffset = "";
            string ldInduct = "";
            string ldfluxSaturation = "";


            switch (motorType)
            {
                // Interior PM puts LqInductance in the inductance slot and the Lq flux columns in
                // the flux slot, and adds the Ld columns at the end. Its Inductance and
                // FluxSaturation fields are therefore never filled and stay 0.
                case MotorTypeEnum.INTERIOR_PM_ROTARY:
                    {
                        resistance = tableName + "." + RESISTANCE;
                        inductance = ", " + tableName + "." + LQINDUCTANCE;
                        // Expands to eight qualified columns, LqFluxSaturation1 through
                        // LqFluxSaturation8, separated by commas.
                        fluxSaturation = ", " + tableName + "." + LQFLUX_SATURATION + "1, " + tableName + "." + LQFLUX_SATURATION + "2, " + tableName + "." + LQFLUX_SATURATION + "3, " + tableName + "." + LQFLUX_SATURATION + "4, " + tableName + "." + LQFLUX_SATURATION + "5, " + tableName + "." + LQFLUX_SATURATION + "6, " + tableName + "." + LQFLUX_SATURATION + "7, " + tableName + "." + LQFLUX_SATURATION + "8";
                        torqueForce = ", " + tableName + ".RatedTorque";
                        torqueForceConst = ", " + tableName + ".TorqueConstant";
                        voltageConst = ", " + tableName + "." + VOLTAGE_CONST;
                        factoryAligned = ", " + tableName + "." + FACTORY_ALIGNED;
                        commutationOffset = ", " + tableName + "." + COMMUTATION_OFFSET;
                        ldInduct = ", " + tableName + "." + LDINDUCTANCE;
                        ldfluxSaturation = ", " + tableName + "." + LDFLUX_SATURATION;
                        break;
                    }
                case MotorTypeEnum.PM_ROTARY:
                    {
                        resistance = tableName + "." + RESISTANCE;
                        inductance = ", " + tableName + "." + INDUCTANCE;
                        fluxSaturation = ", " + tableName + "." + FLUX_SATURATION + "1, " + tableName + "." + FLUX_SATURATION + "2, " + tableName + "." + FLUX_SATURATION + "3, " + tableName + "." + FLUX_SATURATION + "4, " + tableName + "." + FLUX_SATURATION + "5, " + tableName + "." + FLUX_SATURATION + "6, " + tableName + "." + FLUX_SATURATION + "7, " + tableName + "." + FLUX_SATURATION + "8";
                        torqueForce = ", " + tableName + ".RatedTorque";
                        torqueForceConst = ", " + tableName + ".TorqueConstant";
                        voltageConst = ", " + tableName + "." + VOLTAGE_CONST;
                        factoryAligned = ", " + tableName + "." + FACTORY_ALIGNED;
                        commutationOffset = ", " + tableName + "." + COMMUTATION_OFFSET; 
                        break;
                    }
                // Linear types name the rated and constant columns RatedForce and ForceConstant,
                // where rotary types use RatedTorque and TorqueConstant. Both land in the same
                // fields.
                case MotorTypeEnum.PM_LINEAR:
                    {
                        resistance = tableName + "." + RESISTANCE;
                        inductance = ", " + tableName + "." + INDUCTANCE;
                        fluxSaturation = ", " + tableName + "." + FLUX_SATURATION + "1, " + tableName + "." + FLUX_SATURATION + "2, " + tableName + "." + FLUX_SATURATION + "3, " + tableName + "." + FLUX_SATURATION + "4, " + tableName + "." + FLUX_SATURATION + "5, " + tableName + "." + FLUX_SATURATION + "6, " + tableName + "." + FLUX_SATURATION + "7, " + tableName + "." + FLUX_SATURATION + "8";
                        torqueForce = ", " + tableName + ".RatedForce";
                        torqueForceConst = ", " + tableName + ".ForceConstant";
                        voltageConst = ", " + tableName + "." + VOLTAGE_CONST;
                        factoryAligned = ", " + tableName + "." + FACTORY_ALIGNED;
                        commutationOffset = ", " + tableName + "." + COMMUTATION_OFFSET;
                        break;
                    }
                // Resistance and inductance are not selected for the mover, so the flux list comes
                // first in the SELECT and gets no leading comma. If a column is added ahead of it,
                // a comma must be added here as well.
                case MotorTypeEnum.PM_LINEAR_MOVER:
                    {
                        fluxSaturation = tableName + "." + FLUX_SATURATION + "1, " + tableName + "." + FLUX_SATURATION + "2, " + tableName + "." + FLUX_SATURATION + "3, " + tableName + "." + FLUX_SATURATION + "4, " + tableName + "." + FLUX_SATURATION + "5, " + tableName + "." + FLUX_SATURATION + "6, " + tableName + "." + FLUX_SATURATION + "7, " + tableName + "." + FLUX_SATURATION + "8";
                        torqueForce = ", " + tableName + ".RatedForce";
                        torqueForceConst = ", " + tableName + ".ForceConstant";
                        voltageConst = ", " + tableName + "." + VOLTAGE_CONST;
                        break;
                    }
                // The section type selects only resistance and inductance. Flux, rated, constant,
                // alignment and offset values all keep their defaults.
                case MotorTypeEnum.PM_LINEAR_SECTION:
                    {
                        resistance = tableName + "." + RESISTANCE;
                        inductance = ", " + tableName + "." + INDUCTANCE;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            // Slot {0} is the table, {1} to {10} are the fragments, and {11} is the ID. For
            // example, PM_LINEAR_SECTION with motorID 7 gives "SELECT
            // PMLinearSectionMotor.Resistance , PMLinearSectionMotor.Inductance" followed by blank
            // slots, then "FROM PMLinearSectionMotor WHERE (PMLinearSectionMotor.MotorID = 7)".
            // The extra spaces from the empty slots do no harm. motorID is a uint, so only digits
            // are inserted.
            string data = string.Format("SELECT {1} {2} {3} {4} {5} {6} {7} {8} {9} {10}\r\n                                            FROM {0}\r\n                                            WHERE ({0}.MotorID = {11})", tableName, resistance, inductance, fluxSaturation, torqueForce, torqueForceConst, voltageConst, factoryAligned, commutationOffset, ldInduct, ldfluxSaturation, motorID);

            // The lambda reads columns by their bare names without the table prefix. Its writes go
            // into this instance's fields, so the values are set once the call returns.
            bool isReadSuccess = Query.ExecuteReadTransaction(data, (IDataReader reader) =>
            {
                try
                {

                    // This switch must select exactly the same columns as the query switch above.
                    // Reading a name that was not selected makes the reader's name indexer fail,
                    // and that failure is caught below only as IndexOutOfRangeException.
                    switch (motorType)
                    {
                        case MotorTypeEnum.INTERIOR_PM_ROTARY:
                            {
                                // Convert.ToSingle throws InvalidCastException on DBNull.Value, so
                                // any NULL column makes construction fail instead of reading as 0.
                                _Resistance = System.Convert.ToSingle(reader[RESISTANCE]);
                                _LqInductance = System.Convert.ToSingle(reader[LQINDUCTANCE]);
                                _LqFluxSaturation[0] = System.Convert.ToSingle(reader[LQFLUX_SATURATION + "1"]);
                                _LqFluxSaturation[1] = System.Convert.ToSingle(reader[LQFLUX_SATURATION + "2"]);
                                _LqFluxSaturation[2] = System.Convert.ToSingle(reader[LQFLUX_SATURATION + "3"]);
                                _LqFluxSaturation[3] = System.Convert.ToSingle(reader[LQFLUX_SATURATION + "4"]);
                                _LqFluxSaturation[4] = System.Convert.ToSingle(reader[LQFLUX_SATURATION + "5"]);
                                _LqFluxSaturation[5] = System.Convert.ToSingle(reader[LQFLUX_SATURATION + "6"]);
                                _LqFluxSaturation[6] = System.Convert.ToSingle(reader[LQFLUX_SATURATION + "7"]);
                                _LqFluxSaturation[7] = System.Convert.ToSingle(reader[LQFLUX_SATURATION + "8"]);
                                _RatedTorqueOrForce = System.Convert.ToSingle(reader["RatedTorque"]);
                                _TorqueOrForceConstant = System.Convert.ToSingle(reader["TorqueConstant"]);
                                _VoltageConstant = System.Convert.ToSingle(reader[VOLTAGE_CONST]);
                                // Convert.ToBoolean maps a numeric value to true when it is
                                // nonzero, and accepts the strings "True" and "False". Any other
                                // string throws FormatException, which is caught below.
                                _FactoryAligned = System.Convert.ToBoolean(reader[FACTORY_ALIGNED]);
                                _CommutationOffset = System.Convert.ToSingle(reader[COMMUTATION_OFFSET]);
                                // The Ld values are read last, matching their position at the end
                                // of the SELECT. Each read is by name, though, so the order is not
                                // required.
                                _LdInductance = System.Convert.ToSingle(reader[LDINDUCTANCE]);
                                _LdFluxSaturation = System.Convert.ToSingle(reader[LDFLUX_SATURATION]);
                                break;
                            }
                        case MotorTypeEnum.PM_ROTARY:
                            {
                                _Resistance = System.Convert.ToSingle(reader[RESISTANCE]);
                                _Inductance = System.Convert.ToSingle(reader[INDUCTANCE]);
                                _FluxSaturation[0] = System.Convert.ToSingle(reader[FLUX_SATURATION + "1"]);
                                _FluxSaturation[1] = System.Convert.ToSingle(reader[FLUX_SATURATION + "2"]);
                                _FluxSaturation[2] = System.Convert.ToSingle(reader[FLUX_SATURATION + "3"]);
                                _FluxSaturation[3] = System.Convert.ToSingle(reader[FLUX_SATURATION + "4"]);
                                _FluxSaturation[4] = System.Convert.ToSingle(reader[FLUX_SATURATION + "5"]);
                                _FluxSaturation[5] = System.Convert.ToSingle(reader[FLUX_SATURATION + "6"]);
                                _FluxSaturation[6] = System.Convert.ToSingle(reader[FLUX_SATURATION + "7"]);
                                _FluxSaturation[7] = System.Convert.ToSingle(reader[FLUX_SATURATION + "8"]);
                                _RatedTorqueOrForce = System.Convert.ToSingle(reader["RatedTorque"]);
                                _TorqueOrForceConstant = System.Convert.ToSingle(reader["TorqueConstant"]);
                                _VoltageConstant = System.Convert.ToSingle(reader[VOLTAGE_CONST]);
                                _FactoryAligned = System.Convert.ToBoolean(reader[FACTORY_ALIGNED]);
                                _CommutationOffset = System.Convert.ToSingle(reader[COMMUTATION_OFFSET]);
                                break;
                            }
                        case MotorTypeEnum.PM_LINEAR:
                            {
                                _Resistance = System.Convert.ToSingle(reader[RESISTANCE]);
                                _Inductance = System.Convert.ToSingle(reader[INDUCTANCE]);
                                _FluxSaturation[0] = System.Convert.ToSingle(reader[FLUX_SATURATION + "1"]);
                                _FluxSaturation[1] = System.Convert.ToSingle(reader[FLUX_SATURATION + "2"]);
                                _FluxSaturation[2] = System.Convert.ToSingle(reader[FLUX_SATURATION + "3"]);
                                _FluxSaturation[3] = System.Convert.ToSingle(reader[FLUX_SATURATION + "4"]);
                                _FluxSaturation[4] = System.Convert.ToSingle(reader[FLUX_SATURATION + "5"]);
                                _FluxSaturation[5] = System.Convert.ToSingle(reader[FLUX_SATURATION + "6"]);
                                _FluxSaturation[6] = System.Convert.ToSingle(reader[FLUX_SATURATION + "7"]);
                                _FluxSaturation[7] = System.Convert.ToSingle(reader[FLUX_SATURATION + "8"]);
                                _RatedTorqueOrForce = System.Convert.ToSingle(reader["RatedForce"]);
                                _TorqueOrForceConstant = System.Convert.ToSingle(reader["ForceConstant"]);
                                _VoltageConstant = System.Convert.ToSingle(reader[VOLTAGE_CONST]);
                                _FactoryAligned = System.Convert.ToBoolean(reader[FACTORY_ALIGNED]);
                                _CommutationOffset = System.Convert.ToSingle(reader[COMMUTATION_OFFSET]);
                                break;
                            }
                        // The mover reads only flux, rated force, force constant and voltage
                        // constant. Resistance, inductance, FactoryAligned and CommutationOffset
                        // stay at their defaults.
                        case MotorTypeEnum.PM_LINEAR_MOVER:
                            {
                                _FluxSaturation[0] = System.Convert.ToSingle(reader[FLUX_SATURATION + "1"]);
                                _FluxSaturation[1] = System.Convert.ToSingle(reader[FLUX_SATURATION + "2"]);
                                _FluxSaturation[2] = System.Convert.ToSingle(reader[FLUX_SATURATION + "3"]);
                                _FluxSaturation[3] = System.Convert.ToSingle(reader[FLUX_SATURATION + "4"]);
                                _FluxSaturation[4] = System.Convert.ToSingle(reader[FLUX_SATURATION + "5"]);
                                _FluxSaturation[5] = System.Convert.ToSingle(reader[FLUX_SATURATION + "6"]);
                                _FluxSaturation[6] = System.Convert.ToSingle(reader[FLUX_SATURATION + "7"]);
                                _FluxSaturation[7] = System.Convert.ToSingle(reader[FLUX_SATURATION + "8"]);
                                _RatedTorqueOrForce = System.Convert.ToSingle(reader["RatedForce"]);
                                _TorqueOrForceConstant = System.Convert.ToSingle(reader["ForceConstant"]);
                                _VoltageConstant = System.Convert.ToSingle(reader[VOLTAGE_CONST]);
                                break;
                            }
                        // Only the two columns that the section query selected are read here.
                        case MotorTypeEnum.PM_LINEAR_SECTION:
                            {
                                _Resistance = System.Convert.ToSingle(reader[RESISTANCE]);
                                _Inductance = System.Convert.ToSingle(reader[INDUCTANCE]);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                catch (System.Exception except) when (except is InvalidDataException || except is System.InvalidCastException || except is System.FormatException || except is System.IndexOutOfRangeException)
                {
                    // The filter lets only these four exception types through, and each is
                    // rewrapped with the original kept as the inner exception. Any other exception
                    // from the callback passes up unchanged.
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", nameof(PMMotorAttributes)), except);
                }
            }
            );

            // A false result is reported as empty results and fails construction. On this path
            // none of the fields has been set from the database.
            if (isReadSuccess == false)
            {
                throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", nameof(PMMotorAttributes)));
            }

        }

        /// <summary>
        /// Getter method for the Resistance property
        /// </summary>
        public float Resistance
        {
            // Stays 0 for PM_LINEAR_MOVER, whose query does not select Resistance.
            get { return _Resistance; }
        }

        /// <summary>
        /// Getter method for the Inductance property
        /// </summary>
        public float Inductance
        {
            // Holds a value only for PM_ROTARY, PM_LINEAR and PM_LINEAR_SECTION. Interior PM keeps
            // its q-axis inductance in LqInductance instead, so this stays 0 for it.
            get { return _Inductance; }
        }

        /// <summary>
        /// Getter method for the LdInductance property
        /// </summary>
        public float LdInductance
        {
            // Filled only for INTERIOR_PM_ROTARY, and 0 for every other type.
            get { return _LdInductance; }
        }

        /// <summary>
        /// Getter method for the LqInductance property
        /// </summary>
        public float LqInductance
        {
            // Filled only for INTERIOR_PM_ROTARY, where it takes the place of Inductance.
            get { return _LqInductance; }
        }

        /// <summary>
        /// Getter method for the LdFluxSaturation property
        /// </summary>
        public float LdFluxSaturation
        {
            // Filled only for INTERIOR_PM_ROTARY from the single LdFluxSaturation column, and 0
            // for every other type.
            get { return _LdFluxSaturation; }
        }

        /// <summary>
        /// Getter method for the FluxSaturation property
        /// </summary>
        public float[] FluxSaturation
        {
            // Returns the live eight-element array. All eight are zeros for INTERIOR_PM_ROTARY and
            // PM_LINEAR_SECTION, because those types fill no FluxSaturation columns.
            get { return _FluxSaturation; }
        }

        /// <summary>
        /// Getter method for the LqFluxSaturation property
        /// </summary>
        public float[] LqFluxSaturation
        {
            // Returns the live eight-element array. It is filled only for INTERIOR_PM_ROTARY and
            // holds eight zeros otherwise.
            get { return _LqFluxSaturation; }
        }

        /// <summary>
        /// Getter method for the Rated Torque/Force property
        /// </summary>
        public float RatedTorqueOrForce
        {
            // Comes from RatedTorque for rotary types and RatedForce for linear types, and stays 0
            // for PM_LINEAR_SECTION.
            get { return _RatedTorqueOrForce; }
        }

        /// <summary>
        /// Getter method for the Torque/Force Constant property
        /// </summary>
        public float TorqueOrForceConstant
        {
            // Comes from TorqueConstant for rotary types and ForceConstant for linear types, and
            // stays 0 for PM_LINEAR_SECTION.
            get { return _TorqueOrForceConstant; }
        }

        /// <summary>
        /// Getter method for the Voltage Constant property
        /// </summary>
        public float VoltageConstant
        {
            // Read for every type except PM_LINEAR_SECTION, where it stays 0.
            get { return _VoltageConstant; }
        }

        /// <summary>
        /// Getter method for the FactoryAligned property
        /// </summary>
        public bool FactoryAligned
        {
            // Stays false for PM_LINEAR_MOVER and PM_LINEAR_SECTION, because their queries do not
            // select FactoryAligned.
            get { return _FactoryAligned; }
        }

        /// <summary>
        /// Getter method for the CommutationOffset property
        /// </summary>
        public float CommutationOffset
        {
            // Stays 0 for PM_LINEAR_MOVER and PM_LINEAR_SECTION, because neither query selects
            // CommutationOffset.
            get { return _CommutationOffset; }
        }
    }
}
