/*
 * Runs one device's SAS test sequence over Modbus: all static settings from
 * AllStaticTestSettingList run first, then every row in AllDynamicTestRowNumberList, chosen by two
 * list indices. A load step configures the device, sets the start coil and starts the stopwatch. A
 * monitor step then tracks elapsed time and progress, checks the start coil and, when a test ends,
 * moves to the next one or stops. Each step names the next one by setting the state and event
 * fields through en50530_sas_set_state_event. Further helpers compute a swept maximum-power point,
 * write per-record CSV files, wrap single Modbus writes with one retry, and read nominal values
 * and control bits from the device.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Runtime.InteropServices;

namespace Easy_Power
{
    public partial class DeviceDetailInfo : NativeWindow
    {
        /// <summary>
        /// Turns the stopwatch into elapsed seconds for the current test and for the whole run,
        /// then a 0–100 progress value, and copies all three into fg_sas_test_status_struct for
        /// display.
        /// </summary>
        private void en50530_sas_refresh_time_elapsed()
        {
            try
            {
                TimeSpan ts = stopWatch_elapsed.Elapsed;
                // Adds up hours, minutes and seconds into whole seconds, so any fraction of a
                // second is dropped.
                en50530_sas_elapsed_seconds_for_current_test = ts.Hours * 60*60;
                en50530_sas_elapsed_seconds_for_current_test += ts.Minutes * 60;
                en50530_sas_elapsed_seconds_for_current_test += ts.Seconds;
                // Caps the current test at its estimate, so the progress never counts a test as
                // longer than planned. The monitor handler ends a static test when elapsed reaches
                // the estimate.
                if (en50530_sas_elapsed_seconds_for_current_test > en50530_sas_estimated_seconds_for_current_test)
                    en50530_sas_elapsed_seconds_for_current_test = en50530_sas_estimated_seconds_for_current_test;
                fg_sas_test_status_struct.elapsed_seconds_for_current_test = en50530_sas_elapsed_seconds_for_current_test;

                // Finished static settings count at their full time. For example, with settle 30 s
                // and test 60 s, static index 2 gives 180 s before the current test's seconds are
                // added.
                int counter = fg_sas_struct.settle_time_static + fg_sas_struct.test_time_static;
                en50530_sas_elapsed_seconds_for_all_tests =
                    en50530_sas_static_test_setting_list_index * counter          +
                    en50530_sas_elapsed_seconds_for_current_test;

                int dynamic_time = 0;
                // Adds the full duration of each dynamic row already finished. While static
                // settings are still running, the dynamic index is 0, so this loop adds nothing.
                for (int i = 0; i < en50530_sas_dynamic_test_row_number_list_index; i++)
                {
                    dynamic_time += (int)fg_sas_struct.test_duration_dynamic[AllDynamicTestRowNumberList[i]];
                }
                en50530_sas_elapsed_seconds_for_all_tests += dynamic_time;

                // For example, 225 s done of a 900 s estimate gives 25. A zero total estimate
                // makes the division throw, and the catch then leaves progress and the status
                // fields as they were.
                en50530_sas_status_progress = en50530_sas_elapsed_seconds_for_all_tests * 100 / en50530_sas_estimated_seconds_for_all_tests;
                if (en50530_sas_status_progress > 100)
                    en50530_sas_status_progress = 100;
                fg_sas_test_status_struct.elapsed_seconds_for_all_tests = en50530_sas_elapsed_seconds_for_all_tests;
                fg_sas_test_status_struct.progress = en50530_sas_status_progress;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_refresh_time_elapsed() exception!");
            }
        }

        /// <summary>
        /// Estimates the whole run as the static per-setting time times the number of static
        /// settings, plus the sum of all dynamic row durations. For example, 3 settings at 90 s
        /// plus rows of 120 s and 60 s gives 450 s. It returns 0 if any lookup throws.
        /// </summary>
        private int en50530_sas_calculate_estimated_time_for_all_tests()
        {
            try
            {
                int st = fg_sas_struct.settle_time_static + fg_sas_struct.test_time_static;
                int total_time_static   = st * AllStaticTestSettingList.Count;

                int total_time_dynamic = 0;
                for (int i = 0; i < AllDynamicTestRowNumberList.Count; i++)
                {
                    total_time_dynamic += (int)fg_sas_struct.test_duration_dynamic[AllDynamicTestRowNumberList[i]];
                }
                total_time_static += total_time_dynamic;
                return total_time_static;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_calculate_estimated_time_for_all_tests() exception!");
                return 0;
            }
        }

        /// <summary>
        /// Returns the planned length of the test at the current indices. For a static setting this
        /// is settle plus test time. For a dynamic row it is that row's duration. It also refreshes
        /// user_select_static as a side effect.
        /// </summary>
        private int en50530_sas_calculate_estimated_time_for_current_test()
        {
            try 
            {
                int current_time = 0;
                fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                if (fg_sas_struct.user_select_static)
                {
                    current_time = fg_sas_struct.settle_time_static + fg_sas_struct.test_time_static;
                }
                else
                {
                    // Once the dynamic index has passed the end of the list, this lookup throws
                    // and the method returns 0.
                    int current_index = AllDynamicTestRowNumberList[en50530_sas_dynamic_test_row_number_list_index];
                    current_time = (int)fg_sas_struct.test_duration_dynamic[current_index];
                }
                return current_time;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_calculate_estimated_time_for_current_test() exception!");
                return 0;
            }
        }

        /// <summary>
        /// Picks static while static settings remain, otherwise dynamic while dynamic rows remain.
        /// When both lists are used up, it keeps the stored choice, so the last kind run still
        /// counts as current.
        /// </summary>
        private bool en50530_sas_user_select_static_or_dynamic()
        {
            try
            {
                bool loc_user_select_static = fg_sas_struct.user_select_static;
                if (en50530_sas_static_test_setting_list_index < AllStaticTestSettingList.Count)
                    loc_user_select_static = true;
                else if (en50530_sas_dynamic_test_row_number_list_index < AllDynamicTestRowNumberList.Count)
                    loc_user_select_static = false;
                return loc_user_select_static;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_running_static_or_dynamic() exception!");
                return true;
            }
        }

        /// <summary>
        /// Adds one static test point (percentage, ump and its grid row and column) to the end of
        /// AllStaticTestSettingList. The struct is filled field by field and stored by value.
        /// </summary>
        private void en50530_sas_static_add_setting(int this_percent, float this_ump, int row_index, int column_index)
        {
            try
            {
                SasStaticPercentVoltIndex lctSasStaticPercentVoltIndex;
                lctSasStaticPercentVoltIndex.percentage = this_percent;
                lctSasStaticPercentVoltIndex.ump = this_ump;
                lctSasStaticPercentVoltIndex.row_index = row_index;
                lctSasStaticPercentVoltIndex.column_index = column_index;
                AllStaticTestSettingList.Add(lctSasStaticPercentVoltIndex);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_static_add_setting() exception!");
            }
        }

        /// <summary>
        /// Sets the pair that tells the sequence which step to run next. Every handler here hands
        /// over control by calling this.
        /// </summary>
        private void en50530_sas_set_state_event(GlobalVar.StateSAS new_state, GlobalVar.EventSAS new_event)
        {
            en50530_sas_start_stop_state = new_state;
            en50530_sas_start_stop_event = new_event;
        }

        /// <summary>
        /// Prepares the device for the test at the current indices and starts it. Remote on, output
        /// off and all modes off are only logged if they fail. A failed setup load or a failed
        /// start-coil write ends the run with STOP_BY_ERROR.
        /// </summary>
        private void en50530_sas_load_setting_handler()
        {
            bool test_ok = true;
            ushort coil_data = 0;
            try
            {
                // A failed remote-on reply is logged, and setup goes on regardless.
                bool loc_send_flag = GlobalVar.send_remote_command(_index, 0xFF00);
                if (!loc_send_flag)
                    Debug.WriteLine("### Device ### en50530_sas_load_new_handler(REMOTE_ON) reply error!, index = {0}", _index);
                System.Threading.Thread.Sleep(20);

                // The output is switched off only if it is currently on. The 20 ms pauses space
                // out the commands sent one after another.
                if (this._Output)
                {
                    test_ok = GlobalVar.send_output_command(_index, 0);
                    if (!test_ok)
                        Debug.WriteLine("### Device ### en50530_sas_load_new_handler(DC_OUTPUT_OFF) reply error!, index = {0}", _index);
                    System.Threading.Thread.Sleep(20);
                }

                test_ok = en50530_sas_set_all_mode_off();
                if (!test_ok)
                {
                    Debug.WriteLine("### Device ### en50530_sas_set_all_mode_off() error!, index = {0}", _index);
                }

                // This is the first step whose failure aborts the run. The state stays RUNNING so
                // that the error-stop step runs next.
                test_ok = en50530_sas_load_setup_to_device();
                if (!test_ok)
                {
                    Debug.WriteLine("### Device ### en50530_sas_load_setup_to_device() error!, index = {0}", _index);
                    en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.STOP_BY_ERROR);
                    return;
                }

                // 0xFF00 is the Modbus value that switches a single coil on. The monitor handler
                // later reads this coil and writes 0 to it to end a static test.
                coil_data = 0xFF00;
                test_ok = device_write_single_coil(coil_data, 12000);
                if (!test_ok)
                {
                    Debug.WriteLine("### Device ### en50530_sas_load_setting_handler() MOD_ADDR_PV_START error!, index = {0}", _index);
                    en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.STOP_BY_ERROR);
                    return;
                }

                // Start resumes the stopwatch without clearing it. The monitor handler calls Reset
                // before moving to the next test, so each test counts from zero.
                stopWatch_elapsed.Start();
                // The estimate is taken at the indices that en50530_sas_check_if_more_test_to_do
                // has just advanced, so it belongs to the test being started.
                en50530_sas_estimated_seconds_for_current_test = en50530_sas_calculate_estimated_time_for_current_test();
                fg_sas_test_status_struct.estimated_seconds_for_current_test = en50530_sas_estimated_seconds_for_current_test;

                // Clears the energy and efficiency totals and the per-second counter, so the
                // results of the previous test do not carry over.
                en50530_sas_result_measure_energy = 0.0f;
                en50530_sas_result_calculate_energy = 0.0f;
                en50530_sas_result_efficiency = 0.0f;
                en50530_sas_efficiency_every_sec_count = 0;
                fg_sas_test_status_struct.efficiency_every_sec_count = en50530_sas_efficiency_every_sec_count;

                // Read and calculate windows into the record data both restart at index 1 for the
                // new test.
                this.en50530_sas_pv_record_read_start_index = 1;
                this.en50530_sas_pv_record_read_end_index = 1;

                this.en50530_sas_pv_record_calculate_start_index = 1;
                this.en50530_sas_pv_record_calculate_end_index = 1;

                fg_en50530_record_result_struct.energy_ist = 0.0f;
                fg_en50530_record_result_struct.energy_mpp = 0.0f;
                fg_en50530_record_result_struct.efficiency = 0.0f;

                fg_en50530_record_result_struct_sw.energy_ist = 0.0f;
                fg_en50530_record_result_struct_sw.energy_mpp = 0.0f;
                fg_en50530_record_result_struct_sw.efficiency = 0.0f;

                // Clears the record counters, including the previous-count copy, so record
                // counting starts again for this test.
                fg_en50530_record_result_struct.pv_record_read_ok_count_device = 0;
                fg_en50530_record_result_struct.pv_record_read_ok_count_total = 0;

                fg_en50530_record_result_struct.pv_record_count_of_device = 0;
                fg_en50530_record_result_struct.pv_record_count_of_device_previous = 0;

                fg_en50530_record_result_struct.pv_record_reset_number = 0;

                GlobalVar.sleep_with_doevent(200, 50);
                // Hands over to the monitor step, which then runs on each later cycle until the
                // test ends.
                en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.DEVICE_MONITOR);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### en50530_sas_load_new_handler() exception!");
            }
        }

        /// <summary>
        /// Runs once per cycle while a test is active. It updates time and progress, stops on
        /// disconnect, reads the start coil, refreshes efficiency, and decides whether the current
        /// test is over.
        /// </summary>
        private void en50530_sas_device_monitor_handler()
        {
            try
            {
                bool loc_pv_state = true;

                en50530_sas_refresh_time_elapsed();

                // A disabled device is treated as a disconnect and ends the run with an error.
                if (!this._Enable)
                {
                    en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.STOP_BY_ERROR);
                    Debug.WriteLine("### Device ### en50530_sas_device_monitor_handler() detects disconnect!");
                    return;
                }

                byte[] mobus_cmd;
                byte[] mobus_reply;
                byte[] mobus_buffer = new byte[512];
                ushort lct_data16;
                ushort modbus_addr;
                int mobus_cmd_content_length;

                modbus_addr = 12000;
                lct_data16 = 0x0001;
                // Builds a read-coils request for a single coil at address 12000 into the 512-byte
                // buffer, then copies just the used length into its own array before sending.
                mobus_cmd_content_length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, GlobalVar.mobus_function_code_read_coils, modbus_addr, lct_data16, mobus_buffer);

                mobus_cmd = new byte[mobus_cmd_content_length];
                Array.Copy(mobus_buffer, 0, mobus_cmd, 0, mobus_cmd_content_length);

                mobus_reply = sendMOBUSCommand(mobus_cmd);
                // A missing reply, or a function byte above write-multiple-register, counts as a
                // failure; Modbus exception replies set the top bit of the function code. On
                // failure the coil state keeps its default of true, so the test goes on.
                if (mobus_reply == null || mobus_reply[1] > GlobalVar.mobus_function_code_write_multiple_register)
                {
                    Debug.WriteLine("### Device ### en50530_sas_device_monitor_handler() MOD_ADDR_PV_START CMD error!");
                }
                else
                {
                    // Byte 3 is the first data byte after address, function and byte count. 0xFF
                    // here reads as the coil still being on.
                    if (0xFF == mobus_reply[3])
                        loc_pv_state = true;
                    else
                        loc_pv_state = false;
                }

                // In demo mode the coil is taken as on, so tests end only by time.
                if (GlobalVar.boolDemoMode)
                    loc_pv_state = true;

                // Passes false here, while the end-of-test path passes true.
                device_en50530_efficiency_calculation(false);

                fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                if (fg_sas_struct.user_select_static)
                {
                    // During a static test the coil must stay on. If it drops, the run stops with
                    // an error.
                    if (!loc_pv_state)
                    {
                        en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.STOP_BY_ERROR);
                        Debug.WriteLine("### Device ### en50530_sas_device_monitor_handler() PV status error!");
                        return;
                    }

                    // Since elapsed is capped at the estimate, equality is reached once the time
                    // is used up. The coil is then cleared, the stopwatch reset and the next test
                    // picked.
                    if (en50530_sas_elapsed_seconds_for_current_test >= en50530_sas_estimated_seconds_for_current_test)
                    {
                        bool loc_coil_ok = device_write_single_coil(0, 12000);
                        if (!loc_coil_ok)
                            Debug.WriteLine("### Device ### en50530_sas_device_monitor_handler() MOD_ADDR_PV_START cmd error!");
                        stopWatch_elapsed.Reset();
                        en50530_sas_check_if_more_test_to_do();
                        return;
                    }
                }
                else
                {
                    // During a dynamic test, a coil that has dropped is the normal end of the
                    // test, not an error, so the sequence simply moves on.
                    if (!loc_pv_state)
                    {
                        stopWatch_elapsed.Reset();
                        en50530_sas_check_if_more_test_to_do();
                        return;
                    }
                    else
                    {
                        Thread.Sleep(20);

                        byte[] readback_address;
                        byte[] temp_array;
                        byte[] temp_array2;
                        // Sends a fixed request frame through the shared device list for this
                        // device's _index. A good reply is converted and stored as the current
                        // irradiation.
                        readback_address = GlobalVar.ArabicNumStrToHexValue("00 03 2F 15 00 01 9C CB");
                        temp_array = GlobalVar.mDeviceInfo.sendMOBUSCommand(_index, readback_address);
                        if (temp_array == null || temp_array[1] > GlobalVar.mobus_function_code_write_multiple_register)
                        {
                            Debug.WriteLine("### Device ### GET_FG_PV_IRRADIATION reply error!");
                        }
                        else
                        {
                            // Data bytes 3 and 4 hold one big-endian register. Reversing them lets
                            // BitConverter read it on a little-endian host.
                            temp_array2 = new byte[2];
                            temp_array2[0] = temp_array[3];
                            temp_array2[1] = temp_array[4];
                            Array.Reverse(temp_array2);
                            UInt16 u16temp1 = BitConverter.ToUInt16(temp_array2, 0);
                            en50530_sas_irradiation = GlobalVar.Uint16ToFloat_FG_PV_E(u16temp1);

                            fg_sas_test_status_struct.irradiation = en50530_sas_irradiation;
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### en50530_sas_device_monitor_handler() exception!");
            }
        }

        /// <summary>
        /// Closes the current test with a final efficiency calculation, advances the index of the
        /// list just finished, and then either stops the run or loads the next test.
        /// </summary>
        private void en50530_sas_check_if_more_test_to_do()
        {
            try
            {
                device_en50530_efficiency_calculation(true);

                // The choice is made before the increment, so it names the list the finished test
                // came from. This is why static settings are used up before any dynamic row
                // starts.
                fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                if (fg_sas_struct.user_select_static)
                    en50530_sas_static_test_setting_list_index++;
                else
                    en50530_sas_dynamic_test_row_number_list_index++;

                // STOP_TEST is chosen only when both indices are at or past their list sizes.
                // Otherwise LOAD_SETTING prepares the next test.
                if (en50530_sas_static_test_setting_list_index >= AllStaticTestSettingList.Count &&
                    en50530_sas_dynamic_test_row_number_list_index >= AllDynamicTestRowNumberList.Count)
                {
                    en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.STOP_TEST);
                }
                else
                {
                    en50530_sas_set_state_event(GlobalVar.StateSAS.RUNNING, GlobalVar.EventSAS.LOAD_SETTING);
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### en50530_sas_check_if_more_test_to_do() exception!");
            }
        }

        private void fg_pv_mpp_uip_calculation()
        {
            try
            {
                bool loc_need_calculation = false;

                // The sweep reruns only if one of the four inputs differs from the last successful
                // run. Otherwise the stored theoretical values are kept.
                if (input_umpp_previous != fg_en50530_efficiency_calculate_struct.input_umpp)
                    loc_need_calculation = true;

                if (input_impp_previous != fg_en50530_efficiency_calculate_struct.input_impp)
                    loc_need_calculation = true;

                if (input_irradiation_previous != fg_en50530_efficiency_calculate_struct.simulation_e)
                    loc_need_calculation = true;

                if (input_temperature_previous != fg_en50530_efficiency_calculate_struct.simulation_t)
                    loc_need_calculation = true;

                if (!loc_need_calculation)
                    return;

                double lct_p_max = 0;
                double lct_p;
                double lct_u;
                double lct_i;

                double g_fgparam_F_FILL = fg_en50530_efficiency_calculate_struct.ffu;
                double g_fgparam_F_IT = fg_en50530_efficiency_calculate_struct.ffi;
                double g_fgparam_alpha = fg_en50530_efficiency_calculate_struct.alpha;
                double g_fgparam_beta = fg_en50530_efficiency_calculate_struct.beta;
                double g_fgparam_cg = fg_en50530_efficiency_calculate_struct.cg;
                double g_fgparam_cu = fg_en50530_efficiency_calculate_struct.cu;
                double g_fgparam_cr = fg_en50530_efficiency_calculate_struct.cr;
                double g_loc_fg_pv_megingrade = 1000;
                double g_loc_fg_pv_nenntemperatur = 25;
                double g_loc_fg_pv_e = fg_en50530_efficiency_calculate_struct.simulation_e;
                double g_loc_fg_pv_t = fg_en50530_efficiency_calculate_struct.simulation_t;
                // Both inputs are divided by their factors to give the curve's scale. The sweep's
                // top voltage and the current limit are taken from these two values.
                double umpp_div_fillfactor = fg_en50530_efficiency_calculate_struct.input_umpp / g_fgparam_F_FILL;
                double impp_div_isc_fillfactor = fg_en50530_efficiency_calculate_struct.input_impp / g_fgparam_F_IT;
                double normalized_current_temperature_offset = impp_div_isc_fillfactor * Math.Pow(1 - g_fgparam_F_IT, 1 / (1 - g_fgparam_F_FILL)) * g_loc_fg_pv_e / g_loc_fg_pv_megingrade;
                double normalized_current_insolation_offset = impp_div_isc_fillfactor * (g_loc_fg_pv_e / g_loc_fg_pv_megingrade) * (1 + g_fgparam_alpha * (g_loc_fg_pv_t - g_loc_fg_pv_nenntemperatur));
                double normalized_voltage_offset = umpp_div_fillfactor * (1 + g_fgparam_beta * (g_loc_fg_pv_t - g_loc_fg_pv_nenntemperatur)) * (Math.Log(g_loc_fg_pv_e / g_fgparam_cg + 1) * g_fgparam_cu - g_fgparam_cr * g_loc_fg_pv_e);
                // This uses the logarithm of 1 − ffi, so ffi must lie strictly between 0 and 1 for
                // a finite result.
                double fillfactor_rearranged = (g_fgparam_F_FILL - 1) / Math.Log(1 - g_fgparam_F_IT);
                // The plain input product is the default result. It remains unchanged only if no
                // swept point gives positive power.
                throretical_mpp_p = fg_en50530_efficiency_calculate_struct.input_umpp * fg_en50530_efficiency_calculate_struct.input_impp;
                throretical_mpp_u = fg_en50530_efficiency_calculate_struct.input_umpp;
                throretical_mpp_i = fg_en50530_efficiency_calculate_struct.input_impp;
                // Takes 4096 voltage steps from 0 up to 1.25 × umpp/ffu. For example, umpp 100 and
                // ffu 0.8 sweep to 156.25 V in steps of about 0.038 V.
                for (int lct_tpi = 0x0; lct_tpi < 0x1000; lct_tpi++)
                {
                    lct_u = (1.25 * umpp_div_fillfactor / 0x1000) * lct_tpi;

                    // Current falls from the irradiation-scaled offset as the exponential term
                    // grows with voltage.
                    lct_i = (float)(normalized_current_insolation_offset - (normalized_current_temperature_offset) * ((Math.Exp(lct_u / (normalized_voltage_offset * fillfactor_rearranged)) - 1)));
                    
                    // Limits current to at most impp/ffi. Any value under 0.22 % of it is raised
                    // to 0.23 %, so power stays positive near the curve's end.
                    if (lct_i > impp_div_isc_fillfactor)
                    {
                        lct_i = impp_div_isc_fillfactor;
                    }
                    else if (lct_i < impp_div_isc_fillfactor * 0.0022)
                    {
                        lct_i = impp_div_isc_fillfactor * 0.0023;
                    }

                    lct_p = lct_u * lct_i;
                    if (lct_p > lct_p_max)
                    {
                        lct_p_max = lct_p;
                        throretical_mpp_p = (float)lct_p;
                        throretical_mpp_u = (float)lct_u;
                        throretical_mpp_i = (float)lct_i;
                    }
                }

                // The inputs are stored as previous only after a full sweep. If the sweep throws,
                // the next call tries again.
                input_umpp_previous = fg_en50530_efficiency_calculate_struct.input_umpp;
                input_impp_previous = fg_en50530_efficiency_calculate_struct.input_impp;
                input_irradiation_previous = fg_en50530_efficiency_calculate_struct.simulation_e;
                input_temperature_previous = fg_en50530_efficiency_calculate_struct.simulation_t;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Device ### fg_pv_mpp_uip_calculation() exception!");
            }
        }

        /// <summary>
        /// Writes one CSV file for the test at the current indices. Each record holds actual and
        /// MPP voltage, current and power, plus running energy totals and efficiency from the end
        /// of settling on.
        /// </summary>
        private void en50530_sas_save_raw_data_handler()
        {
            try
            {
                float lct_P_ist;
                float lct_P_mpp;

                string separator_string;
                separator_string = "";
                // The file name carries "Static_Percent" plus the percentage, or "Dynamic_Index"
                // plus the row number, then the serial number and the current time as
                // ddMMyyyy_HHmmss.
                fg_sas_struct.user_select_static = en50530_sas_user_select_static_or_dynamic();
                if (fg_sas_struct.user_select_static)
                {
                    SasStaticPercentVoltIndex lctSasStaticPercentVoltIndex = AllStaticTestSettingList[en50530_sas_static_test_setting_list_index];

                    string lctString;
                    lctString = lctSasStaticPercentVoltIndex.percentage.ToString();
                    separator_string = "Static_Percent" + lctString;
                }
                else
                {
                    string lctString;
                    lctString = AllDynamicTestRowNumberList[en50530_sas_dynamic_test_row_number_list_index].ToString();

                    separator_string = "Dynamic_Index" + lctString;
                }

                System.DateTime lct_DateTime_Now = System.DateTime.Now;
                string strDateTimeNow = System.String.Format("{0:ddMMyyyy_HHmmss}", lct_DateTime_Now);
                string logFile = GlobalVar.USER_PUBLIC_DOC + "\\function_gen\\SAS_Raw_"+ separator_string+ "_" + _SerialNumber + "_" + strDateTimeNow + ".csv";

                // Creates the file, or empties an existing one, and closes the handle at once so
                // that the StreamWriter below can open it.
                System.IO.File.Create(logFile).Dispose();

                string lct_record_para;
                string lct_record_para1 = "";
                string lct_record_para2 = "";
                string lct_record_para3 = "";
                string lct_record_para4 = "";
                string lct_record_para5 = "";
                string lct_record_para6 = "";
                string lct_record_para7 = "";
                string lct_record_para8 = "";
                string lct_record_para9 = "";

                using (System.IO.TextWriter tw = new System.IO.StreamWriter(logFile))
                {
                    // Skips settle time × 10 records. For example, a 30 s settle starts at record
                    // 300. Static and dynamic tests use their own settle times.
                    int lctRecordStart = 0;
                    if (fg_sas_struct.user_select_static)
                        lctRecordStart = this.fg_sas_struct.settle_time_static * 10;
                    else
                        lctRecordStart = this.fg_sas_struct.settle_time_dynamic * 10;
                    tw.WriteLine("Index; U actual; I actual; P actual; U mpp; I mpp; P mpp; E actual; E mpp; Efficiency");
                    fg_pv_record_measure_energy = 0.0f;
                    fg_pv_record_calculate_energy = 0.0f;
                    fg_pv_record_efficiency = 0.0f;
                    // Runs through pv_record_read_ok_count_device inclusive. If the start index is
                    // above that count, only the header is written.
                    for (long i = lctRecordStart; i <= fg_en50530_record_result_struct.pv_record_read_ok_count_device; i++)
                    {
                        lct_P_ist = en50530_sas_pv_record_data_array[i].P_ist;
                        lct_P_mpp = en50530_sas_pv_record_data_array[i].P_mpp;
                        // Actual power is clipped to MPP power, so the running efficiency cannot
                        // go above 100 %.
                        if (lct_P_ist > lct_P_mpp)
                            lct_P_ist = lct_P_mpp;

                        // Each record adds power × fg_pv_record_generating_period / 3600 to each
                        // total, giving the Wh shown in the energy columns.
                        fg_pv_record_measure_energy += lct_P_ist * fg_pv_record_generating_period / 3600.0f;
                        fg_pv_record_calculate_energy += lct_P_mpp * fg_pv_record_generating_period / 3600.0f;
                        // The zero check avoids dividing by zero while the MPP energy is still 0.
                        if (0 == fg_pv_record_calculate_energy)
                            fg_pv_record_efficiency = 0;
                        else
                            fg_pv_record_efficiency = fg_pv_record_measure_energy * 100 / fg_pv_record_calculate_energy;


                        // Each value is formatted against the device's nominal voltage, current or
                        // power, so the number of decimals matches the device range.
                        lct_record_para1 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this._NominalVoltage, en50530_sas_pv_record_data_array[i].U_ist);
                        lct_record_para2 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this._NominalCurrent, en50530_sas_pv_record_data_array[i].I_ist);
                        lct_record_para3 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power_Raw, this._NominalPower, en50530_sas_pv_record_data_array[i].P_ist);
                        lct_record_para4 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, this._NominalVoltage, en50530_sas_pv_record_data_array[i].U_mpp);
                        lct_record_para5 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, this._NominalCurrent, en50530_sas_pv_record_data_array[i].I_mpp);
                        lct_record_para6 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power_Raw, this._NominalPower, en50530_sas_pv_record_data_array[i].P_mpp);
                        lct_record_para7 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy_Raw, 0, fg_pv_record_measure_energy) + "Wh";
                        lct_record_para8 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy_Raw, 0, fg_pv_record_calculate_energy) + "Wh";
                        lct_record_para9 = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_pv_record_efficiency) + "%";
                        // Voltage, current and power get unit suffixes only when config_unit_show
                        // is set. Energy and efficiency carry units either way.
                        if (GlobalVar.config_unit_show)
                        {
                            lct_record_para1 = lct_record_para1 + GlobalVar.language_general_v;
                            lct_record_para4 = lct_record_para4 + GlobalVar.language_general_v;
                            lct_record_para2 = lct_record_para2 + "A";
                            lct_record_para5 = lct_record_para5 + "A";
                            lct_record_para3 = lct_record_para3 + GlobalVar.language_general_w;
                            lct_record_para6 = lct_record_para6 + GlobalVar.language_general_w;
                        }

                        lct_record_para = i.ToString() + ";" + lct_record_para1 + ";" + lct_record_para2 + ";" +
                                          lct_record_para3 + ";" + lct_record_para4 + ";" + lct_record_para5 + ";" +
                                          lct_record_para6 + ";" + lct_record_para7 + ";" + lct_record_para8 + ";" + lct_record_para9;

                        // In data rows, every ";" becomes "," when the configured separator is a
                        // comma.
                        if (GlobalVar.config_separate_symbol == ",")
                            lct_record_para = lct_record_para.Replace(";", ",");
                        tw.WriteLine(lct_record_para);
                    }
                    tw.Close();
                }

            }
            catch
            {
                Debug.WriteLine("### Device ### en50530_sas_save_raw_data_handler() exception!");
            }
        }

        /// <summary>
        /// Stops the SAS test and records a normal stop.
        /// </summary>
        private void en50530_sas_stop_handler()
        {
            try
            {
                Stop_SAS();
                en50530_sas_set_state_event(GlobalVar.StateSAS.STOPPED, GlobalVar.EventSAS.STOP_TEST);
            }
            catch
            {
                Debug.WriteLine("### Device ### en50530_sas_stop_handler() exception!");
            }
        }

        /// <summary>
        /// Stops the SAS test, records an error stop, and raises the is_stopped_by_error flag in
        /// both the field and the status struct.
        /// </summary>
        private void en50530_sas_stop_by_error_handler()
        {
            try
            {
                Stop_SAS();
                en50530_sas_set_state_event(GlobalVar.StateSAS.STOPPED, GlobalVar.EventSAS.STOP_BY_ERROR);
                en50530_sas_is_stopped_by_error = true;
                fg_sas_test_status_struct.is_stopped_by_error = en50530_sas_is_stopped_by_error;
            }
            catch
            {
                Debug.WriteLine("### Device ### en50530_sas_stop_by_error_handler() exception!");
            }
        }

        /// <summary>
        /// Writes one coil with a single retry. It waits 30 ms, sends, and on a bad reply waits 30
        /// ms and sends the same frame again. It returns false only after both tries fail or
        /// something throws.
        /// </summary>
        private bool device_write_single_coil(ushort data16, ushort modbus_addr)
        {
            try
            {
                Thread.Sleep(30);

                byte[] modbus_cmd = new byte[1024];
                // The frame is built into a 1024-byte buffer and copied to an array trimmed to the
                // returned length, so only the used bytes are sent.
                int mobus_cmd_content_length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, GlobalVar.mobus_function_code_write_single_coil, modbus_addr, data16, modbus_cmd);
                byte[] mobus_cmd = new byte[mobus_cmd_content_length];
                Array.Copy(modbus_cmd, 0, mobus_cmd, 0, mobus_cmd_content_length);

                byte[] mobus_reply = this.sendMOBUSCommand(mobus_cmd);
                if (mobus_reply == null || mobus_reply[1] > GlobalVar.mobus_function_code_write_multiple_register)
                {
                    Thread.Sleep(30);
                    mobus_reply = this.sendMOBUSCommand(mobus_cmd);
                    if (mobus_reply == null || mobus_reply[1] > GlobalVar.mobus_function_code_write_multiple_register)
                    {
                        Debug.WriteLine("### Device ### device_write_single_coil() reply error! Modbus address = {0}", modbus_addr);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_write_single_coil() exception!");
                return false;
            }
        }

        /// <summary>
        /// Same send-and-retry-once pattern as the coil write, but for one holding register, and
        /// with a 20 ms wait before the first try.
        /// </summary>
        private bool device_write_single_register(ushort data16, ushort modbus_addr)
        {
            try
            {
                Thread.Sleep(20);

                byte[] modbus_buffer = new byte[1024];
                int mobus_cmd_content_length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, GlobalVar.mobus_function_code_write_single_register, modbus_addr, data16, modbus_buffer);

                byte[] modbus_cmd = new byte[mobus_cmd_content_length];
                Array.Copy(modbus_buffer, 0, modbus_cmd, 0, mobus_cmd_content_length);
                byte[] mobus_reply = this.sendMOBUSCommand(modbus_cmd);
                if (mobus_reply == null || mobus_reply[1] > GlobalVar.mobus_function_code_write_multiple_register)
                {
                    Thread.Sleep(30);
                    mobus_reply = this.sendMOBUSCommand(modbus_cmd);
                    if (mobus_reply == null || mobus_reply[1] > GlobalVar.mobus_function_code_write_multiple_register)
                    {
                        Debug.WriteLine("### Device ### device_write_single_register() reply error! Modbus address = {0}", modbus_addr);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_write_single_register() exception!");
                return false;
            }
        }

        /// <summary>
        /// Writes a 32-bit value through a write-multiple-registers frame. It uses the same wait,
        /// trim, send and retry-once steps as the single-register write.
        /// </summary>
        private bool device_write_multiple_register_data_uint32(uint data32, ushort modbus_addr)
        {
            try
            {
                Thread.Sleep(20);

                byte[] modbus_buffer = new byte[1024];
                int mobus_cmd_content_length = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10(0, GlobalVar.mobus_function_code_write_multiple_register, modbus_addr, 4, 2, data32, modbus_buffer);
                byte[] modbus_cmd = new byte[mobus_cmd_content_length];

                Array.Copy(modbus_buffer, 0, modbus_cmd, 0, mobus_cmd_content_length);
                byte[] mobus_reply = this.sendMOBUSCommand(modbus_cmd);
                if (mobus_reply == null || mobus_reply[1] > GlobalVar.mobus_function_code_write_multiple_register)
                {
                    Thread.Sleep(30);
                    mobus_reply = this.sendMOBUSCommand(modbus_cmd);
                    if (mobus_reply == null || mobus_reply[1] > GlobalVar.mobus_function_code_write_multiple_register)
                    {
                        Debug.WriteLine("### Device ### device_write_multiple_register_data_uint32() reply error! Modbus address = {0}", modbus_addr);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_write_multiple_register_data_uint32() exception!");
                return false;
            }
        }

        /// <summary>
        /// Returns the grid row of the test now running, for display. It gives -1 when the selected
        /// list is empty, and 0 if an exception occurs.
        /// </summary>
        public int getEN50530SasCurrentTestingRowIndex()
        {
            int lct_row_index = 0;
            int last_index = 0;
            try
            {
                // This uses the stored user_select_static and does not recompute it, so it shows
                // whichever kind was chosen last.
                if (this.fg_sas_struct.user_select_static)
                {
                    if (this.AllStaticTestSettingList.Count == 0)
                    {
                        Debug.WriteLine("### Device ### AllStaticTestSettingList.Count = 0!");
                        lct_row_index = -1;
                    }
                    else
                    {
                        last_index = this.AllStaticTestSettingList.Count - 1;
                        // An index at or past the end is clamped to the last entry. For example,
                        // with 3 entries and index 3 it returns the row of entry 2, which stays
                        // valid after the list is used up.
                        if (this.en50530_sas_static_test_setting_list_index >= last_index)
                            lct_row_index = this.AllStaticTestSettingList[last_index].row_index;
                        else
                            lct_row_index = this.AllStaticTestSettingList[this.en50530_sas_static_test_setting_list_index].row_index;
                    }
                }
                else
                {
                    if (this.AllDynamicTestRowNumberList.Count == 0)
                    {
                        Debug.WriteLine("### Device ### AllDynamicTestRowNumberList.Count = 0!");
                        lct_row_index = -1;
                    }
                    else
                    {
                        last_index = this.AllDynamicTestRowNumberList.Count - 1;
                        if (this.en50530_sas_dynamic_test_row_number_list_index >= last_index)
                            lct_row_index = this.AllDynamicTestRowNumberList[last_index];
                        else
                            lct_row_index = this.AllDynamicTestRowNumberList[this.en50530_sas_dynamic_test_row_number_list_index];
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Device ### getEN50530SasCurrentTestingRowIndex() exception!");
            }
            return lct_row_index;
        }

        /// <summary>
        /// Reads the device's nominal voltage, current and power. On devices with advanced
        /// master/slave support, it first reads the control and role state. Demo mode returns true
        /// and leaves the nominal fields unchanged.
        /// </summary>
        public bool device_read_nominal_value()
        {
            if (GlobalVar.boolDemoMode)
                return true;

            try
            {
                byte[] readback_address;
                byte[] temp_array;

                // The init status is cleared first. It becomes 0xFFFF only if a master reports it,
                // and that value changes which nominal frame is used.
                _Master_Slave_Init_Status = 0;
                if (device_support_struct.master_slave_advance)
                {
                    Thread.Sleep(10);
                    readback_address = GlobalVar.ArabicNumStrToHexValue("00 03 01 90 00 02 C4 0B"); /* GET_CONTROL */
                    temp_array = sendMOBUSCommand(readback_address);
                    if (temp_array == null || temp_array[1] > GlobalVar.mobus_function_code_write_multiple_register)
                    {
                        Debug.WriteLine("### Device ### GET_CONTROL reply error!");
                    }
                    else
                    { 
                        // Bit 0 of control byte 4 means master/slave is enabled. Only then are the
                        // role and init status read.
                        if (0x01 == (temp_array[4] & 0x01))
                        {
                            _Master_Slave_Enable = true;
                            Thread.Sleep(10);
                            readback_address = GlobalVar.ArabicNumStrToHexValue("00 01 02 8A 00 01 DC 49");
                            temp_array = sendMOBUSCommand(readback_address);
                            if (temp_array == null || temp_array[1] > GlobalVar.mobus_function_code_write_multiple_register)
                                Debug.WriteLine("### Device ### GET_MASTER_SLAVE reply error!");
                            else
                            {
                                // The first data byte of the coil reply is 255 when the device is
                                // the master.
                                if (255 == (temp_array[3]))
                                    _Master_Slave = true;
                                else
                                    _Master_Slave = false;
                            }

                            // Stores the role as a number: 1 for master, 2 otherwise.
                            if (_Master_Slave_Enable)
                            {
                                if (_Master_Slave)
                                    _Off_Master_Slave = 1;
                                else
                                    _Off_Master_Slave = 2;
                            }
                            else
                                _Off_Master_Slave = 0;

                            // Only a master with master/slave enabled reads its init status.
                            if (_Master_Slave_Enable && _Master_Slave)
                            {
                                Thread.Sleep(10);
                                readback_address = GlobalVar.ArabicNumStrToHexValue("00 03 02 8F 00 01 B5 88");
                                temp_array = sendMOBUSCommand(readback_address);
                                _Master_Slave_Init_Status = GlobalVar.get_ushort_value(temp_array);
                                Debug.WriteLine("### Device ### _Master_Slave_Init_Status = 0x{0:X}", _Master_Slave_Init_Status);
                            }
                        }
                    }
                }

                // An init status of 0xFFFF leads to reading the slave count, and to the alternate
                // nominal-value frame below in place of the default one.
                if (0xFFFF == _Master_Slave_Init_Status)
                    device_read_master_slave_slave_number_662();

                // More than 64 slaves is only logged. Reading goes on.
                if (_Slave_Number > 64)
                    Debug.WriteLine("### Device ### _Slave_Number > SLAVE_NUMBER_MAXIMUM!");

                Thread.Sleep(10);
                string lct_str = "00 03 00 79 00 06 15 C0";
                if (0xFFFF == _Master_Slave_Init_Status)
                    lct_str = "00 03 02 90 00 06 C5 8C";
                readback_address = GlobalVar.ArabicNumStrToHexValue(lct_str);
                temp_array = sendMOBUSCommand(readback_address);
                if (temp_array == null || temp_array[1] > GlobalVar.mobus_function_code_write_multiple_register)
                {
                    Debug.WriteLine("### Device ### device_read_nominal_value() error!");
                    return false;
                }

                // The reply's 12 data bytes hold three 4-byte floats in the order voltage,
                // current, power.
                byte[] buffer12 = new byte[12];
                for (int i = 0; i < 12; i++) buffer12[i] = temp_array[3 + i];

                byte[] buffer4_V = new byte[4];
                byte[] buffer4_I = new byte[4];
                byte[] buffer4_P = new byte[4];
                for (int i = 0; i < 4; i++) buffer4_V[i] = buffer12[i];
                for (int i = 0; i < 4; i++) buffer4_I[i] = buffer12[4 + i];
                for (int i = 0; i < 4; i++) buffer4_P[i] = buffer12[8 + i];

                float flt_nenn_value;
                // Each float arrives big-endian. Reversing its four bytes lets
                // BitConverter.ToSingle decode it on a little-endian host.
                Array.Reverse(buffer4_V);
                flt_nenn_value = BitConverter.ToSingle(buffer4_V, 0);
                _NominalVoltage = flt_nenn_value;

                Array.Reverse(buffer4_I);
                flt_nenn_value = BitConverter.ToSingle(buffer4_I, 0);
                _NominalCurrent = flt_nenn_value;

                Array.Reverse(buffer4_P);
                flt_nenn_value = BitConverter.ToSingle(buffer4_P, 0);
                _NominalPower = flt_nenn_value;

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_nominal_value() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reads the nominal maximum and minimum resistance as two big-endian floats from one
        /// reply. Demo mode returns true and leaves them unchanged.
        /// </summary>
        public bool device_read_nominal_resistance_value()
        {
            if (GlobalVar.boolDemoMode)
                return true;

            try
            {
                byte[] readback_address;
                byte[] temp_array;
                byte[] temp_array1;

                float flt_nenn_value = 0;

                Thread.Sleep(10);
                readback_address = GlobalVar.ArabicNumStrToHexValue("00 03 00 7f 00 04 74 00"); /* GET_DEVICE_NENNWERTE */
                temp_array = sendMOBUSCommand(readback_address);
                if (temp_array == null || temp_array[1] > GlobalVar.mobus_function_code_write_multiple_register)
                {
                    Debug.WriteLine("### Device ### device_read_nominal_resistance_value() error!");
                    return false;
                }

                // Data bytes 3–10 hold two floats: the first four bytes are the maximum, the next
                // four the minimum.
                temp_array1 = new byte[8];
                for (int i = 0; i < 8; i++) temp_array1[i] = temp_array[3 + i];

                byte[] buffer4_max = new byte[4];
                byte[] buffer4_min = new byte[4];
                for (int i = 0; i < 4; i++) buffer4_max[i] = temp_array1[i];
                for (int i = 0; i < 4; i++) buffer4_min[i] = temp_array1[4 + i];

                Array.Reverse(buffer4_max);
                flt_nenn_value = BitConverter.ToSingle(buffer4_max, 0);
                _NominalResistanceMax = flt_nenn_value;

                Array.Reverse(buffer4_min);
                flt_nenn_value = BitConverter.ToSingle(buffer4_min, 0);
                _NominalResistanceMin = flt_nenn_value;

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_nominal_resistance_value() exception!");
                return false;
            }
        }

        /// <summary>
        /// Reads the control word and updates operation mode and master/slave flags, each only when
        /// the device reports support for that feature. Demo mode returns true.
        /// </summary>
        private bool device_read_control_status_400()
        {
            if (GlobalVar.boolDemoMode)
                return true;

            try
            {
                byte[] readback_address;
                byte[] temp_array;

                /* 0x0190 */
                readback_address = GlobalVar.ArabicNumStrToHexValue("00 03 01 90 00 02 C4 0B"); /* GET_CONTROL */
                temp_array = sendMOBUSCommand(readback_address);
                if (temp_array == null || temp_array[1] > GlobalVar.mobus_function_code_write_multiple_register)
                {
                    Debug.WriteLine("### Device ### device_read_control_status_400() error!");
                    return false;
                }

                if (device_support_struct.resistance)
                {
                    // Bit 7 of byte 5 sets _Operation_Mode.
                    if (0x80 == (temp_array[5] & 0x80))
                        _Operation_Mode = true;
                    else
                        _Operation_Mode = false;
                }

                if (device_support_struct.master_slave_advance)
                {
                    if (0x01 == (temp_array[4] & 0x01))
                        _Master_Slave_Enable = true;

                    // Master needs both low bits of byte 4 set. For example, 0x01 gives false and
                    // 0x03 gives true.
                    if (0x03 == (temp_array[4] & 0x03))
                        _Master_Slave = true;
                    else
                        _Master_Slave = false;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Device ### device_read_control_status_400() exception!");
                return false;
            }
        }
    }
}
