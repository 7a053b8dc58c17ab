/*
 * Runs the battery simulator window's setup, reconfiguration, device preparation and shutdown, and
 * keeps its preset input boxes and controls in step with the remote and running state. Load reads
 * the ini settings, sets the UI culture, checks the license, shows the configuration dialog and
 * opens the device at device_index. It then refreshes the nominal values and input ranges that the
 * type settings, the safety register writes and the UI refresh all depend on. The configuration
 * menu repeats much of this with timer1 stopped. All of it shares GlobalVar, device_index, timer1
 * and the battery_simu_* fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace Easy_Power
{
    #region The Battery Simulator Main Form
    public partial class Battery_Simulator : Form
    {
        #region UI Interaction
        // Update preset by numeric up/down button clicking
        private void numericUpDown_preset_power_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            // The busy flag is a re-entry guard: the handler below can change control values,
            // which raises ValueChanged again, and the nested call returns at once. The early
            // return leaves the flag set, because the outer call owns it and clears it.
            try
            {
                if (battery_simu_numeric_value_change_busy)
                    return;
                battery_simu_numeric_value_change_busy = true;
                // Controls[1] of a NumericUpDown is its edit text box, so SelectionStart is the
                // caret position the user typed at. It is saved before the value is processed and
                // restored afterwards, so the caret does not jump.
                NumericUpDown numericUpDown = sender as NumericUpDown;
                TextBoxBase textBoxBase = numericUpDown.Controls[1] as TextBoxBase;
                battery_simu_numeric_caret_position = textBoxBase.SelectionStart;
                // Same steps as the sink handler below, but passes 11 to the shared handler, which
                // tells the two power boxes apart.
                battery_simu_numericUpDown_event_handler(11);
                // DecimalPlaces is reassigned to its own value before the caret is put back, so
                // that restoring the caret is the last change to the box.
                numericUpDown.DecimalPlaces = numericUpDown.DecimalPlaces;
                numericUpDown.Select(battery_simu_numeric_caret_position, 0);
                battery_simu_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### numericUpDown_preset_power_psb_sink_ValueChanged() exception!");
                // Clears the guard on any exception too; otherwise later value changes in either
                // power box would be ignored.
                battery_simu_numeric_value_change_busy = false;
            }
        }

        // Update preset by numeric up/down button clicking
        private void numericUpDown_preset_power_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (battery_simu_numeric_value_change_busy)
                    return;
                battery_simu_numeric_value_change_busy = true;
                NumericUpDown numericUpDown = sender as NumericUpDown;
                TextBoxBase textBoxBase = numericUpDown.Controls[1] as TextBoxBase;
                battery_simu_numeric_caret_position = textBoxBase.SelectionStart;
                // Source-side twin of the handler above; it differs only in passing 10 to the
                // shared handler.
                battery_simu_numericUpDown_event_handler(10);
                numericUpDown.DecimalPlaces = numericUpDown.DecimalPlaces;
                numericUpDown.Select(battery_simu_numeric_caret_position, 0);
                battery_simu_numeric_value_change_busy = false;
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### numericUpDown_preset_power_psb_source_ValueChanged() exception!");
                battery_simu_numeric_value_change_busy = false;
            }
        }

        // Set input mode by remote & status
        private void battery_simu_set_input_mode_by_remote_and_status()
        {
            try
            {
                // The voltage box is editable only when remote is on and the simulation is
                // stopped. The current and power boxes only need remote on, so they stay editable
                // during a run.
                bool PSB_mode = battery_simu_remote_on;
                bool EL_mode = battery_simu_remote_on;
                if (battery_simu_is_running)
                    PSB_mode = false;

                Color PSB_input_back_color, EL_input_back_color, PI_input_back_color;
                Color PSB_input_fore_color, EL_input_fore_color;
                // Default colours for remote off: each group of preset boxes gets its own
                // background with white text, marking them as read-only displays.
                PSB_input_back_color = ColorTranslator.FromHtml("#004DA3");
                EL_input_back_color = ColorTranslator.FromHtml("#C50000");
                PI_input_back_color = ColorTranslator.FromHtml("#00BE42");
                PSB_input_fore_color = Color.White;
                EL_input_fore_color = Color.White;
                // With remote on, the boxes switch to white with black text to show they can be
                // edited. While running, the voltage box returns to its read-only colours because
                // PSB_mode is false then.
                if (battery_simu_remote_on)
                {
                    PSB_input_back_color = Color.White;
                    EL_input_back_color = Color.White;
                    PI_input_back_color = Color.White;
                    PSB_input_fore_color = Color.Black;
                    EL_input_fore_color = Color.Black;
                    if (battery_simu_is_running)
                    {
                        PSB_input_back_color = ColorTranslator.FromHtml("#004DA3");
                        PSB_input_fore_color = Color.White;
                    }
                }

                ///////////
                numericUpDown_preset_voltage_psb.ReadOnly = !PSB_mode;
                numericUpDown_preset_current_psb_source.ReadOnly = !EL_mode;
                numericUpDown_preset_current_psb_sink.ReadOnly = !EL_mode;
                numericUpDown_preset_power_psb_source.ReadOnly = !EL_mode;
                numericUpDown_preset_power_psb_sink.ReadOnly = !EL_mode;

                // Controls[0] is the box's up/down button pair. Hiding it removes the spin buttons
                // along with the ReadOnly state. Toggling Visible off and on makes the control
                // redraw with the new layout.
                numericUpDown_preset_voltage_psb.Controls[0].Visible = PSB_mode;
                numericUpDown_preset_voltage_psb.Visible = false;
                numericUpDown_preset_voltage_psb.Visible = true;

                numericUpDown_preset_current_psb_source.Controls[0].Visible = EL_mode;
                numericUpDown_preset_current_psb_source.Visible = false;
                numericUpDown_preset_current_psb_source.Visible = true;

                numericUpDown_preset_current_psb_sink.Controls[0].Visible = EL_mode;
                numericUpDown_preset_current_psb_sink.Visible = false;
                numericUpDown_preset_current_psb_sink.Visible = true;

                numericUpDown_preset_power_psb_source.Controls[0].Visible = EL_mode;
                numericUpDown_preset_power_psb_source.Visible = false;
                numericUpDown_preset_power_psb_source.Visible = true;

                numericUpDown_preset_power_psb_sink.Controls[0].Visible = EL_mode;
                numericUpDown_preset_power_psb_sink.Visible = false;
                numericUpDown_preset_power_psb_sink.Visible = true;

                ///////////
                numericUpDown_preset_voltage_psb.BackColor = PSB_input_back_color;
                numericUpDown_preset_current_psb_source.BackColor = EL_input_back_color;
                numericUpDown_preset_current_psb_sink.BackColor = EL_input_back_color;
                // The power boxes use their own background colour but share the current boxes'
                // text colour.
                numericUpDown_preset_power_psb_source.BackColor = PI_input_back_color;
                numericUpDown_preset_power_psb_sink.BackColor = PI_input_back_color;

                numericUpDown_preset_voltage_psb.ForeColor = PSB_input_fore_color;
                numericUpDown_preset_current_psb_source.ForeColor = EL_input_fore_color;
                numericUpDown_preset_current_psb_sink.ForeColor = EL_input_fore_color;
                numericUpDown_preset_power_psb_source.ForeColor = EL_input_fore_color;
                numericUpDown_preset_power_psb_sink.ForeColor = EL_input_fore_color;
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_set_input_mode_by_remote_and_status() exception!");
            }
        }

        // Set start button enable status, when remote is on
        private void battery_simu_enable_ui_items_by_running_and_remote_status()
        {
            try
            {
                // While a run is in progress, the remote button, config load/save, the simulator
                // tab page and the menu are locked, so the device link and settings cannot change
                // mid-run.
                if (battery_simu_is_running)
                {
                    this.button_remote.Enabled = false;
                    this.checkBox_battery_simu_load_config.Enabled = false;
                    this.button_battery_simu_save_config.Enabled = false;
                    this.button_battery_simu_load_config.Enabled = false;
                    tabControl_battery_simu.TabPages[tabPage_name_battery_simu].Enabled = false;
                    this.menuStrip_battery.Enabled = false;
                }
                else
                {
                    this.button_remote.Enabled = true;
                    this.checkBox_battery_simu_load_config.Enabled = true;
                    this.button_battery_simu_save_config.Enabled = true;
                    this.button_battery_simu_load_config.Enabled = true;
                    tabControl_battery_simu.TabPages[tabPage_name_battery_simu].Enabled = true;
                    // The state label is reset to stopped only on this path. The running text is
                    // set elsewhere.
                    this.label_battery_simu_state.Text = GlobalVar.language_bs_simulation_state + ": " + GlobalVar.language_fg_stopped;
                    this.menuStrip_battery.Enabled = true;                
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_enable_ui_items_by_running_and_remote_status() exception!");
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The help PDF is opened with the shell's default viewer. If the file is missing,
                // this is only logged and the user sees nothing.
                string strPath = GlobalVar.USER_PUBLIC_DOC + "\\device_info\\battery_simulator_help.pdf";
                if (File.Exists(strPath))
                    Process.Start(strPath);
                else
                    Debug.WriteLine("### Bat Simu ### Help file does not exist!");
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### helpToolStripMenuItem_Click() exception!");
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About_FENDAREX about_A = new About_FENDAREX();
            // Shown modally; the returned result is not checked.
            DialogResult dkr = about_A.ShowDialog(); // about box
        }

        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The timer state and temperature unit are captured before the dialog, so the code
                // can tell afterwards whether polling was active and whether the unit changed.
                bool bTimerOld = timer1.Enabled;
                bool Old_T_unit_setting = GlobalVar.temperature_unit_degree_c;
                // --- check the other device windows should be closed ---
                if (my_Graph_Battery_Simu != null)
                {
                    MessageBox.Show(GlobalVar.language_main_close_others);
                    return;
                }
                // --- check some conditions for safe reconfiguration ---
                if (bTimerOld)
                {
                    timer1.Enabled = false;
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                }

                //
                if (mConfiguration_fendarex != null)
                {
                    mConfiguration_fendarex.ShowDialog();
                }
                else
                {
                    // Remembers whether the start picture was enabled, because the refresh calls
                    // below may change it; the original state is restored at the end.
                    bool bBatStartEnable = pictureBox_battery_simu_start.Enabled;
                    mConfiguration_fendarex = new Configuration_FENDAREX(false);
                    mConfiguration_fendarex.FormClosed += new FormClosedEventHandler(mConfiguration_fendarex_FormClosed);
                    mConfiguration_fendarex.ShowDialog();
                    // Close type 2 means demo: the device is not reopened, and the UI refresh
                    // below runs without device data.
                    if ((int)(GlobalVar.config_close_type) == 2)
                    {
                        Debug.WriteLine("### Bat Simu ### User config: BS should init with Demo");
                    }
                    else // device changed or cancelled
                    {
                        Debug.WriteLine("### Bat Simu ### User config: Connect_OK or Cancal");
                        // On any other close type (connected or cancelled), the device is
                        // reopened. If that fails, the device is closed, the header labels show
                        // the unconnected device info, polling restarts, and the rest of the
                        // refresh is skipped.
                        if (!GlobalVar.mDeviceInfo.openDevice(device_index)) // open for continue
                        {
                            GlobalVar.mDeviceInfo.closeDevice(device_index);
                            Debug.WriteLine("### Bat Simu ### Can not open device!");
                            mConfiguration_fendarex = null;
                            if (!GlobalVar.device_connect_ok)
                            {
                                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                                labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                            }
                            timer1.Enabled = true;
                            return;
                        }
                        // setIsShow(true) marks the device for data updates. The two reads then
                        // pull a full status and the preset/actual values before the UI refresh
                        // uses them.
                        GlobalVar.mDeviceInfo.setIsShow(device_index, true); // need update data from device
                        this.tabControl_battery_simu.Enabled = true;
                        GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                        GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                    }
                    // --- ui update when timer off ---
                    battery_simu_refresh_device_general_parameters();
                    timer1.Enabled = true;
                    mConfiguration_fendarex = null;
                    // Stored temperatures are converted only when the unit actually changed, so
                    // they are never converted twice.
                    if (Old_T_unit_setting != GlobalVar.temperature_unit_degree_c)
                        battery_simu_temperature_conversion(); // convert is only one time
                    battery_simu_update_strings_for_language_change();
                    battery_simu_refresh_ui_display();
                    battery_simu_refresh_device_setting();
                    battery_simu_refresh_terminal_ui_by_status();
                    // The log button text is rebuilt from the device's current logging state. The
                    // new dialog may have changed it, and the button text does not track it by
                    // itself.
                    SeqLogParameter logPara = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);
                    logging_is_running = logPara.log_is_running;
                    if (logging_is_running)
                        this.button_start_log.Text = GlobalVar.language_log_stop;
                    else
                        this.button_start_log.Text = GlobalVar.language_log_start;
                    pictureBox_battery_simu_start.Enabled = bBatStartEnable;
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### configurationToolStripMenuItem_Click() exception!");
            }
        }

        // actions need be done with Load() or if changed device
        private void battery_simu_refresh_device_general_parameters()
        {
            try
            {
                // --- query device ---
                DeviceSupportFlag support_flags = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                // Copies the device's support flags into fields. Later code checks them instead of
                // querying the device again; for example, resistance support gates the coil write
                // in battery_simu_set_UIR_enable.
                battery_simu_resistance_support = support_flags.resistance;
                battery_simu_master_slave_adv_support = support_flags.master_slave_advance;
                battery_simu_device_10000_support = support_flags.device_10k;
                battery_simu_limit_support = support_flags.limit;
                battery_simu_psb_negative_support = support_flags.psb_negative;
                //
                battery_simu_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                battery_simu_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                battery_simu_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                // 110% of nominal: a 40 A device gives 44 A, which later caps the cutoff/OCP
                // current, and 110% of nominal power is written as a power limit during device
                // initialization.
                battery_simu_nominal_current_110 = battery_simu_nominal_current * 110.0f / 100.0f;
                battery_simu_nominal_power_110 = battery_simu_nominal_power * 110.0f / 100.0f;

                checkBox_battery_simu_load_config.Checked = GlobalVar.load_config_when_start_fendarex;

                // --- input range setting ---
                float Umin = 0.0f;
                float Umax = 0.0f;
                float Imin = 0.0f;
                float Imax = 0.0f;
                float Pmax = 0.0f;
                float Rmax = 0.0f;
                // With limit support, the preset boxes take the device's reported limits, and
                // source and sink current have separate ranges. Power boxes get only maxima here;
                // their minimum is left as it was.
                if (battery_simu_limit_support)
                {
                    Umin = GlobalVar.mDeviceInfo.getUmin(device_index);
                    Umax = GlobalVar.mDeviceInfo.getUmax(device_index);
                    Imin = GlobalVar.mDeviceInfo.getImin(device_index);
                    Imax = GlobalVar.mDeviceInfo.getImax(device_index);
                    Pmax = GlobalVar.mDeviceInfo.getPmax(device_index);
                    Rmax = GlobalVar.mDeviceInfo.getRmax(device_index);
                    float Imin_S = GlobalVar.mDeviceInfo.getImin_sink(device_index);
                    float Imax_S = GlobalVar.mDeviceInfo.getImax_sink(device_index);
                    float Pmax_S = GlobalVar.mDeviceInfo.getPmax_sink(device_index);
                    float Rmax_S = GlobalVar.mDeviceInfo.getRmax_sink(device_index);

                    numericUpDown_preset_voltage_psb.Maximum = (decimal)Umax;
                    numericUpDown_preset_voltage_psb.Minimum = (decimal)Umin;
                    //
                    numericUpDown_preset_current_psb_source.Maximum = (decimal)Imax;
                    numericUpDown_preset_current_psb_source.Minimum = (decimal)Imin;
                    //
                    numericUpDown_preset_current_psb_sink.Maximum = (decimal)Imax_S;
                    numericUpDown_preset_current_psb_sink.Minimum = (decimal)Imin_S;
                    //
                    numericUpDown_preset_power_psb_source.Maximum = (decimal)Pmax;
                    numericUpDown_preset_power_psb_sink.Maximum = (decimal)Pmax_S;
                }
                else
                {
                    // Without limit support, each maximum is 102% of nominal, e.g. 60 V gives
                    // 61.2. Minimums are not touched on this path.
                    numericUpDown_preset_voltage_psb.Maximum = (decimal)(battery_simu_nominal_voltage * 102.0f / 100.0f);
                    numericUpDown_preset_current_psb_source.Maximum = (decimal)(battery_simu_nominal_current * 102.0f / 100.0f);
                    numericUpDown_preset_current_psb_sink.Maximum = (decimal)(battery_simu_nominal_current * 102.0f / 100.0f);
                    numericUpDown_preset_power_psb_source.Maximum = (decimal)(battery_simu_nominal_power * 102.0f / 100.0f);
                    numericUpDown_preset_power_psb_sink.Maximum = (decimal)(battery_simu_nominal_power * 102.0f / 100.0f);
                }

                // The dialog is only a warning; loading continues on a device without negative
                // (sink) support.
                if (!battery_simu_psb_negative_support)
                    MessageBox.Show(GlobalVar.language_bs_not_psb_device);

                // --- decimal points ---
                // --- V A W Rv Aii Vav decimal ---
                decimal_point_voltage = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Voltage, battery_simu_nominal_voltage);
                decimal_point_current = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Current, battery_simu_nominal_current);
                decimal_point_power = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Power, battery_simu_nominal_power);
                //
                numericUpDown_preset_voltage_psb.DecimalPlaces = decimal_point_voltage;
                numericUpDown_preset_current_psb_source.DecimalPlaces = decimal_point_current;
                numericUpDown_preset_current_psb_sink.DecimalPlaces = decimal_point_current;
                numericUpDown_preset_power_psb_source.DecimalPlaces = decimal_point_power;
                numericUpDown_preset_power_psb_sink.DecimalPlaces = decimal_point_power;
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_refresh_device_parameters() exception!");
            }
        }

        private void battery_simu_update_strings_for_language_change()
        {
            try
            {
                // The state of charge value is re-formatted with the current decimal settings and
                // joined with the translated label.
                string texts = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Capacity, 0.0f, battery_simu_soc_from_dll);
                label_battery_simu_current_soc_percent_number.Text = GlobalVar.language_bs_battery_soc + ": " + texts + " %";
                label_battery_simu_state.Text = GlobalVar.language_bs_simulation_state + ": " + GlobalVar.language_fg_stopped;
                // reload battery types
                comboBox_battery_simu_type.Items[0] = GlobalVar.language_bs_lithium_battery;
                comboBox_battery_simu_type.Items[1] = GlobalVar.language_bs_lead_acid_battery;
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_update_strings_for_language_change() exception!");
            }
        }

        #endregion
        // device info dialog closed invoke this
        private void mConfiguration_fendarex_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs each time the configuration dialog closes, both on load and from the menu.
                // The fast simulation panel is shown only in test mode.
                if (GlobalVar.battery_simu_test_mode)
                {
                    panel_fast_simulation.Enabled = true;
                    panel_fast_simulation.Visible = true;
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### mConfiguration_fendarex_FormClosed() exception!");
            }
        }

        private void Battery_Simulator_Load(object sender, EventArgs e)
        {
            try
            {
                // --- read device type list ---
                iniReader_device = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\deviceclass.ini"); // from public doc
                // Class ids and infos are read as parallel arrays from the CLASSES section. The
                // loops below split each info entry on ';' and take field 0 as the name and field
                // 5 as the support string.
                iniReader_device.GetAllKeyValues("CLASSES", out GlobalVar.ClassId, out GlobalVar.ClassInfo);
                iniReader_ini = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                // device selected with auto load or not
                GlobalVar.load_config_when_start_fendarex = iniReader_ini.Read("SETUP", "LOAD_WHEN_START").Equals("1");
                // config path
                GlobalVar.fendarex_config_path = iniReader_ini.Read("SETUP", "CONFIG_PATH");
                // trial license path
                GlobalVar.trial_license_path = iniReader_ini.Read("SETUP", "TRIAL_PATH");
                // assignment after readIni to avoid exception
                // class_id, class_info, number of device in configure

                string tmp = null;
                string[] ss = new string[5];
                GlobalVar.ClassInfo_Name = new string[GlobalVar.ClassId.Length];
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    tmp = GlobalVar.ClassInfo[i];
                    ss = tmp.Split(new char[] { ';' });
                    GlobalVar.ClassInfo_Name[i] = ss[0];
                }
                GlobalVar.ClassInfo_Support = new string[GlobalVar.ClassId.Length];
                for (int j = 0; j < GlobalVar.ClassId.Length; j++)
                {
                    tmp = GlobalVar.ClassInfo[j];
                    ss = tmp.Split(new char[] { ';' });
                    GlobalVar.ClassInfo_Support[j] = ss[5];
                }
                // when get_nominal_spec() of global_var called
                GlobalVar.set_decimal_and_separator_symbol();

                // --- language setup from ini ---
                try
                {
                    string strLanguage = iniReader_ini.Read("SETUP", "LANGUAGE");
                    GlobalVar.enumLanguage = Convert.ToInt32(strLanguage);
                }
                catch
                {
                    Debug.WriteLine("### Bat Simu ### Read language setting exception!");
                }
                // Values 0 to 3 select English, simplified Chinese, German and Russian. Any other
                // value falls back to English and is logged.
                switch (GlobalVar.enumLanguage)
                {
                    case 0:
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En");
                        break;
                    case 1:
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("zh-Hans");
                        break;
                    case 2:
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("De");
                        break;
                    case 3:
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Ru");
                        break;
                    default:
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En");
                        Debug.WriteLine("### Bat Simu ### Language setting error!");
                        break;
                }
                // load translations
                GlobalVar.read_translation_strings();

                // ---  detect dongle here ---
                battery_simu_detect_dongle_and_type();

                // --- defined the form before open the device ---
                mConfiguration_fendarex = new Configuration_FENDAREX(true);
                mConfiguration_fendarex.FormClosed += new FormClosedEventHandler(mConfiguration_fendarex_FormClosed);
                mConfiguration_fendarex.ShowDialog();
                // Close type 2 starts in demo without opening a device. Type 1 opens it, and
                // failure ends loading early with polling started. Type 0 closes the form. Any
                // other value falls through to the refresh without opening a device.
                if ((int)(GlobalVar.config_close_type) == 2)
                {
                    // Start As Demo
                }
                else if ((int)(GlobalVar.config_close_type) == 1)
                {
                    // do open device
                    if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                    {
                        GlobalVar.mDeviceInfo.closeDevice(device_index);
                        Debug.WriteLine("### Bat Simu ### Can not open device!");
                        mConfiguration_fendarex = null;
                        if (!GlobalVar.device_connect_ok)
                        {
                            labDevice.Text = GlobalVar.get_header_device_info(device_index);
                            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                        }
                        timer1.Enabled = true;
                        return;
                    }

                    // update device parameters
                    GlobalVar.mDeviceInfo.setIsShow(device_index, true); // need update data from device
                    this.tabControl_battery_simu.Enabled = true;
                    GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                }
                else if (GlobalVar.config_close_type == 0)
                {
                    Close();
                    return;
                }

                // --- ui update when timer off ---
                battery_simu_refresh_device_general_parameters();
                // after refresh, some set
                if (battery_simu_license_ok)
                    battery_simu_refresh_ui_and_settings_when_type_switching();

                // --- device open then connect, then update values from device ---
                timer1.Enabled = true; // tick work on UpdateDeviceParameters()
                mConfiguration_fendarex = null;

                // --- load config if use config auto load when open fendarex ---
                if ((GlobalVar.fendarex_config_path != "") && (GlobalVar.load_config_when_start_fendarex == true))
                    battery_simu_config_load();

                // update strings
                battery_simu_update_strings_for_language_change();
                battery_simu_refresh_ui_display();
                battery_simu_refresh_device_setting();
                // default temp value
                battery_simu_initial_temp = GlobalVar.temperature_default;
                battery_simu_ambient_temp = GlobalVar.temperature_default;
                // -- create stop watch
                battery_simu_stopWatch = new System.Diagnostics.Stopwatch();

                // -- Initiallize the OCP setting as switch-over current, may be changed by V ranges config ---
                battery_simu_cutoff_current = battery_simu_nominal_current_110;
                //
                if (GlobalVar.device_connect_ok)
                    battery_simu_device_initialization();
                // --- seq logging
                update_logging_button_and_status();
                // --- set on/off ---
                this.pictureBox_on_green.BringToFront();
                // The red off picture is brought to front last, so it ends up on top and the
                // window opens showing off.
                this.pictureBox_off_red.BringToFront();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### Battery_Simulator_Load() exception!");
            }
        }

        private void battery_simu_detect_dongle_and_type()
        {
            try
            {
                // A failed first license check is retried once after 50 ms. Only when both
                // attempts fail is the user told. Loading continues either way, with
                // battery_simu_license_ok left false.
                battery_simu_license_ok = battery_simulation_dongle();
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### First: battery_simu_license_ok = {0}", battery_simu_license_ok);

                // wait a few of ms, try again
                if (!battery_simu_license_ok)
                {
                    System.Threading.Thread.Sleep(50);
                    battery_simu_license_ok = battery_simulation_dongle();
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Second: battery_simu_license_ok = {0}", battery_simu_license_ok);

                    if (!battery_simu_license_ok)
                        MessageBox.Show(GlobalVar.language_bs_license_not_valid);
                }

                if (battery_simu_license_ok)
                {
                    try
                    {
                        // If this throws, battery_simu_dongle_support_battery_type keeps its
                        // earlier value, and the switch below uses that.
                        battery_simu_dongle_support_battery_type = battery_available_types();
                    }
                    catch
                    {
                        System.Diagnostics.Debug.WriteLine("### Bat Simu ### !!! battery_available_types() exception !!!");
                    }

                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### dongle_support_battery_type = {0}", battery_simu_dongle_support_battery_type);

                    // set index with UI items number, defined byte value
                    switch (battery_simu_dongle_support_battery_type)
                    {
                        case 0:
                        case 64:
                            battery_simu_battery_type = 1; // Li default
                            this.comboBox_battery_simu_type.Enabled = true;
                            break;
                        case 1:
                        case 2:
                            battery_simu_battery_type = battery_simu_dongle_support_battery_type; // fixed by dongle
                            this.comboBox_battery_simu_type.Enabled = false;
                            break;
                        default:
                            System.Diagnostics.Debug.WriteLine("### Bat Simu ### dongle battery type error 1");
                            break;
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_detect_dongle_and_type() exception!");
            }
        }

        // reset device for safety
        private void battery_simu_device_initialization()
        {
            bool bRet = true;
            ushort percentVaule = 0;
            try
            {
                // Sends 0xFF00 through send_remote_command first; the preset and limit register
                // writes follow it.
                GlobalVar.send_remote_command(device_index, 0xFF00);
                battery_simu_set_UIR_enable(false); // default off
                // The current preset is set to the full nominal current, i.e. the nominal value
                // scaled against itself. The same value goes to registers 501 and 499, and the
                // power preset later goes to 502 and 498, so both directions start at nominal.
                percentVaule = GlobalVar.RealValueToPercentValue(battery_simu_nominal_current, battery_simu_nominal_current);
                bRet = GlobalVar.write_single_register(device_index, percentVaule, 501);
                // A failed write is only logged. The remaining writes still run, so one bad reply
                // does not leave the other settings unset.
                if (!bRet)
                    Debug.WriteLine("### Bat Simu ### Send CMD MOD_ADDR_SET_CUR error!");
                bRet = GlobalVar.write_single_register(device_index, percentVaule, 499);
                if (!bRet)
                    Debug.WriteLine("### Bat Simu ### Send CMD MOD_ADDR_SET_CUR_SINK error!");
                // Records nominal current as the last sent preset for both sides, so later preset
                // changes are compared against what was just written.
                battery_simu_previous_preset_current_ps = battery_simu_nominal_current;
                battery_simu_previous_preset_current_el = battery_simu_nominal_current;
                percentVaule = GlobalVar.RealValueToPercentValue(battery_simu_nominal_power, battery_simu_nominal_power);
                bRet = GlobalVar.write_single_register(device_index, percentVaule, 502);
                if (!bRet)
                    Debug.WriteLine("### Bat Simu ### Send CMD MOD_ADDR_SET_POW error!");
                bRet = GlobalVar.write_single_register(device_index, percentVaule, 498);
                if (!bRet)
                    Debug.WriteLine("### Bat Simu ### Send CMD MOD_ADDR_SET_POW_SINK error!");
                // --- set cutoff current as OCP --- for clear error state
                battery_simu_set_cutoff_current_as_ocp();

                // 110% of nominal power, scaled against nominal power, goes to registers 556 and
                // 570, set after the cutoff current so that both current and power have limits.
                percentVaule = GlobalVar.RealValueToPercentValue(battery_simu_nominal_power_110, battery_simu_nominal_power);
                bRet = GlobalVar.write_single_register(device_index, percentVaule, 556);
                if (!bRet)
                    Debug.WriteLine("### Bat Simu ### Send CMD MOD_ADDR_OPP error!");
                bRet = GlobalVar.write_single_register(device_index, percentVaule, 570);
                if (!bRet)
                    Debug.WriteLine("### Bat Simu ### Send CMD MOD_ADDR_OPP_SINK error!");
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_device_initialization() exception!");
            }
        }

        // for over current protection
        private void battery_simu_set_cutoff_current_as_ocp()
        {
            bool bCmdOk = true;
            ushort percentVaule = 0;
            // Works on a local copy, so clamping does not change the battery_simu_cutoff_current
            // field.
            float cutoff = battery_simu_cutoff_current;
            try
            {
                // Caps the value at 110% of nominal: with 40 A nominal, a 50 A cutoff is sent as
                // 44 A, and 30 A is sent unchanged.
                if (cutoff > battery_simu_nominal_current_110)
                    cutoff = battery_simu_nominal_current_110; // maximum is nominal 110%
                percentVaule = GlobalVar.RealValueToPercentValue(cutoff, battery_simu_nominal_current); // ocp = i_switch_over
                // The same scaled value goes to registers 553 and 569. Each failed reply is logged
                // and the next write still runs.
                bCmdOk = GlobalVar.write_single_register(device_index, percentVaule, 553);
                if (!bCmdOk)
                    Debug.WriteLine("### Bat Simu ### battery_simu_set_cutoff_current_as_ocp() CMD OCP error!");
                bCmdOk = GlobalVar.write_single_register(device_index, percentVaule, 569);
                if (!bCmdOk)
                    Debug.WriteLine("### Bat Simu ### battery_simu_set_cutoff_current_as_ocp() CMD OCP sink error!");
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_set_cutoff_current_as_ocp() exception!");
            }
        }

        // set UIR enable or disable - coil protocol
        private void battery_simu_set_UIR_enable(bool enable)
        {
            ushort targetValue = 0;
            // Without resistance support, nothing is written and battery_simu_op_mode is left
            // unchanged.
            if (battery_simu_resistance_support)
            {
                if (enable)
                    targetValue = (ushort)(0xFF00);
                else
                    targetValue = (ushort)(0);
                // write enable
                bool replyOk = GlobalVar.write_single_coil(device_index, targetValue, 409);
                if (!replyOk)
                    Debug.WriteLine("### Bat Simu ### battery_simu_set_UIR_enable() reply error!");
                else
                {
                    // battery_simu_op_mode is updated only after a successful reply, so it
                    // reflects what the device accepted rather than what was requested.
                    if (enable)
                        battery_simu_op_mode = true;
                    else
                        battery_simu_op_mode = false;
                }
            }
        }

        private void Battery_Simulator_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Demo or unconnected sessions close without saving the config or closing a
                // device.
                if (GlobalVar.boolDemoMode) // never connect or demo
                    return;
                if (!GlobalVar.device_connect_ok)
                    return;
                // Closing during a run is cancelled, so the user must stop the simulation first.
                if (battery_simu_is_running)
                {
                    MessageBox.Show(GlobalVar.language_bs_stop_then_close);
                    e.Cancel = true;
                    return; // don't close
                }

                // A detected disconnect is only logged; the save and device close below still run.
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    Debug.WriteLine("### Bat Simu ### Device is disconnected when closing winform!");
                }
                // --- try to save config before close ----
                if (File.Exists(GlobalVar.fendarex_config_path) && GlobalVar.load_config_when_start_fendarex)
                {
                    battery_simu_write_config_path_to_cmd_ini();
                    battery_simu_write_setting_to_config_file();
                }

                // setIsShow(false) is called before closeDevice, stopping data updates before the
                // device is closed. The graph window is closed last because it depends on this
                // window's device.
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                if (my_Graph_Battery_Simu != null)
                    my_Graph_Battery_Simu.Close();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### Bat Simu_FormClosing() exception!");
            }
        }
        
        private void comboBox_battery_simu_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selections made before the first timer tick has finished are ignored, so that
                // setup cannot trigger a type switch.
                if (timer1_first_tick)
                {
                    Debug.WriteLine("### Bat Simu ### type_SelectedIndexChanged() timer1_first_tick is not done. Ignored!");
                    return;
                }
                    
                //
                if ((comboBox_battery_simu_type.SelectedIndex + 1) == battery_simu_battery_type)
                {
                    Debug.WriteLine("### Bat Simu ### Index is the same. Maybe triggered by language changed. Ignored!");
                    return;
                }
                //
                battery_simu_battery_type = comboBox_battery_simu_type.SelectedIndex + 1;
                // --- do other tasks ---
                battery_simu_refresh_ui_and_settings_when_type_switching();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### comboBox_battery_simu_type_SelectedIndexChanged() exception!");
            }
        }

        private void battery_simu_refresh_ui_and_settings_when_type_switching()
        {
            try
            {
                // --- type related settings ---
                battery_simu_reset_type_related_parameters();
                // --- refresh ui --
                battery_simu_refresh_ui_display();
                // -- refresh device settings, if connected ---
                battery_simu_refresh_device_setting();
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_refresh_ui_and_settings_when_type_switching() exception!");
            }
        }

        private void battery_simu_reset_type_related_parameters()
        {
            try
            {
                // --- different type related parameters ---
                switch (battery_simu_battery_type)
                {
                    case 1: // Li ion
                        {
                            battery_simu_capacity = 40.0f;
                            battery_simu_cutoff_lower = 2.75f;
                            battery_simu_cutoff_upper = 4.20f;
                            battery_simu_internal_resistance = 1000.0f; // for ncell
                            battery_simu_charge_current_max = 80.0f;
                            battery_simu_discharge_current_max = 200.0f;
                        }
                        break;
                    case 2: // Pb acid
                        {
                            battery_simu_capacity = 70.0f;
                            battery_simu_cutoff_lower = 10.5f;
                            battery_simu_cutoff_upper = 16.0f; // float charging
                            battery_simu_internal_resistance = 3000.0f;
                            battery_simu_charge_current_max = 30.0f;
                            battery_simu_discharge_current_max = 140.0f;
                        }
                        break;
                    default:
                        Debug.WriteLine("### Bat Simu ### battery_simu_reset_type_related_parameters() type error!");
                        break;
                }

                // error message
                if (GlobalVar.device_connect_ok)
                {
                    // The upper cutoff voltage of the whole series string is checked against the
                    // device's nominal voltage. For example, 15 lithium cells at 4.20 V give 63 V,
                    // which is above a 60 V device and triggers the warning. The check runs only
                    // when connected and the upper cutoff is enabled.
                    float temp_nominal = battery_simu_series_number * battery_simu_cutoff_upper;
                    if (battery_simu_cutoff_upper_enable && (temp_nominal > battery_simu_nominal_voltage))
                        MessageBox.Show(GlobalVar.language_bs_upper_cutoff_nominal_error);
                }
            }
            catch
            {
                Debug.WriteLine("### Bat Simu ### battery_simu_reset_type_related_parameters() exception!");
            }
        }
 
        private void textBox_battery_simu_initial_temp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // not control && not digital && not '.' && not ',' && not '-'
            if ((!Char.IsControl(e.KeyChar)) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.') && (e.KeyChar != ',') && (e.KeyChar != '-'))
            {
                e.Handled = true; // not accept
            }
        }

        private void textBox_battery_simu_initial_temp_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the value right away without the system beep. Leave also applies it,
            // so a value may be applied both on Enter and when focus then moves away.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // not accept
                e.SuppressKeyPress = true; // with true, remove the buzz sound
                // | move the code from leave to here, avoid conflict
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Initial_temp);
            }
        }

        private void textBox_battery_simu_initial_temp_Leave(object sender, EventArgs e)
        {
            // Applying on Leave means an edited value takes effect even if the user tabs or clicks
            // away without pressing Enter.
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Initial_temp);
        }

        private void textBox_battery_simu_ambient_temp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // not accept
                e.SuppressKeyPress = true; // with true, remove the buzz sound
                // | move the code from leave to here, avoid conflict
                battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Ambient_temp);
            }
        }

        private void textBox_battery_simu_ambient_temp_Leave(object sender, EventArgs e)
        {
            battery_simu_set_user_input(GlobalVar.BatterySimuUserInputType.Ambient_temp);
        }

        private void textBox_battery_simu_time_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Like the temperature filter but without '-', so the time text box cannot receive a
            // negative sign from the keyboard.
            if ((!Char.IsControl(e.KeyChar)) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.') && (e.KeyChar != ','))
                e.Handled = true; // not accept
        }
    }
    #endregion
}
