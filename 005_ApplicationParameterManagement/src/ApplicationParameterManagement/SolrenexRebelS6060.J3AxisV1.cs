/*
 * Builds one fixed, read-only description of a single catalog entry and hands it back as a
 * repository record. Four integer constants and strings identify the entry. Four integer arrays
 * are wrapped in an AccessBits object. A list of typed attribute objects, each pairing a numeric
 * attribute ID with a default value, is filled in a fixed order. All of it is then passed to one
 * AxisRepositoryRecord constructor. Every call allocates new arrays, a new list and a new record,
 * so no state is shared between calls or with other members.
 */
using System;
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    /// <summary>
    /// Repository that stores Attribute information for Solrenex_RebelS6_060_J3 V1 2198-D006-ERS3 with Catalog Number 13.
    /// </summary>
    public partial class SolrenexRebelS6060 : ARepositoryTable
    {
        #region Solrenex_RebelS6_060_J3 (Ver : 1 Cat No 13)
        /// <summary>
        /// Takes no input and touches no fields, so the result depends only on the literals below.
        /// Each call builds a complete new AxisRepositoryRecord, so a caller that changes the
        /// returned arrays or attributes does not affect later calls.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060_J3_V1_2198_D006_ERS3_13()
        {
            // The two strings and two integers are passed to the record constructor at the end in
            // a different order from the one declared here. Because catNoName and pcbbName are
            // both strings, and catNoNum and catNoRev are both ints, swapping them there would
            // still compile.
            const string catNoName = "Solrenex_RebelS6_060_J3";
            const int catNoRev = 1;
            const string pcbbName = "2198-D006-ERS3";
            const int catNoNum = 13;
            // The first of four int arrays handed to AccessBits. This one and bitAccessSingleRead
            // hold 5 values each, while bitAccessSingleWrite and bitAccessBlock hold 20 each. Any
            // change to an array's length should be checked against how AccessBits reads it.
            int[] bitAccessRange = new int[] {
                6687,   	33560064,	  1024,	536741248,	    926 };
            // Negative literals here and in the next two arrays are ordinary signed 32-bit ints.
            // Whatever the values encode, they must be copied exactly as written, sign included.
            int[] bitAccessSingleRead = new int[] {
            -134217729, 	822058943,-268435969,	   28671,	      0};
            // 20 values laid out as 7, 7 and 6 per source line. The trailing run of zeros is part
            // of the 20 and is not padding added by the language.
            int[] bitAccessSingleWrite = new int[] {
            -1073741822,   1047679,-83738752,	536856831,  67633792,-564133888,-1914560537,
             1056968450,-16266776,        -1, -33554433,         14,      -512,         -1,
                     -1,         7,         0,         0,         0,         0};
            // Also 20 values, 8, 8 and 4 per line. The last nine are zero.
            int[] bitAccessBlock = new int[] {
              229488,-8652946,-739245965,	1182080,	260046992,	    42863,	  7936,	805562363,
             1327112,1048400,2082815,	      0,    	      0,	        0,	      0,          0,
                   0,	    0,	      0,	      0 };

            // Arguments are positional and all four have the same int[] type, so the order range,
            // single read, single write, block is kept only by this call. A swap would compile
            // without any warning.
            AccessBits bitAccess = new AccessBits(bitAccessRange, bitAccessSingleRead, bitAccessSingleWrite, bitAccessBlock);

            // The list keeps insertion order, and ToArray at the end copies it in that order. The
            // attributes therefore reach the record in exactly the sequence of the Add calls
            // below, which is not sorted by attribute ID.
            List<ICIPAttribute> attributeList = new List<ICIPAttribute>();
            // The first constructor argument is the attribute ID and the second is its value. The
            // text after // is not compiled, so only the two arguments are stored. Here the value
            // 2 equals 1 << 1, which sets only bit 1, matching the bit named in the note.
            attributeList.Add(new CIPAttributeUSINT(30, 2));//2,AXIS_FORCE_CONTROL_STATUS (bits 1:Actual torque mode active)
            attributeList.Add(new CIPAttributeUSINT(31, 2));//2,AXIS_OPERATOR_CONTROL_STATUS (bits 1:Programmatic direction control represents CCW)
            attributeList.Add(new CIPAttributeUSINT(1313, 0));//0,FAULT_ACTION_OVERRIDE_MODE
            attributeList.Add(new CIPAttributeSTRING(251, "<none>"));//<none>,AXIS_MODEL_NUMBER
            attributeList.Add(new CIPAttributeUSINT(1413, 8));//8,AXIS_FAULT_PHYSICAL_SOURCE
            attributeList.Add(new CIPAttributeUSINT(1315, 1));//1,FAULT_ACTION_LOGGING_ENABLE
            attributeList.Add(new CIPAttributeUSINT(45, 0));//0,AXIS_STATUS_CONTROLLING_AXIS_INSTANCE
            // The CIPAttribute subclass chosen on each line fixes the value's type. This entry
            // uses REAL with a float literal, while the scale two lines down uses DINT with an
            // integer literal of the same magnitude. Changing the class changes the stored type,
            // not just the number.
            attributeList.Add(new CIPAttributeREAL(82, 1000000F));//1000000,LOAD_POSITION_SCALE
            attributeList.Add(new CIPAttributeSTRING(80, "mm"));//mm,LOAD_POSITION_UNITS
            attributeList.Add(new CIPAttributeREAL(81, 0.25F));//0.25,LOAD_POSITION_CONVERSION_CONSTANT
            attributeList.Add(new CIPAttributeDINT(84, 1000000));//1000000,LOAD_VELOCITY_SCALE
            attributeList.Add(new CIPAttributeUSINT(85, 1));//1,LOAD_VELOCITY_CONVERSION_TYPE (rps)
            attributeList.Add(new CIPAttributeUSINT(86, 1));//1,LOAD_ACCELERATION_CONVERSION_TYPE (rps2)
            attributeList.Add(new CIPAttributeUSINT(87, 0));//0,LOAD_TORQUE_CONVERSION_TYPE (Nm)
            // DWORD, WORD, BYTE, UINT, UDINT, DINT and USINT each have their own class here. A new
            // entry has to use the class matching the attribute's type, because the literal alone
            // does not decide it.
            attributeList.Add(new CIPAttributeDWORD(88, 0));//0,TORQUE_FORCE_SCALE
            // IDs 89 and 94 carry the same name in their trailing notes and both hold -150F. They
            // are still two separate attributes, because the stored key is the first argument and
            // not the note.
            attributeList.Add(new CIPAttributeREAL(89, -150F));//-150.0,POSITION_LIMIT_NEGATIVE_HARDWARE
            attributeList.Add(new CIPAttributeREAL(90, 0F));//0,POSITION_LIMIT_NEGATIVE_SOFTWARE
            attributeList.Add(new CIPAttributeREAL(112, 0F));//0,ENCODER_POSITION_LOW_PART_SCALING
            attributeList.Add(new CIPAttributeREAL(113, 0F));//0,ENCODER_POSITION_HIGH_PART_SCALING
            // Float literals keep about seven significant digits. 1133.33325F is shown as 1133.33
            // in the note, and near 22 the gap between adjacent floats is about 1.9e-6, so a
            // change only in the last written digit of 22.4149418F on a later line may leave the
            // stored value unchanged.
            attributeList.Add(new CIPAttributeREAL(114, 1133.33325F));//1133.33,ENCODER_VELOCITY_SCALING
            attributeList.Add(new CIPAttributeREAL(115, 4000F));//4000,DRIVE_POSITION_SCALING
            attributeList.Add(new CIPAttributeREAL(116, 4000F));//4000,DRIVE_VELOCITY_SCALING
            attributeList.Add(new CIPAttributeUSINT(117, 0));//0,DRIVE_FEEDBACK_MODE
            // DWORD value 1 is 1 << 0, so only bit 0 is set, as the note says.
            attributeList.Add(new CIPAttributeDWORD(21, 1));//1,AXIS_SET_POINT_STATUS (bits 0: Fixed punch set)
            attributeList.Add(new CIPAttributeREAL(22, 0.1F));//0.1,POSITION_TRACKING_WINDOW (mm)
            attributeList.Add(new CIPAttributeREAL(215, 100F));//100,PE_REQUEST_SPEED_LIMIT (% of TUNE_MAX_SPEED)
            attributeList.Add(new CIPAttributeREAL(216, 100F));//100,PE_REQUEST_ACCEL_LIMIT (% of TUNE_MAX_ACCEL)
            attributeList.Add(new CIPAttributeREAL(227, 22.4149418F));//22.414942,VELOCITY_FEEDFORWARD_RATIO
            attributeList.Add(new CIPAttributeREAL(228, 0.13333333F));//0.13333333,ACCELERATION_FEEDFORWARD_RATIO
            attributeList.Add(new CIPAttributeREAL(231, 0F));//0,JOG_ACCEL_RAMP_%
            attributeList.Add(new CIPAttributeREAL(232, 0F));//0,JOG_DECEL_RAMP_%
            attributeList.Add(new CIPAttributeREAL(421, 0F));//0,MOTION_AXIS_ABS_POSITION_LIMIT (0:Disabled)
            attributeList.Add(new CIPAttributeREAL(423, 0F));//0,MOTION_AXIS_SHUTDOWN_POSITION_LIMIT (0:Disabled)
            attributeList.Add(new CIPAttributeREAL(193, 10F));//10,HOMING_CREEP_SPEED
            attributeList.Add(new CIPAttributeREAL(194, 25F));//25,HOMING_S_CURVE
            attributeList.Add(new CIPAttributeREAL(195, 100F));//100,HOMING_SPEED
            attributeList.Add(new CIPAttributeREAL(196, 1F));//1,HOMING_TORQUE_FINAL_FTL
            attributeList.Add(new CIPAttributeREAL(200, 0.0005253502F));//0.0005253502,TUNE_INERTIA
            // 18.9343853F is written again for IDs 441 and 169, and 75.7375412F again for ID 461.
            // Each is an independent literal, so editing one line does not update the others.
            attributeList.Add(new CIPAttributeREAL(197, 18.9343853F));//18.934385,TUNE_MAX_ACCEL (rps2)
            attributeList.Add(new CIPAttributeREAL(198, 75.7375412F));//75.73754,TUNE_MAX_SPEED (rps)
            attributeList.Add(new CIPAttributeREAL(321, 0F));//0,MOTION_TRANSITION_MASTER_PHASE_OFFSET
            // IDs 325 and 326 hold equal magnitudes with opposite sign, 1600F and -1600F. If one
            // is edited, the other is a separate line to revisit.
            attributeList.Add(new CIPAttributeREAL(325, 1600F));//1600,MOTION_AXIS_VELOCITY_LIMIT
            attributeList.Add(new CIPAttributeREAL(326, -1600F));//-1600,MOTION_AXIS_VELOCITY_LIMIT_NEGATIVE
            attributeList.Add(new CIPAttributeREAL(327, 1199.9999F));//1199.99,MOTION_AXIS_ACCELERATION_LIMIT
            attributeList.Add(new CIPAttributeREAL(329, 13.333332F));//13.333332,MOTION_AXIS_DIRECTION_CHANGE_ACCEL_LIMIT
            // 201.065582F appears for IDs 332, 337 and 553, and its negation appears for ID 333.
            // Nothing in the code ties them together, so keeping them consistent is a manual step.
            attributeList.Add(new CIPAttributeREAL(332, 201.065582F));//201.06558,MOTION_HOMING_FINE_TUNE
            attributeList.Add(new CIPAttributeREAL(333, -201.065582F));//-201.06558,MOTION_INDEXING_BACKOFF_DIST
            attributeList.Add(new CIPAttributeREAL(334, 180.959F));//180.95901,MOTION_INDEXING_FINE_TUNE
            attributeList.Add(new CIPAttributeREAL(337, 201.065582F));//201.06558,MOTION_INDEXING_STEP_SIZE
            attributeList.Add(new CIPAttributeREAL(338, 1F));//1,MOTION_INDEXING_SPEED_LIMIT
            attributeList.Add(new CIPAttributeREAL(352, 0F));//0,MOTION_AXIS_MASTER_DELAY_COMPENSATION
            // A WORD attribute given the integer value 2, unlike the neighbouring REAL entries.
            attributeList.Add(new CIPAttributeWORD(356, 2));//2,MOTION_PATTERNS_MOVE_PROFILE
            // IDs 118 and 119 hold the same value, 550588.25F, which has a fractional part exactly
            // representable in a float.
            attributeList.Add(new CIPAttributeREAL(118, 550588.25F));//550588.25,FFLOAD_INERTIA (xN/m)
            attributeList.Add(new CIPAttributeREAL(119, 550588.25F));//550588.25,TUNE_DAMPING_INERTIA (N/m/rps)
            attributeList.Add(new CIPAttributeDWORD(120, 7));//7,TUNE_BANDWIDTH (%)
            attributeList.Add(new CIPAttributeREAL(44, 1F));//1,AXIS_STATUS_INTERP_DECEL_DISABLED
            // IDs 485 and 486 share the literal 356943.6F. The note shows 356943.62 because that
            // is how the nearest float prints.
            attributeList.Add(new CIPAttributeREAL(485, 356943.6F));//356943.62,VELOCITY_LOOP_PROP_GAIN (A/rps)
            attributeList.Add(new CIPAttributeREAL(486, 356943.6F));//356943.62,VELOCITY_LOOP_INTEGRAL_GAIN (A/s)
            attributeList.Add(new CIPAttributeREAL(442, 1.9F));//1.9,TORQUE_NOTCH_1_MAX_DEPTH (dB)
            attributeList.Add(new CIPAttributeREAL(445, 0F));//0,TORQUE_NOTCH_1_ATTEN (dB)
            // BYTE is used for the notch mode entries, IDs 446 and 467, not USINT.
            attributeList.Add(new CIPAttributeBYTE(446, 0));//0,TORQUE_NOTCH_1_MODE
            attributeList.Add(new CIPAttributeREAL(465, 750.0816F));//750.08148,TORQUE_NOTCH_2_FREQUENCY
            attributeList.Add(new CIPAttributeREAL(466, 0.01F));//0.01,TORQUE_NOTCH_2_WIDTH
            attributeList.Add(new CIPAttributeBYTE(467, 0));//0,TORQUE_NOTCH_2_MODE
            attributeList.Add(new CIPAttributeREAL(471, 13.333332F));//13.333332,TORQUE_NOTCH_2_DEPTH
            attributeList.Add(new CIPAttributeREAL(496, 0.0150212766F));//0.015021277,POSITION_LOOP_PROP_GAIN (rps/mm)
            attributeList.Add(new CIPAttributeREAL(502, 1514.75073F));//1514.7507,VELOCITY_FF_BANDWIDTH (0:Disabled)
            attributeList.Add(new CIPAttributeREAL(503, 0F));//0,VELOCITY_FF_GAIN
            attributeList.Add(new CIPAttributeREAL(506, 1000000F));//1000000,ACCELERATION_FF_BANDWIDTH (0:Disabled)
            attributeList.Add(new CIPAttributeREAL(508, 200F));//200,ACCELERATION_FF_GAIN
            attributeList.Add(new CIPAttributeREAL(509, 0F));//0,ACCELERATION_FF_TORQUE_OFFSET
            attributeList.Add(new CIPAttributeREAL(510, 10F));//10,TORQUE_FILTER_BANDWIDTH
            attributeList.Add(new CIPAttributeREAL(511, 0F));//0,TORQUE_OFFSET
            attributeList.Add(new CIPAttributeREAL(525, 0F));//0,POSITION_FEEDBACK_OFFSET (mm)
            attributeList.Add(new CIPAttributeREAL(527, 0F));//0,HOME_OFFSET (mm)
            attributeList.Add(new CIPAttributeREAL(554, 1000F));//1000,VELOCITY_PROLOC_MAXIMUM (rps)
            attributeList.Add(new CIPAttributeUSINT(610, 1));//1,VELOCITY_LEAD_LAGUNITS (rps2)
            attributeList.Add(new CIPAttributeUSINT(614, 0));//0,VELOCITY_LEAD_LAG_MAX_LEAD
            attributeList.Add(new CIPAttributeREAL(615, 0.3F));//0.3,VELOCITY_LEAD_LAG_LEADTIME
            attributeList.Add(new CIPAttributeREAL(616, 0.3F));//0.3,VELOCITY_LEAD_LAG_LAGTIME
            attributeList.Add(new CIPAttributeREAL(628, 0F));//0,VELOCITY_UNWIND_BAND1_THRESHOLD
            attributeList.Add(new CIPAttributeREAL(636, 0F));//0,VELOCITY_UNWIND_BAND2_GAIN
            attributeList.Add(new CIPAttributeUSINT(647, 0));//0,VELOCITY_INTEGRATOR_TYPE
            attributeList.Add(new CIPAttributeUSINT(646, 0));//0,VELOCITY_LOOP_INTEG_UNITS
            // A length-prefixed byte array attribute holding 64 bytes, written 16, 38 and 10 per
            // line. The trailing note shows only a prefix ending in "..", so the array literal is
            // the only full statement of the value.
            attributeList.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] {255,255,4,4,2,4,255,4,2,2,4,4,255,4,2,255,
                255,255,255,255,255,255,2,255,255,255,255,4,255,255,255,255,2,4,2,4,255,2,4,255,2,4,255,4,2,4,2,4,255,2,2,2,255,255,
                2, 1, 2, 2, 255, 255, 255, 2, 255, 255}));//(255,255,4,4,2,4,255,4,2,2,4,4,255,4,2,255,255,255,255,255,255,255,2,255,255,255,255,4,255..
            // Another byte array attribute, mostly the byte 255. As on the entry above, the note
            // is cut short and the literal is authoritative.
            attributeList.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 255,4,2,255,255,4,1,4,255,255,255,255,255,255,255,255,255,255,
                255,255,255,255,255,255,255,255,4,255,4,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,
                255,255,255,255,255,255,255,255,255,255,255,255 }));//(255,4,2,255,255,4,1,4,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255..
            attributeList.Add(new CIPAttributeREAL(695, 120F));//120,VEL_FF_GAIN_100
            attributeList.Add(new CIPAttributeREAL(697, 110F));//110,ACCEL_FF_GAIN_100
            attributeList.Add(new CIPAttributeREAL(699, 110F));//110,DECEL_FF_GAIN_100
            attributeList.Add(new CIPAttributeREAL(781, 0F));//0,VEL_FOLLOWER_UNWIND_CURRENT_THRESH
            attributeList.Add(new CIPAttributeREAL(782, 0F));//0,VEL_FOLLOWER_UNWIND_GAIN
            attributeList.Add(new CIPAttributeREAL(790, 0F));//0,ACCEL_SKEW_PERCENTAGE
            attributeList.Add(new CIPAttributeREAL(825, 0F));//0,EGEAR_FEEDBACK_SCALER
            attributeList.Add(new CIPAttributeREAL(827, 0F));//0,VELOCITY_OFFSET
            attributeList.Add(new CIPAttributeREAL(828, 1F));//1,TORQUE_RESOLVER_GAIN
            attributeList.Add(new CIPAttributeREAL(562, 100F));//100,ADAPTIVE_TUNING_VELOCITY_GAIN
            // UDINT entries, here and at IDs 1416 to 1418 and 706 and 708, take integer literals.
            // A value outside the type's range would have to be handled by the attribute class,
            // not by this method.
            attributeList.Add(new CIPAttributeUDINT(1314, 5612));//5612,FAULT_CONFIG_ACTIONS_AXIS_0
            attributeList.Add(new CIPAttributeUSINT(1316, 0));//0,FAULT_CONFIG_IDLE_ONLY
            attributeList.Add(new CIPAttributeUSINT(1317, 0));//0,DRIVE_HALLS_DISPLAY_GAIN
            attributeList.Add(new CIPAttributeREAL(1318, 230F));//230,MOTOR_AXIS_VOLTAGE_RATING
            attributeList.Add(new CIPAttributeREAL(1319, 1.22F));//1.22,MOTOR_AXIS_SIMPLE_INDUCTANCE
            attributeList.Add(new CIPAttributeREAL(1320, 2.453F));//2.453,MOTOR_AXIS_RESISTANCE
            attributeList.Add(new CIPAttributeREAL(1321, 0.099902645F));//0.0999026,MOTOR_AXIS_COMMUTATION_OFFSET
            attributeList.Add(new CIPAttributeREAL(1322, 100F));//100,MOTOR_AXIS_DATABASE_DRIVE_THERMAL_SWITCH
            attributeList.Add(new CIPAttributeUSINT(1323, 0));//0,MOTOR_AXIS_TORQUE_ASSIST_OPTIONS
            attributeList.Add(new CIPAttributeREAL(1324, 0F));//0,MOTOR_AXIS_AUXILIARY_COOLING_VALVE_DELAY_TIME
            attributeList.Add(new CIPAttributeREAL(1325, 108F));//108,MOTOR_AXIS_RETRACT_SPEED_FAULT_THRESHOLD
            attributeList.Add(new CIPAttributeREAL(1326, 1.065F));//1.065,MOTOR_AXIS_BUS_COMPRESS_RISING_VOLTAGE_THRESHOLD
            attributeList.Add(new CIPAttributeREAL(1327, 12.66F));//12.66,MOTOR_AXIS_INSTANTANEOUS_TORQUE_CONSTANT
            attributeList.Add(new CIPAttributeREAL(1328, 0.01533F));//0.01533,MOTOR_AXIS_INSTANTANEOUS_IND_THRU_QUADRATURE
            attributeList.Add(new CIPAttributeUINT(1329, 10));//10,MOTOR_AXIS_INSTANTANEOUS_TORQUE_BUILD_FULL_TIME
            // 7e-06F is exponent notation for 0.000007F, the same literal written out in full for
            // ID 206 further down.
            attributeList.Add(new CIPAttributeREAL(1330, 7e-06F));//0.000007,MOTOR_AXIS_ROTOR_INERTIA
            attributeList.Add(new CIPAttributeREAL(1331, 6000F));//6000,MOTOR_AXIS_SPEED_DEVIATION_THRESHOLD
            attributeList.Add(new CIPAttributeREAL(1332, 6000F));//6000,MOTOR_AXIS_POSITION_DAMPING_THRESHOLD
            attributeList.Add(new CIPAttributeREAL(1339, 0.32F));//0.32,MOTOR_AXIS_THERMAL_TIME_CONSTANT
            attributeList.Add(new CIPAttributeREAL(1340, 0.24F));//0.24,MOTOR_AXIS_RATIO_OF_PEAK_TIME_CONSTANTS
            attributeList.Add(new CIPAttributeREAL(1341, 14.5145855F));//14.514585,VELOCITY_LOOP_2_INTEGRAL_GAIN
            attributeList.Add(new CIPAttributeUSINT(1411, 0));//0,AXIS_WIRING_CABLE
            attributeList.Add(new CIPAttributeUSINT(1414, 0));//0,AXIS_IGNORE_OVERTRAVEL_LIMIT
            attributeList.Add(new CIPAttributeUSINT(1415, 1));//1,AXIS_FAULT_LOG_ENABLE
            attributeList.Add(new CIPAttributeUDINT(1416, 524288));//524288,AXIS_OPERATING_MODE
            attributeList.Add(new CIPAttributeUDINT(1417, 1));//1,AXIS_SPECIAL_FEATURES
            attributeList.Add(new CIPAttributeUDINT(1418, 65535));//65535,MODULE_SPECIAL_FEATURES
            attributeList.Add(new CIPAttributeREAL(1434, 8148.733F));//8148.733,TUNE_MODEL_TIME_CONSTANT
            attributeList.Add(new CIPAttributeREAL(1435, 0F));//0,TUNE_MODEL_DAMPING
            // A length-prefixed float array attribute with eight entries, all 100F. Its length is
            // whatever the array literal holds.
            attributeList.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {100F,100F,100F,100F,100F,100F,100F,
                100F}));//(100,100,100,100,100,100,100,100)
            // UINT attributes take plain integer literals. IDs 2403 and 2404 both store 1.
            attributeList.Add(new CIPAttributeUINT(2403, 1));//1,MINIMUM_PSI_REBOOT_INCREMENT (Spartan X2 Only)
            attributeList.Add(new CIPAttributeUINT(2404, 1));//1,PSI_REBOOT_INCREMENT_DETECTED (Spartan X2 Only)
            // A length-prefixed ushort array of seven IDs-like values. The next entry uses the
            // same array class with a single element, so it is still an array attribute and not a
            // scalar.
            attributeList.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {520,259,131,1402,493,494,135}));//(520,259,131,1402,493,494,135)
            attributeList.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {491}));//(491)
            attributeList.Add(new CIPAttributeUSINT(70, 0));//0,INPUT_1_MODE
            attributeList.Add(new CIPAttributeUSINT(1370, 2));//2,SI_1_SAFE_REMOTE_HALT_FUNCTION
            attributeList.Add(new CIPAttributeUSINT(1373, 0));//0,SI_1_PFD_DELETE_SELECTION
            attributeList.Add(new CIPAttributeUSINT(71, 0));//0,INPUT_2_MODE
            attributeList.Add(new CIPAttributeREAL(72, 1F));//1,ZERO_THRESHOLD
            attributeList.Add(new CIPAttributeREAL(73, 1F));//1,INPUT_VEL_SCALING
            attributeList.Add(new CIPAttributeREAL(74, 1F));//1,INPUT_ACCEL_SCALING
            attributeList.Add(new CIPAttributeREAL(75, 1F));//1,INPUT_DECEL_SCALING
            attributeList.Add(new CIPAttributeREAL(76, 1000F));//1000,DEFAULT_LOAD_VELOCITY_SCALING
            attributeList.Add(new CIPAttributeDINT(78, 1000000));//1000000,DEFAULT_LOAD_POSITION_SCALING
            attributeList.Add(new CIPAttributeUSINT(79, 0));//0,VELOCITY_RAMP_MODE
            attributeList.Add(new CIPAttributeREAL(170, 0F));//0,EXTERNAL_POSITION_INDEX_HOME_INPUT
            attributeList.Add(new CIPAttributeREAL(171, 0F));//0,EXTERNAL_POSITION_INDEX_HOME_OUTPUT
            attributeList.Add(new CIPAttributeREAL(187, 0F));//0,EXTERNAL_POSNAL_POSITION_INDEX_HOME_INPUT
            attributeList.Add(new CIPAttributeREAL(188, 0F));//0,EXTERNAL_POSITION_INDEX_HOME_OUTPUT
            // Uses the written-out form 0.000007F, which is the same float as 7e-06F for ID 1330.
            attributeList.Add(new CIPAttributeREAL(206, 0.000007F));//0.000007,DYNAMIC_REFERRED_INERTIA_RATIO
            attributeList.Add(new CIPAttributeUSINT(190, 0));//0,REGISTRATION_EDGE
            attributeList.Add(new CIPAttributeUSINT(191, 2));//2,REGISTR_INPUT_TERM_SWITCH
            attributeList.Add(new CIPAttributeUSINT(201, 0));//0,PSCAM_MARK_LOGIC
            attributeList.Add(new CIPAttributeUSINT(202, 1));//1,INSPECTION_LISTNG_OPTION
            attributeList.Add(new CIPAttributeUSINT(250, 2));//2,HOMING_POSITION_REFERENCE
            attributeList.Add(new CIPAttributeREAL(498, 0F));//0,HOMING_DIRECTION_REVERSAL
            attributeList.Add(new CIPAttributeREAL(499, 0F));//0,HOMING_DIRECTION_INITIAL
            attributeList.Add(new CIPAttributeREAL(500, 0F));//0,HOMING_POSITION_REVERSAL
            // Same value as ID 197. The note's last digit differs, 18.934386 against 18.934385,
            // only because of how the float is printed.
            attributeList.Add(new CIPAttributeREAL(441, 18.9343853F));//18.934386,MOTION_AXIS_VELOCITY_LIMIT_POSITIVE
            // The note repeats a name also used for ID 326, but the stored ID is 461 and the value
            // is 75.7375412F, the same literal as ID 198.
            attributeList.Add(new CIPAttributeREAL(461, 75.7375412F));//75.737541,MOTION_AXIS_VELOCITY_LIMIT_NEGATIVE
            attributeList.Add(new CIPAttributeREAL(462, 0F));//0,MOTION_AXIS_MASTER_MARKER_DELAY_COMPENSTN
            attributeList.Add(new CIPAttributeUDINT(706, 1));//1,INERTIA_EST_MODE
            attributeList.Add(new CIPAttributeREAL(707, 100F));//100,INERTIA_EST_TORQUE_LIMIT
            attributeList.Add(new CIPAttributeUDINT(708, 4));//4,INERTIA_EST_TIMEOUT
            // A 32-byte length-prefixed byte array, 11 values on the first line and 21 on the
            // second. The note is again cut short.
            attributeList.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] {255,2,2,255,255,255,255,255,255,255,255,
                255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255}));//(255,2,2,255,255,255,255,255,255,255,255,255,255,255,255..
            attributeList.Add(new CIPAttributeUSINT(92, 0));//0,POSITION_LIMIT_LATCHING
            attributeList.Add(new CIPAttributeREAL(205, 0F));//0,"PIN/VIN_SOFT_REF_SCALE
            attributeList.Add(new CIPAttributeREAL(186, 0F));//0,VIN/PIN_SOFT_REFERENCE_SCALE2
            attributeList.Add(new CIPAttributeREAL(93, 50F));//50,POSITION_LIMIT_POSITIVE_HARDWARE
            attributeList.Add(new CIPAttributeREAL(94, -150F));//-150,POSITION_LIMIT_NEGATIVE_HARDWARE
            // A WORD attribute holding 323, written as a decimal integer literal.
            attributeList.Add(new CIPAttributeWORD(189, 323));//323,VIN-PIN-SOFT_REF_SOURCE
            attributeList.Add(new CIPAttributeREAL(561, 0F));//0,AXIS_VELOCITY_WARNING_TRHESHOLD
            attributeList.Add(new CIPAttributeREAL(169, 18.9343853F));//18.934386,ENCODER_VELOCITY_LIMIT
            attributeList.Add(new CIPAttributeREAL(469, 0F));//0,DRIVE_INERTIA_LIMIT
            // DINT attributes with small integer literals, 3 and 40, on this line and the next.
            attributeList.Add(new CIPAttributeDINT(1371, 3));//3,SI_1_SAFE_OUTPUT_GROUP
            attributeList.Add(new CIPAttributeDINT(1372, 40));//40,SI-1-SAFE-OUTPUT-MODULE-TYPE 
            attributeList.Add(new CIPAttributeREAL(1374, 1F));//1.0,SI_1_RATED_SPEED
            attributeList.Add(new CIPAttributeUSINT(1375, 0));//0,SI_1_RATED_SPD_CNFRMATN_METHD
            attributeList.Add(new CIPAttributeREAL(1376, 1F));//1.0,SI_1_RATED_POSITION
            attributeList.Add(new CIPAttributeUSINT(1377, 0));//0,SI_1_RATED_POSN_CONFRMATN_MTHD
            attributeList.Add(new CIPAttributeREAL(252, 6657.2236F));//6657.223,FAULT_CUSTOM_DRIVE_I2T_THRESHOLD
            attributeList.Add(new CIPAttributeREAL(253, 0.000505819F));//0.00050581,DRIVE_ANALOG_CURRENT_SCALING
            attributeList.Add(new CIPAttributeREAL(254, 6.25F));//6.25,DRIVE_CURRENT_RESOLUTION
            attributeList.Add(new CIPAttributeREAL(109, 1F));//1,DRIVE_INERTIA_ERROR_RATIO_SCALING (or EXTERNAL_TORQUE_GAIN)
            attributeList.Add(new CIPAttributeUSINT(111, 1));//1,EXTERNAL_TORQUE_OPTION_CONFIGURATION
            attributeList.Add(new CIPAttributeUSINT(203, 0));//0,DECEL_TIME_VALID
            attributeList.Add(new CIPAttributeREAL(204, 1F));//1,ACCEL_DECEL_CALCULATION_SCALING
            attributeList.Add(new CIPAttributeREAL(553, 201.065582F));//201.06558,PE_ENABLE_POSITION
            attributeList.Add(new CIPAttributeUSINT(563, 0));//0,POSITION_TOLERANCE_FAULT_ACTION
            attributeList.Add(new CIPAttributeUSINT(805, 2));//2,PEM_PROGRAM_LIMIT_TRANSLATE_OR_FAULT
            // 302.950165F is also the value for ID 838. The two are independent literals.
            attributeList.Add(new CIPAttributeREAL(806, 302.950165F));//302.95016,PEM_PROGRAM_LIMIT_POSITION_LIMIT
            attributeList.Add(new CIPAttributeREAL(807, 0F));//0,PEM_PROGRAM_LIMIT_DISTANCE_TO_TRANSLATE
            attributeList.Add(new CIPAttributeREAL(809, 0.5F));//0.5,PEM_PROGRAM_LIMIT_BUFFER_RETRACT_DIST
            attributeList.Add(new CIPAttributeDWORD(108, 2));//2,ANALOG_TORQUE_REF_LIMIT
            // IDs 589 and 590 share the same name in their notes and both store 1 as USINT. They
            // remain distinct attributes keyed by their IDs.
            attributeList.Add(new CIPAttributeUSINT(590, 1));//1,PCP_POST_RELEASE_CLEAR_DISTANCE
            attributeList.Add(new CIPAttributeREAL(591, 100F));//100,PCP_POST_RELEASE_SPEED_LIMIT
            attributeList.Add(new CIPAttributeREAL(592, 50F));//50,PCP_OVERRIDE_SPEED_LIMIT
            // 0.79999995F is a different float from 0.8F. It is the representable value just below
            // it, so rewriting the literal as 0.8F would change what is stored.
            attributeList.Add(new CIPAttributeREAL(594, 0.79999995F));//0.79999995,PCP_SEARCH_START_DISTANCE
            attributeList.Add(new CIPAttributeREAL(608, 1F));//1,PCP_CUT_OFF_TIME
            attributeList.Add(new CIPAttributeREAL(609, 0F));//0,PCP_FIXED_CUT_OFF_DISTANCE
            attributeList.Add(new CIPAttributeUSINT(836, 0));//0,VELOCITY_TO_TORQUE_LIMIT_MODE
            attributeList.Add(new CIPAttributeREAL(837, 4000F));//4000,DEFAULT_ACCELERATION_UNIT_SCALE
            // ID 838 repeats the 302.950165F used for ID 806, while ID 839 is 5F, so the two
            // limits here are not mirrored like IDs 325 and 326.
            attributeList.Add(new CIPAttributeREAL(838, 302.950165F));//302.95016,MOTOR_VELOCITY_LIMIT_POSITIVE
            attributeList.Add(new CIPAttributeREAL(839, 5F));//5,MOTOR_VELOCITY_LIMIT_NEGATIVE
            attributeList.Add(new CIPAttributeREAL(617, 0F));//0,VELOCITY_FOLLOWER_UWND_THRESHOLD
            attributeList.Add(new CIPAttributeUSINT(765, 1));//1,TORQUE_LOOP_FB_1
            attributeList.Add(new CIPAttributeREAL(255, 397F));//397,FFT_RESOLUTION
            attributeList.Add(new CIPAttributeUSINT(618, 1));//1,VELOCITY_FOLLOWER_TYPE
            attributeList.Add(new CIPAttributeUSINT(759, 0));//0,MINIMUM_VELOCITY_BANDWIDTH
            attributeList.Add(new CIPAttributeUSINT(766, 0));//0,TORQUE_LOOP_FB_2
            attributeList.Add(new CIPAttributeUSINT(767, 0));//0,TORQUE_LOOP_FB_3
            attributeList.Add(new CIPAttributeUSINT(589, 1));//1,PCP_POST_RELEASE_CLEAR_DISTANCE
            attributeList.Add(new CIPAttributeREAL(1074, 1F));//1,SI_1_RATED_SPEED_THRESHOLD
            attributeList.Add(new CIPAttributeREAL(1075, 1000F));//1000,SI_1_RATED_SPEED_K_FACTOR
            attributeList.Add(new CIPAttributeREAL(1076, 230F));//230,SI_1_RATED_SPEED_RETURN_SPEED
            attributeList.Add(new CIPAttributeREAL(1077, 600F));//600,SI_1_RATED_SPEED_MAX_V_WIND
            attributeList.Add(new CIPAttributeUSINT(1008, 0));//0,ADAPTIVE_TUNING_ACCEL_FF_ENABLE
            // Each repeated group from here on uses 0.707F for width, 0F for attenuation and 1F
            // for depth, entered line by line with no loop. Adding or removing a filter means
            // editing each of its lines.
            attributeList.Add(new CIPAttributeREAL(768, 11F));//11,NOTCH_FILTER_10_FREQUENCY
            attributeList.Add(new CIPAttributeREAL(769, 0.707F));//0.707,NOTCH_7_FILTER_10_WIDTH
            attributeList.Add(new CIPAttributeREAL(770, 0F));//0,NOTCH_7_FILTER_10_ATTENUATION
            attributeList.Add(new CIPAttributeREAL(771, 1F));//1,NOTCH_7_FILTER_10_DEPTH
            attributeList.Add(new CIPAttributeREAL(772, 0F));//0,NOTCH_7_FILTER_10_PHASE
            attributeList.Add(new CIPAttributeREAL(773, 0.707F));//0.707,NOTCH_7_FILTER_20_WIDTH
            attributeList.Add(new CIPAttributeREAL(774, 0F));//0,NOTCH_7_FILTER_20_ATTENUATION
            attributeList.Add(new CIPAttributeREAL(775, 1F));//1,NOTCH_7_FILTER_20_DEPTH
            attributeList.Add(new CIPAttributeREAL(512, 0F));//0,VELOCITY_FILTER_BANDWIDTH
            attributeList.Add(new CIPAttributeREAL(513, 0F));//0,VELOCITY_FILTER_LEAD_LAG_TIME
            attributeList.Add(new CIPAttributeREAL(514, 0F));//0,VELOCITY_FILTER_FLTR_LEAD_LAG_TIME
            attributeList.Add(new CIPAttributeREAL(852, 0.707F));//0.707,NOTCH_7_FILTER_30_WIDTH
            attributeList.Add(new CIPAttributeREAL(853, 0F));//0,NOTCH_7_FILTER_30_ATTENUATION
            attributeList.Add(new CIPAttributeREAL(854, 1F));//1,NOTCH_7_FILTER_30_DEPTH
            attributeList.Add(new CIPAttributeREAL(855, 0.707F));//0.707,NOTCH_7_FILTER_40_WIDTH
            attributeList.Add(new CIPAttributeREAL(856, 0F));//0,NOTCH_7_FILTER_40_ATTENUATION
            attributeList.Add(new CIPAttributeREAL(857, 1F));//1,NOTCH_7_FILTER_40_DEPTH
            attributeList.Add(new CIPAttributeREAL(858, 0.707F));//0.707,NOTCH_7_FILTER_50_WIDTH
            attributeList.Add(new CIPAttributeREAL(859, 0F));//0,NOTCH_7_FILTER_50_ATTENUATION
            attributeList.Add(new CIPAttributeREAL(860, 1F));//1,NOTCH_7_FILTER_50_DEPTH
            attributeList.Add(new CIPAttributeREAL(861, 0.707F));//0.707,NOTCH_7_FILTER_60_WIDTH
            attributeList.Add(new CIPAttributeREAL(862, 0F));//0,NOTCH_7_FILTER_60_ATTENUATION
            attributeList.Add(new CIPAttributeREAL(863, 1F));//1,NOTCH_7_FILTER_60_DEPTH
            // USINT 4, an integer entry placed between float filter settings. The class on each
            // line, not its neighbours, decides the type.
            attributeList.Add(new CIPAttributeUSINT(845, 4));//4,INPUT_DATA_FILTER_ORDER
            attributeList.Add(new CIPAttributeREAL(846, 0.1F));//0.1,FEEDBACK_SMOOTH_CUTOFF_FREQ
            attributeList.Add(new CIPAttributeREAL(847, 151.475082F));//151.47508,FEEDBACK_SMOOTH_FILTER_CUTOFF
            attributeList.Add(new CIPAttributeREAL(848, 0.707F));//0.707,FEEDBACK_SMOOTH_FILTER_QUALITY
            attributeList.Add(new CIPAttributeREAL(849, 0.707F));//0.707,FEEDBACK_SMOOTH_POS_INTEG_QUALITY
            attributeList.Add(new CIPAttributeREAL(1018, 0F));//0,GEARING_VELOCITY_IN_HOLD_TARGET
            // 266.666656F is written with more digits than a float keeps, and it prints as
            // 266.66666 in the note.
            attributeList.Add(new CIPAttributeREAL(819, 266.666656F));//266.66666,FEEDBACK_SMOOTH_FILTER_2_4b
            attributeList.Add(new CIPAttributeREAL(820, 100F));//100,LINEARIZATION_TABLE_POSITION_0
            attributeList.Add(new CIPAttributeREAL(821, 1F));//1,LINEARIZ_TABLE_COMPENSATION_CNTRL
            attributeList.Add(new CIPAttributeREAL(822, 0F));//0,POSITION_VEL_SMOOTHING_WEIGHT
            attributeList.Add(new CIPAttributeREAL(823, 0F));//0,POSITION_ACCEL_SMOOTHING_WEIGHT
            attributeList.Add(new CIPAttributeREAL(865, 0F));//0,COMMON_DIRECTION_AXIS_VELOCITY
            attributeList.Add(new CIPAttributeREAL(866, 0.707F));//0.707,CMD_VEL_LOW_PASS_FILTER_QUALITY_
            attributeList.Add(new CIPAttributeREAL(867, 0F));//0,HARMONIC_ROCT_OF_REDUC_ERR_CANCEL
            attributeList.Add(new CIPAttributeREAL(868, 1F));//1,SPAN_ROTATIONS_OF_REDUC_TO_CANCEL
            // The last attribute added, so it ends up last in the array given to the record. New
            // entries appended after it keep every earlier position unchanged.
            attributeList.Add(new CIPAttributeUSINT(77, 1));//1,VELOCITY_RAMP_ENABLE

            // ToArray copies the list into a new array at this point, so the record gets a
            // snapshot of all attributes added above. Arguments are positional: number, PCBB name,
            // catalog name, revision, access bits, attributes.
            IRepositoryRecord record = new AxisRepositoryRecord(catNoNum, pcbbName, catNoName,
                catNoRev, bitAccess, attributeList.ToArray());
            // Returned directly with no caching, so each call hands out a distinct record
            // instance.
            return record;
        }
        #endregion
    }
}
