using System;
using System.Windows.Forms;

namespace Easy_Power
{
    using System.Diagnostics;
    using EA_Lib_Ext.Data.Hardware;

    public partial class Settings : Form
    {
        #region Input checks: protection, detection, limits

        /// <summary>
        /// Enter in an input box runs its check, as Leave does. The key is swallowed so it makes no
        /// 'Ding'.
        /// </summary>
        private static bool settings_enter_pressed(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return false;
            e.Handled = true;
            e.SuppressKeyPress = true;  // Stops 'Ding' from being generated
            return true;
        }

        /// <summary>
        /// The same steps as the output-2 checks (check_user_input_Umax_right): the text is handed to
        /// the device info first, the stored value is read back, an out-of-range value only turns the
        /// box red, and the box is rewritten with the stored value in the right digits.
        /// </summary>
        private void check_user_input_value(TextBox box, DevicePara1 type, GlobalVar.Output_Type output_type, float nominal,
                                            Func<float> stored_value, float min, float max)
        {
            try
            {
                textbox_set_device_value((int)type);
                float cur_value = stored_value();

                if ((cur_value < min) || (cur_value > max))
                {
                    Debug.WriteLine("### Settings ### User enter wrong {0} value! cur_value = {1}, min = {2}, max = {3}", type, cur_value, min, max);
                    box.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    box.BackColor = System.Drawing.Color.White;
                }
                box.Text = GlobalVar.get_string_with_right_digit_point(output_type, nominal, cur_value);
            }
            catch
            {
                Debug.WriteLine("### Settings ### check_user_input_value() exception! type = {0}", type);
            }
        }

        // Protection: up to 110 % of nominal (OVP 103 % on devices with settings_ovp_103_support),
        // the ceilings check_user_input uses.
        private void check_user_input_OVP()
        {
            float limit = settings_ovp_103_support ? settings_nominal_voltage * 103f / 100 : settings_nominal_voltage * 110f / 100;
            check_user_input_value(textBox_OVP, DevicePara1.OVP, GlobalVar.Output_Type.Voltage, settings_nominal_voltage,
                () => GlobalVar.mDeviceInfo.getOVP(device_index), 0, limit);
        }

        private void check_user_input_OCP()
        {
            check_user_input_value(textBox_OCP, DevicePara1.OCP, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getOCP(device_index), 0, settings_nominal_current * 110f / 100);
        }

        private void check_user_input_OPP()
        {
            check_user_input_value(textBox_OPP, DevicePara1.OPP, GlobalVar.Output_Type.Power, settings_nominal_power,
                () => GlobalVar.mDeviceInfo.getOPP(device_index), 0, settings_nominal_power * 110f / 100);
        }

        private void check_user_input_OCP_sink()
        {
            check_user_input_value(textBox_OCP_sink, DevicePara1.OCP_sink, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getOCP_sink(device_index), 0, settings_nominal_current * 110f / 100);
        }

        private void check_user_input_OPP_sink()
        {
            check_user_input_value(textBox_OPP_sink, DevicePara1.OPP_sink, GlobalVar.Output_Type.Power, settings_nominal_power,
                () => GlobalVar.mDeviceInfo.getOPP_sink(device_index), 0, settings_nominal_power * 110f / 100);
        }

        // Detection: up to 102 % of nominal; an under-threshold may not exceed its over-threshold.
        private void check_user_input_UVD()
        {
            float max = Math.Min(GlobalVar.mDeviceInfo.getOVD(device_index), settings_nominal_voltage * 102f / 100);
            check_user_input_value(textBox_UVD, DevicePara1.UVD, GlobalVar.Output_Type.Voltage, settings_nominal_voltage,
                () => GlobalVar.mDeviceInfo.getUVD(device_index), 0, max);
        }

        private void check_user_input_OVD()
        {
            check_user_input_value(textBox_OVD, DevicePara1.OVD, GlobalVar.Output_Type.Voltage, settings_nominal_voltage,
                () => GlobalVar.mDeviceInfo.getOVD(device_index), GlobalVar.mDeviceInfo.getUVD(device_index), settings_nominal_voltage * 102f / 100);
        }

