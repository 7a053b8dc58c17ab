/*
 * Checks function generator settings against the nominal ratings of each power supply ticked in
 * the multi-device grid, and draws preview graphs of the configured waveforms. Each per-feature
 * checker walks dataGridView_multi and reads the device index from the row's Tag. It skips
 * disconnected devices and unticked rows, and compares the shared setup structures with that
 * device's nominal voltage, current, power or resistance. multi_fg_check_input_with_nominal picks
 * the checker from fg_feature_type. The graph handlers turn the same structures into a list of
 * FgArbitraryGraphPara segments and open a FrmXYZoomScroll window owned by this form. The last
 * handlers commit MPPT 3 and EN 50530 input and refresh the EN 50530 panels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        // --------------------- Function Generator ---------------------
        // 參數檢查
        private bool multi_fg_check_input_with_nominal_ramp()
        {
            // Checks the ramp setup for each ticked, connected device. Step 0's startOffset and
            // step 1's endOffset must not exceed the device's limit, and the change between them
            // over step 1's time must be steep enough for
            // multi_fg_check_slope_start_end_with_time. The method returns false at the first
            // failure, so rows after a failing device are never looked at.
            float Nominal_voltage = 0, Nominal_voltage_U = 0, Nominal_current_I = 0;
            int mdi = 0;

            // ret only carries the slope result; the range checks return directly.
            bool ret = true;

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    // A row with no Tag ends the whole scan, so ticked rows below it are not
                    // checked.
                    if (row.Tag == null) break;
                    // The cast throws if the Tag is not a boxed int; the catch below turns that
                    // into a failed check.
                    mdi = (int)row.Tag;
                    // Rows tagged 9999 are skipped and never take part in the check.
                    if (mdi == 9999) continue;

                    // Disconnected devices are left out and cannot make the check fail.
                    if (GlobalVar.mDeviceInfo.getDisconnect(mdi))
                        continue;

                    // Column 0 holds the selection checkbox; only ticked rows are validated.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        Nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(mdi);        // 取得電源供應器 nominal Voltage
                        // Both reads fetch the nominal voltage. Nominal_voltage is then
                        // overwritten with this value or with the nominal current, depending on
                        // mode_u, so it ends up holding the limit for whichever quantity the ramp
                        // drives.
                        Nominal_voltage_U = GlobalVar.mDeviceInfo.getNominalVoltage(mdi);      // 取得電源供應器 nominal Voltage
                        Nominal_current_I = GlobalVar.mDeviceInfo.getNominalCurrent(mdi);      // 取得電源供應器 nominal Current

                        // 判斷使用電壓/電流模式
                        if (arrayRampSeqSetupStruct_temp[0].mode_u)
                            Nominal_voltage = Nominal_voltage_U;
                        else
                            Nominal_voltage = Nominal_current_I;

                        // 檢查開始電壓/結束電壓
                        if ((arrayRampSeqSetupStruct_temp[0].startOffset > Nominal_voltage) || (arrayRampSeqSetupStruct_temp[1].endOffset > Nominal_voltage))
                        {
                            // Offsets above the limit show the out-of-range message before
                            // returning false. A value equal to the limit passes.
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }

                        // 檢查斜率與時間
                        float time_f = Convert.ToSingle(arrayRampSeqSetupStruct_temp[1].time);
                        // Step 1's time is passed as stored, because the slope helper divides it
                        // by 1000 itself. The limit passed is the same voltage-or-current value
                        // used for the range check, so the required slope scales with that rating.
                        ret = multi_fg_check_slope_start_end_with_time(arrayRampSeqSetupStruct_temp[0].startOffset, arrayRampSeqSetupStruct_temp[1].endOffset, time_f, Nominal_voltage);
                        // A slope that is too shallow returns false without showing any message
                        // box.
                        if (!ret) return false;
                    }
                }

                // Also reached when the grid is empty or no row is ticked, so an empty selection
                // passes.
                return true;
            }
            catch
            {
                // Any exception, such as a bad Tag cast or a checkbox value that cannot convert,
                // fails the check instead of propagating to the caller.
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_ramp() exception!");
                return false;
            }
        }

        /// <summary>
        /// Checks the PV table setup for each ticked, connected device. uoc must not exceed the
        /// nominal voltage and isc must not exceed the nominal current. uoc must also be at least
        /// umpp, and isc at least impp. PvTableSeqSetupStruct is a single structure, so every
        /// device is compared against the same values, and the smallest rating among the ticked
        /// devices decides.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_pvTable()
        {   // 使用目前控制的電源供應器進行編輯，
            // 再使用此函式檢查其他電源供應器是否符合規格
            float Nominal_voltage = 0;
            float Nominal_current = 0;
            int mdi = 0;

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    // A row with no Tag stops the scan here as well; later rows go unchecked.
                    if (row.Tag == null) break;
                    mdi = (int)row.Tag;
                    // Rows tagged 9999 are passed over, as in the other checkers.
                    if (mdi == 9999) continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(mdi))
                        continue;

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        // The ratings are re-read for each row, because each device has its own
                        // limits.
                        Nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(mdi);        // 取得電源供應器 nominal Voltage
                        Nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(mdi);        // 取得電源供應器 nominal Current

                        // 檢查U_OC電壓
                        if (PvTableSeqSetupStruct.uoc > Nominal_voltage)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        // 檢查I_SC電流
                        if (PvTableSeqSetupStruct.isc > Nominal_current)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        // UOC要大於等於UMPP
                        if (PvTableSeqSetupStruct.uoc < PvTableSeqSetupStruct.umpp)
                        {
                            // Each ordering rule has its own message, unlike the shared
                            // out-of-range text used for the rating limits.
                            MessageBox.Show(GlobalVar.language_fg_smallerErr_uoc_umpp);
                            return false;
                        }
                        // ISC要大於等於IMPP
                        if (PvTableSeqSetupStruct.isc < PvTableSeqSetupStruct.impp)
                        {
                            MessageBox.Show(GlobalVar.language_fg_smallerErr_isc_impp);
                            return false;
                        }
                    }
                }

                // Reached only when every ticked, connected device accepted all four rules.
                return true;
            }
            catch
            {
                // Exceptions are logged and reported as a failed check.
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_pvTable() exception!");
                return false;
            }
        }

        /// <summary>
        /// Checks the FC table setup for each ticked, connected device. uoc, u2 and u3 are compared
        /// with the nominal voltage, and isc, i2 and i3 with the nominal current, in the
        /// interleaved order below. The first value that is strictly larger stops the method with
        /// the out-of-range message. For example, on a device rated 80 V, u2 at 80 passes and u2 at
        /// 80.1 fails.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_fcTable()
        {   // 使用目前控制的電源供應器進行編輯，
            // 再使用此函式檢查其他電源供應器是否符合規格
            float Nominal_voltage = 0;
            float Nominal_current = 0;
            int mdi = 0;

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    // A row without a Tag ends the loop, so only the rows above it are validated.
                    if (row.Tag == null) break;
                    mdi = (int)row.Tag;
                    if (mdi == 9999) continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(mdi))
                        continue;

                    // Only ticked rows are validated; unticked devices never limit the FC table
                    // values.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        Nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(mdi);        // 取得電源供應器 nominal Voltage
                        Nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(mdi);        // 取得電源供應器 nominal Current

                        // 檢查U_OC電壓
                        if (FcTableSeqSetupStruct.uoc > Nominal_voltage)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        // 檢查I_SC電流
                        if (FcTableSeqSetupStruct.isc > Nominal_current)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        // 檢查點2電壓
                        if (FcTableSeqSetupStruct.u2 > Nominal_voltage)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        // 檢查點2電流
                        if (FcTableSeqSetupStruct.i2 > Nominal_current)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        // 檢查點3電壓
                        if (FcTableSeqSetupStruct.u3 > Nominal_voltage)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                        // 檢查點3電流
                        if (FcTableSeqSetupStruct.i3 > Nominal_current)
                        {
                            MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                            return false;
                        }
                    }
                }

                // Also returned when no ticked, connected row exists.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_fcTable() exception!");
                return false;
            }
        }

        /// <summary>
        /// Checks the battery test setup for the mode in fg_bat_test_mode against each ticked,
        /// connected device's nominal voltage, current, power and maximum resistance. Unlike the
        /// table checks, a failing value returns false without a message box. When called through
        /// multi_fg_check_input_with_nominal, the only trace is that method's debug line.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_battery()
        {
            float Nominal_voltage = 0, Nominal_current = 0, Nominal_power = 0, Nominal_r = 0;
            float Voltage_set_f = 0, Current_set_f = 0, Power_set_f = 0, Resistance_set_f = 0;
            int mdi = 0;
            // Refreshed for each device from its support flags; it gates the resistance check in
            // mode 0.
            bool sink_feature = true;

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null) break;
                    mdi = (int)row.Tag;
                    if (mdi == 9999) continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(mdi))
                        continue;

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        Nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(mdi);                 // 取得電源供應器 nominal Voltage
                        Nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(mdi);                 // 取得電源供應器 nominal Current
                        Nominal_power = GlobalVar.mDeviceInfo.getNominalPower(mdi);                     // 取得電源供應器 nominal Power
                        Nominal_r = GlobalVar.mDeviceInfo.getNominalResistanceMax(mdi);                 // 取得電源供應器 nominal resistance max
                        // The support structure is read per device, so devices without resistance
                        // support skip that check while others in the same selection still get it.
                        DeviceSupportFlag support_structure = GlobalVar.mDeviceInfo.device_get_support_structure(mdi);
                        sink_feature = support_structure.resistance;

                        // Mode 0 reads fg_bat_static_discharge_struct, mode 1 reads
                        // fg_bat_dynamic_discharge_struct, mode 2 reads
                        // fg_bat_static_charge_struct and mode 3 reads fg_bat_dynamic_test_struct.
                        // Each mode checks only the fields of its own structure.
                        switch (fg_bat_test_mode)
                        {
                            case 0:
                                /// 檢查end_voltage
                                Voltage_set_f = fg_bat_static_discharge_struct.end_voltage;
                                // Only a strictly larger value fails. For example, end_voltage 60
                                // on a 60 V device passes.
                                if (Voltage_set_f > Nominal_voltage)
                                   return false;

                                /// 檢查current
                                Current_set_f = fg_bat_static_discharge_struct.current;
                                if (Current_set_f > Nominal_current)
                                    return false;

                                /// 檢查power_limit
                                Power_set_f = fg_bat_static_discharge_struct.power_limit;
                                if (Power_set_f > Nominal_power)
                                    return false;

                                /// 檢查resistance
                                if (sink_feature && fg_bat_static_discharge_struct.enable_cr)
                                {
                                    // Resistance is only checked when the device reports
                                    // resistance support and enable_cr is set; otherwise any
                                    // resistance value passes. For example, enable_cr set,
                                    // resistance 20 and Nominal_r 10 on a supporting device
                                    // returns false.
                                    Resistance_set_f = fg_bat_static_discharge_struct.resistance;
                                    if (Resistance_set_f > Nominal_r)
                                        return false;
                                }
                                break;
                            // Both current1 and current2 must fit the nominal current; either one
                            // being too large fails the check.
                            case 1:
                                /// 檢查current1, current2
                                if ((fg_bat_dynamic_discharge_struct.current1 > Nominal_current) ||
                                    (fg_bat_dynamic_discharge_struct.current2 > Nominal_current))
                                    return false;

                                /// 檢查end_voltage
                                Voltage_set_f = fg_bat_dynamic_discharge_struct.end_voltage;
                                // end_voltage is checked after the currents in this mode, but
                                // since every failure returns the same false, the order only
                                // decides which check runs first.
                                if (Voltage_set_f > Nominal_voltage)
                                    return false;

                                /// 檢查power_limit
                                Power_set_f = fg_bat_dynamic_discharge_struct.power_limit;
                                if (Power_set_f > Nominal_power)
                                    return false;

                                break;
                            // Voltage, current and end_current are checked here; power is not
                            // checked in this mode.
                            case 2:
                                /// 檢查voltage
                                Voltage_set_f = fg_bat_static_charge_struct.voltage;
                                if (Voltage_set_f > Nominal_voltage)
                                    return false;

                                /// 檢查current
                                Current_set_f = fg_bat_static_charge_struct.current;
                                if (Current_set_f > Nominal_current)
                                    return false;

                                /// 檢查end_current
                                Current_set_f = fg_bat_static_charge_struct.end_current;
                                if (Current_set_f > Nominal_current)
                                    return false;

                                break;
                            // Charge and discharge values are checked separately, each against the
                            // same nominal voltage or current of the device.
                            case 3:
                                /// 檢查charge_voltage
                                Voltage_set_f = fg_bat_dynamic_test_struct.charge_voltage;
                                if (Voltage_set_f > Nominal_voltage)
                                    return false;

                                /// 檢查charge_end_current
                                Current_set_f = fg_bat_dynamic_test_struct.charge_end_current;
                                if (Current_set_f > Nominal_current)
                                    return false;

                                /// 檢查charge_current
                                Current_set_f = fg_bat_dynamic_test_struct.charge_current;
                                if (Current_set_f > Nominal_current)
                                    return false;

                                /// 檢查discharge_end_voltage
                                Voltage_set_f = fg_bat_dynamic_test_struct.discharge_end_voltage;
                                if (Voltage_set_f > Nominal_voltage)
                                    return false;

                                /// 檢查discharge_current
                                Current_set_f = fg_bat_dynamic_test_struct.discharge_current;
                                if (Current_set_f > Nominal_current)
                                    return false;

                                break;
                            // An unknown mode is only logged. The loop carries on and the method
                            // can still return true.
                            default:
                                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_battery_test_start_handler() fg_bat_test_mode error 2!");
                                break;
                        }
                    }
                }
                // Reached when every ticked, connected device passed the checks for the active
                // mode.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_battery() exception!");
                return false;
            }
        }
        /// <summary>
        /// Checks the sequence steps from start_sequence_num to end_sequence_num (both 1-based and
        /// read from element 0) against each ticked, connected device. It allows 2 % above the
        /// nominal voltage, current and power, and reads arraySequenceSeqSetupStruct, the same
        /// array button_show_graph_sequence_Click draws.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_sequence()
        {
            float Nominal_voltage = 0, Nominal_current = 0, Nominal_power = 0;
            float Nominal_voltage_tmp = 0, Nominal_current_tmp = 0, Nominal_power_tmp = 0;
            float Voltage_set_f = 0, Current_set_f = 0, Power_set_f = 0;
            int mdi = 0;

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null) break;
                    mdi = (int)row.Tag;
                    if (mdi == 9999) continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(mdi))
                        continue;

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        Nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(mdi);                 // 取得電源供應器 nominal Voltage
                        Nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(mdi);                 // 取得電源供應器 nominal Current
                        Nominal_power = GlobalVar.mDeviceInfo.getNominalPower(mdi);                     // 取得電源供應器 nominal Power
                        // The limit is 102 % of nominal, multiplied before dividing. For example,
                        // a nominal 60 V gives 61.2 V, so a step at 61 V passes and one at 61.5 V
                        // fails.
                        Nominal_voltage_tmp = Nominal_voltage * 102 / 100;
                        Nominal_current_tmp = Nominal_current * 102 / 100;
                        Nominal_power_tmp = Nominal_power * 102 / 100;

                        // The 1-based step numbers become array indexes, so steps 1 to 3 read
                        // elements 0, 1 and 2. If start is after end, no step is checked. An index
                        // outside the array throws and is caught below as a failure.
                        for (int i = (arraySequenceSeqSetupStruct[0].start_sequence_num - 1); i <= (arraySequenceSeqSetupStruct[0].end_sequence_num - 1); i++)
                        {
                            /// 檢查電壓
                            Voltage_set_f = arraySequenceSeqSetupStruct[i].voltage;
                            if (Voltage_set_f > Nominal_voltage_tmp)
                            {
                                // Voltage, current and power share one out-of-range message, and
                                // the first step and quantity over its limit ends the check.
                                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                                return false;
                            }

                            // 檢查電流
                            Current_set_f = arraySequenceSeqSetupStruct[i].current;
                            if (Current_set_f > Nominal_current_tmp)
                            {
                                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                                return false;
                            }

                            // 檢查功率
                            Power_set_f = arraySequenceSeqSetupStruct[i].power;
                            if (Power_set_f > Nominal_power_tmp)
                            {
                                MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                // Exceptions, including an out-of-range step index, end up here and fail the
                // check.
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_sequence() exception!");
                return false;
            }
        }
        /// <summary>
        /// Checks the MPPT setup for the mode in fg_mppt_mode (1 to 4) against each ticked,
        /// connected device. Modes 1 to 3 return false silently on the first value above the
        /// nominal voltage, current or power. Mode 4 checks a range of the fg_mppt4_voltage table
        /// and shows the out-of-range message.
        /// </summary>
        private bool multi_fg_check_input_with_nominal_mppt()
        {
            float Nominal_voltage = 0, Nominal_current = 0, Nominal_power = 0;
            // In mode 4 this holds each fg_mppt4_voltage entry, which is compared with the nominal
            // voltage.
            float Power_set_f = 0;
            int mdi = 0;

            try
            {
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null) break;
                    mdi = (int)row.Tag;
                    if (mdi == 9999) continue;

                    if (GlobalVar.mDeviceInfo.getDisconnect(mdi))
                        continue;

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        Nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(mdi);                 // 取得電源供應器 nominal Voltage
                        Nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(mdi);                 // 取得電源供應器 nominal Current
                        Nominal_power = GlobalVar.mDeviceInfo.getNominalPower(mdi);                     // 取得電源供應器 nominal Power

                        switch (fg_mppt_mode)
                        {
                            // Modes 1 and 2 check only uoc and isc, each in its own structure.
                            case 1:
                                /// 檢查uoc
                                if (fg_mppt1_struct.uoc > Nominal_voltage)
                                    return false;

                                /// 檢查isc
                                if (fg_mppt1_struct.isc > Nominal_current)
                                    return false;

                                break;
                            case 2:
                                /// 檢查uoc
                                if (fg_mppt2_struct.uoc > Nominal_voltage)
                                    return false;

                                /// 檢查isc
                                if (fg_mppt2_struct.isc > Nominal_current)
                                    return false;

                                break;
                            // Mode 3 also checks umpp against the voltage rating and pmpp against
                            // the power rating.
                            case 3:
                                /// 檢查umpp
                                if (fg_mppt3_struct.umpp > Nominal_voltage)
                                    return false;

                                /// 檢查pmpp
                                if (fg_mppt3_struct.pmpp > Nominal_power)
                                    return false;

                                /// 檢查isc
                                if (fg_mppt3_struct.isc > Nominal_current)
                                    return false;

                                /// 檢查uoc
                                if (fg_mppt3_struct.uoc > Nominal_voltage)
                                    return false;

                                break;
                            case 4:
                                /// 檢查array table
                                for (int i = (fg_mppt4_struct.start - 1); i <= (fg_mppt4_struct.end - 1); i++)
                                {
                                    // fg_mppt4_struct.start and end are 1-based, so entries
                                    // start-1 through end-1 are checked. For example, start 1 and
                                    // end 3 check indexes 0, 1 and 2. An index past the array
                                    // throws and fails the check through the catch.
                                    Power_set_f = fg_mppt4_voltage[i];

                                    if (Power_set_f > Nominal_voltage)
                                    {
                                        MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                                        return false;
                                    }
                                }

                                break;
                            // Any other mode value is logged and treated as passing.
                            default:
                                System.Diagnostics.Debug.WriteLine("### Multi ### Multi_mppt_mode error!");
                                break;
                        }
                    }
                }
                // Also returned when no ticked, connected device exists.
                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal_mppt() exception!");
                return false;
            }
        }
        /// <summary>
        /// Picks the nominal-rating check for the current fg_feature_type and returns its result.
        /// false means at least one ticked device cannot take the settings, or the check hit an
        /// error.
        /// </summary>
        private bool multi_fg_check_input_with_nominal()
        {
            bool ret = true;
            try
            {
                switch (fg_feature_type)
                {
                    case GlobalVar.FgFeatureType.SINE:
                        ret = multi_fg_check_input_with_nominal_sine();
                        break;
                    case GlobalVar.FgFeatureType.TRIANGLE:
                        ret = multi_fg_check_input_with_nominal_triangle();
                        break;
                    case GlobalVar.FgFeatureType.RECTANGLE:
                        ret = multi_fg_check_input_with_nominal_rectangle();
                        break;
                    case GlobalVar.FgFeatureType.TRAPEZOID:
                        ret = multi_fg_check_input_with_nominal_trapzoid();
                        break;
                    case GlobalVar.FgFeatureType.DIN40839:
                        ret = multi_fg_check_input_with_nominal_din();
                        break;
                    case GlobalVar.FgFeatureType.DIN_EN_50530:
                        ret = multi_fg_check_input_with_nominal_din_en_50530();
                        break;
                    case GlobalVar.FgFeatureType.ARBITRARY:
                        ret = multi_fg_check_input_with_nominal_arbitrary();
                        break;
                    case GlobalVar.FgFeatureType.RAMP:
                        ret = multi_fg_check_input_with_nominal_ramp();
                        break;
                    // XY_TABLE has no check here and leaves ret true.
                    case GlobalVar.FgFeatureType.XY_TABLE:
                        break;
                    case GlobalVar.FgFeatureType.PV_TABLE:
                        ret = multi_fg_check_input_with_nominal_pvTable();
                        break;
                    case GlobalVar.FgFeatureType.FC_TABLE:
                        ret = multi_fg_check_input_with_nominal_fcTable();
                        break;
                    case GlobalVar.FgFeatureType.BATTERY:
                        ret = multi_fg_check_input_with_nominal_battery();
                        break;
                    case GlobalVar.FgFeatureType.SEQUENCE:
                        ret = multi_fg_check_input_with_nominal_sequence();
                        break;
                    case GlobalVar.FgFeatureType.MPPT:
                        ret = multi_fg_check_input_with_nominal_mppt();
                        break;
                    // SAS likewise has no check and passes.
                    case GlobalVar.FgFeatureType.SAS:
                        break;
                    case GlobalVar.FgFeatureType.SANDIA:
                        ret = multi_fg_check_input_with_nominal_sandia();
                        break;
                    // An unrecognised feature type fails the check.
                    default:
                        System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal() fg_feature_type error!");
                        ret = false;
                        break;
                }
                // Logs the failure once here, whichever checker produced it.
                if (!ret) System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal() error!");
                return ret;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_input_with_nominal() exception!");
                return false;
            }
        }

        /// <summary>
        /// Returns false when the change from start_f to end_f over time_f is too shallow. The
        /// absolute change per second, with time_f divided by 1000, must be at least nominal_this *
        /// 0.000725. For example, start 0, end 10, time_f 2000 and nominal 100 give 5 per second
        /// against a threshold of 0.0725, so the check passes. Start 0, end 0.1 over 10000 gives
        /// 0.01 and fails.
        /// </summary>
        private bool multi_fg_check_slope_start_end_with_time(float start_f, float end_f, float time_f, float nominal_this)
        {
            float start_end_m = 0;
            // The threshold scales with the rating passed in, so a device with a larger rating
            // needs a steeper ramp.
            float tmp1_f = nominal_this * 0.000725f;
            float slope_f = 0;

            float time_sec = time_f / 1000;

            try
            {
                // A flat ramp has no slope to check and always passes, even when time_f is 0.
                if (start_f == end_f)
                    return true;

                // Taking the absolute difference means rising and falling ramps are judged alike.
                if (start_f > end_f)
                    start_end_m = start_f - end_f;
                else
                    start_end_m = end_f - start_f;

                // Float division does not throw: a time_f of 0 gives an infinite slope, which is
                // not below the threshold and so passes.
                slope_f = start_end_m / time_sec;

                if (slope_f < tmp1_f)
                    return false;

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_fg_check_slope_start_end_with_time() exception!");
                return false;
            }

        }

        /// <summary>
        /// Shows a preview of the sine setup as a single segment with time 1000, whose amplitude,
        /// frequency and offset stay at their start values. It opens in a new FrmXYZoomScroll
        /// window owned by this form.
        /// </summary>
        private void button_show_graph_sine_Click(object sender, EventArgs e)
        {
            try
            {
                // sine
                float start_f = SinSeqSetupStruct_temp.startAmplitude;
                // End amplitude and end frequency are set to the start values, so the preview
                // draws no sweep.
                float end_f = SinSeqSetupStruct_temp.startAmplitude;
                float start_f1 = SinSeqSetupStruct_temp.startFrequency;
                float end_f1 = SinSeqSetupStruct_temp.startFrequency;
                float offset_f = SinSeqSetupStruct_temp.startOffset;
                float delay_f = 1000;

                List<FgArbitraryGraphPara> ListGrapPara = new List<FgArbitraryGraphPara>();
                FgArbitraryGraphPara fgAbGp = new FgArbitraryGraphPara();

                // Argument order, as used across these handlers: start and end amplitude, start
                // and end frequency, start and end offset, phase, time, then voltage, current and
                // power for sequence steps.
                GlobalVar.set_arbitrary_para(fgAbGp, start_f, end_f, start_f1, end_f1, offset_f,
                    offset_f, 0, delay_f, 0, 0, 0);
                ListGrapPara.Add(fgAbGp);

                // 顯示/更新圖表
                FrmXYZoomScroll FrmXYZoomScroll = new FrmXYZoomScroll(selected_device_index, SinSeqSetupStruct_temp.mode_u, ListGrapPara, tabPage_sine.Text);
                FrmXYZoomScroll.Owner = this;
                FrmXYZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_show_graph_sine_Click() exception!");
            }
        }
        /// <summary>
        /// Previews the triangle as two linear segments. The first rises from startOffset to
        /// startOffset + startAmplitude over step 0's time; the second falls back over step 1's
        /// time. For example, offset 5, amplitude 10 and times 100 and 200 draw 5 to 15 in 100,
        /// then 15 to 5 in 200.
        /// </summary>
        private void button_show_graph_triangle_Click(object sender, EventArgs e)
        {
            try
            {
                // triangle
                float start_f = arrayTriangleSeqSetupStruct_temp[0].startAmplitude;
                float offset_f = arrayTriangleSeqSetupStruct_temp[0].startOffset;
                float time_1_f = arrayTriangleSeqSetupStruct_temp[0].time;
                float time_2_f = arrayTriangleSeqSetupStruct_temp[1].time;

                List<FgArbitraryGraphPara> ListGrapPara = new List<FgArbitraryGraphPara>();
                FgArbitraryGraphPara fgAbGp = new FgArbitraryGraphPara();

                // Amplitude and frequency are zero, so each segment is drawn as a straight line
                // between its two offsets.
                GlobalVar.set_arbitrary_para(fgAbGp, 0, 0, 0, 0, offset_f, offset_f + start_f, 0, time_1_f, 0, 0, 0);
                ListGrapPara.Add(fgAbGp);

                FgArbitraryGraphPara fgAbGp1 = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp1, 0, 0, 0, 0, offset_f + start_f, offset_f, 0, time_2_f, 0, 0, 0);
                ListGrapPara.Add(fgAbGp1);

                // 顯示/更新圖表
                FrmXYZoomScroll FrmXYZoomScroll = new FrmXYZoomScroll(selected_device_index, arrayTriangleSeqSetupStruct_temp[0].mode_u, ListGrapPara, "Triangle data");
                FrmXYZoomScroll.Owner = this;
                FrmXYZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_show_graph_triangle_Click() exception!");
            }
        }
        /// <summary>
        /// Previews the rectangle as two flat segments. The high level is step 1's offset plus step
        /// 0's amplitude, held for step 0's time; then step 1's offset is held for step 1's time.
        /// For example, offset 2, amplitude 8 and times 50 and 150 draw 10 for 50, then 2 for 150.
        /// </summary>
        private void button_show_graph_rectangle_Click(object sender, EventArgs e)
        {
            try
            {
                List<FgArbitraryGraphPara> ListGrapPara = new List<FgArbitraryGraphPara>();
                FgArbitraryGraphPara fgAbGp = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp, 0, 0, 0, 0,
                    arrayRectangleSeqSetupStruct_temp[1].startOffset + arrayRectangleSeqSetupStruct_temp[0].startAmplitude,
                    arrayRectangleSeqSetupStruct_temp[1].startOffset + arrayRectangleSeqSetupStruct_temp[0].startAmplitude,
                    0, arrayRectangleSeqSetupStruct_temp[0].time, 0, 0, 0);
                ListGrapPara.Add(fgAbGp);

                FgArbitraryGraphPara fgAbGp1 = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp1, 0, 0, 0, 0,
                    arrayRectangleSeqSetupStruct_temp[1].startOffset,
                    arrayRectangleSeqSetupStruct_temp[1].startOffset,
                    0, arrayRectangleSeqSetupStruct_temp[1].time, 0, 0, 0);
                ListGrapPara.Add(fgAbGp1);

                // 顯示/更新圖表
                FrmXYZoomScroll FrmXYZoomScroll = new FrmXYZoomScroll(selected_device_index, arrayRectangleSeqSetupStruct_temp[0].mode_u, ListGrapPara, tabPage_rectangle.Text);
                FrmXYZoomScroll.Owner = this;
                FrmXYZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_show_graph_rectangle_Click() exception!");
            }
        }
        /// <summary>
        /// Previews the trapezoid as four segments from steps 0 to 3: rise from offset to offset +
        /// amplitude, hold the top, fall back, then hold the offset. Each segment uses its own
        /// step's time, while the offset and amplitude come only from step 0.
        /// </summary>
        private void button_show_graph_trapezoid_Click(object sender, EventArgs e)
        {
            try
            {
                List<FgArbitraryGraphPara> ListGrapPara = new List<FgArbitraryGraphPara>();

                bool mode_u_b = arrayTrapezoidSeqSetupStruct_temp[0].mode_u;
                float start_f = arrayTrapezoidSeqSetupStruct_temp[0].startAmplitude;
                float offset_f = arrayTrapezoidSeqSetupStruct_temp[0].startOffset;
                float time_1_f = arrayTrapezoidSeqSetupStruct_temp[0].time;
                float time_2_f = arrayTrapezoidSeqSetupStruct_temp[1].time;
                float time_3_f = arrayTrapezoidSeqSetupStruct_temp[2].time;
                float time_4_f = arrayTrapezoidSeqSetupStruct_temp[3].time;

                // 上升
                FgArbitraryGraphPara fgAbGp = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp, 0, 0, 0, 0, offset_f, offset_f + start_f, 0, time_1_f, 0, 0, 0);                
                ListGrapPara.Add(fgAbGp);

                // 維持
                FgArbitraryGraphPara fgAbGp1 = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp1, 0, 0, 0, 0, offset_f + start_f, offset_f + start_f, 0, time_2_f, 0, 0, 0);
                ListGrapPara.Add(fgAbGp1);

                // 下降
                FgArbitraryGraphPara fgAbGp2 = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp2, 0, 0, 0, 0, offset_f + start_f, offset_f, 0, time_3_f, 0, 0, 0);
                ListGrapPara.Add(fgAbGp2);

                // 維持
                FgArbitraryGraphPara fgAbGp3 = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp3, 0, 0, 0, 0, offset_f, offset_f, 0, time_4_f, 0, 0, 0);
                ListGrapPara.Add(fgAbGp3);

                // 顯示/更新圖表
                FrmXYZoomScroll FrmXYZoomScroll = new FrmXYZoomScroll(selected_device_index, mode_u_b, ListGrapPara, "Trapezoid data");
                FrmXYZoomScroll.Owner = this;
                FrmXYZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_show_graph_trapezoid_Click() exception!");
            }
        }
        /// <summary>
        /// Previews the DIN 40839 setup as five straight segments, one for each of steps 0 to 4,
        /// each going from its startOffset to its endOffset over its time.
        /// </summary>
        private void button_show_graph_din_Click(object sender, EventArgs e)
        {
            try
            {
                float start_amp_f, end_amp_f, start_offset_f, end_offset_f, start_phase_i;
                float start_freq_f, end_freq_f, time_f;

                List<FgArbitraryGraphPara> ListGrapPara = new List<FgArbitraryGraphPara>();
                FrmXYZoomScroll FrmXYZoomScroll;
                FgArbitraryGraphPara fgAbGp;

                // 要畫五個圖
                for(int i = 0; i < 5; i++)
                {
                    start_amp_f = 0;
                    end_amp_f = 0;
                    start_offset_f = arrayDinSeqSetupStruct_temp[i].startOffset;
                    end_offset_f = arrayDinSeqSetupStruct_temp[i].endOffset;
                    start_freq_f = 0;
                    end_freq_f = 0;
                    start_phase_i = 0;
                    time_f = arrayDinSeqSetupStruct_temp[i].time;

                    fgAbGp = new FgArbitraryGraphPara();
                    GlobalVar.set_arbitrary_para(fgAbGp, start_amp_f, end_amp_f, start_freq_f, end_freq_f, start_offset_f, end_offset_f,
                                            start_phase_i, time_f, 0, 0, 0);
                    ListGrapPara.Add(fgAbGp);
                }

                // 顯示/更新圖表
                FrmXYZoomScroll = new FrmXYZoomScroll(selected_device_index, arrayDinSeqSetupStruct_temp[0].mode_u, ListGrapPara, "DIN data");
                FrmXYZoomScroll.Owner = this;
                FrmXYZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_show_graph_din_Click() exception!");
            }
        }
        /// <summary>
        /// Previews the arbitrary sequence from start_sequence_num to end_sequence_num (1-based,
        /// read from element 0). Every field of each step is passed, so sweeps in amplitude,
        /// frequency and offset are drawn.
        /// </summary>
        private void button_show_graph_arbitrary_Click(object sender, EventArgs e)
        {
            try
            {
                float start_amp_f, end_amp_f, start_offset_f, end_offset_f, start_phase_i;
                float start_freq_f, end_freq_f, time_f;
                    
                List<FgArbitraryGraphPara> ListGrapPara = new List<FgArbitraryGraphPara>();
                FrmXYZoomScroll FrmXYZoomScroll;
                FgArbitraryGraphPara fgAbGp;
                // Step numbers are 1-based. If start is after end, the loop adds nothing and an
                // empty list is handed to the window.
                for(int i = (arrayArbSeqSetupStruct_temp[0].start_sequence_num - 1); i <= (arrayArbSeqSetupStruct_temp[0].end_sequence_num - 1); i++)
                {
                    start_amp_f = arrayArbSeqSetupStruct_temp[i].startAmplitude;
                    end_amp_f = arrayArbSeqSetupStruct_temp[i].endAmplitude;
                    start_offset_f = arrayArbSeqSetupStruct_temp[i].startOffset;
                    end_offset_f = arrayArbSeqSetupStruct_temp[i].endOffset;
                    start_freq_f = arrayArbSeqSetupStruct_temp[i].startFrequency;
                    end_freq_f = arrayArbSeqSetupStruct_temp[i].endFrequency;
                    start_phase_i = arrayArbSeqSetupStruct_temp[i].phase;
                    time_f = arrayArbSeqSetupStruct_temp[i].time;

                    fgAbGp = new FgArbitraryGraphPara();
                    GlobalVar.set_arbitrary_para(fgAbGp, start_amp_f, end_amp_f, start_freq_f, end_freq_f, start_offset_f, end_offset_f,
                                            start_phase_i, time_f, 0, 0, 0);

                    ListGrapPara.Add(fgAbGp);
                }

                // 顯示/更新圖表
                FrmXYZoomScroll = new FrmXYZoomScroll(selected_device_index, arrayArbSeqSetupStruct_temp[0].mode_u, ListGrapPara, "Arbitrary data");
                FrmXYZoomScroll.Owner = this;
                FrmXYZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_show_graph_arbitrary_Click() exception!");
            }
        }
        /// <summary>
        /// Previews the ramp as a hold at step 0's startOffset for step 0's time, then a straight
        /// line to step 1's endOffset over step 1's time. These are the same offsets that
        /// multi_fg_check_input_with_nominal_ramp checks.
        /// </summary>
        private void button_show_graph_ramp_Click(object sender, EventArgs e)
        {
            try
            {
                List<FgArbitraryGraphPara> ListGrapPara = new List<FgArbitraryGraphPara>();

                bool mode_u_b = arrayRampSeqSetupStruct_temp[0].mode_u;
                float start_f = arrayRampSeqSetupStruct_temp[0].startOffset;
                float end_f = arrayRampSeqSetupStruct_temp[1].endOffset;
                float time_1_f = arrayRampSeqSetupStruct_temp[0].time;
                float time_2_f = arrayRampSeqSetupStruct_temp[1].time;

                FgArbitraryGraphPara fgAbGp = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp, 0, 0, 0, 0, start_f, start_f, 0, time_1_f, 0, 0, 0);
                ListGrapPara.Add(fgAbGp);

                FgArbitraryGraphPara fgAbGp1 = new FgArbitraryGraphPara();

                GlobalVar.set_arbitrary_para(fgAbGp1, 0, 0, 0, 0, start_f, end_f, 0, time_2_f, 0, 0, 0);
                ListGrapPara.Add(fgAbGp1);

                // 顯示/更新圖表
                FrmXYZoomScroll FrmXYZoomScroll = new FrmXYZoomScroll(selected_device_index, mode_u_b, ListGrapPara, tabPage_ramp.Text);
                FrmXYZoomScroll.Owner = this;
                FrmXYZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_show_graph_ramp_Click() exception!");
            }
        }
        /// <summary>
        /// Previews the sequence steps by passing each step's voltage, current and power in the
        /// last three arguments, together with the step time; all waveform fields stay zero.
        /// </summary>
        private void button_show_graph_sequence_Click(object sender, EventArgs e)
        {
            try
            {
                float start_amp_f, end_amp_f, start_power_f, time_f;
                    
                List<FgArbitraryGraphPara> ListGrapPara = new List<FgArbitraryGraphPara>();
                FrmXYZoomScroll FrmXYZoomScroll;
                FgArbitraryGraphPara fgAbGp;
                // Uses the same 1-based step range and array as
                // multi_fg_check_input_with_nominal_sequence.
                for (int i = (arraySequenceSeqSetupStruct[0].start_sequence_num - 1); i <= (arraySequenceSeqSetupStruct[0].end_sequence_num - 1); i++)
                {
                    start_amp_f = arraySequenceSeqSetupStruct[i].voltage;
                    end_amp_f = arraySequenceSeqSetupStruct[i].current;
                    start_power_f = arraySequenceSeqSetupStruct[i].power;
                    time_f = arraySequenceSeqSetupStruct[i].time;

                    fgAbGp = new FgArbitraryGraphPara();
                    GlobalVar.set_arbitrary_para(fgAbGp, 0, 0, 0, 0, 0, 0, 0, time_f, start_amp_f, end_amp_f, start_power_f);

                    ListGrapPara.Add(fgAbGp);
                }

                // 顯示/更新圖表
                FrmXYZoomScroll = new FrmXYZoomScroll(selected_device_index, true, ListGrapPara, "Sequence data");
                FrmXYZoomScroll.Owner = this;
                FrmXYZoomScroll.Show();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### button_show_graph_sequence_Click() exception!");
            }
        }
        /// <summary>
        /// Enter commits the MPPT 3 uoc entry. Handled and SuppressKeyPress stop the text box from
        /// processing the Return key itself.
        /// </summary>
        private void textBox_mppt3_uoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.UOC);
            }
        }
        /// <summary>
        /// Leaving the box commits the same uoc entry, so a value typed without Enter is still
        /// applied. After Enter, leaving commits it a second time.
        /// </summary>
        private void textBox_mppt3_uoc_Leave(object sender, EventArgs e)
        {
            fg_mppt3_set_user_input(GlobalVar.Mppt3UserInputType.UOC);
        }

        
        /// <summary>
        /// Stores the chosen EN 50530 technology and sends it as one sequence parameter. It then
        /// copies the device's parameters (ffu, ffi, cu, cr, cg, alpha, beta) back into
        /// fg_en50530_struct and, when input_umpp is non-zero, updates the preset voltage.
        /// </summary>
        private void comboBox_din_en_50530_technology_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is set, selection changes are ignored entirely: nothing
            // is stored, sent or read back.
            if (multi_timer_first_tick) return;

            fg_en50530_struct.technology = comboBox_din_en_50530_technology.SelectedIndex;

            #region 拍照送出點開始
            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Technology);
            #endregion 拍照送出點結束

            // Read after the send, from selected_device_index's entry; only the seven fields below
            // are copied.
            FgEn50530Parameters tmp = GlobalVar.mDeviceInfo.fg_en50530_get_parameter_structure(selected_device_index);

            fg_en50530_struct.ffu = tmp.ffu;
            fg_en50530_struct.ffi = tmp.ffi;
            fg_en50530_struct.cu = tmp.cu;
            fg_en50530_struct.cr = tmp.cr;
            fg_en50530_struct.cg = tmp.cg;
            fg_en50530_struct.alpha = tmp.alpha;
            fg_en50530_struct.beta = tmp.beta;

            // An input_umpp of 0 leaves the preset voltage unchanged.
            if (0 != fg_en50530_struct.input_umpp)
            {
                /// 更新預設電壓
                float preset_u = fg_en50530_struct.input_umpp / fg_en50530_struct.ffu;
                // preset_u is input_umpp divided by ffu; for example, input_umpp 400 and ffu 0.8
                // give 500.
                fg_set_preset_voltage(preset_u);
            }
        }

        /// <summary>
        /// Stores and sends the EN 50530 input mode, then shows the matching input panel. Like the
        /// technology handler, it does nothing while multi_timer_first_tick is set.
        /// </summary>
        private void comboBox_din_en_50530_input_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick) return;

            fg_en50530_struct.input_mode = comboBox_din_en_50530_input.SelectedIndex;

            #region 拍照送出點開始
            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_mode);
            #endregion 拍照送出點結束

            fg_din_en_50530_input_mode_refresh_ui();
        }
        /// <summary>
        /// Shows one of the three EN 50530 input panels for input_mode 0, 1 or 2, hiding all three
        /// first so the previous one never stays visible. Any other mode leaves all three hidden
        /// and is logged.
        /// </summary>
        private void fg_din_en_50530_input_mode_refresh_ui()
        {
            try
            {
                panel_din_en_50530_input_mpp.Visible = false;
                panel_din_en_50530_input_ulik.Visible = false;
                panel_din_en_50530_input_mpp_up.Visible = false;

                switch (fg_en50530_struct.input_mode)
                {
                    case 0:
                        panel_din_en_50530_input_mpp.Visible = true;
                        break;
                    case 1:
                        panel_din_en_50530_input_ulik.Visible = true;
                        break;
                    case 2:
                        panel_din_en_50530_input_mpp_up.Visible = true;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Multi ### fg_din_en_50530_input_mode_refresh_ui() mode error!");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### fg_din_en_50530_input_mode_refresh_ui() exception!");
            }
        }
    }
}
