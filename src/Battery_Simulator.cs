/*
 * Hosts a Windows Forms window that declares native battery-simulation entry points and keeps
 * battery, cutoff and logging settings in private fields backed by a plain-text configuration
 * file. battery_simu_config_load and the load button read a file into those fields. They check the
 * cell type against the dongle-supported type, and only then refresh the UI and the device. The
 * save button picks a path, records it in cmd.ini, and rewrites the file from the same fields as a
 * [Battery_Simu] section and a [Logging] section. battery_simu_check_config_input bounds the
 * fields by fixed ranges and per-type limits, and set_hour_min_sec_ms splits a stored millisecond
 * total back into the four logging-interval fields.
 */
using System;
using System.IO;
using System.Runtime.InteropServices; //dllimport
using System.Windows.Forms;

namespace Easy_Power
{
public partial class Battery_Simulator : Form
{
    private System.Diagnostics.Stopwatch battery_simu_stopWatch;
    private const ushort counter_max = 3;
    private readonly string tabPage_name_battery_simu = "tabPage_battery_simu";
    private readonly string tabPage_name_device = "tabPage_device";
    private readonly string tabPage_name_logging = "tabPage_logging";

    private INIHelper iniReader_device;

    private INIHelper iniReader_ini = null;
    private INIHelper iniReader_config = null;

    private Settings mSettings = null;

    private System.Windows.Forms.PictureBox pictureBox_battery_simu_graph;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.Label labSpec;
    private System.Windows.Forms.Label labDevice;
    
    private System.Windows.Forms.Panel panel_status;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label_MS_Mode;
    private System.Windows.Forms.Label label_OP_Mode;
    private System.Windows.Forms.Label label_Error;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label_Access;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label_Mode;
    private System.Windows.Forms.Label label15;

    private System.Windows.Forms.PictureBox pictureBox_on_green;
    private System.Windows.Forms.PictureBox pictureBox_off_red;

    private System.Windows.Forms.Button button_OnOff;
    private System.Windows.Forms.Button button_remote;

    private System.Windows.Forms.Label label_battery_simu_state;
    private System.Windows.Forms.SaveFileDialog saveFileDialog_arbitrary;
    private System.Windows.Forms.OpenFileDialog openFileDialog_arbitrary;
    private System.Windows.Forms.Label label_battery_simu_graph;
    private System.Windows.Forms.Panel panel18;
    private System.Windows.Forms.Button button_battery_simu_load_config;
    private System.Windows.Forms.Button button_battery_simu_save_config;
    private System.Windows.Forms.CheckBox checkBox_battery_simu_load_config;
    private System.Windows.Forms.Panel panel_set_actual_psb;
    private System.Windows.Forms.Panel panel_power_psb;
    private System.Windows.Forms.Label label_W_actual_psb;
    private System.Windows.Forms.Label labActualPower_psb;
    private System.Windows.Forms.Panel panel_current_psb;
    private System.Windows.Forms.Label label_A_actual_psb;
    private System.Windows.Forms.Label labActualCurrent_psb;
    private System.Windows.Forms.Panel panel_voltage_psb;
    private System.Windows.Forms.Label label_V_actual_psb;
    private System.Windows.Forms.Label labActualVoltage_psb;
    private System.Windows.Forms.Label label_voltage_psb;
    private System.Windows.Forms.Label label_current_psb;
    private System.Windows.Forms.Label label_power_psb;
    private System.Windows.Forms.MenuStrip menuStrip_battery;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.Panel panel_header;
    private System.Windows.Forms.Label label_battery_simu_stop;
    private System.Windows.Forms.PictureBox pictureBox_battery_simu_stop;
    private System.Windows.Forms.Label label_battery_simu_start;
    private System.Windows.Forms.PictureBox pictureBox_battery_simu_start;
    private System.Windows.Forms.Button button_battery_simu_init;
    private System.Windows.Forms.Label label_battery_simu_type;
    private System.Windows.Forms.Label label_battery_simu_parallel;
    private System.Windows.Forms.Label label_battery_simu_series;
    private System.Windows.Forms.Label label_battery_simu_ambient_temp;
    private System.Windows.Forms.Label label_battery_simu_ambient_temp_unit;
    private System.Windows.Forms.TextBox textBox_battery_simu_ambient_temp;
    private System.Windows.Forms.Label label_battery_simu_initial_temp;
    private System.Windows.Forms.Label label_battery_simu_initial_temp_unit;
    private System.Windows.Forms.TextBox textBox_battery_simu_initial_temp;
    private System.Windows.Forms.Label label_battery_simu_time;
    private System.Windows.Forms.Label label_battery_simu_time_unit;
    private System.Windows.Forms.TextBox textBox_battery_simu_time;