        private void check_user_input_UCD()
        {
            float max = Math.Min(GlobalVar.mDeviceInfo.getOCD(device_index), settings_nominal_current * 102f / 100);
            check_user_input_value(textBox_UCD, DevicePara1.UCD, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getUCD(device_index), 0, max);
        }

        private void check_user_input_OCD()
        {
            check_user_input_value(textBox_OCD, DevicePara1.OCD, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getOCD(device_index), GlobalVar.mDeviceInfo.getUCD(device_index), settings_nominal_current * 102f / 100);
        }

        private void check_user_input_OPD()
        {
            check_user_input_value(textBox_OPD, DevicePara1.OPD, GlobalVar.Output_Type.Power, settings_nominal_power,
                () => GlobalVar.mDeviceInfo.getOPD(device_index), 0, settings_nominal_power * 102f / 100);
        }

        private void check_user_input_UCD_sink()
        {
            float max = Math.Min(GlobalVar.mDeviceInfo.getOCD_sink(device_index), settings_nominal_current * 102f / 100);
            check_user_input_value(textBox_UCD_sink, DevicePara1.UCD_sink, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getUCD_sink(device_index), 0, max);
        }

        private void check_user_input_OCD_sink()
        {
            check_user_input_value(textBox_OCD_sink, DevicePara1.OCD_sink, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getOCD_sink(device_index), GlobalVar.mDeviceInfo.getUCD_sink(device_index), settings_nominal_current * 102f / 100);
        }

        private void check_user_input_OPD_sink()
        {
            check_user_input_value(textBox_OPD_sink, DevicePara1.OPD_sink, GlobalVar.Output_Type.Power, settings_nominal_power,
                () => GlobalVar.mDeviceInfo.getOPD_sink(device_index), 0, settings_nominal_power * 102f / 100);
        }

