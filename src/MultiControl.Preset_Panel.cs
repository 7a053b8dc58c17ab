/*
 * Keeps the preset panel of the multi-device form in step with the selected device and turns user
 * edits on that panel into device commands. The refresh method copies presets and protection
 * limits from GlobalVar.mDeviceInfo into one of two control sets, the PSB split-screen set or the
 * normal set, chosen by fg_psb_negative_support, and switches control events off while it writes.
 * Further methods set each control's limits, colours and read-only state from the nominal values
 * and from the remote flag that multi_init_ui loads. Each ValueChanged handler saves the caret,
 * blocks re-entry through multi_numeric_value_change_busy and passes a type code to
 * multi_numericUpDown_event_handler, which works out the next value and calls
 * textbox_send_command.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Drawing.Drawing2D;
using System.IO.Ports;

using System.Diagnostics.Eventing.Reader;
using System.Data.SqlTypes;
using System.Linq;


/******************************************************************************************/
/* Date : 2022/07/21                                                                      */
/* File control : Multi_UI.cs (user interface)                                            */
/******************************************************************************************/


namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /**********************************************************************************/
        /*                                     FG                                         */
        /**********************************************************************************/
        #region FG

        private void fg_refresh_preset_value_text()
        {
            String str_number = "";
            try
            {
                // Events are switched off before any Value is written, so these assignments by the
                // code are not picked up by the ValueChanged handlers and sent back to the device
                // as if the user had typed them. Events must be switched on again on every exit
                // path, which is why the catch repeats the enable call.
                fg_numericupdown_event_disable();                                           // 2020/10/06

                // Only one of the two control sets is written. The other set keeps its old values,
                // so the flag has to match the layout that is actually shown.
                if (fg_psb_negative_support)                                                // if PSB Split Screen for Negative Support case
                {
                    // Each float is cast to decimal and assigned to Value. A value outside the
                    // control's Minimum..Maximum makes the setter throw, which skips every later
                    // assignment and lands in the catch, so the limits from
                    // multi_numeric_up_down_set_max_min need to be in place first.
                    numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(selected_device_index);

                    numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(selected_device_index);
                    numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(selected_device_index);

                    numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(selected_device_index);
                    numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(selected_device_index);

                    // Resistance presets are only written when fg_resistance_support is set.
                    // Otherwise the resistance controls keep whatever they showed before.
                    if (fg_resistance_support) numericUpDown_preset_resistance_psb_src.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(selected_device_index);
                    if (fg_resistance_support) numericUpDown_preset_resistance_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance_sink(selected_device_index);

                    // Protection limits go to plain text boxes, not up-down controls, so they are
                    // turned into strings first. The helper gets the output type and the matching
                    // nominal value to choose the digits; for example, OVP is formatted against
                    // multi_nominal_voltage.
                    str_number = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(selected_device_index));
                    textBox_OVP_psb.Text = str_number;

                    str_number = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, GlobalVar.mDeviceInfo.getOCP(selected_device_index));
                    textBox_OCP_psb.Text = str_number;

                    str_number = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, GlobalVar.mDeviceInfo.getOPP(selected_device_index));
                    textBox_OPP_psb.Text = str_number;

                    // The sink current and power limits come from their own getters but are
                    // formatted with the same nominal current and power as the source side.
                    str_number = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, GlobalVar.mDeviceInfo.getOCP_sink(selected_device_index));
                    textBox_OCP_psb_sink.Text = str_number;

                    str_number = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, GlobalVar.mDeviceInfo.getOPP_sink(selected_device_index));
                    textBox_OPP_psb_sink.Text = str_number;
                }
                else                                                                        // for normal case
                {
                    // In the normal layout there is one control per quantity, and no sink values
                    // are read.
                    numericUpDown_preset_voltage.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(selected_device_index);

                    numericUpDown_preset_current.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(selected_device_index);

                    numericUpDown_preset_power.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(selected_device_index);

                    if (fg_resistance_support) numericUpDown_preset_resistance.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(selected_device_index);

                    // OVP and OCP are read into locals first, so they can be replaced by the
                    // second output's values before formatting.
                    float u = GlobalVar.mDeviceInfo.getOVP(selected_device_index);
                    // The second output's value is used only when the class id equals BIT_POSI_UVD
                    // and multi_output_select is false. Any other class, or output select true,
                    // keeps the getOVP value.
                    if ((BIT_POSI_UVD == multi_class_id) && (multi_output_select == false)) u = GlobalVar.mDeviceInfo.getOvpOutput2(selected_device_index);            // for UV 400-7.5T UV OVP2 case showed OVP1 parameter issue, 2021/03/04
                    str_number = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, u);
                    textBox_OVP.Text = str_number;

                    float i = GlobalVar.mDeviceInfo.getOCP(selected_device_index);
                    if ((BIT_POSI_UVD == multi_class_id) && (multi_output_select == false)) i = GlobalVar.mDeviceInfo.getOcpOutput2(selected_device_index);            // for UV 400-7.5T UV OCP2 case showed OCP1 parameter issue, 2021/03/04
                    str_number = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, i);
                    textBox_OCP.Text = str_number;

                    // OPP has no second-output lookup, so this branch always shows getOPP for the
                    // selected device.
                    str_number = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, GlobalVar.mDeviceInfo.getOPP(selected_device_index));
                    textBox_OPP.Text = str_number;
                }

                fg_numericupdown_event_enable();                                                                        // 2020/10/06
            }
            catch
            {
                // Any failure ends up here, such as a value outside a control's range or a float
                // that cannot be cast to decimal. Controls written before the failure keep their
                // new values, and the ones after it keep their old values.
                Debug.WriteLine("### Multi ### fg_refresh_preset_value_text() exception!");
                fg_numericupdown_event_enable();                                                                        // for exception case also need enable, 2021/08/30
            }
        }

        /// <summary>
        /// Sets the limits of each preset control. Every Maximum comes from the nominal values
        /// whose names end in _102, while Minimum is set to zero only for voltage and current;
        /// power and resistance keep whatever Minimum they already had. Which control set is
        /// touched follows fg_psb_negative_support, as in the refresh method.
        /// </summary>
        private void multi_numeric_up_down_set_max_min()
        {
            try
            {
                // Each nominal value is cast to decimal once. The PSB sink current and sink power
                // reuse the source nominal current and power, so both directions get the same
                // limit.
                decimal new_max_voltage = (decimal)multi_nominal_voltage_102;
                decimal new_min_voltage = 0;

                decimal new_max_current = (decimal)multi_nominal_current_102;
                decimal new_min_current = 0;

                // Power and resistance get only a Maximum here, so their lower bound stays as it
                // was before.
                decimal new_max_power = (decimal)multi_nominal_power_102;

                decimal new_max_resistance = (decimal)multi_nominal_resistance_102;

                decimal new_max_current_psb_sink = (decimal)multi_nominal_current_102;
                decimal new_min_current_psb_sink = 0;

                decimal new_max_power_psb_sink = (decimal)multi_nominal_power_102;

                decimal new_max_resistance_psb = (decimal)multi_nominal_resistance_102;
                decimal new_max_resistance_psb_sink = (decimal)multi_nominal_resistance_102;

                // When a new Maximum is below a control's current Value, the control pulls Value
                // down to it, and that can raise ValueChanged while limits are being set.
                if (fg_psb_negative_support)                                            // if PSB Split Screen for Negative Support case
                {
                    numericUpDown_preset_voltage_psb.Maximum = new_max_voltage;             // Voltage
                    numericUpDown_preset_voltage_psb.Minimum = new_min_voltage;

                    numericUpDown_preset_current_psb_source.Maximum = new_max_current;      // Current
                    numericUpDown_preset_current_psb_source.Minimum = new_min_current;

                    numericUpDown_preset_current_psb_sink.Maximum = new_max_current_psb_sink;   // for PSB Split Screen Negative Support
                    numericUpDown_preset_current_psb_sink.Minimum = new_min_current_psb_sink;

                    numericUpDown_preset_power_psb_source.Maximum = new_max_power;          // Power

                    numericUpDown_preset_power_psb_sink.Maximum = new_max_power_psb_sink;   // for PSB Split Screen Negative Support

                    // Unlike the refresh method, the resistance limits are set here without
                    // checking fg_resistance_support.
                    numericUpDown_preset_resistance_psb_src.Maximum = new_max_resistance_psb;
                    numericUpDown_preset_resistance_psb_sink.Maximum = new_max_resistance_psb_sink;
                }
                else                                                                        // for normal case
                {
                    // In each pair, Maximum is assigned before Minimum. With Minimum at zero, the
                    // pair stays consistent for any non-negative nominal value.
                    numericUpDown_preset_voltage.Maximum = new_max_voltage;                 // Voltage
                    numericUpDown_preset_voltage.Minimum = new_min_voltage;

                    numericUpDown_preset_current.Maximum = new_max_current;                 // Current
                    numericUpDown_preset_current.Minimum = new_min_current;

                    numericUpDown_preset_power.Maximum = new_max_power;                     // Power

                    numericUpDown_preset_resistance.Maximum = new_max_resistance;           // Resistance
                }
            }
            catch
            {
                // A failure leaves each control with whatever limits were assigned before it.
                Debug.WriteLine("### Multi ### multi_numeric_up_down_set_max_min() exception!");
            }
        }

        /// <summary>
        /// Loads the selected device's status into form fields, then runs the panel refresh
        /// followed by the sequencing and logging refreshes, in a fixed order. All status fields
        /// are filled before multi_refresh_ui_by_status is called.
        /// </summary>
        private void multi_init_ui()
        {
            try
            {
                // The remote flag decides later whether the preset controls are editable and
                // whether multi_numericUpDown_event_handler sends anything at all.
                multi_remote_on = GlobalVar.get_remote_on(selected_device_index);                           // Remote/Local

                multi_access_mode = GlobalVar.mDeviceInfo.getAccessMode(selected_device_index);             // Access Mode
                multi_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(selected_device_index);             // Operation Mode

                multi_device_state = GlobalVar.mDeviceInfo.getDeviceState(selected_device_index);           // Device State
                // The second device state is only read when fg_device_10000_support is set.
                // Otherwise multi_device_state_2 keeps its earlier value.
                if (fg_device_10000_support) multi_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(selected_device_index);      // Device State 2

                multi_refresh_ui_by_status();

                // Each pair loads settings first and then refreshes their UI. An exception in any
                // call skips every call after it and is only logged.
                multi_sequencing_setting_refresh();                                                         // 2022/02/15
                multi_sequencing_setting_ui_refresh();                                                      // 2022/02/16

                multi_logging_setting_refresh();                                                            // 2022/02/24
                multi_logging_setting_ui_refresh();                                                         // 2022/02/28
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_init_ui() exception!");
            }
        }

        /// <summary>
        /// Makes the preset and protection controls editable or read-only according to
        /// multi_remote_on, and colours them to match. In remote mode they get white backgrounds
        /// and black text. In local mode the presets keep coloured backgrounds with white text and
        /// hidden arrows, and the protection boxes turn light grey.
        /// </summary>
        private void fg_set_input_mode_by_remote_and_status()
        {
            try
            {
                // control_ui_enable and ovp_and_ocp_enable both copy multi_remote_on, so voltage,
                // current, power and the protection boxes always switch together. Only resistance
                // has the extra condition below.
                bool control_ui_enable = multi_remote_on;

                // Color Style
                Color set_bacl_gray = Color.FromArgb(0, 77, 163);                               // blue
                Color set_bacl_red = Color.FromArgb(197, 0, 0);                                 // red
                Color set_bacl_green = Color.FromArgb(0, 190, 66);                              // green

                Color setting_fore_black = Color.White;

                // The resistance preset has its own colour pair, because it can stay disabled in
                // remote mode when the other presets are enabled.
                Color set_bacl_resistance = Color.FromArgb(173, 113, 49);                       // brown
                Color setting_fore_black_resistance = Color.White;

                // Resistance starts disabled and is enabled only when remote is on and
                // GlobalVar.resistance_support_and_UIR agrees. So in local mode it stays brown and
                // read-only, even on devices that support it.
                bool resi_enable = false;
                bool ovp_and_ocp_enable = multi_remote_on;
                // LightGray marks the protection text boxes as disabled in local mode.
                Color setting_backColor = Color.LightGray;                                      // for disable

                // In remote mode every preset colour is overwritten with white and black, so the
                // coloured values set above only survive in local mode.
                if (multi_remote_on)
                {
                    set_bacl_gray = Color.White;
                    set_bacl_red = Color.White;
                    set_bacl_green = Color.White;
                    setting_fore_black = Color.Black;

                    setting_backColor = Color.White;                                                        // for enable

                    // If the helper returns false, resistance stays read-only with the brown
                    // background even in remote mode.
                    if (GlobalVar.resistance_support_and_UIR(selected_device_index))                        // 2023/08/28
                    {
                        set_bacl_resistance = Color.White;
                        setting_fore_black_resistance = Color.Black;

                        resi_enable = true;
                    }
                }

                if (fg_psb_negative_support)                                            // if PSB Split Screen for Negative Support case
                {
                    // ReadOnly only stops typing; the arrows of a NumericUpDown can still step the
                    // value. The arrows are therefore hidden separately below.
                    numericUpDown_preset_voltage_psb.ReadOnly = !control_ui_enable;
                    numericUpDown_preset_current_psb_source.ReadOnly = !control_ui_enable;
                    numericUpDown_preset_current_psb_sink.ReadOnly = !control_ui_enable;
                    numericUpDown_preset_power_psb_source.ReadOnly = !control_ui_enable;
                    numericUpDown_preset_power_psb_sink.ReadOnly = !control_ui_enable;

                    // Controls[0] of a NumericUpDown is its pair of up-down buttons. Hiding it
                    // together with ReadOnly leaves nothing the user can change in local mode.
                    numericUpDown_preset_voltage_psb.Controls[0].Visible = control_ui_enable;   // to hidden the numericUpDown set arrow button
                    // Switching Visible off and back on makes the control redraw, so the changed
                    // arrow visibility shows. Every arrow change below is followed by the same
                    // toggle.
                    numericUpDown_preset_voltage_psb.Visible = false;                           // must have and need to be condition
                    numericUpDown_preset_voltage_psb.Visible = true;

                    numericUpDown_preset_current_psb_source.Controls[0].Visible = control_ui_enable;// to hidden the numericUpDown set arrow button
                    numericUpDown_preset_current_psb_source.Visible = false;                    // must have and need to be condition
                    numericUpDown_preset_current_psb_source.Visible = true;

                    numericUpDown_preset_current_psb_sink.Controls[0].Visible = control_ui_enable;// to hidden the numericUpDown set arrow button
                    numericUpDown_preset_current_psb_sink.Visible = false;                      // must have and need to be condition
                    numericUpDown_preset_current_psb_sink.Visible = true;

                    numericUpDown_preset_power_psb_source.Controls[0].Visible = control_ui_enable;// to hidden the numericUpDown set arrow button
                    numericUpDown_preset_power_psb_source.Visible = false;                      // must have and need to be condition
                    numericUpDown_preset_power_psb_source.Visible = true;

                    numericUpDown_preset_power_psb_sink.Controls[0].Visible = control_ui_enable;// to hidden the numericUpDown set arrow button
                    numericUpDown_preset_power_psb_sink.Visible = false;                        // must have and need to be condition
                    numericUpDown_preset_power_psb_sink.Visible = true;

                    // Voltage takes the set_bacl_gray colour, current the red one and power the
                    // green one. Source and sink controls of the same quantity share a colour.
                    numericUpDown_preset_voltage_psb.BackColor = set_bacl_gray;
                    numericUpDown_preset_current_psb_source.BackColor = set_bacl_red;
                    numericUpDown_preset_current_psb_sink.BackColor = set_bacl_red;
                    numericUpDown_preset_power_psb_source.BackColor = set_bacl_green;
                    numericUpDown_preset_power_psb_sink.BackColor = set_bacl_green;

                    numericUpDown_preset_voltage_psb.ForeColor = setting_fore_black;
                    numericUpDown_preset_current_psb_source.ForeColor = setting_fore_black;
                    numericUpDown_preset_current_psb_sink.ForeColor = setting_fore_black;
                    numericUpDown_preset_power_psb_source.ForeColor = setting_fore_black;
                    numericUpDown_preset_power_psb_sink.ForeColor = setting_fore_black;

                    // The resistance controls follow resi_enable rather than the remote flag, so
                    // they can be read-only while the other presets are editable.
                    numericUpDown_preset_resistance_psb_src.ReadOnly = !resi_enable;
                    numericUpDown_preset_resistance_psb_sink.ReadOnly = !resi_enable;

                    // The resistance arrows also follow resi_enable. On devices the helper
                    // rejects, they stay hidden even in remote mode.
                    numericUpDown_preset_resistance_psb_src.Controls[0].Visible = resi_enable; // to hidden the numericUpDown set arrow button
                    numericUpDown_preset_resistance_psb_src.Visible = false;                    // must have and need to be condition
                    numericUpDown_preset_resistance_psb_src.Visible = true;

                    numericUpDown_preset_resistance_psb_sink.Controls[0].Visible = resi_enable; // to hidden the numericUpDown set arrow button
                    numericUpDown_preset_resistance_psb_sink.Visible = false;                   // must have and need to be condition
                    numericUpDown_preset_resistance_psb_sink.Visible = true;

                    numericUpDown_preset_resistance_psb_src.BackColor = set_bacl_resistance;
                    numericUpDown_preset_resistance_psb_sink.BackColor = set_bacl_resistance;

                    numericUpDown_preset_resistance_psb_src.ForeColor = setting_fore_black_resistance;
                    numericUpDown_preset_resistance_psb_sink.ForeColor = setting_fore_black_resistance;

                    // The five protection boxes switch with the remote flag. Only their background
                    // changes; their text colour is not set here.
                    textBox_OVP_psb.ReadOnly = !ovp_and_ocp_enable;
                    textBox_OCP_psb.ReadOnly = !ovp_and_ocp_enable;
                    textBox_OPP_psb.ReadOnly = !ovp_and_ocp_enable;
                    textBox_OCP_psb_sink.ReadOnly = !ovp_and_ocp_enable;
                    textBox_OPP_psb_sink.ReadOnly = !ovp_and_ocp_enable;

                    textBox_OVP_psb.BackColor = setting_backColor;
                    textBox_OCP_psb.BackColor = setting_backColor;
                    textBox_OPP_psb.BackColor = setting_backColor;
                    textBox_OCP_psb_sink.BackColor = setting_backColor;
                    textBox_OPP_psb_sink.BackColor = setting_backColor;
                }
                else                                                                        // for normal case
                {
                    // The normal layout does the same work as the PSB branch for three presets,
                    // one resistance control and three protection boxes.
                    numericUpDown_preset_voltage.ReadOnly = !control_ui_enable;
                    numericUpDown_preset_current.ReadOnly = !control_ui_enable;
                    numericUpDown_preset_power.ReadOnly = !control_ui_enable;

                    numericUpDown_preset_voltage.Controls[0].Visible = control_ui_enable;       // to hidden the numericUpDown set arrow button
                    numericUpDown_preset_voltage.Visible = false;                               // must have and need to be condition
                    numericUpDown_preset_voltage.Visible = true;

                    numericUpDown_preset_current.Controls[0].Visible = control_ui_enable;       // to hidden the numericUpDown set arrow button
                    numericUpDown_preset_current.Visible = false;
                    numericUpDown_preset_current.Visible = true;

                    numericUpDown_preset_power.Controls[0].Visible = control_ui_enable;         // to hidden the numericUpDown set arrow button
                    numericUpDown_preset_power.Visible = false;
                    numericUpDown_preset_power.Visible = true;

                    numericUpDown_preset_voltage.BackColor = set_bacl_gray;
                    numericUpDown_preset_current.BackColor = set_bacl_red;
                    numericUpDown_preset_power.BackColor = set_bacl_green;

                    numericUpDown_preset_voltage.ForeColor = setting_fore_black;
                    numericUpDown_preset_current.ForeColor = setting_fore_black;
                    numericUpDown_preset_power.ForeColor = setting_fore_black;

                    // As in the PSB branch, the single resistance control depends on resi_enable,
                    // not on control_ui_enable.
                    numericUpDown_preset_resistance.ReadOnly = !resi_enable;

                    numericUpDown_preset_resistance.Controls[0].Visible = resi_enable;          // to hidden the numericUpDown set arrow button
                    numericUpDown_preset_resistance.Visible = false;
                    numericUpDown_preset_resistance.Visible = true;

                    numericUpDown_preset_resistance.BackColor = set_bacl_resistance;
                    numericUpDown_preset_resistance.ForeColor = setting_fore_black_resistance;

                    textBox_OVP.ReadOnly = !ovp_and_ocp_enable;
                    textBox_OCP.ReadOnly = !ovp_and_ocp_enable;
                    textBox_OPP.ReadOnly = !ovp_and_ocp_enable;

                    textBox_OVP.BackColor = setting_backColor;
                    textBox_OCP.BackColor = setting_backColor;
                    textBox_OPP.BackColor = setting_backColor;

                    // For class id BIT_POSI_UVD or 16, the power preset gets a further adjustment.
                    // The call comes after the power control has been locked or unlocked and
                    // coloured, so it starts from that state.
                    if ((BIT_POSI_UVD == multi_class_id) || (16 == multi_class_id))             // 2019/12/07: for some devices
                    {
                        set_preset_power_as_remote_off_for_ps2000();
                    }
                }

                // Visibility is set for both layouts after editability. It uses the same helper as
                // resi_enable but without the remote condition, so a supporting device shows its
                // resistance controls in local mode too, only read-only.
                bool this_resistance_visible = GlobalVar.resistance_support_and_UIR(selected_device_index);
                multi_numericUpDown_set_resistance_text_visible(this_resistance_visible);
            }
            catch
            {
                Debug.WriteLine("### Multi ### fg_set_input_mode_by_remote_and_status() exception!");
            }
        }

        /// <summary>
        /// Shows or hides every resistance-related control of the active layout at once. The PSB
        /// layout also switches the set-resistance labels for both sides, which the normal branch
        /// does not touch.
        /// </summary>
        private void multi_numericUpDown_set_resistance_text_visible(bool this_resistance_visible)      // visible or invisible
        {
            if (fg_psb_negative_support)                                        // if PSB Split Screen for Negative Support case
            {
                numericUpDown_preset_resistance_psb_src.Visible = this_resistance_visible;
                numericUpDown_preset_resistance_psb_sink.Visible = this_resistance_visible;

                label_Om_preset_psb_sink.Visible = this_resistance_visible;
                label_Om_preset_psb.Visible = this_resistance_visible;

                // The actual-resistance readout and its unit label go with the preset, so no
                // resistance reading is shown when the helper returns false.
                labActualResistance_psb.Visible = this_resistance_visible;
                label_Om_actual_psb.Visible = this_resistance_visible;

                label_set_resistance_psb_sink.Visible = this_resistance_visible;
                label_set_resistance_psb.Visible = this_resistance_visible;
            }
            else                                                                // for normal case
            {
                numericUpDown_preset_resistance.Visible = this_resistance_visible;
                label_Om_preset.Visible = this_resistance_visible;

                labActualResistance.Visible = this_resistance_visible;
                label_Om_actual.Visible = this_resistance_visible;
            }
        }

        /// <summary>
        /// Puts the status fields into an idle state for demo mode, without reading anything from a
        /// device.
        /// </summary>
        private void multi_init_ui_for_demo_mode()
        {
            try
            {
                // Local mode makes multi_numericUpDown_event_handler return at its remote check,
                // so no preset edit is sent. It also leaves the presets read-only whenever
                // fg_set_input_mode_by_remote_and_status runs afterwards.
                multi_remote_on = false;

                multi_op_mode = true;           // for demo mode to be CV mode, 2016/12/13
                fg_is_running = false;          // for demo mode to stop running, 2016/12/13
                multi_device_state = 0;         // for demo mode to stop timer task read device information, 2016/12/13
                multi_device_state_2 = 0;       // for demo mode to stop timer task read device information, 2016/12/13
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_init_ui_for_demo_mode() exception!");
            }

        }

        /// <summary>
        /// Turns a change on one preset control into the value to send. It reads the control's
        /// text, Value and limits by type code. It then decides whether the change was an up click,
        /// a down click or typed text, works out multi_numeric_next_value and the new caret
        /// position, and calls textbox_send_command once.
        /// </summary>
        private void multi_numericUpDown_event_handler(int type)        // 0: Voltage, 1: Current, 2: Power, 3: Resistance, 4: OVP, 5: OCP, 6: OPP
        {                                                               // 7: Voltage_psb, 8~11: Current_psb_src, Current_psb_sink, Power_psb_src, Power_psb_sink
            try                                                         // 12: Resistance_psb_src, 13: Resistance_psb_sink
            {
                decimal increment_number = 0;                           // increment, OLD: NumericUpDown

                decimal numeric_next_value = 0;                         // to send next value, OLD: numericUpDown_this_voltage.Value
                string numeric_cur_string_value = "";                   // get current string value of input text           2020/10/08
                decimal numeric_cur_value = 0;                          // get current numeric value of numericUpDown
                decimal numeric_max_value = 0;                          // 2021/07/13
                decimal numeric_min_value = 0;                          // 2021/07/13

                decimal numeric_value = 0;

                // The handler returns before reading anything while multi_timer_first_tick is set
                // and while the device is in local mode. No command leaves the form during
                // start-up or without remote control.
                if (multi_timer_first_tick) return;

                if (!multi_remote_on) return;                                                       // 2021/08/26

                // GlobalVar.multi_ignore_this_case can block a type for the selected device. The
                // change is then only logged and not sent.
                bool ignore_this_case = GlobalVar.multi_ignore_this_case(type, selected_device_index);  // 2021/08/26
                if (ignore_this_case)
                {
                    Debug.WriteLine("### Multi ### multi_numericUpDown_event_handler() ignore this case {0}", type);
                    return;
                }

                // Every case copies the same four values from its control: the text as shown,
                // Value, Maximum and Minimum. The text and Value can differ while ValueChanged is
                // running, and the code below relies on that difference.
                switch (type)
                {
                    case 0:
                        numeric_cur_string_value = numericUpDown_preset_voltage.Text;       // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_voltage.Value;             // 2020/10/08
                        numeric_max_value = numericUpDown_preset_voltage.Maximum;           // 2021/07/13
                        numeric_min_value = numericUpDown_preset_voltage.Minimum;           // 2021/07/13
                        break;
                    case 1:
                        numeric_cur_string_value = numericUpDown_preset_current.Text;       // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_current.Value;             // 2020/10/08
                        numeric_max_value = numericUpDown_preset_current.Maximum;           // 2021/07/13
                        numeric_min_value = numericUpDown_preset_current.Minimum;           // 2021/07/13
                        break;
                    case 2:
                        numeric_cur_string_value = numericUpDown_preset_power.Text;         // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_power.Value;               // 2020/10/08
                        numeric_max_value = numericUpDown_preset_power.Maximum;             // 2021/07/13
                        numeric_min_value = numericUpDown_preset_power.Minimum;             // 2021/07/13
                        break;
                    case 3:
                        numeric_cur_string_value = numericUpDown_preset_resistance.Text;    // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_resistance.Value;          // 2020/10/08
                        numeric_max_value = numericUpDown_preset_resistance.Maximum;        // 2021/07/13
                        numeric_min_value = numericUpDown_preset_resistance.Minimum;        // 2021/07/13

                        // The resistance cases parse the typed text and reject anything below
                        // Minimum before the stepping logic runs. The shown presets are restored
                        // through show_original_preset_protection, a message is shown and nothing
                        // is sent. For example, with Minimum 1 and text 0.5 the handler stops
                        // here. decimal.Parse follows the current culture, and text that is not a
                        // number throws into the catch.
                        numeric_value = decimal.Parse(numeric_cur_string_value);            // 2021/08/13
                        if (numeric_value < numeric_min_value)                              // 2021/08/13
                        {
                            show_original_preset_protection(type);                          // 2021/09/02
                            MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                            return;
                        }

                        break;

                    case 7:
                        numeric_cur_string_value = numericUpDown_preset_voltage_psb.Text;       // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_voltage_psb.Value;             // 2020/10/08
                        numeric_max_value = numericUpDown_preset_voltage_psb.Maximum;           // 2021/07/13
                        numeric_min_value = numericUpDown_preset_voltage_psb.Minimum;           // 2021/07/13
                        break;
                    case 8:
                        numeric_cur_string_value = numericUpDown_preset_current_psb_source.Text;// 2020/10/08
                        numeric_cur_value = numericUpDown_preset_current_psb_source.Value;      // 2020/10/08
                        numeric_max_value = numericUpDown_preset_current_psb_source.Maximum;    // 2021/07/13
                        numeric_min_value = numericUpDown_preset_current_psb_source.Minimum;    // 2021/07/13
                        break;
                    case 9:
                        numeric_cur_string_value = numericUpDown_preset_current_psb_sink.Text;  // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_current_psb_sink.Value;        // 2020/10/08
                        numeric_max_value = numericUpDown_preset_current_psb_sink.Maximum;      // 2021/07/13
                        numeric_min_value = numericUpDown_preset_current_psb_sink.Minimum;      // 2021/07/13
                        break;
                    case 10:
                        numeric_cur_string_value = numericUpDown_preset_power_psb_source.Text;  // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_power_psb_source.Value;        // 2020/10/08
                        numeric_max_value = numericUpDown_preset_power_psb_source.Maximum;      // 2021/07/13
                        numeric_min_value = numericUpDown_preset_power_psb_source.Minimum;      // 2021/07/13
                        break;
                    case 11:
                        numeric_cur_string_value = numericUpDown_preset_power_psb_sink.Text;    // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_power_psb_sink.Value;          // 2020/10/08
                        numeric_max_value = numericUpDown_preset_power_psb_sink.Maximum;        // 2021/07/13
                        numeric_min_value = numericUpDown_preset_power_psb_sink.Minimum;        // 2021/07/13
                        break;
                    case 12:
                        numeric_cur_string_value = numericUpDown_preset_resistance_psb_src.Text;    // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_resistance_psb_src.Value;          // 2020/10/08
                        numeric_max_value = numericUpDown_preset_resistance_psb_src.Maximum;        // 2021/07/13
                        numeric_min_value = numericUpDown_preset_resistance_psb_src.Minimum;        // 2021/07/13

                        // The same below-minimum check is applied to the PSB source resistance.
                        numeric_value = decimal.Parse(numeric_cur_string_value);                    // 2021/08/13
                        if (numeric_value < numeric_min_value)                                      // 2021/08/13
                        {
                            show_original_preset_protection(type);                                  // 2021/09/02
                            MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                            return;
                        }

                        break;
                    case 13:
                        numeric_cur_string_value = numericUpDown_preset_resistance_psb_sink.Text;   // 2020/10/08
                        numeric_cur_value = numericUpDown_preset_resistance_psb_sink.Value;         // 2020/10/08
                        numeric_max_value = numericUpDown_preset_resistance_psb_sink.Maximum;       // 2021/07/13
                        numeric_min_value = numericUpDown_preset_resistance_psb_sink.Minimum;       // 2021/07/13

                        // The same check is applied again to the PSB sink resistance. Codes 12 and
                        // 13 differ only in the control they read.
                        numeric_value = decimal.Parse(numeric_cur_string_value);                    // 2021/08/13
                        if (numeric_value < numeric_min_value)                                      // 2021/08/13
                        {
                            show_original_preset_protection(type);                                  // 2021/09/02
                            MessageBox.Show(GlobalVar.language_general_error_smaller_limit_min);
                            return;
                        }

                        break;

                    // An unlisted code is logged and then continues to the steps below with the
                    // defaults set at the top of the method.
                    default:
                        Debug.WriteLine("### Multi ### multi_numericUpDown_event_handler() type error");
                        break;
                }

                #region 20200724: Handle wrong decimal char on Arabic platform
                // If the text contains GlobalVar.os_wrong_decimal_point, it is replaced by
                // os_right_decimal_point so that Convert.ToDecimal can read it. The flag remembers
                // the swap for the event-type choice below.
                bool handle_wrong_char_flag = false;
                if (numeric_cur_string_value.Contains(GlobalVar.os_wrong_decimal_point))            // 2020/10/08
                {
                    handle_wrong_char_flag = true;
                }
                numeric_cur_string_value = numeric_cur_string_value.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                #endregion

                // cur_value is the number the text shows, while numeric_cur_value is the control's
                // Value. ToDecimal uses the current culture, and text it cannot read throws into
                // the catch, so nothing is sent.
                decimal cur_value = System.Convert.ToDecimal(numeric_cur_string_value);            // 2020/10/08, 2021/10/05

                // Comparing the two values tells how the change came about. Value above the shown
                // number is treated as an up click, below it as a down click, and equal as typed
                // text. For example, text 5.00 with Value 5.01 gives Click_Up, and text 5.00 with
                // Value 4.99 gives Click_Down.
                if (numeric_cur_value > cur_value)
                {
                    multi_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
                }

                if (numeric_cur_value < cur_value)
                {
                    multi_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Down;
                }

                if (numeric_cur_value == cur_value)
                {
                    multi_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;
                }

                #region 20200724: Handle wrong decimal char on Arabic platform
                // When the decimal point had to be swapped, the text holds what the user typed.
                // The event is then forced to Enter_text, whatever the comparison said.
                if (handle_wrong_char_flag)                                                         // 2020/10/08
                {
                    multi_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;
                }
                #endregion

                if (multi_numeric_event_type == GlobalVar.Up_Down_Event_Type.Click_Up)
                {
                    // The step comes from numeric_get_up_down_increment, using the text and the
                    // caret position. It therefore depends on the digit under the caret, and it is
                    // added to the shown number, not to Value. For example, if the helper returns
                    // 0.1 for text 59.95, the result is 60.05, which a Maximum of 60 clamps to 60.
                    increment_number = GlobalVar.numeric_get_up_down_increment(numeric_cur_string_value, multi_numeric_caret_position);     // 2020/10/08

                    numeric_next_value = cur_value + increment_number;
                    if (numeric_next_value > numeric_max_value) numeric_next_value = numeric_max_value;                     // 2021/07/13

                    multi_numeric_next_value = numeric_next_value;

                    // When the step adds a leading digit, for example 9.95 to 10.05 if the helper
                    // counts it that way, the caret moves right one place so it stays on the same
                    // digit. From position 0 it moves two places instead.
                    bool caret_position_increase = GlobalVar.numeric_up_down_digit_increase(cur_value, numeric_next_value);

                    if (caret_position_increase)                                                    // 2020/10/08
                    {
                        if (multi_numeric_caret_position == 0) multi_numeric_caret_position += 2;  // for decimal point, 2019/10/16
                        else multi_numeric_caret_position++;
                    }
                }
                else if (GlobalVar.Up_Down_Event_Type.Click_Down == multi_numeric_event_type)
                {
                    increment_number = GlobalVar.numeric_get_up_down_increment(numeric_cur_string_value, multi_numeric_caret_position);     // 2020/10/08

                    // A down click mirrors an up click. The same helper gives the step, the step
                    // is subtracted from the shown number and the result is clamped to Minimum.
                    // For example, text 0.05 with a step of 0.1 gives -0.05, which a Minimum of 0
                    // turns into 0.
                    numeric_next_value = cur_value - increment_number;
                    if (numeric_next_value < numeric_min_value) numeric_next_value = numeric_min_value;                     // 2021/07/13

                    multi_numeric_next_value = numeric_next_value;

                    // The caret can only move left when it is not already at the start. It moves
                    // one place when numeric_up_down_digit_decrease reports a lost leading digit,
                    // for example from 10.05 to 9.95.
                    if (multi_numeric_caret_position > 0)                                           // 2020/10/08
                    {
                        bool caret_position_decrease = GlobalVar.numeric_up_down_digit_decrease(cur_value, numeric_next_value);
                        if (caret_position_decrease) multi_numeric_caret_position--;                // 2020/10/08
                    }
                }
                else if (GlobalVar.Up_Down_Event_Type.Enter_text == multi_numeric_event_type)
                {
                    // Typed text is passed on as read. This branch does not clamp it to Maximum or
                    // Minimum.
                    multi_numeric_next_value = cur_value;                                           // 2020/10/09
                }

                // The send happens once per call, after one of the three branches has set
                // multi_numeric_next_value.
                textbox_send_command(type, true);                                                  // 2020/10/08
            }
            catch
            {
                // Parse and conversion failures land here, so text that cannot be read produces no
                // command.
                Debug.WriteLine("### Multi ### multi_numericUpDown_event_handler() exception!");
            }
        }

        #region numeric event handler

        /// <summary>
        /// Handles voltage edits in the normal layout by passing code 0 to the shared handler.
        /// Every handler below repeats these steps with its own code: skip during start-up or a
        /// grid selection change, block re-entry, save the caret, run the handler, let the control
        /// rewrite its text, and put the caret back.
        /// </summary>
        private void numericUpDown_preset_voltage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick) return;
                // While multi_dataGridView_SelectionChanged_busy is set, value changes are ignored
                // and not treated as user edits.
                if (multi_dataGridView_SelectionChanged_busy) return;
                // The busy flag is set only after the two checks above, so returning at those
                // checks leaves it untouched. Any Value change made inside the handler raises
                // ValueChanged again and returns here instead of recursing.
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                // obj.Controls[1] is the text box inside the NumericUpDown. Its SelectionStart is
                // the caret position that the shared handler uses to choose the step size.
                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(0);
                // Assigning DecimalPlaces to itself makes the control rewrite its text from Value,
                // so the shown text catches up with the change. The caret is then restored from
                // the saved and possibly adjusted position.
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09

                multi_numeric_value_change_busy = false;
            }
            catch
            {
                // The busy flag is cleared here too. Otherwise a single failure would make every
                // later change to any preset return at the busy check.
                Debug.WriteLine("### Multi ### numericUpDown_preset_voltage_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles current in the normal layout with code 1. The steps match the voltage handler,
        /// and the busy flag is shared, so only one preset change is handled at a time.
        /// </summary>
        private void numericUpDown_preset_current_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(1);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_current_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles power in the normal layout with code 2. multi_numeric_up_down_set_max_min gives
        /// power no Minimum, so a down step is clamped to whatever Minimum the control already had.
        /// </summary>
        private void numericUpDown_preset_power_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(2);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_power_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles resistance in the normal layout with code 3. This is the only normal-layout code
        /// whose path checks the typed text against Minimum before stepping.
        /// </summary>
        private void numericUpDown_preset_resistance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;                                           // 2020/09/30
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(3);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_resistance_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        #endregion

        #region numeric event handler for psb negative

        /// <summary>
        /// Handles voltage in the PSB layout with code 7. That layout has a single voltage control,
        /// which the refresh fills from getPresetVoltage.
        /// </summary>
        private void numericUpDown_preset_voltage_psb_ValueChanged(object sender, EventArgs e)  // for Source
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(7);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_voltage_psb_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles source current in the PSB layout with code 8. Its limits equal the sink
        /// current's, since both get multi_nominal_current_102 and zero.
        /// </summary>
        private void numericUpDown_preset_current_psb_source_ValueChanged(object sender, EventArgs e)  // for Source
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(8);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_current_psb_source_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles sink current in the PSB layout with code 9. It reads its own control, so source
        /// and sink steps are worked out separately, even though both share the busy flag and the
        /// caret field.
        /// </summary>
        private void numericUpDown_preset_current_psb_sink_ValueChanged(object sender, EventArgs e)      // for Sink
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(9);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_current_psb_sink_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles source power in the PSB layout with code 10. Its Maximum comes from
        /// multi_nominal_power_102, and its Minimum stays as it was before.
        /// </summary>
        private void numericUpDown_preset_power_psb_source_ValueChanged(object sender, EventArgs e)    // for Source
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(10);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_power_psb_source_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles sink power in the PSB layout with code 11. It has the same limits as the source
        /// power control.
        /// </summary>
        private void numericUpDown_preset_power_psb_sink_ValueChanged(object sender, EventArgs e)      // for Sink
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(11);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_power_psb_sink_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        /// <summary>
        /// Handles source resistance in the PSB layout with code 12. Text below Minimum is rejected
        /// before stepping: the shown values are restored and a message is shown.
        /// </summary>
        private void numericUpDown_preset_resistance_psb_src_ValueChanged(object sender, EventArgs e)  // for Source
        {
            try
            {
                if (multi_timer_first_tick) return;
                if (multi_dataGridView_SelectionChanged_busy) return;                                           // 2020/09/30
                if (multi_numeric_value_change_busy) return;
                multi_numeric_value_change_busy = true;

                NumericUpDown obj = sender as NumericUpDown;
                TextBoxBase txt = obj.Controls[1] as TextBoxBase;
                multi_numeric_caret_position = txt.SelectionStart;
                multi_numericUpDown_event_handler(12);
                obj.DecimalPlaces = obj.DecimalPlaces;
                obj.Select(multi_numeric_caret_position, 0);                                                    // 2020/10/09
                multi_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### numericUpDown_preset_resistance_psb_src_ValueChanged() exception!");
                multi_numeric_value_change_busy = false;
            }
        }

        #endregion

        #endregion
    }
}
