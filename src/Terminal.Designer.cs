using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Terminal : Form
    {
        private int device_index;

        private bool terminal_psb_negative_support = false;
        private bool terminal_resistance_actual_support;
        private bool terminal_resistance_support;
        private bool terminal_master_slave_adv_support;

        private bool terminal_cmd_show = true;

        private int terminal_size_width = 0;
        private int terminal_size_height = 0;
        private int height_differ = 0;

        private float terminal_nominal_voltage = 0.00f;
        private float terminal_nominal_current = 0.00f;
        private float terminal_nominal_power = 0.00f;
        private float terminal_nominal_resistance_max = 0.00f;
        private float terminal_nominal_resistance_min = 0.00f;
        private float terminal_nominal_voltage_102 = 0.00f;
        private float terminal_nominal_current_102 = 0.00f;
        private float terminal_nominal_power_102 = 0.00f;
        private float terminal_nominal_resistance_max_102 = 0.00f;

        private bool terminal_remote_on = false;
        private bool terminal_remote_on_previous = false;
        private bool terminal_op_mode = false;
        private bool terminal_op_mode_previous = false;
        private uint terminal_device_state = 0;
        private uint terminal_device_state_previous = 0;
        private GlobalVar.Up_Down_Event_Type terminal_numeric_event_type = GlobalVar.Up_Down_Event_Type.Click_Up;
        private int terminal_numeric_caret_position = 0;
        private decimal terminal_numeric_next_value = 0;
        private bool terminal_numeric_value_change_busy = false;

        private bool timer1_first_tick = true;

        private bool terminal_ms_enable = false;
        private bool terminal_ms_enable_previous = false;
        private bool terminal_ms_mode = false;
        private bool terminal_ms_mode_previous = false;

        private bool terminal_device_10000_support = false;
        private uint terminal_device_state_2 = 0;
        private uint terminal_device_state_2_previous = 0;

        private bool terminal_semi_f47_active = false;
        private bool terminal_semi_f47_active_previous = false;

        private int terminal_accessMode_previous = 0;
        private int terminal_accessMode = 0;

        private bool terminal_modbus_compliance_support = false;
        private bool terminal_modbus_compliance_enable = false;

        private int terminal_class_id = 0;
        private bool terminal_output_select = true;
        private bool terminal_output_left_right_change = false;

        private int decimal_point_voltage = 2;
        private int decimal_point_current = 2;
        private int decimal_point_power = 2;
        private int decimal_point_resistance = 2;

        private Button button_Rmode_onoff = new Button();

        private AutoCompleteStringCollection cmd_autoComplete = new AutoCompleteStringCollection();
        private INIHelper iniReader;

        private Graph_Dynamic my_Graph_Dynamic = null;

        private int script_start_stop_state_previous = 0;
        private int script_start_stop_state = 0;
        private int script_start_stop_event = 0;
        private int script_cmd_index = 0;
        private int script_cmd_type = 0;
        private int script_total_cmd_line_num = 0;
        private int script_cmd_delay = 50;
        private bool script_loop_forever = false;
        private bool script_stop_refresh = false;

        private string script_file_name = "";
        private string script_log_file_name = "";
        private ToolTip tt_script = new ToolTip();

        private int terminal_cmd_type = 1;          // 0 = ModbusRTU; 1 = SCPI
        private int terminal_cmd_type_modbus = 0;   // 0 = ModbusRTU; 1 = ModbusTCP

        private IContainer components = null;

        private Label label_Error;
        private Label label_Access;
        private Label label_Mode;
        private Label label_Mode_title;
        private Label label_Access_title;
        private Label label_Error_title;
        private Label labActualPower;
        private Label labActualVoltage;
        private Label label_voltage_name;
        private Label labActualCurrent;
        private TabControl tabLog;
        private TabPage ASCII;
        private RichTextBox richTextBox_ASCII;
        private TabPage Hex;
        private RichTextBox richTextBox_Hex;
        private TabControl Tab_USB;
        private TabPage tabPage_SCPI;
        private ListBox listBox_SCPI;
        private TabPage tabPage_MOD;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private ListBox listBox_ModBus;
        private TabPage tabPage4;
        private ComboBox comboBox_FunctionCode;
        private Button btnFreeWorkSend;
        private RichTextBox txtData;
        private Label label_data;
        private TextBox txtNumberOfRegister;
        private Label label_reg_number;
        private TextBox txtModbusAddress;
        private Label label_modbus_address;
        private Label label_function_code;
        private Button button_send;
        private TextBox textBox_Cmd;
        private System.Windows.Forms.Timer timer1;
        private Panel panel12;
        private Label labSpec;
        private Label labDevice;
        private Panel panel_set_actual;
        private Label label_resistance_name;
        private Label label_power_name;
        private Label label_current_name;
        private Panel panel_status;
        private Panel panel_resistance;
        private Panel panel_power;
        private Panel panel_current;
        private Panel panel_voltage;
        private Panel panel_oxp;
        private TextBox textBox_OCP;
        private Label label_ocp;
        private TextBox textBox_OVP;
        private Label label_ovp;
        private Label label_opp;
        private Button button_remote;
        private Button button_OnOff;
        private Panel panel_command;
        private PictureBox pictureBox_on_green;
        private PictureBox pictureBox_off_red;
        private TextBox textBox_OPP;
        private Label labActualResistance;
        private Label label_W_opp;
        private Label label_V_ovp;
        private Label label_A_ocp;
        private Label label_Om_actual;
        private Label label_W_actual;
        private Label label_A_actual;
        private Label label_V_actual;
        private Label label_Om_preset;
        private Label label_W_preset;
        private Label label_A_preset;
        private Label label_V_preset;
        private Button button_show_hide;
        private Label label_show_hide;
        private Label label_OP_Mode;
        private Label label_MS_Mode;
        private Label label_MS_Mode_title;
        private Label label_OP_Mode_title;
        private Label label_graph;
        private PictureBox pictureBox_graph;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private Panel panel_set_actual_psb;
        private Panel panel_resistance_psb;
        private Label label_set_resistance_source;
        private Label label_set_resistance_sink;
        private Label label_Om_preset_psb;
        private Label label_Om_sink_psb;
        private Label label_Om_actual_psb;
        private Label labActualResistance_psb;
        private Panel panel_power_psb;
        private Label label_set_power_source;
        private Label label_set_power_sink;
        private Label label_W_preset_psb;
        private Label label_W_sink_psb;
        private Label label_W_actual_psb;
        private Label labActualPower_psb;
        private Panel panel_current_psb;
        private Label label_set_current_source;
        private Label label_set_current_sink;
        private Label label_A_preset_psb;
        private Label label_A_sink_psb;
        private Label label_A_actual_psb;
        private Label labActualCurrent_psb;
        private Panel panel_voltage_psb;
        private Label label_V_preset_psb;
        private Label label_V_actual_psb;
        private Label labActualVoltage_psb;
        private Label label_resistance_psb;
        private Label label_voltage_psb;
        private Label label_current_psb;
        private Label label_power_psb;
        private Panel panel_oxp_psb;
        private Label label_A_ocp_psb;
        private Label label_W_opp_psb;
        private TextBox textBox_OPP_source_psb;
        private Label label_opp_psb;
        private TextBox textBox_OCP_source_psb;
        private Label label_ocp_psb;
        private Label label_V_ovp_psb;
        private Label label_sink_A_ocp_psb;
        private Label label_sink_W_opp_psb;
        private TextBox textBox_OPP_sink_psb;
        private Label label_sink_opp_psb;
        private TextBox textBox_OCP_sink_psb;
        private Label label_sink_ocp_psb;
        private TextBox textBox_OVP_psb;
        private Label label_ovp_psb;
        private TabPage tabPage_UserFile;
        private Button button_user_file_open;
        private Button button_user_file_edit;
        private Label label_user_file_delay;
        private NumericUpDown numericUpDown_user_file_delay;
        private PictureBox pictureBox_user_file_pause;
        private PictureBox pictureBox_user_file_stop;
        private PictureBox pictureBox_user_file_start;
        private OpenFileDialog openFileDialog_user_file;
        private SaveFileDialog saveFileDialog_user_file;
        private Button button_user_file_loop_forever;
        private Label label_user_file_current_value;
        private Label label_user_file_total_value;
        private Label label_user_file_current;
        private Label label_user_file_total;
        private CheckBox checkBox_stop_refresh;
        private PictureBox pictureBox_user_file_next;
        private GroupBox groupBox_control;
        private GroupBox groupBox_file;
        private TextBox textBox_user_file_path;
        private NumericUpDown numericUpDown_preset_voltage;
        private NumericUpDown numericUpDown_preset_resistance;
        private NumericUpDown numericUpDown_preset_power;
        private NumericUpDown numericUpDown_preset_current;
        private NumericUpDown numericUpDown_preset_resistance_psb_sink;
        private NumericUpDown numericUpDown_preset_power_psb_source;
        private NumericUpDown numericUpDown_preset_power_psb_sink;
        private NumericUpDown numericUpDown_preset_current_psb_source;
        private NumericUpDown numericUpDown_preset_current_psb_sink;
        private NumericUpDown numericUpDown_preset_voltage_psb;
        private NumericUpDown numericUpDown_preset_resistance_psb_src;
        private ComboBox comboBox_output_select;
        private Panel panel_send_command;
        private Button button_delete;

        //----------------------------------------------------------------------

        public Terminal()
        {
            InitializeComponent();
        }

        public Terminal(int index)
        {
            InitializeComponent();
            device_index = index;
        }

        private void Terminal_Load(object sender, EventArgs e)
        {
            try
            {
                terminal_class_id = GlobalVar.mDeviceInfo.getClassID(device_index);

                string tmp_language;
                tmp_language = GlobalVar.language_general_terminal;
                string tmp_version;
                tmp_version = " - V2.25";
                if (GlobalVar.beta_release) tmp_version = tmp_version + " - B012";
                this.Text = "ObriNor" + tmp_version + " - " + tmp_language;
                if (GlobalVar.update_production_mode) this.Text = this.Text + " - " + GlobalVar.language_production_mode;

                iniReader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");

                DeviceSupportFlag device_support_structure;
                device_support_structure = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                terminal_resistance_actual_support = device_support_structure.resistance_actual;
                terminal_resistance_support = device_support_structure.resistance;
                terminal_master_slave_adv_support = device_support_structure.master_slave_advance;
                terminal_device_10000_support = device_support_structure.device_10k;
                terminal_psb_negative_support = device_support_structure.psb_negative;

                label_V_actual.Text = GlobalVar.language_general_v;
                label_V_preset.Text = GlobalVar.language_general_v;
                label_W_actual.Text = GlobalVar.language_general_w;
                label_W_preset.Text = GlobalVar.language_general_w;
                label_V_ovp.Text = GlobalVar.language_general_v;
                label_W_opp.Text = GlobalVar.language_general_w;
                button_remote.Text = GlobalVar.language_terminal_remote_on;
                button_OnOff.Text = GlobalVar.language_general_on;

                terminal_refresh_nominal_related_value();
                terminal_size_height = this.Height;
                terminal_size_width = this.Width;

                #region ModBus Command
                listBox_ModBus.Items.Clear();
                for (int i = 0; i < GlobalVar.MOBUS_COMMAND_STR_ARRAY.Length; i++)
                    listBox_ModBus.Items.Add(GlobalVar.MOBUS_COMMAND_STR_ARRAY[i]);
                #endregion

                labDevice.Text = GlobalVar.get_header_device_info(device_index);
                labSpec.Text = GlobalVar.get_header_device_spec(device_index);

                bool tmp_multi_monitor = GlobalVar.is_license_support_multi_control();
                bool tmp_graph = GlobalVar.is_license_support_graph();
                label_graph.Visible = tmp_multi_monitor | tmp_graph;
                label_graph.Enabled = tmp_multi_monitor | tmp_graph;
                pictureBox_graph.Visible = tmp_multi_monitor | tmp_graph;
                pictureBox_graph.Enabled = tmp_multi_monitor | tmp_graph;

                comboBox_FunctionCode.SelectedIndex = 0;

                this.ActiveControl = textBox_Cmd;
                Tab_USB.SelectedIndex = 1;      // 0 = Modbus; 1 = SCPI

                tabLog.SelectedIndex = 1;

                if (terminal_psb_negative_support)
                {
                    panel_set_actual_psb.Visible = true;
                    panel_set_actual.Visible = false;

                    panel_oxp_psb.Visible = true;
                    panel_oxp.Visible = false;
                }
                else
                {
                    panel_set_actual_psb.Visible = false;
                    panel_set_actual.Visible = true;

                    panel_oxp_psb.Visible = false;
                    panel_oxp.Visible = true;
                }

                height_differ = panel_command.Size.Height + 8;

                contextMenuStrip1.Items.Clear();
                contextMenuStrip1.Items.Add(GlobalVar.language_terminal_clear);
                contextMenuStrip1.Items.Add(GlobalVar.language_general_save_log);

                if (1 == GlobalVar.enumLanguage)      // Chinese
                {
                    terminal_set_smaller_font_size_for_chinese();
                }

                #region Open And Check Whether Device Accessable
                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    Close();
                    Debug.WriteLine("### Terminal ### Can not open device! Close terminal window!");
                    MessageBox.Show(GlobalVar.language_multi_can_not_connect);
                    return;
                }
                #endregion

                GlobalVar.mDeviceInfo.setIsShow(device_index, true);
                GlobalVar.mDeviceInfo.read_all_device_status(device_index);

                #region Read Terminal Settings In File
                terminal_cmd_show = iniReader.Read("SETUP", "TERMINAL_CMD_SHOW").Equals("1");
                if (terminal_cmd_show)
                {
                    button_show_hide.BackgroundImage = Easy_Power.Properties.Resources.br_up_icon_16;
                    label_show_hide.Text = GlobalVar.language_terminal_hide_cmd;
                    this.Size = new Size(terminal_size_width, terminal_size_height);
                    button_send.Enabled = true;
                }
                else
                {
                    button_show_hide.BackgroundImage = Easy_Power.Properties.Resources.br_down_icon_16;
                    label_show_hide.Text = GlobalVar.language_terminal_show_cmd;
                    this.Size = new Size(terminal_size_width, terminal_size_height - height_differ);
                    button_send.Enabled = false;
                }

                if (23 == terminal_class_id)      // If device is PSB, forbid SCPI function
                {
                    Debug.WriteLine("### Terminal ### Device does not support SCPI CMD!");
                    Tab_USB.TabPages.Remove(tabPage_SCPI);
                }
                #endregion

                #region Read User File Path In File
                script_file_name = iniReader.Read("TERMINAL", "USER_FILE_PATH");
                try
                {
                    if (File.Exists(script_file_name))
                        textBox_user_file_path.Text = script_file_name;
                    else
                        textBox_user_file_path.Text = "";
                }
                catch
                {
                    Debug.WriteLine("### Terminal ### Show script file name exception!");
                }

                script_total_cmd_line_num = GlobalVar.mDeviceInfo.check_script_file(device_index, script_file_name);
                label_user_file_total_value.Text = script_total_cmd_line_num.ToString();

                script_log_file_name = iniReader.Read("TERMINAL", "USER_FILE_LOG_PATH");
                #endregion
                #region Read User File Delay and Stop Refresh In File
                try
                {
                    string tmp_value;
                    tmp_value = iniReader.Read("TERMINAL", "USER_FILE_DELAY");
                    if (!int.TryParse(tmp_value, out script_cmd_delay))
                        Debug.WriteLine("### Terminal ### Read script file delay error!");

                    if (script_cmd_delay < GlobalVar.SCRIPT_DELAY_MINIMUM)
                        script_cmd_delay = GlobalVar.SCRIPT_DELAY_MINIMUM;

                    numericUpDown_user_file_delay.Value = script_cmd_delay;
                    script_stop_refresh = iniReader.Read("TERMINAL", "USER_FILE_STOP_REFRESH").Equals("1");
                    checkBox_stop_refresh.Checked = script_stop_refresh;
                    GlobalVar.mDeviceInfo.setScriptCmdDelay(device_index, script_cmd_delay);
                }
                catch
                {
                    Debug.WriteLine("### Terminal ### Read script exception!");
                }
                #endregion

                #region Device < 400V Support Output Switch
                if (24 == terminal_class_id)
                {
                    label_resistance_name.Text = GlobalVar.language_general_output_switch;
                    comboBox_output_select.Enabled = true;
                    comboBox_output_select.Visible = true;
                    terminal_output_select = GlobalVar.mDeviceInfo.getOutputSelect(device_index);
                    if (terminal_output_select)
                        comboBox_output_select.SelectedIndex = 0;
                    else
                        comboBox_output_select.SelectedIndex = 1;
                }
                #endregion

                #region Hide W Reference in Resitance Mode
                if ((24 == terminal_class_id) || (16 == terminal_class_id))
                    label_Om_preset.Visible = false;
                #endregion

                #region Add Extra Button For MB&MK Reference
                button_Rmode_onoff.Click += new EventHandler(button_Rmode_onoff_Click);
                button_Rmode_onoff.Text = GlobalVar.language_general_off;
                button_Rmode_onoff.Location = new Point(462, 76);
                button_Rmode_onoff.Size = new Size(40, 25);
                button_Rmode_onoff.BackColor = Color.FromArgb(173, 113, 49);
                button_Rmode_onoff.ForeColor = Color.White;
                Font tmp_font = new System.Drawing.Font("Calibri", 8, FontStyle.Regular);
                button_Rmode_onoff.Font = tmp_font;
                button_Rmode_onoff.FlatStyle = FlatStyle.Flat;
                button_Rmode_onoff.FlatAppearance.BorderSize = 0;
                button_Rmode_onoff.FlatAppearance.BorderColor = Color.FromArgb(173, 113, 49);
                this.Controls.Add(button_Rmode_onoff);
                button_Rmode_onoff.BringToFront();
                if (!terminal_resistance_support)
                {
                    button_Rmode_onoff.Visible = false;
                    button_Rmode_onoff.Enabled = false;
                }
                #endregion

                numericUpDown_user_file_delay.Minimum = GlobalVar.SCRIPT_DELAY_MINIMUM;

                // Auto completion for command textbox
                textBox_Cmd.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                textBox_Cmd.AutoCompleteSource = AutoCompleteSource.CustomSource;
                textBox_Cmd.AutoCompleteCustomSource = cmd_autoComplete;

                terminal_semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                terminal_semi_f47_active_previous = terminal_semi_f47_active;

                GlobalVar.mDeviceInfo.setScriptCmdIndex(device_index, 0);
                GlobalVar.mDeviceInfo.clearModbusScpiCmdLog(device_index);
                timer1.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Terminal ### Terminal_Load() exception!");
            }
        }

        private void terminal_refresh_nominal_related_value()
        {
            try
            {
                this.terminal_nominal_voltage = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                this.terminal_nominal_current = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                this.terminal_nominal_power = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                this.terminal_nominal_resistance_max = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);
                this.terminal_nominal_resistance_min = GlobalVar.mDeviceInfo.getNominalResistanceMin(device_index);

                this.terminal_nominal_voltage_102 = this.terminal_nominal_voltage * 102 / 100;
                this.terminal_nominal_current_102 = this.terminal_nominal_current * 102 / 100;
                this.terminal_nominal_power_102 = this.terminal_nominal_power * 102 / 100;
                this.terminal_nominal_resistance_max_102 = this.terminal_nominal_resistance_max * 102 / 100;

                decimal_point_voltage = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Voltage, this.terminal_nominal_voltage);
                decimal_point_current = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Current, this.terminal_nominal_current);
                decimal_point_power = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Power, this.terminal_nominal_power);
                decimal_point_resistance = GlobalVar.get_decimal_point(GlobalVar.Output_Type.Resistance, this.terminal_nominal_resistance_max);
                if (terminal_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.DecimalPlaces = decimal_point_voltage;
                    numericUpDown_preset_current_psb_source.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_current_psb_sink.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_power_psb_source.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_power_psb_sink.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_resistance_psb_src.DecimalPlaces = decimal_point_resistance;
                    numericUpDown_preset_resistance_psb_sink.DecimalPlaces = decimal_point_resistance;
                }
                else 
                {
                    numericUpDown_preset_voltage.DecimalPlaces = decimal_point_voltage;
                    numericUpDown_preset_current.DecimalPlaces = decimal_point_current;
                    numericUpDown_preset_power.DecimalPlaces = decimal_point_power;
                    numericUpDown_preset_resistance.DecimalPlaces = decimal_point_resistance;
                }

                decimal tmp_min_voltage = 0;
                decimal tmp_max_voltage = (decimal)terminal_nominal_voltage_102;
                decimal tmp_min_current_source = 0;
                decimal tmp_max_current_source = (decimal)terminal_nominal_current_102;
                decimal tmp_max_power_source = (decimal)terminal_nominal_power_102;
                decimal tmp_max_resistance_source = (decimal)terminal_nominal_resistance_max_102;
                decimal tmp_min_current_sink = 0;
                decimal tmp_max_current_sink = (decimal)terminal_nominal_current_102;
                decimal tmp_max_power_sink = (decimal)terminal_nominal_power_102;
                decimal tmp_max_resistance_sink = (decimal)terminal_nominal_resistance_max_102;
                if (terminal_psb_negative_support)
                {
                    numericUpDown_preset_voltage_psb.Maximum = tmp_max_voltage;
                    numericUpDown_preset_voltage_psb.Minimum = tmp_min_voltage;
                    numericUpDown_preset_current_psb_source.Maximum = tmp_max_current_source;
                    numericUpDown_preset_current_psb_source.Minimum = tmp_min_current_source;
                    numericUpDown_preset_current_psb_sink.Maximum = tmp_max_current_sink;
                    numericUpDown_preset_current_psb_sink.Minimum = tmp_min_current_sink;
                    numericUpDown_preset_power_psb_source.Maximum = tmp_max_power_source;
                    numericUpDown_preset_power_psb_sink.Maximum = tmp_max_power_sink;
                    numericUpDown_preset_resistance_psb_src.Maximum = tmp_max_resistance_source;
                    numericUpDown_preset_resistance_psb_sink.Maximum = tmp_max_resistance_sink;
                }
                else
                {
                    numericUpDown_preset_voltage.Maximum = tmp_max_voltage;
                    numericUpDown_preset_voltage.Minimum = tmp_min_voltage;
                    numericUpDown_preset_current.Maximum = tmp_max_current_source;
                    numericUpDown_preset_current.Minimum = tmp_min_current_source;
                    numericUpDown_preset_power.Maximum = tmp_max_power_source;
                    numericUpDown_preset_resistance.Maximum = tmp_max_resistance_source;
                }
            }
            catch
            {
                Debug.WriteLine("### Terminal ### terminal_refresh_nominal_related_value() exception!");
            }
        }

        private void button_Rmode_onoff_Click(object sender, EventArgs e)
        {
            GlobalVar.send_remote_command(device_index, 65280);
            Thread.Sleep(20);

            ushort on_off_value = 0;
            if (terminal_op_mode) on_off_value = 0;
            else on_off_value = 65280;

            bool result = GlobalVar.write_single_coil(device_index, on_off_value, 409);     // operation mode
            if (false == result)
                Debug.WriteLine("### Terminal ### MOD_ADDR_OPERATION_MODE reply error!");
        }

        private void terminal_set_smaller_font_size_for_chinese()
        {
            try
            {
                foreach (Control c in this.Controls)
                {
                    c.Font = new System.Drawing.Font("Calibri", 9, FontStyle.Regular);
                    foreach (Control c2 in c.Controls)
                    {
                        c2.Font = new System.Drawing.Font("Calibri", 9, FontStyle.Regular);
                        foreach (Control c3 in c2.Controls)
                        {
                            c3.Font = new System.Drawing.Font("Calibri", 9, FontStyle.Regular);
                            foreach (Control c4 in c3.Controls)
                            {
                                c4.Font = new System.Drawing.Font("Calibri", 9, FontStyle.Regular);
                                foreach (Control c5 in c4.Controls)
                                {
                                    c5.Font = new System.Drawing.Font("Calibri", 9, FontStyle.Regular);
                                    foreach (Control c6 in c5.Controls)
                                    {
                                        c6.Font = new System.Drawing.Font("Calibri", 9, FontStyle.Regular);
                                        foreach (Control c7 in c6.Controls)
                                        {
                                            c7.Font = new System.Drawing.Font("Calibri", 9, FontStyle.Regular);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                foreach (Control c in panel_set_actual.Controls)
                {
                    c.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Regular);
                    foreach (Control c2 in c.Controls)
                    {
                        c2.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Regular);
                        foreach (Control c3 in c2.Controls)
                        {
                            c3.Font = new System.Drawing.Font("Calibri", 10, FontStyle.Regular);
                        }
                    }
                }

                button_user_file_edit.Font = new System.Drawing.Font("Calibri", 9, FontStyle.Regular);
            }
            catch
            {
                Debug.WriteLine("### Terminal ### terminal_set_smaller_font_size_for_chinese() exception!");
            }
        }

        private void terminal_init_ui()
        {
            try
            {
                terminal_remote_on = GlobalVar.get_remote_on(device_index);
                terminal_accessMode = GlobalVar.mDeviceInfo.getAccessMode(device_index);
                terminal_op_mode = GlobalVar.mDeviceInfo.getOperation_Mode(device_index);
                terminal_device_state = GlobalVar.mDeviceInfo.getDeviceState(device_index);
                if(terminal_device_10000_support)
                    terminal_device_state_2 = GlobalVar.mDeviceInfo.getDeviceState2(device_index);

                terminal_refresh_ui_by_status();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### terminal_init_ui() exception!");
            }
        }

        // SCPI function
        private void listBox_SCPI_Click(object sender, EventArgs e)
        {
            if (listBox_SCPI.SelectedItem != null)
                textBox_Cmd.Text = listBox_SCPI.SelectedItem.ToString();
        }

        private void SCPI_Tx(string aSCPI_String)
        {
            try
            {
                if (null == aSCPI_String)
                {
                    Debug.WriteLine("### Terminal ### SCPI transmits null!");
                    return;
                }

                char[] CharRead = aSCPI_String.ToCharArray();
                if ((richTextBox_ASCII.Text.Length + aSCPI_String.Length) > richTextBox_ASCII.MaxLength)
                    richTextBox_ASCII.Clear();

                richTextBox_ASCII.SelectionColor = Color.Green;
                richTextBox_ASCII.AppendText(DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff") + "  " + " [TX] -  ");
                richTextBox_ASCII.SelectionColor = Color.Blue;
                richTextBox_ASCII.AppendText(aSCPI_String + "\n");
            }
            catch
            {
                Debug.WriteLine("### Terminal ### SCPI_Tx() exception!");
            }
        }
        private void SCPI_Rx(string aSCPI_String)
        {
            try
            {
                if ((aSCPI_String == null) || ("" == aSCPI_String))
                {
                    Debug.WriteLine("### Terminal ### SCPI receives nothing!");
                    richTextBox_ASCII.SelectionStart = richTextBox_ASCII.TextLength - 1;
                    richTextBox_ASCII.ScrollToCaret();
                    return;
                }

                if ((richTextBox_ASCII.Text.Length + aSCPI_String.Length) > richTextBox_ASCII.MaxLength)
                    richTextBox_ASCII.Clear();

                richTextBox_ASCII.SelectionColor = Color.Green;
                richTextBox_ASCII.AppendText(DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff") + "  " + " [RX] -  ");
                richTextBox_ASCII.SelectionColor = Color.Red;
                richTextBox_ASCII.AppendText(aSCPI_String);
                if (GlobalVar.boolDemoMode) richTextBox_ASCII.AppendText(" \n");
                richTextBox_ASCII.SelectionStart = richTextBox_ASCII.TextLength - 1;
                richTextBox_ASCII.ScrollToCaret();
            }
            catch
            {
                Debug.WriteLine("### Terminal ### SCPI_Rx() exception!");
            }
        }
    }
}