        // Limits: the preset value must stay inside [min, max], and a max may not exceed 102 % of
        // nominal, as check_user_input demands on save.
        private void check_user_input_Umin()
        {
            float max = Math.Min(GlobalVar.mDeviceInfo.getUmax(device_index), GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
            check_user_input_value(textBox_Umin, DevicePara1.Umin, GlobalVar.Output_Type.Voltage, settings_nominal_voltage,
                () => GlobalVar.mDeviceInfo.getUmin(device_index), 0, max);
        }

        private void check_user_input_Umax()
        {
            float min = Math.Max(GlobalVar.mDeviceInfo.getUmin(device_index), GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
            check_user_input_value(textBox_Umax, DevicePara1.Umax, GlobalVar.Output_Type.Voltage, settings_nominal_voltage,
                () => GlobalVar.mDeviceInfo.getUmax(device_index), min, settings_nominal_voltage * 102f / 100);
        }

        private void check_user_input_Imin()
        {
            float max = Math.Min(GlobalVar.mDeviceInfo.getImax(device_index), GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
            check_user_input_value(textBox_Imin, DevicePara1.Imin, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getImin(device_index), 0, max);
        }

        private void check_user_input_Imax()
        {
            float min = Math.Max(GlobalVar.mDeviceInfo.getImin(device_index), GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
            check_user_input_value(textBox_Imax, DevicePara1.Imax, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getImax(device_index), min, settings_nominal_current * 102f / 100);
        }

        private void check_user_input_Pmax()
        {
            check_user_input_value(textBox_Pmax, DevicePara1.Pmax, GlobalVar.Output_Type.Power, settings_nominal_power,
                () => GlobalVar.mDeviceInfo.getPmax(device_index), GlobalVar.mDeviceInfo.getPresetPower(device_index), settings_nominal_power * 102f / 100);
        }

        private void check_user_input_Rmax()
        {
            check_user_input_value(textBox_Rmax, DevicePara1.Rmax, GlobalVar.Output_Type.Resistance, settings_nominal_resistance_max,
                () => GlobalVar.mDeviceInfo.getRmax(device_index), GlobalVar.mDeviceInfo.getPresetResistance(device_index), settings_nominal_resistance_max * 102f / 100);
        }

        private void check_user_input_Imin_sink()
        {
            float max = Math.Min(GlobalVar.mDeviceInfo.getImax_sink(device_index), GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index));
            check_user_input_value(textBox_Imin_sink, DevicePara1.Imin_sink, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getImin_sink(device_index), 0, max);
        }

        private void check_user_input_Imax_sink()
        {
            float min = Math.Max(GlobalVar.mDeviceInfo.getImin_sink(device_index), GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index));
            check_user_input_value(textBox_Imax_sink, DevicePara1.Imax_sink, GlobalVar.Output_Type.Current, settings_nominal_current,
                () => GlobalVar.mDeviceInfo.getImax_sink(device_index), min, settings_nominal_current * 102f / 100);
        }

        private void check_user_input_Pmax_sink()
        {
            check_user_input_value(textBox_Pmax_sink, DevicePara1.Pmax_sink, GlobalVar.Output_Type.Power, settings_nominal_power,
                () => GlobalVar.mDeviceInfo.getPmax_sink(device_index), GlobalVar.mDeviceInfo.getPresetPower_sink(device_index), settings_nominal_power * 102f / 100);
        }

        private void check_user_input_Rmax_sink()
        {
            check_user_input_value(textBox_Rmax_sink, DevicePara1.Rmax_sink, GlobalVar.Output_Type.Resistance, settings_nominal_resistance_max,
                () => GlobalVar.mDeviceInfo.getRmax_sink(device_index), GlobalVar.mDeviceInfo.getPresetResistance_sink(device_index), settings_nominal_resistance_max * 102f / 100);
        }

        private void textBox_OVP_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OVP(); }
        private void textBox_OVP_Leave(object sender, EventArgs e) { check_user_input_OVP(); }
        private void textBox_OCP_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OCP(); }
        private void textBox_OCP_Leave(object sender, EventArgs e) { check_user_input_OCP(); }
        private void textBox_OPP_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OPP(); }
        private void textBox_OPP_Leave(object sender, EventArgs e) { check_user_input_OPP(); }
        private void textBox_OCP_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OCP_sink(); }
        private void textBox_OCP_sink_Leave(object sender, EventArgs e) { check_user_input_OCP_sink(); }
        private void textBox_OPP_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OPP_sink(); }
        private void textBox_OPP_sink_Leave(object sender, EventArgs e) { check_user_input_OPP_sink(); }

        private void textBox_UVD_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_UVD(); }
        private void textBox_UVD_Leave(object sender, EventArgs e) { check_user_input_UVD(); }
        private void textBox_OVD_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OVD(); }
        private void textBox_OVD_Leave(object sender, EventArgs e) { check_user_input_OVD(); }
        private void textBox_UCD_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_UCD(); }
        private void textBox_UCD_Leave(object sender, EventArgs e) { check_user_input_UCD(); }
        private void textBox_OCD_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OCD(); }
        private void textBox_OCD_Leave(object sender, EventArgs e) { check_user_input_OCD(); }
        private void textBox_OPD_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OPD(); }
        private void textBox_OPD_Leave(object sender, EventArgs e) { check_user_input_OPD(); }
        private void textBox_UCD_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_UCD_sink(); }
        private void textBox_UCD_sink_Leave(object sender, EventArgs e) { check_user_input_UCD_sink(); }
        private void textBox_OCD_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OCD_sink(); }
        private void textBox_OCD_sink_Leave(object sender, EventArgs e) { check_user_input_OCD_sink(); }
        private void textBox_OPD_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_OPD_sink(); }
        private void textBox_OPD_sink_Leave(object sender, EventArgs e) { check_user_input_OPD_sink(); }

        private void textBox_Umin_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Umin(); }
        private void textBox_Umin_Leave(object sender, EventArgs e) { check_user_input_Umin(); }
        private void textBox_Umax_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Umax(); }
        private void textBox_Umax_Leave(object sender, EventArgs e) { check_user_input_Umax(); }
        private void textBox_Imin_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Imin(); }
        private void textBox_Imin_Leave(object sender, EventArgs e) { check_user_input_Imin(); }
        private void textBox_Imax_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Imax(); }
        private void textBox_Imax_Leave(object sender, EventArgs e) { check_user_input_Imax(); }
        private void textBox_Pmax_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Pmax(); }
        private void textBox_Pmax_Leave(object sender, EventArgs e) { check_user_input_Pmax(); }
        private void textBox_Rmax_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Rmax(); }
        private void textBox_Rmax_Leave(object sender, EventArgs e) { check_user_input_Rmax(); }
        private void textBox_Imin_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Imin_sink(); }
        private void textBox_Imin_sink_Leave(object sender, EventArgs e) { check_user_input_Imin_sink(); }
        private void textBox_Imax_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Imax_sink(); }
        private void textBox_Imax_sink_Leave(object sender, EventArgs e) { check_user_input_Imax_sink(); }
        private void textBox_Pmax_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Pmax_sink(); }
        private void textBox_Pmax_sink_Leave(object sender, EventArgs e) { check_user_input_Pmax_sink(); }
        private void textBox_Rmax_sink_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Rmax_sink(); }
        private void textBox_Rmax_sink_Leave(object sender, EventArgs e) { check_user_input_Rmax_sink(); }

        private void textBox_Umax_right_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_Umax_right(); }
        private void textBox_Umax_right_Leave(object sender, EventArgs e) { check_user_input_Umax_right(); }

        #endregion

        #region CAN interface

        /// <summary>
        /// An ID may reach 2047 (11 bit) with the standard format and 536870911 (29 bit) with the
        /// extended one. As in the sink cycle-time checks, the value is stored before it is checked,
        /// so a red entry is still kept; text that does not parse is stored as 0.
        /// </summary>
        private void check_user_input_can_id(TextBox box, uint can_id, Action<uint> store)
        {
            try
            {
                uint max_can_id = (comboBox_can_id_format.SelectedIndex == (int)ID_FORMAT.STANDARD) ? 2047u : 536870911u;
                store(can_id);

                if (can_id > max_can_id)
                    box.BackColor = System.Drawing.Color.Red;
                else
                    box.BackColor = System.Drawing.Color.White;
            }
            catch
            {
                Debug.WriteLine("### Settings ### check_user_input_can_id() exception!");
            }
        }

        private void check_user_input_can_base_id()
        {
            check_user_input_can_id(textBox_can_base_id, get_current_can_base_id(), id => GlobalVar.mDeviceInfo.setAnyBusCanBaseId(device_index, id));
        }

        private void check_user_input_can_broadcast_id()
        {
            check_user_input_can_id(textBox_can_broadcast_id, get_current_can_broadcast_id(), id => GlobalVar.mDeviceInfo.setAnyBusCanBroadcastId(device_index, id));
        }

        private void check_user_input_can_cyclic_read()
        {
            check_user_input_can_id(textBox_can_cyclic_read, get_current_can_cyclic_read_base_id(), id => GlobalVar.mDeviceInfo.setAnyBusCanCyclicRead(device_index, id));
        }

        private void check_user_input_can_cyclic_send()
        {
            check_user_input_can_id(textBox_can_cyclic_send, get_current_can_cyclic_send_base_id(), id => GlobalVar.mDeviceInfo.setAnyBusCanCyclicSend(device_index, id));
        }

        /// <summary>
        /// The rules of the sink cycle times (check_user_input_can_cyclic_read_time_set_sink): text
        /// that is no ushort is ignored, the value is stored before checking, and 0 or 20..5000 ms is
        /// shown as valid.
        /// </summary>
        private void check_user_input_can_cyclic_read_time(TextBox box, Action<ushort> store)
        {
            try
            {
                ushort cyclic_read_time = Convert.ToUInt16(box.Text);
                store(cyclic_read_time);

                if ((cyclic_read_time != 0) && ((cyclic_read_time > 5000) || (cyclic_read_time < 20)))
                    box.BackColor = System.Drawing.Color.Red;
                else
                    box.BackColor = System.Drawing.Color.White;
            }
            catch
            {
                Debug.WriteLine("### Settings ### check_user_input_can_cyclic_read_time() exception!");
            }
        }

        private void check_user_input_can_cyclic_read_time_status()
        {
            check_user_input_can_cyclic_read_time(textBox_can_cyclic_read_time_status, t => GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeStatus(device_index, t));
        }

        private void check_user_input_can_cyclic_read_time_set()
        {
            check_user_input_can_cyclic_read_time(textBox_can_cyclic_read_time_set, t => GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeSet(device_index, t));
        }

        private void check_user_input_can_cyclic_read_time_limit1()
        {
            check_user_input_can_cyclic_read_time(textBox_can_cyclic_read_time_limit1, t => GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeLimit1(device_index, t));
        }

        private void check_user_input_can_cyclic_read_time_limit2()
        {
            check_user_input_can_cyclic_read_time(textBox_can_cyclic_read_time_limit2, t => GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeLimit2(device_index, t));
        }

        private void check_user_input_can_cyclic_read_time_actual()
        {
            check_user_input_can_cyclic_read_time(textBox_can_cyclic_read_time_actual, t => GlobalVar.mDeviceInfo.setAnyBusCanCyclicReadTimeActual(device_index, t));
        }

        private void textBox_can_base_id_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_base_id(); }
        private void textBox_can_base_id_Leave(object sender, EventArgs e) { check_user_input_can_base_id(); }
        private void textBox_can_broadcast_id_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_broadcast_id(); }
        private void textBox_can_broadcast_id_Leave(object sender, EventArgs e) { check_user_input_can_broadcast_id(); }
        private void textBox_can_cyclic_read_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_cyclic_read(); }
        private void textBox_can_cyclic_read_Leave(object sender, EventArgs e) { check_user_input_can_cyclic_read(); }
        private void textBox_can_cyclic_send_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_cyclic_send(); }
        private void textBox_can_cyclic_send_Leave(object sender, EventArgs e) { check_user_input_can_cyclic_send(); }

        private void textBox_can_cyclic_read_time_status_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_cyclic_read_time_status(); }
        private void textBox_can_cyclic_read_time_status_Leave(object sender, EventArgs e) { check_user_input_can_cyclic_read_time_status(); }
        private void textBox_can_cyclic_read_time_set_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_cyclic_read_time_set(); }
        private void textBox_can_cyclic_read_time_set_Leave(object sender, EventArgs e) { check_user_input_can_cyclic_read_time_set(); }
        private void textBox_can_cyclic_read_time_limit1_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_cyclic_read_time_limit1(); }
        private void textBox_can_cyclic_read_time_limit1_Leave(object sender, EventArgs e) { check_user_input_can_cyclic_read_time_limit1(); }
        private void textBox_can_cyclic_read_time_limit2_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_cyclic_read_time_limit2(); }
        private void textBox_can_cyclic_read_time_limit2_Leave(object sender, EventArgs e) { check_user_input_can_cyclic_read_time_limit2(); }
        private void textBox_can_cyclic_read_time_actual_KeyDown(object sender, KeyEventArgs e) { if (settings_enter_pressed(e)) check_user_input_can_cyclic_read_time_actual(); }
        private void textBox_can_cyclic_read_time_actual_Leave(object sender, EventArgs e) { check_user_input_can_cyclic_read_time_actual(); }

        /// <summary>
        /// The four CAN ID boxes take decimal or hex numbers, the latter with or without "0x".
        /// </summary>
        private void textBox_can_base_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Uri.IsHexDigit(e.KeyChar) || (e.KeyChar == 'x') || (e.KeyChar == 'X')))
                e.Handled = true;
        }

        /// <summary>
        /// The cycle-time boxes take milliseconds as whole numbers.
        /// </summary>
        private void textBox_can_cyclic_read_time_status_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// The format buttons switch a CAN ID box between hex ("0x" + digits, as the display starts)
        /// and decimal. The value is read in the old format and shown in the new one.
        /// </summary>
        private static string settings_can_id_text(uint can_id, bool hex_format)
        {
            return hex_format ? "0x" + can_id.ToString("X") : can_id.ToString();
        }

        private void btn_format_can_base_id_Click(object sender, EventArgs e)
        {
            uint can_id = get_current_can_base_id();
            can_format_base_id = !can_format_base_id;
            textBox_can_base_id.Text = settings_can_id_text(can_id, can_format_base_id);
        }

        private void btn_format_can_broadcast_id_Click(object sender, EventArgs e)
        {
            uint can_id = get_current_can_broadcast_id();
            can_format_broadcast_id = !can_format_broadcast_id;
            textBox_can_broadcast_id.Text = settings_can_id_text(can_id, can_format_broadcast_id);
        }

        private void btn_format_can_cyclic_read_Click(object sender, EventArgs e)
        {
            uint can_id = get_current_can_cyclic_read_base_id();
            can_format_cyclic_read_base_id = !can_format_cyclic_read_base_id;
            textBox_can_cyclic_read.Text = settings_can_id_text(can_id, can_format_cyclic_read_base_id);
        }

        private void btn_format_can_cyclic_send_Click(object sender, EventArgs e)
        {
            uint can_id = get_current_can_cyclic_send_base_id();
            can_format_cyclic_send_base_id = !can_format_cyclic_send_base_id;
            textBox_can_cyclic_send.Text = settings_can_id_text(can_id, can_format_cyclic_send_base_id);
        }

        /// <summary>
        /// The ID boxes get the length of the longest ID of the chosen format, as the display does:
        /// 5 characters ("0x7FF") for standard IDs, 10 ("0x1FFFFFFF") for extended ones.
        /// </summary>
        private void comboBox_can_id_format_SelectedIndexChanged(object sender, EventArgs e)
        {
            int maxlen = (comboBox_can_id_format.SelectedIndex == (int)ID_FORMAT.STANDARD) ? 5 : 10;
            textBox_can_base_id.MaxLength = maxlen;
            textBox_can_broadcast_id.MaxLength = maxlen;
            textBox_can_cyclic_send.MaxLength = maxlen;
            textBox_can_cyclic_read.MaxLength = maxlen;
        }

        #endregion

        #region Internal Ethernet interface

        private void enable_disable_all_address_internal(bool enable)
        {
            try
            {
                TextBox_IP_Addr_01_internal.Enabled = enable;
                TextBox_IP_Addr_02_internal.Enabled = enable;
                TextBox_IP_Addr_03_internal.Enabled = enable;
                TextBox_IP_Addr_04_internal.Enabled = enable;
                TextBox_Subnet_Mask_01_internal.Enabled = enable;
                TextBox_Subnet_Mask_02_internal.Enabled = enable;
                TextBox_Subnet_Mask_03_internal.Enabled = enable;
                TextBox_Subnet_Mask_04_internal.Enabled = enable;
                TextBox_Gateway_01_internal.Enabled = enable;
                TextBox_Gateway_02_internal.Enabled = enable;
                TextBox_Gateway_03_internal.Enabled = enable;
                TextBox_Gateway_04_internal.Enabled = enable;
                textBox_DNS_Addr_01_internal.Enabled = enable;
                textBox_DNS_Addr_02_internal.Enabled = enable;
                textBox_DNS_Addr_03_internal.Enabled = enable;
                textBox_DNS_Addr_04_internal.Enabled = enable;
            }
            catch
            {
                Debug.WriteLine("### Settings ### enable_disable_all_address_internal() exception!");
            }
        }

        /// <summary>
        /// The internal twin of checkBox_DHCP_OnOff_CheckedChanged: the flag goes to the device info at
        /// once and DHCP greys out the manual address boxes.
        /// </summary>
        private void checkBox_DHCP_OnOff_internal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.mDeviceInfo.setDHCP_internal(device_index, checkBox_DHCP_OnOff_internal.Checked);
                enable_disable_all_address_internal(!checkBox_DHCP_OnOff_internal.Checked);
            }
            catch
            {
                Debug.WriteLine("### Settings ### checkBox_DHCP_OnOff_internal_CheckedChanged() exception!");
            }
        }

        /// <summary>
        /// A full octet box moves the focus on, as the external address boxes do; the last octet of an
        /// address goes on to the next address.
        /// </summary>
        private static void settings_next_octet(TextBox box, Control next)
        {
            if (box.Text.Length == box.MaxLength)
                next.Focus();
        }

        private void TextBox_IP_Addr_01_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_IP_Addr_01_internal, TextBox_IP_Addr_02_internal); }
        private void TextBox_IP_Addr_02_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_IP_Addr_02_internal, TextBox_IP_Addr_03_internal); }
        private void TextBox_IP_Addr_03_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_IP_Addr_03_internal, TextBox_IP_Addr_04_internal); }
        private void TextBox_IP_Addr_04_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_IP_Addr_04_internal, TextBox_Subnet_Mask_01_internal); }
        private void TextBox_Subnet_Mask_01_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_Subnet_Mask_01_internal, TextBox_Subnet_Mask_02_internal); }
        private void TextBox_Subnet_Mask_02_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_Subnet_Mask_02_internal, TextBox_Subnet_Mask_03_internal); }
        private void TextBox_Subnet_Mask_03_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_Subnet_Mask_03_internal, TextBox_Subnet_Mask_04_internal); }
        private void TextBox_Subnet_Mask_04_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_Subnet_Mask_04_internal, TextBox_Gateway_01_internal); }
        private void TextBox_Gateway_01_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_Gateway_01_internal, TextBox_Gateway_02_internal); }
        private void TextBox_Gateway_02_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_Gateway_02_internal, TextBox_Gateway_03_internal); }
        private void TextBox_Gateway_03_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_Gateway_03_internal, TextBox_Gateway_04_internal); }
        private void TextBox_Gateway_04_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(TextBox_Gateway_04_internal, textBox_DNS_Addr_01_internal); }
        private void textBox_DNS_Addr_01_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(textBox_DNS_Addr_01_internal, textBox_DNS_Addr_02_internal); }
        private void textBox_DNS_Addr_02_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(textBox_DNS_Addr_02_internal, textBox_DNS_Addr_03_internal); }
        private void textBox_DNS_Addr_03_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(textBox_DNS_Addr_03_internal, textBox_DNS_Addr_04_internal); }
        private void textBox_DNS_Addr_04_internal_TextChanged(object sender, EventArgs e) { settings_next_octet(textBox_DNS_Addr_04_internal, textBox_hostname_internal); }

        #endregion

        #region Connection timeout

        /// <summary>
        /// "Deactivate" sets the connection timeout to 0 and locks its box; clearing it unlocks the box
        /// and brings back the timeout read from the device, if that was not 0.
        /// </summary>
        private void settings_timeout_deactivate(CheckBox check, TextBox box, int original_timeout)
        {
            if (check.Checked)
            {
                box.Text = "0";
                box.Enabled = false;
            }
            else
            {
                box.Enabled = true;
                if (0 != original_timeout)
                    box.Text = original_timeout.ToString();
            }
        }

        private void checkBox_timeout_deactivate_CheckedChanged(object sender, EventArgs e)
        {
            settings_timeout_deactivate(checkBox_timeout_deactivate, TextBox_connect_tmeout, ConnectTimeout_original);
        }

        private void checkBox_timeout_deactivate_internal_CheckedChanged(object sender, EventArgs e)
        {
            settings_timeout_deactivate(checkBox_timeout_deactivate_internal, TextBox_connect_tmeout_internal, ConnectTimeout_internal_original);
        }

        /// <summary>
        /// A connection timeout is a whole number of 1..65535 (0, off, is set by the deactivate box,
        /// which disables the box: a disabled box is not refused). As in IPAddress_Validating, a number
        /// above the maximum is cut to it and anything else keeps the focus in the box.
        /// </summary>
        private void timeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextBox _TextBox = sender as TextBox;

                if (_TextBox != null)
                {
                    long val;
                    if (Int64.TryParse(_TextBox.Text, out val))
                    {
                        if ((val >= 1 && val <= 65535) || !_TextBox.Enabled)
                        {
                            return;
                        }
                        else if (val > 65535)
                        {
                            _TextBox.Text = "65535";
                            return;
                        }
                    }
                }
                e.Cancel = true;
            }
            catch
            {
                Debug.WriteLine("### Settings ### timeout_Validating() exception!");
            }
        }

        #endregion

        #region Master / slave

        /// <summary>
        /// Shows the master/slave items of the chosen mode as refresh_setting_display does: the
        /// address only for a slave, the init panel only for a master; the operation mode is locked
        /// outside mode 0.
        /// </summary>
        private void comboBox_master_slave_onoff_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!settings_master_slave_adv_support)
                    return;

                int operation_mode = comboBox_master_slave_onoff.SelectedIndex;
                if (operation_mode == 1)
                {
                    set_master_slave_info_visible(true, false, false, true);
                    set_master_slave_info_enable(true, false, false);
                }
                else if (operation_mode == 2)
                {
                    set_master_slave_info_visible(true, true, false, false);
                    set_master_slave_info_enable(true, true, false);
                }
                else
                {
                    set_master_slave_info_visible(true, false, false, false);
                    set_master_slave_info_enable(true, false, false);
                }
                set_operation_mode_enable(operation_mode);
            }
            catch
            {
                Debug.WriteLine("### Settings ### comboBox_master_slave_onoff_SelectedIndexChanged() exception!");
            }
        }

        /// <summary>
        /// Starts the master initialisation as Terminal does: coil 654 = 0xFF00, then
        /// Settings_Master_Init polls the init state. The settings are then read again, since the
        /// master now reports the nominal values of the whole system.
        /// </summary>
        private void button_init_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                    return;
                }
                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    MessageBox.Show(GlobalVar.language_multi_can_not_connect);
                    return;
                }

                if (!GlobalVar.write_single_coil(device_index, 0xFF00, 654))
                {
                    Debug.WriteLine("### Settings ### Master init cmd with error reply!");
                    MessageBox.Show(GlobalVar.language_settings_master_init_ng);
                }
                else
                {
                    Settings_Master_Init initial_cmd = new Settings_Master_Init(device_index);
                    initial_cmd.ShowDialog();
                    initial_cmd.Dispose();

                    refresh_setting_display();
                    if (GlobalVar.mDeviceInfo.getMaster_Slave_Init_Status(device_index) == 65535)
                        MessageBox.Show(GlobalVar.language_settings_master_init_ok);
                }

                GlobalVar.mDeviceInfo.closeDevice(device_index);
            }
            catch
            {
                Debug.WriteLine("### Settings ### button_init_Click() exception!");
            }
        }

        #endregion

        #region Reset to default

        /// <summary>
        /// After the user agrees, the dialog's boxes get the code's default values, as the limits'
        /// reset does (setting_set_limit_default); Save then writes them to the device. The code
        /// names no device command that restores the device's own defaults.
        /// </summary>
        private void button_reset_default_Click(object sender, EventArgs e)
        {
            MessageOkCancal message_popup = new MessageOkCancal(GlobalVar.language_settings_question_want_to_reset);
            if (message_popup.ShowDialog() == DialogResult.Yes)
                button_reset_limit_Click(sender, e);
        }

        #endregion
    }
}
