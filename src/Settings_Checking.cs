/*
 * Validates the settings before they are saved, returning false and showing a message at the first
 * rule that fails. check_user_input first calls set_user_input_to_device_info and then reads the
 * values back from GlobalVar.mDeviceInfo. It checks protection, detection and limit values against
 * percentages of the nominal ratings. It then checks interface parameters for the configured bus
 * type, GPIB, the interface monitor and the Ethernet ports. check_can_id_conflict and
 * check_can_cyclic_read_time support the CAN branch, and show_error_input_message_anybus builds
 * the three-line error text for interface values. Any exception is caught and treated as invalid
 * input.
 */
using System;
using System.Windows.Forms;


namespace Easy_Power
{
    public partial class Settings
    {
        /// <summary>
        /// Returns true only when every enabled rule passes. The checks run in a fixed order, and
        /// the first failure shows its message and returns false, so the user sees one problem per
        /// attempt. The save button and the closing prompt both require true before calling
        /// save_the_settings.
        /// </summary>
        private bool check_user_input()
        {
            try
            {
                // Most checks below read from GlobalVar.mDeviceInfo rather than from the text
                // boxes. A false result here stops before any of them run.
                bool bool_value = set_user_input_to_device_info();
                if (!bool_value) return false;

                // 判断设置值
                float nNominal_voltage = settings_nominal_voltage;
                float nNominal_current = settings_nominal_current;
                float nNominal_power = settings_nominal_power;
                float nNominal_rmax = settings_nominal_resistance_max;

                // The tolerances are float percentages of the nominal ratings. For a nominal 80 V,
                // 80 * 102 / 100 = 81.6 V is the 102% limit used for the detection and limit
                // maxima.
                float nNominal_V_102 = nNominal_voltage * 102f / 100;
                float nNominal_C_102 = nNominal_current * 102f / 100;
                float nNominal_P_102 = nNominal_power * 102f / 100;
                float nNominal_R_max_102 = nNominal_rmax * 102f / 100;

                // The 110% values bound OCP and OPP, and also OVP unless the 103% variant applies.
                // A nominal 10 A gives an OCP ceiling of 11 A.
                float nNominal_V_110 = nNominal_voltage * 110f / 100;
                float nNominal_C_110 = nNominal_current * 110f / 100;
                float nNominal_P_110 = nNominal_power * 110f / 100;

                // 判断OVP,OCP
                float cur_OVP = GlobalVar.mDeviceInfo.getOVP(device_index);
                float cur_OCP = GlobalVar.mDeviceInfo.getOCP(device_index);
                float cur_OPP = GlobalVar.mDeviceInfo.getOPP(device_index);

                // With settings_ovp_103_support the OVP ceiling is 103% of the nominal voltage,
                // otherwise 110%. For 80 V that is 82.4 V versus 88 V. The initial zero is
                // replaced in both branches.
                float ovd103_support_test = 0;
                if (settings_ovp_103_support)
                    ovd103_support_test = nNominal_voltage * 103f / 100;
                else
                    ovd103_support_test = nNominal_V_110;

                // The comparisons are strict, so a value exactly at the ceiling passes. The
                // ceiling, not the entered value, is passed as the last argument to
                // GlobalVar.show_error_input_message.
                if (cur_OVP > ovd103_support_test)
                {
                    GlobalVar.show_error_input_message(GlobalVar.language_settings_ovp, ">", GlobalVar.language_settings_ovp,
                                          GlobalVar.language_settings_ovp, ovd103_support_test.ToString());
                    return false;
                }
                // OCP and OPP have no 103% variant; they always use the 110% ceiling.
                if (cur_OCP > nNominal_C_110)
                {
                    GlobalVar.show_error_input_message(GlobalVar.language_settings_ocp, ">", GlobalVar.language_settings_ocp,
                                          GlobalVar.language_settings_ocp, nNominal_C_110.ToString());
                    return false;
                }
                if (cur_OPP > nNominal_P_110)
                {
                    GlobalVar.show_error_input_message(GlobalVar.language_settings_opp, ">", GlobalVar.language_settings_opp,
                                          GlobalVar.language_settings_opp, nNominal_P_110.ToString());
                    return false;
                }

                // Detection thresholds are checked only with settings_detection_support.
                // Under-voltage and under-current must not exceed their over values, and OVD, OCD
                // and OPD must stay within 102% of their nominal ratings.
                if (settings_detection_support)
                {
                    // Detection Value
                    float cur_UVD = GlobalVar.mDeviceInfo.getUVD(device_index);
                    float cur_OVD = GlobalVar.mDeviceInfo.getOVD(device_index);
                    float cur_UCD = GlobalVar.mDeviceInfo.getUCD(device_index);
                    float cur_OCD = GlobalVar.mDeviceInfo.getOCD(device_index);
                    float cur_OPD = GlobalVar.mDeviceInfo.getOPD(device_index);

                    // Equal under and over values pass. For example, UVD 50 with OVD 40 fails
                    // here, and OVD 40 is reported as the bound.
                    if (cur_UVD > cur_OVD)
                    {
                        // 欠電壓 > 過電壓
                        System.Diagnostics.Debug.WriteLine("### Settings ### cur_UVD > cur_OVD error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_uvd, ">", GlobalVar.language_settings_ovd,
                                              GlobalVar.language_settings_ovd, cur_OVD.ToString());
                        return false;
                    }
                    if (cur_OVD < cur_UVD)
                    {
                        // 過電壓 < 欠電壓
                        System.Diagnostics.Debug.WriteLine("### Settings ### cur_OVD < cur_UVD error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_ovd, "<", GlobalVar.language_settings_uvd,
                                              GlobalVar.language_settings_uvd, cur_UVD.ToString());
                        return false;
                    }
                    // The over-voltage detection limit of 102% is tighter than the 103% or 110%
                    // OVP ceiling checked above.
                    if (cur_OVD > nNominal_V_102)
                    {
                        // 過電壓 (ANSI 102%)
                        System.Diagnostics.Debug.WriteLine("### Settings ### cur_OVD > nomimal_V_102 error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_ovd, ">", GlobalVar.language_settings_ovd,
                                              GlobalVar.language_settings_ovd, nNominal_V_102.ToString());
                        return false;
                    }

                    if (cur_UCD > cur_OCD)
                    {
                        // 欠電流 > 過電流
                        System.Diagnostics.Debug.WriteLine("### Settings ### cur_UCD > cur_OCD error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_ucd, ">", GlobalVar.language_settings_ocd,
                                              GlobalVar.language_settings_ocd, cur_OCD.ToString());
                        return false;
                    }
                    if (cur_OCD < cur_UCD)
                    {
                        // 過電流 < 欠電流
                        System.Diagnostics.Debug.WriteLine("### Settings ### cur_OCD < cur_UCD error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_ocd, "<", GlobalVar.language_settings_ucd,
                                              GlobalVar.language_settings_ucd, cur_UCD.ToString());
                        return false;
                    }
                    if (cur_OCD > nNominal_C_102)
                    {
                        // 過電流 (ANSI 102%)
                        System.Diagnostics.Debug.WriteLine("### Settings ### cur_OCD > nomimal_C_102 error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_ocd, ">", GlobalVar.language_settings_ocd,
                                              GlobalVar.language_settings_ocd, nNominal_C_102.ToString());
                        return false;
                    }

                    // Only over-power detection is checked; no under-power value is read.
                    if (cur_OPD > nNominal_P_102)
                    {
                        // 過功率 (ANSI 102%)
                        System.Diagnostics.Debug.WriteLine("### Settings ### cur_OPD > nomimal_P_102 error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_opd, ">", GlobalVar.language_settings_opd,
                                              GlobalVar.language_settings_opd, nNominal_P_102.ToString());
                        return false;
                    }
                }

                // With settings_limit_support, each min and max limit is checked against the
                // other, against the preset set value and against 102% of nominal.
                if (settings_limit_support)
                {
                    // Limit Value
                    float cur_UMIN = GlobalVar.mDeviceInfo.getUmin(device_index);
                    float cur_UMAX = GlobalVar.mDeviceInfo.getUmax(device_index);
                    float cur_IMIN = GlobalVar.mDeviceInfo.getImin(device_index);
                    float cur_IMAX = GlobalVar.mDeviceInfo.getImax(device_index);
                    float cur_PMAX = GlobalVar.mDeviceInfo.getPmax(device_index);
                    float cur_RMAX = GlobalVar.mDeviceInfo.getRmax(device_index);

                    // Preset Value
                    float presetVoltage = GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                    float presetCurrent = GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                    float presetPower = GlobalVar.mDeviceInfo.getPresetPower(device_index);
                    float presetResistance = GlobalVar.mDeviceInfo.getPresetResistance(device_index);

                    // For general RM
                    if (cur_UMIN > cur_UMAX || cur_UMIN > presetVoltage)
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### Umax Umin error 1!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_umin, ">", GlobalVar.language_settings_uset,
                                              GlobalVar.language_settings_uset, presetVoltage.ToString());
                        return false;
                    }
                    // Umax must be at least the preset voltage. The message reports the preset as
                    // the bound.
                    if (cur_UMAX < presetVoltage || cur_UMAX < cur_UMIN)
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### Umax Umin error 2!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_umax, "<", GlobalVar.language_settings_uset,
                                              GlobalVar.language_settings_uset, presetVoltage.ToString());
                        return false;
                    }
                    // Umax may exceed nominal by up to 2%, for example 81.6 V on an 80 V unit.
                    if (cur_UMAX > nNominal_V_102)
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### Umax nominal error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_umax, ">", GlobalVar.language_settings_umax,
                                              GlobalVar.language_settings_umax, nNominal_V_102.ToString());
                        return false;
                    }

                    // Current limits follow the same order rules as voltage, using the current
                    // preset and 102% of nominal current.
                    if (cur_IMIN > cur_IMAX || cur_IMIN > presetCurrent)
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### Imax Imin error 1!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_imin, ">", GlobalVar.language_settings_iset,
                                              GlobalVar.language_settings_iset, presetCurrent.ToString());
                        return false;
                    }
                    if (cur_IMAX < presetCurrent || cur_IMAX < cur_IMIN)
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### Imax Imin error 2!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_imax, "<", GlobalVar.language_settings_iset,
                                              GlobalVar.language_settings_iset, presetCurrent.ToString());
                        return false;
                    }
                    if (cur_IMAX > nNominal_C_102)
                    {
                        System.Diagnostics.Debug.WriteLine("### Settings ### Imax nominal error!");
                        GlobalVar.show_error_input_message(GlobalVar.language_settings_imax, ">", GlobalVar.language_settings_imax,
                                              GlobalVar.language_settings_imax, nNominal_C_102.ToString());
                        return false;
                    }

                    // Dynamic mode
                    if (24 != settings_class_id &&
                        16 != settings_class_id)
                    {
                        // Class ids 24 and 16 skip these power and resistance checks entirely.
                        // Other classes need the preset ≤ Pmax ≤ 102% of nominal power and the
                        // preset ≤ Rmax ≤ 102% of nominal maximum resistance. There is no Pmin or
                        // Rmin.
                        if (cur_PMAX < presetPower)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Pmax preset error 1!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_pmax, "<", GlobalVar.language_settings_pset,
                                                  GlobalVar.language_settings_pset, presetPower.ToString());
                            return false;
                        }
                        if (cur_PMAX > nNominal_P_102)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Pmax nominal error!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_pmax, ">", GlobalVar.language_settings_pmax,
                                                  GlobalVar.language_settings_pmax, nNominal_P_102.ToString());
                            return false;
                        }

                        if (cur_RMAX < presetResistance)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Rmax preset error!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_rmax, "<", GlobalVar.language_settings_rset,
                                                  GlobalVar.language_settings_rset, presetResistance.ToString());
                            return false;
                        }
                        if (cur_RMAX > nNominal_R_max_102)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Rmax nominal error!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_rmax, ">", GlobalVar.language_settings_rmax,
                                                  GlobalVar.language_settings_rmax, nNominal_R_max_102.ToString());
                            return false;
                        }
                    }

                    // For PSB negative
                    if (settings_psb_negative_support)
                    {
                        // Limit Value
                        float cur_IMIN_SINK = GlobalVar.mDeviceInfo.getImin_sink(device_index);
                        // With negative support, the sink limits get the same checks against the
                        // same 102% nominal values as the source side. These sink power and
                        // resistance checks are not skipped for class ids 24 or 16. The sink
                        // messages reuse the source labels.
                        float cur_IMAX_SINK = GlobalVar.mDeviceInfo.getImax_sink(device_index);
                        float cur_PMAX_SINK = GlobalVar.mDeviceInfo.getPmax_sink(device_index);
                        float cur_RMAX_SINK = GlobalVar.mDeviceInfo.getRmax_sink(device_index);

                        // Preset Value
                        float presetCurrent_SINK = GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                        float presetPower_SINK = GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                        float presetResistance_SINK = GlobalVar.mDeviceInfo.getPresetResistance_sink(device_index);

                        if (cur_IMIN_SINK > cur_IMAX_SINK || cur_IMIN_SINK > presetCurrent_SINK)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Imax_sink Imin_sink error 1!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_imin, ">", GlobalVar.language_settings_iset,
                                                  GlobalVar.language_settings_iset, presetCurrent_SINK.ToString());
                            return false;
                        }
                        if (cur_IMAX_SINK < presetCurrent_SINK || cur_IMAX_SINK < cur_IMIN_SINK)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Imax_sink Imin_sink error 2!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_imax, "<", GlobalVar.language_settings_iset,
                                                  GlobalVar.language_settings_iset, presetCurrent_SINK.ToString());
                            return false;
                        }
                        if (cur_IMAX_SINK > nNominal_C_102)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Imax_sink nominal error!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_imax, ">", GlobalVar.language_settings_imax,
                                                  GlobalVar.language_settings_imax, nNominal_C_102.ToString());
                            return false;
                        }

                        // Dynamic mode
                        if (cur_PMAX_SINK < presetPower_SINK)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Pmax_sink preset error 1!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_pmax, "<", GlobalVar.language_settings_pset, GlobalVar.language_settings_pset, presetPower_SINK.ToString());
                            return false;
                        }
                        if (cur_PMAX_SINK > nNominal_P_102)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Pmax_sink nominal error!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_pmax, ">", GlobalVar.language_settings_pmax,
                                                  GlobalVar.language_settings_pmax, nNominal_P_102.ToString());
                            return false;
                        }

                        if (cur_RMAX_SINK < presetResistance_SINK)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Rmax_sink preset error!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_rmax, "<", GlobalVar.language_settings_rset,
                                                  GlobalVar.language_settings_rset, presetResistance_SINK.ToString());
                            return false;
                        }
                        if (cur_RMAX_SINK > nNominal_R_max_102)
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Rmax_sink nominal error!");
                            GlobalVar.show_error_input_message(GlobalVar.language_settings_rmax, ">", GlobalVar.language_settings_rmax,
                                                  GlobalVar.language_settings_rmax, nNominal_R_max_102.ToString());
                            return false;
                        }
                    }
                }

                // Interface checks depend on settings_anybus_type. The type blocks are separate
                // ifs, but each tests the same value for equality, so at most one of them runs.
                if (settings_anybus_support)
                {
                    // Type 25 checks CAN settings in this order: four IDs against the ID-format
                    // maximum, five cyclic times, ID overlap, then the two sink times.
                    if (25 == settings_anybus_type)
                    {
                        uint MAX_CAN_ID = 0;
                        // Format index 0 selects 11-bit IDs with maximum 2^11 - 1 = 2047. Any
                        // other index allows 29-bit IDs up to 2^29 - 1 = 536870911.
                        if (comboBox_can_id_format.SelectedIndex == 0)
                            MAX_CAN_ID = 2047;  // 11bits
                        else
                            MAX_CAN_ID = 536870911;     // 29bits
                        // Cyclic times must lie between 20 and 5000 ms inclusive. 0 is also
                        // accepted, because check_can_cyclic_read_time skips zero.
                        ushort MAX_CAN_CYCLIC_SEND_MS = 5000;
                        ushort MIN_CAN_CYCLIC_SEND_MS = 20;

                        // These ID range checks run before check_can_id_conflict. The +1 to +4
                        // offsets there therefore start from values no larger than 536870911 and
                        // cannot wrap a uint.
                        uint cur_can_base_id = GlobalVar.mDeviceInfo.getAnyBusCanBaseId(device_index);
                        uint cur_can_broadcast_id = GlobalVar.mDeviceInfo.getAnyBusCanBroadcastId(device_index);
                        uint cur_can_cyclic_read = GlobalVar.mDeviceInfo.getAnyBusCanCyclicRead(device_index);
                        uint cur_can_cyclic_send = GlobalVar.mDeviceInfo.getAnyBusCanCyclicSend(device_index);

                        ushort cur_cyclic_read_time_status = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeStatus(device_index);
                        ushort cur_cyclic_read_time_set = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeSet(device_index);
                        ushort cur_cyclic_read_time_limit2 = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit2(device_index);
                        ushort cur_cyclic_read_time_limit1 = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit1(device_index);
                        ushort cur_cyclic_read_time_actual = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeActual(device_index);

                        ushort cur_cyclic_read_time_set_sink = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeSetSink(device_index);
                        ushort cur_cyclic_read_time_limit3_sink = GlobalVar.mDeviceInfo.getAnyBusCanCyclicReadTimeLimit3Sink(device_index);

                        // An ID equal to the maximum passes. The maximum goes in the helper's
                        // second operand and the entered value in its last line. For example, base
                        // id 3000 in 11-bit mode is shown against 2047.
                        if (cur_can_base_id > MAX_CAN_ID)
                        {
                            show_error_input_message_anybus(GlobalVar.language_settings_can_base_id, ">", MAX_CAN_ID.ToString(),
                                GlobalVar.language_settings_can_base_id, cur_can_base_id.ToString());
                            return false;
                        }
                        if (cur_can_broadcast_id > MAX_CAN_ID)
                        {
                            show_error_input_message_anybus(GlobalVar.language_settings_can_broadcast_id, ">", MAX_CAN_ID.ToString(),
                                GlobalVar.language_settings_can_broadcast_id, cur_can_broadcast_id.ToString());
                            return false;
                        }
                        if (cur_can_cyclic_read > MAX_CAN_ID)
                        {
                            show_error_input_message_anybus(GlobalVar.language_settings_can_cyclic_read, ">", MAX_CAN_ID.ToString(),
                                GlobalVar.language_settings_can_cyclic_read, cur_can_cyclic_read.ToString());
                            return false;
                        }
                        if (cur_can_cyclic_send > MAX_CAN_ID)
                        {
                            show_error_input_message_anybus(GlobalVar.language_settings_can_cyclic_send, ">", MAX_CAN_ID.ToString(),
                                GlobalVar.language_settings_can_cyclic_send, cur_can_cyclic_send.ToString());
                            return false;
                        }

                        // Each time is checked in turn against the same 20 to 5000 ms range, and
                        // the method stops at the first failure.
                        bool check_cyclic_read_time;
                        check_cyclic_read_time = check_can_cyclic_read_time(cur_cyclic_read_time_status, GlobalVar.language_settings_can_cyclic_read_time_status,
                            MAX_CAN_CYCLIC_SEND_MS, MIN_CAN_CYCLIC_SEND_MS);
                        if (!check_cyclic_read_time)
                            return false;
                        check_cyclic_read_time = check_can_cyclic_read_time(cur_cyclic_read_time_set, GlobalVar.language_settings_can_cyclic_read_time_set,
                            MAX_CAN_CYCLIC_SEND_MS, MIN_CAN_CYCLIC_SEND_MS);
                        if (!check_cyclic_read_time)
                            return false;
                        check_cyclic_read_time = check_can_cyclic_read_time(cur_cyclic_read_time_limit2, GlobalVar.language_settings_can_cyclic_read_time_limit + " 2",
                            MAX_CAN_CYCLIC_SEND_MS, MIN_CAN_CYCLIC_SEND_MS);
                        if (!check_cyclic_read_time)
                            return false;
                        check_cyclic_read_time = check_can_cyclic_read_time(cur_cyclic_read_time_limit1, GlobalVar.language_settings_can_cyclic_read_time_limit + " 1",
                            MAX_CAN_CYCLIC_SEND_MS, MIN_CAN_CYCLIC_SEND_MS);
                        if (!check_cyclic_read_time)
                            return false;
                        check_cyclic_read_time = check_can_cyclic_read_time(cur_cyclic_read_time_actual, GlobalVar.language_settings_can_cyclic_read_time_actual,
                            MAX_CAN_CYCLIC_SEND_MS, MIN_CAN_CYCLIC_SEND_MS);
                        if (!check_cyclic_read_time)
                            return false;

                        // The overlap test runs only after every ID and cyclic time above has
                        // passed its range check.
                        bool check_can_id_conflict_ok = check_can_id_conflict();
                        if (!check_can_id_conflict_ok)
                        {
                            // check_can_id_conflict returns only a bool, so all four ID boxes are
                            // marked red. The next passing check resets them to white.
                            textBox_can_base_id.BackColor = System.Drawing.Color.Red;
                            textBox_can_broadcast_id.BackColor = System.Drawing.Color.Red;
                            textBox_can_cyclic_read.BackColor = System.Drawing.Color.Red;
                            textBox_can_cyclic_send.BackColor = System.Drawing.Color.Red;
                            MessageBox.Show(GlobalVar.language_settings_can_id_error);
                            return false;
                        }
                        else
                        {
                            textBox_can_base_id.BackColor = System.Drawing.Color.White;
                            textBox_can_broadcast_id.BackColor = System.Drawing.Color.White;
                            textBox_can_cyclic_read.BackColor = System.Drawing.Color.White;
                            textBox_can_cyclic_send.BackColor = System.Drawing.Color.White;
                        }

                        // Sink cyclic times are checked only on devices with negative support, and
                        // only after the ID overlap test has passed.
                        if (settings_psb_negative_support)
                        {
                            check_cyclic_read_time = check_can_cyclic_read_time(cur_cyclic_read_time_set_sink, GlobalVar.language_settings_can_cyclic_read_time_set + " " + GlobalVar.language_general_sink,
                                MAX_CAN_CYCLIC_SEND_MS, MIN_CAN_CYCLIC_SEND_MS);
                            if (!check_cyclic_read_time)
                                return false;
                            check_cyclic_read_time = check_can_cyclic_read_time(cur_cyclic_read_time_limit3_sink, GlobalVar.language_settings_can_cyclic_read_time_limit + " 3 " + GlobalVar.language_general_sink,
                                MAX_CAN_CYCLIC_SEND_MS, MIN_CAN_CYCLIC_SEND_MS);
                            if (!check_cyclic_read_time)
                                return false;
                        }
                    }
                    // Type 16 caps the slave address at 127 and has no lower bound, so 0 passes.
                    if (16 == settings_anybus_type)
                    {
                        ushort MAX_CAN_SLAVE_ADDR = 127;
                        ushort cur_can_slave_addr = GlobalVar.mDeviceInfo.getAnyBusSlaveAddress(device_index);

                        if (cur_can_slave_addr > MAX_CAN_SLAVE_ADDR)
                        {
                            show_error_input_message_anybus(GlobalVar.language_general_slave_address, ">", MAX_CAN_SLAVE_ADDR.ToString(),
                                GlobalVar.language_general_slave_address, cur_can_slave_addr.ToString());
                            return false;
                        }
                    }
                    // Type 9 requires a connection timeout of 5 to 65535 ms inclusive.
                    if (9 == settings_anybus_type)
                    {
                        ushort MAX_TIMEOUT = 65535;
                        ushort MIN_TIMEOUT = 5;
                        // The timeout is read as an int, so a negative value is caught by the
                        // lower bound below.
                        int cur_timeout = GlobalVar.mDeviceInfo.getAnyBusConnectionTimeoutMs(device_index);
                        string connection_timeout = GlobalVar.language_general_connection_timeout + " " + GlobalVar.language_general_milli_second;

                        if (cur_timeout > MAX_TIMEOUT)
                        {
                            show_error_input_message_anybus(connection_timeout, ">", MAX_TIMEOUT.ToString(),
                                connection_timeout, cur_timeout.ToString());
                            return false;
                        }
                        if (cur_timeout < MIN_TIMEOUT)
                        {
                            show_error_input_message_anybus(connection_timeout, "<", MIN_TIMEOUT.ToString(),
                                connection_timeout, cur_timeout.ToString());
                            return false;
                        }
                    }
                    // Type 5 caps the slave address at 125 and has no lower bound, so 0 passes.
                    if (5 == settings_anybus_type)
                    {
                        ushort MAX_RTU_SLAVE_ADDR = 125;
                        ushort cur_rtu_slave_addr = GlobalVar.mDeviceInfo.getAnyBusSlaveAddress(device_index);

                        if (cur_rtu_slave_addr > MAX_RTU_SLAVE_ADDR)
                        {
                            show_error_input_message_anybus(GlobalVar.language_general_slave_address, ">", MAX_RTU_SLAVE_ADDR.ToString(),
                                GlobalVar.language_general_slave_address, cur_rtu_slave_addr.ToString());
                            return false;
                        }
                    }
                }

                // The GPIB address is checked regardless of the anybus type and must be between 1
                // and 30 inclusive.
                if (settings_gpib_support)
                {
                    uint MAX_GPIB_ADDR = 30;
                    uint MIN_GPIB_ADDR = 1;
                    ushort cur_gpib_addr = GlobalVar.mDeviceInfo.getAnyBusGpibAddress(device_index);
                    string gpib_error_msg = "GPIB " + GlobalVar.language_general_slave_address;

                    // Address 0 fails the lower bound here, unlike the slave-address checks above.
                    if (cur_gpib_addr > MAX_GPIB_ADDR)
                    {
                        show_error_input_message_anybus(gpib_error_msg, ">", MAX_GPIB_ADDR.ToString(),
                            gpib_error_msg, cur_gpib_addr.ToString());
                        return false;
                    }
                    if (cur_gpib_addr < MIN_GPIB_ADDR)
                    {
                        show_error_input_message_anybus(gpib_error_msg, "<", MIN_GPIB_ADDR.ToString(),
                            gpib_error_msg, cur_gpib_addr.ToString());
                        return false;
                    }
                }

                // The interface monitor timeout, in seconds, must be between 1 and 36000
                // inclusive.
                if (interface_monitor_support)
                {
                    ushort MAX_INTERFACE_MONITOR_TIMEOUT = 36000;
                    ushort MIN_INTERFACE_MONITOR_TIMEOUT = 1;
                    int cur_timeout = GlobalVar.mDeviceInfo.get_interface_monitor_timeout(device_index);
                    string connection_timeout = GlobalVar.language_settings_interface_monitor_timeout + " " + GlobalVar.language_general_second;

                    if (cur_timeout > MAX_INTERFACE_MONITOR_TIMEOUT)
                    {
                        show_error_input_message_anybus(connection_timeout, ">", MAX_INTERFACE_MONITOR_TIMEOUT.ToString(),
                            connection_timeout, cur_timeout.ToString());
                        return false;
                    }
                    if (cur_timeout < MIN_INTERFACE_MONITOR_TIMEOUT)
                    {
                        show_error_input_message_anybus(connection_timeout, "<", MIN_INTERFACE_MONITOR_TIMEOUT.ToString(),
                            connection_timeout, cur_timeout.ToString());
                        return false;
                    }
                }

                // For Ethernet TCP, neither the port nor the internal port may be 502 or 537. Both
                // are tested before a single message that lists the two numbers.
                if (support_ethernet_tcp)
                {
                    int port_internal_num = GlobalVar.mDeviceInfo.getPort_internal(device_index);
                    int port_num = GlobalVar.mDeviceInfo.getPort(device_index);

                    bool ok = true;
                    if (port_num == 502 || port_num == 537)
                        ok = false;
                    if (port_internal_num == 502 || port_internal_num == 537)
                        ok = false;

                    if (!ok)
                    {
                        string msg = GlobalVar.language_settings_port_num_error + 502.ToString() + ", " + 537.ToString();
                        MessageBox.Show(msg);
                        return false;
                    }
                }

                // Reached only when every enabled check has passed.
                return true;
            }
            catch
            {
                // An exception anywhere, including inside set_user_input_to_device_info, counts as
                // invalid input, so neither caller saves.
                System.Diagnostics.Debug.WriteLine("### Settings ### check_user_input() exception!");
                return false;
            }
        }

        /// <summary>
        /// Returns false when any two of the eleven CAN IDs used by the four configured IDs are
        /// equal. The base ID occupies three consecutive IDs, broadcast one, cyclic send two and
        /// cyclic read five.
        /// </summary>
        private bool check_can_id_conflict()
        {
            try
            {
                uint num_of_can_id = 11;     // 檢查 11 組 CAN ID
                uint base_id = GlobalVar.mDeviceInfo.getAnyBusCanBaseId(device_index);
                uint broadcast_id = GlobalVar.mDeviceInfo.getAnyBusCanBroadcastId(device_index);
                uint cyclic_read_id = GlobalVar.mDeviceInfo.getAnyBusCanCyclicRead(device_index);
                uint cyclic_send_id = GlobalVar.mDeviceInfo.getAnyBusCanCyclicSend(device_index);

                // For example, base 256 fills 256 to 258, so broadcast 258 conflicts. Cyclic read
                // 300 fills 300 to 304, so cyclic send 303 clashes with cyclic read + 3.
                uint[] tmp_array = new uint[num_of_can_id];
                tmp_array[0] = base_id;
                tmp_array[1] = base_id + 1;
                tmp_array[2] = base_id + 2;
                tmp_array[3] = broadcast_id;            // 1-message range
                tmp_array[4] = cyclic_send_id;
                tmp_array[5] = cyclic_send_id + 1;     // 2-messages (cyclic_send_id + 0,1)
                tmp_array[6] = cyclic_read_id;          // 5-message range (cyclic_read_id + 0 .. 4)
                tmp_array[7] = cyclic_read_id + 1;
                tmp_array[8] = cyclic_read_id + 2;
                tmp_array[9] = cyclic_read_id + 3;
                tmp_array[10] = cyclic_read_id + 4;

                // Each pair is compared once, with j starting after i, giving 11 * 10 / 2 = 55
                // comparisons. The first match is logged with both indexes and ends the search.
                for (int i = 0; i < num_of_can_id; i++)
                {
                    for (int j = (i + 1); j < num_of_can_id; j++)
                    {
                        if (tmp_array[i] == tmp_array[j])
                        {
                            System.Diagnostics.Debug.WriteLine("### Settings ### Conflict ID: {0}, i = {1}, j = {2}",
                                tmp_array[i], i, j);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### check_can_id_conflict() exception!");
                return false;
            }
        }

        /// <summary>
        /// Validates one CAN cycle time in milliseconds. Zero is accepted as is; any other value
        /// must lie within min and max inclusive. With 20 and 5000, the values 0 and 20 pass, 10
        /// fails as &lt; 20, and 6000 fails as &gt; 5000.
        /// </summary>
        private bool check_can_cyclic_read_time(ushort current_value, string what, ushort max, ushort min)
        {
            try
            {
                if (current_value != 0)
                {
                    if (current_value > max)
                    {
                        show_error_input_message_anybus(what, ">", max.ToString(), what, current_value.ToString());
                        return false;
                    }
                    if (current_value < min)
                    {
                        show_error_input_message_anybus(what, "<", min.ToString(), what, current_value.ToString());
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Settings ### check_can_cyclic_read_time() exception!");
                return false;
            }
        }

        /// <summary>
        /// Builds a three-line message: the wrong-input text, then "first symbol second", then "who
        /// = value". For a label L, base id 3000 against 2047 gives "L &gt; 2047" followed by "L =
        /// 3000".
        /// </summary>
        private void show_error_input_message_anybus(string message_1st, string message_symbol, string message_2nd, string message_who, string message_value)
        {
            string message_body = message_1st + " " + message_symbol + " " + message_2nd;
            string message_information = message_who + " = " + message_value;
            MessageBox.Show(GlobalVar.language_settings_wrong_input + Environment.NewLine
                + message_body + Environment.NewLine + message_information);
        }
    }
}
