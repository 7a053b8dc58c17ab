/*
 * Drives the calibration window: tab switching with window resizing, and choosing one of seven
 * basic calibration types. It also saves and uploads calibration data, toggles remote mode and
 * output, and prepares a device register by register for the stepwise psb9k calibration steps. The
 * field calibration_basic_type_index is the shared state of the type selection. Only
 * calibration_basic_type_select_handler writes it; the focus, button-colour and instruction
 * methods read it to decide which of the seven buttons or texts apply. The flag
 * calibration_first_timer_tick suppresses most handlers while the form is still being initialised.
 * The psb9k setup routines each leave step size, offset and step index fields set, ready for the
 * step controls that follow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Calibration : Form
    {


        /// <summary>
        /// Runs on every tab change. It hides the service tabs unless both the demo and
        /// production-update flags are set, records the default form and tab-control sizes once,
        /// and blocks tab changes while a calibration runs. It then sizes the form and tab control
        /// so only the data and device-data tabs get extra height.
        /// </summary>
        private void tabControl_calibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // In this branch the six service tabs are removed on every tab change, not just
                // once; each Contains check makes removing an already removed tab a no-op.
                if (!GlobalVar.boolDemoMode || !GlobalVar.update_production_mode)
                {
                    if (tabControl_calibration.TabPages.Contains(tabPage_calibration_analog))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_calibration_analog);
                    }
                    if (tabControl_calibration.TabPages.Contains(tabPage_variant_data))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_variant_data);
                    }
                    if (tabControl_calibration.TabPages.Contains(tabPage_debug))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_debug);
                    }
                    if (tabControl_calibration.TabPages.Contains(tabPage_setup))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_setup);
                    }
                    if (tabControl_calibration.TabPages.Contains(tabPage_state))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_state);
                    }
                    if (tabControl_calibration.TabPages.Contains(tabPage_Com))
                    {
                        tabControl_calibration.TabPages.Remove(tabPage_Com);
                    }
                    // During the first timer tick the method stops here, so the size fields are
                    // not used before they are filled in.
                    if (calibration_first_timer_tick) return;
                }
                else
                {
                    // A default height of 0 means the sizes have not been captured yet, so the
                    // form's current size is stored once as the baseline for all later resizing.
                    if (0 == calibration_winform_height_default)
                    {
                        calibration_winform_height_default = Height;
                        calibration_winform_width_default = Width;
                        calibration_tabPage_height_default = tabControl_calibration.Size.Height;
                        calibration_tabPage_width_default = tabControl_calibration.Size.Width;
                    }
                }

                // While a calibration is running the user is forced back to the first tab. Setting
                // SelectedIndex raises this event again; in that nested call the index is already
                // 0, so no further change and no further event follows.
                if (calibration_running)
                {
                    tabControl_calibration.SelectedIndex = 0;
                    Debug.WriteLine("### Calibration ### tabControl1_SelectedIndexChanged(): calibration is running");
                    return;
                }

                // Extra height added on top of the stored defaults; only the data and device-data
                // tabs set it to calibration_height_more. For example, with a default height of
                // 600 and calibration_height_more of 200, those two tabs give a form height of 800
                // and every other tab gives 600.
                int add_height = 0;
                // Named tabs are looked up by key in TabPages; the service tabs are compared by
                // reference because they may have been removed from the collection above.
                if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_basic])
                {
                }
                else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb9k])
                {
                }
                else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_psb10k])
                {
                }
                else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_trouble_shoot])
                {
                }
                else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_data])
                {
                    add_height = calibration_height_more;
                }
                else if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_device_data])
                {
                    add_height = calibration_height_more;
                }
                else if (tabControl_calibration.SelectedTab == tabPage_calibration_analog)
                {
                }
                else if (tabControl_calibration.SelectedTab == tabPage_variant_data)
                {
                }
                else if (tabControl_calibration.SelectedTab == tabPage_debug)
                {
                }
                else if (tabControl_calibration.SelectedTab == tabPage_setup)
                {
                }
                else if (tabControl_calibration.SelectedTab == tabPage_state)
                {
                }
                else if (tabControl_calibration.SelectedTab == tabPage_Com)
                {
                }
                else
                {
                    // Reached only when the selected tab matches none of the known pages;
                    // add_height stays 0, so the form falls back to its default size.
                    Debug.WriteLine("### Calibration ### tabControl_calibration_SelectedIndexChanged() type error!");
                }

                // bChange is true when the form is currently taller than the target, that is when
                // it is about to shrink.
                bool bChange = false;
                if (this.Size.Height > (calibration_winform_height_default + add_height)) bChange = true;

                // When shrinking, the tab control is reduced before the form. For example, going
                // from the data tab at 800 back to the basic tab at 600 shrinks the tab control
                // first and then the form.
                if (bChange) tabControl_calibration.Size = new System.Drawing.Size(calibration_tabPage_width_default, calibration_tabPage_height_default + add_height);
                // MaximumSize is set before Size so that growing to the taller layout is not
                // clamped by the previous, smaller maximum.
                this.MaximumSize = new System.Drawing.Size(calibration_winform_width_default, calibration_winform_height_default + add_height);
                this.Size = new System.Drawing.Size(calibration_winform_width_default, calibration_winform_height_default + add_height);
                // When the form grows or keeps its height, the tab control is enlarged only after
                // the form has reached its new size.
                if (!bChange) tabControl_calibration.Size = new System.Drawing.Size(calibration_tabPage_width_default, calibration_tabPage_height_default + add_height);

            } catch
            {
                Debug.WriteLine("### Calibration ### tabControl_calibration_SelectedIndexChanged() exception!");
            }
        }


        /// <summary>
        /// Copies the checkbox state into calibration_basic_disable_range_check. Changes made while
        /// the form initialises are ignored, so the field keeps its initial value.
        /// </summary>
        private void checkBox_basic_disable_range_check_CheckedChanged(object sender, EventArgs e)
        {
            if (calibration_first_timer_tick) return;
            calibration_basic_disable_range_check = checkBox_basic_disable_range_check.Checked;
        }

        /// <summary>
        /// Moves keyboard focus to the button of the current basic type. It is used after a
        /// cancelled type change, so focus returns to the type that stays selected. An index
        /// outside 0 to 6 only logs.
        /// </summary>
        private void calibration_basic_set_button_focus()
        {
            try
            {
                //    0: Preset Voltage,
                //    1: Actual Voltage,
                //    2: Preset Voltage/Sense,
                //    3: Actual Voltage/Sense,
                //    4: Preset Current,
                //    5: Actual Current,
                //    6: Preset Power
                switch (calibration_basic_type_index)
                {
                    // The case numbers follow the same index order as the type list in the comment
                    // above.
                    case 0:
                        button_basic_preset_voltage.Focus();
                        break;
                    case 1:
                        button_basic_actual_voltage.Focus();
                        break;
                    case 2:
                        button_basic_preset_voltage_sense.Focus();
                        break;
                    case 3:
                        button_basic_actual_voltage_sense.Focus();
                        break;
                    case 4:
                        button_basic_preset_current.Focus();
                        break;
                    case 5:
                        button_basic_actual_current.Focus();
                        break;
                    case 6:
                        button_basic_preset_power.Focus();
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_basic_set_button_focus() type error!");
                        break;
                }

            } catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_set_button_focus() exception!");
            }
        }

        /// <summary>
        /// Shows which basic type is active. It paints all seven buttons in the normal system
        /// colours and then paints only the current type's button in highlight colours. An index
        /// outside 0 to 6 leaves every button unhighlighted.
        /// </summary>
        private void calibration_basic_type_select_set_button_color()
        {
            try
            {
                // Resetting all buttons first ensures the previously highlighted button is cleared
                // before the new one is marked.
                button_basic_preset_voltage.BackColor = SystemColors.Control;
                button_basic_actual_voltage.BackColor = SystemColors.Control;
                button_basic_preset_current.BackColor = SystemColors.Control;
                button_basic_actual_current.BackColor = SystemColors.Control;
                button_basic_actual_voltage_sense.BackColor = SystemColors.Control;
                button_basic_preset_voltage_sense.BackColor = SystemColors.Control;
                button_basic_preset_power.BackColor = SystemColors.Control;
                button_basic_preset_voltage.ForeColor = SystemColors.ControlText;
                button_basic_actual_voltage.ForeColor = SystemColors.ControlText;
                button_basic_preset_current.ForeColor = SystemColors.ControlText;
                button_basic_actual_current.ForeColor = SystemColors.ControlText;
                button_basic_actual_voltage_sense.ForeColor = SystemColors.ControlText;
                button_basic_preset_voltage_sense.ForeColor = SystemColors.ControlText;
                button_basic_preset_power.ForeColor = SystemColors.ControlText;

                // The mapping from index to button must stay the same as in
                // calibration_basic_set_button_focus and the click handlers below.
                switch (calibration_basic_type_index)
                {
                    case 0:
                        button_basic_preset_voltage.BackColor = SystemColors.Highlight;
                        button_basic_preset_voltage.ForeColor = SystemColors.HighlightText;
                        break;
                    case 1:
                        button_basic_actual_voltage.BackColor = SystemColors.Highlight;
                        button_basic_actual_voltage.ForeColor = SystemColors.HighlightText;
                        break;
                    case 2:
                        button_basic_preset_voltage_sense.BackColor = SystemColors.Highlight;
                        button_basic_preset_voltage_sense.ForeColor = SystemColors.HighlightText;
                        break;
                    case 3:
                        button_basic_actual_voltage_sense.BackColor = SystemColors.Highlight;
                        button_basic_actual_voltage_sense.ForeColor = SystemColors.HighlightText;
                        break;
                    case 4:
                        button_basic_preset_current.BackColor = SystemColors.Highlight;
                        button_basic_preset_current.ForeColor = SystemColors.HighlightText;
                        break;
                    case 5:
                        button_basic_actual_current.BackColor = SystemColors.Highlight;
                        button_basic_actual_current.ForeColor = SystemColors.HighlightText;
                        break;
                    case 6:
                        button_basic_preset_power.BackColor = SystemColors.Highlight;
                        button_basic_preset_power.ForeColor = SystemColors.HighlightText;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_basic_type_select_set_button_color() type error!");
                        break;
                }

            } catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_type_select_set_button_color() exception!");
            }
        }

        /// <summary>
        /// Chooses the instruction text for the current basic type and for whether the device is a
        /// source or a sink, then writes it to the instruction box.
        /// </summary>
        private void calibration_basic_start_set_instruction()
        {
            // Stays empty when the index is out of range or calibration_source_sink is neither
            // Power_Source nor Power_Sink, so in those cases the instruction box is cleared.
            string strInstruct = "";
            try
            {
                switch (calibration_basic_type_index)
                {
                    case 0:
                        // Source and sink devices get separate instruction texts for the same
                        // type; each of the seven cases uses the same two-way test.
                        if (calibration_source_sink == (int)Power_Type.Power_Source)
                            strInstruct = calibration_instruct_basic_vol_pre_psi;
                        else if (Power_Type.Power_Sink == (Power_Type)calibration_source_sink)
                            strInstruct = calibration_instruct_basic_vol_pre_elr;
                        break;
                    case 1:
                        if (calibration_source_sink == (int)Power_Type.Power_Source)
                            strInstruct = calibration_instruct_basic_vol_act_psi;
                        else if (Power_Type.Power_Sink == (Power_Type)calibration_source_sink)
                            strInstruct = calibration_instruct_basic_vol_act_elr;
                        break;
                    case 2:
                        if (calibration_source_sink == (int)Power_Type.Power_Source)
                            strInstruct = calibration_instruct_basic_vol_sense_pre_psi;
                        else if (Power_Type.Power_Sink == (Power_Type)calibration_source_sink)
                            strInstruct = calibration_instruct_basic_vol_sense_pre_elr;
                        break;
                    case 3:
                        if (calibration_source_sink == (int)Power_Type.Power_Source)
                            strInstruct = calibration_instruct_basic_vol_sense_act_psi;
                        else if (Power_Type.Power_Sink == (Power_Type)calibration_source_sink)
                            strInstruct = calibration_instruct_basic_vol_sense_act_elr;
                        break;
                    case 4:
                        if (calibration_source_sink == (int)Power_Type.Power_Source)
                            strInstruct = calibration_instruct_basic_cur_pre_psi;
                        else if (Power_Type.Power_Sink == (Power_Type)calibration_source_sink)
                            strInstruct = calibration_instruct_basic_cur_pre_elr;
                        break;
                    case 5:
                        if (calibration_source_sink == (int)Power_Type.Power_Source)
                            strInstruct = calibration_instruct_basic_cur_act_psi;
                        else if (Power_Type.Power_Sink == (Power_Type)calibration_source_sink)
                            strInstruct = calibration_instruct_basic_cur_act_elr;
                        break;
                    case 6:
                        if (calibration_source_sink == (int)Power_Type.Power_Source)
                            strInstruct = calibration_instruct_basic_pow_pre_psi;
                        else if (Power_Type.Power_Sink == (Power_Type)calibration_source_sink)
                            strInstruct = calibration_instruct_basic_pow_pre_elr;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_basic_start_set_instruction() type error!");
                        break;
                }

                // The text is assigned even when no case matched, so an unknown type replaces any
                // earlier instruction with an empty string.
                richTextBox_basic_instruction.Text = strInstruct;

            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_start_set_instruction() exception!");
            }
        }

        /// <summary>
        /// Switches the basic calibration to a new type, given as an index from 0 to 6. It may
        /// first ask the user to confirm, then restarts the basic calibration and sets the device
        /// type fields. It then rebuilds the warning text, level list and measurement controls, and
        /// finally repaints the buttons.
        /// </summary>
        void calibration_basic_type_select_handler(ushort type)
        {
            // Ignored during initialisation so that setting up the controls does not trigger a
            // restart.
            if (calibration_first_timer_tick) return;

            try
            {
                bool bThreePoints = true;
                String strWarning="";
                bool bMeasure = false;

                // The user is only asked to confirm when a calibration is running and the basic
                // tab is shown. On any other tab a running calibration is restarted without
                // asking.
                if(calibration_running)
                {
                    if (tabControl_calibration.SelectedTab == tabControl_calibration.TabPages[calib_tabPage_name_basic])
                    {
                        mMessageOkCancal = new MessageOkCancal(GlobalVar.language_calib_quit_and_start_new);
                        DialogResult ret = mMessageOkCancal.ShowDialog();
                        // Any answer other than Yes keeps the current type.
                        // calibration_basic_type_index is still unchanged, so focus goes back to
                        // the old type's button.
                        if (ret != DialogResult.Yes)
                        {
                            calibration_basic_set_button_focus();
                            return;
                        }
                    }
                }
                
                // The restart runs before the new index is stored, so any state it resets belongs
                // to the previous type.
                calibration_basic_restart_handler();

                //    0: Preset Voltage,
                //    1: Actual Voltage,
                //    2: Preset Voltage/Sense,
                //    3: Actual Voltage/Sense,
                //    4: Preset Current,
                //    5: Actual Current,
                //    6: Preset Power
                calibration_basic_type_index = type;
                // The type list above reads as follows. Voltage types 0 to 3 set
                // calibration_device_calib_V_A_W to 0, current types 4 and 5 set it to 1, and
                // power type 6 sets it to 2. Preset types set
                // calibration_device_calib_preset_actual to 0 and actual types set it to 1. An
                // index outside 0 to 6 is still stored, but both fields keep their previous
                // values.
                bThreePoints = true;
                strWarning = "";
                switch (calibration_basic_type_index)
                {
                    case 0:
                        calibration_device_calib_V_A_W = 0;
                        calibration_device_calib_preset_actual = 0;
                        bThreePoints = false;
                        calibration_basic_type_string = GlobalVar.language_calib_basic_preset_voltage;
                        break;

                    case 1:
                        calibration_device_calib_V_A_W = 0;
                        calibration_device_calib_preset_actual = 1;
                        bThreePoints = true;
                        calibration_basic_type_string = GlobalVar.language_calib_basic_actual_voltage;
                        strWarning = GlobalVar.language_calib_basic_actual_voltage_warning;
                        // The warning is shown only when the matching preset calibration has not
                        // been done yet. For example, choosing type 1 while
                        // calib_basic_preset_voltage_done is false shows the actual-voltage
                        // warning; once the preset is done, the box is left empty. Types 3 and 5
                        // follow the same pattern with their own done flags.
                        if (GlobalVar.calib_basic_preset_voltage_done) strWarning="";
                        break;

                    case 2:
                        calibration_device_calib_V_A_W = 0;
                        calibration_device_calib_preset_actual = 0;
                        bThreePoints = false;
                        calibration_basic_type_string = GlobalVar.language_calib_basic_preset_voltage_sense;
                        break;
                    case 3:
                        calibration_device_calib_V_A_W = 0;
                        calibration_device_calib_preset_actual = 1;
                        bThreePoints = true;
                        calibration_basic_type_string = GlobalVar.language_calib_basic_actual_voltage_sense;
                        strWarning = GlobalVar.language_calib_basic_actual_voltage_sense_warning;
                        if (GlobalVar.calib_basic_preset_voltage_sense_done) strWarning = "";
                        break;
                    case 4:
                        calibration_device_calib_V_A_W = 1;
                        calibration_device_calib_preset_actual = 0;
                        bThreePoints = false;
                        calibration_basic_type_string = GlobalVar.language_calib_basic_preset_current;
                        break;
                    case 5:
                        calibration_device_calib_V_A_W = 1;
                        calibration_device_calib_preset_actual = 1;
                        bThreePoints = true;
                        calibration_basic_type_string = GlobalVar.language_calib_basic_actual_current;
                        strWarning = GlobalVar.language_calib_basic_actual_current_warning;
                        if (GlobalVar.calib_basic_preset_current_done) strWarning = "";
                        break;
                    case 6:
                        calibration_device_calib_V_A_W = 2;
                        calibration_device_calib_preset_actual = 0;
                        bThreePoints = false;
                        calibration_basic_type_string = GlobalVar.language_calib_basic_preset_power;
                        break;
                    default:
                        Debug.WriteLine("### Calibration ### calibration_basic_type_select_handler() type error!");
                        break;
                }

                // Shows the warning in the same box that calibration_basic_start_set_instruction
                // later fills.
                richTextBox_basic_instruction.Text = strWarning;
                calibration_basic_set_text_by_type_point();

                // The level list is rebuilt on every type change. P1 and P3 are always offered,
                // and P5 and P6 only for the actual types 1, 3 and 5, whose bThreePoints is true.
                // Selecting index 0 always starts at P1.
                this.comboBox_basic_level.Items.Clear();
                this.comboBox_basic_level.Items.Add("P1");
                this.comboBox_basic_level.Items.Add("P3");
                if(bThreePoints == true)
                {
                    this.comboBox_basic_level.Items.Add("P5");
                    this.comboBox_basic_level.Items.Add("P6");
                }
                this.comboBox_basic_level.SelectedIndex = 0;

                bMeasure = false;
                // Only actual types (preset_actual equal to 1) show the actual label. Preset types
                // instead enable the measured-value textbox and show its label, so exactly one of
                // the two input styles is active.
                if (1 == calibration_device_calib_preset_actual) bMeasure = true;
                label_basic_actual.Visible = bMeasure;
                label_basic_actual.Enabled = bMeasure;
                textBox_basic_measured_value.Enabled = bMeasure != true;
                label_basic_measured_value.Visible = bMeasure != true;

                // Repainting comes last so the highlight matches the type that was just stored.
                calibration_basic_type_select_set_button_color();

            } catch
            {
                Debug.WriteLine("### Calibration ### calibration_basic_type_select_handler() exception!");
            }
        }

        /// <summary>
        /// Each of the seven type buttons passes its CalibrationType value, cast to ushort, to the
        /// common handler.
        /// </summary>
        private void button_basic_preset_voltage_Click(object sender, EventArgs e)
        {
            calibration_basic_type_select_handler((ushort)CalibrationType.PresetVoltage);
        }

        private void button_basic_preset_current_Click(object sender, EventArgs e)
        {
            calibration_basic_type_select_handler((ushort)CalibrationType.PresetCurrent);
        }

        private void button_basic_preset_voltage_sense_Click(object sender, EventArgs e)
        {
            calibration_basic_type_select_handler((ushort)CalibrationType.PresetVoltageSense);
        }

        private void button_basic_preset_power_Click(object sender, EventArgs e)
        {
            calibration_basic_type_select_handler((ushort)CalibrationType.PresetPower);
        }

        private void button_basic_actual_voltage_Click(object sender, EventArgs e)
        {
            calibration_basic_type_select_handler((ushort)CalibrationType.ActualVoltage);
        }

        private void button_basic_actual_current_Click(object sender, EventArgs e)
        {
            calibration_basic_type_select_handler((ushort)CalibrationType.ActualCurrent);
        }

        private void button_basic_actual_voltage_sense_Click(object sender, EventArgs e)
        {
            calibration_basic_type_select_handler((ushort)CalibrationType.ActualVoltageSense);
        }

        /// <summary>
        /// Saves the device's calibration data to a file. It needs remote mode; the helper returns
        /// false, presumably after its own error message. The data is first read from the device,
        /// and a file is written only if that read succeeded.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            try
            {
                bool bRes = calibration_remote_on_with_error_message();
                if (bRes == false)
                    return;

                bRes = GlobalVar.mDeviceInfo.read_calibration_data_from_device(device_index);
                if (bRes)
                    save_calibration_data_to_cal_file();
                else
                    MessageBox.Show(GlobalVar.language_calib_error_can_not_read_data);

            } catch
            {
                Debug.WriteLine("### Calibration ### button_save_Click() exception!");
            }

        }

        /// <summary>
        /// Loads a calibration file and writes its data to the device. This is refused unless
        /// remote is on and the device output is off.
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            try 
            {
                bool bRes = true;
                bool bWriteSuccess = true;

                bool bOnOff = calibration_remote_on_with_error_message();
                if (bOnOff == false)
                    return;

                // A true result from getOutput means the output is on, and uploading is refused in
                // that state.
                bRes = GlobalVar.mDeviceInfo.getOutput(device_index);
                if (bRes)
                {
                    MessageBox.Show(GlobalVar.language_calib_upload_not_allow_with_output_on);
                    return;
                }

                // The button is disabled while the file is read and uploaded, which keeps a second
                // click from starting a parallel upload.
                button_open.Enabled = false;

                bRes = calibration_open_cal_file_and_read_data();
                if (bRes)
                {
                    // A success or failure message is shown only when the file was read; if
                    // reading failed, this method shows no message and just re-enables the button.
                    bWriteSuccess = calibration_upload_data_to_device();
                    if (bWriteSuccess == false)
                        MessageBox.Show(GlobalVar.language_calib_can_not_upload_data);
                    else
                        MessageBox.Show(GlobalVar.language_calib_data_written_success);
                }

                // Re-enabled on the normal path; the catch block does the same, so an exception
                // does not leave the button disabled.
                button_open.Enabled = true;

            } catch
            {
                Debug.WriteLine("### Calibration ### button_open_Click() exception!");
                button_open.Enabled = true;
            }
        
        }

        /// <summary>
        /// Toggles remote mode. It reads the current remote state and access mode, then sends the
        /// opposite state: 0xFF00 to switch on when remote is off, 0 to switch off when it is on.
        /// </summary>
        private void button_remote_Click(object sender, EventArgs e)
        {
            try
            {
                calibration_remote_on = GlobalVar.get_remote_on(device_index);
                calibration_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);

                // 0xFF00 and 0x0000 are the Modbus single-coil ON and OFF values, which the other
                // coil and output writes in this class also use.
                ushort ISmartUcSet = 0xff00;
                if (calibration_remote_on) ISmartUcSet = 0;

                bool bRes = GlobalVar.send_remote_command(device_index, ISmartUcSet);
                if (bRes == false) MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);

                // add for demo mode
                if (GlobalVar.boolDemoMode) GlobalVar.mDeviceInfo.setRemoteMode(device_index, !calibration_remote_on);
            }
            catch
            {
                Debug.WriteLine("### Calibration ### button_remote_Click() exception!");
            }
        }

        /// <summary>
        /// Reads the full device status and the preset and actual values again, then updates the
        /// spec label and value texts. It is used after the master-init dialog has changed the
        /// device.
        /// </summary>
        private void refresh_terminal_nominal_display()
        {
            GlobalVar.mDeviceInfo.read_all_device_status(device_index);
            labSpec.Text = GlobalVar.get_header_device_spec(device_index);

            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);

            calibration_refresh_value_text_without_checking_remote();
        }

        /// <summary>
        /// Shared by the on/off button and both status pictures. If an alarm is pending and enabled
        /// for detection, it acknowledges the alarm and, for a BMS alarm, runs the master-init
        /// dialog. Otherwise it toggles the output.
        /// </summary>
        void onoff_button_click_event()
        {
            try
            {
                byte[] readBuf = null;
                bool bRes = true;
                ushort ISmartUcSet = 0;

                bool bAlarm = false;

                // The state word is also stored in calibration_device_state for the BMS_Alarm test
                // further down.
                calibration_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                // Any bit set under this mask, combined with alarm detection being enabled for the
                // device, counts as a pending alarm.
                if ((calibration_device_state & 0x3FFF8000u) != 0)
                {
                    if (GlobalVar.is_alarm_set_for_detection(device_index)) bAlarm = true;
                }

                // Devices with calibration_device_10000_support also check a second state word,
                // where either of the two named fault flags counts as an alarm.
                if (calibration_device_10000_support)
                {
                    calibration_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    if ((calibration_device_state_2 & (UInt32)(DeviceState_2.ALARM_DC_MINUS_FAULT_INT | DeviceState_2.ALARM_UVP_MINUS_FAULT_INT)) != 0)
                    {
                        if (GlobalVar.is_alarm_set_for_detection(device_index)) bAlarm = true;
                    }
                }

                if (bAlarm)
                {
                    // Acknowledging the alarm replaces the on/off toggle, so one click never both
                    // acknowledges and switches output.
                    GlobalVar.send_ack_alarm_command(device_index, 0xff00);

                    if ((calibration_device_state & (UInt32)(DeviceState.BMS_Alarm)) != 0)
                    {
                        ISmartUcSet = 0xff00;
                        // The master-init dialog opens only if the device accepts the ON write to
                        // coil 654. If it refuses, the attempt is only logged.
                        bRes = GlobalVar.write_single_coil(device_index, ISmartUcSet, 654);
                        if (!bRes)
                        {
                            Debug.WriteLine("### Calibration ### Master init cmd with error reply!");
                        }
                        else
                        {
                            Settings_Master_Init settings_Master_Init = new Settings_Master_Init(device_index);
                            // Shown modally and then disposed; the status refresh afterwards picks
                            // up whatever the dialog changed on the device.
                            settings_Master_Init.ShowDialog();
                            settings_Master_Init.Dispose();

                            refresh_terminal_nominal_display();
                        }
                    }
                }
                else
                {
                    // In demo mode the simulated output state is simply inverted; no command is
                    // sent.
                    bool bOnOff = GlobalVar.mDeviceInfo.getOutput(device_index);

                    if (GlobalVar.boolDemoMode)
                    {
                        GlobalVar.mDeviceInfo.setOutput(device_index, !bOnOff);
                    }
                    else
                    {
                        // A command written as a hex byte string. The alternative string is used
                        // for the ID_PSB10000_3U class when calibration_output_select is false.
                        string strONOFF = "00 03 01 f9 00 02 14 17";
                        if ((int)DeviceClassID.ID_PSB10000_3U == calibration_class_id && false == calibration_output_select) strONOFF = "00 03 02 03 00 02 34 62";
                        readBuf = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, strONOFF);
                        // Without a reply the toggle is abandoned silently. A reply shorter than
                        // four bytes throws at the index below and ends in the catch block.
                        if (readBuf == null) return;
                        // If bit 0x40 of reply byte 3 is set, the user is told that on/off is
                        // disabled and no output command is sent.
                        if (0x40 == (readBuf[3] & 0x40))
                        {
                            MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                            return;
                        }

                        // Sends the opposite of the current output state. A failed send is
                        // reported as the device not being in remote mode.
                        ISmartUcSet = 0xff00;
                        if (bOnOff) ISmartUcSet = 0;

                        bRes = GlobalVar.send_output_command(device_index, ISmartUcSet);
                        if (bRes == false) MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Calibration ### onoff_button_click_event() exception!");
            }
        }

        private void button_OnOff_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }

        private void pictureBox_on_green_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }

        private void pictureBox_off_red_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }

        /// <summary>
        /// Prepares psb9k step 1 for the current-zero calibration. It enters config mode first,
        /// then writes the control registers, acknowledges alarms and turns the output on. It then
        /// sets coil 774 and writes the starting zero-current offset to register 775.
        /// </summary>
        private void calibration_psb9k_initial_setup_for_Cal_I_Zero_PWM_1()
        {
            bool bRes = true;
            ushort ISmartUcSet = 0;
            try
            {
                GlobalVar.set_config_mode(device_index, true);
                // 500, 501, 502, 499, 498
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL0);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL1);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL2);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL4);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL5);

                // Alarms are acknowledged before the output is switched on.
                GlobalVar.send_ack_alarm_command(device_index, 0xff00);
                GlobalVar.send_output_command(device_index, 0xff00);

                ISmartUcSet = 0xff00;
                bRes = GlobalVar.write_single_coil(device_index, ISmartUcSet, 774);

                // The current-zero step moves by 100 per step, unlike 1 for the vmon steps and 10
                // for the vsel and csel steps. Its offset of 40000 fits in a ushort (at most
                // 65535), so the cast for register 775 keeps the value.
                calibration_psb9k_scaler_step_size = 100;
                calibration_psb9k_zero_current_offset = 40000;
                bRes = GlobalVar.write_single_register(device_index, (ushort)calibration_psb9k_zero_current_offset, 775);
                // This setup starts its step counter at 2, whereas the other setups below start at
                // 0; the label shows the counter as set.
                calibration_psb9k_step_index = 2;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_Cal_I_Zero_PWM_1() exception!");
            }
        }

        /// <summary>
        /// Prepares psb9k step 2 (vmon) and returns true when the device is ready. The output is
        /// switched off and the control registers are written. In non-demo mode the method returns
        /// false if external sense is connected.
        /// </summary>
        private bool calibration_psb9k_initial_setup_for_vmon_2()
        {
            bool bRes = true;
            try
            {
                GlobalVar.send_output_command(device_index, 0);

                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL0);
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL1);
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL2);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL4);
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL5);

                // add for detect external sense
                if (false == GlobalVar.boolDemoMode)
                {
                    // The sense check comes after the register writes but before config mode, so a
                    // failed check leaves the registers written but config mode not switched on by
                    // this method.
                    bool bExt = GlobalVar.mDeviceInfo.getExternal_Sense(device_index);
                    if (true == bExt)
                    {
                        MessageBox.Show(GlobalVar.language_calib_please_disconnect_sense);
                        return false;
                    }
                }

                // Step size 1 and starting offset -2500 are the values the following vmon steps
                // begin from.
                GlobalVar.set_config_mode(device_index, true);
                calibration_psb9k_scaler_step_size = 1;
                calibration_psb9k_vmon_offset = -2500;
                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_vmon_2() exception!");
                return false;
            }
        }

        /// <summary>
        /// Prepares psb9k step 3 (vmon with sense). It works like step 2 but clears all five
        /// control registers and in non-demo mode requires external sense to be connected.
        /// </summary>
        private bool calibration_psb9k_initial_setup_for_vmon_sense_3()
        {
            bool bRes = true;
            try
            {

                GlobalVar.send_output_command(device_index, 0);

                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL0);
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL1);
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL2);
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL4);
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL5);

                // A preset voltage other than 0 is only logged; setup continues either way.
                float preset_voltage = GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                if (0 != preset_voltage)
                {
                    Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_vmon_sense_3() Preset voltage is not 0!!!");
                }

                // Unlike step 2, config mode is switched on before the sense check, so it is
                // already on when the check fails and false is returned.
                GlobalVar.set_config_mode(device_index, true);

                if (false == GlobalVar.boolDemoMode)
                {
                    bool bExt = GlobalVar.mDeviceInfo.getExternal_Sense(device_index);
                    if (false == bExt)
                    {
                        MessageBox.Show(GlobalVar.language_calib_please_connect_sense);
                        return false;
                    }
                }

                calibration_psb9k_scaler_step_size = 1;
                calibration_psb9k_vmon_offset = -2500;
                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_vmon_sense_3() exception!");
                return false;
            }
        }

        /// <summary>
        /// Prepares psb9k step 4 (vsel) with the output on and config mode active. The initial
        /// offset goes to two calibration registers, and the control registers are written. In
        /// non-demo mode the method returns false if external sense is connected.
        /// </summary>
        private bool calibration_psb9k_initial_setup_for_vsel_4()
        {
            bool bRes = true;
            try
            {
                GlobalVar.send_output_command(device_index, 0xff00);

                GlobalVar.set_config_mode(device_index, true);

                // The pre-increments mean the offset 700 goes to registers 731 and 732, not 730;
                // config mode is switched on before these writes.
                ushort cal_reg = 730;
                short wVSEL_Offset = 700;
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, ++cal_reg, wVSEL_Offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, ++cal_reg, wVSEL_Offset);

                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL0);
                bRes = GlobalVar.write_single_register(device_index, 0x6666, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL1);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL2);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL4);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL5);

                if (false == GlobalVar.boolDemoMode)
                {
                    bool bExt = GlobalVar.mDeviceInfo.getExternal_Sense(device_index);
                    if (true == bExt)
                    {
                        Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_vsel_4() external_sense is connected!");
                        MessageBox.Show(GlobalVar.language_calib_please_disconnect_sense);
                        return false;
                    }
                }

                // Step size 10, with calibration_psb9k_vsel_offset matching the 700 just written
                // to the device.
                calibration_psb9k_scaler_step_size = 10;
                calibration_psb9k_vsel_offset = 700;

                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_vsel_4() exception!");
                return false;
            }
        }

        /// <summary>
        /// Prepares psb9k step 5 (vsel with sense). It mirrors step 4 but writes the offset to
        /// registers 736 and 737 (735 pre-incremented twice) and in non-demo mode requires external
        /// sense to be connected.
        /// </summary>
        private bool calibration_psb9k_initial_setup_for_vsel_sense_5()
        {
            bool bRes = true;
            try
            {
                GlobalVar.send_output_command(device_index, 0xff00);

                GlobalVar.set_config_mode(device_index, true);

                ushort cal_reg = 735;
                short wVSEL_Offset = 700;
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, ++cal_reg, wVSEL_Offset);
                GlobalVar.mDeviceInfo.write_one_calib_data_int16(device_index, ++cal_reg, wVSEL_Offset);

                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL0);
                bRes = GlobalVar.write_single_register(device_index, 0x6666, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL1);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL2);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL4);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL5);

                if (false == GlobalVar.boolDemoMode)
                {
                    bool bExt = GlobalVar.mDeviceInfo.getExternal_Sense(device_index);
                    // Returns false after a log line and a message when sense is missing; by then
                    // the output, config mode, offsets and control registers have already been
                    // set.
                    if (false == bExt)
                    {
                        Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_vsel_sense_5() external_sense is not connected!");
                        MessageBox.Show(GlobalVar.language_calib_please_connect_sense);
                        return false;
                    }
                }

                calibration_psb9k_scaler_step_size = 10;
                calibration_psb9k_vsel_offset = 700;

                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
                return true;
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_vsel_sense_5() exception!");
                return false;
            }
        }

        /// <summary>
        /// Prepares psb9k step 6 (csel for source operation). It switches the output on, enters
        /// config mode and writes the control registers, without any sense check. It then sets step
        /// size 10, offset 700 and step index 0; it returns nothing, so callers get no success
        /// result.
        /// </summary>
        private void calibration_psb9k_initial_setup_for_csel_ps_6()
        {
            bool bRes = true;
            try
            {
                GlobalVar.send_output_command(device_index, 0xff00);

                GlobalVar.set_config_mode(device_index, true);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL0);
                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL1);
                bRes = GlobalVar.write_single_register(device_index, 0xD0E4, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL2);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL4);
                bRes = GlobalVar.write_single_register(device_index, 0xD0E4, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL5);

                calibration_psb9k_scaler_step_size = 10;
                calibration_psb9k_csel_offset = 700;

                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_csel_ps_6() exception!");
            }
        }

        /// <summary>
        /// Sets coil 787 on (0xFF00) when enable is true and off (0) otherwise; the write result is
        /// not passed on.
        /// </summary>
        void calibration_psb_CSEL_Sink_enable(bool enable)
        {
            ushort ISmartUcSet = 0;
            bool bRes = true;
            if (enable) ISmartUcSet = 0xff00;
            bRes = GlobalVar.write_single_coil(device_index, ISmartUcSet, 787);
        }

        /// <summary>
        /// Prepares psb9k step 7 (csel for sink operation). It works like step 6 but enables the
        /// sink coil before writing a different set of control register values.
        /// </summary>
        private void calibration_psb9k_initial_setup_for_csel_el_7()
        {
            bool bRes = true;
            try
            {
                GlobalVar.send_output_command(device_index, 0xff00);

                GlobalVar.set_config_mode(device_index, true);
                // The sink coil is enabled after config mode and before the control registers are
                // written.
                calibration_psb_CSEL_Sink_enable(true);

                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL0);
                bRes = GlobalVar.write_single_register(device_index, 0xCCCC, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL1);
                
                bRes = GlobalVar.write_single_register(device_index, 0xD0E4, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL2);

                bRes = GlobalVar.write_single_register(device_index, 0x0000, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL4);

                bRes = GlobalVar.write_single_register(device_index, 0xD0E4, (ushort)GlobalVar.CALIBRATION_MOBUS_REG_CONTROL5);

                // Same step size, offset and starting step as step 6, so both csel variants begin
                // from identical counters.
                calibration_psb9k_scaler_step_size = 10;
                calibration_psb9k_csel_offset = 700;
                calibration_psb9k_step_index = 0;
                label_psb9k_step.Text = GlobalVar.language_general_step + " " + calibration_psb9k_step_index.ToString();
            }
            catch
            {
                Debug.WriteLine("### Calibration ### calibration_psb9k_initial_setup_for_csel_el_7() exception!");
            }
        }

    }
}
