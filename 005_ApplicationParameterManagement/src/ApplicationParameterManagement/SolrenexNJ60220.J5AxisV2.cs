using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexNJ60220 : ARepositoryTable
    {


        // START Solrenex_NJ60_220_J5_V2_2198-D020-ERS3_13
        private static IRepositoryRecord Get_Solrenex_NJ60_220_J5_V2_2198_D020_ERS3_13()
        {
            string logical_axis_type = "Solrenex_NJ60_220_J5";
            int nodeIndex = 2;
            string modelNumber = "2198-D020-ERS3";
            int revision = 13;

            // Encoded Access Bits Values for this node:
            int[] encoded_ro = new int[5] { 6687, 33560064, 1024, 536741248, 926 };
            int[] encoded_ro_ms = new int[5] { -134217729, 822058943, -268435969, 28671, 0 };
            int[] encoded_rw = new int[20] { -1073741822, 1047679, -83738752, 536856831, 67633792, -564133888, -1914560537, 1056968450, -16266776, -1, -33554433, 14, -512, -1, -1, 7, 0, 0, 0, 0 };
            int[] encoded_rw_ms = new int[20] { 229488, -8652946, -739245965, 1182080, 260046992, 42863, 7936, 805562363, 1327112, 1048400, 2082815, 0, 0, 0, 0, 0, 0, 0, 0, 0 };

            AccessBits accessBits = new AccessBits(encoded_ro, encoded_ro_ms, encoded_rw, encoded_rw_ms);

            List<ICIPAttribute> attributes = new List<ICIPAttribute>();

            // sorted attribute information for this node:
            attributes.Add(new CIPAttributeUSINT(30, 2)); // [30] drive_unit_generation value: 2, read_only/manage_supported
            attributes.Add(new CIPAttributeUSINT(31, 2)); // [31] feedback_mode value: 2, read_only/manage_supported
            attributes.Add(new CIPAttributeUSINT(1313, 0)); // [1313] status value: 0, read_only
            attributes.Add(new CIPAttributeSTRING(251, @"<none>")); // [251] commutation_test_status value: <none>, read_only
            attributes.Add(new CIPAttributeUSINT(1413, 8)); // [1413] rotary_motor_wiring_type value: 8, read_only
            attributes.Add(new CIPAttributeUSINT(1315, 1)); // [1315] load_mode value: 1, read_only/manage_supported
            attributes.Add(new CIPAttributeUSINT(45, 0)); // [45] motor_download_status value: 0, read/write
            attributes.Add(new CIPAttributeREAL(82, 1000.000000f)); // [82] feedback_resolution value: 1000, read_only/manage_supported
            attributes.Add(new CIPAttributeSTRING(80, @"Degrees")); // [80] feedback_display value: Degrees, read/write/manage_supported
            attributes.Add(new CIPAttributeREAL(81, 0.250000f)); // [81] feedback_display_extended value: 0.25, read_only/manage_supported
            attributes.Add(new CIPAttributeDINT(84, 1000000)); // [84] feedback_velocity_max value: 1e+06, read_only
            attributes.Add(new CIPAttributeUSINT(85, 0)); // [85] diagnostic_destination value: 0, read_only/manage_supported
            attributes.Add(new CIPAttributeUSINT(86, 1)); // [86] drive_output_values_display value: 1, read_only
            attributes.Add(new CIPAttributeUSINT(87, 0)); // [87] drive_unit_description value: 0, read_only/manage_supported
            attributes.Add(new CIPAttributeDWORD(88, 0)); // [88] load_status_bits value: 0, read
            attributes.Add(new CIPAttributeREAL(89, 0.000000f)); // [89] load_inertia_total value: 0, read_only
            attributes.Add(new CIPAttributeREAL(90, 0.000000f)); // [90] load_velocity_affected value: 0, read_only
            attributes.Add(new CIPAttributeREAL(112, 10.000000f)); // [112] proportional_gain_item_1 value: 10, read_only
            attributes.Add(new CIPAttributeREAL(113, 1.000000f)); // [113] proportional_gain_item_2 value: 1, read_only
            attributes.Add(new CIPAttributeREAL(114, 363.455000f)); // [114] primary_notch_filter_frequency value: 363.455, read_only
            attributes.Add(new CIPAttributeREAL(115, 9495.972f)); // [115] inertia_estimate_total value: 9495.97, read_only
            attributes.Add(new CIPAttributeREAL(116, 9495.972f)); // [116] inertia_estimate_total_original value: 9495.97, read_only
            attributes.Add(new CIPAttributeUSINT(117, 0)); // [117] inertia_estimate_total_button value: 0, read
            attributes.Add(new CIPAttributeDWORD(21, 1)); // [21] polarity value: 1, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(22, 0.100000f)); // [22] direction_command value: 0.1, read_only
            attributes.Add(new CIPAttributeREAL(215, 100.000000f)); // [215] motion_polarity value: 100, read_only
            attributes.Add(new CIPAttributeREAL(216, 100.000000f)); // [216] feedback_polarity value: 100, read_only
            attributes.Add(new CIPAttributeREAL(227, 7.1349235f)); // [227] torque_inertia_actual value: 7.1349235, read_only
            attributes.Add(new CIPAttributeREAL(228, 0.042759407f)); // [228] electrical_power_output value: 0.042759407, read_only
            attributes.Add(new CIPAttributeREAL(231, 0.000000f)); // [231] force_constant_motor_actual value: 0, read_only
            attributes.Add(new CIPAttributeREAL(232, 0.000000f)); // [232] force_constant_phase_actual value: 0, read_only
            attributes.Add(new CIPAttributeREAL(421, 0.000000f)); // [421] voltage_bus_negative value: 0, read_only
            attributes.Add(new CIPAttributeREAL(423, 0.000000f)); // [423] voltage_bus_positive value: 0, read_only
            attributes.Add(new CIPAttributeREAL(193, 30.000000f)); // [193] velocity_threshold_item_1 value: 30, read/write
            attributes.Add(new CIPAttributeREAL(194, 50.000000f)); // [194] velocity_threshold_item_2 value: 50, read/write
            attributes.Add(new CIPAttributeREAL(195, 100.000000f)); // [195] velocity_threshold_item_3 value: 100, read/write
            attributes.Add(new CIPAttributeREAL(196, 1.000000f)); // [196] flux_current_ratio_command value: 1, read/write
            attributes.Add(new CIPAttributeREAL(200, 0.00052144396f)); // [200] bus_ripple_ratio_command value: 0.00052144396, read/write
            attributes.Add(new CIPAttributeREAL(197, 19.076227f)); // [197] velocity_feedback_maximum value: 19.076227, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(198, 76.304909f)); // [198] position_error_limit_maximum value: 76.30491, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(321, 0.000000f)); // [321] velocity_feedback_alternate value: 0, read_only
            attributes.Add(new CIPAttributeREAL(325, 641.391113f)); // [325] integrator_limit_max value: 641.3911, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(326, -641.391113f)); // [326] integrator_limit_min value: -641.3911, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(327, 384.834656f)); // [327] velocity_limit_bipolar value: 384.83466, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(329, 4.275941f)); // [329] velocity_limit_constant_unipolar value: 4.275941, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(332, 179.916321f)); // [332] torque_negative_limit value: 179.91632, read_only
            attributes.Add(new CIPAttributeREAL(333, -179.916321f)); // [333] torque_limit_max_inertia value: -179.91632, read_only
            attributes.Add(new CIPAttributeREAL(334, 161.924683f)); // [334] torque_foldback_limit_limit value: 161.92468, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(337, 179.916321f)); // [337] torque_positive_limit value: 179.91632, read_only
            attributes.Add(new CIPAttributeREAL(338, 0.100000f)); // [338] velocity_frequency_final_limit value: 0.1, read/write
            attributes.Add(new CIPAttributeREAL(352, 0.000000f)); // [352] pos_controller_output value: 0, read_only
            attributes.Add(new CIPAttributeWORD(356, 2)); // [356] pos_controller_error value: 2, read_only
            attributes.Add(new CIPAttributeREAL(118, 248100.812500f)); // [118] damping_actual value: 248100.81, read_only
            attributes.Add(new CIPAttributeREAL(119, 248100.812500f)); // [119] damping_original value: 248100.81, read_only
            attributes.Add(new CIPAttributeDWORD(120, 7)); // [120] feedback_status value: 7, read_only
            attributes.Add(new CIPAttributeREAL(44, 1.000000f)); // [44] motion_commutation_angle value: 1, read_only
            attributes.Add(new CIPAttributeREAL(485, 27131.347656f)); // [485] inertia_adaptive_actual value: 27131.348, read_only
            attributes.Add(new CIPAttributeREAL(486, 27131.347656f)); // [486] inertia_adaptive_masked value: 27131.348, read_only
            attributes.Add(new CIPAttributeREAL(442, 1.900000f)); // [442] load_ratio_actual value: 1.9, read_only
            attributes.Add(new CIPAttributeREAL(445, 0.000000f)); // [445] load_ratio_estimate value: 0, read_only
            attributes.Add(new CIPAttributeBYTE(446, 1)); // [446] load_ratio_scale value: 1, read_only
            attributes.Add(new CIPAttributeREAL(465, 560.589905f)); // [465] inertia_differential_actual value: 560.5899, read_only
            attributes.Add(new CIPAttributeREAL(466, 0.010000f)); // [466] inertia_differential_total value: 0.01, read_only
            attributes.Add(new CIPAttributeBYTE(467, 0)); // [467] inertia_differential_type value: 0, read_only
            attributes.Add(new CIPAttributeREAL(471, 4.275941f)); // [471] torque_limit_maximum value: 4.275941, read_only/manage_supported
            attributes.Add(new CIPAttributeREAL(496, 0.05671016f)); // [496] friction_torque_breakaway value: 0.05671016, read_only
            attributes.Add(new CIPAttributeREAL(502, 1500.000000f)); // [502] friction_velocity_maximum value: 1500, read_only
            attributes.Add(new CIPAttributeREAL(503, 0.000000f)); // [503] friction_type_item_3_original value: 0, read_only
            attributes.Add(new CIPAttributeREAL(506, 1000000.000000f)); // [506] friction_positive_search_time value: 1e+06, read_only
            attributes.Add(new CIPAttributeREAL(508, 200.000000f)); // [508] friction_test_torque value: 200, read_only
            attributes.Add(new CIPAttributeREAL(509, 0.000000f)); // [509] friction_total_negative value: 0, read_only
            attributes.Add(new CIPAttributeREAL(510, 10.000000f)); // [510] friction_velocity_minimum_negative value: 10, read_only
            attributes.Add(new CIPAttributeREAL(511, 0.000000f)); // [511] friction_negative_search_time value: 0, read_only
            attributes.Add(new CIPAttributeREAL(525, 0.000000f)); // [525] inertia_adaptive_update_gain value: 0, read_only
            attributes.Add(new CIPAttributeREAL(527, 0.000000f)); // [527] inertia_adaptive_update_rat value: 0, read_only
            attributes.Add(new CIPAttributeREAL(554, 1000.000000f)); // [554] current_limit_scale value: 1000, read_only/manage_supported
            attributes.Add(new CIPAttributeUSINT(610, 1)); // [610] vel_cmd_limit_select value: 1, read_only
            attributes.Add(new CIPAttributeUSINT(614, 0)); // [614] velocity_limit_source value: 0, read_only
            attributes.Add(new CIPAttributeREAL(615, 0.040000f)); // [615] velocity_frequency_position value: 0.04, read_only
            attributes.Add(new CIPAttributeREAL(616, 0.020000f)); // [616] velocity_frequency_filter_source value: 0.02, read_only
            attributes.Add(new CIPAttributeREAL(628, 0.000000f)); // [628] velocity_ueff_limit value: 0, read_only
            attributes.Add(new CIPAttributeREAL(636, 0.000000f)); // [636] velocity_fault_limit value: 0, read_only
            attributes.Add(new CIPAttributeUSINT(647, 0)); // [647] backemf_thetav value: 0, read_only/manage_supported
            attributes.Add(new CIPAttributeUSINT(646, 0)); // [646] backemf_thetai value: 0, read_only/manage_supported
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 255, 255, 4, 4, 2, 4, 255, 4, 2, 2, 4, 4, 255, 4, 2, 255, 255, 255, 255, 255, 255, 255, 2, 255, 255, 255, 255, 4, 255, 255, 255, 255, 2, 4, 2, 4, 255, 2, 4, 255, 2, 4, 255, 4, 2, 4, 2, 4, 255, 2, 2, 2, 255, 255, 2, 1, 2, 2, 255, 255, 255, 2, 255, 255 })); // [672] status_configuration value: [672, 255, 255, 4, 4, 2, 4, 255, 4, 2, 2, 4, 4, 255, 4, 2, 255, 255, 255, 255, 255, 255, 255, 2, 255, 255, 255, 255, 4, 255, 255, 255, 255, 2, 4, 2, 4, 255, 2, 4, 255, 2, 4, 255, 4, 2, 4, 2, 4, 255, 2, 2, 2, 255, 255, 2, 1, 2, 2, 255, 255, 255, 2, 255, 255], read_only
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 255, 4, 2, 255, 255, 4, 1, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 4, 255, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 })); // [908] pr_fault_configuration value: [908, 255, 4, 2, 255, 255, 4, 1, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 4, 255, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255], read_only
            attributes.Add(new CIPAttributeREAL(695, 120.000000f)); // [695] pr_overspeed_trigger value: 120, read_only
            attributes.Add(new CIPAttributeREAL(697, 110.000000f)); // [697] pr_regen_ovs_trip value: 110, read_only
            attributes.Add(new CIPAttributeREAL(699, 110.000000f)); // [699] pr_regen_ovl_trip value: 110, read_only
            attributes.Add(new CIPAttributeREAL(781, 0.000000f)); // [781] pr_shunt_power_operating value: 0, read_only
            attributes.Add(new CIPAttributeREAL(782, 0.000000f)); // [782] pr_shunt_power_unclamped value: 0, read_only
            attributes.Add(new CIPAttributeREAL(790, 0.000000f)); // [790] pr_bus_power_continuous value: 0, read_only
            attributes.Add(new CIPAttributeREAL(825, 0.000000f)); // [825] ac_overcurrent_threshold value: 0, read_only
            attributes.Add(new CIPAttributeREAL(827, 0.000000f)); // [827] ac_undervoltage_threshold value: 0, read_only
            attributes.Add(new CIPAttributeREAL(828, 1.000000f)); // [828] ac_undervoltage_stop_delay value: 1, read_only
            attributes.Add(new CIPAttributeREAL(562, 100.000000f)); // [562] brake_release_torque value: 100, read/write
            attributes.Add(new CIPAttributeUDINT(1314, 5609)); // [1314] id value: 0x00 0x00 0x15 0xE9, read_only/manage_supported
            attributes.Add(new CIPAttributeUSINT(1316, 0)); // [1316] selection value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(1317, 0)); // [1317] execute value: 0, read/write
            attributes.Add(new CIPAttributeREAL(1318, 400.000000f)); // [1318] stator_resistance value: 400, read/write
            attributes.Add(new CIPAttributeREAL(1319, 4.780000f)); // [1319] stator_inductance value: 4.78, read/write
            attributes.Add(new CIPAttributeREAL(1320, 8.600000f)); // [1320] rotor_inductance value: 8.6, read/write
            attributes.Add(new CIPAttributeREAL(1321, 2.3561945f)); // [1321] stator_angle_offset value: 2.3561945, read/write
            attributes.Add(new CIPAttributeREAL(1322, 100.000000f)); // [1322] flux_mutual_gain value: 100, read/write
            attributes.Add(new CIPAttributeUSINT(1323, 0)); // [1323] auto_tune_status value: 0, read_only
            attributes.Add(new CIPAttributeREAL(1324, 0.000000f)); // [1324] back_emf_minimum value: 0, read_only
            attributes.Add(new CIPAttributeREAL(1325, 70.000000f)); // [1325] back_emf_maximum value: 70, read_only
            attributes.Add(new CIPAttributeREAL(1326, 1.000000f)); // [1326] stator_leakage_transient_inductance value: 1, read_only
            attributes.Add(new CIPAttributeREAL(1327, 1.720000f)); // [1327] rated_voltage value: 1.72, read_only
            attributes.Add(new CIPAttributeREAL(1328, 0.013350001f)); // [1328] rated_torque_constant value: 0.013350001, read_only
            attributes.Add(new CIPAttributeUINT(1329, 8)); // [1329] number_of_motor_polars value: 8, read/write
            attributes.Add(new CIPAttributeREAL(1330, 0.000453f)); // [1330] totalInertia value: 0.000453, read_only
            attributes.Add(new CIPAttributeREAL(1331, 6000.000000f)); // [1331] maximum_speed value: 6000, read/write/manage_supported
            attributes.Add(new CIPAttributeREAL(1332, 6000.000000f)); // [1332] maximum_motor_speed value: 6000, read_only
            attributes.Add(new CIPAttributeREAL(1339, 5.000000f)); // [1339] stator_resistance_term_pu value: 5, read_only
            attributes.Add(new CIPAttributeREAL(1340, 1.050000f)); // [1340] stator_leakage_transient_inductance2 value: 1.05, read_only
            attributes.Add(new CIPAttributeREAL(1341, 63.479664f)); // [1341] back_emf_constants value: 63.479664, read_only
            attributes.Add(new CIPAttributeUSINT(1411, 0)); // [1411] drive_db_compatibility_status value: 0, read_only/manage_supported
            attributes.Add(new CIPAttributeUSINT(1414, 0)); // [1414] rotary_motor_brake_status value: 0, read_only
            attributes.Add(new CIPAttributeUSINT(1415, 1)); // [1415] motor_thermal_switch value: 1, read_only
            attributes.Add(new CIPAttributeUDINT(1416, 524288)); // [1416] motor_frame_size value: 524288, read_only/manage_supported
            attributes.Add(new CIPAttributeUDINT(1417, 1)); // [1417] rotary_motor_voltage value: 1, read_only
            attributes.Add(new CIPAttributeUDINT(1418, 1)); // [1418] rotary_motor_brake_voltage value: 1, read_only
            attributes.Add(new CIPAttributeREAL(1434, 10185.915f)); // [1434] brake_63_torque_container value: 10185.915, read_only
            attributes.Add(new CIPAttributeREAL(1435, 0.000000f)); // [1435] brake_97_torque_container value: 0, read_only
            attributes.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] { 100f, 100f, 100f, 100f, 100f, 100f, 100f, 100f })); // [2310] sc_status_display_scale value: [2310, 100, 100, 100, 100, 100, 100, 100, 100], read
            attributes.Add(new CIPAttributeUINT(2403, 1)); // [2403] shift_load value: 1, read/write
            attributes.Add(new CIPAttributeUINT(2404, 1)); // [2404] shift_feedback value: 1, read/write
            attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] { 520, 259, 131, 1402, 493, 494, 135 })); // [46] motor_feedback_data value: [46, 520, 259, 131, 1402, 493, 494, 135], read
            attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] { 491 })); // [47] motor_data value: [47, 491], read
            attributes.Add(new CIPAttributeUSINT(70, 0)); // [70] motion_direction_test value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(1370, 2)); // [1370] back_emf_unit value: 2, read/write
            attributes.Add(new CIPAttributeUSINT(1373, 0)); // [1373] feedback_multiplier_unit value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(71, 0)); // [71] motion_travel_mode value: 0, read/write
            attributes.Add(new CIPAttributeREAL(72, 360.000000f)); // [72] motion_travel_limit value: 360, read/write
            attributes.Add(new CIPAttributeREAL(73, 1.000000f)); // [73] motion_speed value: 1, read/write
            attributes.Add(new CIPAttributeREAL(74, 1.000000f)); // [74] motion_acceleration value: 1, read/write
            attributes.Add(new CIPAttributeREAL(75, 1.000000f)); // [75] motion_deceleration value: 1, read/write
            attributes.Add(new CIPAttributeREAL(76, 1000.000000f)); // [76] motion_jerk value: 1000, read/write
            attributes.Add(new CIPAttributeDINT(78, 360000)); // [78] motion_feedback_data value: 360000, read_only
            attributes.Add(new CIPAttributeUSINT(79, 0)); // [79] motion_feedback_data_unit value: 0, read/write
            attributes.Add(new CIPAttributeREAL(170, 0.000000f)); // [170] homing_offset value: 0, read/write
            attributes.Add(new CIPAttributeREAL(171, 0.000000f)); // [171] homing_speed_fast value: 0, read_only
            attributes.Add(new CIPAttributeREAL(187, 0.000000f)); // [187] homing_acceleration value: 0, read/write
            attributes.Add(new CIPAttributeREAL(188, 0.000000f)); // [188] homing_speed_slow value: 0, read_only
            attributes.Add(new CIPAttributeREAL(206, 0.000453f)); // [206] total_inertia value: 0.000453, read/write
            attributes.Add(new CIPAttributeUSINT(190, 0)); // [190] homing_direction value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(191, 0)); // [191] homing_stop_mode value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(201, 1)); // [201] bus_ripple_control value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(202, 1)); // [202] flux_current_control value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(250, 2)); // [250] commutation_test_control value: 2, read/write
            attributes.Add(new CIPAttributeREAL(498, 0.000000f)); // [498] inertia_test_error value: 0, read_only
            attributes.Add(new CIPAttributeREAL(499, 0.000000f)); // [499] inertia_test_torque_command value: 0, read/write
            attributes.Add(new CIPAttributeREAL(500, 0.000000f)); // [500] inertia_test_velocity_command value: 0, read/write
            attributes.Add(new CIPAttributeREAL(441, 19.076227f)); // [441] velocity_feedback_scale_maximum value: 19.076227, read_only
            attributes.Add(new CIPAttributeREAL(461, 76.304909f)); // [461] position_error_scale_maximum value: 76.30491, read_only
            attributes.Add(new CIPAttributeREAL(462, 0.000000f)); // [462] position_error value: 0, read_only
            attributes.Add(new CIPAttributeUDINT(706, 1)); // [706] pr_speed value: 1, read/write/manage_supported
            attributes.Add(new CIPAttributeREAL(707, 100.000000f)); // [707] pr_speed_scale value: 100, read_only
            attributes.Add(new CIPAttributeUDINT(708, 4)); // [708] pr_speed_units value: 4, read_only/manage_supported
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 255, 2, 2, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 })); // [29] node_information value: [29, 255, 2, 2, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255], read_only
            attributes.Add(new CIPAttributeUSINT(92, 0)); // [92] drive_reset value: 0, read/write
            attributes.Add(new CIPAttributeREAL(205, 0.000000f)); // [205] friction_breakaway_torque value: 0, read/write
            attributes.Add(new CIPAttributeREAL(186, 0.000000f)); // [186] friction_coulomb_torque value: 0, read/write
            attributes.Add(new CIPAttributeREAL(93, 123.000000f)); // [93] overtravel_limit_max value: 123, read/write/manage_supported
            attributes.Add(new CIPAttributeREAL(94, -123.000000f)); // [94] overtravel_limit_min value: -123, read/write/manage_supported
            attributes.Add(new CIPAttributeWORD(189, 323)); // [189] homing_fault_actions value: 323, read/write
            attributes.Add(new CIPAttributeREAL(561, 0.000000f)); // [561] marker_offset value: 0, read_only
            attributes.Add(new CIPAttributeREAL(169, 19.076227f)); // [169] velocity_feedback_scale value: 19.076227, read/write/manage_supported
            attributes.Add(new CIPAttributeREAL(469, 0.000000f)); // [469] position_error_scale value: 0, read_only/manage_supported
            attributes.Add(new CIPAttributeDINT(1371, 84192)); // [1371] back_emf value: 84192, read/write
            attributes.Add(new CIPAttributeDINT(1372, 1000)); // [1372] feedback_multiplier value: 1000, read/write
            attributes.Add(new CIPAttributeREAL(1374, 1.000000f)); // [1374] flux_up_command value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(1375, 0)); // [1375] acceleration_profiler_control value: 0, read/write
            attributes.Add(new CIPAttributeREAL(1376, 1.000000f)); // [1376] acceleration_profiler_max value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(1377, 0)); // [1377] acceleration_profiler_select value: 0, read/write
            attributes.Add(new CIPAttributeREAL(252, 1763.352417f)); // [252] commutation_test_current value: 1763.3524, read/write
            attributes.Add(new CIPAttributeREAL(253, 0.000505819f)); // [253] commutation_test_torque value: 0.000505819, read/write
            attributes.Add(new CIPAttributeREAL(254, 20.000000f)); // [254] com_test_torque_time value: 20, read/write
            attributes.Add(new CIPAttributeREAL(109, 1.000000f)); // [109] load_select value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(111, 1)); // [111] velocity_gain_ctl value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(203, 0)); // [203] gain_scheduler_enable value: 0, read/write
            attributes.Add(new CIPAttributeREAL(204, 1.000000f)); // [204] total_inertia_2 value: 1, read/write
            attributes.Add(new CIPAttributeREAL(553, 179.916321f)); // [553] current_limit_positive value: 179.91632, read/write
            attributes.Add(new CIPAttributeUSINT(563, 0)); // [563] brake_delay_mode value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(805, 2)); // [805] pr_fault_test_control value: 2, read/write
            attributes.Add(new CIPAttributeREAL(806, 300.000000f)); // [806] pr_bleeder_resistance value: 300, read/write
            attributes.Add(new CIPAttributeREAL(807, 0.000000f)); // [807] pr_bleeder_power value: 0, read/write
            attributes.Add(new CIPAttributeREAL(809, 0.500000f)); // [809] pr_bus_undervoltage_stop_delay value: 0.5, read/write
            attributes.Add(new CIPAttributeDWORD(108, 2)); // [108] mode_indication value: 2, read/write
            attributes.Add(new CIPAttributeUSINT(590, 1)); // [590] notch_filter_control value: 1, read/write
            attributes.Add(new CIPAttributeREAL(591, 100.000000f)); // [591] notch_filter_frequency value: 100, read/write
            attributes.Add(new CIPAttributeREAL(592, 50.000000f)); // [592] notch_filter_bandwidth value: 50, read/write
            attributes.Add(new CIPAttributeREAL(594, 0.25655645f)); // [594] notch_filter_bandstop value: 0.25655645, read/write
            attributes.Add(new CIPAttributeREAL(608, 1.000000f)); // [608] vel_cmd_limit_scale value: 1, read/write
            attributes.Add(new CIPAttributeREAL(609, 0.000000f)); // [609] vel_limit_control value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(836, 1)); // [836] marker_logic value: 1, read/write
            attributes.Add(new CIPAttributeREAL(837, 4000.000000f)); // [837] marker_frequency value: 4000, read/write
            attributes.Add(new CIPAttributeREAL(838, 360.000000f)); // [838] marker_retract value: 360, read/write
            attributes.Add(new CIPAttributeREAL(839, 5.000000f)); // [839] marker_on_time value: 5, read_only
            attributes.Add(new CIPAttributeREAL(617, 0.000000f)); // [617] velocity_filter_control value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(765, 1)); // [765] overspeed_limit_control value: 1, read/write/manage_supported
            attributes.Add(new CIPAttributeREAL(255, 730.000000f)); // [255] commutation_velocity_limit value: 730, read/write
            attributes.Add(new CIPAttributeUSINT(618, 1)); // [618] bipolar_limit_control value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(759, 0)); // [759] accel_limit_control value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(766, 0)); // [766] overvoltage_limit_control value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(767, 0)); // [767] overspeed_bias_control value: 0, read/write
            attributes.Add(new CIPAttributeUSINT(589, 1)); // [589] current_limit_control value: 1, read/write
            attributes.Add(new CIPAttributeREAL(1074, 1.000000f)); // [1074] vector_limiter_scale value: 1, read/write
            attributes.Add(new CIPAttributeREAL(1075, 1000.000000f)); // [1075] vector_limiter_leakage value: 1000, read/write
            attributes.Add(new CIPAttributeREAL(1076, 460.000000f)); // [1076] vector_limiter_bus_compensation value: 460, read/write
            attributes.Add(new CIPAttributeREAL(1077, 600.000000f)); // [1077] vector_limiter_bus_boost value: 600, read/write
            attributes.Add(new CIPAttributeUSINT(1008, 0)); // [1008] autotune_configuration value: 0, read/write
            attributes.Add(new CIPAttributeREAL(768, 7.000000f)); // [768] common_bus_template_value value: 7, read/write
            attributes.Add(new CIPAttributeREAL(769, 0.707000f)); // [769] common_bus_template_threshold value: 0.707, read/write
            attributes.Add(new CIPAttributeREAL(770, 0.000000f)); // [770] common_bus_template_phase value: 0, read/write
            attributes.Add(new CIPAttributeREAL(771, 1.000000f)); // [771] common_bus_template_on_time value: 1, read/write
            attributes.Add(new CIPAttributeREAL(772, 0.000000f)); // [772] common_bus_template_off_time value: 0, read/write
            attributes.Add(new CIPAttributeREAL(773, 0.707000f)); // [773] common_bus_template_secondary_value value: 0.707, read/write
            attributes.Add(new CIPAttributeREAL(774, 0.000000f)); // [774] common_bus_template_secondary_phase value: 0, read/write
            attributes.Add(new CIPAttributeREAL(775, 1.000000f)); // [775] common_bus_template_secondary_on_time value: 1, read/write
            attributes.Add(new CIPAttributeREAL(512, 0.000000f)); // [512] doubling_factor_1_frequency value: 0, read/write
            attributes.Add(new CIPAttributeREAL(513, 0.000000f)); // [513] doubling_factor_2_frequency value: 0, read/write
            attributes.Add(new CIPAttributeREAL(514, 0.000000f)); // [514] doubling_factor_3_frequency value: 0, read/write
            attributes.Add(new CIPAttributeREAL(852, 0.707000f)); // [852] pr_bus_template_value value: 0.707, read/write
            attributes.Add(new CIPAttributeREAL(853, 0.000000f)); // [853] pr_bus_template_phase value: 0, read/write
            attributes.Add(new CIPAttributeREAL(854, 1.000000f)); // [854] pr_bus_template_rising_time value: 1, read_only
            attributes.Add(new CIPAttributeREAL(855, 0.707000f)); // [855] pr_bus_template_total_time value: 0.707, read_only
            attributes.Add(new CIPAttributeREAL(856, 0.000000f)); // [856] pr_bus_template2_phase value: 0, read/write
            attributes.Add(new CIPAttributeREAL(857, 1.000000f)); // [857] pr_bus_template2_rising_time value: 1, read_only
            attributes.Add(new CIPAttributeREAL(858, 0.707000f)); // [858] pr_bus_template2_total_time value: 0.707, read_only
            attributes.Add(new CIPAttributeREAL(859, 0.000000f)); // [859] pr_bus_template3_phase value: 0, read/write
            attributes.Add(new CIPAttributeREAL(860, 1.000000f)); // [860] pr_bus_template3_rising_time value: 1, read_only
            attributes.Add(new CIPAttributeREAL(861, 0.707000f)); // [861] pr_bus_template3_total_time value: 0.707, read_only
            attributes.Add(new CIPAttributeREAL(862, 0.000000f)); // [862] pr_bus_template4_phase value: 0, read/write
            attributes.Add(new CIPAttributeREAL(863, 1.000000f)); // [863] pr_bus_template4_rising_time value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(845, 4)); // [845] bus_voltage_comp_mode value: 4, read/write
            attributes.Add(new CIPAttributeREAL(846, 0.100000f)); // [846] bus_voltage_comp_limit value: 0.1, read/write assert
            attributes.Add(new CIPAttributeREAL(847, 152.609818f)); // [847] zero_vector_bus_limit value: 152.60982, read/write assert
            attributes.Add(new CIPAttributeREAL(848, 0.707000f)); // [848] bus_template_offset value: 0.707, read/write assert
            attributes.Add(new CIPAttributeREAL(849, 0.707000f)); // [849] secondary_bus_template_offset value: 0.707, read/write assert
            attributes.Add(new CIPAttributeREAL(1018, 0.000000f)); // [1018] test_3theta_torque value: 0, read/write
            attributes.Add(new CIPAttributeREAL(819, 85.518822f)); // [819] boost_factored_current_continuous value: 85.51882, read_only
            attributes.Add(new CIPAttributeREAL(820, 100.000000f)); // [820] boost_factored_current_max value: 100, read_only
            attributes.Add(new CIPAttributeREAL(821, 1.000000f)); // [821] bus_boost value: 1, read_only
            attributes.Add(new CIPAttributeREAL(822, 0.000000f)); // [822] bus_droop value: 0, read_only
            attributes.Add(new CIPAttributeREAL(823, 0.000000f)); // [823] boost_factored_current_rms value: 0, read_only
            attributes.Add(new CIPAttributeREAL(865, 0.000000f)); // [865] bus_template2_phase value: 0, read/write
            attributes.Add(new CIPAttributeREAL(866, 0.707000f)); // [866] bus_template2_total_time value: 0.707, read/write
            attributes.Add(new CIPAttributeREAL(867, 0.000000f)); // [867] bus_template3_phase value: 0, read/write
            attributes.Add(new CIPAttributeREAL(868, 1.000000f)); // [868] bus_template3_rising_time value: 1, read/write
            attributes.Add(new CIPAttributeUSINT(77, 1)); // [77] motion_polarity value: 1, read_only/manage_supported


            return new AxisRepositoryRecord(
                revision,
                modelNumber,
                logical_axis_type,
                nodeIndex,
                accessBits,
                attributes.ToArray()
            );
        }
        // END Solrenex_NJ60_220_J5_V2_2198-D020-ERS3_13

    }
}