    private System.Windows.Forms.TabControl tabControl_battery_simu;
    private System.Windows.Forms.TabPage tabPage_battery_simu;
    private System.Windows.Forms.TabPage tabPage_logging;
    private System.Windows.Forms.Label label_log_mili_sec;
    private System.Windows.Forms.NumericUpDown numericUpDown_ms;
    private System.Windows.Forms.Label label_log_sec;
    private System.Windows.Forms.NumericUpDown numericUpDown_sec;
    private System.Windows.Forms.Label label_log_minute;
    private System.Windows.Forms.NumericUpDown numericUpDown_min;
    private System.Windows.Forms.CheckBox checkBox_stop_log_on_error;
    private System.Windows.Forms.Label label_log_hour;
    private System.Windows.Forms.Label label_log_interval;
    private System.Windows.Forms.NumericUpDown numericUpDown_hour;
    private System.Windows.Forms.Button button_log_new;
    private System.Windows.Forms.Button button_view_log;
    private System.Windows.Forms.Label label_log_file_name;
    private System.Windows.Forms.Label label_log_file_name_title;
    private System.Windows.Forms.GroupBox groupBox_file_action;
    private System.Windows.Forms.CheckBox checkBox_log_overW;
    private System.Windows.Forms.CheckBox checkBox_log_attach;
    private System.Windows.Forms.Button button_start_log;
    private System.Windows.Forms.ProgressBar progressBar_battery_simu_current_soc;
    private System.Windows.Forms.Label label_battery_simu_internal_resistance_unit;
    private System.Windows.Forms.TextBox textBox_battery_simu_internal_resistance;
    private Infralution.Localization.CultureManager _cultureManager;
    private System.Windows.Forms.Label label_battery_simu_current_soc_percent_number;
    private System.Windows.Forms.Label label_battery_simu_initial_soc;
    private System.Windows.Forms.Label label_battery_simu_cutoff_higher_unit;
    private System.Windows.Forms.TextBox textBox_battery_simu_cutoff_upper;
    private System.Windows.Forms.Label label_battery_simu_cutoff_lower_unit;
    private System.Windows.Forms.TextBox textBox_battery_simu_cutoff_lower;
    private System.Windows.Forms.GroupBox groupBox_start_stop;
    private System.Windows.Forms.Label label_battery_simu_capacity;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label_W_preset_psb;
    private System.Windows.Forms.Label label_W_sink_psb;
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
    private System.Windows.Forms.CheckBox checkBox_battery_simu_cutoff_upper;
    private System.Windows.Forms.CheckBox checkBox_battery_simu_cutoff_lower;
    private System.Windows.Forms.Label label_battery_simu_cutoff_current_unit;
    private System.Windows.Forms.TextBox textBox_battery_simu_cutoff_current;
    private System.Windows.Forms.CheckBox checkBox_battery_simu_cutoff_current;
    private System.Windows.Forms.GroupBox groupBox_cutoff;
    private System.Windows.Forms.GroupBox groupBox_simulation_parameter;
    private System.Windows.Forms.GroupBox groupBox_initial_charging_state;
    private System.Windows.Forms.GroupBox groupBox_battery_layout;
    private System.Windows.Forms.TabPage tabPage_device;
    private System.Windows.Forms.ComboBox comboBox_battery_simu_type;
    private System.Windows.Forms.CheckBox checkBox_battery_simu_internal_resistance;
    private System.Windows.Forms.Label label_battery_simu_dll_internal_resistance_unit;
    private System.Windows.Forms.Label label_battery_simu_dll_temperature_unit;
    private System.Windows.Forms.Label label_battery_simu_dll_internal_resistance_value;
    private System.Windows.Forms.Label label_battery_simu_dll_internal_resistance;
    private System.Windows.Forms.Label label_battery_simu_dll_temperature_value;
    private System.Windows.Forms.Label label_battery_simu_dll_temperature;
    private System.Windows.Forms.Label label_battery_simu_capacity_unit;
    private System.Windows.Forms.Label label_battery_simu_initial_soc_unit;
    private System.Windows.Forms.TextBox textBox_user_current;
    private System.Windows.Forms.Button button_update;
    private System.Windows.Forms.Button button_settings;
    private System.Windows.Forms.Label label_logging;
    private System.Windows.Forms.TextBox textBox_battery_simu_initial_capacity;
    private System.Windows.Forms.TextBox textBox_battery_simu_initial_soc;
    private System.Windows.Forms.SaveFileDialog saveFileDialog_config;
    private System.Windows.Forms.OpenFileDialog openFileDialog_config;
    private System.Windows.Forms.TextBox textBox_battery_simu_parallels;
    private System.Windows.Forms.TextBox textBox_battery_simu_series;
    private System.Windows.Forms.Button button_type_refresh_new;
    private System.Windows.Forms.TextBox textBox_battery_simu_initial_soh;
    private System.Windows.Forms.Label label_battery_simu_initial_soh_unit;
    private System.Windows.Forms.Label label_battery_simu_initial_soh;
    private System.Windows.Forms.ToolStripMenuItem trialLicenseToolStripMenuItem;
    private System.Windows.Forms.Panel panel_fast_simulation;
    private System.Windows.Forms.Label label_test_mode;
    private System.Windows.Forms.TextBox textBox_user_target_soc;
    private System.Windows.Forms.Label label_test_mode_target_soc;
    private System.Windows.Forms.Label label_test_mode_current;
    private System.Windows.Forms.CheckBox checkBox_fast_simulation;
    private System.Windows.Forms.CheckBox checkBox_target_check;

