using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using Infralution.Localization;

namespace Easy_Power
{
    public class PID_Regulator : Form
    {
        /// <summary>
        /// Reader for deviceclass.ini; PID_Regulator_Load uses it once to fill GlobalVar.ClassId
        /// and GlobalVar.ClassInfo from the CLASSES section.
        /// </summary>
        INIHelper iniReader_device = null;
        /// <summary>
        /// Reader for cmd.ini; PID_Regulator_Load takes LOAD_WHEN_START, CONFIG_PATH, TRIAL_PATH
        /// and LANGUAGE from its SETUP section.
        /// </summary>
        INIHelper iniReader_ini = null;
        /// <summary>
        /// Replaced by a new reader on every call to pid_read_setting_from_config_file, so it
        /// always points at the file most recently chosen for loading.
        /// </summary>
        INIHelper iniReader_config = null;
        /// <summary>
        /// Reader for pi_config.ini; its VARIANT section fills GlobalVar.PI_Config_VariantId and
        /// GlobalVar.PI_Config_Setting during load.
        /// </summary>
        INIHelper iniReader_pi_config = null;
        /// <summary>
        /// Kept as a field so mainLicenseCompleteEvent can close the license dialog that
        /// show_license_winform opened.
        /// </summary>
        License_Main mLicense_Main = null;

        /// <summary>
        /// Index of the device this window serves; every GlobalVar and mDeviceInfo call passes it,
        /// and the constructor sets it right after InitializeComponent.
        /// </summary>
        int device_index = 0;
        /// <summary>
        /// Copied from the device's DeviceSupportFlag in pid_refresh_setting_for_connected_device;
        /// while false, pid_set_UIR_enable sends nothing.
        /// </summary>
        bool pid_resistance_support = false;
        /// <summary>
        /// When true, each timer tick reads master/slave enable and mode and watches for slave
        /// count changes; when false, the master/slave label shows "N/A".
        /// </summary>
        bool pid_master_slave_adv_support = false;
        /// <summary>
        /// Each *_previous field holds the value seen on the last completed timer tick.
        /// pid_refresh_ui_by_status_change compares current against previous, and timer1_Tick
        /// copies current over previous only after that comparison, so a change is acted on exactly
        /// once.
        /// </summary>
        bool pid_op_mode_previous = false;
        /// <summary>
        /// Nominal ratings read in pid_refresh_device_general_parameters; preset values are sent as
        /// percentages of these, so they must be loaded before any setpoint is written.
        /// </summary>
        float pid_nominal_voltage = 0.0f;
        float pid_nominal_current = 0.0f;
        float pid_nominal_power = 0.0f;
        /// <summary>
        /// 110 percent of nominal, e.g. 20 A nominal gives 22 A. The power copy is written to the
        /// registers logged as OPP and OPP_SINK, and the current copy caps the Cutoff_current
        /// check.
        /// </summary>
        float pid_nominal_current_110 = 0.0f;
        float pid_nominal_power_110 = 0.0f;
        /// <summary>
        /// True until the first timer tick has run its one-time UI setup.
        /// </summary>
        bool timer1_first_tick = true;
        /// <summary>
        /// Operation mode flag from the device; true selects the UIR label text and false the UIP
        /// text.
        /// </summary>
        bool pid_op_mode = false;
        bool pid_remote_on = false;
        bool pid_remote_on_previous = false;
        /// <summary>
        /// Device state word; the timer and the on/off handler test it against a fixed mask to
        /// decide whether an alarm acknowledgement is due.
        /// </summary>
        uint pid_device_state = 0;
        uint pid_device_state_previous = 0;
        /// <summary>
        /// Caret index inside the numeric box being edited. pid_numericUpDown_event_handler uses it
        /// to pick the digit a spin step changes and may move it; the ValueChanged handlers restore
        /// it afterwards.
        /// </summary>
        int pid_numeric_caret_position = 0;
        /// <summary>
        /// Setpoint chosen by pid_numericUpDown_event_handler and read by textbox_send_command; it
        /// is the only channel between them.
        /// </summary>
        decimal pid_numeric_next_value = 0;
        /// <summary>
        /// Re-entry guard shared by the five ValueChanged handlers, so a value change made while
        /// one handler runs does not start another round of sending.
        /// </summary>
        bool pid_numeric_value_change_busy = false;
        bool pid_ms_enable = false;
        bool pid_ms_enable_previous = false;
        bool pid_ms_mode = false;
        bool pid_ms_mode_previous = false;
        /// <summary>
        /// Configuration dialog. Load creates it, and pid_refresh_setting_for_connected_device sets
        /// it back to null, so the menu handler normally takes the branch that builds a new one.
        /// </summary>
        Configuration_PID mConfiguration_pid = null;
        /// <summary>
        /// Access mode from the device; mode 1 disables the remote button, and leaving mode 1
        /// enables it again.
        /// </summary>
        int pid_accessMode_previous = 0;
        int pid_accessMode = 0;
        /// <summary>
        /// Copied from the support structure's psb_negative flag when device settings are
        /// refreshed.
        /// </summary>
        bool pid_psb_negative_support = true;
        /// <summary>
        /// Gate for the second state word and for the whole P/I configuration; without it the P/I
        /// group stays disabled and a warning is shown.
        /// </summary>
        bool pid_device_10000_support = false;
        /// <summary>
        /// Chooses the numeric box ranges: device limits when true, 102 percent of nominal when
        /// false.
        /// </summary>
        bool pid_limit_support = false;
        /// <summary>
        /// Second device state word, read only when pid_device_10000_support is set; a non-zero
        /// result from masking with 3 may lead to an alarm display.
        /// </summary>
        uint pid_device_state_2 = 0;
        uint pid_device_state_2_previous = 0;
        /// <summary>
        /// Last classification of a numeric box change (up click, down click or typed text). Kept
        /// as a field, so a case that matches no rule reuses the previous type.
        /// </summary>
        GlobalVar.Up_Down_Event_Type pid_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
        
        /// <summary>
        /// Variant id reported by the device. A loaded config file must carry the same Variant_Id,
        /// and the non-V3 register address is derived from it.
        /// </summary>
        ushort pid_config_variant_id = 0;
        /// <summary>
        /// Start register of the variant block: 0xE100 when the KE firmware string contains "V3.",
        /// otherwise 55000 + id × 20. For example, id 2 gives 55040. The P/I write goes back to the
        /// same address.
        /// </summary>
        ushort pid_config_variant_address = 0;
        uint pid_config_scale_p_uint = 0;
        uint pid_config_value_p_uint = 0;
        uint pid_config_min_p_uint = 0;
        /// <summary>
        /// Raw defaults; button_reset_Click sends these and moves the track bars back to them.
        /// </summary>
        uint pid_config_default_p_uint = 0;
        /// <summary>
        /// Raw limits, used as the track bar range and as the inclusive bounds in
        /// pid_check_config_input.
        /// </summary>
        uint pid_config_max_p_uint = 0;
        uint pid_config_scale_i_uint = 0;
        uint pid_config_value_i_uint = 0;
        uint pid_config_min_i_uint = 0;
        uint pid_config_default_i_uint = 0;
        uint pid_config_max_i_uint = 0;
        float pid_config_value_p_f = 0.0f;
        float pid_config_max_p_f = 0.0f;
        float pid_config_min_p_f = 0.0f;
        float pid_config_value_i_f = 0.0f;
        float pid_config_max_i_f = 0.0f;
        float pid_config_min_i_f = 0.0f;
        float pid_config_value_p_round = 0.0f;
        float pid_config_max_p_round = 0.0f;
        float pid_config_min_p_round = 0.0f;
        float pid_config_value_i_round = 0.0f;
        float pid_config_max_i_round = 0.0f;
        float pid_config_min_i_round = 0.0f;
        byte[] pid_config_variant_data_array = new byte[40];

        /// <summary>
        /// Tooltip shown on hover over the emergency button.
        /// </summary>
        ToolTip tt_emergency = new ToolTip();

        //-------- Select decimal place for input --------         
        int decimal_point_voltage = 2;
        int decimal_point_current = 2;
        int decimal_point_power = 2;

        /// <summary>
        /// Builds the controls and wires their events first, then stores the device index. Device
        /// work waits for the Load event.
        /// </summary>
        public PID_Regulator(int index)
        {
            InitializeComponent();

            device_index = index;
        }   // public PID_Regulator(int index)

        /// <summary>
        /// Stores GlobalVar.pi_config_path as CONFIG_PATH in cmd.ini so PID_Regulator_Load can find
        /// the same file next time; any exception is only logged.
        /// </summary>
        private void pid_write_config_path_to_cmd_ini()
        {
            try
            {
                INIHelper iniHelper = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");
                iniHelper.Write("SETUP", "CONFIG_PATH", GlobalVar.pi_config_path);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_write_config_path_to_cmd_ini() exception!");
            }
        }   // private void pid_write_config_path_to_cmd_ini()

        private void pid_write_setting_to_config_file()
        {
            try
            {
                using (TextWriter txt_writer = new StreamWriter(GlobalVar.pi_config_path))
                {
                    string config_base = "[Pi_Config]";
                    string config_var = "Variant_Id=" + pid_config_variant_id.ToString();
                    string config_p = "Config_P=" + pid_config_value_p_uint.ToString();
                    string config_i = "Config_I=" + pid_config_value_i_uint.ToString();

                    txt_writer.WriteLine(config_base);
                    txt_writer.WriteLine(config_var);
                    txt_writer.WriteLine(config_p);
                    txt_writer.WriteLine(config_i);
                    txt_writer.Close();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_write_setting_to_config_file() exception!");
            }
        }   // private void pid_write_setting_to_config_file()

        /// <summary>
        /// Validates a loaded config in a fixed order: variant id, then P, then I. The first
        /// failure shows one message and returns false, so later checks are skipped. Bounds are
        /// inclusive: with P limits 10..50, P 50 passes and P 51 fails.
        /// </summary>
        private bool pid_check_config_input(uint config_variant_id, uint config_p, uint config_i) 
        {
            try
            {
                bool result = true;

                if (config_variant_id != pid_config_variant_id)
                {
                    result = false;
                    System.Diagnostics.Debug.WriteLine("### PID ### config variant id = {0}, device variant id = {1}", config_variant_id, pid_config_variant_id);
                    MessageBox.Show("Variant ID error in the config file!");
                }
                else if ( (config_p > pid_config_max_p_uint) || (config_p < pid_config_min_p_uint) )
                {
                    result = false;
                    System.Diagnostics.Debug.WriteLine("### PID ### Config P out of range! P min : 0x{0:X}, P max 0x{1:X}, P config 0x{2:X}",
                        pid_config_min_p_uint, pid_config_max_p_uint, config_p);
                    MessageBox.Show("Regulator P value in the config file is out of range!");
                }
                else if ( (config_i > pid_config_max_i_uint) || (config_i < pid_config_min_i_uint) )
                {
                    result = false;
                    System.Diagnostics.Debug.WriteLine("### PID ### Config I out of range! I min : 0x{0:X}, I max 0x{1:X}, I config 0x{2:X}",
                        pid_config_min_i_uint, pid_config_max_i_uint, config_i);
                    MessageBox.Show("Regulator I value in the config file is out of range!");
                }

                return result;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID #### pid_check_config_input() exception!");
                return false;
            }
        }   // private bool pid_check_config_input(uint config_variant_id, uint config_p, uint config_i) 

        /// <summary>
        /// Reads Variant_Id, Config_P and Config_I from the [Pi_Config] section. An empty
        /// Variant_Id leaves everything unchanged and still returns true. A value that fails
        /// UInt32.Parse throws, and the catch returns false. Only values accepted by
        /// pid_check_config_input replace the current raw P and I.
        /// </summary>
        private bool pid_read_setting_from_config_file(string file_path_name)
        {
            string value_str = "";
            bool result = true;
            uint variant_rd = 0;
            uint config_p_rd = 0;
            uint config_i_rd = 0;

            try
            {
                iniReader_config = new INIHelper(file_path_name);

                value_str = iniReader_config.Read("Pi_Config", "Variant_Id");
                if (value_str != "")
                {
                    variant_rd = UInt32.Parse(value_str);

                    value_str = iniReader_config.Read("Pi_Config", "Config_P");
                    config_p_rd = UInt32.Parse(value_str);

                    value_str = iniReader_config.Read("Pi_Config", "Config_I");
                    config_i_rd = UInt32.Parse(value_str);

                    // The device's variant id and limits must already be loaded, which
                    // pid_set_default_p_i_and_max_min and pid_device_initialization do before the
                    // load button can be used.
                    result = pid_check_config_input(variant_rd, config_p_rd, config_i_rd);

                    if (result)
                    {
                        pid_config_value_p_uint = config_p_rd;
                        pid_config_value_i_uint = config_i_rd;

                        System.Diagnostics.Debug.WriteLine("### PID ### Load config: P 0x{0:X}, I 0x{1:X}", pid_config_value_p_uint, pid_config_value_i_uint);

                        // Order matters: derived float and rounded values first, then track bars
                        // and labels that show them, then the write to the device, which also
                        // re-computes the derived values.
                        pid_refresh_current_p_i_realted_value();

                        pid_refresh_current_p_i_track_bar_and_text();

                        pi_config_refresh_p_i_and_send_cmd();
                    }
                }

                return result;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID #### pid_read_setting_from_config_file() exception!");
                return false;
            }
            
        }   // private bool pid_read_setting_from_config_file(string file_path_name)

        /// <summary>
        /// Refreshes the header labels, then loads limits and defaults before setting the track
        /// bars, because the track bar setup reads the fields the first call fills.
        /// </summary>
        private void pid_refresh_default_ui_display()
        {
            try
            {
                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                pid_set_default_p_i_and_max_min();

                pid_set_default_track_bar_and_min_max_text();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID #### pid_refresh_default_ui_display() exception!");
            }
        }   // private void pid_refresh_default_ui_display()

        /// <summary>
        /// Resets the raw and float P/I state from the device info: the current raw value starts at
        /// the default until pid_device_initialization reads the device's real values.
        /// </summary>
        private void pid_set_default_p_i_and_max_min() 
        {
            try
            {
                pid_config_scale_p_uint = GlobalVar.mDeviceInfo.get_pi_config_p_scale_uint(device_index);
                pid_config_default_p_uint = GlobalVar.mDeviceInfo.get_pi_config_p_default_uint(device_index);
                pid_config_value_p_uint = GlobalVar.mDeviceInfo.get_pi_config_p_default_uint(device_index);
                pid_config_max_p_uint = GlobalVar.mDeviceInfo.get_pi_config_p_max_uint(device_index);
                pid_config_min_p_uint = GlobalVar.mDeviceInfo.get_pi_config_p_min_uint(device_index);

                pid_config_scale_i_uint = GlobalVar.mDeviceInfo.get_pi_config_i_scale_uint(device_index);
                pid_config_default_i_uint = GlobalVar.mDeviceInfo.get_pi_config_i_default_uint(device_index);
                pid_config_value_i_uint = GlobalVar.mDeviceInfo.get_pi_config_i_default_uint(device_index);
                pid_config_max_i_uint = GlobalVar.mDeviceInfo.get_pi_config_i_max_uint(device_index);
                pid_config_min_i_uint = GlobalVar.mDeviceInfo.get_pi_config_i_min_uint(device_index); ;

                pid_config_value_p_f = GlobalVar.mDeviceInfo.get_pi_config_p_default_f(device_index);
                pid_config_max_p_f = GlobalVar.mDeviceInfo.get_pi_config_p_max_f(device_index);
                pid_config_min_p_f = GlobalVar.mDeviceInfo.get_pi_config_p_min_f(device_index);
                pid_config_value_i_f = GlobalVar.mDeviceInfo.get_pi_config_i_default_f(device_index);
                pid_config_max_i_f = GlobalVar.mDeviceInfo.get_pi_config_i_max_f(device_index);
                pid_config_min_i_f = GlobalVar.mDeviceInfo.get_pi_config_i_min_f(device_index);

                // Rounded copies are what the labels print; track bars work on the raw unsigned
                // fields.
                pid_config_value_p_round = GlobalVar.rounding_to_decimal_point(pid_config_value_p_f, 2);
                pid_config_max_p_round = GlobalVar.rounding_to_decimal_point(pid_config_max_p_f, 2);
                pid_config_min_p_round = GlobalVar.rounding_to_decimal_point(pid_config_min_p_f, 2);
                pid_config_value_i_round = GlobalVar.rounding_to_decimal_point(pid_config_value_i_f, 3);
                pid_config_max_i_round = GlobalVar.rounding_to_decimal_point(pid_config_max_i_f, 3);
                pid_config_min_i_round = GlobalVar.rounding_to_decimal_point(pid_config_min_i_f, 3);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID #### pid_set_default_p_i_and_max_min() exception!");
            }
        }   // private void pid_set_default_p_i_and_max_min()

        /// <summary>
        /// Sets the text labels and track bar ranges from the limits. The track bars work in raw
        /// units, so their Value, Minimum and Maximum are the raw integers. A TrackBar throws when
        /// Value falls outside its range, and the catch then leaves the later assignments in this
        /// method undone.
        /// </summary>
        private void pid_set_default_track_bar_and_min_max_text()
        {
            try
            {
                label_config_p_min.Text = "Min: " + pid_config_min_p_round.ToString("0.0");
                label_config_p_max.Text = "Max: " + pid_config_max_p_round.ToString("0.0");
                label_config_p_value.Text = "Current value: " + pid_config_value_p_round.ToString("0.0");
                trackBar_config_p.Maximum = (int)pid_config_max_p_uint;
                trackBar_config_p.Minimum = (int)pid_config_min_p_uint;
                // P page step equals two display units converted to raw units. For example, raw
                // range 10..50 with float range 1.0..5.0 gives 40 × (2 / 4) = 20 raw steps, which
                // is 2.0 on screen.
                trackBar_config_p.LargeChange = (int)((float)(pid_config_max_p_uint - pid_config_min_p_uint) * (2.0f / (pid_config_max_p_f - pid_config_min_p_f) ) );
                trackBar_config_p.Value = (int)pid_config_default_p_uint;

                label_config_i_min.Text = "Min: " + pid_config_min_i_round.ToString("0.000");
                label_config_i_max.Text = "Max: " + pid_config_max_i_round.ToString("0.000");
                label_config_i_value.Text = "Current value: " + pid_config_value_i_round.ToString("0.000");
                trackBar_config_i.Maximum = (int)pid_config_max_i_uint;
                trackBar_config_i.Minimum = (int)pid_config_min_i_uint;
                trackBar_config_i.LargeChange = (int)((pid_config_max_i_uint - pid_config_min_i_uint) / 10u);
                trackBar_config_i.Value = (int)pid_config_default_i_uint;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID #### pid_set_default_track_bar_and_min_max_text() exception!");
            }
        }   // private void pid_set_default_track_bar_and_min_max_text()

        /// <summary>
        /// Derives float values as raw ÷ scale, rounds them, and pushes raw and float values into
        /// the device info so other code reads the same P/I. With float division a zero scale
        /// yields infinity rather than an exception.
        /// </summary>
        private void pid_refresh_current_p_i_realted_value()
        {
            try
            {
                pid_config_value_p_f = (float)pid_config_value_p_uint / (float)pid_config_scale_p_uint;
                pid_config_value_i_f = (float)pid_config_value_i_uint / (float)pid_config_scale_i_uint;
                pid_config_value_p_round = GlobalVar.rounding_to_decimal_point(pid_config_value_p_f, 2);
                pid_config_value_i_round = GlobalVar.rounding_to_decimal_point(pid_config_value_i_f, 3);

                GlobalVar.mDeviceInfo.set_pi_config_p_value_uint(device_index, pid_config_value_p_uint);
                GlobalVar.mDeviceInfo.set_pi_config_i_value_uint(device_index, pid_config_value_i_uint);
                GlobalVar.mDeviceInfo.set_pi_config_p_value_f(device_index, pid_config_value_p_f);
                GlobalVar.mDeviceInfo.set_pi_config_i_value_f(device_index, pid_config_value_i_f);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID #### pid_refresh_current_p_i_realted_value() exception!");
            }
        }   // private void pid_refresh_current_p_i_realted_value()

        /// <summary>
        /// Moves both track bars to the current raw values and rewrites the "Current value" labels
        /// from the rounded fields, so pid_refresh_current_p_i_realted_value must run first.
        /// </summary>
        private void pid_refresh_current_p_i_track_bar_and_text()
        {
            try
            {
                trackBar_config_p.Value = (int)pid_config_value_p_uint;
                trackBar_config_i.Value = (int)pid_config_value_i_uint;

                label_config_p_value.Text = "Current value: " + pid_config_value_p_round.ToString("0.0");
                label_config_i_value.Text = "Current value: " + pid_config_value_i_round.ToString("0.000");
                
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID #### pid_refresh_current_p_i_track_bar_and_text() exception!");
            }
        }   // private void pid_refresh_current_p_i_track_bar_and_text()


        /// <summary>
        /// Polling loop on the UI thread. On the first tick it reads full status once and draws the
        /// terminal UI. After that, each tick refreshes the cached values and lets
        /// pid_refresh_ui_by_status_change redraw what changed. The timer is switched off while a
        /// tick works, so message boxes shown inside it cannot let another tick start. A detected
        /// disconnect returns without switching it back on, which ends polling.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (timer1_first_tick)      // Initilize UI first time
                {
                    labDevice.Focus();          // Focus away from numeric button in order to avoid exception.
                    timer1_first_tick = false;

                    // Status is read only when connected; otherwise the refresh below draws from
                    // whatever the device info already holds.
                    if (GlobalVar.device_connect_ok)
                    {
                        GlobalVar.mDeviceInfo.read_all_device_status(device_index);

                        pid_remote_on = GlobalVar.get_remote_on(device_index);
                        pid_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                        pid_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                        pid_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);

                        if (pid_device_10000_support)
                            pid_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);
                    }

