/*
 * Builds one fixed record entirely from literal data and returns it: a record name, a version, a
 * product code, a catalog code, four int bit tables wrapped in one AccessBits object, and an
 * ordered list of typed attribute objects, each pairing a numeric attribute id with a value. The
 * list is copied into an array and everything goes into a single AxisRepositoryRecord, handed back
 * as IRepositoryRecord. Nothing is read from outside and no field or static state is touched, so
 * each call rebuilds the same values and calls need no particular order.
 * System.Collections.Generic is needed here only for List<T>.
 */
using System.Collections.Generic;
// ReSharper disable UseObjectOrCollectionInitializer

namespace ApplicationParameterManagement
{
    /// <summary>
    /// This class contains a list of INSTANCE ATTRIBUTES for the Rockwell CIP Object 'App_Para' required to 
    /// fully configure a Solrenex_RebelS6_045_J1.
    /// </summary>
    public partial class SolrenexRebelS6045 : ARepositoryTable
    {
        /// <summary>
        /// Private and static, so only members of SolrenexRebelS6045 can call it, and no instance
        /// is needed. Its name spells out the same four values the first locals hold: the record
        /// string, version 1 as V1, the product code with dashes turned into underscores, and
        /// catalog code 13. If one of those locals changes, the name no longer matches unless it is
        /// renamed too. Every call allocates new arrays, a new list and a new record, so changing
        /// what one call returned cannot alter the arrays a later call builds.
        /// </summary>
        private static IRepositoryRecord
            Get_Solrenex_RebelS6_045_J1_V1_2198_D020_ERS3_13()
        {
            // Record name, the third argument of the AxisRepositoryRecord constructor at the end.
            // Because record and productCode are both strings, passing them in swapped order still
            // compiles, so the argument order at the return statement has to be kept right by
            // hand. The same holds for the two ints, catalogCode and version, which go first and
            // fourth.
            string record = "Solrenex_RebelS6_045_J1";
            // Version of this record, 1 here, and written as V1 in the method name. It is read
            // only once, as the fourth constructor argument. Nothing in this method compares it
            // with any other version, so any meaning beyond that is decided by
            // AxisRepositoryRecord.
            int version = 1;
            // Product code text, the second constructor argument. It keeps dashes where the method
            // name has underscores, since a dash cannot appear in a C# identifier, so searching
            // for this code by name needs both spellings.
            string productCode = "2198-D020-ERS3"; // 2198-D020-ERS3
            // Catalog code, the first constructor argument, and the trailing 13 of the method
            // name. It is a separate value from the 5614 stored under attribute id 1314 further
            // down. Nothing in this method links the two, so changing one leaves the other as it
            // is.
            int catalogCode = 13;

            // First of four bit tables for AccessBits, each held as 32-bit int words. This one and
            // write_bits have five words, 160 bits each, while read_bits and nv_bits have twenty
            // words, 640 bits each. Every word in this array is at most 0x7fffffff, so these hex
            // literals fit int directly and need no cast. Whether AccessBits checks these lengths
            // depends on its own constructor. Keeping the same word counts when editing keeps the
            // number of bits each table covers unchanged.
            int[] imp_cat_user_otop_bits = {0x00001a1f, 0x02001600, 0x00000400, 0x1ffe0580, 0x0000039e};
            // In C#, a hex literal above 0x7fffffff, such as 0xf7ffffff, has type uint, and
            // casting a constant to int when it overflows is a compile error unless it is wrapped
            // in unchecked. unchecked keeps the 32-bit pattern and reads it as signed. For
            // example, 0xf7ffffff is 4160749567, and subtracting 2^32 gives -134217729, with only
            // bit 27 clear. Likewise 0xeffffdff becomes -268435969, with bits 28 and 9 clear. The
            // fifth word is 0, so no bit of that word is set.
            int[] write_bits = {unchecked((int)0xf7ffffff), 0x30ff9fbf, unchecked((int)0xeffffdff), 0x00006fff, 0x00000000};
            // Same kind of table, but written in signed decimal instead of hex, so no unchecked
            // cast is needed: negative decimal literals are already int. To read a word as bits:
            // -1 has all 32 bits set, -33554433 equals ~(1 << 25) and so has every bit except bit
            // 25, -512 clears only the low nine bits, and 14 sets bits 1 to 3. The last four of
            // the twenty words are 0, so those 128 bits are all clear.
            int[] read_bits =
            {
                -1073741822, 1047679, -83738752, 536856831, 67633792, -564133888, -1914560537, 1056968450,
                -16266776, -1, -33554433, 14, -512, -1, -1, 7, 0, 0, 0, 0
            };
            // Twenty words like read_bits, also in signed decimal. Only the first eleven words are
            // non-zero; the remaining nine, 288 bits, are all clear. If a word is rewritten in
            // hex, any value above 0x7fffffff needs the unchecked cast used in write_bits. In
            // decimal form, its negative equivalent can be written directly.
            int[] nv_bits = {229488, -8652946, -739245965, 1182080, 260046992, 42863, 7936, 805562363, 1327112, 1048400, 2082815, 0, 0, 0, 0, 0, 0, 0, 0, 0};

            // The four tables are passed in a fixed order: imp_cat_user_otop_bits, write_bits,
            // read_bits, nv_bits. All four are int[], so any reordering still compiles and
            // silently puts one table's bits into another slot. Nothing in this method checks the
            // order, and only the variable names show which table is which.
            AccessBits accessBits =
                new AccessBits(imp_cat_user_otop_bits, write_bits, read_bits, nv_bits);

            // Each entry pairs a numeric attribute id, the first argument, with a value, and the
            // class suffix picks the data type, from USINT up to the UINTLENGTH array forms
            // holding bytes, floats or ushorts. Ids are not sorted (1313 comes before 45, 647
            // before 646), so the entries keep exactly this written order. Some REAL entries take
            // integer literals such as 800 or 0, which compile because C# converts int implicitly
            // to the floating types. Entries without a trailing comment include ids 672 and 908
            // with 64 bytes each, 29 with 32 bytes, 2310 with eight 100f values, and 46 with seven
            // ushorts.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                // 1 - Common Attributes
                new CIPAttributeUSINT(30, 2), // Internal State  // 2 = Shutdown - callerror
                new CIPAttributeUSINT(31, 2), // Txn_ID          // 2 = SUCCESS
                new CIPAttributeUSINT(1313, 0), // Drive_State_Configuration //  0 = Speed Torque Frq
                new CIPAttributeSTRING(251, "<none>"), // Load_File
                new CIPAttributeUSINT(1413, 8), // Motor_Config         //  8 = Tubular Linear Servo Motor
                new CIPAttributeUSINT(1315, 1), // Feedback_Configuration1  //  1 = Serial Encoder

                // 2 - Hookup Move Attributes
                new CIPAttributeUSINT(45, 0), // Rotary_Motor_Dir
                new CIPAttributeREAL(82, 1000f), // Maximum_Speed

                new CIPAttributeSTRING(80, "Degrees"), // Maximum_Speed_Units
                new CIPAttributeREAL(81, 0.25f), // Maximum_Acceleration

                new CIPAttributeDINT(84, 1000000), // Maximum_Acceleration_Units
                new CIPAttributeUSINT(85, 1), // Position_Units
                new CIPAttributeUSINT(86, 1), // Velocity_Units
                new CIPAttributeUSINT(87, 0), // Torque_Current_Units
                new CIPAttributeDWORD(88, 0), // Decimal_Places
                new CIPAttributeREAL(89, 0), // Direction_Multiplier
                new CIPAttributeREAL(90, 0), // Position_Unwind
                new CIPAttributeREAL(112, 0), // Position_Error_Tolerance
                new CIPAttributeREAL(113, 0), // Position_Lock_Tolerance
                new CIPAttributeREAL(114, 382.5f), // Output_Current_Limit
                new CIPAttributeREAL(115, 800), // Negative_Torque_Limit
                new CIPAttributeREAL(116, 800), // Positive_Torque_Limit
                new CIPAttributeUSINT(117, 0), // Torque_Scale

                // 3 - Marker Attributes
                new CIPAttributeDWORD(21, 1), // Marker_Control
                new CIPAttributeREAL(22, 0.1f), // Marker_Delay

                // Registration
                new CIPAttributeREAL(215, 100), // Home_Offset
                new CIPAttributeREAL(216, 100f), // Loop_Constraints_Immediate_Command_Limit
                new CIPAttributeREAL(227, 7.5650434f), // Rotary_Motor_Rated_Torque
                new CIPAttributeREAL(228, 0.044999998f), // Rotary_Motor_Rated_Power
                new CIPAttributeREAL(231, 0), // Rotary_Motor_Thermal_Time_Constant
                new CIPAttributeREAL(232, 0), // Thermal_Overload_Limit
                new CIPAttributeREAL(421, 0), // Geometric_Error_Compensation_Constant
                new CIPAttributeREAL(423, 0), // Geometric_Error_Compensation_Linear

                // 4 - Feedback Channel Attributes
                // Encoder Channel Configuration
                new CIPAttributeREAL(193, 5), // Motor_Cycles
                new CIPAttributeREAL(194, 50), // Marker_Pulse_Width
                new CIPAttributeREAL(195, 100f), // Maximum_Interpolation_Factor
                new CIPAttributeREAL(196, 1), // Encoder_Turns
                new CIPAttributeREAL(200, 0.0005253502f), // Invalid_Marker_Tolerance

                // Rotary Motor Configuration
                new CIPAttributeREAL(197, 18.934385f), // Rotary_Motor_Inertia
                new CIPAttributeREAL(198, 75.73754f), // Maximum_Motor_Speed

                // Linear Motor Configuration
                new CIPAttributeREAL(321, 0), // Linear_Motor_Type
                new CIPAttributeREAL(325, 540), // Linear_Motor_Maximum_Peak_Current
                new CIPAttributeREAL(326, -540), // Linear_Motor_Maximum_Negative_Peak_Current
                new CIPAttributeREAL(327, 405), // Linear_Motor_Continuous_Current
                new CIPAttributeREAL(329, 4.5f), // Linear_Motor_Peak_Force
                new CIPAttributeREAL(332, 142.28346f), // Linear_Motor_Maximum_Linear_Speed
                new CIPAttributeREAL(333, -142.28346f), // Linear_Motor_Maximum_Negative_Linear_Speed
                new CIPAttributeREAL(334, 128.05511f), // Linear_Motor_Maximum_Positive_Linear_Speed
                new CIPAttributeREAL(337, 142.28346f), // Linear_Motor_Speed_At_Rated_Voltage
                new CIPAttributeREAL(338, 1.0f), // Linear_Motor_Back_EMF
                new CIPAttributeREAL(352, 0), // Linear_Motor_Thermal_Resistance
                new CIPAttributeWORD(356, 2), // Linear_Motor_Polarity

                // Current
                new CIPAttributeREAL(118, 65254.902f), // Drive_Peak_Current_Feedback_Scaling
                new CIPAttributeREAL(119, 65254.902f), // Drive_Continuous_Current_Feedback_Scaling
                new CIPAttributeDWORD(120, 7), // Drive_Current_Loop_Bandwidth

                // Velocity
                new CIPAttributeREAL(44, 1), // Velocity_Override
                new CIPAttributeREAL(485, 52892.098f), // Drive_Peak_Velocity_Feedback_Scaling
                new CIPAttributeREAL(486, 52892.098f), // Drive_Velocity_Feedback_Scaling
                new CIPAttributeREAL(442, 1.9f), // Drive_Velocity_Loop_Bandwidth
                new CIPAttributeREAL(445, 0f), // Drive_Second_Order_Velocity_Loop_Bandwidth
                new CIPAttributeBYTE(446, 1), // Drive_Velocity_Loop_Proportional_Gain_Divisor
                new CIPAttributeREAL(465, 111.14751f), // Drive_Velocity_Feedback_Response
                new CIPAttributeREAL(466, 0.01f), // Drive_Velocity_Feedback_Response_Time_Constant
                new CIPAttributeBYTE(467, 0), // Drive_Velocity_Command_Mode
                new CIPAttributeREAL(471, 4.5f), // Drive_Model_Velocity_Loop_Bandwidth
                new CIPAttributeREAL(496, 0.024210634f), // Drive_Peak_Power_Calculation_Duration

                // Position
                new CIPAttributeREAL(502, 1514.7507f), // Drive_Peak_Position_Feedback_Scaling
                new CIPAttributeREAL(503, 0), // Drive_Peak_Position_Feedback_Adder
                new CIPAttributeREAL(506, 1000000), // Drive_Position_Scaling_Denominator
                new CIPAttributeREAL(508, 200f), // Drive_Position_Scaling_Factor
                new CIPAttributeREAL(509, 0f), // Drive_Position_Gain_Feedforward_Percentage
                new CIPAttributeREAL(510, 10), // Drive_Acceleration_Feedforward_Percentage
                new CIPAttributeREAL(511, 0), // Drive_Friction_Compensation_Scaling
                new CIPAttributeREAL(525, 0), // Drive_Compliance_Amount
                new CIPAttributeREAL(527, 0), // Drive_Compliance_Slew_Rate
                new CIPAttributeREAL(554, 1000f), // Total_Mass

                // 5 - Position Loop Attributes
                new CIPAttributeUSINT(610, 1), // Position_Loop_Stability_Control
                new CIPAttributeUSINT(614, 0), // Position_Loop_Velocity_Sensing_Mode
                new CIPAttributeREAL(615, 0f), // Second_Order_Position_Loop_Bandwidth
                new CIPAttributeREAL(616, 0f), // Velocity_Bandpass_Filter_Input
                new CIPAttributeREAL(628, 0f), // Position_Loop_Controller_Coefficients_LP_Filter_Bandwidth
                new CIPAttributeREAL(636, 0f), // Position_Loop_BandPass_Filter
                new CIPAttributeUSINT(647, 0), // Velocity_Bandpass_Filter_Input_Velocity
                new CIPAttributeUSINT(646, 0), // AFC_Position_Feedback

                new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] {
                    0xFF, 0xFF, 0x04, 0x04, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x02, 0x04, 0x04, 0xFF, 0x04, 0x02, 0xFF,
                    0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF,
                    0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x04, 0x02, 0x04,
                    0xFF, 0x02, 0x02, 0x02, 0xFF, 0xFF, 0x02, 0x01, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF
                }),

