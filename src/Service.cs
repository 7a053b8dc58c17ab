using System;
using System.Resources;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Easy_Power
{
    public partial class Service : Form
    {
        private bool service_resistance_actual_support = false;
        private bool service_resistance_support = false;
        private bool service_master_slave_adv_support = false;
        private INIHelper iniReader_config = new INIHelper(GlobalVar.cli_file_path_device_downloaded);
        private Label label_Error;
        private Label label_Access;
        private Label label_Mode;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label labActualPower;
        private Label labActualVoltage;
        private Label label_voltage_name;
        private Label labActualCurrent;
        private Timer timer1;
        private Panel panel12;
        private Label labSpec;
        private Label labDevice;
        private Panel panel1;
        private Label label_resistance_name;
        private Label label_power_name;
        private Label label_current_name;
        private Panel panel_status;
        private Panel panel_resistance;
        private Panel panel_power;
        private Panel panel_current;
        private Panel panel_voltage;
        private Button button_remote;
        private Button button_OnOff;
        private Panel panel_command;
        private PictureBox pictureBox_on_green;
        private PictureBox pictureBox_off_red;
        private TextBox textBox_PresetResistance;
        private TextBox textBox_PresetPower;
        private TextBox textBox_PresetCurrent;
        private Label labActualResistance;
        private Label label_Om_actual;
        private Label label_W_actual;
        private Label label_A_actual;
        private Label label_V_actual;
        private Label label_Om_preset;
        private Label label_W_preset;
        private Label label_A_preset;
        private Label label_V_preset;
        private TextBox textBox_PresetVoltage;
        private Label label_OP_Mode;
        private Label label_MS_Mode;
        private Label label28;
        private Label label27;
        private TabControl tabControl_service;
        private TabPage tabPage_data;
        private TabPage tabPage_calibration_data;
        private TabPage tabPage_calibration;
        private Button button_set_default;
        private Label label_data_download;
        private Button button_data_download;
        private Label label_data_save;
        private Button button_data_save;
        private Label label_data_upload;
        private Button button_data_upload;
        private Label label_data_open;
        private Button button_data_open;
        private Label label_manufacturer_phone_number;
        private Label label_device_class;
        private Label label_device_type;
        private TextBox textBox_device_type;
        private Label label_lan_mac_address;
        private Label label_adjustable_opp_time;
        private Label label_adjustable_ocp_time;
        private Label label_adjustable_ovp_time;
        private TextBox textBox_dr_power_select_filter;
        private TextBox textBox_dr_voltage_select_filter;
        private TextBox textBox_dr_current_select_filter;
        private Label label_dr_power_select_filter;
        private Label label_dr_voltage_select_filter;
        private Label label_dr_current_select_filter;
        private TextBox textBox_serial_number;
        private TextBox textBox_article_number;
        private Label label_serial_number;
        private Label label_article_number;
        private TextBox textBox_min_internal_resistance;
        private TextBox textBox_max_internal_resistance;
        private Label label_min_internal_resistance;
        private Label label_max_internal_resistance;
        private TextBox textBox_nominal_power;
        private TextBox textBox_nominal_current;
        private TextBox textBox_nominal_voltage;
        private Label label_nominal_power;
        private Label label_nominal_current;
        private Label label_nominal_voltage;
        private TextBox textBox_manufacturer_website;
        private Label label_manufacturer_website;
        private TextBox textBox_manufacturer_phone_number;
        private TextBox textBox_manufacturer_zipcode;
        private Label label_manufacturer_zipcode;
        private TextBox textBox_manufacturer_address;
        private Label label_manufacturer_address;
        private TextBox textBox_manufacturer;
        private Label label_menufacturer;
        private TextBox textBox_lan_mac_address;
        private TextBox textBox_adjustable_opp_time;
        private TextBox textBox_adjustable_ocp_time;
        private TextBox textBox_adjustable_ovp_time;
        private Label label1;
        private TextBox textBox_calib_734;
        private TextBox textBox_calib_733;
        private TextBox textBox_calib_732;
        private Label label_gain_large_734;
        private Label label_gain_small_733;
        private Label label_offset_large_732;
        private Label label_offset_small_731;
        private TextBox textBox_calib_731;
        private Label label_threshold_730;
        private Label label_voltage_select;
        private TextBox textBox_calib_730;
        private TextBox textBox_calib_724;
        private TextBox textBox_calib_723;
        private TextBox textBox_calib_722;
        private Label label_gain_large_724;
        private Label label_gain_small_723;
        private Label label_offset_large_722;
        private Label label_offset_small_721;
        private TextBox textBox_calib_721;
        private Label label_threshold_720;
        private Label label_voltage_monitor_se;
        private TextBox textBox_calib_720;
        private TextBox textBox_calib_714;
        private TextBox textBox_calib_713;
        private TextBox textBox_calib_712;
        private Label label_gain_large_714;
        private Label label_gain_small_713;
        private Label label_offset_large_712;
        private Label label_offset_small_711;
        private TextBox textBox_calib_711;
        private Label label_threshold_710;
        private Label label_current_monitor;
        private TextBox textBox_calib_710;
        private TextBox textBox_calib_719;
        private TextBox textBox_calib_718;
        private TextBox textBox_calib_717;
        private Label label_gain_large_719;
        private Label label_gain_small_718;
        private Label label_offset_large_717;
        private Label label_offset_small_716;
        private TextBox textBox_calib_716;
        private Label label_threshold_715;
        private Label label_voltage_monitor;
        private TextBox textBox_calib_715;
        private Label label_calibration_data_open;
        private Button button_calibration_data_open;
        private Label label_calibration_data_upload;
        private Button button_calibration_data_upload;
        private Label label_calibration_data_save;
        private Button button_calibration_data_save;
        private Label label_calibration_data_download;
        private Button button_calibration_data_download;
        private TextBox textBox_calib_744;
        private TextBox textBox_calib_743;
        private TextBox textBox_calib_742;
        private Label label_gain_large_744;
        private Label label_gain_small_743;
        private Label label_offset_large_742;
        private Label label_offset_small_741;
        private TextBox textBox_calib_741;
        private Label label_threshold_740;
        private Label label_power_select;
        private TextBox textBox_calib_740;
        private TextBox textBox_calib_729;
        private TextBox textBox_calib_728;
        private TextBox textBox_calib_727;
        private Label label_gain_large_729;
        private Label label_gain_small_728;
        private Label label_offset_large_727;
        private Label label_offset_small_726;
        private TextBox textBox_calib_726;
        private Label label_threshold_725;
        private Label label_current_select;
        private TextBox textBox_calib_725;
        private TextBox textBox_calib_739;
        private TextBox textBox_calib_738;
        private TextBox textBox_calib_737;
        private Label label_gain_large_739;
        private Label label_gain_small_738;
        private Label label_offset_large_737;
        private Label label_offset_small_736;
        private TextBox textBox_calib_736;
        private Label label_threshold_735;
        private Label label_voltage_select_se;
        private TextBox textBox_calib_735;
        private Label label_calib_measured_value;
        private TextBox textBox_calib_measured_value;
        private Label label_calibration_download;
        private Button button_calibration_download;
        private Label label_disable_range_checking;
        private Label label_calibration_date;
        private TextBox textBox_calibration_date;
        private Label label_calibration_count;
        private TextBox textBox_calibration_count;
        private Label label_calibration_level;
        private Label label_calibration_index;
        private SaveFileDialog saveFileDialog_service;
        private TextBox textBox_device_class;
        private OpenFileDialog openFileDialog_service;
        private OpenFileDialog openFileDialog_service_ini;
        private Button button_calibration_save;
        private ComboBox comboBox_disable_range_checking;
        private ComboBox comboBox_calibration_level;
        private ComboBox comboBox_calibration_index;
        private Panel panel_calib;
        private Button button_calib_previous;
        private Button button_calib_next;
        private Label label_calib_voltage;
        private Button button_calib_start;
        private CheckBox checkBox_read_measured;
        private Panel panel7;
        private Label label_V_ovp;
        private Label label_A_ocp;
        private Label label_W_opp;
        private TextBox textBox_OPP;
        private Label label_opp;
        private TextBox textBox_OCP;
        private Label label_ocp;
        private TextBox textBox_OVP;
        private Label label_ovp;
        private Panel panel_current_monitor;
        private Label label_calib_data_type;
        private ComboBox comboBox_calib_data_type;
        private Panel panel_power_select;
        private Panel panel_voltage_select_se;
        private Panel panel_voltage_select;
        private Panel panel_current_select;
        private Panel panel_voltage_monitor_se;
        private Panel panel_voltage_monitor;
        private Button button_refresh;
        private int device_index = 0;
        private float device_nominal_voltage = 0.0f;
        private float device_nominal_current = 0.0f;
        private float device_nominal_power = 0.0f;
        private float device_nominal_resistance_max = 0.0f;
        private float device_nominal_resistance_min = 0.0f;
        private bool terminal_previous_op_mode = false;
        // Actual calibration data, not opened from file. 0xD0/1 0x58
        List<Object> calib_data_from_device = new List<Object>();
        private string calib_read0_modbus_address = "";
        // voltage_monitor
        private UInt16 calib_data_from_device_710 = 0;
        private Int16 calib_data_from_device_711 = 0;
        private Int16 calib_data_from_device_712 = 0;
        private UInt16 calib_data_from_device_713 = 0;
        private UInt16 calib_data_from_device_714 = 0;
        private UInt16 calib_data_from_device_715 = 0;
        private Int16 calib_data_from_device_716 = 0;
        private Int16 calib_data_from_device_717 = 0;
        private UInt16 calib_data_from_device_718 = 0;
        private UInt16 calib_data_from_device_719 = 0;

        private UInt16 calib_data_from_device_720 = 0;
        private Int16 calib_data_from_device_721 = 0;
        private Int16 calib_data_from_device_722 = 0;
        private UInt16 calib_data_from_device_723 = 0;
        private UInt16 calib_data_from_device_724 = 0;
        private UInt16 calib_data_from_device_725 = 0;
        private Int16 calib_data_from_device_726 = 0;
        private Int16 calib_data_from_device_727 = 0;
        private UInt16 calib_data_from_device_728 = 0;
        private UInt16 calib_data_from_device_729 = 0;

        private UInt16 calib_data_from_device_730 = 0;
        private Int16 calib_data_from_device_731 = 0;
        private Int16 calib_data_from_device_732 = 0;
        private UInt16 calib_data_from_device_733 = 0;
        private UInt16 calib_data_from_device_734 = 0;
        private UInt16 calib_data_from_device_735 = 0;
        private Int16 calib_data_from_device_736 = 0;
        private Int16 calib_data_from_device_737 = 0;
        private UInt16 calib_data_from_device_738 = 0;
        private UInt16 calib_data_from_device_739 = 0;

        private UInt16 calib_data_from_device_740 = 0;
        private Int16 calib_data_from_device_741 = 0;
        private Int16 calib_data_from_device_742 = 0;
        private UInt16 calib_data_from_device_743 = 0;
        private UInt16 calib_data_from_device_744 = 0;

        // Memorized calibration data
        // 0x0010
        private UInt16 service_device_class = 0;
        // 0x0011
        private string service_device_type = "";
        // 0x0021
        private string service_manufacturer = "";
        // 0x0022
        private string service_manufacturer_address = "";
        // 0x0023
        private string service_manufacturer_zip = "";
        // 0x0024
        private string service_manufacturer_phone = "";
        // 0x0025
        private string service_manufacturer_website = "";

        //// the nominal values are fixed
        // 0x0020 
        private float service_nominal_voltage = 0.0f;
        // 0x0040
        private float service_nominal_current = 0.0f;
        // 0x0060
        private float service_nominal_power = 0.0f;
        // 0x0080
        private float service_nominal_resistance_max = 0.0f;
        private float service_nominal_resistance_min = 0.0f;
        // 0x0026
        private string service_article_number = "";
        // 0x0027
        private string service_serial_number = "";

        // the internal values are different depend on request
        // 0x00E3
        private UInt16 service_DR_current_select_filter = 0;
        // 0x00E4
        private UInt16 service_DR_voltage_select_filter = 0;
        // 0x00E5
        private UInt16 service_DR_power_select_filter = 0;

        // 0x00E6
        private UInt16 service_OVP_adjust_time = 0;
        // 0x00E7
        private UInt16 service_OCP_adjust_time = 0;
        // 0x00E8
        private UInt16 service_OPP_adjust_time = 0;
        // 0x00E9
        private string service_mac_address = "";

        // User setting in service software, not the one in device.
        private string service_file_name_device_data = "";
        private string service_file_name_calibration_data = "";

        private bool service_config_mode = false;

        private UInt16 service_calib_data_710 = 0;
        private Int16 service_calib_data_711 = 0;
        private Int16 service_calib_data_712 = 0;
        private UInt16 service_calib_data_713 = 0;
        private UInt16 service_calib_data_714 = 0;
        private UInt16 service_calib_data_715 = 0;
        private Int16 service_calib_data_716 = 0;
        private Int16 service_calib_data_717 = 0;
        private UInt16 service_calib_data_718 = 0;
        private UInt16 service_calib_data_719 = 0;

        private UInt16 service_calib_data_720 = 0;
        private Int16 service_calib_data_721 = 0;
        private Int16 service_calib_data_722 = 0;
        private UInt16 service_calib_data_723 = 0;
        private UInt16 service_calib_data_724 = 0;
        private UInt16 service_calib_data_725 = 0;
        private Int16 service_calib_data_726 = 0;
        private Int16 service_calib_data_727 = 0;
        private UInt16 service_calib_data_728 = 0;
        private UInt16 service_calib_data_729 = 0;

        private UInt16 service_calib_data_730 = 0;
        private Int16 service_calib_data_731 = 0;
        private Int16 service_calib_data_732 = 0;
        private UInt16 service_calib_data_733 = 0;
        private UInt16 service_calib_data_734 = 0;
        private UInt16 service_calib_data_735 = 0;
        private Int16 service_calib_data_736 = 0;
        private Int16 service_calib_data_737 = 0;
        private UInt16 service_calib_data_738 = 0;
        private UInt16 service_calib_data_739 = 0;

        private UInt16 service_calib_data_740 = 0;
        private Int16 service_calib_data_741 = 0;
        private Int16 service_calib_data_742 = 0;
        private UInt16 service_calib_data_743 = 0;
        private UInt16 service_calib_data_744 = 0;

        private bool service_device_calib_disable_range_check = true;         // 0x00C0
        private string service_device_calib_date = "";                        // 0x00C1 // "2022-01-06"
        private UInt16 service_device_calib_count = 0;                        // 0x00C2 
        private UInt16 service_device_calib_level = 0;                        // 0x00C3 
        private UInt16 service_device_calib_index = 0;                        // 0x00C4 
        private float service_device_calib_measured_value = 0.0f;             // 0x00C5 

        private UInt16 service_default_umin_limit=0;            //0x0001 Device code Minimum allowed voltage
        private UInt16 service_default_umax_limit=0;            //0x0002 Device code Maximum allowed voltage
        private UInt16 service_default_imin_limit=0;            //0x0003 Device code Minimum allowed current
        private UInt16 service_default_imax_limit=0;            //0x0004 Device code Maximum allowed current
        private UInt16 service_default_pmax_limit=0;            //0x0005 Device code Maximum allowed power
        private UInt16 service_default_preset_v=0;              //0x0006 preset device code Preset voltage
        private UInt16 service_default_preset_a=0;              //0x0007 preset device code Preset current
        private UInt16 service_default_preset_w=0;              //0x0008 preset device code Preset power
        private UInt16 service_default_ovp=0;                   //0x0009 preset device code Adjustable OVP
        private UInt16 service_default_ocp=0;                   //0x000A preset device code Adjustable OCP
        private UInt16 service_default_opp=0;                   //0x000B preset device code Adjustable OPP
        private UInt16 service_default_uvd_value=0;             //0x000D preset device code Adjustable UVD value
        private UInt16 service_default_ovd_value=0;             //0x000E preset device code
        private UInt16 service_default_ucd_value=0;             //0x000F preset device code
        private UInt16 service_default_ocd_value=0;             //0x0010 preset device code
        private UInt16 service_default_opd_value=0;             //0x0011 preset device code
        private UInt16 service_default_uvd_event=0;             //0x0012 preset device code
        private UInt16 service_default_ovd_event=0;             //0x0013 preset device code
        private UInt16 service_default_ucd_event=0;             //0x0014 preset device code
        private UInt16 service_default_ocd_event=0;             //0x0015 preset device code
        private UInt16 service_default_opd_event=0;             //0x0016 preset device code
        private UInt16 service_default_set_r_mode_on=0;         //0x0017 preset device code
        private UInt16 service_default_preset_r=0;              //0x0018 preset device code Preset Rset
        private UInt16 service_default_rmax_limit=0;            //0x0080 Device code Set Rmax
        private UInt16 service_default_set_r_mode_off=0;        //0x0019 preset device code
        private string service_default_user_text="";            //0x00AA preset device code
        private UInt16 service_default_dc_after_pf_407=0;       //0x0407 preset device code
        private UInt16 service_default_dc_after_power_408=0;    //0x0408 preset device code
        private UInt16 service_default_ana_verf_416=0;          //0x0416 preset device code
        private UInt16 service_default_ana_level_417=0;         //0x0417 preset device code
        private UInt16 service_default_ana_action_418=0;        //0x0418 preset device code
        private UInt16 service_default_dc_after_remote_425=0;   //0x0425 preset device code
        private UInt16 service_default_enable_ms_653=0;         //0x0653 preset device code
        private UInt32 service_default_ip_addr_10502=0;         //0x10502 preset device code
        private UInt32 service_default_sub_mask_10504=0;        //0x10504 preset device code
        private UInt32 service_default_gateway_10506=0;         //0x10506 preset device code
        private string service_default_host_name_10508="";         //0x10508 preset device code
        private string service_default_domain_name_10535="";       //0x10535 preset device code
        private UInt32 service_default_dns1_10562=0;            //0x10562 preset device code
        private UInt32 service_default_dns2_10564=0;            //0x10564 preset device code
        private UInt16 service_default_usb_timeout_10566=0;     //0x10566 preset device code
        private UInt16 service_default_eth_timeout_10573=0;     //0x10573 preset device code
        private UInt16 service_device_calib_V_A_W = 0;                         // 0x00F4 
        private UInt16 service_device_calib_preset_actual = 0;                // 0x00F5

        // Actual values in device
        List<Object> calib_data_current = new List<Object>();
        private bool service_read_measured_value = false;

        private int service_calib_data_type = 0;

        // for german decimal convert
        bool german_decimal_local = true;
        string wrong_dot_local = "";
        string right_dot_local = "";

        private IContainer components = null;

        public Service()
        {
            InitializeComponent();
        }

        public Service(int index)
        {
            InitializeComponent();
            device_index = index;
        }

        private void Service_Load(object sender, EventArgs e)
        {
            // Load resource first
            ResourceManager res_man = new ResourceManager("Easy_Power.MessageStrings", typeof(Service).Assembly);
            String serviceString = res_man.GetString("StringGeneralService");
            this.Text = "DRASANEX Power Control - " + serviceString;
            ///////////////  It is Terminal language
            GlobalVar.language_terminal_show_cmd = res_man.GetString("StringTerminalShowCmd");
            GlobalVar.language_terminal_hide_cmd = res_man.GetString("StringTerminalHideCmd");
            GlobalVar.language_terminal_ack_alarm = res_man.GetString("StringTerminalAckAlarm");
            GlobalVar.language_terminal_data_type_hex_ng = res_man.GetString("StringTerminalDataTypeHexNg");
            GlobalVar.language_terminal_register_len_ng = res_man.GetString("StringTerminalRegisterLenNg");
            GlobalVar.language_terminal_data_type_float_ng = res_man.GetString("StringTerminalDataTypeFloatNg");
            GlobalVar.language_terminal_device_not_in_remote = res_man.GetString("StringTerminalDeviceNotInRemote");
            GlobalVar.language_terminal_onoff_disabled = res_man.GetString("StringTerminalOnOffDisabled");
            GlobalVar.language_terminal_clear = res_man.GetString("StringTerminalClear");
            GlobalVar.language_terminal_select_cmd_first = res_man.GetString("StringTerminalSelectCmdFirst");
            // Service
            GlobalVar.language_service_can_not_open_file = res_man.GetString("StringServiceCanNotOpenFile");           
            GlobalVar.language_service_enable = res_man.GetString("StringServiceEnable");
            GlobalVar.language_service_disable = res_man.GetString("StringServiceDisable");
            GlobalVar.language_service_please_set_config = res_man.GetString("StringServicePleaseSetConfig");

            // Check what is configured in the computer about decimal representation
            german_decimal_local = GlobalVar.is_it_german_decimal();
            if (german_decimal_local)
            {
                wrong_dot_local = ".";
                right_dot_local = ",";
            }
            else
            {
                wrong_dot_local = ",";
                right_dot_local = ".";
            }

            // Set label
            label_V_actual.Text = GlobalVar.language_general_v;
            label_V_preset.Text = GlobalVar.language_general_v;
            label_W_actual.Text = GlobalVar.language_general_w;
            label_W_preset.Text = GlobalVar.language_general_w;

            button_remote.Text = GlobalVar.language_terminal_remote_on;
            button_OnOff.Text = GlobalVar.language_general_on;

            device_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
            device_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
            device_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
            device_nominal_resistance_max = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);
            device_nominal_resistance_min = GlobalVar.mDeviceInfo.getNominalResistanceMin(device_index);

            // Update header
            labDevice.Text = GlobalVar.get_header_device_info(device_index);
            labSpec.Text = GlobalVar.get_header_device_spec(device_index);
            bool terminalSupport = GlobalVar.is_license_support_multi_control();
            bool graphSupport = GlobalVar.is_license_support_graph();
#if DEBUG
            if (GlobalVar.boolDemoMode) return;
#endif
            if (!GlobalVar.mDeviceInfo.openDevice(device_index))
            {
                GlobalVar.mDeviceInfo.closeDevice(device_index);
                this.Close();
                Debug.WriteLine("### Service ### Can not open device! Close terminal window!");
                return;
            }
            GlobalVar.mDeviceInfo.setIsShow(device_index, true);

            this.ActiveControl = (Control)button_remote;

            // get service resistance function support
            service_resistance_actual_support = GlobalVar.mDeviceInfo.getIsResistanceActualSupport(device_index);
            service_resistance_support = GlobalVar.mDeviceInfo.getIsResistanceSupport(device_index);
            service_master_slave_adv_support = GlobalVar.mDeviceInfo.getIsMasterSlaveAdvanceSupport(device_index);
            GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
            update_preset_textbox();

            // Read memorized value from device
            // serial number
            service_serial_number = read_holding_reg_ascii_string(GlobalVar.GET_SERIAL_NUM);
            service_file_name_device_data = service_serial_number + "_device_data.ini";
            service_file_name_calibration_data = service_serial_number + "_calibration_data.ini";
            // Initialize combobox in service
            if (service_device_calib_disable_range_check) comboBox_disable_range_checking.SelectedIndex = 0;
            else comboBox_disable_range_checking.SelectedIndex = 1;
            comboBox_calibration_level.SelectedIndex = service_device_calib_level;
            comboBox_calibration_index.SelectedIndex = service_device_calib_index;
            comboBox_calib_data_type.SelectedIndex = service_calib_data_type;

            GlobalVar.mDeviceInfo.refreshDeviceLimit(device_index);

            timer1.Enabled = true;
        }

        private void set_all_input_box_readonly(bool enable)
        {
            textBox_PresetVoltage.ReadOnly = enable;
            textBox_PresetCurrent.ReadOnly = enable;
            textBox_PresetPower.ReadOnly = enable;
            textBox_PresetResistance.ReadOnly = enable;
            textBox_OVP.ReadOnly = enable;
            textBox_OCP.ReadOnly = enable;
            textBox_OPP.ReadOnly = enable;

        }

        private void set_protection_input_enable(bool enable)
        {
            textBox_OVP.Enabled = enable;
            textBox_OCP.Enabled = enable;
            textBox_OPP.Enabled = enable;
        }

        private bool resistance_not_support_or_UIP()
        {
            if (GlobalVar.mDeviceInfo.getOperation_Mode(device_index)) // UIP mode
            {
                if (service_resistance_support == false)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }
        
        private void set_black_white_backgroung()
        {
            textBox_PresetVoltage.BackColor = Color.White;
            textBox_PresetCurrent.BackColor = Color.White;
            textBox_PresetPower.BackColor = Color.White;
            textBox_OVP.BackColor = Color.White;
            textBox_OCP.BackColor = Color.White;
            textBox_OPP.BackColor = Color.White;

            textBox_PresetVoltage.ForeColor = Color.Black;
            textBox_PresetCurrent.ForeColor = Color.Black;
            textBox_PresetPower.ForeColor = Color.Black;
            if (resistance_not_support_or_UIP())
            {
                textBox_PresetResistance.ReadOnly = true;
                textBox_PresetResistance.BackColor = Color.FromArgb(173, 113, 49);
                textBox_PresetResistance.ForeColor = Color.White;
            }
            else
            {
                textBox_PresetResistance.BackColor = Color.White;
                textBox_PresetResistance.ForeColor = Color.Black;
            }
        }

        private void restore_original_backgroung()
        {
            textBox_PresetVoltage.BackColor = Color.FromArgb(0, 77, 163);
            textBox_PresetCurrent.BackColor = Color.FromArgb(197, 0, 0);
            textBox_PresetPower.BackColor = Color.FromArgb(0, 190, 66);
            textBox_PresetResistance.BackColor = Color.FromArgb(173, 113, 49);
            textBox_OVP.BackColor = Color.WhiteSmoke;
            textBox_OCP.BackColor = Color.WhiteSmoke;
            textBox_OPP.BackColor = Color.WhiteSmoke;
            textBox_PresetVoltage.ForeColor = Color.White;
            textBox_PresetCurrent.ForeColor = Color.White;
            textBox_PresetPower.ForeColor = Color.White;
            textBox_PresetResistance.ForeColor = Color.White;
        }

        private void update_preset_textbox()
        {
            string str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, GlobalVar.mDeviceInfo.getActualVoltage(device_index));
            labActualVoltage.Text = str_local;
            str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, GlobalVar.mDeviceInfo.getPresetVoltage(device_index));
            textBox_PresetVoltage.Text = str_local;
            str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, GlobalVar.mDeviceInfo.getActualCurrent(device_index));
            labActualCurrent.Text = str_local;
            str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, GlobalVar.mDeviceInfo.getPresetCurrent(device_index));
            textBox_PresetCurrent.Text = str_local;
            str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, GlobalVar.mDeviceInfo.getActualPower(device_index));
            labActualPower.Text = str_local;
            str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, GlobalVar.mDeviceInfo.getPresetPower(device_index));
            textBox_PresetPower.Text = str_local;
            refresh_preset_resistance();
            str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, device_nominal_voltage, GlobalVar.mDeviceInfo.getOVP(device_index));
            textBox_OVP.Text = str_local;
            str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, device_nominal_current, GlobalVar.mDeviceInfo.getOCP(device_index));
            textBox_OCP.Text = str_local;
            str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, device_nominal_power, GlobalVar.mDeviceInfo.getOPP(device_index));
            textBox_OPP.Text = str_local;
        }

        private void refresh_preset_resistance()
        {
            if (GlobalVar.mDeviceInfo.getOperation_Mode(device_index)) // UIP mode
            {
                float resistance_local = GlobalVar.mDeviceInfo.getPresetResistance(device_index);
                if (service_resistance_support == false)
                {
                    textBox_PresetResistance.Text = "N/A";
                    textBox_PresetResistance.ReadOnly = true;
                }
                else
                {
                    String str_local = GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Resistance, device_nominal_resistance_max, resistance_local);
                    textBox_PresetResistance.Text = str_local;
                    textBox_PresetResistance.ReadOnly = false;
                }
            }
            else
            {
                textBox_PresetResistance.Text = "N/A";
                textBox_PresetResistance.ReadOnly = true;
            }
        }
    }
}