                    pid_refresh_terminal_ui_by_status();
                }


                // After a disconnect, device_connect_ok is false and every later tick stops here,
                // leaving the screen as it was.
                if (!GlobalVar.device_connect_ok)
                    return;

                timer1.Enabled = false;

                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    pid_disconnect_handler();
                    return;
                }

                // Snapshot of current values; pid_refresh_ui_by_status_change compares them with
                // the *_previous fields.
                pid_remote_on = GlobalVar.get_remote_on(device_index);

                pid_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);

                pid_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);

                pid_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                if (pid_device_10000_support)
                    pid_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);

                if (pid_master_slave_adv_support)
                    pid_ms_enable = GlobalVar.mDeviceInfo.getMaster_Slave_Enable(device_index);

                if (pid_master_slave_adv_support)
                    pid_ms_mode = GlobalVar.mDeviceInfo.getMaster_Slave(device_index);


                pid_refresh_ui_by_status_change();


                // Previous copies are taken only after the comparison above; moving these lines
                // before it would hide every change.
                pid_remote_on_previous = pid_remote_on;

                pid_op_mode_previous = pid_op_mode;


                pid_device_state_previous = pid_device_state;

                pid_device_state_2_previous = pid_device_state_2;

                pid_ms_enable_previous = pid_ms_enable;

                pid_ms_mode_previous = pid_ms_mode;

                pid_accessMode_previous = pid_accessMode;

                timer1.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### timer1_Tick() exception!");
                // An exception anywhere in the tick still switches the timer back on so polling
                // continues.
                timer1.Enabled = true;
            }

        }   // private void timer1_Tick(object sender, EventArgs e)

        /// <summary>
        /// Marks the connection as lost, so later ticks and command handlers return early. It then
        /// redraws the terminal UI, shows the off mode and a disconnect message, and disables the
        /// P/I group so no writes are tried.
        /// </summary>
        private void pid_disconnect_handler()
        {
            try
            {
                GlobalVar.device_connect_ok = false;

                pid_refresh_terminal_ui_by_status();

                label_Mode.Text = GlobalVar.language_general_off;


                MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                groupBox_config_p_i.Enabled = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_disconnect_handler() exception!");
            }
        }   // private void pid_disconnect_handler()

        /// <summary>
        /// Redraws only the parts whose underlying value differs from the last tick: slave count
        /// and master/slave state, access mode, both state words, remote flag and operation mode.
        /// Actual values are refreshed on every tick, and preset values only when remote is off.
        /// </summary>
        private void pid_refresh_ui_by_status_change() 
        {
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    pid_refresh_terminal_ui_by_status();
                    label_Mode.Text = GlobalVar.language_general_off;

                    // The message appears only while the connection is still marked good.
                    if (GlobalVar.device_connect_ok)
                        MessageBox.Show(GlobalVar.language_general_detect_disconnect);
                }
                else
                {
                    
                    if (pid_master_slave_adv_support)
                    {
                        // A slave count change means the nominal values changed; they are read
                        // again, the flag is cleared and the spec header is rebuilt.
                        bool slaveCount_Change = GlobalVar.mDeviceInfo.getSlaveCountChange(device_index);
                        if (slaveCount_Change)
                        {
                            GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);
                            GlobalVar.mDeviceInfo.setSlaveCountChange(device_index, false);
                            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                        }

                        if (((pid_ms_enable != pid_ms_enable_previous) ||
                            (pid_ms_mode != pid_ms_mode_previous)))
                        {
                            pid_refresh_master_slave_status();
                        }
                    }
                    else
                        label_MS_Mode.Text = "N/A";

                    // Access mode is re-read on every tick. Leaving mode 1 enables the remote
                    // button again, because pid_refresh_terminal_ui_by_status disables it in that
                    // mode.
                    pid_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                    label_Access.Text = GlobalVar.get_access_string(pid_accessMode);
                    if ((pid_accessMode_previous != pid_accessMode) && (pid_accessMode_previous == 1))
                    {
                        label_Access.Text = GlobalVar.get_access_string(pid_accessMode);
                        button_remote.Enabled = true;
                    }


                    if (pid_device_10000_support)
                    {
                        // When the second state word changes and its masked bits are set, an alarm
                        // with detection turned on switches the on/off button to acknowledge mode.
                        // Otherwise the normal on/off display is restored. Mode and error labels
                        // are refreshed either way.
                        if (!(pid_device_state_2_previous == pid_device_state_2))
                        {
                            if ((pid_device_state_2 & 3u) != 0)
                            {
                                if (GlobalVar.is_alarm_set_for_detection(device_index))
                                    show_ack_alarm_without_led();
                                else
                                    show_on_off_with_led();
                            }
                            else
                                show_on_off_with_led();

                            label_Mode.Text = GlobalVar.get_device_mode(device_index);
                            label_Error.Text = GlobalVar.get_device_error(device_index);
                        }
                    }


                    // On any access mode change the master/slave label is also redrawn.
                    if (pid_accessMode_previous != pid_accessMode)
                    {
                        if (pid_accessMode_previous == 1)
                            button_remote.Enabled = true;

                        pid_refresh_master_slave_status();

                        label_Access.Text =  GlobalVar.get_access_string(pid_accessMode);
                    }

                    // The remote button shows the action it will perform next: "remote off" text
                    // while remote is on, and the reverse. Editability of the preset boxes follows
                    // the same flag.
                    if (pid_remote_on_previous != pid_remote_on)
                    {
                        if (pid_remote_on)
                        {
                            button_remote.Text = GlobalVar.language_terminal_remote_off;
                        }
                        else
                        {
                            button_remote.Text = GlobalVar.language_terminal_remote_on;
                        }

                        pid_enable_ui_items_by_running_and_remote_status();
                        pid_set_input_mode_by_remote_and_status();
                    }
                    
                    // Operation mode true shows the UIR text and false the UIP text; the preset
                    // input mode is reapplied as well.
                    if (pid_op_mode_previous != pid_op_mode)
                    {
                        if (pid_op_mode)
                        {
                            label_OP_Mode.Text = GlobalVar.language_general_uir;
                        }
                        else
                        {
                            label_OP_Mode.Text = GlobalVar.language_general_uip;
                        }

                        pid_set_input_mode_by_remote_and_status();
                    }

                    // Same alarm rule as for the second state word, but with the fixed mask on the
                    // main state word.
                    if (pid_device_state_previous != pid_device_state)
                    {
                        if ((pid_device_state & 1073709056u) != 0)
                        {
                            if (GlobalVar.is_alarm_set_for_detection(device_index))
                                show_ack_alarm_without_led();
                            else
                                show_on_off_with_led();
                        }
                        else
                            show_on_off_with_led();

                        label_Mode.Text = GlobalVar.get_device_mode(device_index);
                        label_Error.Text = GlobalVar.get_device_error(device_index);
                    }
                    
                    // Actual values on every tick; presets only when remote is off, so values
                    // being edited in remote mode are not overwritten.
                    pid_refresh_value_text();

                    // In this second slave count check the flag is cleared only when reading the
                    // nominal values succeeded, so a failed read is retried on the next tick.
                    if (pid_master_slave_adv_support)
                    {
                        bool slaveCount_Change = GlobalVar.mDeviceInfo.getSlaveCountChange(device_index);
                        if (slaveCount_Change)
                        {
                            bool gen_flag = GlobalVar.mDeviceInfo.read_all_nominal_values(device_index);
                            if (gen_flag)
                            {
                                GlobalVar.mDeviceInfo.setSlaveCountChange(device_index, false);
                                labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                            }
                        }

                        if (((pid_ms_enable != pid_ms_enable_previous) ||
                            (pid_ms_mode != pid_ms_mode_previous)))
                        {

                            if (pid_ms_enable)
                            {
                                if (pid_ms_mode)
                                    label_MS_Mode.Text = GlobalVar.language_general_master;
                                else
                                {
                                    int addr = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(device_index);
                                    string addrString = addr.ToString();
                                    label_MS_Mode.Text = GlobalVar.language_general_slave + " " + addrString;
                                }
                            }
                            else
                                label_MS_Mode.Text = GlobalVar.language_general_off;
                        }
                    }
                    else
                        label_MS_Mode.Text = "N/A";
                }

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_refresh_ui_by_status_change() exception!");
            }
        }   // private void pid_refresh_ui_by_status_change()

        /// <summary>
        /// Full redraw without comparing to previous values, used on the first tick and on
        /// disconnect. It re-reads access mode and remote state, sets the remote button's text and
        /// enable state, and enables on/off controls only in remote mode. It then reapplies input
        /// mode and refreshes actual and preset values.
        /// </summary>
        private void pid_refresh_terminal_ui_by_status()
        {
            try
            {     
                pid_refresh_master_slave_status();
                if (pid_op_mode)
                {
                    label_OP_Mode.Text = GlobalVar.language_general_uir;
                }
                else
                {
                    label_OP_Mode.Text = GlobalVar.language_general_uip;
                }


                show_on_off_with_led();

                label_Mode.Text = GlobalVar.get_device_mode(device_index);
                label_Error.Text = GlobalVar.get_device_error(device_index);

                

                pid_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                label_Access.Text = GlobalVar.get_access_string(pid_accessMode);

                pid_remote_on = GlobalVar.get_remote_on(device_index);
                if (pid_remote_on)
                {
                    button_remote.Text = GlobalVar.language_terminal_remote_off;
                }
                else
                {
                    button_remote.Text = GlobalVar.language_terminal_remote_on;
                }

                // Access mode 1 disables the remote button; any other mode enables it.
                if (pid_accessMode == 1)
                {
                    button_remote.Enabled = false;
                }else
                {
                    button_remote.Enabled = true;
                }

                // The on/off button and both LED images accept clicks only while remote is on.
                button_OnOff.Enabled = pid_remote_on;
                pictureBox_on_green.Enabled = pid_remote_on;
                pictureBox_off_red.Enabled = pid_remote_on;


                pid_enable_ui_items_by_running_and_remote_status();

                //---------- preset denpendency ----------
                pid_set_input_mode_by_remote_and_status();

                pid_refresh_value_text_without_checking_remote();

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_refresh_terminal_ui_by_status() exception!");
            }
        }   // private void pid_refresh_terminal_ui_by_status()

        /// <summary>
        /// Acknowledge mode hides both LED images and relabels the on/off button;
        /// onoff_button_click_event then sends an alarm acknowledgement instead of toggling output.
        /// </summary>
        private void show_ack_alarm_without_led()
        {
            try
            {
                button_OnOff.Text = GlobalVar.language_terminal_ack_alarm;

                pictureBox_on_green.Visible = false;
                pictureBox_off_red.Visible = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### show_ack_alarm_without_led() exception!");
            }
        }   // private void show_ack_alarm_without_led()

        /// <summary>
        /// Shows both LED images and picks their images from the device mode. Modes 0 to 3 give the
        /// off text with the green image lit, and mode 4 gives the on text with the red image lit.
        /// Any other mode is logged and falls back to the 0–3 display.
        /// </summary>
        private void show_on_off_with_led()
        {
            try
            {
                pictureBox_on_green.Visible = true;
                pictureBox_off_red.Visible = true;

                bool off_button = true;

                int tmpDeviceMode = GlobalVar.mDeviceInfo.getDeviceMode(device_index);

                switch (tmpDeviceMode)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        off_button = true;
                        break;
                    case 4:
                        off_button = false;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### PID ### show_on_off_with_led() device_mode error!");
                        break;
                }

                if (off_button)
                {
                    button_OnOff.Text = GlobalVar.language_general_off;
                    pictureBox_off_red.Image = Easy_Power.Properties.Resources.White1_Light_Icon;
                    pictureBox_on_green.Image = Easy_Power.Properties.Resources.Green_Light_Icon;
                }
                else
                {
                    button_OnOff.Text = GlobalVar.language_general_on;
                    pictureBox_off_red.Image = Easy_Power.Properties.Resources.Red_Light_Icon;
                    pictureBox_on_green.Image = Easy_Power.Properties.Resources.White1_Light_Icon;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### show_on_off_with_led() exception!");
            }

        }   // private void show_on_off_with_led()

        /// <summary>
        /// Toggles remote control. It reads the live remote flag and sends the opposite coil value,
        /// 0xFF00 (Modbus coil on) when remote is off and 0x0000 when it is on. The button text is
        /// not changed here; the next timer tick redraws it from the device.
        /// </summary>
        private void button_remote_Click(object sender, EventArgs e)
        {
            ushort data_send_ushort = 0;

            try
            {
                if (GlobalVar.boolDemoMode)
                    return;

                if (!GlobalVar.device_connect_ok)
                    return;

                pid_remote_on = GlobalVar.get_remote_on(device_index);

                pid_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                
                if (!pid_remote_on)
                {
                    data_send_ushort = 0xff00;
                }
                else
                {
                    data_send_ushort = 0x0000;
                }

                bool result = GlobalVar.send_remote_command(device_index, data_send_ushort);

                if (!result)
                    MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### button_remote_Click() exception!");
            }

        }   // private void button_remote_Click(object sender, EventArgs e)

        /// <summary>
        /// The on/off button and both LED images share one click action.
        /// </summary>
        private void button_OnOff_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }   // private void button_OnOff_Click(object sender, EventArgs e)

        private void pictureBox_on_green_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }   // private void pictureBox_on_green_Click(object sender, EventArgs e)

        private void pictureBox_off_red_Click(object sender, EventArgs e)
        {
            onoff_button_click_event();
        }   // private void pictureBox_off_red_Click(object sender, EventArgs e)

        /// <summary>
        /// Handles an on/off click. In demo mode or without a connection it does nothing. If either
        /// state word shows an alarm with detection set, it sends an acknowledgement and stops
        /// without toggling output. Otherwise it checks the device's status reply and toggles
        /// output to the opposite of the cached output flag.
        /// </summary>
        private void onoff_button_click_event()
        {
            try
            {
                if (GlobalVar.boolDemoMode)
                    return;

                if (!GlobalVar.device_connect_ok)
                    return;

                bool resultFlag = true;
                bool alarm_ack = false;     // if ack alarm needed

                pid_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);

                // Alarm test on the main state word with the same fixed mask the timer uses.
                if ((pid_device_state & 1073709056u) != 0)
                {
                    if (GlobalVar.is_alarm_set_for_detection(device_index))
                        alarm_ack = true;
                }

                if (pid_device_10000_support)
                {
                    pid_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);

                    if ((pid_device_state_2 & 3u) != 0)
                    {
                        if (GlobalVar.is_alarm_set_for_detection(device_index))
                            alarm_ack = true;
                    }
                }

                // alarm ack or need master mode init
                if(alarm_ack)
                {
                    // After the acknowledgement, a further bit in the state word triggers a coil
                    // write and a modal Settings_Master_Init dialog. After that dialog the nominal
                    // values and preset display are re-read. A failed coil write stops before the
                    // dialog.
                    GlobalVar.send_ack_alarm_command(device_index, 0xff00);

                    if ((pid_device_state & 536870912u) != 0)
                    {
                        ushort data_send_ushort = 0xff00;
                        resultFlag = GlobalVar.write_single_coil(device_index, data_send_ushort, 850);

                        if (!resultFlag)
                        {
                            System.Diagnostics.Debug.WriteLine("### PID ### Master init cmd with error reply!");
                            return;
                        }

                        Settings_Master_Init mMaster_Set = new Settings_Master_Init(device_index);
                        mMaster_Set.ShowDialog();
                        mMaster_Set.Dispose();

                        refresh_terminal_nominal_display();


                    }

                    return;
                }

                
                //--------------- Before toggle onoff, device should be at remote mode ---------------
                //--------------- use this way to determine if device in remote mode ---------------
                byte[] getDeviceStateByte = null;
                // A fixed Modbus frame reads status directly from the device, bypassing the cache.
                // No reply, or a reply whose function byte is above 16 (Modbus exception replies
                // set the top bit), is treated as not in remote mode.
                getDeviceStateByte = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 03 01 f9 00 02 14 17");

                if ((getDeviceStateByte == null) || (getDeviceStateByte[1] > 16))
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### GET_STATUS error!");
                    MessageBox.Show(GlobalVar.language_terminal_device_not_in_remote);
                    return;
                }

                // Byte 3 is the first data byte of a Modbus read reply; if its 0x40 bit is set,
                // on/off is reported as disabled and nothing is sent.
                if ((getDeviceStateByte[3] & 0x40) == 0x40)
                {
                    MessageBox.Show(GlobalVar.language_terminal_onoff_disabled);
                    return;
                }
                //-------------------------------------------------

                System.Threading.Thread.Sleep(100);

                bool onOffFlag = GlobalVar.mDeviceInfo.getOutput(device_index);

                // Sends the opposite of the cached output flag: 0 when on, 0xFF00 when off.
                if (onOffFlag)
                    GlobalVar.send_output_command(device_index, 0);
                else
                    GlobalVar.send_output_command(device_index, 0xff00);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### onoff_button_click_event() exception!");
            }
        }   // private void onoff_button_click_event()

        /// <summary>
        /// Re-reads full status and the preset/actual values, then rebuilds the spec header and
        /// value display; used after the master init dialog.
        /// </summary>
        private void refresh_terminal_nominal_display() 
        {
            try
            {
                GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                pid_refresh_value_text();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### refresh_terminal_nominal_display() exception!");
            }
        }   // private void refresh_terminal_nominal_display()    

        


        /// <summary>
        /// Sends one preset. Type 7 to 11 selects the nominal value and register address (the
        /// existing case comments name them). The value comes from pid_numeric_next_value, not the
        /// box text. It is parsed, converted to a percentage of nominal, wrapped in a Modbus
        /// function 6 (write single register) frame and sent. The box then shows the sent value on
        /// success or the device's stored preset on an error reply. An unknown type restores the
        /// box and returns.
        /// </summary>
        private void textbox_send_command(int type, bool focus_disable)
        {
            byte[] byteSendCommand = new byte[512];
            string s = "";
            float nom_value = 0.0f;
            ushort addr = 0;

            if (GlobalVar.boolDemoMode)
                return;

            if (!GlobalVar.device_connect_ok)
                return;

            switch (type)
            {
                case 7: // fendarex_preset_psb_voltage
                    s = pid_numeric_next_value.ToString();
                    nom_value = pid_nominal_voltage;
                    addr = 500;
                    if (s == "")
                        s = "0";
                    break;
                case 8: // fendarex_preset_psb_current
                    s = pid_numeric_next_value.ToString();
                    nom_value = pid_nominal_current;
                    addr = 501;
                    if (s == "")
                        s = "0";
                    break;
                case 9: // fendarex_preset_psb_current_sink
                    s = pid_numeric_next_value.ToString();
                    nom_value = pid_nominal_current;
                    addr = 499;
                    if (s == "")
                        s = "0";
                    break;
                case 10: // fendarex_preset_psb_power
                    s = pid_numeric_next_value.ToString();
                    nom_value = pid_nominal_power;
                    addr = 502;
                    if (s == "")
                        s = "0";
                    break;
                case 11: // fendarex_preset_psb_power_sink
                    s = pid_numeric_next_value.ToString();
                    nom_value = pid_nominal_power;
                    addr = 498;
                    if (s == "")
                        s = "0";
                    break;
                default:
                    System.Diagnostics.Debug.WriteLine("### PID ### textbox_send_command(PSB) type Error!");
                    show_original_preset_protection(type);
                    return;
            }

            s = s.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
            if (s == "")
                s = "0";

            float send_value = 0;

            try
            {
                send_value = (float)(Convert.ToDouble(s));
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### User enter value exception!");
                show_original_preset_protection(type);
                return;
            }

            GlobalVar.multi_check_limit_for_new_enter_value(type, send_value, device_index);


            try
            {
                // The command is built in a 512-byte scratch buffer and then copied to an array of
                // exactly sendLength bytes, so only the frame itself is sent.
                ushort send_modbus_value = GlobalVar.RealValueToPercentValue(send_value, nom_value);
                int sendLength = GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, addr,
                                    send_modbus_value, byteSendCommand);
                byte[] cmdData = new byte[sendLength];
                Array.Copy(byteSendCommand, 0, cmdData, 0, sendLength);

                byte[] byteReceiveReply = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmdData);

                // Without a reply the box keeps whatever the user's edit left in it.
                if (byteReceiveReply == null)
                {
                    Debug.WriteLine("### PID ### textbox_send_command() byteReceive = null!");
                    return;
                }

                // Function byte above 16 is treated as an error reply, and the box falls back to
                // the device's cached preset.
                if (byteReceiveReply[1] > 16)
                {
                    show_original_preset_protection(type);
                }
                else
                {
                    show_new_preset_protection(type, send_value);
                }

            }catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### textbox_send_command() exception!");
            }

        }   // private void textbox_send_command(int type, bool focus_disable)

        /// <summary>
        /// Puts the device's cached preset back into the box for the given type. ValueChanged
        /// handlers are detached around the assignment, so the change is not sent back to the
        /// device.
        /// </summary>
        private void show_original_preset_protection(int type) 
        {
            try
            {
                fg_numericupdown_event_disable();
                switch (type)
                {
                    case 7: // fendarex_preset_psb_voltage
                        numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                        break;
                    case 8: // fendarex_preset_psb_current
                        numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                        break;
                    case 9: // fendarex_preset_psb_current_sink
                        numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                        break;
                    case 10: // fendarex_preset_psb_power
                        numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                        break;
                    case 11: // fendarex_preset_psb_power_sink
                        numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### PID ### show_original_preset_protection(PSB) type error!");
                        break;
                }
                fg_numericupdown_event_enable();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### show_original_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }   // private void show_original_preset_protection(int type) 

        /// <summary>
        /// Shows the accepted value in the box for the given type, with handlers detached for the
        /// same reason. The float-to-decimal cast throws if the value is outside the box's
        /// Minimum/Maximum, and the catch then only re-attaches handlers.
        /// </summary>
        private void show_new_preset_protection(int type, float new_value)
        {
            try
            {
                fg_numericupdown_event_disable();
                switch (type)
                {
                    case 7: // fendarex_preset_psb_voltage
                        numericUpDown_preset_voltage_psb.Value = (decimal)new_value;
                        break;
                    case 8: // fendarex_preset_psb_current
                        numericUpDown_preset_current_psb_source.Value = (decimal)new_value;
                        break;
                    case 9: // fendarex_preset_psb_current_sink
                        numericUpDown_preset_current_psb_sink.Value = (decimal)new_value;
                        break;
                    case 10: // fendarex_preset_psb_power
                        numericUpDown_preset_power_psb_source.Value = (decimal)new_value;
                        break;
                    case 11: // fendarex_preset_psb_power_sink
                        numericUpDown_preset_power_psb_sink.Value = (decimal)new_value;
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### PID ### show_new_preset_protection(PSB) error");
                        break;
                }
                fg_numericupdown_event_enable();

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### show_new_preset_protection() exception!");
                fg_numericupdown_event_enable();
            }
        }   // private void show_new_preset_protection(int type, float new_value)



        /// <summary>
        /// Decides what value a numeric box change should send. Nothing happens while remote is
        /// off. The box's new Value is compared with its parsed Text: a larger Value counts as an
        /// up click, a smaller one as a down click, and an equal one as typed text. Text containing
        /// the wrong decimal separator always counts as typed text. Spin steps are sized by the
        /// digit at the caret and clamped to the box range. The result goes to
        /// textbox_send_command.
        /// </summary>
        private void pid_numericUpDown_event_handler(int type)
        {
            try
            {
                string s = "";
                Decimal increment = 0;
                Decimal next_value = 0;
                Decimal currentValue = 0;
                Decimal entered_value = 0;
                Decimal max_value = 0;
                Decimal min_value = 0;

                //----------------------------------------
                if (!pid_remote_on)     // no signal or message for torlance
                    return;


                // An unknown type leaves s empty; Convert.ToDecimal then throws and the catch ends
                // handling without sending.
                switch (type)
                {
                    case 7: // fendarex_preset_psb_voltage
                        s = numericUpDown_preset_voltage_psb.Text;
                        currentValue = Convert.ToDecimal(numericUpDown_preset_voltage_psb.Value);
                        max_value = Convert.ToDecimal(numericUpDown_preset_voltage_psb.Maximum);
                        min_value = Convert.ToDecimal(numericUpDown_preset_voltage_psb.Minimum);
                        break;
                    case 8: // fendarex_preset_psb_current
                        s = numericUpDown_preset_current_psb_source.Text;
                        currentValue = Convert.ToDecimal(numericUpDown_preset_current_psb_source.Value);
                        max_value = Convert.ToDecimal(numericUpDown_preset_current_psb_source.Maximum);
                        min_value = Convert.ToDecimal(numericUpDown_preset_current_psb_source.Minimum);
                        break;
                    case 9: // fendarex_preset_psb_current_sink
                        s = numericUpDown_preset_current_psb_sink.Text;
                        currentValue = Convert.ToDecimal(numericUpDown_preset_current_psb_sink.Value);
                        max_value = Convert.ToDecimal(numericUpDown_preset_current_psb_sink.Maximum);
                        min_value = Convert.ToDecimal(numericUpDown_preset_current_psb_sink.Minimum);
                        break;
                    case 10: // fendarex_preset_psb_power
                        s = numericUpDown_preset_power_psb_source.Text;
                        currentValue = Convert.ToDecimal(numericUpDown_preset_power_psb_source.Value);
                        max_value = Convert.ToDecimal(numericUpDown_preset_power_psb_source.Maximum);
                        min_value = Convert.ToDecimal(numericUpDown_preset_power_psb_source.Minimum);
                        break;
                    case 11: // fendarex_preset_psb_power_sink
                        s = numericUpDown_preset_power_psb_sink.Text;
                        currentValue = Convert.ToDecimal(numericUpDown_preset_power_psb_sink.Value);
                        max_value = Convert.ToDecimal(numericUpDown_preset_power_psb_sink.Maximum);
                        min_value = Convert.ToDecimal(numericUpDown_preset_power_psb_sink.Minimum);
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### PID ### pid_numericUpDown_event_handler() type error psb");
                        break;
                }

                bool tmp = s.Contains(GlobalVar.os_wrong_decimal_point);
                s = s.Replace(GlobalVar.os_wrong_decimal_point, GlobalVar.os_right_decimal_point);
                
                entered_value = Convert.ToDecimal(s);

                if (!pid_remote_on)
                {
                    pid_refresh_preset_value_text();
                    return;
                }

                if (currentValue > entered_value)
                    pid_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
                if (currentValue < entered_value)
                    pid_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Down;
                if (currentValue == entered_value)
                    pid_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;
                if (tmp == true)
                    pid_numeric_event_type = GlobalVar.Up_Down_Event_Type.Enter_text;



                if (pid_numeric_event_type == GlobalVar.Up_Down_Event_Type.Click_Up)
                {
                    // Step size depends on the caret's digit, e.g. caret on a tenths digit steps
                    // by 0.1. The result is clamped to Maximum, so an up click at the top sends
                    // Maximum again.
                    increment = GlobalVar.numeric_get_up_down_increment(s, pid_numeric_caret_position);
                    next_value = entered_value + increment;

                    if (next_value > max_value)
                        next_value = max_value;

                    pid_numeric_next_value = next_value;


                    // When the step adds a digit to the integer part, the caret moves right to
                    // stay on the same digit; from position 0 it jumps to 2.
                    bool event_enable = GlobalVar.numeric_up_down_digit_increase(entered_value, next_value);

                    if (event_enable)
                    {
                        if (pid_numeric_caret_position == 0)
                            pid_numeric_caret_position = 2;
                        else
                            pid_numeric_caret_position++;
                    }
                }
                else if (GlobalVar.Up_Down_Event_Type.Click_Down == pid_numeric_event_type)
                {
                    // Down steps clamp at Minimum and move the caret left when the value loses a
                    // digit, but never below position 0.
                    increment = GlobalVar.numeric_get_up_down_increment(s, pid_numeric_caret_position);
                    next_value = entered_value - increment;

                    if (next_value < min_value)
                        next_value = min_value;

                    pid_numeric_next_value = next_value;

                    if (pid_numeric_caret_position > 0)
                    {
                        bool event_enable = GlobalVar.numeric_up_down_digit_decrease(entered_value, next_value);

                        if(event_enable)
                            pid_numeric_caret_position--;
                    }
                }
                else if (GlobalVar.Up_Down_Event_Type.Enter_text == pid_numeric_event_type)
                {
                    pid_numeric_next_value = entered_value;

                }

                textbox_send_command(type, true);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_numericUpDown_event_handler() exception!");
            }


        }   // private void pid_numericUpDown_event_handler(int type)

        /// <summary>
        /// Refreshes actual and preset values regardless of remote state; used for the full redraw.
        /// </summary>
        private void pid_refresh_value_text_without_checking_remote()
        {
            pid_refresh_actual_value_text();
            pid_refresh_preset_value_text();
        }   // private void pid_refresh_value_text_without_checking_remote()

        /// <summary>
        /// Preset boxes are overwritten from the device only while remote is off, so edits in
        /// remote mode survive the polling refresh.
        /// </summary>
        private void pid_refresh_value_text()
        {
            pid_refresh_actual_value_text();

            if (!pid_remote_on)
                pid_refresh_preset_value_text();
        }   // private void pid_refresh_value_text()

        /// <summary>
        /// Called on each timer tick and each full redraw but does nothing.
        /// </summary>
        private void pid_refresh_actual_value_text()
        {
        }   // private void pid_refresh_actual_value_text()




        /// <summary>
        /// Detaches the five preset ValueChanged handlers. Every call must be followed by
        /// fg_numericupdown_event_enable; an extra enable would subscribe a handler twice, so it
        /// would run twice per change.
        /// </summary>
        private void fg_numericupdown_event_disable() 
        {
            try
            {
                numericUpDown_preset_voltage_psb.ValueChanged -= new System.EventHandler(this.numericUpDown_preset_voltage_psb_ValueChanged);
                numericUpDown_preset_current_psb_source.ValueChanged -= new System.EventHandler(this.numericUpDown_preset_current_psb_source_ValueChanged);
                numericUpDown_preset_current_psb_sink.ValueChanged -= new System.EventHandler(this.numericUpDown_preset_current_psb_sink_ValueChanged);
                numericUpDown_preset_power_psb_source.ValueChanged -= new System.EventHandler(this.numericUpDown_preset_power_psb_source_ValueChanged);
                numericUpDown_preset_power_psb_sink.ValueChanged -= new System.EventHandler(this.numericUpDown_preset_power_psb_sink_ValueChanged);
            }catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### fg_numericupdown_event_disable() exception!");
            }
        }   // private void fg_numericupdown_event_disable() 

        /// <summary>
        /// Re-attaches the five handlers removed by fg_numericupdown_event_disable.
        /// </summary>
        private void fg_numericupdown_event_enable()
        {
            try
            {
                numericUpDown_preset_voltage_psb.ValueChanged += new System.EventHandler(this.numericUpDown_preset_voltage_psb_ValueChanged);
                numericUpDown_preset_current_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_psb_source_ValueChanged);
                numericUpDown_preset_current_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_psb_sink_ValueChanged);
                numericUpDown_preset_power_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_source_ValueChanged);
                numericUpDown_preset_power_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_sink_ValueChanged);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### fg_numericupdown_event_enable() exception!");
            }
        }   // private void fg_numericupdown_event_enable()

        /// <summary>
        /// Loads all five preset boxes from the device info with handlers detached. A value outside
        /// a box's range throws, the remaining boxes keep their old values, and the catch
        /// re-attaches handlers.
        /// </summary>
        private void pid_refresh_preset_value_text()
        {
            try
            {
                fg_numericupdown_event_disable();

                numericUpDown_preset_voltage_psb.Value = (decimal)GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                numericUpDown_preset_current_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                numericUpDown_preset_current_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetCurrent_sink(device_index);
                numericUpDown_preset_power_psb_source.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower(device_index);
                numericUpDown_preset_power_psb_sink.Value = (decimal)GlobalVar.mDeviceInfo.getPresetPower_sink(device_index);

                fg_numericupdown_event_enable();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_refresh_preset_value_text() exception!");
                fg_numericupdown_event_enable();
            }
        }   // private void pid_refresh_preset_value_text()


        /// <summary>
        /// Voltage preset handler (type 7). The busy flag blocks re-entry while the change is
        /// processed. The caret is taken from the box's text part (Controls[1]) before handling.
        /// Afterwards DecimalPlaces is assigned to itself, then the caret is put back at the
        /// position the event handler may have moved it to. The flag is cleared on both the normal
        /// and exception paths.
        /// </summary>
        private void numericUpDown_preset_voltage_psb_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (pid_numeric_value_change_busy)
                    return;

                pid_numeric_value_change_busy = true;

                NumericUpDown numericUpDown_public = sender as NumericUpDown;
                TextBoxBase tmpTextBoxBase = (TextBoxBase)numericUpDown_public.Controls[1] as TextBoxBase;
                pid_numeric_caret_position = tmpTextBoxBase.SelectionStart;
                pid_numericUpDown_event_handler(7);

                numericUpDown_public.DecimalPlaces = numericUpDown_public.DecimalPlaces;
                numericUpDown_public.Select(pid_numeric_caret_position, 0);

                pid_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### numericUpDown_preset_voltage_psb_ValueChanged() exception!");
                pid_numeric_value_change_busy = false;
            }
        }   // private void numericUpDown_preset_voltage_psb_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Sink current preset handler (type 9); same steps as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_current_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (pid_numeric_value_change_busy)
                    return;

                pid_numeric_value_change_busy = true;

                NumericUpDown numericUpDown_public = sender as NumericUpDown;
                TextBoxBase tmpTextBoxBase = (TextBoxBase)numericUpDown_public.Controls[1] as TextBoxBase;
                pid_numeric_caret_position = tmpTextBoxBase.SelectionStart;
                pid_numericUpDown_event_handler(9);

                numericUpDown_public.DecimalPlaces = numericUpDown_public.DecimalPlaces;
                numericUpDown_public.Select(pid_numeric_caret_position, 0);

                pid_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### numericUpDown_preset_current_psb_sink_ValueChanged() exception!");
                pid_numeric_value_change_busy = false;
            }
        }   // private void numericUpDown_preset_current_psb_sink_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Source current preset handler (type 8); same steps as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_current_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (pid_numeric_value_change_busy)
                    return;

                pid_numeric_value_change_busy = true;

                NumericUpDown numericUpDown_public = sender as NumericUpDown;
                TextBoxBase tmpTextBoxBase = (TextBoxBase)numericUpDown_public.Controls[1] as TextBoxBase;
                pid_numeric_caret_position = tmpTextBoxBase.SelectionStart;
                pid_numericUpDown_event_handler(8);

                numericUpDown_public.DecimalPlaces = numericUpDown_public.DecimalPlaces;
                numericUpDown_public.Select(pid_numeric_caret_position, 0);

                pid_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### numericUpDown_preset_current_psb_source_ValueChanged() exception!");
                pid_numeric_value_change_busy = false;
            }
        }   // private void numericUpDown_preset_current_psb_source_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Sink power preset handler (type 11); same steps as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_power_psb_sink_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (pid_numeric_value_change_busy)
                    return;

                pid_numeric_value_change_busy = true;

                NumericUpDown numericUpDown_public = sender as NumericUpDown;
                TextBoxBase tmpTextBoxBase = (TextBoxBase)numericUpDown_public.Controls[1] as TextBoxBase;
                pid_numeric_caret_position = tmpTextBoxBase.SelectionStart;
                pid_numericUpDown_event_handler(11);

                numericUpDown_public.DecimalPlaces = numericUpDown_public.DecimalPlaces;
                numericUpDown_public.Select(pid_numeric_caret_position, 0);

                pid_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### numericUpDown_preset_power_psb_sink_ValueChanged() exception!");
                pid_numeric_value_change_busy = false;
            }
        }   // private void numericUpDown_preset_power_psb_sink_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Source power preset handler (type 10); same steps as the voltage handler.
        /// </summary>
        private void numericUpDown_preset_power_psb_source_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (pid_numeric_value_change_busy)
                    return;

                pid_numeric_value_change_busy = true;

                NumericUpDown numericUpDown_public = sender as NumericUpDown;
                TextBoxBase tmpTextBoxBase = (TextBoxBase)numericUpDown_public.Controls[1] as TextBoxBase;
                pid_numeric_caret_position = tmpTextBoxBase.SelectionStart;
                pid_numericUpDown_event_handler(10);

                numericUpDown_public.DecimalPlaces = numericUpDown_public.DecimalPlaces;
                numericUpDown_public.Select(pid_numeric_caret_position, 0);

                pid_numeric_value_change_busy = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### numericUpDown_preset_power_psb_source_ValueChanged() exception!");
                pid_numeric_value_change_busy = false;
            }

        }   // private void numericUpDown_preset_power_psb_source_ValueChanged(object sender, EventArgs e)



        /// <summary>
        /// Makes the five preset boxes editable only in remote mode. With remote on they are
        /// writable, show their spinners (Controls[0]) and use white backgrounds with black text.
        /// With remote off they are read-only, hide the spinners and take the blue, red and green
        /// backgrounds of their panels with white text. Each box is hidden and shown again right
        /// after its spinner visibility changes.
        /// </summary>
        private void pid_set_input_mode_by_remote_and_status()
        {
            try
            {
                bool enable_preset_psb_source = pid_remote_on;
                bool enable_preset_voltage_psb = pid_remote_on;

                System.Drawing.Color bg_preset_psb_voltage = Color.FromArgb(0, 77, 163);
                System.Drawing.Color bg_preset_psb_current = Color.FromArgb(197, 0, 0);
                System.Drawing.Color bg_preset_psb_power = Color.FromArgb(0, 190, 66);

                System.Drawing.Color tx_preset_psb_voltage = Color.White;
                System.Drawing.Color tx_preset_psb_others = Color.White;
                


                if (pid_remote_on)
                {
                    bg_preset_psb_voltage = Color.White;
                    bg_preset_psb_current = Color.White;
                    bg_preset_psb_power = Color.White;

                    tx_preset_psb_voltage = Color.Black;
                    tx_preset_psb_others = Color.Black;
                }


                numericUpDown_preset_voltage_psb.ReadOnly = !enable_preset_voltage_psb;
                numericUpDown_preset_current_psb_source.ReadOnly = !enable_preset_psb_source;
                numericUpDown_preset_current_psb_sink.ReadOnly = !enable_preset_psb_source;
                numericUpDown_preset_power_psb_source.ReadOnly = !enable_preset_psb_source;
                numericUpDown_preset_power_psb_sink.ReadOnly = !enable_preset_psb_source;

                numericUpDown_preset_voltage_psb.Controls[0].Visible = enable_preset_voltage_psb;
                numericUpDown_preset_voltage_psb.Visible = false;
                numericUpDown_preset_voltage_psb.Visible = true;

                numericUpDown_preset_current_psb_source.Controls[0].Visible = enable_preset_psb_source;
                numericUpDown_preset_current_psb_source.Visible = false;
                numericUpDown_preset_current_psb_source.Visible = true;

                numericUpDown_preset_current_psb_sink.Controls[0].Visible = enable_preset_psb_source;
                numericUpDown_preset_current_psb_sink.Visible = false;
                numericUpDown_preset_current_psb_sink.Visible = true;

                numericUpDown_preset_power_psb_source.Controls[0].Visible = enable_preset_psb_source;
                numericUpDown_preset_power_psb_source.Visible = false;
                numericUpDown_preset_power_psb_source.Visible = true;

                numericUpDown_preset_power_psb_sink.Controls[0].Visible = enable_preset_psb_source;
                numericUpDown_preset_power_psb_sink.Visible = false;
                numericUpDown_preset_power_psb_sink.Visible = true;



                numericUpDown_preset_voltage_psb.BackColor = bg_preset_psb_voltage;
                numericUpDown_preset_current_psb_source.BackColor = bg_preset_psb_current;
                numericUpDown_preset_current_psb_sink.BackColor = bg_preset_psb_current;
                numericUpDown_preset_power_psb_source.BackColor = bg_preset_psb_power;
                numericUpDown_preset_power_psb_sink.BackColor = bg_preset_psb_power;


                numericUpDown_preset_voltage_psb.ForeColor = tx_preset_psb_voltage;
                numericUpDown_preset_current_psb_source.ForeColor = tx_preset_psb_others;
                numericUpDown_preset_current_psb_sink.ForeColor = tx_preset_psb_others;
                numericUpDown_preset_power_psb_source.ForeColor = tx_preset_psb_others;
                numericUpDown_preset_power_psb_sink.ForeColor = tx_preset_psb_others;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_set_input_mode_by_remote_and_status() exception!");
            }
        }   // private void pid_set_input_mode_by_remote_and_status()

        /// <summary>
        /// Called after remote changes and on full redraws but does nothing.
        /// </summary>
        private void pid_enable_ui_items_by_running_and_remote_status()
        {
        }   // private void pid_enable_ui_items_by_running_and_remote_status()




        /// <summary>
        /// Close raises FormClosing, where config saving and device release happen.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }   // private void closeToolStripMenuItem_Click(object sender, EventArgs e)

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }   // private void helpToolStripMenuItem_Click(object sender, EventArgs e)

        /// <summary>
        /// Shows the about dialog modally; its result is not used.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About mAbout = new About();
            DialogResult RetVal_about = mAbout.ShowDialog();
        }   // private void aboutToolStripMenuItem_Click(object sender, EventArgs e)

        /// <summary>
        /// Opens the configuration dialog. A running timer is stopped and the device closed first,
        /// so no polling or Modbus traffic overlaps the dialog. With no kept dialog a new
        /// Configuration_PID(false) is shown. pid_refresh_setting_for_connected_device(false) then
        /// reopens or re-reads the device and restarts the timer.
        /// </summary>
        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool terminal_timer_enable = timer1.Enabled;
                if (terminal_timer_enable)
                {
                    timer1.Enabled = false;
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                }

                // A kept dialog is shown again, but only the other branch runs the device refresh
                // afterwards.
                if (mConfiguration_pid != null)
                {
                    mConfiguration_pid.ShowDialog();
                }
                else
                {
                    timer1.Enabled = false;
                    GlobalVar.mDeviceInfo.closeDevice(device_index);

                    mConfiguration_pid = new Configuration_PID(false);
                    mConfiguration_pid.FormClosed += new System.Windows.Forms.FormClosedEventHandler(mConfiguration_fendarex_FormClosed);

                    mConfiguration_pid.ShowDialog();

                    pid_refresh_setting_for_connected_device(false);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### configurationToolStripMenuItem_Click() exception!");
            }

        }   // private void configurationToolStripMenuItem_Click(object sender, EventArgs e)


        /// <summary>
        /// Loads nominal ratings and derives their 110 percent copies. It then sets the preset box
        /// ranges either from device limits or, without limit support, to 102 percent of nominal,
        /// e.g. 80 V nominal gives an 81.6 V maximum. Finally it sets each box's decimal places
        /// from its nominal value.
        /// </summary>
        private void pid_refresh_device_general_parameters()
        {
            float uMin = 0;
            float uMax = 0;
            float iMin = 0;
            float iMax = 0;
            float pMax = 0;
            float rMax = 0;

            try
            {
                pid_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                pid_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                pid_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);

                pid_nominal_current_110 = pid_nominal_current * 110.0f / 100.0f;
                pid_nominal_power_110 = pid_nominal_power * 110.0f / 100.0f;

                // Without limit support the min/max locals stay 0 and are not used.
                if (pid_limit_support)
                {
                    uMin = GlobalVar.mDeviceInfo.getUmin(device_index);
                    uMax = GlobalVar.mDeviceInfo.getUmax(device_index);
                    iMin = GlobalVar.mDeviceInfo.getImin(device_index);
                    iMax = GlobalVar.mDeviceInfo.getImax(device_index);
                    pMax = GlobalVar.mDeviceInfo.getPmax(device_index);
                    rMax = GlobalVar.mDeviceInfo.getRmax(device_index);
                }

                if (pid_limit_support)
                {
                    float iMin_sink = GlobalVar.mDeviceInfo.getImin_sink(device_index);
                    float iMax_sink = GlobalVar.mDeviceInfo.getImax_sink(device_index);
                    float pMax_sink = GlobalVar.mDeviceInfo.getPmax_sink(device_index);
                    float rMax_sink = GlobalVar.mDeviceInfo.getRmax_sink(device_index);

                    numericUpDown_preset_voltage_psb.Maximum = (decimal)uMax;
                    numericUpDown_preset_voltage_psb.Minimum = (decimal)uMin;
                    numericUpDown_preset_current_psb_source.Maximum = (decimal)iMax;
                    numericUpDown_preset_current_psb_source.Minimum = (decimal)iMin;
                    numericUpDown_preset_current_psb_sink.Maximum = (decimal)iMax_sink;
                    numericUpDown_preset_current_psb_sink.Minimum = (decimal)iMin_sink;
                    numericUpDown_preset_power_psb_source.Maximum = (decimal)pMax;
                    numericUpDown_preset_power_psb_sink.Maximum = (decimal)pMax_sink;
                }
                else
                {
                    // Only Maximum is set here; Minimum keeps the value from InitializeComponent.
                    numericUpDown_preset_voltage_psb.Maximum = (decimal)(pid_nominal_voltage * 102.0f / 100.0f);
                    numericUpDown_preset_current_psb_source.Maximum = (decimal)(pid_nominal_current * 102.0f / 100.0f);
                    numericUpDown_preset_current_psb_sink.Maximum = (decimal)(pid_nominal_current * 102.0f / 100.0f);
                    numericUpDown_preset_power_psb_source.Maximum = (decimal)(pid_nominal_power * 102.0f / 100.0f);
                    numericUpDown_preset_power_psb_sink.Maximum = (decimal)(pid_nominal_power * 102.0f / 100.0f);

                }

                decimal_point_voltage = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Voltage, pid_nominal_voltage);
                decimal_point_current = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Current, pid_nominal_current);
                decimal_point_power = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Power, pid_nominal_power);

                numericUpDown_preset_voltage_psb.DecimalPlaces = decimal_point_voltage;
                numericUpDown_preset_current_psb_source.DecimalPlaces = decimal_point_current;
                numericUpDown_preset_current_psb_sink.DecimalPlaces = decimal_point_current;
                numericUpDown_preset_power_psb_source.DecimalPlaces = decimal_point_power;
                numericUpDown_preset_power_psb_sink.DecimalPlaces = decimal_point_power;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_refresh_device_parameters() exception!");
            }

        }   // private void pid_refresh_device_general_parameters()

        /// <summary>
        /// Called after device refresh but does nothing.
        /// </summary>
        private void pid_update_strings_for_language_change()
        {

        }   // private void pid_update_strings_for_language_change()

        /// <summary>
        /// Subscribed to the configuration dialog's FormClosed event but does nothing.
        /// </summary>
        private void mConfiguration_fendarex_FormClosed(object sender, FormClosedEventArgs e)
        {
        }   // private void mConfiguration_fendarex_FormClosed(object sender, FormClosedEventArgs e)

        
        private bool pid_device_initialization()
        {
            bool result = true;
            ushort send_value;
            int sendLength = 0;
            byte[] byteReceive = null;
            byte[] byteSend = new byte[512];


            byte[] byteSendCommand = null;
            byte[] byte_1_buffer = new byte[4];
            byte[] byte_2_buffer = new byte[2];
            byte[] byte_3_buffer = new byte[2];
            byte[] byte_4_buffer = new byte[2];
            byte[] byte_temp = new byte[4];

            try
            {
                //-------- set device to remote mode --------
                result = GlobalVar.send_remote_command(device_index, 0xff00);
                if (!result)
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### Send CMD REMOTE_ON error!");
                    MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);
                    return false;
                }

                System.Threading.Thread.Sleep(20);

                result = GlobalVar.set_config_mode(device_index, true);
                if (!result)
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### Send CMD ENABLE_CONFIG error!");
                    MessageBox.Show("Can not set device to configuration mode!");
                    return false;
                }

                System.Threading.Thread.Sleep(20);

                //--------  set device to U/I mode,
                //          set current to nominal current
                //--------
                pid_set_UIR_enable(false);


                //--------  set nominal current and power --------
                System.Threading.Thread.Sleep(20);

                //---- first set current ----
                send_value = GlobalVar.RealValueToPercentValue(pid_nominal_current, pid_nominal_current); 
                // Registers 501 and 499 are the source and sink current setpoints (per the debug
                // labels), both set to full nominal current.
                result = GlobalVar.write_single_register(device_index, send_value, 501);
                if (!result)
                    System.Diagnostics.Debug.WriteLine("### PID ### Send CMD MOD_ADDR_SET_CUR error!");
                result = GlobalVar.write_single_register(device_index, send_value, 499);
                if (!result)
                    System.Diagnostics.Debug.WriteLine("### PID ### Send CMD MOD_ADDR_SET_CUR_SINK error!");



                // Registers 502 and 498 are the source and sink power setpoints, both set to full
                // nominal power.
                send_value = GlobalVar.RealValueToPercentValue(pid_nominal_power, pid_nominal_power); // nominal power 100% pin
                result = GlobalVar.write_single_register(device_index, send_value, 502);
                if (!result)
                    System.Diagnostics.Debug.WriteLine("### PID ### Send CMD MOD_ADDR_SET_POW error!");
                result = GlobalVar.write_single_register(device_index, send_value, 498);
                if (!result)
                    System.Diagnostics.Debug.WriteLine("### PID ### Send CMD MOD_ADDR_SET_POW_SINK error!");


                // The 110 percent power value is scaled against plain nominal power, so its
                // percentage is above 100; it goes to the registers labelled OPP and OPP_SINK.
                send_value = GlobalVar.RealValueToPercentValue(pid_nominal_power_110, pid_nominal_power); // nominal power 100% pin
                result = GlobalVar.write_single_register(device_index, send_value, 556);
                if (!result)
                    System.Diagnostics.Debug.WriteLine("### PID ### Send CMD MOD_ADDR_OPP error!");

                result = GlobalVar.write_single_register(device_index, send_value, 570);
                if (!result)
                    System.Diagnostics.Debug.WriteLine("### PID ### Send CMD MOD_ADDR_OPP_SINK error!");

                System.Threading.Thread.Sleep(20);


                //--------  read variant default ID --------
                pid_config_variant_id = GlobalVar.mDeviceInfo.get_pi_config_variant_id(device_index);

                // V3 firmware reads 0x40 registers from the fixed address 0xE100; other firmware
                // reads 0x14 (20) registers at the id-derived address. Either way only the first
                // 40 data bytes are kept.
                string version_ke_full = GlobalVar.mDeviceInfo.getFWVersion_KE(device_index);
                if (version_ke_full.Contains("V3."))
                {
                    pid_config_variant_address = 0xE100;
                    sendLength = GlobalVar.mDeviceInfo.createModbusReadCommand(0, (int)GlobalVar.ModbusFunctionCode.READ_HOLDING,
                        pid_config_variant_address, 0x40, byteSend);
                }else
                {
                    pid_config_variant_address = (ushort)(55000 + pid_config_variant_id * 20);
                    sendLength = GlobalVar.mDeviceInfo.createModbusReadCommand(0, (int)GlobalVar.ModbusFunctionCode.READ_HOLDING,
                        pid_config_variant_address, 0x14, byteSend);
                }

                
                byteSendCommand = new byte[sendLength];
                Array.Copy(byteSend, 0, byteSendCommand, 0, sendLength);

                byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, byteSendCommand);

                if ((byteReceive == null) || (byteReceive[1] > 16))
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### MOD_ADDR_PI_CONFIG_VARIANT read error: address = {0}", 
                                                        pid_config_variant_address);
                }
                else
                {
                    // PI config and variant data to local array
                    int variant_data_length = 40;
                    // Data starts at reply byte 3, after unit address, function code and byte
                    // count.
                    for (int i = 0; i < variant_data_length; i++)
                        pid_config_variant_data_array[i] = byteReceive[3 + i];

                    // keep P, I, D values in Intel (Little Endian) format for convenience of modifying parameters 
                    // before write back with 0x10 command
                    for (int i = 0; i < 4; i++)
                        byte_1_buffer[i] = pid_config_variant_data_array[i];
                    byte_temp[0] = byte_1_buffer[1];
                    byte_temp[1] = byte_1_buffer[0];
                    byte_temp[2] = byte_1_buffer[3];
                    byte_temp[3] = byte_1_buffer[2];
                    for (int i = 0; i < 4; i++)
                        byte_1_buffer[i] = byte_temp[i];

                    // Modbus sends registers high byte first. P (bytes 14–15), I (16–17) and D
                    // (18–19) are byte-swapped before BitConverter.ToUInt16, which reads low byte
                    // first on little-endian hosts. For example, bytes 0x01, 0x2C are swapped to
                    // 0x2C, 0x01 and read as 0x012C = 300.
                    for (int i = 0; i < 2; i++)
                        byte_2_buffer[i] = pid_config_variant_data_array[i + 14];
                    byte_temp[0] = byte_2_buffer[1];
                    byte_temp[1] = byte_2_buffer[0];
                    for (int i = 0; i < 2; i++)
                        byte_2_buffer[i] = byte_temp[i];
                    
                    for (int i = 0; i < 2; i++)
                        byte_3_buffer[i] = pid_config_variant_data_array[i + 16];
                    byte_temp[0] = byte_3_buffer[1];
                    byte_temp[1] = byte_3_buffer[0];
                    for (int i = 0; i < 2; i++)
                        byte_3_buffer[i] = byte_temp[i];

                    for (int i = 0; i < 2; i++)
                        byte_4_buffer[i] = pid_config_variant_data_array[i + 18];
                    byte_temp[0] = byte_4_buffer[1];
                    byte_temp[1] = byte_4_buffer[0];
                    for (int i = 0; i < 2; i++)
                        byte_4_buffer[i] = byte_temp[i];

                    ushort value_p = 0;
                    ushort value_i = 0;
                    ushort value_d = 0;
                    
                    value_p = BitConverter.ToUInt16(byte_2_buffer, 0);
                    value_i = BitConverter.ToUInt16(byte_3_buffer, 0);
                    value_d = BitConverter.ToUInt16(byte_4_buffer, 0);

                    System.Diagnostics.Debug.WriteLine("### PID ### Read device P = {0} - 0x{0:X}, I = {1} - 0x{1:X}, D = {2} - 0x{2:X}", 
                                                                value_p, value_i, value_d);
                    // Device values replace the defaults, then derived values, track bars and
                    // labels follow.
                    pid_config_value_p_uint = value_p;
                    pid_config_value_i_uint = value_i;

                    pid_refresh_current_p_i_realted_value();
                    pid_refresh_current_p_i_track_bar_and_text();

                    // create config file with device unique information
                    // filename: device type - serial number.cfg
                    string filename = GlobalVar.mDeviceInfo.getModelName(device_index) +"-"+ GlobalVar.mDeviceInfo.getSerialNumber(device_index) +".cfg";
                    string pathname = GlobalVar.USER_PUBLIC_DOC + @"\ini\" + filename;
                    if (File.Exists(pathname))
                    {
                        System.Diagnostics.Debug.WriteLine("### PID ### Device config file already exist.");
                    }
                    else
                    {
                        create_pi_config_file_with_device_setting(pathname);
                    }
                }



            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_device_initialization() exception!");
                return false;
            }

            return true;
        }   // private bool pid_device_initialization()

        /// <summary>
        /// Makes sure the ini folder exists, creates an empty file, makes it the current config
        /// path in memory and in cmd.ini, then writes the current variant id and raw P/I into it.
        /// Returns false on any exception.
        /// </summary>
        private bool create_pi_config_file_with_device_setting(string file_path_name)
        {
            try
            {
                string path_doc = GlobalVar.USER_PUBLIC_DOC + @"\ini";
                if (Directory.Exists(path_doc))
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### PI config folder exists already.");
                }
                else
                {
                    DirectoryInfo df = Directory.CreateDirectory(path_doc);
                }

                // File.Create returns an open stream that is disposed at once, so
                // pid_write_setting_to_config_file can open the file again.
                File.Create(file_path_name).Dispose();

                GlobalVar.pi_config_path = file_path_name;
                pid_write_config_path_to_cmd_ini();

                pid_write_setting_to_config_file();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### create_pi_config_file_with_device_setting() exception!");
                return false;
            }

            return true;
        }   // private bool create_pi_config_file_with_device_setting(string file_path_name)

        /// <summary>
        /// Writes coil 409 with 0xFF00 to enable or 0 to disable, only on devices with resistance
        /// support. pid_op_mode is updated only when the device accepts the write.
        /// </summary>
        private void pid_set_UIR_enable(bool enable)
        {
            ushort cmd = 0;

            if (pid_resistance_support)
            {
                if (enable)
                    cmd = 0xff00;
                else
                    cmd = 0;


                bool re_flag = GlobalVar.write_single_coil(device_index, cmd, 409);

                if (!re_flag)
                    System.Diagnostics.Debug.WriteLine("### PID ### pid_set_UIR_enable() reply error!");
                else
                {
                    if (enable)
                        pid_op_mode = true;
                    else
                        pid_op_mode = false;
                }
            }
        }   // private void pid_set_UIR_enable()


        /// <summary>
        /// Range check for user input. Only Cutoff_current is checked, against 110 percent of
        /// nominal current. It shows a message and returns false when exceeded. Any other type is
        /// logged and accepted.
        /// </summary>
        private bool pid_check_user_input(GlobalVar.BatterySimuUserInputType type, float value)
        {
            try
            {
                switch (type)
                {
                    case GlobalVar.BatterySimuUserInputType.Cutoff_current:
                        if (value > pid_nominal_current_110)
                        {
                            string max_str = " " + GlobalVar.language_general_maximum + " = " + pid_nominal_current_110.ToString() + "A";
                            string error_str = GlobalVar.language_general_error_value_out_of_range + " : " + max_str;
                            MessageBox.Show(error_str);
                            return false;
                        }
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### PID ### pid_check_user_input() type error!");
                        break;
                }

                return true;

            }catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_check_user_input() exception!");
                return false;
            }
        }   // private bool pid_check_user_input(BatterySimuUserInputType type)




        /// <summary>
        /// Called by the culture manager when the UI culture changes.
        /// </summary>
        private void _cultureManager_UICultureChanged(System.Globalization.CultureInfo newCulture)
        {
            UpdateLanguage();
        }   // private void _cultureManager_UICultureChanged(System.Globalization.CultureInfo newCulture)

        /// <summary>
        /// Reads the current UI culture but changes nothing on screen.
        /// </summary>
        private void UpdateLanguage()
        {
            System.Globalization.CultureInfo culture_info = CultureManager.ApplicationUICulture;
        }   // private void UpdateLanguage()




        /// <summary>
        /// Sets the master/slave label: "N/A" without support, the off text when disabled, the
        /// master text, or the slave text followed by the device's slave address.
        /// </summary>
        private void pid_refresh_master_slave_status()
        {
            try
            {
                if (pid_master_slave_adv_support)
                {
                    if (pid_ms_enable)
                    {
                        if (pid_ms_mode)
                            label_MS_Mode.Text = GlobalVar.language_general_master;
                        else
                        {
                            int addr = GlobalVar.mDeviceInfo.getMaster_Slave_Addr(device_index);
                            string addrString = addr.ToString();
                            label_MS_Mode.Text = GlobalVar.language_general_slave + " " + addrString;
                        }
                    }
                    else
                        label_MS_Mode.Text = GlobalVar.language_general_off;
                }
                else
                    label_MS_Mode.Text = "N/A";
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_refresh_master_slave_status() exception!");
            }
        }   // private void pid_refresh_master_slave_status()




        /// <summary>
        /// Startup sequence. It reads device classes and cmd.ini settings, picks the UI culture and
        /// loads translations. It then loads the PI variant table and shows the configuration
        /// dialog modally. Next it refreshes settings for the chosen device and shows a warning
        /// message. Last it sets the title and marks the configurator open. Any exception skips the
        /// rest of the steps.
        /// </summary>
        private void PID_Regulator_Load(object sender, EventArgs e)
        {
            try
            {
                iniReader_device = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\deviceclass.ini");
                iniReader_device.GetAllKeyValues("CLASSES", out GlobalVar.ClassId, out GlobalVar.ClassInfo);

                iniReader_ini = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");
                GlobalVar.load_config_when_start_fendarex = iniReader_ini.Read("SETUP", "LOAD_WHEN_START").Equals("1");
                GlobalVar.pi_config_path = iniReader_ini.Read("SETUP", "CONFIG_PATH");
                GlobalVar.trial_license_path = iniReader_ini.Read("SETUP", "TRIAL_PATH");

                // get all information from DeviceClass.ini
                string port = null;
                string[] portString = new string[5];
                GlobalVar.ClassInfo_Name = new string[GlobalVar.ClassId.Length];
                // Each class entry is split on ';': field 0 is the name and field 5 the support
                // string. An entry with fewer than six fields throws, ending the load early.
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    port = GlobalVar.ClassInfo[i];
                    portString = port.Split(';');
                    GlobalVar.ClassInfo_Name[i] = portString[0];
                }

                GlobalVar.ClassInfo_Support = new string[GlobalVar.ClassId.Length];
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    port = GlobalVar.ClassInfo[i];
                    portString = port.Split(';');
                    GlobalVar.ClassInfo_Support[i] = portString[5];
                }

                GlobalVar.set_decimal_and_separator_symbol();

                string language_idx;
                // A missing or non-numeric LANGUAGE leaves the previous enumLanguage; values 0 to
                // 5 choose a culture, and anything else falls back to "En" with a log line.
                try
                {
                    language_idx = iniReader_ini.Read("SETUP", "LANGUAGE");
                    GlobalVar.enumLanguage = Convert.ToInt32(language_idx);
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### Read language setting exception!");
                }

                switch (GlobalVar.enumLanguage)
                {
                    case 0:
                        CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En");
                        break;
                    case 1:
                        CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("zh-Hans");
                        break;
                    case 2:
                        CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("De");
                        break;
                    case 3:
                        CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Ru");
                        break;
                    case 4:
                        CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Fr");
                        break;
                    case 5:
                        CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Es");
                        break;

                    default:
                        CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En");
                        System.Diagnostics.Debug.WriteLine("### PID ### Language setting error!");
                        break;
                }

                GlobalVar.read_translation_strings();



                // assign PI config section
                iniReader_pi_config = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\pi_config.ini");
                iniReader_pi_config.GetAllKeyValues("VARIANT", out GlobalVar.PI_Config_VariantId, out GlobalVar.PI_Config_Setting);

                // The dialog is shown modally, so the device refresh below runs only after the
                // user closes it; GlobalVar.config_close_type then says how it was closed.
                mConfiguration_pid = new Configuration_PID(true);
                mConfiguration_pid.FormClosed += new System.Windows.Forms.FormClosedEventHandler(mConfiguration_fendarex_FormClosed);

                mConfiguration_pid.ShowDialog();

                pid_refresh_setting_for_connected_device(true);

                MessageBox.Show("The following requirements should be applied for safe operation of the PI converter "
                    + "and for the function of the device system: "
                    + "The user must be familiar with regulation technology and suitable measuring equipment must "
                    + "record and display the operating status (vibration tendency). "
                    + "Note: the user is solely responsible for changes in the system. Voltaris does not take any responsibility "
                    + "for any damage caused by manipulated PI parameters.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);


                // Brings the LED images to the front so they draw above other controls in the same
                // panel.
                pictureBox_on_green.BringToFront();
                pictureBox_off_red.BringToFront();


                this.Text = "Voltaris Power Control - V2.25";
                if (GlobalVar.beta_release)
                    this.Text += " - B012";

                GlobalVar.pi_configurator_open = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### PID_Regulator_Load() exception!");
            }
        }   // private void PID_Regulator_Load(object sender, EventArgs e)

        /// <summary>
        /// Applies the outcome of the configuration dialog. It copies support flags, checks the
        /// license, and then acts on config_close_type. With 1 it opens and reads the device. With
        /// 0 it closes the form on the first call or reopens the device otherwise. Any other value
        /// closes the form. It then loads device parameters and defaults and runs
        /// pid_device_initialization only for a connected 10k device with a valid license.
        /// </summary>
        private void pid_refresh_setting_for_connected_device(bool first_call) 
        {
            try
            {
                DeviceSupportFlag support_structure = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);


                pid_resistance_support = support_structure.resistance;
                pid_master_slave_adv_support = support_structure.master_slave_advance;
                pid_psb_negative_support = support_structure.psb_negative;
                pid_device_10000_support = support_structure.device_10k;
                pid_limit_support = support_structure.limit;


                // The license must carry feature bit 8; without it license_valid is forced false
                // even if the key itself checks out.
                bool read_flag = GlobalVar.read_license_key_from_file();
                if (read_flag)
                    GlobalVar.license_valid = GlobalVar.is_license_valid();

                if ((GlobalVar.license_enabled_features & 8) == 0) {
                    System.Diagnostics.Debug.WriteLine("### PID ### This license is not for PI configurator!");
                    GlobalVar.license_valid = false;
                }

                if (1 == GlobalVar.config_close_type)
                {
                    // When opening fails the device is closed, header labels are refreshed if the
                    // connection is down, and the timer is started so the first-tick setup still
                    // draws the UI.
                    bool open_result = GlobalVar.mDeviceInfo.openDevice(device_index);
                    if (!open_result)
                    {
                        GlobalVar.mDeviceInfo.closeDevice(device_index);

                        System.Diagnostics.Debug.WriteLine("### PID ### Can not open device!");
                        mConfiguration_pid = null;

                        if (!GlobalVar.device_connect_ok)
                        {
                            labDevice.Text = GlobalVar.get_header_device_info(device_index);
                            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
                        }                        

                        timer1.Enabled = true;

                        return;
                    }

                    GlobalVar.mDeviceInfo.setIsShow(device_index, true);

                    GlobalVar.mDeviceInfo.read_all_device_status(device_index);
                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);

                }
                else if (GlobalVar.config_close_type == 0)
                {
                    if (first_call)
                    {
                        Close();
                        return;
                    }                    

                    GlobalVar.mDeviceInfo.openDevice(device_index);            
                    timer1.Enabled = true;
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### config_close_type error!");
                    Close();
                    return;
                }


                pid_refresh_device_general_parameters();

                // The timer starts before defaults and initialization run; the tick itself is
                // switched off while it works.
                timer1.Enabled = true;
                
                mConfiguration_pid = null;


                pid_update_strings_for_language_change();


                pid_refresh_default_ui_display();

                // P/I editing is enabled only when initialization succeeded. Otherwise the group
                // is disabled and a message names the first unmet condition, checked in the order
                // device type, license, connection.
                if ((pid_device_10000_support) && (GlobalVar.license_valid) && (GlobalVar.device_connect_ok) )
                {
                    bool initilization_result = pid_device_initialization();

                    groupBox_config_p_i.Enabled = initilization_result;
                }
                else
                {
                    groupBox_config_p_i.Enabled = false;

                    string warningString = "";
                    if(!pid_device_10000_support)
                        warningString = "PI Configurator only supports 10k series device!";
                    else if(!GlobalVar.license_valid)
                        warningString = "Please get a valid license for PI Configurator!";
                    else if(!GlobalVar.device_connect_ok)
                        warningString = "Fail to connect device!";

                    MessageBox.Show(warningString);
                    // Even on the disabled path the device is put into remote mode.
                    GlobalVar.send_remote_command(device_index, 0xff00);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pid_refresh_setting_for_connected_device() exception!");
            }
        }   // private void pid_refresh_setting_for_connected_device()

        /// <summary>
        /// Writes the config path and current P/I back to file only when the file exists and
        /// LOAD_WHEN_START was "1". It then clears the device's shown flag, closes the device and
        /// marks the configurator closed.
        /// </summary>
        private void PID_Regulator_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### Device is disconnected when closing winform!");
                }

                if ((File.Exists(GlobalVar.pi_config_path)) && (GlobalVar.load_config_when_start_fendarex))
                {
                    pid_write_config_path_to_cmd_ini();
                    pid_write_setting_to_config_file(); 
                }

                GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                GlobalVar.mDeviceInfo.closeDevice(device_index);

                GlobalVar.pi_configurator_open = false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### Bat PID_Regulator_FormClosing() exception!");
            }
        }   // private void PID_Regulator_FormClosing(object sender, FormClosingEventArgs e)

        /// <summary>
        /// Only a return to the normal window state reapplies the preset input mode, which resets
        /// spinner visibility and colors.
        /// </summary>
        private void PID_Regulator_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    pid_set_input_mode_by_remote_and_status();
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### Bat PID_Regulator_SizeChanged() exception!");
            }
        }   // private void PID_Regulator_SizeChanged(object sender, EventArgs e)


        private void ToolStripMenuItem_license_Click(object sender, EventArgs e)
        {
            show_license_winform();
        }   // private void ToolStripMenuItem_license_Click(object sender, EventArgs e)

        /// <summary>
        /// Creates a new license dialog each time, subscribes to its completion event and shows it
        /// modally.
        /// </summary>
        private void show_license_winform()
        {
            try
            {
                mLicense_Main = new License_Main();
                mLicense_Main.LicenseCompleteEvent += new License_Main.LicenseEventHandler(mainLicenseCompleteEvent);
                mLicense_Main.ShowDialog();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### show_license_winform() exception!");
            }
        }   // private void show_license_winform()

        /// <summary>
        /// Accepts a new license only if its features differ from the current ones and include bit
        /// 8. It then stores keys and expiry in GlobalVar and enables the P/I group. An unchanged
        /// feature set returns early and leaves the dialog open.
        /// </summary>
        private void mainLicenseCompleteEvent(object sender, CompleteLicenseEventArgs e)
        {
            try
            {
                System.Diagnostics.Debug.WriteLine("### PID ### e.enabled_features = {0}", e.enabled_features);
                if (GlobalVar.license_enabled_features == e.enabled_features)
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### Same enabled feature!");
                    return;
                }
                else if ((e.enabled_features & 8) != 0)
                {
                    GlobalVar.license_valid = true;
                    GlobalVar.license_enabled_features = e.enabled_features;
                    GlobalVar.validated_productKey = e.productKey;
                    GlobalVar.validated_activationKey = e.activationKey;
                    GlobalVar.licenseExpirationDate = e.expirationDate;
                    groupBox_config_p_i.Enabled = GlobalVar.license_valid;
                    MessageBox.Show("License is unlocked successfully!");
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### This license does not enable PI configurator feature!");
                }

                if (mLicense_Main != null)
                    mLicense_Main.Close();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### mainLicenseCompleteEvent() exception!");
            }
        }   // private void mainLicenseCompleteEvent(object sender, CompleteLicenseEventArgs e)

        /// <summary>
        /// Saves P/I under a path the user picks. The dialog starts in public documents when no
        /// path is set. It pre-fills the current file when that file exists, or only its folder
        /// when it does not. The chosen file becomes the new config path in memory and cmd.ini
        /// before the settings are written.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.pi_config_path == "")
                {   //自选保存
                    saveFileDialog_config.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    saveFileDialog_config.FileName = "";
                }
                else if (File.Exists(GlobalVar.pi_config_path))
                {
                    saveFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.pi_config_path);
                    saveFileDialog_config.FileName = Path.GetFileName(GlobalVar.pi_config_path);
                }
                else
                {
                    saveFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.pi_config_path);
                    saveFileDialog_config.FileName = "";
                }

                if (saveFileDialog_config.ShowDialog() == DialogResult.OK)
                {
                    Stream fileStream;
                    // OpenFile creates or truncates the chosen file; the stream is closed at once
                    // so the following writes can reopen it.
                    if ((fileStream = saveFileDialog_config.OpenFile()) != null) { fileStream.Close(); } else { Debug.WriteLine("### PID ### Creaet config file error!"); }

                    File.Create(saveFileDialog_config.FileName).Dispose();

                    GlobalVar.pi_config_path = saveFileDialog_config.FileName;
                    pid_write_config_path_to_cmd_ini();

                    pid_write_setting_to_config_file();
                }

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### button_save_Click() exception!");
            }
        }   // private void button_save_Click(object sender, EventArgs e)

        /// <summary>
        /// Loads P/I from a file the user picks. The chosen path is remembered in memory and
        /// cmd.ini only when pid_read_setting_from_config_file reports success.
        /// </summary>
        private void button_load_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.pi_config_path == "")
                {
                    openFileDialog_config.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_config.FileName = "";
                }
                else if (File.Exists(GlobalVar.pi_config_path))
                {
                    openFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.pi_config_path);
                    openFileDialog_config.FileName = Path.GetFileName(GlobalVar.pi_config_path);
                }
                else
                {
                    openFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.pi_config_path);
                    openFileDialog_config.FileName = "";
                }

                // Clears the file name again, so only the initial directory chosen above carries
                // over into the dialog.
                openFileDialog_config.FileName = "";
                if (openFileDialog_config.ShowDialog() == DialogResult.OK)
                {
                    bool result = pid_read_setting_from_config_file(openFileDialog_config.FileName);
                    if(result)
                    {
                        GlobalVar.pi_config_path = openFileDialog_config.FileName;
                        pid_write_config_path_to_cmd_ini();
                    }

                }
                
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### button_load_Click() exception!");
            }
        }   // private void button_load_Click(object sender, EventArgs e)

        /// <summary>
        /// While dragging, only the label changes, e.g. raw 35 with scale 10 shows "Current value:
        /// 3.5". Nothing is sent until MouseUp, so the device gets one write per drag.
        /// </summary>
        private void trackBar_config_p_Scroll(object sender, EventArgs e)
        {
            try
            {
                pid_config_value_p_f = (float)(trackBar_config_p.Value) / (float)pid_config_scale_p_uint;
                pid_config_value_p_round = GlobalVar.rounding_to_decimal_point(pid_config_value_p_f, 2);

                label_config_p_value.Text = "Current value: " + pid_config_value_p_round.ToString("0.0");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### trackBar_config_p_Scroll() exception!");
            }
        }   // private void trackBar_config_p_Scroll(object sender, EventArgs e)

        /// <summary>
        /// Same live label update for I, rounded to three decimals; sending also waits for MouseUp.
        /// </summary>
        private void trackBar_config_i_Scroll(object sender, EventArgs e)
        {
            try
            {
                pid_config_value_i_f = (float)(trackBar_config_i.Value) / (float)pid_config_scale_i_uint;
                pid_config_value_i_round = GlobalVar.rounding_to_decimal_point(pid_config_value_i_f, 3);

                label_config_i_value.Text = "Current value: " + pid_config_value_i_round.ToString("0.000");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### trackBar_config_i_Scroll() exception!");
            }
        }   // private void trackBar_config_i_Scroll(object sender, EventArgs e)


        private void trackBar_config_p_MouseUp(object sender, MouseEventArgs e)
        {
            pi_config_send_current_p_i_to_device();
        }   // private void trackBar_config_p_MouseUp(object sender, MouseEventArgs e)

        private void trackBar_config_i_MouseUp(object sender, MouseEventArgs e)
        {
            pi_config_send_current_p_i_to_device();
        }   // private void trackBar_config_i_MouseUp(object sender, MouseEventArgs e)


        private void pi_config_refresh_p_i_and_send_cmd() 
        {
            bool re_flag = true;

            try
            {
                pid_refresh_current_p_i_realted_value();

                if (!pid_remote_on)
                {
                    re_flag = GlobalVar.send_remote_command(device_index, 0xff00);
                    if (!re_flag)
                        System.Diagnostics.Debug.WriteLine("### PID ### pi_config_refresh_p_i_and_send_cmd() DATA_REMOTE_ON error!");

                    System.Threading.Thread.Sleep(20);
                }

                //ENABLE_CONFIG
                re_flag = GlobalVar.set_config_mode(device_index, true);
                if (!re_flag)
                    System.Diagnostics.Debug.WriteLine("### PID ### pi_config_refresh_p_i_and_send_cmd() MOD_ADDR_ENABLE_CONFIG error!");

                System.Threading.Thread.Sleep(20);

                //SET P I
                byte[] byteSendCommand = new byte[1024];
                int sendLength = GlobalVar.mDeviceInfo.createMOBUSCommand_0x10_pi_config_variant(pid_config_variant_address, pid_config_variant_data_array,
                                                                    (ushort)pid_config_value_p_uint, (ushort)pid_config_value_i_uint, byteSendCommand);
                

                if (sendLength == 0)
                    System.Diagnostics.Debug.WriteLine("### PID ### pi_config_refresh_p_i_and_send_cmd() create cmd bytes error!");

                byte[] cmdData = new byte[sendLength];
                Array.Copy(byteSendCommand, 0, cmdData, 0, sendLength);

                byte[] byteReceive = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, cmdData);

                if ((byteReceive == null) || (byteReceive[1] > 16))
                {
                    System.Diagnostics.Debug.WriteLine("### PID ### pi_config_refresh_p_i_and_send_cmd() cmd reply error!");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pi_config_refresh_p_i_and_send_cmd() exception!");
            }
        }   // private void pi_config_refresh_p_i_and_send_cmd() 

        private void pi_config_send_current_p_i_to_device()
        {
            try
            {
                pid_config_value_p_uint = (uint)(trackBar_config_p.Value);
                pid_config_value_i_uint = (uint)(trackBar_config_i.Value);

                System.Diagnostics.Debug.WriteLine("### PID ### Set P to 0x{0:X}, I to 0x{1:X}", pid_config_value_p_uint, pid_config_value_i_uint);
                pi_config_refresh_p_i_and_send_cmd();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pi_config_send_current_p_i_to_device() exception!");
            }
        }   // private void pi_config_send_current_p_i_to_device()

        /// <summary>
        /// Makes the raw defaults current and sends them; the caller moves the track bars
        /// afterwards.
        /// </summary>
        private void pi_config_send_default_p_i_to_device()
        {
            try
            {
                pid_config_value_p_uint = pid_config_default_p_uint;
                pid_config_value_i_uint = pid_config_default_i_uint;

                System.Diagnostics.Debug.WriteLine("### PID ### Set default: P 0x{0:X}, I 0x{1:X}", pid_config_value_p_uint, pid_config_value_i_uint);
                pi_config_refresh_p_i_and_send_cmd();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pi_config_send_default_p_i_to_device() exception!");
            }
        }   // private void pi_config_send_default_p_i_to_device()


        /// <summary>
        /// Sends the defaults first, then moves the track bars and labels to match.
        /// </summary>
        private void button_reset_Click(object sender, EventArgs e)
        {
            pi_config_send_default_p_i_to_device();
            pid_refresh_current_p_i_track_bar_and_text();
        }   // private void button_reset_Click(object sender, EventArgs e)

        
        private void button_emergency_Click(object sender, EventArgs e)
        {
            pi_config_emergency_off();
        }   // private void button_emergency_Click(object sender, EventArgs e)

        /// <summary>
        /// Turns remote on, waits 20 ms, then turns output off. The confirmation message appears
        /// even when either reply failed; failures are only logged.
        /// </summary>
        private void pi_config_emergency_off() 
        {
            try
            {
                bool re_flag = GlobalVar.send_remote_command(device_index, 0xff00);
                if (!re_flag)
                    System.Diagnostics.Debug.WriteLine("### PID ### pi_config_emergency_off() remote on reply error!");

                System.Threading.Thread.Sleep(20);

                re_flag = GlobalVar.send_output_command(device_index, 0);
                if (!re_flag)
                    System.Diagnostics.Debug.WriteLine("### PID ### pi_config_emergency_off() output off reply error!");

                MessageBox.Show("Device output is off!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### PID ### pi_config_emergency_off() exception!");
            }
        }   // private void pi_config_emergency_off() 

        /// <summary>
        /// Hover tooltip pointing out the Escape shortcut handled in PID_Regulator_KeyDown.
        /// </summary>
        private void button_emergency_MouseHover(object sender, EventArgs e)
        {
            tt_emergency.Show(@"Pressing ESC key will also switch the output off.", button_emergency);
        }   // private void button_emergency_MouseHover(object sender, EventArgs e)

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even while a child
        /// control has focus, and Escape switches output off.
        /// </summary>
        private void PID_Regulator_KeyDown(object sender, KeyEventArgs e)
        {
            Debug.WriteLine("### PID ### PID_Regulator_KeyDown()");

            if (e.KeyCode == Keys.Escape)
            {
                pi_config_emergency_off();
            }
        }   // private void PID_Regulator_KeyDown(object sender, KeyEventArgs e)

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components that need disposal, such as timer1 and the culture manager.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when disposing, then lets the Form base class release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls, sets their layout from resources and wires every event handler
        /// used above. It also sets the 500 ms timer interval and enables KeyPreview for the Escape
        /// shortcut.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PID_Regulator));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labSpec = new System.Windows.Forms.Label();
            this.labDevice = new System.Windows.Forms.Label();
            this.panel_set_actual_psb = new System.Windows.Forms.Panel();
            this.groupBox_config_p_i = new System.Windows.Forms.GroupBox();
            this.label_reset = new System.Windows.Forms.Label();
            this.button_reset = new System.Windows.Forms.Button();
            this.button_load = new System.Windows.Forms.Button();
            this.label_load = new System.Windows.Forms.Label();
            this.label_config_p = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.trackBar_config_p = new System.Windows.Forms.TrackBar();
            this.label_config_i = new System.Windows.Forms.Label();
            this.label_save = new System.Windows.Forms.Label();
            this.trackBar_config_i = new System.Windows.Forms.TrackBar();
            this.label_config_p_value = new System.Windows.Forms.Label();
            this.label_config_i_min = new System.Windows.Forms.Label();
            this.label_config_p_max = new System.Windows.Forms.Label();
            this.label_config_i_max = new System.Windows.Forms.Label();
            this.label_config_p_min = new System.Windows.Forms.Label();
            this.label_config_i_value = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_V_preset_psb = new System.Windows.Forms.Label();
            this.numericUpDown_preset_voltage_psb = new System.Windows.Forms.NumericUpDown();
            this.label_preset_voltage_psb = new System.Windows.Forms.Label();
            this.label_emergency = new System.Windows.Forms.Label();
            this.button_emergency = new System.Windows.Forms.Button();
            this.panel_status = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label_MS_Mode = new System.Windows.Forms.Label();
            this.label_OP_Mode = new System.Windows.Forms.Label();
            this.label_Error = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_Access = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_set_current_source = new System.Windows.Forms.Label();
            this.label_set_current_sink = new System.Windows.Forms.Label();
            this.label_A_preset_psb = new System.Windows.Forms.Label();
            this.label_A_sink_psb = new System.Windows.Forms.Label();
            this.numericUpDown_preset_current_psb_source = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_current_psb_sink = new System.Windows.Forms.NumericUpDown();
            this.label_preset_current_psb = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_W_preset_psb = new System.Windows.Forms.Label();
            this.label_W_sink_psb = new System.Windows.Forms.Label();
            this.numericUpDown_preset_power_psb_source = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_power_psb_sink = new System.Windows.Forms.NumericUpDown();
            this.label_set_power_source = new System.Windows.Forms.Label();
            this.label_set_power_sink = new System.Windows.Forms.Label();
            this.label_preset_power_psb = new System.Windows.Forms.Label();
            this.button_OnOff = new System.Windows.Forms.Button();
            this.button_remote = new System.Windows.Forms.Button();
            this.pictureBox_off_red = new System.Windows.Forms.PictureBox();
            this.pictureBox_on_green = new System.Windows.Forms.PictureBox();
            this.saveFileDialog_arbitrary = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_arbitrary = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip_battery = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_license = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_header = new System.Windows.Forms.Panel();
            this._cultureManager = new Infralution.Localization.CultureManager(this.components);
            this.saveFileDialog_config = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_config = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox_warning = new System.Windows.Forms.PictureBox();
            this.panel_warning = new System.Windows.Forms.Panel();
            this.label_warning = new System.Windows.Forms.Label();
            this.panel_set_actual_psb.SuspendLayout();
            this.groupBox_config_p_i.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_config_p)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_config_i)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).BeginInit();
            this.panel_status.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).BeginInit();
            this.menuStrip_battery.SuspendLayout();
            this.panel_header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_warning)).BeginInit();
            this.panel_warning.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labSpec
            // 
            resources.ApplyResources(this.labSpec, "labSpec");
            this.labSpec.BackColor = System.Drawing.Color.Transparent;
            this.labSpec.Name = "labSpec";
            // 
            // labDevice
            // 
            resources.ApplyResources(this.labDevice, "labDevice");
            this.labDevice.BackColor = System.Drawing.Color.Transparent;
            this.labDevice.Name = "labDevice";
            // 
            // panel_set_actual_psb
            // 
            this.panel_set_actual_psb.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_set_actual_psb.Controls.Add(this.groupBox_config_p_i);
            this.panel_set_actual_psb.Controls.Add(this.panel1);
            this.panel_set_actual_psb.Controls.Add(this.label_emergency);
            this.panel_set_actual_psb.Controls.Add(this.button_emergency);
            this.panel_set_actual_psb.Controls.Add(this.panel_status);
            this.panel_set_actual_psb.Controls.Add(this.panel2);
            this.panel_set_actual_psb.Controls.Add(this.panel3);
            this.panel_set_actual_psb.Controls.Add(this.button_OnOff);
            this.panel_set_actual_psb.Controls.Add(this.button_remote);
            this.panel_set_actual_psb.Controls.Add(this.pictureBox_off_red);
            this.panel_set_actual_psb.Controls.Add(this.pictureBox_on_green);
            resources.ApplyResources(this.panel_set_actual_psb, "panel_set_actual_psb");
            this.panel_set_actual_psb.Name = "panel_set_actual_psb";
            // 
            // groupBox_config_p_i
            // 
            this.groupBox_config_p_i.Controls.Add(this.label_reset);
            this.groupBox_config_p_i.Controls.Add(this.button_reset);
            this.groupBox_config_p_i.Controls.Add(this.button_load);
            this.groupBox_config_p_i.Controls.Add(this.label_load);
            this.groupBox_config_p_i.Controls.Add(this.label_config_p);
            this.groupBox_config_p_i.Controls.Add(this.button_save);
            this.groupBox_config_p_i.Controls.Add(this.trackBar_config_p);
            this.groupBox_config_p_i.Controls.Add(this.label_config_i);
            this.groupBox_config_p_i.Controls.Add(this.label_save);
            this.groupBox_config_p_i.Controls.Add(this.trackBar_config_i);
            this.groupBox_config_p_i.Controls.Add(this.label_config_p_value);
            this.groupBox_config_p_i.Controls.Add(this.label_config_i_min);
            this.groupBox_config_p_i.Controls.Add(this.label_config_p_max);
            this.groupBox_config_p_i.Controls.Add(this.label_config_i_max);
            this.groupBox_config_p_i.Controls.Add(this.label_config_p_min);
            this.groupBox_config_p_i.Controls.Add(this.label_config_i_value);
            resources.ApplyResources(this.groupBox_config_p_i, "groupBox_config_p_i");
            this.groupBox_config_p_i.Name = "groupBox_config_p_i";
            this.groupBox_config_p_i.TabStop = false;
            // 
            // label_reset
            // 
            resources.ApplyResources(this.label_reset, "label_reset");
            this.label_reset.Name = "label_reset";
            // 
            // button_reset
            // 
            this.button_reset.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_reset.BackgroundImage = Easy_Power.Properties.Resources.icons8_reset_64;
            resources.ApplyResources(this.button_reset, "button_reset");
            this.button_reset.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_reset.Name = "button_reset";
            this.button_reset.UseVisualStyleBackColor = false;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // button_load
            // 
            this.button_load.BackgroundImage = Easy_Power.Properties.Resources.icons8_open_file_folder_48;
            resources.ApplyResources(this.button_load, "button_load");
            this.button_load.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_load.Name = "button_load";
            this.button_load.UseVisualStyleBackColor = false;
            this.button_load.Click += new System.EventHandler(this.button_load_Click);
            // 
            // label_load
            // 
            resources.ApplyResources(this.label_load, "label_load");
            this.label_load.Name = "label_load";
            // 
            // label_config_p
            // 
            resources.ApplyResources(this.label_config_p, "label_config_p");
            this.label_config_p.BackColor = System.Drawing.Color.Transparent;
            this.label_config_p.Name = "label_config_p";
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_save.BackgroundImage = Easy_Power.Properties.Resources.icons8_save_50;
            resources.ApplyResources(this.button_save, "button_save");
            this.button_save.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_save.Name = "button_save";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // trackBar_config_p
            // 
            resources.ApplyResources(this.trackBar_config_p, "trackBar_config_p");
            this.trackBar_config_p.Maximum = 50;
            this.trackBar_config_p.Minimum = 10;
            this.trackBar_config_p.Name = "trackBar_config_p";
            this.trackBar_config_p.Value = 30;
            this.trackBar_config_p.Scroll += new System.EventHandler(this.trackBar_config_p_Scroll);
            this.trackBar_config_p.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_config_p_MouseUp);
            // 
            // label_config_i
            // 
            resources.ApplyResources(this.label_config_i, "label_config_i");
            this.label_config_i.BackColor = System.Drawing.Color.Transparent;
            this.label_config_i.Name = "label_config_i";
            // 
            // label_save
            // 
            resources.ApplyResources(this.label_save, "label_save");
            this.label_save.Name = "label_save";
            // 
            // trackBar_config_i
            // 
            resources.ApplyResources(this.trackBar_config_i, "trackBar_config_i");
            this.trackBar_config_i.Maximum = 50;
            this.trackBar_config_i.Minimum = 10;
            this.trackBar_config_i.Name = "trackBar_config_i";
            this.trackBar_config_i.TickFrequency = 20;
            this.trackBar_config_i.Value = 30;
            this.trackBar_config_i.Scroll += new System.EventHandler(this.trackBar_config_i_Scroll);
            this.trackBar_config_i.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_config_i_MouseUp);
            // 
            // label_config_p_value
            // 
            resources.ApplyResources(this.label_config_p_value, "label_config_p_value");
            this.label_config_p_value.BackColor = System.Drawing.Color.Transparent;
            this.label_config_p_value.Name = "label_config_p_value";
            // 
            // label_config_i_min
            // 
            resources.ApplyResources(this.label_config_i_min, "label_config_i_min");
            this.label_config_i_min.BackColor = System.Drawing.Color.Transparent;
            this.label_config_i_min.Name = "label_config_i_min";
            // 
            // label_config_p_max
            // 
            resources.ApplyResources(this.label_config_p_max, "label_config_p_max");
            this.label_config_p_max.BackColor = System.Drawing.Color.Transparent;
            this.label_config_p_max.Name = "label_config_p_max";
            // 
            // label_config_i_max
            // 
            resources.ApplyResources(this.label_config_i_max, "label_config_i_max");
            this.label_config_i_max.BackColor = System.Drawing.Color.Transparent;
            this.label_config_i_max.Name = "label_config_i_max";
            // 
            // label_config_p_min
            // 
            resources.ApplyResources(this.label_config_p_min, "label_config_p_min");
            this.label_config_p_min.BackColor = System.Drawing.Color.Transparent;
            this.label_config_p_min.Name = "label_config_p_min";
            // 
            // label_config_i_value
            // 
            resources.ApplyResources(this.label_config_i_value, "label_config_i_value");
            this.label_config_i_value.BackColor = System.Drawing.Color.Transparent;
            this.label_config_i_value.Name = "label_config_i_value";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label_V_preset_psb);
            this.panel1.Controls.Add(this.numericUpDown_preset_voltage_psb);
            this.panel1.Controls.Add(this.label_preset_voltage_psb);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_V_preset_psb
            // 
            this.label_V_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_preset_psb, "label_V_preset_psb");
            this.label_V_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_V_preset_psb.Name = "label_V_preset_psb";
            // 
            // numericUpDown_preset_voltage_psb
            // 
            this.numericUpDown_preset_voltage_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.numericUpDown_preset_voltage_psb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_voltage_psb, "numericUpDown_preset_voltage_psb");
            this.numericUpDown_preset_voltage_psb.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_voltage_psb.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_voltage_psb.Name = "numericUpDown_preset_voltage_psb";
            this.numericUpDown_preset_voltage_psb.Tag = "";
            this.numericUpDown_preset_voltage_psb.ValueChanged += new System.EventHandler(this.numericUpDown_preset_voltage_psb_ValueChanged);
            // 
            // label_preset_voltage_psb
            // 
            this.label_preset_voltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_preset_voltage_psb, "label_preset_voltage_psb");
            this.label_preset_voltage_psb.ForeColor = System.Drawing.Color.White;
            this.label_preset_voltage_psb.Name = "label_preset_voltage_psb";
            // 
            // label_emergency
            // 
            resources.ApplyResources(this.label_emergency, "label_emergency");
            this.label_emergency.Name = "label_emergency";
            // 
            // button_emergency
            // 
            this.button_emergency.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button_emergency.BackgroundImage = Easy_Power.Properties.Resources.icons8_shutdown_96;
            resources.ApplyResources(this.button_emergency, "button_emergency");
            this.button_emergency.FlatAppearance.BorderColor = System.Drawing.SystemColors.ScrollBar;
            this.button_emergency.Name = "button_emergency";
            this.button_emergency.UseVisualStyleBackColor = false;
            this.button_emergency.Click += new System.EventHandler(this.button_emergency_Click);
            this.button_emergency.MouseHover += new System.EventHandler(this.button_emergency_MouseHover);
            // 
            // panel_status
            // 
            this.panel_status.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_status.Controls.Add(this.label28);
            this.panel_status.Controls.Add(this.label27);
            this.panel_status.Controls.Add(this.label_MS_Mode);
            this.panel_status.Controls.Add(this.label_OP_Mode);
            this.panel_status.Controls.Add(this.label_Error);
            this.panel_status.Controls.Add(this.label13);
            this.panel_status.Controls.Add(this.label_Access);
            this.panel_status.Controls.Add(this.label14);
            this.panel_status.Controls.Add(this.label_Mode);
            this.panel_status.Controls.Add(this.label15);
            resources.ApplyResources(this.panel_status, "panel_status");
            this.panel_status.Name = "panel_status";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Name = "label28";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Name = "label27";
            // 
            // label_MS_Mode
            // 
            resources.ApplyResources(this.label_MS_Mode, "label_MS_Mode");
            this.label_MS_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_MS_Mode.Name = "label_MS_Mode";
            // 
            // label_OP_Mode
            // 
            resources.ApplyResources(this.label_OP_Mode, "label_OP_Mode");
            this.label_OP_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_OP_Mode.Name = "label_OP_Mode";
            // 
            // label_Error
            // 
            resources.ApplyResources(this.label_Error, "label_Error");
            this.label_Error.BackColor = System.Drawing.Color.Transparent;
            this.label_Error.Name = "label_Error";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // label_Access
            // 
            resources.ApplyResources(this.label_Access, "label_Access");
            this.label_Access.BackColor = System.Drawing.Color.Transparent;
            this.label_Access.Name = "label_Access";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            // 
            // label_Mode
            // 
            resources.ApplyResources(this.label_Mode, "label_Mode");
            this.label_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_Mode.Name = "label_Mode";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label_set_current_source);
            this.panel2.Controls.Add(this.label_set_current_sink);
            this.panel2.Controls.Add(this.label_A_preset_psb);
            this.panel2.Controls.Add(this.label_A_sink_psb);
            this.panel2.Controls.Add(this.numericUpDown_preset_current_psb_source);
            this.panel2.Controls.Add(this.numericUpDown_preset_current_psb_sink);
            this.panel2.Controls.Add(this.label_preset_current_psb);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label_set_current_source
            // 
            this.label_set_current_source.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_current_source, "label_set_current_source");
            this.label_set_current_source.ForeColor = System.Drawing.Color.White;
            this.label_set_current_source.Name = "label_set_current_source";
            // 
            // label_set_current_sink
            // 
            this.label_set_current_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_current_sink, "label_set_current_sink");
            this.label_set_current_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_current_sink.Name = "label_set_current_sink";
            // 
            // label_A_preset_psb
            // 
            this.label_A_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_preset_psb, "label_A_preset_psb");
            this.label_A_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_preset_psb.Name = "label_A_preset_psb";
            // 
            // label_A_sink_psb
            // 
            this.label_A_sink_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_sink_psb, "label_A_sink_psb");
            this.label_A_sink_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_sink_psb.Name = "label_A_sink_psb";
            // 
            // numericUpDown_preset_current_psb_source
            // 
            this.numericUpDown_preset_current_psb_source.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDown_preset_current_psb_source.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_current_psb_source, "numericUpDown_preset_current_psb_source");
            this.numericUpDown_preset_current_psb_source.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_current_psb_source.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_current_psb_source.Name = "numericUpDown_preset_current_psb_source";
            this.numericUpDown_preset_current_psb_source.Tag = "";
            this.numericUpDown_preset_current_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_psb_source_ValueChanged);
            // 
            // numericUpDown_preset_current_psb_sink
            // 
            this.numericUpDown_preset_current_psb_sink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDown_preset_current_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_current_psb_sink, "numericUpDown_preset_current_psb_sink");
            this.numericUpDown_preset_current_psb_sink.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_current_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_current_psb_sink.Name = "numericUpDown_preset_current_psb_sink";
            this.numericUpDown_preset_current_psb_sink.Tag = "";
            this.numericUpDown_preset_current_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_psb_sink_ValueChanged);
            // 
            // label_preset_current_psb
            // 
            this.label_preset_current_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_preset_current_psb, "label_preset_current_psb");
            this.label_preset_current_psb.ForeColor = System.Drawing.Color.White;
            this.label_preset_current_psb.Name = "label_preset_current_psb";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label_W_preset_psb);
            this.panel3.Controls.Add(this.label_W_sink_psb);
            this.panel3.Controls.Add(this.numericUpDown_preset_power_psb_source);
            this.panel3.Controls.Add(this.numericUpDown_preset_power_psb_sink);
            this.panel3.Controls.Add(this.label_set_power_source);
            this.panel3.Controls.Add(this.label_set_power_sink);
            this.panel3.Controls.Add(this.label_preset_power_psb);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label_W_preset_psb
            // 
            this.label_W_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_preset_psb, "label_W_preset_psb");
            this.label_W_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_preset_psb.Name = "label_W_preset_psb";
            // 
            // label_W_sink_psb
            // 
            this.label_W_sink_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_sink_psb, "label_W_sink_psb");
            this.label_W_sink_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_sink_psb.Name = "label_W_sink_psb";
            // 
            // numericUpDown_preset_power_psb_source
            // 
            this.numericUpDown_preset_power_psb_source.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.numericUpDown_preset_power_psb_source.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_power_psb_source, "numericUpDown_preset_power_psb_source");
            this.numericUpDown_preset_power_psb_source.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_power_psb_source.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_power_psb_source.Name = "numericUpDown_preset_power_psb_source";
            this.numericUpDown_preset_power_psb_source.Tag = "";
            this.numericUpDown_preset_power_psb_source.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_source_ValueChanged);
            // 
            // numericUpDown_preset_power_psb_sink
            // 
            this.numericUpDown_preset_power_psb_sink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.numericUpDown_preset_power_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_power_psb_sink, "numericUpDown_preset_power_psb_sink");
            this.numericUpDown_preset_power_psb_sink.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_power_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_power_psb_sink.Name = "numericUpDown_preset_power_psb_sink";
            this.numericUpDown_preset_power_psb_sink.Tag = "";
            this.numericUpDown_preset_power_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_psb_sink_ValueChanged);
            // 
            // label_set_power_source
            // 
            this.label_set_power_source.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_power_source, "label_set_power_source");
            this.label_set_power_source.ForeColor = System.Drawing.Color.White;
            this.label_set_power_source.Name = "label_set_power_source";
            // 
            // label_set_power_sink
            // 
            this.label_set_power_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_power_sink, "label_set_power_sink");
            this.label_set_power_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_power_sink.Name = "label_set_power_sink";
            // 
            // label_preset_power_psb
            // 
            this.label_preset_power_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_preset_power_psb, "label_preset_power_psb");
            this.label_preset_power_psb.ForeColor = System.Drawing.Color.White;
            this.label_preset_power_psb.Name = "label_preset_power_psb";
            // 
            // button_OnOff
            // 
            this.button_OnOff.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_OnOff, "button_OnOff");
            this.button_OnOff.Name = "button_OnOff";
            this.button_OnOff.UseVisualStyleBackColor = false;
            this.button_OnOff.Click += new System.EventHandler(this.button_OnOff_Click);
            // 
            // button_remote
            // 
            this.button_remote.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_remote, "button_remote");
            this.button_remote.Name = "button_remote";
            this.button_remote.UseVisualStyleBackColor = false;
            this.button_remote.Click += new System.EventHandler(this.button_remote_Click);
            // 
            // pictureBox_off_red
            // 
            this.pictureBox_off_red.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_off_red.Image = Easy_Power.Properties.Resources.Red_Light_Icon;
            resources.ApplyResources(this.pictureBox_off_red, "pictureBox_off_red");
            this.pictureBox_off_red.Name = "pictureBox_off_red";
            this.pictureBox_off_red.TabStop = false;
            this.pictureBox_off_red.Click += new System.EventHandler(this.pictureBox_off_red_Click);
            // 
            // pictureBox_on_green
            // 
            this.pictureBox_on_green.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_on_green.Image = Easy_Power.Properties.Resources.Green_Light_Icon;
            resources.ApplyResources(this.pictureBox_on_green, "pictureBox_on_green");
            this.pictureBox_on_green.Name = "pictureBox_on_green";
            this.pictureBox_on_green.TabStop = false;
            this.pictureBox_on_green.Click += new System.EventHandler(this.pictureBox_on_green_Click);
            // 
            // saveFileDialog_arbitrary
            // 
            resources.ApplyResources(this.saveFileDialog_arbitrary, "saveFileDialog_arbitrary");
            // 
            // openFileDialog_arbitrary
            // 
            resources.ApplyResources(this.openFileDialog_arbitrary, "openFileDialog_arbitrary");
            // 
            // menuStrip_battery
            // 
            resources.ApplyResources(this.menuStrip_battery, "menuStrip_battery");
            this.menuStrip_battery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.configurationToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip_battery.Name = "menuStrip_battery";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem});
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            resources.ApplyResources(this.configurationToolStripMenuItem, "configurationToolStripMenuItem");
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.ToolStripMenuItem_license});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_license
            // 
            this.ToolStripMenuItem_license.Name = "ToolStripMenuItem_license";
            resources.ApplyResources(this.ToolStripMenuItem_license, "ToolStripMenuItem_license");
            this.ToolStripMenuItem_license.Click += new System.EventHandler(this.ToolStripMenuItem_license_Click);
            // 
            // panel_header
            // 
            this.panel_header.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_header.Controls.Add(this.labSpec);
            this.panel_header.Controls.Add(this.labDevice);
            resources.ApplyResources(this.panel_header, "panel_header");
            this.panel_header.Name = "panel_header";
            // 
            // _cultureManager
            // 
            this._cultureManager.ManagedControl = this;
            this._cultureManager.UICultureChanged += new Infralution.Localization.CultureManager.CultureChangedHandler(this._cultureManager_UICultureChanged);
            // 
            // saveFileDialog_config
            // 
            resources.ApplyResources(this.saveFileDialog_config, "saveFileDialog_config");
            // 
            // openFileDialog_config
            // 
            resources.ApplyResources(this.openFileDialog_config, "openFileDialog_config");
            // 
            // pictureBox_warning
            // 
            this.pictureBox_warning.Image = Easy_Power.Properties.Resources.icons8_warning_96;
            this.pictureBox_warning.InitialImage = Easy_Power.Properties.Resources.icons8_warning_96;
            resources.ApplyResources(this.pictureBox_warning, "pictureBox_warning");
            this.pictureBox_warning.Name = "pictureBox_warning";
            this.pictureBox_warning.TabStop = false;
            // 
            // panel_warning
            // 
            this.panel_warning.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_warning.Controls.Add(this.label_warning);
            this.panel_warning.Controls.Add(this.pictureBox_warning);
            resources.ApplyResources(this.panel_warning, "panel_warning");
            this.panel_warning.Name = "panel_warning";
            // 
            // label_warning
            // 
            resources.ApplyResources(this.label_warning, "label_warning");
            this.label_warning.BackColor = System.Drawing.Color.Transparent;
            this.label_warning.Name = "label_warning";
            // 
            // PID_Regulator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.panel_warning);
            this.Controls.Add(this.panel_header);
            this.Controls.Add(this.panel_set_actual_psb);
            this.Controls.Add(this.menuStrip_battery);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PID_Regulator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PID_Regulator_FormClosing);
            this.Load += new System.EventHandler(this.PID_Regulator_Load);
            this.SizeChanged += new System.EventHandler(this.PID_Regulator_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PID_Regulator_KeyDown);
            this.panel_set_actual_psb.ResumeLayout(false);
            this.panel_set_actual_psb.PerformLayout();
            this.groupBox_config_p_i.ResumeLayout(false);
            this.groupBox_config_p_i.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_config_p)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_config_i)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).EndInit();
            this.panel_status.ResumeLayout(false);
            this.panel_status.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).EndInit();
            this.menuStrip_battery.ResumeLayout(false);
            this.menuStrip_battery.PerformLayout();
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_warning)).EndInit();
            this.panel_warning.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Polling timer; its Tick handler runs on the UI thread every 500 ms once enabled.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labSpec;
        private System.Windows.Forms.Label labDevice;
        private System.Windows.Forms.Panel panel_status;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// Master/slave status label set by pid_refresh_master_slave_status and by the timer.
        /// </summary>
        private System.Windows.Forms.Label label_MS_Mode;
        private System.Windows.Forms.Label label_OP_Mode;
        private System.Windows.Forms.Label label_Error;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_Access;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_Mode;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// LED images that act as extra on/off buttons; shown or hidden with acknowledge mode.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_on_green;
        private System.Windows.Forms.PictureBox pictureBox_off_red;
        /// <summary>
        /// Shows on/off or acknowledge text and triggers onoff_button_click_event.
        /// </summary>
        private System.Windows.Forms.Button button_OnOff;
        /// <summary>
        /// Toggles remote mode; disabled while access mode is 1.
        /// </summary>
        private System.Windows.Forms.Button button_remote;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_arbitrary;
        private System.Windows.Forms.OpenFileDialog openFileDialog_arbitrary;
        private System.Windows.Forms.Panel panel_set_actual_psb;
        private System.Windows.Forms.MenuStrip menuStrip_battery;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel panel_header;
        private Infralution.Localization.CultureManager _cultureManager;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_W_preset_psb;
        private System.Windows.Forms.Label label_W_sink_psb;
        /// <summary>
        /// The five preset boxes accept input only in remote mode; their ValueChanged handlers send
        /// values to the device.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_power_psb_source;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_power_psb_sink;
        private System.Windows.Forms.Label label_set_power_source;
        private System.Windows.Forms.Label label_set_power_sink;
        private System.Windows.Forms.Label label_preset_power_psb;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_set_current_source;
        private System.Windows.Forms.Label label_set_current_sink;
        private System.Windows.Forms.Label label_A_preset_psb;
        private System.Windows.Forms.Label label_A_sink_psb;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_current_psb_source;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_current_psb_sink;
        private System.Windows.Forms.Label label_preset_current_psb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_V_preset_psb;
        private System.Windows.Forms.NumericUpDown numericUpDown_preset_voltage_psb;
        private System.Windows.Forms.Label label_preset_voltage_psb;
        /// <summary>
        /// File dialogs used by button_save_Click and button_load_Click for P/I config files.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog_config;
        private System.Windows.Forms.OpenFileDialog openFileDialog_config;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_license;
        /// <summary>
        /// Track bars hold raw unsigned P and I; their range comes from the device's raw limits.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar_config_p;
        private System.Windows.Forms.TrackBar trackBar_config_i;
        private System.Windows.Forms.Label label_config_i;
        private System.Windows.Forms.Label label_config_p;
        private System.Windows.Forms.Label label_config_p_value;
        private System.Windows.Forms.Label label_config_p_max;
        private System.Windows.Forms.Label label_config_p_min;
        private System.Windows.Forms.Label label_config_i_value;
        private System.Windows.Forms.Label label_config_i_max;
        private System.Windows.Forms.Label label_config_i_min;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Label label_save;
        private System.Windows.Forms.Label label_load;
        private System.Windows.Forms.PictureBox pictureBox_warning;
        private System.Windows.Forms.Panel panel_warning;
        /// <summary>
        /// Holds all P/I controls; it stays disabled unless initialization or license unlock
        /// succeeded.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_config_p_i;
        private System.Windows.Forms.Label label_warning;
        private System.Windows.Forms.Button button_load;
        private System.Windows.Forms.Button button_emergency;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.Label label_emergency;
        private System.Windows.Forms.Label label_reset;

        #endregion
    }
}
