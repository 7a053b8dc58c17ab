/*
 * Handles preset and protection entry in the multi-device window. Key filters and Enter handlers
 * on the OVP, OCP and OPP text boxes call textbox_send_command with a type code. That method loops
 * over the ticked grid rows and turns the entered value into one Modbus single-register write per
 * device. For the selected device it then either shows the accepted value through
 * show_new_preset_protection or restores the stored one through show_original_preset_protection.
 * The same type codes 0 to 18 drive the switches in all three methods, so a new setting needs
 * matching cases in each. Grid events keep the per-device check and select flags in
 * GlobalVar.mDeviceInfo in step with the grid, and the selection handler then reloads limits,
 * sequencing, logging and function-generator state for the newly selected device.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Resources;


namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Lets through control keys such as Backspace, digits, '.' and ','. Any other character is
        /// marked Handled so it never reaches the box; typing 'V' or '-' inserts nothing. Both
        /// separators are accepted because textbox_send_command later replaces
        /// os_wrong_decimal_point with os_right_decimal_point before parsing. The number of
        /// separators is not limited, so text like "1.2.3" can be typed; it then fails the parse in
        /// textbox_send_command, which restores the stored value.
        /// </summary>
        private void textBox_OVP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.')  && (e.KeyChar != ','))
                e.Handled = true;
        }

        /// <summary>
        /// Reads the value that GlobalVar.mDeviceInfo holds for selected_device_index and writes it
        /// into the control that matches type. Preset types go into NumericUpDown controls as a
        /// decimal, and protection types go into text boxes as strings formatted against the
        /// selected device's nominal value. textbox_send_command calls it to undo an entry that
        /// failed to parse, was out of limits or was refused in the reply.
        /// </summary>
        private void show_original_preset_protection(int type)
        {
            string strText = "";

            try
            {
                // The ignore check runs before events are disabled, so this early return leaves
                // the event state untouched and needs no matching enable call.
                bool ignore_this_case = GlobalVar.multi_ignore_this_case(type, selected_device_index);
                if (ignore_this_case)
                {
                    Debug.WriteLine("### Multi ### show_original_preset_protection() ignore this case {0}", type);
                    return;
                }

                // Pairs with fg_numericupdown_event_enable at the end of the try and in the catch.
                // Both paths re-enable, so an exception thrown while assigning a value still
                // leaves the events switched on.
                fg_numericupdown_event_disable();

                switch (type)
                {
                    case 0: //voltage
                        // Assigning a NumericUpDown.Value outside its Minimum..Maximum throws
                        // ArgumentOutOfRangeException, which lands in the catch below. In that
                        // case only the log line and the re-enable happen, and the control keeps
                        // its old value.
                        numericUpDown_preset_voltage.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(selected_device_index);
                        break;
                    case 1: //current
                        numericUpDown_preset_current.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(selected_device_index);
                        break;
                    case 2: //power
                        numericUpDown_preset_power.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(selected_device_index);
                        break;
                    case 3: //resistance
                        numericUpDown_preset_resistance.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(selected_device_index);
                        break;
                    case 4: //OVP
                        // On the BIT_POSI_UVD class with multi_output_select false, the second
                        // output's OVP replaces the default. This matches textbox_send_command,
                        // which swaps the register address through convert_modbus_address_for_2000
                        // in the same case.
                        float multi_ovp_value = GlobalVar.mDeviceInfo.getOVP(selected_device_index);
                        if ((BIT_POSI_UVD == multi_class_id) && !multi_output_select)
                            multi_ovp_value = GlobalVar.mDeviceInfo.getOvpOutput2(selected_device_index);
                        // The digit count of the string follows multi_nominal_voltage, the
                        // selected device's nominal voltage held in a form field.
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, multi_ovp_value);
                        textBox_OVP.Text = strText;
                        break;
                    case 5: //OCP
                        // Same output-2 switch as OVP, here with getOcpOutput2, and formatted
                        // against multi_nominal_current.
                        float multi_ocp_value = GlobalVar.mDeviceInfo.getOCP(selected_device_index);
                        if ((BIT_POSI_UVD == multi_class_id) && !multi_output_select)
                            multi_ocp_value = GlobalVar.mDeviceInfo.getOcpOutput2(selected_device_index);
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, multi_ocp_value);
                        textBox_OCP.Text = strText;
                        break;
                    case 6: //OPP
                        // OPP has no output-2 variant here, so it always shows getOPP for the
                        // selected device.
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, GlobalVar.mDeviceInfo.getOPP(selected_device_index));
                        textBox_OPP.Text = strText;
                        break;
                    case 7: //psb voltage voltage
                        // The PSB source cases 7, 8, 10 and 12 read the same getters as cases 0 to
                        // 3. The sink cases 9, 11 and 13 read the _sink getters, so source and
                        // sink presets are stored separately.
                        numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(selected_device_index);
                        break;
                    case 8: //psb source current
                        numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(selected_device_index);
                        break;
                    case 9: //psb sink current
                        numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(selected_device_index);
                        break;
                    case 10: //psb source power
                        numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(selected_device_index);
                        break;
                    case 11: //psb sink power
                        numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(selected_device_index);
                        break;
                    case 12: //psb source resistance
                        numericUpDown_preset_resistance_psb_src.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance(selected_device_index);
                        break;
                    case 13: //psb sink resistance
                        numericUpDown_preset_resistance_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetResistance_sink(selected_device_index);
                        break;
                    case 14: //psb OVP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(selected_device_index));
                        textBox_OVP_psb.Text = strText;
                        break;
                    case 15: //psb OCP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, GlobalVar.mDeviceInfo.getOCP(selected_device_index));
                        textBox_OCP_psb.Text = strText;
                        break;
                    // Case 17 is listed before 16. Case label order in a C# switch has no effect
                    // on matching.
                    case 17: //psb sink OCP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, GlobalVar.mDeviceInfo.getOCP_sink(selected_device_index));
                        textBox_OCP_psb_sink.Text = strText;
                        break;
                    case 16: //psb OPP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, GlobalVar.mDeviceInfo.getOPP(selected_device_index));
                        textBox_OPP_psb.Text = strText;
                        break;
                    case 18: //psb sink OPP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, GlobalVar.mDeviceInfo.getOPP_sink(selected_device_index));
                        textBox_OPP_psb_sink.Text = strText;
                        break;
                    default:
                        // An unknown type only logs. Execution then reaches the enable call below,
                        // so events are restored.
                        Debug.WriteLine("### Multi ### Error show_original_preset_protection() type error!");
                        break;
                }

                fg_numericupdown_event_enable();
            }
            catch
            {
                // Any exception from a getter, the formatter or a control assignment ends here,
                // and the events are re-enabled so later user edits are still handled.
                Debug.WriteLine("### Multi ### show_original_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }

        }

        /// <summary>
        /// Shows a value that was just accepted, taking it from the caller rather than re-reading
        /// the device store. textbox_send_command calls it only for the selected device, once that
        /// device's reply passes the byte check.
        /// </summary>
        private void show_new_preset_protection(int type, float new_value)
        {
            string strText = "";

            try
            {
                // Events are disabled before the ignore check here, unlike
                // show_original_preset_protection, so the ignore branch must re-enable them itself
                // before returning.
                fg_numericupdown_event_disable();

                bool ignore_this_case = GlobalVar.multi_ignore_this_case(type, selected_device_index);
                if (ignore_this_case)
                {
                    Debug.WriteLine("### Multi ### show_new_preset_protection() ignore this case {0}", type);
                    fg_numericupdown_event_enable();
                    return;
                }

                switch (type)
                {
                    case 0: //voltage
                        numericUpDown_preset_voltage.Value = (decimal)new_value;
                        break;
                    case 1: //current
                        numericUpDown_preset_current.Value = (decimal)new_value;
                        break;
                    case 2: //power
                        numericUpDown_preset_power.Value = (decimal)new_value;
                        break;
                    case 3: //resistance
                        // A resistance of zero is shown as the text "N/A" instead of a Value. For
                        // example, new_value 0 gives "N/A", while 2.5 sets Value to 2.5.
                        // multi_output_select_show_hide ties label_Om_preset's visibility to this
                        // control so the unit label does not cover the "N/A" text.
                        if (0 == new_value)
                            numericUpDown_preset_resistance.Text = "N/A";
                        else
                            numericUpDown_preset_resistance.Value = (decimal)new_value;
                        break;
                    case 4: //OVP
                        // Protection values are formatted against the selected device's nominal
                        // fields, the same as when they are read back from the store, so both
                        // paths give the same digit count.
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, new_value);
                        textBox_OVP.Text = strText;
                        break;
                    case 5: //OCP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, new_value);
                        textBox_OCP.Text = strText;
                        break;
                    case 6: //OPP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, new_value);
                        textBox_OPP.Text = strText;
                        break;
                    case 7: //psb voltage voltage
                        numericUpDown_preset_voltage_psb.Value = (decimal)new_value;
                        break;
                    case 8: //psb source current
                        numericUpDown_preset_current_psb_source.Value = (decimal)new_value;
                        break;
                    case 9: //psb sink current
                        numericUpDown_preset_current_psb_sink.Value = (decimal)new_value;
                        break;
                    case 10: //psb source power
                        numericUpDown_preset_power_psb_source.Value = (decimal)new_value;
                        break;
                    case 11: //psb sink power
                        numericUpDown_preset_power_psb_sink.Value = (decimal)new_value;
                        break;
                    case 12: //psb source resistance
                        // The PSB source and sink resistance boxes use the same zero-means-"N/A"
                        // rule as case 3.
                        if (0 == new_value)
                            numericUpDown_preset_resistance_psb_src.Text = "N/A";
                        else
                            numericUpDown_preset_resistance_psb_src.Value = (decimal)new_value;
                        break;
                    case 13: //psb sink resistance
                        if (0 == new_value)
                            numericUpDown_preset_resistance_psb_sink.Text = "N/A";
                        else
                            numericUpDown_preset_resistance_psb_sink.Value = (decimal)new_value;
                        break;
                    case 14: //psb OVP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, new_value);
                        textBox_OVP_psb.Text = strText;
                        break;
                    case 15: //psb OCP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, new_value);
                        textBox_OCP_psb.Text = strText;
                        break;
                    case 17: //psb sink OCP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, new_value);
                        textBox_OCP_psb_sink.Text = strText;
                        break;
                    case 16: //pbs OPP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, new_value);
                        textBox_OPP_psb.Text = strText;
                        break;
                    case 18: //psb sink OPP
                        strText = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, new_value);
                        textBox_OPP_psb_sink.Text = strText;
                        break;
                    default:
                        // An unknown type only logs, then falls through to re-enable events.
                        Debug.WriteLine("### Multi ### show_new_preset_protection() error!");
                        break;
                }

                fg_numericupdown_event_enable();
            }
            catch
            {
                // Catches failures such as an out-of-range Value assignment and re-enables events.
                // The displayed control then keeps whatever it showed before.
                Debug.WriteLine("### Multi ### Loop device checked exception!");
                fg_numericupdown_event_enable();
            }

        }

        /// <summary>
        /// Applies one setting to every ticked, connected device in the grid. Each device gets its
        /// own Modbus write, scaled against that device's own nominal value, so the same typed
        /// value can become a different register value on different models. A parse failure, a
        /// limit failure on the selected device or a missing reply ends the whole loop, so devices
        /// in later rows are not written. A limit failure on another device skips only that device.
        /// The focus_disable argument is not read in this method.
        /// </summary>
        private void textbox_send_command(int type, bool focus_disable)
        {
            // Scratch buffer that is reused for every device. createMOBUSCommand fills it and
            // returns the used length, and only that many bytes are copied into sendByte, so the
            // 512-byte size must cover the longest command built here.
            byte[] byteSend = new byte[512];
            string user_enter_text = "";
            // These locals are declared outside the row loop and overwritten for each device. A
            // value from an earlier device never carries over, because each is reassigned before
            // it is used.
            float nominal_value = 0;
            float nominal_voltage = 0;
            float nominal_current = 0;
            float nominal_power = 0;
            float nominal_resistance = 0;
            int device_index = 0;
            int class_id = 0;
            bool psb_device = false;
            bool multi_checked = true;
            ushort modbus_address = 0;
            bool outputSelect = true;
            
            // Each grid row's Tag holds a device index into GlobalVar.mDeviceInfo, and cell 0
            // holds the tick box.
            foreach (DataGridViewRow row in dataGridView_multi.Rows)
            {
                // Because this is a break and not a continue, rows after the first row with no Tag
                // are never written, even if they are ticked.
                if ((row.Tag as System.Object) == null)
                {
                    //find last row in dataGridView --> must exit this loop, or loop forever.
                    break;
                }

                try
                {
                    // Convert.ToBoolean returns false for a null cell value, so an empty tick cell
                    // counts as unticked. A value that cannot be converted throws, and that row is
                    // skipped.
                    multi_checked = Convert.ToBoolean(row.Cells[0].Value);
                }
                catch
                {
                    Debug.WriteLine("### Multi ### Loop device checked exception!");
                    continue;
                }

                if (multi_checked)
                {
                    // 9999 is the code's marker for a row with no device. Such rows and
                    // disconnected devices are skipped before any per-device data is read.
                    device_index = (int)row.Tag;
                    if (9999 == device_index)//no exist device
                    {
                        continue;
                    }
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                    {
                        continue;
                    }
                    // All four nominal values are read before the type is known. The switch below
                    // picks one of them as the scaling base, and resistance scales against the
                    // device's maximum resistance.
                    nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                    nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                    nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                    nominal_resistance = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);                    
                    DeviceSupportFlag function_support_flag = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);                                       
                    // The psb_negative support flag decides, after a successful write, which of
                    // the two battery-panel branches updates the form.
                    psb_device = function_support_flag.psb_negative;                    

                    /******** 1. Check need to ignore this case ? ********/
                    bool ignore_this_case = GlobalVar.multi_ignore_this_case(type, device_index);
                    // The ignore check takes device_index, so a setting can be skipped on one
                    // model while other ticked devices in the same pass still get it.
                    if (ignore_this_case)
                    {
                        Debug.WriteLine("### Multi ### textbox_send_command() ignore this case {0}", type);
                        continue;
                    }

                    /******** 2. build data to send relative to different type ********/
                    switch (type)
                    {
                        // Each case picks the input source and the register address. Preset types
                        // 0 to 3 and 7 to 13 take multi_numeric_next_value, and protection types
                        // take their text boxes. PSB source types reuse the plain addresses (500
                        // to 503, 550, 553, 556), and the sink types have their own (499, 498,
                        // 504, 569, 570).
                        case 0: //voltage
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_voltage;
                            modbus_address = 500;
                            break;
                        case 1: //current
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_current;
                            modbus_address = 501;
                            break;
                        case 2: //power
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_power;
                            modbus_address = 502;
                            break;
                        case 3: //resistance
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_resistance;
                            modbus_address = 503;
                            break;
                        case 4: //OVP
                            // The text box is read again for every device. After the selected
                            // device's write, show_new_preset_protection replaces this text with a
                            // reformatted string, so devices in later rows parse that reformatted
                            // text rather than what was typed.
                            user_enter_text = textBox_OVP.Text;
                            nominal_value = nominal_voltage;
                            modbus_address = 550;
                            break;
                        case 5: //OCP
                            user_enter_text = textBox_OCP.Text;
                            nominal_value = nominal_current;
                            modbus_address = 553;
                            break;
                        case 6: //OPP
                            user_enter_text = textBox_OPP.Text;
                            nominal_value = nominal_power;
                            modbus_address = 556;
                            break;
                        case 7: //psb source voltage
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_voltage;
                            modbus_address = 500;
                            break;
                        case 8: //psb source current
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_current;
                            modbus_address = 501;
                            break;
                        case 9: //psb sink current
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_current;
                            modbus_address = 499;
                            break;
                        case 10: //psb source power
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_power;
                            modbus_address = 502;
                            break;
                        case 11: //psb sink power
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_power;
                            modbus_address = 498;
                            break;
                        case 12: //psb source resistance
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_resistance;
                            modbus_address = 503;
                            break;
                        case 13: //psb sink resistance
                            user_enter_text = multi_numeric_next_value.ToString();
                            nominal_value = nominal_resistance;
                            modbus_address = 504;
                            break;
                        case 14: //psb OVP
                            user_enter_text = textBox_OVP_psb.Text;
                            nominal_value = nominal_voltage;
                            modbus_address = 550;
                            break;
                        case 15: //psb OCP
                            user_enter_text = textBox_OCP_psb.Text;
                            nominal_value = nominal_current;
                            modbus_address = 553;
                            break;
                        case 17: //psb sink OCP
                            user_enter_text = textBox_OCP_psb_sink.Text;
                            nominal_value = nominal_current;
                            modbus_address = 569;
                            break;
                        case 16: //psb OPP
                            user_enter_text = textBox_OPP_psb.Text;
                            nominal_value = nominal_power;
                            modbus_address = 556;
                            break;
                        case 18: //psb sink OPP
                            user_enter_text = textBox_OPP_psb_sink.Text;
                            nominal_value = nominal_power;
                            modbus_address = 570;
                            break;
                        default:
                            Debug.WriteLine("### Multi ### textbox_send_command() type Error!");
                            // An unknown type returns from the whole method rather than skipping
                            // the device, so no device in any row is written.
                            return;
                    }
                    // Class and output selection are read per device, not from the form's
                    // multi_class_id and multi_output_select fields, so each ticked device is
                    // handled by its own model.
                    class_id = GlobalVar.mDeviceInfo.getClassID(device_index);
                    outputSelect = GlobalVar.mDeviceInfo.getOutputSelect(device_index);
                    // For BIT_POSI_UVD or class 16, only type 2 (power) and type 6 (OPP) are
                    // skipped. The PSB power types 10, 11, 16 and 18 are not covered by this
                    // check.
                    if ((BIT_POSI_UVD == class_id) || (16 == class_id))
                    {
                            if (2 == type) //power
                                continue; 
                            if (6 == type)
                                continue;
                    }                    
                    // For BIT_POSI_UVD with its own output select false, the address chosen in the
                    // switch is replaced per type through convert_modbus_address_for_2000. The
                    // display side makes the matching output-2 choice from the form's
                    // multi_output_select.
                    if ((BIT_POSI_UVD == class_id) && (false == outputSelect))
                        modbus_address = GlobalVar.convert_modbus_address_for_2000(type); //Set poor resolution address for 2000
                    
                    user_enter_text = user_enter_text.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                    if ("" == user_enter_text)
                        user_enter_text = "0";
                    float user_current_enter_value = 0;
                    try
                    {
                        // A float cast of the double keeps about seven significant digits, which
                        // is enough for the register scaling below.
                        user_current_enter_value = (float)Convert.ToDouble(user_enter_text);
                    }
                    catch
                    {
                        Debug.WriteLine("### Multi ### User enter value exception!");
                        // The display is restored and the whole loop ends. A later row never
                        // reaches this point with this type in the same call.
                        show_original_preset_protection(type);
                        return;
                    }

                    /******** 3 check and limit input data ********/
                    bool ret = GlobalVar.multi_check_limit_for_new_enter_value(type, (float)user_current_enter_value, device_index);
                    // The limit check is done per device, so a value allowed on one model can be
                    // rejected at another.
                    if (false == ret)
                    {
                        // Earlier rows that were already written keep their new value, because
                        // nothing here rolls them back. Only later rows are left unwritten.
                        if (device_index == selected_device_index)
                        {
                            show_original_preset_protection(type); //input value is out of range: show original value!
                            return;
                        }
                        continue;
                    }

                    // Demo mode stores the value through demo_mode_set_preset_value and still goes
                    // on to build and send the command below.
                    if (GlobalVar.boolDemoMode)
                        GlobalVar.demo_mode_set_preset_value(type, (float)user_current_enter_value, device_index);

                    /******** 4. build data to send ********/
                    try
                    {
                        // The scaling base is the nominal_value chosen in the switch for this
                        // device, so the register value depends on both the typed number and this
                        // device's rating.
                        ushort modbus_value = GlobalVar.RealValueToPercentValue((float)user_current_enter_value, nominal_value);
                        // createMOBUSCommand builds a single-register write to modbus_address into
                        // byteSend and returns how many bytes it used. The copy that follows trims
                        // the buffer to exactly that length before sending.
                        int length = GlobalVar.mDeviceInfo.createMOBUSCommand(0, GlobalVar.MODBUS_FUNCODE_WRITE_SINGLE, modbus_address, modbus_value, byteSend);
                        byte[] sendByte = new byte[length];
                        Array.Copy(byteSend, 0, sendByte, 0, length);
                        byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, sendByte);
                        // With no reply the method returns at once. The selected device's display
                        // is not refreshed, and later rows are not written.
                        if (null == byteReceive)
                        {                            
                            Debug.WriteLine("### Multi ### textbox_send_command() byteReceive = null!");
                            return;                            
                        }

                        // Only the selected device's reply is checked and drives the UI. Replies
                        // from other devices are received but not inspected.
                        if (device_index == selected_device_index)
                        {
                            //check return byte[1] --> if error , reset old value
                            if (byteReceive[1] > 16)
                            {
                                // A reply whose second byte is above 16 is taken as a refusal. For
                                // example, a second byte of 134 restores the stored value, while 6
                                // shows the newly entered value.
                                show_original_preset_protection(type);
                            }
                            else
                            {
                                // Shows the accepted value, then mirrors it into the battery-test
                                // panel fields so that panel matches the preset that was just
                                // written.
                                show_new_preset_protection(type, (float)user_current_enter_value);

                                // PSB devices use the PSB type codes (7 source voltage, 8 source
                                // current, 9 sink current, 11 sink power), and this branch also
                                // requires the BATTERY feature type. The non-PSB branch below maps
                                // the plain codes 0, 1 and 2 and runs its switch without that
                                // feature check.
                                if (psb_device)
                                {
                                    if (GlobalVar.FgFeatureType.BATTERY == fg_feature_type)
                                    {
                                        switch (this.fg_bat_test_mode)
                                        {
                                            case 0: //static discharge
                                                if (9 == type) //sink current
                                                {
                                                    // In static discharge mode, a PSB sink current
                                                    // updates the stored discharge current and its text
                                                    // box, formatted against the selected device's
                                                    // nominal current.
                                                    fg_bat_static_discharge_struct.current = user_current_enter_value;
                                                    string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_discharge_struct.current);
                                                    textBox_bat_static_discharge_current.Text = new_str;
                                                }
                                                else if (11 == type) //sink power
                                                {
                                                    // Sink power in static discharge mode becomes the
                                                    // discharge power limit.
                                                    fg_bat_static_discharge_struct.power_limit = user_current_enter_value;
                                                    string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_static_discharge_struct.power_limit);
                                                    textBox_bat_static_power_limit.Text = new_str;                                                    
                                                }
                                                break;
                                            case 1: //dynamic discharge
                                                if (11 == type) //sink power
                                                {
                                                    // Dynamic discharge mode mirrors only the sink power
                                                    // limit. Other types leave its structure unchanged.
                                                    fg_bat_dynamic_discharge_struct.power_limit = user_current_enter_value;
                                                    string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_discharge_struct.power_limit);
                                                    textBox_bat_dynamic_power_limit.Text = new_str;
                                                }
                                                break;
                                            case 2: //static charge
                                                if (7 == type) //source voltage
                                                {
                                                    // Static charge mode mirrors the source voltage
                                                    // (type 7) and the source current (type 8).
                                                    fg_bat_static_charge_struct.voltage = user_current_enter_value;
                                                    string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_charge_struct.voltage);
                                                    textBox_bat_static_charge_voltage.Text = new_str;
                                                }
                                                else if (8 == type) //source current
                                                {
                                                    fg_bat_static_charge_struct.current = user_current_enter_value;
                                                    string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.current);
                                                    textBox_bat_static_charge_current.Text = new_str;
                                                }
                                                break;
                                            case 3: //cycle break-in
                                                // Cycle break-in mode has no mirrored fields.
                                                break;
                                            default:
                                                Debug.WriteLine("### Multi ### textbox_send_command() fg_bat_test_mode error!");
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // The same mode-to-field mapping as the PSB branch, using the
                                    // plain codes: 1 is current, 2 is power and 0 is voltage.
                                    switch (this.fg_bat_test_mode)
                                    {
                                        case 0: //static discharge
                                            if (1 == type) //current
                                            {
                                                // In static discharge mode, type 1 updates the
                                                // discharge current and type 2 the power limit.
                                                fg_bat_static_discharge_struct.current = user_current_enter_value;
                                                string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_discharge_struct.current);
                                                textBox_bat_static_discharge_current.Text = new_str;
                                            }
                                            else if (2 == type) //power
                                            {
                                                fg_bat_static_discharge_struct.power_limit = user_current_enter_value;
                                                string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_static_discharge_struct.power_limit);
                                                textBox_bat_static_power_limit.Text = new_str;
                                            }
                                            break;
                                        case 1: //dynamic discharge
                                            if (2 == type) //power
                                            {
                                                fg_bat_dynamic_discharge_struct.power_limit = user_current_enter_value;
                                                string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, multi_nominal_power, fg_bat_dynamic_discharge_struct.power_limit);
                                                textBox_bat_dynamic_power_limit.Text = new_str;                                               
                                            }
                                            break;
                                        case 2: //static charge
                                            if (type == 0) //voltage
                                            {
                                                // In static charge mode, type 0 updates the charge
                                                // voltage and type 1 the charge current.
                                                fg_bat_static_charge_struct.voltage = user_current_enter_value;
                                                string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, multi_nominal_voltage, fg_bat_static_charge_struct.voltage);
                                                textBox_bat_static_charge_voltage.Text = new_str;
                                            }
                                            else if (1 == type) //current
                                            {
                                                fg_bat_static_charge_struct.current = user_current_enter_value;
                                                string new_str = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, multi_nominal_current, fg_bat_static_charge_struct.current);
                                                textBox_bat_static_charge_current.Text = new_str;
                                            }
                                            break;
                                        case 3: //cycle break-in
                                            break;
                                        default:
                                            Debug.WriteLine("### Multi ### textbox_send_command() fg_is_running mode error!");
                                            break;
                                    }
                                }
                            }
                        }

                    }
                    catch
                    {
                        // A failure while building, sending or displaying for one device is
                        // logged, and the loop goes on with the next row.
                        Debug.WriteLine("### Multi ### textbox_send_command() exception!");
                    }

                } //if( multi_checked)

            } //foreach row.

        }

        /// <summary>
        /// Does nothing on a read-only box. Enter sends type 4, and SuppressKeyPress stops the
        /// Enter key from also raising KeyPress. Focus is set back on the box after every key,
        /// whether or not it was Enter.
        /// </summary>
        private void textBox_OVP_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OVP.ReadOnly == true)
                return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // The second argument is not read by textbox_send_command.
                textbox_send_command(4, true); //OVP
            }
            textBox_OVP.Focus();
        }

        /// <summary>
        /// Same pattern as the OVP handler, sending type 5 on Enter.
        /// </summary>
        private void textBox_OCP_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OCP.ReadOnly == true)
                return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(5, true); //OCP
            }
            textBox_OCP.Focus();
        }

        /// <summary>
        /// Same pattern again, sending type 6 on Enter.
        /// </summary>
        private void textBox_OPP_KeyDown(object sender, KeyEventArgs e)
        {
            if (textBox_OPP.ReadOnly == true)
                return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                textbox_send_command(6, true); //OPP
            }
            textBox_OPP.Focus();
        }

        /// <summary>
        /// On leaving the box, any typed text that was not sent is replaced with the stored OVP,
        /// using the output-2 value under the same BIT_POSI_UVD rule as
        /// show_original_preset_protection.
        /// </summary>
        private void textBox_OVP_Leave(object sender, EventArgs e)
        {
            float ovp_value = GlobalVar.mDeviceInfo.getOVP(selected_device_index);
            if ((BIT_POSI_UVD == multi_class_id) && (false == multi_output_select))
                ovp_value = GlobalVar.mDeviceInfo.getOvpOutput2(selected_device_index);

            // The nominal voltage is read from the device store here rather than from the
            // multi_nominal_voltage field that the other display paths use.
            string ovp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, GlobalVar.mDeviceInfo.getNominalVoltage(selected_device_index), ovp_value);

            textBox_OVP.Text = ovp_string;
        }

        private void textBox_OCP_Leave(object sender, EventArgs e)
        {
            // Same restore-on-leave rule for OCP, including the output-2 choice.
            float ocp_value = GlobalVar.mDeviceInfo.getOCP(selected_device_index);
            if ((BIT_POSI_UVD == multi_class_id) && (false == multi_output_select))
                ocp_value = GlobalVar.mDeviceInfo.getOcpOutput2(selected_device_index);

            string ocp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, GlobalVar.mDeviceInfo.getNominalCurrent(selected_device_index), ocp_value);

            textBox_OCP.Text = ocp_string;
        }

        private void textBox_OPP_Leave(object sender, EventArgs e)
        {
            // OPP has no output-2 variant, so it restores getOPP directly.
            string opp_string = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, GlobalVar.mDeviceInfo.getNominalPower(selected_device_index), GlobalVar.mDeviceInfo.getOPP(selected_device_index));

            textBox_OPP.Text = opp_string;
        }

        /// <summary>
        /// Commits a tick-box edit as soon as the cell becomes dirty, so CellValueChanged fires on
        /// the click itself rather than when the cell loses focus. The first-tick guard stops this
        /// during the initial fill.
        /// </summary>
        private void dataGridView_multi_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (multi_timer_first_tick)
                return;

            dataGridView_multi.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Reacts only to column 0. It updates the header box and button group, stores the device's
        /// check flag, and applies the form's feature type to every ticked device.
        /// </summary>
        private void dataGridView_multi_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (multi_timer_first_tick)
                return;
            try
            {
                if (e.ColumnIndex == 0) //checkbox column
                {
                    //Change header checkbox and hide/show button group
                    set_header_checkbox_and_group_button(); //1605                   

                    bool check_status = false;
                    // A row with no Tag throws on this cast, and the outer catch ends the handler.
                    int device_index = (int)dataGridView_multi.Rows[e.RowIndex].Tag;
                    if (9999 == device_index)//no exist device
                        return;
                    // For a disconnected device, setMultiCheck is not called.
                    // multi_unchecked_disconnected_devices handles it instead, and the handler
                    // returns.
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                    {
                        multi_unchecked_disconnected_devices(); //1605 Solve physical remote=off but master remote=on
                        return;
                    }                    
                    
                    // A tick made while a sequence is running is reverted to false. Setting Value
                    // raises CellValueChanged again, and that second pass runs the unchecked path
                    // and stores false.
                    if ((bool)dataGridView_multi[e.ColumnIndex, e.RowIndex].Value == true) //Checked
                    {
                        check_status = true;

                        sequence_is_running = multi_check_sequence_running();
                        if (sequence_is_running)
                        {
                            dataGridView_multi[e.ColumnIndex, e.RowIndex].Value = false;
                            dataGridView_multi.RefreshEdit();
                            return;
                        }
                    }
                    else if ((bool)dataGridView_multi[e.ColumnIndex, e.RowIndex].Value == false) //unChecked
                    {
                        check_status = false;
                    }
                    // The check flag is stored only after the sequence guard, so a reverted tick
                    // never stores true.
                    GlobalVar.mDeviceInfo.setMultiCheck(device_index, check_status);

                    //Common
                    multi_50530_sas_refresh_select_device_combobox(); //Be carefull! this function change select index

                    //To set that all checked devices have same feature type.
                    foreach (DataGridViewRow row in dataGridView_multi.Rows)
                    {
                        // Stops at the first row with no Tag, the same way textbox_send_command
                        // does.
                        if ((row.Tag as System.Object) == null)
                        {
                            //find last row in dataGridView --> must exit for loop, or loop forever.
                            break;
                        }

                        device_index = (int)row.Tag;
                        if (9999 == device_index)//no exist device
                            continue;
                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                            continue;
                        // Only ticked, connected, existing devices get the form's fg_feature_type.
                        // Unticked devices keep their earlier setting.
                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            // checked
                            GlobalVar.mDeviceInfo.set_fg_feature_type(device_index, (int)fg_feature_type);
                        }
                    }

                } //if checkbox column

            }
            catch
            {
                Debug.WriteLine("### Multi ### dataGridView_multi_CellValueChanged() exception!");
            }
        }

        /// <summary>
        /// Clears every device's select flag, then sets it for the selected rows.
        /// selected_device_index becomes the last selected row with a real device; if none
        /// qualifies, it keeps its old value. Everything after that reloads for the chosen device.
        /// </summary>
        private void dataGridView_multi_SelectionChanged(object sender, EventArgs e)
        {
            int device_index = 0;

            if (multi_timer_first_tick)
                return;

            try
            {
                // Set for the duration of the refresh and cleared at the end of the try.
                multi_dataGridView_SelectionChanged_busy = true;

                //Make sure all other device select flags to false, in case of select-all event
                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if ((row.Tag as System.Object) == null)
                    {
                        //row without device --> skip it
                        continue;
                    }

                    device_index = (int)row.Tag;
                    // Each row with a Tag is cleared here, including 9999 rows, because this loop
                    // only skips rows with no Tag.
                    GlobalVar.mDeviceInfo.setMultiSelect(device_index, false); //MultiSelect in non-selected rows -> set to false!!
                }

                //Only select single device in multi window --> select one and only one row in dataGridView_multi
                foreach (DataGridViewRow row in dataGridView_multi.SelectedRows)
                {
                    if ((row.Tag as System.Object) == null)
                    {
                        //row without device --> skip it
                        continue;
                    }

                    device_index = (int)row.Tag;
                    // selected_row_index is updated before the 9999 check, so a selected
                    // non-device row still moves it.
                    selected_row_index = row.Index;

                    //if exist --> multi_dataGridView_SelectionChanged(eventArgs e) will be call twice
                    //if not exist --> do nothing
                    if (9999 == device_index)
                    {
                        Debug.WriteLine("### Multi ### -------> Ignore non-exist device! device_index = {0}", device_index);
                        continue;
                    }

                    selected_device_index = device_index;                    
                    GlobalVar.mDeviceInfo.setMultiSelect(selected_device_index, true);
                                      
                } //foreach (DataGridViewRow row in dataGridView_multi.SelectedRows)

                // Runs after selected_device_index is set, so this call and the limit,
                // decimal-place and max/min calls that follow act on the newly selected device.
                multi_fg_reset_nominal_and_support_flag(); //Reset nominal value and support flag for NS_5350 feature or not

                GlobalVar.mDeviceInfo.read_device_limit(selected_device_index);
                multi_numericUpDown_set_decimal_places();
                multi_numeric_up_down_set_max_min();

                /////////////////////////////////////////////////
                // [Sequencing]: 
                // 1. Set triangle max time
                // 2. Set rectangle max time
                // 3. Set trapezoid max time
                
                int triangle_max_time = 36000000;//36000 s
                // All eight labels share one string, which is "(36000000)" or "(6000000)" when
                // multi_class_id is 55.
                if (55 == multi_class_id)
                    triangle_max_time = 6000000;
                string triangle_max_time_str = "(" + triangle_max_time.ToString() + ")";
                label_triangle_max_time_1.Text = triangle_max_time_str;
                label_triangle_max_time_2.Text = triangle_max_time_str;
                label_rectangle_max_time_1.Text = triangle_max_time_str;
                label_rectangle_max_time_2.Text = triangle_max_time_str;
                label_trapezoid_max_time_1.Text = triangle_max_time_str;
                label_trapezoid_max_time_2.Text = triangle_max_time_str;
                label_trapezoid_max_time_3.Text = triangle_max_time_str;
                label_trapezoid_max_time_4.Text = triangle_max_time_str;
                /////////////////////////////////////////////////

                multi_set_psb_panel_visible();
                refresh_header_info();

                if (GlobalVar.boolDemoMode)
                    multi_init_ui_for_demo_mode();

                multi_output_select_show_hide();

                multi_sequencing_setting_refresh();
                multi_sequencing_setting_ui_refresh();              

                multi_logging_setting_refresh();
                multi_logging_setting_ui_refresh();
                
                fg_read_setting_from_device_data_structure();
                fg_init_sequence_setup_data_display();
                fg_set_input_mode_by_remote_and_status(); //Need device status for this function --> must be here
                
                //1605 Add:
                if (GlobalVar.FgFeatureType.DIN_EN_50530 == fg_feature_type)
                {
                    // Remote state is saved before the preset voltage is set, so a device that was
                    // not in remote can be switched back off afterwards.
                    bool multi_remote = multi_remote_on;

                    float multi_new_voltage = 0;
                    switch (fg_en50530_struct.input_mode)
                    {
                        case 0: //UMPP
                            // The UMPP modes divide by ffu. With input_umpp 30 and ffu 0.75, the
                            // preset becomes 40. An unknown input_mode logs and leaves 0 to be
                            // sent.
                            multi_new_voltage = (fg_en50530_struct.input_umpp / fg_en50530_struct.ffu);
                            break;
                        case 1: //UOC
                            multi_new_voltage = fg_en50530_struct.input_uoc;
                            break;
                        case 2: //UMPP up active
                            multi_new_voltage = (fg_en50530_struct.input_umpp_up / fg_en50530_struct.ffu);
                            break;
                        default:
                            Debug.WriteLine("### Multi ### fg_din_en_50530_input_mode_refresh_ui() mode error!");
                            break;
                    }
                    fg_set_preset_voltage(multi_new_voltage);

                    if (false == multi_remote)
                        multi_remote_on_off_for_all_checked_devices((int)Remote.Off);
                }

                //Prevent turn on button group if previous button remains ON after select other device
                if (false == fg_is_running)
                    fg_disable_start_button();

                // Reached only when no step above threw.
                multi_dataGridView_SelectionChanged_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Multi ### dataGridView_multi_SelectionChanged() exception!");
            }            
        }

        /// <summary>
        /// Copies the selected device's sequencing settings into form fields. If the read throws
        /// partway through, the fields set so far keep their new values and the rest keep their old
        /// ones.
        /// </summary>
        private void multi_sequencing_setting_refresh()
        {
            try
            {
                SeqLogParameter tmpParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(selected_device_index);
                sequence_file_name = tmpParameter.seq_file_name;
                sequence_repeat = tmpParameter.seq_repeat;
                sequence_repeat_num = tmpParameter.seq_repeat_number;
                sequence_endless_loop = tmpParameter.seq_endless_loop;
                sequence_stop_on_err = tmpParameter.seq_stop_on_error;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_sequencing_setting_refresh() exception!");
            }
        }

        /// <summary>
        /// Copies the selected device's logging settings into form fields. It enables the start and
        /// view buttons only when a file name is set and the file exists on disk.
        /// </summary>
        private void multi_logging_setting_refresh()
        {
            try
            {
                SeqLogParameter tmpParameter = GlobalVar.mDeviceInfo.device_get_seqlog_structure(selected_device_index);
                logging_file_name = tmpParameter.log_file_name;//multi_soft user select
                logging_folder_name = tmpParameter.log_folder_name;//multi_soft user select
                logging_one_file_for_all = tmpParameter.log_one_file_for_all;//multi_soft user select --> send to devce if print
                logging_start_with_seq = tmpParameter.log_start_with_seq;//multi_soft user select --> send to devce if print
                logging_stop_with_seq = tmpParameter.log_stop_with_seq;//multi_soft user select --> send to devce if print
                logging_stop_on_error = tmpParameter.log_stop_on_error;//multi_soft user select --> send to devce if print
                logging_file_overwrite = tmpParameter.log_file_overwrite;//multi_soft user select --> send to devce if print
                logging_interval = tmpParameter.log_interval; //1605: multi_soft --> send to devce if print
                // Splits the interval into the four hour, minute, second and millisecond fields
                // that the logging UI uses.
                set_hour_min_sec_ms(logging_interval);
                logging_time_stamp_format = tmpParameter.log_time_stamp_format;//multi_soft user select --> send to devce if print

                bool log_file_exist = false;
                // An empty name skips File.Exists and leaves both buttons disabled.
                if ("" != logging_file_name)
                {
                    if (System.IO.File.Exists(logging_file_name))
                    {
                        log_file_exist = true;
                    }
                }
                button_start_log.Enabled = log_file_exist;
                button_view_log.Enabled = log_file_exist;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_logging_setting_refresh() exception!");
            }
        }

        /// <summary>
        /// Each GlobalVar helper receives the full total_ms and returns one part.
        /// </summary>
        private void set_hour_min_sec_ms(int total_ms)
        {
            logging_interval_hour = GlobalVar.calculate_hour_from_ms(total_ms);
            logging_interval_min = GlobalVar.calculate_minute_from_ms(total_ms);
            logging_interval_sec = GlobalVar.calculate_second_from_ms(total_ms);
            logging_interval_ms = GlobalVar.calculate_ms_from_ms(total_ms);
        }

        /// <summary>
        /// On BIT_POSI_UVD the resistance label is reused for the output switch, and the combo box
        /// is shown and set to HIGH or LOW. This step also refreshes multi_output_select, which the
        /// OVP and OCP display paths read.
        /// </summary>
        private void multi_output_select_show_hide()
        {
            try
            {
                if (BIT_POSI_UVD == multi_class_id) //output select option is only for 2000 series
                {
                    label_resistance_name.Text = GlobalVar.language_general_output_switch;
                    comboBox_output_select.Enabled = true;
                    comboBox_output_select.Visible = true;
                    multi_output_select = GlobalVar.mDeviceInfo.getOutputSelect(selected_device_index);
                    if (multi_output_select)
                        comboBox_output_select.SelectedIndex = (int)GlobalVar.Output_Select_id.HIGH;
                    else
                        comboBox_output_select.SelectedIndex = (int)GlobalVar.Output_Select_id.LOW;
                }
                else
                {
                    label_resistance_name.Text = GlobalVar.language_general_resistance_capital;
                    comboBox_output_select.Enabled = false;
                    comboBox_output_select.Visible = false;
                }

                // The unit label's visibility follows the resistance control.
                label_Om_preset.Visible = numericUpDown_preset_resistance.Visible; //Avoid masked "N/A"!
                // The SCPI list is disabled only for BIT_POSI_PF3 and enabled for every other
                // class.
                if (BIT_POSI_PF3 == multi_class_id) //13000 PF3
                    listBox_SCPI.Enabled = false;
                else
                    listBox_SCPI.Enabled = true;                
            }
            catch
            {
                // Any exception here leaves the labels and combo box as they were before the call.
                Debug.WriteLine("### Multi ### multi_output_select_show_hide() exception!");
            }
        }

    }
}