                new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] {
                    0xFF, 0x04, 0x02, 0xFF, 0xFF, 0x04, 0x01, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                    0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0x04, 0xFF, 0xFF, 0xFF,
                    0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                    0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF
                }),

                new CIPAttributeREAL(695, 120f), // Drive_Derivative_Differencing_Time
                new CIPAttributeREAL(697, 110f), // Drive_Derivative_Averaging_Time
                new CIPAttributeREAL(699, 110f), // Drive_Derivative_Time
                new CIPAttributeREAL(781, 0), // Position_Derivative_Input_Brick_Wall_Filter
                new CIPAttributeREAL(782, 0), // Drive_Derivative_Differencing_Input_Brick_Wall_Filter
                new CIPAttributeREAL(790, 0), // Drive_Derivative_Averaging_Input_Brick_Wall_Filter
                new CIPAttributeREAL(825, 0), // Position_Control_Input_Brick_Wall_Filter
                new CIPAttributeREAL(827, 0), // Position_Loop_Proportional_Gain_Input_Brick_Wall_Filter
                new CIPAttributeREAL(828, 1), // Position_Loop Feedforward_Velocity_Filter_Input_Brick_Wall_Filter

                new CIPAttributeREAL(562, 100f), // Auto_Tune_Position_Error_Tolerance

                // 6 - Power Attributes
                new CIPAttributeUDINT(1314, 5614), // Drive_Catalog_Number
                new CIPAttributeUSINT(1316, 0), // AC_Input
                new CIPAttributeUSINT(1317, 0), // Regen_Part_Selection
                new CIPAttributeREAL(1318, 230f), // Bus_Rated_Voltage
                new CIPAttributeREAL(1319, 5.08f), // Bus_Capacity
                new CIPAttributeREAL(1320, 7.228f), // Bus_Thermal_Time_Constant
                new CIPAttributeREAL(1321, 0.39898226f), // Bus_Ripple_Capacitance
                new CIPAttributeREAL(1322, 100f), // Regen_Pulse_Width

                new CIPAttributeUSINT(1323, 0), // Regen_Control_Mode
                new CIPAttributeREAL(1324, 0), // External_Regen_Power_Inst_Rating
                new CIPAttributeREAL(1325, 970f), // External_Regen_Power_Cont_Rating
                new CIPAttributeREAL(1326, 1f), // External_Regen_Bus_Thermal_Time_Constant
                new CIPAttributeREAL(1327, 0.867f), // External_Regen_Resistance
                new CIPAttributeREAL(1328, 0.0025f), // External_Regen_Max_Res_Current
                new CIPAttributeUINT(1329, 10), // External_Regen_Nominal_Resistance
                new CIPAttributeREAL(1330, 4.6E-05f), // External_Regen_Pulse_Frequency
                new CIPAttributeREAL(1331, 6000f), // External_Regen_Datalink_Speed
                new CIPAttributeREAL(1332, 6000f), // External_Regen_Datalink_Power_Base
                new CIPAttributeREAL(1339, 1.27f), // External_Regen_Specific_Heat
                new CIPAttributeREAL(1340, 0.235f), // External_Regen_Mass
                new CIPAttributeREAL(1341, 14.202817f), // External_Regen_Base_Power_Loss

                new CIPAttributeUSINT(1411, 0), // Drive_State_Configuration_2
                new CIPAttributeUSINT(1414, 0), // Motor_Temperature_Sensor_Type
                new CIPAttributeUSINT(1415, 1), // Motor_Overload_Calculation
                new CIPAttributeUDINT(1416, 524288), // Motor_Overload_Calc_Max_Current
                new CIPAttributeUDINT(1417, 1), // Motor_Overload_Calc_Min_Current
                new CIPAttributeUDINT(1418, 65535), // Motor_Overload_Calc_Time_Constant
                new CIPAttributeREAL(1434, 8148.733f), // User_DC_Bus_Scaling
                new CIPAttributeREAL(1435, 0), // User_DC_Bus_Offset
                new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {
                    100f, 100f, 100f, 100f, 100f, 100f, 100f, 100f
                }),

                new CIPAttributeUINT(2403, 1), // FW_Major_Revision
                new CIPAttributeUINT(2404, 1), // FW_Minor_Revision
                new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] { 520, 259, 131, 1402, 493, 494, 135 }),
                new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] { 491 }),
                new CIPAttributeUSINT(70, 0),

                new CIPAttributeUSINT(1370, 2), // Allow_Mtr_OL_Reset
                new CIPAttributeUSINT(1373, 0), // Motor_Type: 0 - Rotary Permanent Magnet

                // 7 - Squaring Attributes
                new CIPAttributeUSINT(71, 0), // Squaring_Mode
                new CIPAttributeREAL(72, 360f), // Squaring_Fault_Travel_Limit
                new CIPAttributeREAL(73, 1), // Squaring_Sensor_Feedback_Ratio
                new CIPAttributeREAL(74, 1), // Alignment_Output_Degrees_per_Input_Degrees
                new CIPAttributeREAL(75, 1), // Alignment_Output_Hold_Position_Ratio
                new CIPAttributeREAL(76, 1000f), // Squaring_Output_Command_Ratio
                new CIPAttributeDINT(78, 360000), // Squaring_Checkout_Travel_Limit
                new CIPAttributeUSINT(79, 0), // Squaring_Checkout

                // 8 - Commutation Attributes
                new CIPAttributeREAL(170, 0), // Motor_Poles
                new CIPAttributeREAL(171, 0), // Commutation_Phasing_Angle

                new CIPAttributeREAL(187, 0), // Rotary_Motor_Observer_Bandwidth
                new CIPAttributeREAL(188, 0), // Rotary_Motor_Observer_Inertia

                new CIPAttributeREAL(206, 4.6E-05f), // Invalid_Index_Correction_Filter_Bandwidth
                new CIPAttributeUSINT(190, 0), // Commutation_Test_Oscillation_Control
                new CIPAttributeUSINT(191, 2), // Commutation_Test_Velocity

                new CIPAttributeUSINT(201, 0), // Commutation_Offset
                new CIPAttributeUSINT(202, 1), // Feedback_Reversal_Control
                new CIPAttributeUSINT(250, 2), // Drive_Commutation_Test_Control - 2 NO TEST

                new CIPAttributeREAL(498, 0), // Power_Loss_
                new CIPAttributeREAL(499, 0), // Power_Loss_A_Squared_Coefficient  - User Definable
                new CIPAttributeREAL(500, 0), // Power_Loss_A_Squared_Exponent     - User Definable

                new CIPAttributeREAL(441, 18.934385f), // Total_System_Inertia
                new CIPAttributeREAL(461, 75.73754f), // Total_System_Rotational_Speed
                new CIPAttributeREAL(462, 0), // Total_System_Torque

                new CIPAttributeUDINT(706, 1), // Drive_Model_Velocity_Feedback_Response_Time_Input_Filter
                new CIPAttributeREAL(707, 100), // Drive_Model_Velocity_Feedback_Response_Time_Input_Filter_Time_Constant

                new CIPAttributeUDINT(708, 4), // Drive_Model_Velocity_Feedback_Response_Time_Output_Filter

                // 9 - Motion Path Attributes
                new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] {
                    0xFF, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                    0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF
                }),

                new CIPAttributeUSINT(92, 0), // Moving_Average_Window	
                new CIPAttributeREAL(205, 0), // Adaptive_Frequency_Suppression_Depth
                new CIPAttributeREAL(186, 0), // Zero_Speed_
                new CIPAttributeREAL(93, 132), // Upper_Speed_Error_
                new CIPAttributeREAL(94, -132), // Lower_Speed_Error_
                new CIPAttributeWORD(189, 0x143), // Sources
                new CIPAttributeREAL(561, 0), // Acceleration_Deceleration_Threshold
                new CIPAttributeREAL(169, 18.934385f), // Total_System_Mechanical_Time_Constant
                new CIPAttributeREAL(469, 0), // Mechanical_Time_Constant_Calculation_Duration
                new CIPAttributeDINT(1371, 80), // Motor_Thermal_Capacity
                new CIPAttributeDINT(1372, 1), // Motor_Overload_Retention
                new CIPAttributeREAL(1374, 1), // Motor_Overload_A_Squared_Coefficient 
                new CIPAttributeUSINT(1375, 0), // Motor_Overload_A_Squared_Exponent - User Definable
                new CIPAttributeREAL(1376, 1), // Motor_Overload_B_Squared_Coefficient
                new CIPAttributeUSINT(1377, 0), // Motor_Overload_B_Squared_Exponent - User Definable

                new CIPAttributeREAL(252, 4130.4165f), // Motor_Thermal_Capacity_for_Test_Commutation
                new CIPAttributeREAL(253, 0.000505819f), // Motor_Thermal_Time_Constant_for_Test_Commutation
                new CIPAttributeREAL(254, 20), // Motor_Overload_Limit_for_Test_Commutation
                new CIPAttributeREAL(109, 1), // Off_Load_Step_Response_Size
                new CIPAttributeUSINT(111, 1), // Off_Load_Step_Response_Save
                new CIPAttributeUSINT(203, 0), // Commutation_Test_Step_Response_Size
                new CIPAttributeREAL(204, 1), // Commutation_Test_Step_Response_Amplitude_Percentage

                new CIPAttributeREAL(553, 142.28346f), // Maximum_Speed_Aux_Feedback
                new CIPAttributeUSINT(563, 0), // Maximum_Speed_Source_Selection
                new CIPAttributeUSINT(805, 2), // Bandwidth_Selection_Speed_Source_Selection
                new CIPAttributeREAL(806, 302.95016f), // Low_Speed_Selection_Threshold
                new CIPAttributeREAL(807, 0), // High_Speed_Selection_Threshold
                new CIPAttributeREAL(809, 0.5f), // Mismatch_Percentage_Threshold
                new CIPAttributeDWORD(108, 2), // Disable_Position_Feedback_Mismatch_Monitoring

                // 10 - Smoothing Filter Attributes
                new CIPAttributeUSINT(590, 0), // Position_Command_Filter_Type
                new CIPAttributeREAL(591, 0), // Position_Command_Filter_Damping_Factor
                new CIPAttributeREAL(592, 0), // Position_Command_Filter_Bandwidth
                new CIPAttributeREAL(594, 0), // Moving_Average_Filter_Window
                new CIPAttributeREAL(608, 1), // Position_Cmd_Filter_Input_Brick_Wall_Filter
                new CIPAttributeREAL(609, 0), // Position_Cmd_Filter_Bandwidth_Brick_Wall_Filter

                new CIPAttributeUSINT(836, 0), // Position_Cmd_Filter_2_Type
                new CIPAttributeREAL(837, 4000f), // Position_Cmd_Filter_2_Input_Brick_Wall_Filter
                new CIPAttributeREAL(838, 302.95016f), // Position_Cmd_Filter_2_Damping_Factor_Low_Pass_Cutoff
                new CIPAttributeREAL(839, 5), // Position_Cmd_Filter_2_Bandwidth_Brick_Wall_Filter

                // 11 - Low Pass Filter
                new CIPAttributeREAL(617, 0), // Position_Feedback_Filter_Bandwidth
                new CIPAttributeUSINT(765, 1), // Torque_Reference_Filter_Select
                new CIPAttributeREAL(255, 397), // Torque_Reference_Filter_Bandwidth
                new CIPAttributeUSINT(618, 1), // Position_Feedback_Filter_Type
                new CIPAttributeUSINT(759, 0), // Velocity_Feedback_Filter_Select
                new CIPAttributeUSINT(766, 0), // Torque_Reference_Filter_2_Select
                new CIPAttributeUSINT(767, 0), // Torque_Reference_Filter_3_Select
                new CIPAttributeUSINT(589, 0), // Drive_Velocity_Feedback_Filter_Select

                new CIPAttributeREAL(1074, 1), // Pole_Order
                new CIPAttributeREAL(1075, 1000), // Cut_Off_Frequency
                new CIPAttributeREAL(1076, 230), // Pass_Band_Ripple_Amount
                new CIPAttributeREAL(1077, 600), // Moving_Average_Size
                new CIPAttributeUSINT(1008, 0), // MSF_Filter_Enable

                new CIPAttributeREAL(768, 0), // Torque_Filter_Numerator_Complex_Zero_Damping
                new CIPAttributeREAL(769, 0.707f), // Torque_Filter_Numerator_Complex_Zero_Frequency
                new CIPAttributeREAL(770, 0), // Torque_Filter_Numerator_First_Zero
                new CIPAttributeREAL(771, 1), // Torque_Filter_Denominator_Complex_Pole_Damping
                new CIPAttributeREAL(772, 0), // Torque_Filter_Denominator_Complex_Pole_Frequency
                new CIPAttributeREAL(773, 0.707f), // Torque_Filter_Denominator_First_Pole
                new CIPAttributeREAL(774, 0), // Filter_Numerator_Pole_Gain
                new CIPAttributeREAL(775, 1), // Filter_Denominator_Pole_Gain

                new CIPAttributeREAL(512, 0), // PTC_Bandstop_Filter_Frequency
                new CIPAttributeREAL(513, 0), // PTC_Bandstop_Filter_Denominator_Pole_Damping_Factor
                new CIPAttributeREAL(514, 0), // PTC_Bandstop_Filter_Numerator_Zero_Damping_Factor

                new CIPAttributeREAL(852, 0.707f), // Torque_Filter_Numerator_Complex_Zero_Damping_2
                new CIPAttributeREAL(853, 0f), // Torque_Filter_Numerator_Complex_Zero_Frequency_2
                new CIPAttributeREAL(854, 1), // Torque_Filter_Numerator_First_Zero_2
                new CIPAttributeREAL(855, 0.707f), // Torque_Filter_Denominator_Complex_Pole_Damping_2
                new CIPAttributeREAL(856, 0), // Torque_Filter_Denominator_Complex_Pole_Frequency_2
                new CIPAttributeREAL(857, 1f), // Torque_Filter_Denominator_First_Pole_2
                new CIPAttributeREAL(858, 0.707f), // Filter_Numerator_Complex_Zero_Damping_3
                new CIPAttributeREAL(859, 0f), // Filter_Numerator_Complex_Zero_Frequency_3
                new CIPAttributeREAL(860, 1), // Filter_Numerator_First_Zero_3
                new CIPAttributeREAL(861, 0.707f), // Filter_Denominator_Complex_Pole_Damping_3
                new CIPAttributeREAL(862, 0), // Filter_Denominator_Complex_Pole_Frequency_3
                new CIPAttributeREAL(863, 1), // Filter_Denominator_First_Pole_3

                new CIPAttributeUSINT(845, 4), // Velocity_Cmd_Filter_2_Select
                new CIPAttributeREAL(846, 0.1f), // Velocity_Cmd_Filter_2_Bandwidth
                new CIPAttributeREAL(847, 151.47508f), // Velocity_Cmd_Filter_2_Numerator_Damping
                new CIPAttributeREAL(848, 0.707f), // Velocity_Cmd_Filter_2_Numerator_Wn
                new CIPAttributeREAL(849, 0.707f), // Velocity_Cmd_Filter_2_Denominator_Damping

                new CIPAttributeREAL(1018, 0), // Hysteresis_Filter_

                // 12 - Notch Filter
                new CIPAttributeREAL(819, 90), // Position_Feedback_Filter_Notch_Frequency
                new CIPAttributeREAL(820, 100), // Position_Feedback_Filter_Notch_Bandwidth
                new CIPAttributeREAL(821, 1), // Position_Feedback_Filter_Notch_Depth
                new CIPAttributeREAL(822, 0), // Position_Feedback_Filter_Notch_Damping_Factor
                new CIPAttributeREAL(823, 0), // Position_Feedback_Filter_Notch_Filter_Enable
                new CIPAttributeREAL(865, 0), // Filter_Numerator_Complex_Pole_Damping_Factor 
                new CIPAttributeREAL(866, 0.707f), // Filter_Numerator_Complex_Pole_Frequency	
                new CIPAttributeREAL(867, 0), // Filter_Numerator_First_Pole
                new CIPAttributeREAL(868, 1), // Filter_Denominator_First_Pole_
                new CIPAttributeUSINT(77, 1), // Step_Response_for_Commissioning
            };

            // ToArray copies the list's elements into a new array of the same length and order, so
            // the list serves only to build that array and is not kept after the method returns.
            // The arguments go in as catalogCode, productCode, record, version, which is not the
            // order the locals were declared in. The concrete AxisRepositoryRecord is returned
            // through the IRepositoryRecord return type, so callers see only the interface.
            return new AxisRepositoryRecord(catalogCode, productCode, record, version, accessBits, attributes.ToArray());
        }
    }
}
