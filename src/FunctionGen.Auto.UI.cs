/*
 * Runs the function generator form's run-time and automotive-test logic. It hides the presets a
 * running feature controls, sends sequence-logging and DIN EN 50530 simulation settings to the
 * shared device layer GlobalVar.mDeviceInfo, and starts or stops the generator after alarm and
 * zero-preset checks. For automotive tests, three index fields of arrayAutoSetupStruct_U[0] are
 * mapped onto the EAPC_IVI input and passed to CalculateSequence. The returned arbitrary or manual
 * points are copied into arrayAutoSetupStruct_U and checked against fg_nominal_voltage_102. The
 * settings are then synced to the device layer and the editable controls are updated. Most methods
 * wrap their body in a catch-all that only writes a debug line, so a failure partway through keeps
 * the writes made before it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using ElektroAutomatik.EA10000;

namespace Easy_Power
{
    public partial class FunctionGen : Form
    {
        /// <summary>
        /// Picks which presets to hide while the generator runs, based on fg_feature_type. Each
        /// branch passes one P_VOL, P_CUR or P_POW value per call to fg_hide_preset_when_running.
        /// MPPT hides voltage and current only, XY_TABLE hides current only, and SEQUENCE, BATTERY,
        /// SAS and DIN_EN_50530 hide all three.
        /// </summary>
        private void fg_hide_preset_for_specific_feature_while_running()
        {
            try
            {
                // The comparisons are written constant-first. The chain stops at the first feature
                // type that matches, so a type listed earlier wins over any later test.
                if (GlobalVar.FgFeatureType.SEQUENCE == fg_feature_type)
                {
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_POW);
                }
                else if (GlobalVar.FgFeatureType.BATTERY == fg_feature_type)
                {
                    // BATTERY clears fg_mode_u before hiding the presets. This is the only branch
                    // here that changes form state, so any later reader of fg_mode_u sees current
                    // mode rather than voltage mode.
                    fg_mode_u = false;
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_POW);
                }
                else if (GlobalVar.FgFeatureType.MPPT == fg_feature_type)
                {
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                }
                else if (GlobalVar.FgFeatureType.XY_TABLE == fg_feature_type)
                {
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                }
                else if (GlobalVar.FgFeatureType.SAS == fg_feature_type || GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                {
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                    fg_hide_preset_when_running(GlobalVar.MultiInputType.P_POW);
                }
                else
                {
                    // Any other feature type hides exactly one preset, chosen by fg_mode_u:
                    // voltage when it is true, current when it is false.
                    if (fg_mode_u) fg_hide_preset_when_running(GlobalVar.MultiInputType.P_VOL);
                    else fg_hide_preset_when_running(GlobalVar.MultiInputType.P_CUR);
                }
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_hide_preset_for_specific_feature_while_running() exception!"); }
        }
        /// <summary>
        /// Copies one logging setting from its form field into the matching member of
        /// seqlog_struct, then sends the whole struct to the device layer tagged with the type's
        /// integer value. Callers such as fg_start_handler change one setting at a time through
        /// this method.
        /// </summary>
        private void seqlog_set_one_parameter(GlobalVar.SeqLogParaType type)
        {
            try
            {
                switch(type)
                {
                    case GlobalVar.SeqLogParaType.Log_File_Name:
                        seqlog_struct.log_file_name = logging_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Log_File_Overwrite:
                        seqlog_struct.log_file_overwrite = logging_file_overwrite;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_On_Error:
                        seqlog_struct.log_stop_on_error = logging_stop_on_error;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Start_With_Fg:
                        seqlog_struct.log_start_with_fg = logging_start_with_fg;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Stop_With_Fg:
                        seqlog_struct.log_stop_with_fg = logging_stop_with_fg;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Interval:
                        seqlog_struct.log_interval = logging_interval;
                        break;
                    case GlobalVar.SeqLogParaType.Log_One_File_For_All:
                        seqlog_struct.log_one_file_for_all = logging_one_file_for_all;
                        break;
                    case GlobalVar.SeqLogParaType.Ini_File_Name:
                        seqlog_struct.ini_file_name = seqlog_ini_file_name;
                        break;
                    case GlobalVar.SeqLogParaType.Log_Time_Stamp_Format:
                        seqlog_struct.log_time_stamp_format = logging_time_stamp_format;
                        break;
                    // An unlisted type only logs here and does not return. The device call below
                    // still runs, passing the struct unchanged with that type's integer.
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### seqlog_set_one_parameter() type error");
                        break;
                }

                // The complete seqlog_struct goes out on every call, not only the member just set.
                // The device layer receives the type index beside it, e.g. (int)Log_Interval
                // together with the struct whose log_interval was just refreshed.
                GlobalVar.mDeviceInfo.seqlog_set_one_parameter(device_index, (int)type, seqlog_struct);
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### seqlog_set_one_parameter() exception!"); }
        }
        /// <summary>
        /// Resets the day-profile table used by the current simulation_mode. It walks
        /// GlobalVar.Limit_100000 entries, setting the two value fields to 0 and time to 500. Modes
        /// without a day table fall to the default and only log.
        /// </summary>
        private void fg_din_en_50530_clear_day_data()
        {
            try
            {
                switch (fg_en50530_struct.simulation_mode)
                {
                    // fg_en50530_struct.simulation_mode holds an int, so each enum case is cast to
                    // int for the comparison.
                    case (int)GlobalVar.DinEn50530SimulationMode.Day_Trend_ET:
                        for (int i = 0; i < GlobalVar.Limit_100000; i++)
                        {
                            array_fg_din_en_50530_simulation_day_et[i].e = 0;
                            array_fg_din_en_50530_simulation_day_et[i].t = 0;
                            array_fg_din_en_50530_simulation_day_et[i].time = 500;
                        }
                        break;
                    case (int)GlobalVar.DinEn50530SimulationMode.User_Defined_UI:
                        for (int i = 0; i < GlobalVar.Limit_100000; i++)
                        {
                            array_fg_din_en_50530_simulation_day_ui[i].u = 0;
                            array_fg_din_en_50530_simulation_day_ui[i].i = 0;
                            array_fg_din_en_50530_simulation_day_ui[i].time = 500;
                        }
                        break;
                    // Umpp_Impp_UP clears two tables: the U/P table and also the U/I table. After
                    // this branch both start out zeroed, with time 500 in every entry up to
                    // Limit_100000.
                    case (int)GlobalVar.DinEn50530SimulationMode.Umpp_Impp_UP:
                        for (int i = 0; i < GlobalVar.Limit_100000; i++)
                        {
                            array_fg_din_en_50530_simulation_day_up[i].u = 0;
                            array_fg_din_en_50530_simulation_day_up[i].p = 0;
                            array_fg_din_en_50530_simulation_day_up[i].time = 500;
                            array_fg_din_en_50530_simulation_day_ui[i].u = 0;
                            array_fg_din_en_50530_simulation_day_ui[i].i = 0;
                            array_fg_din_en_50530_simulation_day_ui[i].time = 500;
                        }
                        break;
                    // Any mode not listed leaves all tables unchanged.
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_clear_day_data() simulation_mode error!");
                        break;
                }
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_din_en_50530_clear_day_data() exception!"); }
        }
        /// <summary>
        /// Applies the manual simulation values in two passes over the same simulation_mode. The
        /// first pass stores each parameter in the device layer through
        /// fg_en50530_set_one_parameter. The second pass calls
        /// fg_din_en_50530_send_cmd_when_running for the same parameter pair, so the command step
        /// runs only after both values are stored.
        /// </summary>
        private void button_din_en_50530_simulation_apply_Click(object sender, EventArgs e)
        {
            try
            {
                // Manual_User first runs fg_din_en_50530_sync_umpp_impp on umpp and impp, then
                // sends both. Manual_ET and Manual_UP send their two fields directly from
                // fg_en50530_struct.
                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.DinEn50530SimulationMode.Manual_User:
                        fg_din_en_50530_sync_umpp_impp(GlobalVar.DinEn50530UserInputType.Simulation_umpp, fg_en50530_struct.simulation_umpp);
                        fg_din_en_50530_sync_umpp_impp(GlobalVar.DinEn50530UserInputType.Simulation_impp, fg_en50530_struct.simulation_impp);
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530UserInputType.Simulation_umpp, fg_en50530_struct);
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530UserInputType.Simulation_impp, fg_en50530_struct);
                        break;
                    case (int)GlobalVar.DinEn50530SimulationMode.Manual_ET:
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530UserInputType.Simulation_e, fg_en50530_struct);
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530UserInputType.Simulation_t, fg_en50530_struct);
                        break;
                    case (int)GlobalVar.DinEn50530SimulationMode.Manual_UP:
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530UserInputType.Simulation_up_umpp, fg_en50530_struct);
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(device_index, (int)GlobalVar.DinEn50530UserInputType.Simulation_up_percent, fg_en50530_struct);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_apply_Click() mode error!");
                        break;
                }

                // This switch mirrors the first. An unknown mode logs in both switches and sends
                // nothing.
                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.DinEn50530SimulationMode.Manual_User:
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_umpp);
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_impp);
                        break;
                    case (int)GlobalVar.DinEn50530SimulationMode.Manual_ET:
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_e);
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_t);
                        break;
                    case (int)GlobalVar.DinEn50530SimulationMode.Manual_UP:
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_up_umpp);
                        fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType.Simulation_up_percent);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_apply_Click() mode error!");
                        break;
                }
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### button_din_en_50530_simulation_apply_Click() exception!"); }
        }
        /// <summary>
        /// Starts the generator through a chain of guards. An active alarm aborts with a message. A
        /// failed zero-preset check asks the user, and a Yes answer aborts. If logging starts with
        /// the generator, the log setting is pushed before fg_start. Afterwards, DIN EN 50530 and
        /// MPPT get follow-up steps.
        /// </summary>
        private void fg_start_handler()
        {
            bool check = true;
            try
            {
                // is_alarm_set_for_detection is checked before anything is sent to the device, so
                // nothing is started or written while an alarm is set.
                if (GlobalVar.is_alarm_set_for_detection(device_index))
                {
                    MessageBox.Show(GlobalVar.language_fg_clear_alarm_then_start);
                    return;
                }

                // check is reused: here it holds the zero-preset result, and later it holds the
                // fg_start result.
                check = GlobalVar.mDeviceInfo.fg_voltage_current_mode_check_preset_zero(device_index);
                if (!check)
                {
                    MessageOkCancal ms_box = new MessageOkCancal(GlobalVar.language_fg_question_preset_zero);
                    DialogResult result = ms_box.ShowDialog();
                    // Only a Yes result returns. Any other dialog result goes on to start the
                    // generator.
                    if (result == System.Windows.Forms.DialogResult.Yes) return;
                }

                // Only Log_One_File_For_All is refreshed here, and only when logging_start_with_fg
                // is set. Other logging settings reach the device only through their own
                // seqlog_set_one_parameter calls.
                if (logging_start_with_fg) seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_One_File_For_All);

                // fg_start runs for every feature type. Its result is used only by the DIN EN
                // 50530 branch below.
                check = GlobalVar.mDeviceInfo.fg_start(device_index);
                if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                {
                    // The stopwatch starts only if fg_start returned true, so a failed start
                    // leaves stopWatch_en_50530 where it was.
                    if (check) stopWatch_en_50530.Start();
                }
                else if (GlobalVar.FgFeatureType.MPPT == fg_feature_type)
                {
                    // For MPPT, the presets are read back from the device and the text fields
                    // redrawn, whatever fg_start returned.
                    GlobalVar.mDeviceInfo.read_device_preset(device_index);
                    fg_refresh_preset_value_text();
                }
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_start_handler() exception!"); }
        }
        /// <summary>
        /// Stops the generator, then mirrors the start-time follow-ups. DIN EN 50530 resets its
        /// stopwatch and MPPT reloads the device presets into the text fields. The result of
        /// fg_stop is stored but does not gate either step.
        /// </summary>
        private void fg_stop_handler()
        {
            try
            {
                bool check = GlobalVar.mDeviceInfo.fg_stop(device_index);
                // Reset stops stopWatch_en_50530 and zeroes it, even if fg_stop failed.
                if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type) stopWatch_en_50530.Reset();
                else if (GlobalVar.FgFeatureType.MPPT == fg_feature_type)
                {
                    GlobalVar.mDeviceInfo.read_device_preset(device_index);
                    fg_refresh_preset_value_text();
                }
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_stop_handler() exception!"); }
        }
        private void button_auto_calculate_Click(object sender, EventArgs e)
        {
            fg_auto_do_calculation();
        }
        /// <summary>
        /// Builds the automotive calculation input from arrayAutoSetupStruct_U[0] and runs
        /// CalculateSequence. The returned status in auto_seq_type chooses the next steps: an error
        /// message, or copying the arbitrary or manual result into the data array. Settings are
        /// synced only on success, and control states are updated on every path that does not
        /// throw.
        /// </summary>
        private void fg_auto_do_calculation()
        {
            // A new EAPC_IVI is created on every calculation and dropped by the null assignments
            // at the end, so no calculator state is kept between clicks.
            EAPC_IVI ivi = new EAPC_IVI();
            try
            {
                // auto_mode 0, 1 and 2 map to the 42 V, 12 V and 24 V modes, in that order.
                switch (arrayAutoSetupStruct_U[0].auto_mode)
                {
                    case 0:
                        fg_auto_dll_input.Mode = ElektroAutomatik.EA10000.AutomotiveMode.Mode_42_V;
                        break;
                    case 1:
                        fg_auto_dll_input.Mode = ElektroAutomatik.EA10000.AutomotiveMode.Mode_12_V;
                        break;
                    case 2:
                        fg_auto_dll_input.Mode = ElektroAutomatik.EA10000.AutomotiveMode.Mode_24_V;
                        break;
                    // fg_auto_dll_input is a form field, so an unknown index leaves the Mode from
                    // the previous calculation in place. The same holds for Test and Range below.
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_mode error!");
                        break;
                }
                // auto_test indexes the LV123 tests one below their number until 12→13. 13 and 14
                // map to 14A and 14B, and from 15 to 38 the index equals the test number, e.g.
                // 20→Test_LV123_20.
                switch (arrayAutoSetupStruct_U[0].auto_test)
                {
                    case 0:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_1;
                        break;
                    case 1:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_2;
                        break;
                    case 2:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_3;
                        break;
                    case 3:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_4;
                        break;
                    case 4:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_5;
                        break;
                    case 5:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_6;
                        break;
                    case 6:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_7;
                        break;
                    case 7:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_8;
                        break;
                    case 8:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_9;
                        break;
                    case 9:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_10;
                        break;
                    case 10:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_11;
                        break;
                    case 11:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_12;
                        break;
                    case 12:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_13;
                        break;
                    case 13:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_14A;
                        break;
                    case 14:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_14B;
                        break;
                    case 15:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_15;
                        break;
                    case 16:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_16;
                        break;
                    case 17:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_17;
                        break;
                    case 18:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_18;
                        break;
                    case 19:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_19;
                        break;
                    case 20:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_20;
                        break;
                    case 21:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_21;
                        break;
                    case 22:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_22;
                        break;
                    case 23:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_23;
                        break;
                    case 24:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_24;
                        break;
                    case 25:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_25;
                        break;
                    case 26:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_26;
                        break;
                    case 27:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_27;
                        break;
                    case 28:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_28;
                        break;
                    case 29:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_29;
                        break;
                    case 30:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_30;
                        break;
                    case 31:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_31;
                        break;
                    case 32:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_32;
                        break;
                    case 33:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_33;
                        break;
                    case 34:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_34;
                        break;
                    case 35:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_35;
                        break;
                    case 36:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_36;
                        break;
                    case 37:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_37;
                        break;
                    case 38:
                        fg_auto_dll_input.Test = ElektroAutomatik.EA10000.AutomotiveTest.Test_LV123_38;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_test error!");
                        break;
                }
                // auto_v_range 0 to 3 selects Auto, Low, Mid or High in that order.
                switch (arrayAutoSetupStruct_U[0].auto_v_range)
                {
                    case 0:
                        fg_auto_dll_input.Range = ElektroAutomatik.EA10000.LV123VoltageRange.UserRange_Auto;
                        break;
                    case 1:
                        fg_auto_dll_input.Range = ElektroAutomatik.EA10000.LV123VoltageRange.UserRange_Low;
                        break;
                    case 2:
                        fg_auto_dll_input.Range = ElektroAutomatik.EA10000.LV123VoltageRange.UserRange_Mid;
                        break;
                    case 3:
                        fg_auto_dll_input.Range = ElektroAutomatik.EA10000.LV123VoltageRange.UserRange_High;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_voltage_range error!");
                        break;
                }
                // CalculateSequence fills fg_auto_dll_output through ref. Its result, cast to int,
                // overwrites auto_seq_type in element 0, and the later steps branch on that stored
                // value.
                arrayAutoSetupStruct_U[0].auto_seq_type = (int)ivi.CalculateSequence(ref fg_auto_dll_output, ref fg_auto_dll_input, false);

                string error_info = "";
                bool show_error = false;
                bool refresh = true;
                // Values 0 to 4 are failures with a message. 6 and 7 carry sequence data, labelled
                // arbitrary and manual by the debug lines. Any other value, 5 included, only logs,
                // leaving show_error false and refresh true.
                switch (arrayAutoSetupStruct_U[0].auto_seq_type)
                {
                    case 0:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_result CalculationError!");
                        error_info = "Automotive calculation error!";
                        show_error = true;
                        break;
                    case 1:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_result UnknowMode!");
                        error_info = "Automotive unknown mode!";
                        show_error = true;
                        break;
                    case 2:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_result UnknownTest!");
                        error_info = "Automotive unknown test!";
                        show_error = true;
                        break;
                    case 3:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_result MethodFault!");
                        error_info = "Automotive method error!";
                        show_error = true;
                        break;
                    case 4:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_result UnknownRange!");
                        error_info = "Automotive unknown range!";
                        show_error = true;
                        break;
                    // The arbitrary result sets the step selector's Maximum to 99 before copying.
                    // A false return from the copy skips both the UI refresh and the driver sync.
                    case 6:
                        System.Diagnostics.Debug.WriteLine("### FG ### Auto DLL returns Arbitrary sequence");
                        numericUpDown_auto_sequence.Maximum = 99;
                        refresh = fg_auto_read_arbitrary_to_data_struct();
                        if(refresh) fg_auto_refresh_ui_setting();
                        break;
                    // The manual result allows up to 4000 steps in the selector, then copies
                    // UserSequence points into the array.
                    case 7:
                        System.Diagnostics.Debug.WriteLine("### FG ### Auto DLL returns Manual sequence");
                        numericUpDown_auto_sequence.Maximum = 4000;
                        refresh = fg_auto_read_manual_to_data_struct();
                        if (refresh) fg_auto_refresh_ui_setting();
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_result error!");
                        break;
                }

                // An error message replaces the sync. Otherwise the sync runs whenever refresh is
                // still true, which includes the unmatched default case.
                if (show_error) MessageBox.Show(error_info);
                else
                {
                    if (refresh) fg_auto_sync_settings_to_driver_level();
                }

                // Runs after errors as well, so the controls always follow whatever auto_seq_type
                // now holds.
                fg_auto_disable_items_for_manual_mode();

                ivi = null;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_do_calculation() exception!");
                ivi = null;
            }
        }
        /// <summary>
        /// Switches the automotive panel between the manual result (auto_seq_type 7) and every
        /// other state. Manual disables download and upload, enables the start picture with the
        /// green icon, and makes the end DC, AC, frequency and phase boxes read-only. Any other
        /// value reverses all of these.
        /// </summary>
        private void fg_auto_disable_items_for_manual_mode()
        {
            try
            {
                // 7 is the status stored by fg_auto_do_calculation for the manual result. Any
                // other value, error codes included, takes the else branch.
                if (7 == arrayAutoSetupStruct_U[0].auto_seq_type)
                {
                    button_auto_download.Enabled = false;
                    button_auto_upload.Enabled = false;
                    pictureBox_auto_start.Enabled = true;
                    pictureBox_auto_start.Image = Easy_Power.Properties.Resources.button_play_light_green_x48;

                    textBox_auto_end_dc.ReadOnly = true;
                    textBox_auto_start_ac.ReadOnly = true;
                    textBox_auto_end_ac.ReadOnly = true;
                    textBox_auto_start_freq.ReadOnly = true;
                    textBox_auto_end_freq.ReadOnly = true;
                    textBox_auto_phase.ReadOnly = true;

                    button_auto_download.Enabled = false;
                }
                else
                {
                    // The arbitrary and error paths keep download and upload usable and grey out
                    // the start picture, so this path has no direct start.
                    button_auto_download.Enabled = true;
                    button_auto_upload.Enabled = true;
                    pictureBox_auto_start.Enabled = false;
                    pictureBox_auto_start.Image = Easy_Power.Properties.Resources.button_play_grey_x48;

                    textBox_auto_end_dc.ReadOnly = false;
                    textBox_auto_start_ac.ReadOnly = false;
                    textBox_auto_end_ac.ReadOnly = false;
                    textBox_auto_start_freq.ReadOnly = false;
                    textBox_auto_end_freq.ReadOnly = false;
                    textBox_auto_phase.ReadOnly = false;

                    button_auto_download.Enabled = true;
                }
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_disable_items_for_manual_mode() exception!"); }
        }
        /// <summary>
        /// Sends the automotive settings one parameter type at a time, passing the whole
        /// arrayAutoSetupStruct_U each call. The device layer receives mode, sequence type, end and
        /// sequence numbers, AC and frequency ranges.
        /// </summary>
        private void fg_auto_sync_settings_to_driver_level()
        {
            try
            {
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Auto_Mode, arrayAutoSetupStruct_U);
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Auto_Sequence_Type, arrayAutoSetupStruct_U);
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Auto_End_Sequence_Num, arrayAutoSetupStruct_U);
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Auto_Sequence_Number, arrayAutoSetupStruct_U);
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Auto_Start_Ac, arrayAutoSetupStruct_U);
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Auto_End_Ac, arrayAutoSetupStruct_U);
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Auto_Start_Frequency, arrayAutoSetupStruct_U);
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Auto_End_Frequency, arrayAutoSetupStruct_U);

                // Read_From_EA is sent last, after the other parameters have gone out.
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Read_From_EA, arrayAutoSetupStruct_U);
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_sync_settings_to_driver_level() exception!"); }
        }
        /// <summary>
        /// Copies an arbitrary-sequence result from fg_auto_dll_output into arrayAutoSetupStruct_U.
        /// It returns false on a value above fg_nominal_voltage_102 or on an exception, and true
        /// otherwise.
        /// </summary>
        private bool fg_auto_read_arbitrary_to_data_struct()
        {
            try
            {
                float start_value, end_value;
                start_value = end_value = 0.0f;
                // The flag is cleared at entry so that only this result's steps can set it.
                fg_auto_voltage_greater_than_nominal = false;

                // Cycles, start, end and count go into element 0, which stores the global sequence
                // settings next to its own step data. sequence_number_max equals the count. The
                // cycles and sequence numbers are then pushed with Cycles_Sequence_Num before any
                // step values are copied.
                arrayAutoSetupStruct_U[0].cycles = (int)fg_auto_dll_output.SequenceCycles;
                arrayAutoSetupStruct_U[0].start_sequence_num = (int)fg_auto_dll_output.SequenceStart;
                arrayAutoSetupStruct_U[0].end_sequence_num = (int)fg_auto_dll_output.SequenceEnd;
                arrayAutoSetupStruct_U[0].sequence_number = (int)fg_auto_dll_output.SequenceNumber;
                arrayAutoSetupStruct_U[0].sequence_number_max = (int)fg_auto_dll_output.SequenceNumber;
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Cycles_Sequence_Num, arrayAutoSetupStruct_U);

                // A count of 0 or less is raised to 1, so array_last is never negative and at
                // least the first step is copied.
                int seq_num = (int)fg_auto_dll_output.SequenceNumber;
                if (seq_num < 1) seq_num = 1;
                int array_last = seq_num - 1;
                arrayAutoSetupStruct_U[array_last].startAmplitude = (float)fg_auto_dll_output.Sequence[array_last].StartAmplitude;
                arrayAutoSetupStruct_U[array_last].startOffset = (float)fg_auto_dll_output.Sequence[array_last].StartOffset;
                arrayAutoSetupStruct_U[array_last].startFrequency = (float)fg_auto_dll_output.Sequence[array_last].StartFrequency;
                arrayAutoSetupStruct_U[array_last].endAmplitude = (float)fg_auto_dll_output.Sequence[array_last].EndAmplitude;
                arrayAutoSetupStruct_U[array_last].endOffset = (float)fg_auto_dll_output.Sequence[array_last].EndOffset;
                arrayAutoSetupStruct_U[array_last].endFrequency = (float)fg_auto_dll_output.Sequence[array_last].EndFrequency;
                // The DLL time is divided by 1000 before storing, e.g. 2500 becomes 2.5.
                arrayAutoSetupStruct_U[array_last].time = (float)fg_auto_dll_output.Sequence[array_last].Time / 1000;
                arrayAutoSetupStruct_U[array_last].phase = (int)fg_auto_dll_output.Sequence[array_last].Phase;

                // Every entry up to Limit_4000 is zeroed with minimum time, so entries at or past
                // seq_num hold no leftover values from an earlier, longer result.
                fg_auto_clear_parameter_data_struct();

                // Refills entries 0 to seq_num−1 from Sequence. Each step's start and end values
                // are amplitude plus offset.
                for (int i = 0; i < seq_num; i++)
                {
                    arrayAutoSetupStruct_U[i].startAmplitude = (float)fg_auto_dll_output.Sequence[i].StartAmplitude;
                    arrayAutoSetupStruct_U[i].startOffset = (float)fg_auto_dll_output.Sequence[i].StartOffset;
                    arrayAutoSetupStruct_U[i].startFrequency = (float)fg_auto_dll_output.Sequence[i].StartFrequency;
                    arrayAutoSetupStruct_U[i].endAmplitude = (float)fg_auto_dll_output.Sequence[i].EndAmplitude;
                    arrayAutoSetupStruct_U[i].endOffset = (float)fg_auto_dll_output.Sequence[i].EndOffset;
                    arrayAutoSetupStruct_U[i].endFrequency = (float)fg_auto_dll_output.Sequence[i].EndFrequency;
                    arrayAutoSetupStruct_U[i].time = (float)fg_auto_dll_output.Sequence[i].Time / 1000;
                    arrayAutoSetupStruct_U[i].phase = (int)fg_auto_dll_output.Sequence[i].Phase;

                    // For example, startAmplitude 2 and startOffset 13.5 give 15.5. If either end
                    // of any step exceeds fg_nominal_voltage_102, the flag is set, and later steps
                    // are still copied.
                    start_value = arrayAutoSetupStruct_U[i].startAmplitude + arrayAutoSetupStruct_U[i].startOffset;
                    end_value = arrayAutoSetupStruct_U[i].endAmplitude + arrayAutoSetupStruct_U[i].endOffset;
                    if (start_value > fg_nominal_voltage_102 || end_value > fg_nominal_voltage_102) fg_auto_voltage_greater_than_nominal = true;
                }
                // Out of range: fg_auto_reset_setup_setting undoes the setup before the message,
                // and the false return makes the caller skip the refresh and sync.
                if (fg_auto_voltage_greater_than_nominal)
                {
                    fg_auto_reset_setup_setting();
                    MessageBox.Show(GlobalVar.language_fg_automotive_calculation_out_of_range);
                    return false;
                }

                // This line is reached only with the flag false, so upload ends up enabled.
                button_auto_upload.Enabled = !fg_auto_voltage_greater_than_nominal;
                return true;
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_read_arbitrary_to_data_struct() exception!"); return false; }
        }
        /// <summary>
        /// Copies a manual-sequence result, where each UserSequence point becomes a flat step.
        /// Offset holds PointValue at both start and end, and amplitude, frequency and phase are
        /// zero. Unlike the arbitrary path, an out-of-range value shows a message but does not
        /// reset the setup.
        /// </summary>
        private bool fg_auto_read_manual_to_data_struct()
        {
            try
            {
                float start_value = 0.0f;
                fg_auto_voltage_greater_than_nominal = false;

                arrayAutoSetupStruct_U[0].cycles = (int)fg_auto_dll_output.SequenceCycles;
                // The start number is fixed at 1, and the end, count and max all take
                // UserSequenceCount, e.g. 12 points give start 1, end 12.
                arrayAutoSetupStruct_U[0].start_sequence_num = (int)1;
                arrayAutoSetupStruct_U[0].end_sequence_num = (int)fg_auto_dll_output.UserSequenceCount;
                arrayAutoSetupStruct_U[0].sequence_number = (int)fg_auto_dll_output.UserSequenceCount;
                arrayAutoSetupStruct_U[0].sequence_number_max = (int)fg_auto_dll_output.UserSequenceCount;
                GlobalVar.mDeviceInfo.fg_auto_set_one_parameter(device_index, (int)GlobalVar.EaAutoParaType.Cycles_Sequence_Num, arrayAutoSetupStruct_U);

                // fg_auto_user_seq_count is a form field kept after this call. It is clamped to at
                // least 1 so that array_last stays at 0 or above.
                fg_auto_user_seq_count = (int)fg_auto_dll_output.UserSequenceCount;
                if (fg_auto_user_seq_count < 1) fg_auto_user_seq_count = 1;
                int array_last = fg_auto_user_seq_count - 1;
                arrayAutoSetupStruct_U[array_last].startAmplitude = 0.0f;
                arrayAutoSetupStruct_U[array_last].startOffset = (float)fg_auto_dll_output.UserSequence[array_last].PointValue;
                arrayAutoSetupStruct_U[array_last].startFrequency = 0.0f;
                arrayAutoSetupStruct_U[array_last].endAmplitude = 0.0f;
                arrayAutoSetupStruct_U[array_last].endOffset = (float)fg_auto_dll_output.UserSequence[array_last].PointValue;
                arrayAutoSetupStruct_U[array_last].endFrequency = 0.0f;
                arrayAutoSetupStruct_U[array_last].time = (float)fg_auto_dll_output.UserSequence[array_last].PointTime / 1000;
                arrayAutoSetupStruct_U[array_last].phase = 0;

                fg_auto_clear_parameter_data_struct();

                // Every entry up to Limit_4000 was just reset, so only the first
                // fg_auto_user_seq_count entries carry result data.
                for (int i = 0; i < fg_auto_user_seq_count; i++)
                {
                    arrayAutoSetupStruct_U[i].startAmplitude = 0.0f;
                    arrayAutoSetupStruct_U[i].startOffset = (float)fg_auto_dll_output.UserSequence[i].PointValue;
                    arrayAutoSetupStruct_U[i].startFrequency = 0.0f;
                    arrayAutoSetupStruct_U[i].endAmplitude = 0.0f;
                    arrayAutoSetupStruct_U[i].endOffset = (float)fg_auto_dll_output.UserSequence[i].PointValue;
                    arrayAutoSetupStruct_U[i].endFrequency = 0.0f;
                    arrayAutoSetupStruct_U[i].time = (float)fg_auto_dll_output.UserSequence[i].PointTime / 1000;
                    arrayAutoSetupStruct_U[i].phase = 0;

                    // Only startOffset is checked, because start and end hold the same PointValue
                    // on these flat steps.
                    start_value = arrayAutoSetupStruct_U[i].startOffset;
                    if (start_value > fg_nominal_voltage_102) fg_auto_voltage_greater_than_nominal = true;
                }
                // A false return stops the caller from refreshing the UI and syncing. The copied
                // values stay in arrayAutoSetupStruct_U.
                if (fg_auto_voltage_greater_than_nominal)
                {
                    MessageBox.Show(GlobalVar.language_general_value_out_of_range);
                    return false;
                }

                // This line is reached only when no point exceeded the limit, so upload is
                // enabled.
                button_auto_upload.Enabled = !fg_auto_voltage_greater_than_nominal;
                return true;
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_read_manual_to_data_struct() exception!"); return false; }
        }
        /// <summary>
        /// Resets the step values of the first GlobalVar.Limit_4000 entries in
        /// arrayAutoSetupStruct_U to zero, with time set to fg_minimum_time_ms. Only per-step
        /// members are touched, so the cycle and sequence settings in element 0 survive.
        /// </summary>
        private void fg_auto_clear_parameter_data_struct()
        {
            try
            {
                for (int i = 0; i < GlobalVar.Limit_4000; i++)
                {
                    arrayAutoSetupStruct_U[i].startAmplitude = 0.0f;
                    arrayAutoSetupStruct_U[i].startOffset = 0.0f;
                    arrayAutoSetupStruct_U[i].startFrequency = 0.0f;
                    arrayAutoSetupStruct_U[i].endAmplitude = 0.0f;
                    arrayAutoSetupStruct_U[i].endOffset = 0.0f;
                    arrayAutoSetupStruct_U[i].endFrequency = 0.0f;
                    // time takes fg_minimum_time_ms rather than zero, so a cleared step holds that
                    // field's value.
                    arrayAutoSetupStruct_U[i].time = fg_minimum_time_ms;
                    arrayAutoSetupStruct_U[i].phase = 0;
                }
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_auto_clear_parameter_data_struct() exception!"); }
        }
        /// <summary>
        /// Clears the voltage and current arbitrary-sequence arrays together, over the first
        /// GlobalVar.Limit_99 entries. Each step is zeroed the same way as in
        /// fg_auto_clear_parameter_data_struct, with time set to fg_minimum_time_ms.
        /// </summary>
        private void fg_arbitrary_clear_parameter_data_struct()
        {
            try
            {
                // Both arrays are indexed by the same i, so each must hold at least Limit_99
                // entries. A shorter array throws here, and the catch leaves earlier entries
                // cleared.
                for (int i = 0; i < GlobalVar.Limit_99; i++)
                {
                    arrayArbSeqSetupStruct_U[i].startAmplitude = 0.0f;
                    arrayArbSeqSetupStruct_U[i].startOffset = 0.0f;
                    arrayArbSeqSetupStruct_U[i].startFrequency = 0.0f;
                    arrayArbSeqSetupStruct_U[i].endAmplitude = 0.0f;
                    arrayArbSeqSetupStruct_U[i].endOffset = 0.0f;
                    arrayArbSeqSetupStruct_U[i].endFrequency = 0.0f;
                    arrayArbSeqSetupStruct_U[i].time = fg_minimum_time_ms;
                    arrayArbSeqSetupStruct_U[i].phase = 0;

                    arrayArbSeqSetupStruct_I[i].startAmplitude = 0.0f;
                    arrayArbSeqSetupStruct_I[i].startOffset = 0.0f;
                    arrayArbSeqSetupStruct_I[i].startFrequency = 0.0f;
                    arrayArbSeqSetupStruct_I[i].endAmplitude = 0.0f;
                    arrayArbSeqSetupStruct_I[i].endOffset = 0.0f;
                    arrayArbSeqSetupStruct_I[i].endFrequency = 0.0f;
                    arrayArbSeqSetupStruct_I[i].time = fg_minimum_time_ms;
                    arrayArbSeqSetupStruct_I[i].phase = 0;
                }
            }
            catch { System.Diagnostics.Debug.WriteLine("### FG ### fg_arbitrary_clear_parameter_data_struct() exception!"); }
        }
    }
}
