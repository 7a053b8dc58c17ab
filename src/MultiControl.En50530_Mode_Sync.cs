/*
 * Keeps the fg_en50530_struct settings, the simulation panels and the connected devices in step
 * for the EN 50530 simulation view; every method reads or writes that one struct. Changing the
 * mode combo stores the index as the mode, redraws the panels and pushes the mode to every
 * checked, connected device row. Text-box input is parsed, validated, stored and written back
 * without touching devices. The MPP voltage and current are mirrored between the input and
 * simulation fields, and voltage changes also set the preset voltage. While running, single values
 * go out as Modbus write commands.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;
using System.Threading;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        #region fg_din_en_50530
        /// <summary>
        /// Hides all six simulation panels and the show button, then shows only the panel for the
        /// stored simulation_mode. Hiding everything first stops the previous mode's panel from
        /// staying visible. The three day modes also show the show button. An unknown mode leaves
        /// everything hidden and only logs a message.
        /// </summary>
        private void fg_din_en_50530_simulation_refresh_ui()
        {
            try
            {
                panel_din_en_50530_simulation_ui.Visible = false;
                panel_din_en_50530_simulation_et.Visible = false;
                panel_din_en_50530_simulation_up.Visible = false;
                panel_din_en_50530_simulation_day_ui.Visible = false;
                panel_din_en_50530_simulation_day_et.Visible = false;
                panel_din_en_50530_simulation_day_up.Visible = false;
                button_din_en_50530_simulation_show.Visible = false;
                switch (fg_en50530_struct.simulation_mode)
                {
                    case (int)GlobalVar.SimulationMode.Simulation_Mode_UI:
                        panel_din_en_50530_simulation_ui.Visible = true;
                        // In UI mode, an input_mode other than 0 is answered by moving the input
                        // combo back to index 0; input_mode itself is not written here. Setting
                        // SelectedIndex raises that combo's SelectedIndexChanged event whenever
                        // the index changes.
                        if (0 != fg_en50530_struct.input_mode) comboBox_din_en_50530_input.SelectedIndex = 0;
                        break;
                    case (int)GlobalVar.SimulationMode.Simulation_Mode_UP:
                        panel_din_en_50530_simulation_up.Visible = true;
                        break;
                    case (int)GlobalVar.SimulationMode.Simulation_Mode_ET:
                        panel_din_en_50530_simulation_et.Visible = true;
                        break;
                    case (int)GlobalVar.SimulationMode.Simulation_Mode_Day_UI:
                        // Only the day modes expose the show button, so in the UI, UP and ET modes
                        // it stays hidden from the reset above.
                        button_din_en_50530_simulation_show.Visible = true;
                        panel_din_en_50530_simulation_day_ui.Visible = true;
                        // Day UI repeats the input-combo reset from UI mode.
                        if (0 != fg_en50530_struct.input_mode) comboBox_din_en_50530_input.SelectedIndex = 0;
                        break;
                    case (int)GlobalVar.SimulationMode.Simulation_Mode_Day_UP:
                        button_din_en_50530_simulation_show.Visible = true;
                        panel_din_en_50530_simulation_day_up.Visible = true;
                        // Day UP also forces the input combo to index 0; the plain UP and both ET
                        // modes never touch it.
                        if (0 != fg_en50530_struct.input_mode) comboBox_din_en_50530_input.SelectedIndex = 0;
                        break;
                    case (int)GlobalVar.SimulationMode.Simulation_Mode_Day_ET:
                        button_din_en_50530_simulation_show.Visible = true;
                        panel_din_en_50530_simulation_day_et.Visible = true;
                        break;
                    default:
                        Debug.WriteLine("### Multi ### fg_din_en_50530_simulation_refresh_ui() mode error!");
                        break;
                }

                // The three time-unit labels are set whatever the mode, so hidden day panels are
                // already correct when shown. Each reads "s" when its *_time_unit_sec flag is
                // true, else the language's ms string.
                string temp_s = GlobalVar.language_general_ms;
                if (true == fg_en50530_struct.simulation_day_ui_time_unit_sec) temp_s = "s";
                label_simulation_day_ui_ms.Text = temp_s;

                temp_s = GlobalVar.language_general_ms;
                if (true == fg_en50530_struct.simulation_day_et_time_unit_sec) temp_s = "s";
                label_simulation_day_et_ms.Text = temp_s;

                temp_s = GlobalVar.language_general_ms;
                if (true == fg_en50530_struct.simulation_day_up_time_unit_sec) temp_s = "s";
                label_simulation_day_up_ms.Text = temp_s;
            }
            catch
            {
                // The exception is swallowed, so panels set before the failure keep their new
                // visibility.
                Debug.WriteLine("### Multi ### fg_din_en_50530_simulation_refresh_ui() exception!");
            }
        }

        /// <summary>
        /// Handles a change of the simulation mode combo: it stores the index as the mode, redraws
        /// the panels and sends the new mode to the devices.
        /// </summary>
        private void comboBox_din_en_50530_simulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While multi_timer_first_tick is true the event is ignored, so no mode is stored and
            // nothing is sent to devices.
            if (true == multi_timer_first_tick) return;

            // This comparison must run before the stored mode is overwritten below. Choosing the
            // mode that is already stored leaves the start button as it was.
            if (comboBox_din_en_50530_simulation.SelectedIndex != fg_en50530_struct.simulation_mode)
            {
                //按键去掉使能
                pictureBox_din_en_50530_start.Enabled = false;
                //图标变灰
                pictureBox_din_en_50530_start.Image = global::Easy_Power.Properties.Resources.button_play_grey_x48;
            }

            // The combo index is stored directly as the mode number, so the combo's item order
            // must match the int values of GlobalVar.SimulationMode.
            fg_en50530_struct.simulation_mode = comboBox_din_en_50530_simulation.SelectedIndex;

            // The refresh reads the mode just stored, so it has to follow the assignment above.
            fg_din_en_50530_simulation_refresh_ui();

            // Sends only the Simulation_mode field to each checked, connected device row.
            fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Simulation_mode);   //设置下一轮模拟模式
        }

        /// <summary>
        /// Copies value_f into the counterpart field named by type and reformats that field's text
        /// box. Input_* types write the simulation_* fields. Simulation_* types write the input_*
        /// fields and also push that input field to the devices. The voltage cases also set the
        /// preset voltage to value_f divided by ffu. For example, 40 with ffu 2 gives a preset of
        /// 20.
        /// </summary>
        private void fg_din_en_50530_sync_umpp_impp(GlobalVar.DinEn50530UserInputType type, float value_f)
        {
            string nStr = "";
            try
            {

                switch (type)
                {
                    // Input_umpp and Input_umpp_up are handled the same way. Both write
                    // simulation_umpp, not the input field.
                    case (GlobalVar.DinEn50530UserInputType.Input_umpp):
                    case (GlobalVar.DinEn50530UserInputType.Input_umpp_up):
                        fg_en50530_struct.simulation_umpp = value_f;
                        nStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_umpp);
                        textBox_din_en_50530_simulation_umpp.Text = nStr;
                        float ffu_temp = value_f / fg_en50530_struct.ffu;//将单体过程量映射到簇
                        fg_set_preset_voltage(ffu_temp);
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Input_impp):
                        fg_en50530_struct.simulation_impp = value_f;
                        nStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_impp);
                        textBox_din_en_50530_simulation_impp.Text = nStr;
                        break;
                    // value_f is ignored here, and impp is derived as input_pmpp_up /
                    // input_umpp_up. For example, 300 / 30 gives 10. If either value is 0, impp
                    // becomes 0, so there is no division by zero.
                    case (GlobalVar.DinEn50530UserInputType.Input_pmpp_up):
                        if (0 == fg_en50530_struct.input_umpp_up || 0 == fg_en50530_struct.input_pmpp_up)
                            fg_en50530_struct.simulation_impp = 0;
                        else
                            fg_en50530_struct.simulation_impp = (fg_en50530_struct.input_pmpp_up / fg_en50530_struct.input_umpp_up);
                        nStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_impp);
                        textBox_din_en_50530_simulation_impp.Text = nStr;
                        break;
                    // The device update for Input_umpp happens before the preset voltage is set,
                    // so devices get the new input value first.
                    case (GlobalVar.DinEn50530UserInputType.Simulation_umpp):
                        fg_en50530_struct.input_umpp = value_f;
                        nStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp);
                        textBox_din_en_50530_input_umpp.Text = nStr;
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_umpp);
                        float ffu_t = value_f / fg_en50530_struct.ffu;//将单体过程量映射到簇
                        fg_set_preset_voltage(ffu_t);

                        break;
                    // Same effect as Simulation_umpp. The device update here comes before the text
                    // box is formatted, but the stored value is already set when either runs.
                    case (GlobalVar.DinEn50530UserInputType.Simulation_up_umpp):
                        fg_en50530_struct.input_umpp = value_f;
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_umpp);
                        nStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.input_umpp);
                        textBox_din_en_50530_input_umpp.Text = nStr;
                        float ffu_f = value_f / (fg_en50530_struct.ffu);//将单体过程量映射到簇
                        fg_set_preset_voltage(ffu_f);
                        break;
                    // Unlike the voltage cases, no preset is set for current; only the voltage
                    // cases call fg_set_preset_voltage.
                    case (GlobalVar.DinEn50530UserInputType.Simulation_impp):   //取参数
                        fg_en50530_struct.input_impp = value_f;
                        nStr = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.input_impp);
                        textBox_din_en_50530_input_impp.Text = nStr;
                        fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType.Input_impp);
                        break;
                    // An unhandled type changes no field and no text box.
                    default:
                        Debug.WriteLine("### Multi ### fg_din_en_50530_sync_umpp_impp() type error!");
                        break;
                }
            }
            catch
            {
                // A failure partway through can leave the field updated but its text box or device
                // not.
                Debug.WriteLine("### Multi ### fg_din_en_50530_sync_umpp_impp() exception!");
            }
        }

        /// <summary>
        /// Sends one simulation value to every checked device as a Modbus write, but only when
        /// fg_is_running is true. The type picks both the value's conversion and the register
        /// address it goes to.
        /// </summary>
        private void fg_din_en_50530_send_cmd_when_running(GlobalVar.DinEn50530UserInputType type)
        {
            bool ret_b = true;
            ushort i_f = 0, offset = 0;
            const int BufferSize = 1024;
            byte[] bytes = new byte[BufferSize];

            // The 20 ms sleep runs on every call, even when the check below then returns without
            // sending.
            Thread.Sleep(20);
            try
            {
                // This return is inside the try, so nothing is built or sent when not running.
                if (fg_is_running == false) return; //不是在运行状态就退出
                switch (type)
                {
                    case (GlobalVar.DinEn50530UserInputType.Simulation_umpp):
                        // Voltage and current are scaled against the nominal voltage and current.
                        // E and T use their own converters.
                        i_f = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_umpp, multi_nominal_voltage);
                        offset = 12050;
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Simulation_impp):
                        i_f = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_impp, multi_nominal_current);
                        offset = 12051;
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Simulation_e):
                        i_f = GlobalVar.RealValueToUint16_FG_PV_E(fg_en50530_struct.simulation_e);
                        offset = 12053;
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Simulation_t):
                        i_f = GlobalVar.RealValueToUint16_FG_PV_T(fg_en50530_struct.simulation_t);
                        offset = 12052;
                        break;
                    // The up-percent case sends the derived simulation_up_percent_impp to the same
                    // address as Simulation_impp (12051).
                    case (GlobalVar.DinEn50530UserInputType.Simulation_up_percent):
                        i_f = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_up_percent_impp, multi_nominal_current);
                        offset = 12051;
                        break;
                    // Simulation_up_umpp shares address 12050 with Simulation_umpp, so whichever
                    // is sent last sets that register.
                    case (GlobalVar.DinEn50530UserInputType.Simulation_up_umpp):
                        i_f = GlobalVar.RealValueToPercentValue(fg_en50530_struct.simulation_up_umpp, multi_nominal_voltage);
                        offset = 12050;
                        break;

                    default:
                        Debug.WriteLine("### Multi ### Multi_din_en_50530_send_cmd_when_running() type error!");
                        break;
                }
                // Function code 6 is the Modbus write-single-register command. The builder fills
                // the 1024-byte buffer and returns the frame length.
                int iLen = (int)GlobalVar.mDeviceInfo.createMOBUSCommand(0, (byte)6, offset, i_f, bytes);
                byte[] temp_bytes = new byte[iLen];
                // The frame is trimmed to its real length before sending, so no trailing buffer
                // bytes go out.
                Array.Copy(bytes, 0, temp_bytes, 0, iLen);
                ret_b = multi_fg_send_cmd_to_all_checked_devices_bytes(temp_bytes);

                // A false result only logs the register address; nothing is retried.
                if (false == ret_b) Debug.WriteLine("### Multi ### Multi_din_en_50530_send_cmd_when_running() reply error! Modbus address = {0}", offset);
            }
            catch
            {
                Debug.WriteLine("### Multi ### Multi_din_en_50530_send_cmd_when_running() exception!");
            }
        }

        /// <summary>
        /// Walks the rows of dataGridView_multi and passes the whole fg_en50530_struct, plus the
        /// field id in type, to each selected device. The first row with a null Tag ends the loop,
        /// so rows after it are never reached.
        /// </summary>
        private void fg_din_en_50530_set_one_sequence_parameter(GlobalVar.DinEn50530UserInputType type)
        {
            try
            {
                int MultiDeviceId = 0;
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)
                    {
                        break;
                    }
                    // A non-null Tag is taken to be a device id held as an int.
                    MultiDeviceId = (int)(row.Tag);
                    if (MultiDeviceId == 9999)
                    {
                        //总数行跳过
                        continue;
                    }
                    // Disconnected devices are skipped even when checked.
                    if (GlobalVar.mDeviceInfo.getDisconnect(MultiDeviceId))
                    {
                        //断开的连接跳过
                        continue;
                    }
                    // Column 0 is the selection check box. Convert.ToBoolean turns a null cell
                    // value into false, so an untouched row is not sent.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        GlobalVar.mDeviceInfo.fg_en50530_set_one_parameter(MultiDeviceId, (int)type, fg_en50530_struct);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_din_en_50530_set_one_sequence_parameter() exception!");
            }
        }

        /// <summary>
        /// Reads the text box for the given type and normalises the decimal point before parsing.
        /// The value is then checked with fg_din_en_50530_check_simulation against ffu, ffi and the
        /// selected device. It is stored only if accepted, and the text box is always rewritten
        /// from the stored value, so rejected input reverts on screen. Nothing here sends to
        /// devices.
        /// </summary>
        private void fg_din_en_50530_set_user_input_ui_only(GlobalVar.DinEn50530UserInputType type)
        {
            try
            {
                bool ret_b = true;
                string temp_s = "", text_box_s = "", r = "";
                float t_f = 0;
                switch (type)
                {
                    case (GlobalVar.DinEn50530UserInputType.Simulation_umpp):
                        text_box_s = textBox_din_en_50530_simulation_umpp.Text;
                        temp_s = text_box_s.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // If parsing fails, the inner catch restores the last stored value and
                        // returns from the whole method. For example, "abc" is replaced by the
                        // previous umpp.
                        try { t_f = (float)Convert.ToDouble(temp_s); }
                        catch { r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_umpp); textBox_din_en_50530_simulation_umpp.Text = r; return; }

                        // ffu and ffi are passed with the value so the check can scale it to the
                        // selected device.
                        ret_b = GlobalVar.fg_din_en_50530_check_simulation(type, t_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                        if (true == ret_b)
                        {
                            fg_en50530_struct.simulation_umpp = t_f;
                        }
                        // The text is rewritten from the stored field, not from t_f, so a rejected
                        // value disappears from the box.
                        r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_umpp);
                        textBox_din_en_50530_simulation_umpp.Text = r;
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Simulation_impp):
                        text_box_s = textBox_din_en_50530_simulation_impp.Text;
                        temp_s = text_box_s.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { t_f = (float)Convert.ToDouble(temp_s); }
                        catch { r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_impp); textBox_din_en_50530_simulation_impp.Text = r; return; }

                        // Current input follows the same parse, check, store and reformat steps as
                        // voltage.
                        ret_b = GlobalVar.fg_din_en_50530_check_simulation(type, t_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                        if (true == ret_b)
                        {
                            fg_en50530_struct.simulation_impp = t_f;
                        }
                        r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_en50530_struct.simulation_impp);
                        textBox_din_en_50530_simulation_impp.Text = r;
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Simulation_e):
                        text_box_s = textBox_din_en_50530_simulation_e.Text;
                        temp_s = text_box_s.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { t_f = (float)Convert.ToDouble(temp_s); }
                        catch { r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_e); textBox_din_en_50530_simulation_e.Text = r; return; }

                        ret_b = GlobalVar.fg_din_en_50530_check_simulation(type, t_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                        if (true == ret_b)
                        {
                            fg_en50530_struct.simulation_e = t_f;
                        }
                        r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Energy, 0, fg_en50530_struct.simulation_e);
                        textBox_din_en_50530_simulation_e.Text = r;
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Simulation_t):
                        text_box_s = textBox_din_en_50530_simulation_t.Text;
                        temp_s = text_box_s.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { t_f = (float)Convert.ToDouble(temp_s); }
                        catch { r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_t); textBox_din_en_50530_simulation_t.Text = r; return; }

                        ret_b = GlobalVar.fg_din_en_50530_check_simulation(type, t_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                        if (true == ret_b)
                        {
                            fg_en50530_struct.simulation_t = t_f;
                        }
                        r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_t);
                        textBox_din_en_50530_simulation_t.Text = r;
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Simulation_up_umpp):
                        text_box_s = textBox_din_en_50530_simulation_up_umpp.Text;
                        temp_s = text_box_s.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        // Parse failure restores the stored simulation_up_umpp, as in the other
                        // cases.
                        try { t_f = (float)Convert.ToDouble(temp_s); }
                        catch { r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_up_umpp); textBox_din_en_50530_simulation_up_umpp.Text = r; return; }

                        ret_b = GlobalVar.fg_din_en_50530_check_simulation(type, t_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                        if (true == ret_b)
                        {
                            fg_en50530_struct.simulation_up_umpp = t_f;
                        }
                        r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_en50530_struct.simulation_up_umpp);
                        textBox_din_en_50530_simulation_up_umpp.Text = r;
                        break;
                    case (GlobalVar.DinEn50530UserInputType.Simulation_up_percent):
                        text_box_s = textBox_simulation_up_percent.Text;
                        temp_s = text_box_s.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                        try { t_f = (float)Convert.ToDouble(temp_s); }
                        catch { r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent); textBox_simulation_up_percent.Text = r; return; }

                        ret_b = GlobalVar.fg_din_en_50530_check_simulation(type, t_f, fg_en50530_struct.ffu, fg_en50530_struct.ffi, selected_device_index);
                        if (true == ret_b)
                        {
                            fg_en50530_struct.simulation_up_percent = t_f;
                            // Derives the current for the chosen share of input_pmpp at
                            // input_umpp. For example, 300 with 50 percent at 30 gives 150 / 30 =
                            // 5. If either input is 0 the current is set to 0. It is only
                            // recomputed when the new percent is accepted.
                            if (0 == fg_en50530_struct.input_umpp || 0 == fg_en50530_struct.input_pmpp)
                                fg_en50530_struct.simulation_up_percent_impp = 0;
                            else
                                fg_en50530_struct.simulation_up_percent_impp = (fg_en50530_struct.input_pmpp * (fg_en50530_struct.simulation_up_percent / 100)) / fg_en50530_struct.input_umpp;
                        }
                        r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Temperature, 0, fg_en50530_struct.simulation_up_percent);
                        textBox_simulation_up_percent.Text = r;
                        // The label shows input_pmpp times the stored percent / 100, for example
                        // 300 × 50 / 100 = 150. It is updated even when the entry was rejected,
                        // using the old percent.
                        r = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_en50530_struct.input_pmpp * fg_en50530_struct.simulation_up_percent / 100);
                        label_simulation_up_actual_pmpp_value.Text = r;
                        break;
                    default:
                        Debug.WriteLine("### Multi ### fg_din_en_50530_set_user_input_ui_only() type error!");
                        break;
                }
            }
            catch
            {
                // A failure here leaves the field and text box as they were at that point.
                Debug.WriteLine("### Multi ### fg_din_en_50530_set_user_input_ui_only() exception!");
            }
        }
        #endregion
    }
}