    //-------------------------- new_system -------------------------//
    [DllImport("fendarex.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool battery_simulation_calculate(bool init, ref data_t data, [MarshalAs(UnmanagedType.LPArray)] double[] results);

    /// <summary>
    /// The I1 return marshaling matches a native function that returns a one-byte bool; without it
    /// the runtime would read a four-byte Win32 BOOL and could misread the result. Cdecl means the
    /// caller cleans the stack, the same convention as the simulation call declared above, whose
    /// results array must be allocated by the managed caller before the native side fills it.
    /// </summary>
    [DllImport("fendarex.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool battery_simulation_dongle();

    /// <summary>
    /// Returns a native 32-bit int, marshaled as I4; the meaning of the value is decided by the
    /// native library, not here.
    /// </summary>
    [DllImport("fendarex.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I4)]
    public static extern int battery_available_types();

    /// <summary>
    /// 255 matches no case in battery_simu_does_dongle_user_battery_type, so while it holds 255
    /// that check takes its default branch, returns false and shows the unsupported-type message.
    /// </summary>
    private int battery_simu_dongle_support_battery_type = 255;
    /// <summary>
    /// Selects the per-type limits in battery_simu_check_config_input and is written as Cell_Type.
    /// Only 1 and 2 have limits there. With the starting 255, capacity_max stays 0, and the default
    /// capacity of 40 exceeds it, so the check fails.
    /// </summary>
    private int battery_simu_battery_type = 255;
    /// <summary>
    /// Series and parallel counts must each lie from 1 to 400 to pass
    /// battery_simu_check_config_input; they are ints, so they are written without decimal
    /// replacement.
    /// </summary>
    private int battery_simu_series_number = 1;
    private int battery_simu_parallel_number = 1;

    private bool battery_simu_capacity_enable = false;
    /// <summary>
    /// The default 40 lies inside both per-type capacity ranges, 20 to 80 for type 1 and 35 to 140
    /// for type 2.
    /// </summary>
    private float battery_simu_capacity = 40;
    private float battery_simu_initial_temp = 23;
    private float battery_simu_ambient_temp = 23;
    /// <summary>
    /// Must lie from 10 to 200 to pass the input check. The default 100 is inside that range.
    /// </summary>
    private int battery_simu_time = 100;
    private bool battery_simu_internal_resistance_enable = false;
    /// <summary>
    /// The default 1000 is the smallest value battery_simu_check_config_input accepts, so any lower
    /// value is rejected.
    /// </summary>
    private float battery_simu_internal_resistance = 1000;

    private bool battery_simu_cutoff_current_enable = true;
    private bool battery_simu_cutoff_lower_enable = true;
    private bool battery_simu_cutoff_upper_enable = true;
    private float battery_simu_cutoff_current = 0;
    /// <summary>
    /// The defaults 2.75 and 4.2 sit exactly on the type-1 bounds in
    /// battery_simu_check_config_input, so they pass for type 1. For type 2 they fail the
    /// lower-cutoff check, whose floor is 10.5.
    /// </summary>
    private float battery_simu_cutoff_lower = 2.75F;
    private float battery_simu_cutoff_upper = 4.2F;

    private float battery_simu_charge_current_max = 80;
    private float battery_simu_discharge_current_max = 200;

    private bool battery_simu_init_ok = false;
    private bool battery_simu_license_ok = false;

    /// <summary>
    /// Written as Soc; battery_simu_check_config_input rejects values above 100.
    /// </summary>
    private float battery_simu_soc = 100;
    private float battery_simu_soc_from_dll = 100;
    /// <summary>
    /// Must lie from 70 to 100 to pass; the default 100 is the top of that range.
    /// </summary>
    private float battery_simu_soh = 100;

    private float battery_simu_voltage_from_dll = 0;
    private float battery_simu_temperature_from_dll = 0;
    private float battery_simu_internal_resistance_from_dll = 0;

    private float battery_simu_user_current = 0;
    private float battery_simu_user_target_soc = 0;
    private bool battery_simu_fast = true;
    private bool battery_simu_charging = true;
    private bool battery_target_check = true;

    private int device_index = 0;
    private bool battery_simu_resistance_support = false;
    private bool battery_simu_master_slave_adv_support = false;

    private bool battery_simu_op_mode_previous = false;

    private bool battery_simu_limit_support = false;

    private ushort counter = 2;
    /// <summary>
    /// Three strings of one, two and three dots; counter_max equals the array length and counter
    /// starts at 2.
    /// </summary>
    private string[] DotsArray = new string[] { ".", "..", "..." };

    private float battery_simu_nominal_voltage = 0;
    private float battery_simu_nominal_current = 0;
    private float battery_simu_nominal_power = 0;

    /// <summary>
    /// While true, both config buttons return at once without opening a dialog, so no file is
    /// loaded or written during a run.
    /// </summary>
    private bool battery_simu_is_running = false;
    private bool battery_simu_is_running_previous = false;

    /// <summary>
    /// Upper limit for the cutoff current in battery_simu_check_config_input. While it is 0, a
    /// cutoff current of 0 passes but 0.5 fails.
    /// </summary>
    private float battery_simu_nominal_current_110 = 0;
    private float battery_simu_nominal_power_110 = 0;
    private bool battery_simu_psb_negative_support = true;
    private GlobalVar.BatterySimuFeatureType battery_simu_feature_type = GlobalVar.BatterySimuFeatureType.Battery_Simu;

    private SeqLogParameter seqlog_struct = new SeqLogParameter();
    private string logging_file_name = "";
    /// <summary>
    /// The default 500 agrees with the split fields below: 0 h, 0 min, 0 s and 500 ms.
    /// </summary>
    private int logging_interval = 500;
    private bool logging_file_overwrite = true;
    private bool logging_stop_on_error = true;

    /// <summary>
    /// Hour, minute, second and millisecond parts of the logging interval. Saving merges them into
    /// one Logging_Interval_MS value, and set_hour_min_sec_ms fills them back from such a total.
    /// </summary>
    private int logging_interval_hour = 0;
    private int logging_interval_min = 0;
    private int logging_interval_sec = 0;
    private int logging_interval_ms = 500;

    private string ini_file_name = "";

    private int decimal_point_voltage = 2;
    private int decimal_point_current = 2;
    private int decimal_point_power = 2;

    private bool timer1_first_tick = true;
    private bool battery_simu_op_mode = false;

    private bool battery_simu_remote_on = false;
    private bool battery_simu_remote_on_previous = false;

    private uint battery_simu_device_state = 0;
    private uint battery_simu_device_state_previous = 0;
    private GlobalVar.Up_Down_Event_Type battery_simu_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
    private int battery_simu_numeric_caret_position = 0;
    private decimal battery_simu_numeric_next_value = 0;
    private bool battery_simu_numeric_value_change_busy = false;

    private bool battery_simu_ms_enable = false;
    private bool battery_simu_ms_enable_previous = false;
    private bool battery_simu_ms_mode = false;
    private bool battery_simu_ms_mode_previous = false;

    /// <summary>
    /// Set from the read result in battery_simu_config_load. It keeps its previous value when the
    /// file is missing, because that path returns before the assignment.
    /// </summary>
    private bool battery_simu_config_read_ok = false;

    Configuration_FENDAREX mConfiguration_fendarex = null;
    Graph_Battery_Simu my_Graph_Battery_Simu = null;

    private int battery_simu_accessMode_previous = 0;
    private int battery_simu_accessMode = 0;

    private bool logging_is_running = false;
    private bool battery_simu_device_10000_support = false;
    private uint battery_simu_device_state_2 = 0;
    private uint battery_simu_device_state_2_previous = 0;

    //____________________________________________________________//

    private float battery_simu_previous_preset_current_ps = 0f;
    private float battery_simu_previous_preset_current_el = 0f;

    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Stores the caller's index in device_index after InitializeComponent has built the controls.
    /// No configuration file is read here; battery_simu_config_load does that.
    /// </summary>
    public Battery_Simulator(int index)
    {
        InitializeComponent();

        device_index = index;
    }

    /// <summary>
    /// Loads settings from GlobalVar.fendarex_config_path. A missing file returns with only a debug
    /// line, and a failed read shows the load-error message. A successful read must still pass the
    /// dongle type check before the UI and then the device settings are refreshed from the new
    /// field values. Any exception is swallowed with a debug line.
    /// </summary>
    private void battery_simu_config_load()
    {
        try
        {
            if (!File.Exists(GlobalVar.fendarex_config_path))
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu ### config file does not exist!");
                return;
            }

            battery_simu_config_read_ok = battery_simu_read_setting_from_config_file(GlobalVar.fendarex_config_path);

            if (!battery_simu_config_read_ok)
                MessageBox.Show(GlobalVar.language_fg_load_config_err);
            else //config_read_ok
            {

                // A rejected type stops here. The check has already shown its own message, so
                // neither the UI nor the device is refreshed.
                if (!battery_simu_does_dongle_user_battery_type())
                    return;
 
                // The UI is refreshed before the device settings, the same order the load button
                // uses after a successful read.
                battery_simu_refresh_ui_display();
                battery_simu_refresh_device_setting();
            }
        }
        catch
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_config_load() exception!");
        }
    }

    /// <summary>
    /// Decides whether the current cell type is allowed by the dongle value. 0 and 64 accept any
    /// type, 1 and 2 accept only an equal battery_simu_battery_type, and any other value is
    /// rejected. Example: dongle 1 with cell type 2 returns false, while dongle 64 with type 2
    /// returns true.
    /// </summary>
    private bool battery_simu_does_dongle_user_battery_type()
    {
        bool is_ok = false;
        try
        {
            switch (battery_simu_dongle_support_battery_type)
            {
                case 0:
                case 64:
                    is_ok = true;
                    break;
                case 1:
                case 2:
                    if (battery_simu_battery_type == battery_simu_dongle_support_battery_type)
                        is_ok = true;
                    break;
                default:
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_dongle_support_battery_type error!");
                    break;
            }
        }
        catch
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_does_dongle_user_battery_type() exception!");
        }

        // The message is shown here for every false result, including one after an exception, so
        // both config paths only need to return.
        if (!is_ok)
        {
            MessageBox.Show(GlobalVar.language_bs_type_not_support_by_dongle);
        }

        return is_ok;
    }

    /// <summary>
    /// Lets the user choose a config path, makes it the current path, records it in cmd.ini and
    /// writes the current fields into it. Ignored while the simulation runs. Exceptions only
    /// produce a debug line, so a failed save shows the user no message.
    /// </summary>
    private void button_save_config_Click(object sender, EventArgs e)
    {
        if (battery_simu_is_running)
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### Ignore this while BS is running!");
            return;
        }
        try
        {
            // The dialog's starting point follows the current path. With no path it opens the
            // public documents folder with no name. An existing file preselects its folder and
            // name. A path whose file no longer exists keeps only its folder.
            if ("" == GlobalVar.fendarex_config_path)
            {
                saveFileDialog_config.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                saveFileDialog_config.FileName = "";
            }
            else if (File.Exists(GlobalVar.fendarex_config_path))
            {
                saveFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.fendarex_config_path);
                saveFileDialog_config.FileName = Path.GetFileName(GlobalVar.fendarex_config_path);
            }
            else
            {
                saveFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.fendarex_config_path);
                saveFileDialog_config.FileName = "";
            }

            if (saveFileDialog_config.ShowDialog() == DialogResult.OK)
            {
                Stream config_stream;
                // OpenFile creates or opens the chosen file. The stream is closed at once because
                // the content is written later through a separate StreamWriter.
                if ((config_stream = saveFileDialog_config.OpenFile()) != null)
                {
                    config_stream.Close();
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### Creaet config file error!");
                }

                // File.Create creates or truncates the file, and Dispose releases the handle right
                // away so the later StreamWriter can open the same path.
                File.Create(saveFileDialog_config.FileName).Dispose();

                // The global path must be assigned before the write, because
                // battery_simu_write_setting_to_config_file writes to
                // GlobalVar.fendarex_config_path and takes no path argument.
                GlobalVar.fendarex_config_path = saveFileDialog_config.FileName;
                battery_simu_write_config_path_to_cmd_ini();

                battery_simu_write_setting_to_config_file();
            }
        }
        catch
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### button_save_config_Click() exception!");
        }
    }

    /// <summary>
    /// Records the current config path as CONFIG_PATH in section SETUP of device_info\cmd.ini under
    /// the public documents folder. A failure is only logged to debug output.
    /// </summary>
    private void battery_simu_write_config_path_to_cmd_ini()
    {
        try
        {
            INIHelper iniWriter = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");

            //explicitly define section
            iniWriter.Write("SETUP", "CONFIG_PATH", GlobalVar.fendarex_config_path);
        }
        catch
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_write_config_path_to_cmd_ini() exception!");
        }
    }

    /// <summary>
    /// Rewrites the file at GlobalVar.fendarex_config_path from the current fields. It writes a
    /// [Battery_Simu] section of 18 key=value lines, a blank line, a [Logging] section of 4 lines,
    /// and another blank line. Booleans are written as 1 or 0. No range check runs here, so fields
    /// are written as they stand.
    /// </summary>
    private void battery_simu_write_setting_to_config_file()
    {
        // temp is reused for every boolean flag, so each flag string has to be built right after
        // its if/else, before the next flag overwrites temp.
        string temp = "";
        try
        {
            // A StreamWriter opened with only a path replaces any existing content rather than
            // appending to it.
            using (TextWriter writer = new StreamWriter(GlobalVar.fendarex_config_path))
            {
                string common_str = "[Battery_Simu]";
                string cell_type = "Cell_Type=" + battery_simu_battery_type.ToString();
                string series = "Series=" + battery_simu_series_number.ToString();
                string parallel = "Parallel=" + battery_simu_parallel_number.ToString();
                string soc = "Soc=" + battery_simu_soc.ToString();
                string soh = "Soh=" + battery_simu_soh.ToString();
                string capacity = "Capacity=" + battery_simu_capacity.ToString();

                // Only the unit flag is stored here; the temperature values that follow are
                // written exactly as held in the fields, with no unit conversion.
                if (GlobalVar.temperature_unit_degree_c)
                    temp = "1";
                else
                    temp = "0";
                string temp_unit = "Temperature_Unit=" + temp;
                string initial_temp = "Initial_Temperature=" + battery_simu_initial_temp.ToString();
                string ambient_temp = "Ambient_Temperature=" + battery_simu_ambient_temp.ToString();
                string time = "Simulation_Time=" + battery_simu_time.ToString();
                if (battery_simu_internal_resistance_enable)
                    temp = "1";
                else
                    temp = "0";
                string resistance_enable = "Internal_Resistance_Enable=" + temp;
                string resistance = "Internal_Resistance=" + battery_simu_internal_resistance.ToString();

                if (battery_simu_cutoff_current_enable)
                    temp = "1";
                else
                    temp = "0";
                string cutoff_current_enable = "Cutoff_Current_Enable=" + temp;
                if (battery_simu_cutoff_lower_enable)
                    temp = "1";
                else
                    temp = "0";
                string cutoff_lower_enable = "Cutoff_Lower_Enable=" + temp;
                if (battery_simu_cutoff_upper_enable)
                    temp = "1";
                else
                    temp = "0";
                string cutoff_upper_enable = "Cutoff_Upper_Enable=" + temp;
                string cutoff_current = "Cutoff_Current=" + battery_simu_cutoff_current.ToString();
                string cutoff_lower = "Cutoff_Lower=" + battery_simu_cutoff_lower.ToString();
                string cutoff_upper = "Cutoff_Upper=" + battery_simu_cutoff_upper.ToString();

                // float.ToString follows the current culture, so each entry built from a float has
                // GlobalVar.config_wrong_decimal_point replaced by config_right_decimal_point. The
                // int entries (type, series, parallel, time) and the 1/0 flags are left alone.
                soc = soc.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                soh = soh.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                capacity = capacity.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                initial_temp = initial_temp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                ambient_temp = ambient_temp.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                resistance = resistance.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                cutoff_current = cutoff_current.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                cutoff_lower = cutoff_lower.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
                cutoff_upper = cutoff_upper.Replace(GlobalVar.config_wrong_decimal_point, GlobalVar.config_right_decimal_point);
 
                // The header is written first so every key up to the blank line belongs to
                // [Battery_Simu]. The [Logging] header then starts the second section.
                writer.WriteLine(common_str);
                writer.WriteLine(cell_type);
                writer.WriteLine(series);
                writer.WriteLine(parallel);
                writer.WriteLine(soc);
                writer.WriteLine(soh);
                writer.WriteLine(capacity);
                writer.WriteLine(temp_unit);
                writer.WriteLine(initial_temp);
                writer.WriteLine(ambient_temp);
                writer.WriteLine(time);
                writer.WriteLine(resistance_enable);
                writer.WriteLine(resistance);
                writer.WriteLine(cutoff_current_enable);
                writer.WriteLine(cutoff_lower_enable);
                writer.WriteLine(cutoff_upper_enable);
                writer.WriteLine(cutoff_current);
                writer.WriteLine(cutoff_lower);
                writer.WriteLine(cutoff_upper);
                writer.WriteLine("");

                string common_str_log = "[Logging]";
                // The log path is written unchanged, with no decimal replacement, since it is text
                // rather than a number.
                string log_name = "Logging_Path=" + logging_file_name;
                // GlobalVar.calculate_time_in_ms merges the four interval parts into one
                // millisecond total; set_hour_min_sec_ms performs the reverse split.
                string log_interval = "Logging_Interval_MS=" + GlobalVar.calculate_time_in_ms(logging_interval_hour, logging_interval_min, logging_interval_sec, logging_interval_ms).ToString();
                if (logging_stop_on_error)
                    temp = "1";
                else
                    temp = "0";
                string log_on_error = "Stop_Log_On_Error=" + temp;
                if (logging_file_overwrite)
                    temp = "1";
                else
                    temp = "0";
                string log_file_overwrite = "Logging_File_Overwrite=" + temp;

                writer.WriteLine(common_str_log);
                writer.WriteLine(log_name);
                writer.WriteLine(log_interval);
                writer.WriteLine(log_on_error);
                writer.WriteLine(log_file_overwrite);
                writer.WriteLine("");

                // Close flushes the buffered lines at this point; the using block then disposes
                // the already-closed writer.
                writer.Close();
            }
        }
        catch
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_write_setting_to_config_file() exception!");
        }
    }

    /// <summary>
    /// Reads a user-chosen config file into the fields. Only if the read succeeds and the dongle
    /// accepts the cell type does it adopt the file as the current path, record it in cmd.ini, and
    /// refresh the UI and the device. Ignored while the simulation runs.
    /// </summary>
    private void button_load_config_Click(object sender, EventArgs e)
    {
        if (battery_simu_is_running)
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### Ignore this while BS is running!");
            return;
        }
        try
        {
            if ("" == GlobalVar.fendarex_config_path)
            {
                openFileDialog_config.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                openFileDialog_config.FileName = "";
            }
            else if (File.Exists(GlobalVar.fendarex_config_path))
            {
                openFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.fendarex_config_path);
                openFileDialog_config.FileName = Path.GetFileName(GlobalVar.fendarex_config_path);
            }
            else
            {
                openFileDialog_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.fendarex_config_path);
                openFileDialog_config.FileName = "";
            }

            openFileDialog_config.FileName = "";

            if (openFileDialog_config.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is read directly; the global path is switched only after both
                // checks pass, so a rejected file does not become the current config path.
                bool config_read_ok = battery_simu_read_setting_from_config_file(openFileDialog_config.FileName);

                if (config_read_ok)
                {
                    // On rejection the dongle check has already shown its message, so this only
                    // returns.
                    if (!battery_simu_does_dongle_user_battery_type())
                        return;
                        
                    GlobalVar.fendarex_config_path = openFileDialog_config.FileName;
                    battery_simu_write_config_path_to_cmd_ini();

                    battery_simu_refresh_ui_display();
                    battery_simu_refresh_device_setting();
                }
                else
                {
                    // A failed read shows the same load-error message as battery_simu_config_load.
                    MessageBox.Show(GlobalVar.language_fg_load_config_err);
                }
            }
        }
        catch
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### button_load_config_Click() exception!");
        }
    }

    /// <summary>
    /// Returns true only when every setting is in range. It checks, in order: series and parallel 1
    /// to 400; time 10 to 200; soc at most 100; soh 70 to 100; both temperatures within the
    /// GlobalVar limits; resistance at least 1000. Then come the per-type capacity and cutoff
    /// limits, lower cutoff strictly below upper, and cutoff current not above
    /// battery_simu_nominal_current_110. The first failing check returns false with a debug line,
    /// and an exception also returns false.
    /// </summary>
    private bool battery_simu_check_config_input()
    {
        try
        {
            if (battery_simu_series_number > 400f || battery_simu_series_number < 1f)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_series_number out of range!");
                return false;
            }

            if (battery_simu_parallel_number > 400f || battery_simu_parallel_number < 1f)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_parallel_number out of range!");
                return false;
            }

            if (battery_simu_time > 200 || battery_simu_time < 10)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_time out of range!");
                return false;
            }

            if(battery_simu_soc > 100f)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_soc out of range!");
                return false;
            }

            if (battery_simu_soh > 100f || battery_simu_soh < 70f)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_soh out of range!");
                return false;
            }

            // The initial temperature takes its upper bound from temperature_max_ui and the
            // ambient temperature from temperature_max; both share temperature_min as the lower
            // bound.
            if (battery_simu_initial_temp > GlobalVar.temperature_max_ui || battery_simu_initial_temp < GlobalVar.temperature_min)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_initial_temp out of range!");
                return false;
            }

            if (battery_simu_ambient_temp > GlobalVar.temperature_max || battery_simu_ambient_temp < GlobalVar.temperature_min)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_ambient_temp out of range!");
                return false;
            }

            if (battery_simu_internal_resistance < 1000f)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_internal_resistance < BATTERY_SIMU_LITHIUM_INTERNAL_R_MIN !");
                return false;
            }
            //############################################
            float capacity_max = 0;
            float capacity_min = 0;
            float cutoff_lower_max = 0;
            float cutoff_upper_max = 0;
            // Type 1 allows capacity 20 to 80, a lower cutoff of at least 2.75 and an upper cutoff
            // of at most 4.2. Type 2 allows capacity 35 to 140, at least 10.5 and at most 16. Any
            // other type leaves every limit at 0, so a positive capacity exceeds capacity_max and
            // fails.
            switch (battery_simu_battery_type)
            {
                case 1:
                    capacity_max = 80f;
                    capacity_min = 20f;
                    cutoff_lower_max = 2.75f;
                    cutoff_upper_max = 4.2f;
                    break;

                case 2:
                    capacity_max = 140f;
                    capacity_min = 35f;
                    cutoff_lower_max = 10.5f;
                    cutoff_upper_max = 16f;
                    break;

                default:
                    System.Diagnostics.Debug.WriteLine("### Bat Simu ### battery_simu_check_config_input() type error!");
                    break;
            }

            if (battery_simu_capacity > capacity_max || battery_simu_capacity < capacity_min)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_capacity out of range!");
                return false;
            }

            // cutoff_lower_max is used as a floor here, so the lower cutoff must be at least that
            // value. Example: type 1 with a lower cutoff of 2.7 fails, since 2.7 < 2.75.
            if (battery_simu_cutoff_lower < cutoff_lower_max)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_cutoff_lower is out of range!");
                return false;
            }

            if (battery_simu_cutoff_upper > cutoff_upper_max)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_cutoff_upper is out of range!");
                return false;
            }

            // Equal cutoffs are rejected as well. Example: type 1 with both cutoffs at 4.2 passes
            // the separate bounds but fails here.
            if (battery_simu_cutoff_lower >= battery_simu_cutoff_upper)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_cutoff_lower >= battery_simu_cutoff_upper !");
                return false;
            }

            // Example: while battery_simu_nominal_current_110 is still 0, a cutoff current of 0
            // passes and 0.5 returns false.
            if (battery_simu_cutoff_current > battery_simu_nominal_current_110)
            {
                System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_cutoff_current is out of range!");
                return false;
            }

            return true;
        }
        catch
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu #### battery_simu_check_config_input() exception!");
            return false;
        }
    }

    /// <summary>
    /// Splits a millisecond total, such as the one saved under Logging_Interval_MS, into the four
    /// logging-interval fields using GlobalVar helpers. If a helper throws, the fields already
    /// assigned keep their new values and the rest keep their old ones.
    /// </summary>
    private void set_hour_min_sec_ms(int total_ms)
    {
        try
        {
            logging_interval_hour = GlobalVar.calculate_hour_from_ms(total_ms);
            logging_interval_min = GlobalVar.calculate_minute_from_ms(total_ms);
            logging_interval_sec = GlobalVar.calculate_second_from_ms(total_ms);
            logging_interval_ms = GlobalVar.calculate_ms_from_ms(total_ms);
        }
        catch
        {
            System.Diagnostics.Debug.WriteLine("### Bat Simu ### set_hour_min_sec_ms() exception!");
        }        
    }
}
}
