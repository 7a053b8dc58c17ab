namespace Easy_Power
{
    partial class Terminal
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Terminal));
            this.label_Error = new System.Windows.Forms.Label();
            this.label_Access = new System.Windows.Forms.Label();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label_Mode_title = new System.Windows.Forms.Label();
            this.label_Access_title = new System.Windows.Forms.Label();
            this.label_Error_title = new System.Windows.Forms.Label();
            this.labActualPower = new System.Windows.Forms.Label();
            this.labActualVoltage = new System.Windows.Forms.Label();
            this.label_voltage_name = new System.Windows.Forms.Label();
            this.labActualCurrent = new System.Windows.Forms.Label();
            this.tabLog = new System.Windows.Forms.TabControl();
            this.ASCII = new System.Windows.Forms.TabPage();
            this.richTextBox_ASCII = new System.Windows.Forms.RichTextBox();
            this.Hex = new System.Windows.Forms.TabPage();
            this.richTextBox_Hex = new System.Windows.Forms.RichTextBox();
            this.Tab_USB = new System.Windows.Forms.TabControl();
            this.tabPage_SCPI = new System.Windows.Forms.TabPage();
            this.listBox_SCPI = new System.Windows.Forms.ListBox();
            this.tabPage_MOD = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.listBox_ModBus = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button_delete = new System.Windows.Forms.Button();
            this.comboBox_FunctionCode = new System.Windows.Forms.ComboBox();
            this.btnFreeWorkSend = new System.Windows.Forms.Button();
            this.txtData = new System.Windows.Forms.RichTextBox();
            this.label_data = new System.Windows.Forms.Label();
            this.txtNumberOfRegister = new System.Windows.Forms.TextBox();
            this.label_reg_number = new System.Windows.Forms.Label();
            this.txtModbusAddress = new System.Windows.Forms.TextBox();
            this.label_modbus_address = new System.Windows.Forms.Label();
            this.label_function_code = new System.Windows.Forms.Label();
            this.tabPage_UserFile = new System.Windows.Forms.TabPage();
            this.groupBox_control = new System.Windows.Forms.GroupBox();
            this.pictureBox_user_file_next = new System.Windows.Forms.PictureBox();
            this.label_user_file_delay = new System.Windows.Forms.Label();
            this.checkBox_stop_refresh = new System.Windows.Forms.CheckBox();
            this.numericUpDown_user_file_delay = new System.Windows.Forms.NumericUpDown();
            this.pictureBox_user_file_start = new System.Windows.Forms.PictureBox();
            this.pictureBox_user_file_stop = new System.Windows.Forms.PictureBox();
            this.label_user_file_current_value = new System.Windows.Forms.Label();
            this.pictureBox_user_file_pause = new System.Windows.Forms.PictureBox();
            this.button_user_file_loop_forever = new System.Windows.Forms.Button();
            this.label_user_file_total_value = new System.Windows.Forms.Label();
            this.label_user_file_total = new System.Windows.Forms.Label();
            this.label_user_file_current = new System.Windows.Forms.Label();
            this.groupBox_file = new System.Windows.Forms.GroupBox();
            this.textBox_user_file_path = new System.Windows.Forms.TextBox();
            this.button_user_file_open = new System.Windows.Forms.Button();
            this.button_user_file_edit = new System.Windows.Forms.Button();
            this.button_send = new System.Windows.Forms.Button();
            this.textBox_Cmd = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel12 = new System.Windows.Forms.Panel();
            this.label_graph = new System.Windows.Forms.Label();
            this.pictureBox_graph = new System.Windows.Forms.PictureBox();
            this.labSpec = new System.Windows.Forms.Label();
            this.labDevice = new System.Windows.Forms.Label();
            this.panel_set_actual_psb = new System.Windows.Forms.Panel();
            this.panel_resistance_psb = new System.Windows.Forms.Panel();
            this.numericUpDown_preset_resistance_psb_src = new System.Windows.Forms.NumericUpDown();
            this.label_set_resistance_source = new System.Windows.Forms.Label();
            this.label_set_resistance_sink = new System.Windows.Forms.Label();
            this.numericUpDown_preset_resistance_psb_sink = new System.Windows.Forms.NumericUpDown();
            this.label_Om_preset_psb = new System.Windows.Forms.Label();
            this.label_Om_sink_psb = new System.Windows.Forms.Label();
            this.label_Om_actual_psb = new System.Windows.Forms.Label();
            this.labActualResistance_psb = new System.Windows.Forms.Label();
            this.panel_power_psb = new System.Windows.Forms.Panel();
            this.numericUpDown_preset_power_psb_source = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_power_psb_sink = new System.Windows.Forms.NumericUpDown();
            this.label_set_power_source = new System.Windows.Forms.Label();
            this.label_set_power_sink = new System.Windows.Forms.Label();
            this.label_W_preset_psb = new System.Windows.Forms.Label();
            this.label_W_sink_psb = new System.Windows.Forms.Label();
            this.label_W_actual_psb = new System.Windows.Forms.Label();
            this.labActualPower_psb = new System.Windows.Forms.Label();
            this.panel_current_psb = new System.Windows.Forms.Panel();
            this.numericUpDown_preset_current_psb_source = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_preset_current_psb_sink = new System.Windows.Forms.NumericUpDown();
            this.label_set_current_source = new System.Windows.Forms.Label();
            this.label_set_current_sink = new System.Windows.Forms.Label();
            this.label_A_preset_psb = new System.Windows.Forms.Label();
            this.label_A_sink_psb = new System.Windows.Forms.Label();
            this.label_A_actual_psb = new System.Windows.Forms.Label();
            this.labActualCurrent_psb = new System.Windows.Forms.Label();
            this.panel_voltage_psb = new System.Windows.Forms.Panel();
            this.numericUpDown_preset_voltage_psb = new System.Windows.Forms.NumericUpDown();
            this.label_V_preset_psb = new System.Windows.Forms.Label();
            this.label_V_actual_psb = new System.Windows.Forms.Label();
            this.labActualVoltage_psb = new System.Windows.Forms.Label();
            this.label_resistance_psb = new System.Windows.Forms.Label();
            this.label_voltage_psb = new System.Windows.Forms.Label();
            this.label_current_psb = new System.Windows.Forms.Label();
            this.label_power_psb = new System.Windows.Forms.Label();
            this.panel_set_actual = new System.Windows.Forms.Panel();
            this.panel_resistance = new System.Windows.Forms.Panel();
            this.comboBox_output_select = new System.Windows.Forms.ComboBox();
            this.numericUpDown_preset_resistance = new System.Windows.Forms.NumericUpDown();
            this.label_Om_preset = new System.Windows.Forms.Label();
            this.label_Om_actual = new System.Windows.Forms.Label();
            this.labActualResistance = new System.Windows.Forms.Label();
            this.label_resistance_name = new System.Windows.Forms.Label();
            this.panel_power = new System.Windows.Forms.Panel();
            this.numericUpDown_preset_power = new System.Windows.Forms.NumericUpDown();
            this.label_W_preset = new System.Windows.Forms.Label();
            this.label_W_actual = new System.Windows.Forms.Label();
            this.label_current_name = new System.Windows.Forms.Label();
            this.panel_current = new System.Windows.Forms.Panel();
            this.numericUpDown_preset_current = new System.Windows.Forms.NumericUpDown();
            this.label_A_preset = new System.Windows.Forms.Label();
            this.label_A_actual = new System.Windows.Forms.Label();
            this.label_power_name = new System.Windows.Forms.Label();
            this.panel_voltage = new System.Windows.Forms.Panel();
            this.numericUpDown_preset_voltage = new System.Windows.Forms.NumericUpDown();
            this.label_V_preset = new System.Windows.Forms.Label();
            this.label_V_actual = new System.Windows.Forms.Label();
            this.panel_status = new System.Windows.Forms.Panel();
            this.label_MS_Mode_title = new System.Windows.Forms.Label();
            this.label_OP_Mode_title = new System.Windows.Forms.Label();
            this.label_MS_Mode = new System.Windows.Forms.Label();
            this.label_OP_Mode = new System.Windows.Forms.Label();
            this.panel_oxp = new System.Windows.Forms.Panel();
            this.label_V_ovp = new System.Windows.Forms.Label();
            this.label_A_ocp = new System.Windows.Forms.Label();
            this.label_W_opp = new System.Windows.Forms.Label();
            this.textBox_OPP = new System.Windows.Forms.TextBox();
            this.label_opp = new System.Windows.Forms.Label();
            this.textBox_OCP = new System.Windows.Forms.TextBox();
            this.label_ocp = new System.Windows.Forms.Label();
            this.textBox_OVP = new System.Windows.Forms.TextBox();
            this.label_ovp = new System.Windows.Forms.Label();
            this.button_remote = new System.Windows.Forms.Button();
            this.button_OnOff = new System.Windows.Forms.Button();
            this.panel_command = new System.Windows.Forms.Panel();
            this.panel_send_command = new System.Windows.Forms.Panel();
            this.label_show_hide = new System.Windows.Forms.Label();
            this.button_show_hide = new System.Windows.Forms.Button();
            this.pictureBox_on_green = new System.Windows.Forms.PictureBox();
            this.pictureBox_off_red = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_oxp_psb = new System.Windows.Forms.Panel();
            this.label_A_ocp_psb = new System.Windows.Forms.Label();
            this.label_W_opp_psb = new System.Windows.Forms.Label();
            this.textBox_OPP_source_psb = new System.Windows.Forms.TextBox();
            this.label_opp_psb = new System.Windows.Forms.Label();
            this.textBox_OCP_source_psb = new System.Windows.Forms.TextBox();
            this.label_ocp_psb = new System.Windows.Forms.Label();
            this.label_V_ovp_psb = new System.Windows.Forms.Label();
            this.label_sink_A_ocp_psb = new System.Windows.Forms.Label();
            this.label_sink_W_opp_psb = new System.Windows.Forms.Label();
            this.textBox_OPP_sink_psb = new System.Windows.Forms.TextBox();
            this.label_sink_opp_psb = new System.Windows.Forms.Label();
            this.textBox_OCP_sink_psb = new System.Windows.Forms.TextBox();
            this.label_sink_ocp_psb = new System.Windows.Forms.Label();
            this.textBox_OVP_psb = new System.Windows.Forms.TextBox();
            this.label_ovp_psb = new System.Windows.Forms.Label();
            this.openFileDialog_user_file = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_user_file = new System.Windows.Forms.SaveFileDialog();
            this.tabLog.SuspendLayout();
            this.ASCII.SuspendLayout();
            this.Hex.SuspendLayout();
            this.Tab_USB.SuspendLayout();
            this.tabPage_SCPI.SuspendLayout();
            this.tabPage_MOD.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage_UserFile.SuspendLayout();
            this.groupBox_control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_user_file_delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_pause)).BeginInit();
            this.groupBox_file.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_graph)).BeginInit();
            this.panel_set_actual_psb.SuspendLayout();
            this.panel_resistance_psb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance_psb_src)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance_psb_sink)).BeginInit();
            this.panel_power_psb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).BeginInit();
            this.panel_current_psb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).BeginInit();
            this.panel_voltage_psb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).BeginInit();
            this.panel_set_actual.SuspendLayout();
            this.panel_resistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance)).BeginInit();
            this.panel_power.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power)).BeginInit();
            this.panel_current.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current)).BeginInit();
            this.panel_voltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage)).BeginInit();
            this.panel_status.SuspendLayout();
            this.panel_oxp.SuspendLayout();
            this.panel_command.SuspendLayout();
            this.panel_send_command.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel_oxp_psb.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Error
            // 
            resources.ApplyResources(this.label_Error, "label_Error");
            this.label_Error.BackColor = System.Drawing.Color.Transparent;
            this.label_Error.Name = "label_Error";
            // 
            // label_Access
            // 
            resources.ApplyResources(this.label_Access, "label_Access");
            this.label_Access.BackColor = System.Drawing.Color.Transparent;
            this.label_Access.Name = "label_Access";
            // 
            // label_Mode
            // 
            resources.ApplyResources(this.label_Mode, "label_Mode");
            this.label_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_Mode.Name = "label_Mode";
            // 
            // label_Mode_title
            // 
            resources.ApplyResources(this.label_Mode_title, "label_Mode_title");
            this.label_Mode_title.BackColor = System.Drawing.Color.Transparent;
            this.label_Mode_title.Name = "label_Mode_title";
            // 
            // label_Access_title
            // 
            resources.ApplyResources(this.label_Access_title, "label_Access_title");
            this.label_Access_title.BackColor = System.Drawing.Color.Transparent;
            this.label_Access_title.Name = "label_Access_title";
            // 
            // label_Error_title
            // 
            resources.ApplyResources(this.label_Error_title, "label_Error_title");
            this.label_Error_title.BackColor = System.Drawing.Color.Transparent;
            this.label_Error_title.Name = "label_Error_title";
            // 
            // labActualPower
            // 
            this.labActualPower.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualPower, "labActualPower");
            this.labActualPower.ForeColor = System.Drawing.Color.White;
            this.labActualPower.Name = "labActualPower";
            // 
            // labActualVoltage
            // 
            this.labActualVoltage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualVoltage, "labActualVoltage");
            this.labActualVoltage.ForeColor = System.Drawing.Color.White;
            this.labActualVoltage.Name = "labActualVoltage";
            // 
            // label_voltage_name
            // 
            this.label_voltage_name.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_voltage_name, "label_voltage_name");
            this.label_voltage_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_voltage_name.Name = "label_voltage_name";
            // 
            // labActualCurrent
            // 
            this.labActualCurrent.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualCurrent, "labActualCurrent");
            this.labActualCurrent.ForeColor = System.Drawing.Color.White;
            this.labActualCurrent.Name = "labActualCurrent";
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.ASCII);
            this.tabLog.Controls.Add(this.Hex);
            resources.ApplyResources(this.tabLog, "tabLog");
            this.tabLog.Name = "tabLog";
            this.tabLog.SelectedIndex = 0;
            // 
            // ASCII
            // 
            this.ASCII.Controls.Add(this.richTextBox_ASCII);
            resources.ApplyResources(this.ASCII, "ASCII");
            this.ASCII.Name = "ASCII";
            this.ASCII.UseVisualStyleBackColor = true;
            // 
            // richTextBox_ASCII
            // 
            this.richTextBox_ASCII.DetectUrls = false;
            resources.ApplyResources(this.richTextBox_ASCII, "richTextBox_ASCII");
            this.richTextBox_ASCII.ForeColor = System.Drawing.Color.Green;
            this.richTextBox_ASCII.Name = "richTextBox_ASCII";
            this.richTextBox_ASCII.ReadOnly = true;
            this.richTextBox_ASCII.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBox_ASCII_MouseUp);
            // 
            // Hex
            // 
            this.Hex.Controls.Add(this.richTextBox_Hex);
            resources.ApplyResources(this.Hex, "Hex");
            this.Hex.Name = "Hex";
            this.Hex.UseVisualStyleBackColor = true;
            // 
            // richTextBox_Hex
            // 
            resources.ApplyResources(this.richTextBox_Hex, "richTextBox_Hex");
            this.richTextBox_Hex.ForeColor = System.Drawing.Color.Green;
            this.richTextBox_Hex.Name = "richTextBox_Hex";
            this.richTextBox_Hex.ReadOnly = true;
            this.richTextBox_Hex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBox_Hex_MouseUp);
            // 
            // Tab_USB
            // 
            this.Tab_USB.Controls.Add(this.tabPage_SCPI);
            this.Tab_USB.Controls.Add(this.tabPage_MOD);
            this.Tab_USB.Controls.Add(this.tabPage_UserFile);
            resources.ApplyResources(this.Tab_USB, "Tab_USB");
            this.Tab_USB.Multiline = true;
            this.Tab_USB.Name = "Tab_USB";
            this.Tab_USB.SelectedIndex = 0;
            this.Tab_USB.SelectedIndexChanged += new System.EventHandler(this.Tab_USB_SelectedIndexChanged);
            this.Tab_USB.Click += new System.EventHandler(this.Tab_USB_Click);
            // 
            // tabPage_SCPI
            // 
            this.tabPage_SCPI.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_SCPI.Controls.Add(this.listBox_SCPI);
            resources.ApplyResources(this.tabPage_SCPI, "tabPage_SCPI");
            this.tabPage_SCPI.Name = "tabPage_SCPI";
            // 
            // listBox_SCPI
            // 
            resources.ApplyResources(this.listBox_SCPI, "listBox_SCPI");
            this.listBox_SCPI.ForeColor = System.Drawing.Color.Black;
            this.listBox_SCPI.FormattingEnabled = true;
            this.listBox_SCPI.Items.AddRange(new object[] {
            resources.GetString("listBox_SCPI.Items"),
            resources.GetString("listBox_SCPI.Items1"),
            resources.GetString("listBox_SCPI.Items2"),
            resources.GetString("listBox_SCPI.Items3"),
            resources.GetString("listBox_SCPI.Items4"),
            resources.GetString("listBox_SCPI.Items5"),
            resources.GetString("listBox_SCPI.Items6"),
            resources.GetString("listBox_SCPI.Items7"),
            resources.GetString("listBox_SCPI.Items8"),
            resources.GetString("listBox_SCPI.Items9"),
            resources.GetString("listBox_SCPI.Items10"),
            resources.GetString("listBox_SCPI.Items11"),
            resources.GetString("listBox_SCPI.Items12"),
            resources.GetString("listBox_SCPI.Items13"),
            resources.GetString("listBox_SCPI.Items14"),
            resources.GetString("listBox_SCPI.Items15"),
            resources.GetString("listBox_SCPI.Items16"),
            resources.GetString("listBox_SCPI.Items17"),
            resources.GetString("listBox_SCPI.Items18"),
            resources.GetString("listBox_SCPI.Items19"),
            resources.GetString("listBox_SCPI.Items20"),
            resources.GetString("listBox_SCPI.Items21"),
            resources.GetString("listBox_SCPI.Items22"),
            resources.GetString("listBox_SCPI.Items23"),
            resources.GetString("listBox_SCPI.Items24"),
            resources.GetString("listBox_SCPI.Items25"),
            resources.GetString("listBox_SCPI.Items26"),
            resources.GetString("listBox_SCPI.Items27"),
            resources.GetString("listBox_SCPI.Items28"),
            resources.GetString("listBox_SCPI.Items29"),
            resources.GetString("listBox_SCPI.Items30"),
            resources.GetString("listBox_SCPI.Items31"),
            resources.GetString("listBox_SCPI.Items32"),
            resources.GetString("listBox_SCPI.Items33"),
            resources.GetString("listBox_SCPI.Items34"),
            resources.GetString("listBox_SCPI.Items35"),
            resources.GetString("listBox_SCPI.Items36"),
            resources.GetString("listBox_SCPI.Items37"),
            resources.GetString("listBox_SCPI.Items38"),
            resources.GetString("listBox_SCPI.Items39"),
            resources.GetString("listBox_SCPI.Items40"),
            resources.GetString("listBox_SCPI.Items41"),
            resources.GetString("listBox_SCPI.Items42"),
            resources.GetString("listBox_SCPI.Items43"),
            resources.GetString("listBox_SCPI.Items44"),
            resources.GetString("listBox_SCPI.Items45"),
            resources.GetString("listBox_SCPI.Items46"),
            resources.GetString("listBox_SCPI.Items47"),
            resources.GetString("listBox_SCPI.Items48"),
            resources.GetString("listBox_SCPI.Items49"),
            resources.GetString("listBox_SCPI.Items50"),
            resources.GetString("listBox_SCPI.Items51"),
            resources.GetString("listBox_SCPI.Items52"),
            resources.GetString("listBox_SCPI.Items53"),
            resources.GetString("listBox_SCPI.Items54"),
            resources.GetString("listBox_SCPI.Items55"),
            resources.GetString("listBox_SCPI.Items56"),
            resources.GetString("listBox_SCPI.Items57"),
            resources.GetString("listBox_SCPI.Items58"),
            resources.GetString("listBox_SCPI.Items59"),
            resources.GetString("listBox_SCPI.Items60"),
            resources.GetString("listBox_SCPI.Items61"),
            resources.GetString("listBox_SCPI.Items62"),
            resources.GetString("listBox_SCPI.Items63"),
            resources.GetString("listBox_SCPI.Items64"),
            resources.GetString("listBox_SCPI.Items65"),
            resources.GetString("listBox_SCPI.Items66"),
            resources.GetString("listBox_SCPI.Items67")});
            this.listBox_SCPI.Name = "listBox_SCPI";
            this.listBox_SCPI.Click += new System.EventHandler(this.listBox_SCPI_Click);
            this.listBox_SCPI.DoubleClick += new System.EventHandler(this.listBox_SCPI_DoubleClick);
            // 
            // tabPage_MOD
            // 
            this.tabPage_MOD.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_MOD.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.tabPage_MOD, "tabPage_MOD");
            this.tabPage_MOD.Name = "tabPage_MOD";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.listBox_ModBus);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // listBox_ModBus
            // 
            resources.ApplyResources(this.listBox_ModBus, "listBox_ModBus");
            this.listBox_ModBus.ForeColor = System.Drawing.Color.Black;
            this.listBox_ModBus.FormattingEnabled = true;
            this.listBox_ModBus.Items.AddRange(new object[] {
            resources.GetString("listBox_ModBus.Items"),
            resources.GetString("listBox_ModBus.Items1"),
            resources.GetString("listBox_ModBus.Items2"),
            resources.GetString("listBox_ModBus.Items3"),
            resources.GetString("listBox_ModBus.Items4"),
            resources.GetString("listBox_ModBus.Items5"),
            resources.GetString("listBox_ModBus.Items6")});
            this.listBox_ModBus.Name = "listBox_ModBus";
            this.listBox_ModBus.Click += new System.EventHandler(this.listBox_ModBus_Click);
            this.listBox_ModBus.DoubleClick += new System.EventHandler(this.listBox_ModBus_DoubleClick);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.button_delete);
            this.tabPage4.Controls.Add(this.comboBox_FunctionCode);
            this.tabPage4.Controls.Add(this.btnFreeWorkSend);
            this.tabPage4.Controls.Add(this.txtData);
            this.tabPage4.Controls.Add(this.label_data);
            this.tabPage4.Controls.Add(this.txtNumberOfRegister);
            this.tabPage4.Controls.Add(this.label_reg_number);
            this.tabPage4.Controls.Add(this.txtModbusAddress);
            this.tabPage4.Controls.Add(this.label_modbus_address);
            this.tabPage4.Controls.Add(this.label_function_code);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // button_delete
            // 
            this.button_delete.BackColor = System.Drawing.SystemColors.Control;
            this.button_delete.BackgroundImage = global::Easy_Power.Properties.Resources.delete_bin_60;
            resources.ApplyResources(this.button_delete, "button_delete");
            this.button_delete.Name = "button_delete";
            this.button_delete.UseVisualStyleBackColor = false;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // comboBox_FunctionCode
            // 
            this.comboBox_FunctionCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_FunctionCode, "comboBox_FunctionCode");
            this.comboBox_FunctionCode.FormattingEnabled = true;
            this.comboBox_FunctionCode.Items.AddRange(new object[] {
            resources.GetString("comboBox_FunctionCode.Items"),
            resources.GetString("comboBox_FunctionCode.Items1"),
            resources.GetString("comboBox_FunctionCode.Items2"),
            resources.GetString("comboBox_FunctionCode.Items3"),
            resources.GetString("comboBox_FunctionCode.Items4"),
            resources.GetString("comboBox_FunctionCode.Items5"),
            resources.GetString("comboBox_FunctionCode.Items6"),
            resources.GetString("comboBox_FunctionCode.Items7"),
            resources.GetString("comboBox_FunctionCode.Items8")});
            this.comboBox_FunctionCode.Name = "comboBox_FunctionCode";
            this.comboBox_FunctionCode.SelectedIndexChanged += new System.EventHandler(this.comboBox_FunctionCode_SelectedIndexChanged);
            // 
            // btnFreeWorkSend
            // 
            this.btnFreeWorkSend.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnFreeWorkSend, "btnFreeWorkSend");
            this.btnFreeWorkSend.Name = "btnFreeWorkSend";
            this.btnFreeWorkSend.UseVisualStyleBackColor = false;
            this.btnFreeWorkSend.Click += new System.EventHandler(this.btnFreeWorkSend_Click);
            // 
            // txtData
            // 
            resources.ApplyResources(this.txtData, "txtData");
            this.txtData.Name = "txtData";
            // 
            // label_data
            // 
            resources.ApplyResources(this.label_data, "label_data");
            this.label_data.Name = "label_data";
            // 
            // txtNumberOfRegister
            // 
            resources.ApplyResources(this.txtNumberOfRegister, "txtNumberOfRegister");
            this.txtNumberOfRegister.Name = "txtNumberOfRegister";
            this.txtNumberOfRegister.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveaddress_KeyPress);
            // 
            // label_reg_number
            // 
            resources.ApplyResources(this.label_reg_number, "label_reg_number");
            this.label_reg_number.Name = "label_reg_number";
            // 
            // txtModbusAddress
            // 
            resources.ApplyResources(this.txtModbusAddress, "txtModbusAddress");
            this.txtModbusAddress.Name = "txtModbusAddress";
            this.txtModbusAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlaveaddress_KeyPress);
            // 
            // label_modbus_address
            // 
            resources.ApplyResources(this.label_modbus_address, "label_modbus_address");
            this.label_modbus_address.Name = "label_modbus_address";
            // 
            // label_function_code
            // 
            resources.ApplyResources(this.label_function_code, "label_function_code");
            this.label_function_code.Name = "label_function_code";
            // 
            // tabPage_UserFile
            // 
            this.tabPage_UserFile.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_UserFile.Controls.Add(this.groupBox_control);
            this.tabPage_UserFile.Controls.Add(this.groupBox_file);
            resources.ApplyResources(this.tabPage_UserFile, "tabPage_UserFile");
            this.tabPage_UserFile.Name = "tabPage_UserFile";
            // 
            // groupBox_control
            // 
            this.groupBox_control.Controls.Add(this.pictureBox_user_file_next);
            this.groupBox_control.Controls.Add(this.label_user_file_delay);
            this.groupBox_control.Controls.Add(this.checkBox_stop_refresh);
            this.groupBox_control.Controls.Add(this.numericUpDown_user_file_delay);
            this.groupBox_control.Controls.Add(this.pictureBox_user_file_start);
            this.groupBox_control.Controls.Add(this.pictureBox_user_file_stop);
            this.groupBox_control.Controls.Add(this.label_user_file_current_value);
            this.groupBox_control.Controls.Add(this.pictureBox_user_file_pause);
            this.groupBox_control.Controls.Add(this.button_user_file_loop_forever);
            this.groupBox_control.Controls.Add(this.label_user_file_total_value);
            this.groupBox_control.Controls.Add(this.label_user_file_total);
            this.groupBox_control.Controls.Add(this.label_user_file_current);
            resources.ApplyResources(this.groupBox_control, "groupBox_control");
            this.groupBox_control.Name = "groupBox_control";
            this.groupBox_control.TabStop = false;
            // 
            // pictureBox_user_file_next
            // 
            this.pictureBox_user_file_next.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_user_file_next, "pictureBox_user_file_next");
            this.pictureBox_user_file_next.Image = global::Easy_Power.Properties.Resources.next_black_x48;
            this.pictureBox_user_file_next.Name = "pictureBox_user_file_next";
            this.pictureBox_user_file_next.TabStop = false;
            this.pictureBox_user_file_next.Click += new System.EventHandler(this.pictureBox_user_file_next_Click);
            this.pictureBox_user_file_next.MouseHover += new System.EventHandler(this.pictureBox_user_file_next_MouseHover);
            // 
            // label_user_file_delay
            // 
            resources.ApplyResources(this.label_user_file_delay, "label_user_file_delay");
            this.label_user_file_delay.Name = "label_user_file_delay";
            // 
            // checkBox_stop_refresh
            // 
            resources.ApplyResources(this.checkBox_stop_refresh, "checkBox_stop_refresh");
            this.checkBox_stop_refresh.Name = "checkBox_stop_refresh";
            this.checkBox_stop_refresh.UseVisualStyleBackColor = true;
            this.checkBox_stop_refresh.CheckedChanged += new System.EventHandler(this.checkBox_stop_refresh_CheckedChanged);
            // 
            // numericUpDown_user_file_delay
            // 
            resources.ApplyResources(this.numericUpDown_user_file_delay, "numericUpDown_user_file_delay");
            this.numericUpDown_user_file_delay.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_user_file_delay.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_user_file_delay.Name = "numericUpDown_user_file_delay";
            this.numericUpDown_user_file_delay.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_user_file_delay.ValueChanged += new System.EventHandler(this.numericUpDown_user_file_delay_ValueChanged);
            // 
            // pictureBox_user_file_start
            // 
            this.pictureBox_user_file_start.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_user_file_start, "pictureBox_user_file_start");
            this.pictureBox_user_file_start.Image = global::Easy_Power.Properties.Resources.button_play_light_green_x48;
            this.pictureBox_user_file_start.Name = "pictureBox_user_file_start";
            this.pictureBox_user_file_start.TabStop = false;
            this.pictureBox_user_file_start.Click += new System.EventHandler(this.pictureBox_user_file_start_Click);
            this.pictureBox_user_file_start.MouseHover += new System.EventHandler(this.pictureBox_user_file_start_MouseHover);
            // 
            // pictureBox_user_file_stop
            // 
            this.pictureBox_user_file_stop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_user_file_stop, "pictureBox_user_file_stop");
            this.pictureBox_user_file_stop.Image = global::Easy_Power.Properties.Resources.button_stop_solid_grey_x48;
            this.pictureBox_user_file_stop.Name = "pictureBox_user_file_stop";
            this.pictureBox_user_file_stop.TabStop = false;
            this.pictureBox_user_file_stop.Click += new System.EventHandler(this.pictureBox_user_file_stop_Click);
            this.pictureBox_user_file_stop.MouseHover += new System.EventHandler(this.pictureBox_user_file_stop_MouseHover);
            // 
            // label_user_file_current_value
            // 
            resources.ApplyResources(this.label_user_file_current_value, "label_user_file_current_value");
            this.label_user_file_current_value.Name = "label_user_file_current_value";
            // 
            // pictureBox_user_file_pause
            // 
            this.pictureBox_user_file_pause.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_user_file_pause, "pictureBox_user_file_pause");
            this.pictureBox_user_file_pause.Image = global::Easy_Power.Properties.Resources.button_pause_grey_x48;
            this.pictureBox_user_file_pause.Name = "pictureBox_user_file_pause";
            this.pictureBox_user_file_pause.TabStop = false;
            this.pictureBox_user_file_pause.Click += new System.EventHandler(this.pictureBox_user_file_pause_Click);
            this.pictureBox_user_file_pause.MouseHover += new System.EventHandler(this.pictureBox_user_file_pause_MouseHover);
            // 
            // button_user_file_loop_forever
            // 
            this.button_user_file_loop_forever.BackColor = System.Drawing.SystemColors.Control;
            this.button_user_file_loop_forever.BackgroundImage = global::Easy_Power.Properties.Resources.Replay_icon;
            resources.ApplyResources(this.button_user_file_loop_forever, "button_user_file_loop_forever");
            this.button_user_file_loop_forever.Name = "button_user_file_loop_forever";
            this.button_user_file_loop_forever.UseVisualStyleBackColor = false;
            this.button_user_file_loop_forever.Click += new System.EventHandler(this.button_loop_forever_Click);
            this.button_user_file_loop_forever.MouseHover += new System.EventHandler(this.button_user_file_loop_forever_MouseHover);
            // 
            // label_user_file_total_value
            // 
            resources.ApplyResources(this.label_user_file_total_value, "label_user_file_total_value");
            this.label_user_file_total_value.Name = "label_user_file_total_value";
            // 
            // label_user_file_total
            // 
            resources.ApplyResources(this.label_user_file_total, "label_user_file_total");
            this.label_user_file_total.Name = "label_user_file_total";
            // 
            // label_user_file_current
            // 
            resources.ApplyResources(this.label_user_file_current, "label_user_file_current");
            this.label_user_file_current.Name = "label_user_file_current";
            // 
            // groupBox_file
            // 
            this.groupBox_file.Controls.Add(this.textBox_user_file_path);
            this.groupBox_file.Controls.Add(this.button_user_file_open);
            this.groupBox_file.Controls.Add(this.button_user_file_edit);
            resources.ApplyResources(this.groupBox_file, "groupBox_file");
            this.groupBox_file.Name = "groupBox_file";
            this.groupBox_file.TabStop = false;
            // 
            // textBox_user_file_path
            // 
            resources.ApplyResources(this.textBox_user_file_path, "textBox_user_file_path");
            this.textBox_user_file_path.Name = "textBox_user_file_path";
            this.textBox_user_file_path.ReadOnly = true;
            // 
            // button_user_file_open
            // 
            this.button_user_file_open.BackColor = System.Drawing.SystemColors.Control;
            this.button_user_file_open.BackgroundImage = global::Easy_Power.Properties.Resources.open_folder_icon;
            resources.ApplyResources(this.button_user_file_open, "button_user_file_open");
            this.button_user_file_open.Name = "button_user_file_open";
            this.button_user_file_open.UseVisualStyleBackColor = false;
            this.button_user_file_open.Click += new System.EventHandler(this.button_user_file_open_Click);
            // 
            // button_user_file_edit
            // 
            resources.ApplyResources(this.button_user_file_edit, "button_user_file_edit");
            this.button_user_file_edit.Name = "button_user_file_edit";
            this.button_user_file_edit.UseVisualStyleBackColor = true;
            this.button_user_file_edit.Click += new System.EventHandler(this.button_user_file_edit_Click);
            // 
            // button_send
            // 
            this.button_send.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_send, "button_send");
            this.button_send.Name = "button_send";
            this.button_send.UseVisualStyleBackColor = false;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // textBox_Cmd
            // 
            resources.ApplyResources(this.textBox_Cmd, "textBox_Cmd");
            this.textBox_Cmd.Name = "textBox_Cmd";
            this.textBox_Cmd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Cmd_KeyDown);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel12.Controls.Add(this.label_graph);
            this.panel12.Controls.Add(this.pictureBox_graph);
            this.panel12.Controls.Add(this.labSpec);
            this.panel12.Controls.Add(this.labDevice);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // label_graph
            // 
            this.label_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_graph, "label_graph");
            this.label_graph.Name = "label_graph";
            // 
            // pictureBox_graph
            // 
            this.pictureBox_graph.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_graph, "pictureBox_graph");
            this.pictureBox_graph.Image = global::Easy_Power.Properties.Resources.Graph_2;
            this.pictureBox_graph.Name = "pictureBox_graph";
            this.pictureBox_graph.TabStop = false;
            this.pictureBox_graph.Click += new System.EventHandler(this.pictureBox_graph_Click);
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
            this.panel_set_actual_psb.Controls.Add(this.panel_resistance_psb);
            this.panel_set_actual_psb.Controls.Add(this.panel_power_psb);
            this.panel_set_actual_psb.Controls.Add(this.panel_current_psb);
            this.panel_set_actual_psb.Controls.Add(this.panel_voltage_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_resistance_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_voltage_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_current_psb);
            this.panel_set_actual_psb.Controls.Add(this.label_power_psb);
            resources.ApplyResources(this.panel_set_actual_psb, "panel_set_actual_psb");
            this.panel_set_actual_psb.Name = "panel_set_actual_psb";
            // 
            // panel_resistance_psb
            // 
            this.panel_resistance_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.panel_resistance_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_resistance_psb.Controls.Add(this.numericUpDown_preset_resistance_psb_src);
            this.panel_resistance_psb.Controls.Add(this.label_set_resistance_source);
            this.panel_resistance_psb.Controls.Add(this.label_set_resistance_sink);
            this.panel_resistance_psb.Controls.Add(this.numericUpDown_preset_resistance_psb_sink);
            this.panel_resistance_psb.Controls.Add(this.label_Om_preset_psb);
            this.panel_resistance_psb.Controls.Add(this.label_Om_sink_psb);
            this.panel_resistance_psb.Controls.Add(this.label_Om_actual_psb);
            this.panel_resistance_psb.Controls.Add(this.labActualResistance_psb);
            resources.ApplyResources(this.panel_resistance_psb, "panel_resistance_psb");
            this.panel_resistance_psb.Name = "panel_resistance_psb";
            // 
            // numericUpDown_preset_resistance_psb_src
            // 
            this.numericUpDown_preset_resistance_psb_src.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.numericUpDown_preset_resistance_psb_src.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_resistance_psb_src, "numericUpDown_preset_resistance_psb_src");
            this.numericUpDown_preset_resistance_psb_src.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_resistance_psb_src.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDown_preset_resistance_psb_src.Name = "numericUpDown_preset_resistance_psb_src";
            this.numericUpDown_preset_resistance_psb_src.Tag = "";
            this.numericUpDown_preset_resistance_psb_src.ValueChanged += new System.EventHandler(this.numericUpDown_preset_resistance_psb_src_ValueChanged);
            // 
            // label_set_resistance_source
            // 
            this.label_set_resistance_source.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_resistance_source, "label_set_resistance_source");
            this.label_set_resistance_source.ForeColor = System.Drawing.Color.White;
            this.label_set_resistance_source.Name = "label_set_resistance_source";
            // 
            // label_set_resistance_sink
            // 
            this.label_set_resistance_sink.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_set_resistance_sink, "label_set_resistance_sink");
            this.label_set_resistance_sink.ForeColor = System.Drawing.Color.White;
            this.label_set_resistance_sink.Name = "label_set_resistance_sink";
            // 
            // numericUpDown_preset_resistance_psb_sink
            // 
            this.numericUpDown_preset_resistance_psb_sink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.numericUpDown_preset_resistance_psb_sink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_resistance_psb_sink, "numericUpDown_preset_resistance_psb_sink");
            this.numericUpDown_preset_resistance_psb_sink.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_resistance_psb_sink.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_resistance_psb_sink.Name = "numericUpDown_preset_resistance_psb_sink";
            this.numericUpDown_preset_resistance_psb_sink.Tag = "";
            this.numericUpDown_preset_resistance_psb_sink.ValueChanged += new System.EventHandler(this.numericUpDown_preset_resistance_psb_sink_ValueChanged);
            // 
            // label_Om_preset_psb
            // 
            this.label_Om_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_preset_psb, "label_Om_preset_psb");
            this.label_Om_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_Om_preset_psb.Name = "label_Om_preset_psb";
            // 
            // label_Om_sink_psb
            // 
            this.label_Om_sink_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_sink_psb, "label_Om_sink_psb");
            this.label_Om_sink_psb.ForeColor = System.Drawing.Color.White;
            this.label_Om_sink_psb.Name = "label_Om_sink_psb";
            // 
            // label_Om_actual_psb
            // 
            this.label_Om_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_actual_psb, "label_Om_actual_psb");
            this.label_Om_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_Om_actual_psb.Name = "label_Om_actual_psb";
            // 
            // labActualResistance_psb
            // 
            this.labActualResistance_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualResistance_psb, "labActualResistance_psb");
            this.labActualResistance_psb.ForeColor = System.Drawing.Color.White;
            this.labActualResistance_psb.Name = "labActualResistance_psb";
            // 
            // panel_power_psb
            // 
            this.panel_power_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel_power_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_power_psb.Controls.Add(this.numericUpDown_preset_power_psb_source);
            this.panel_power_psb.Controls.Add(this.numericUpDown_preset_power_psb_sink);
            this.panel_power_psb.Controls.Add(this.label_set_power_source);
            this.panel_power_psb.Controls.Add(this.label_set_power_sink);
            this.panel_power_psb.Controls.Add(this.label_W_preset_psb);
            this.panel_power_psb.Controls.Add(this.label_W_sink_psb);
            this.panel_power_psb.Controls.Add(this.label_W_actual_psb);
            this.panel_power_psb.Controls.Add(this.labActualPower_psb);
            resources.ApplyResources(this.panel_power_psb, "panel_power_psb");
            this.panel_power_psb.Name = "panel_power_psb";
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
            // label_W_actual_psb
            // 
            this.label_W_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_actual_psb, "label_W_actual_psb");
            this.label_W_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_W_actual_psb.Name = "label_W_actual_psb";
            // 
            // labActualPower_psb
            // 
            this.labActualPower_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualPower_psb, "labActualPower_psb");
            this.labActualPower_psb.ForeColor = System.Drawing.Color.White;
            this.labActualPower_psb.Name = "labActualPower_psb";
            // 
            // panel_current_psb
            // 
            this.panel_current_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel_current_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_current_psb.Controls.Add(this.numericUpDown_preset_current_psb_source);
            this.panel_current_psb.Controls.Add(this.numericUpDown_preset_current_psb_sink);
            this.panel_current_psb.Controls.Add(this.label_set_current_source);
            this.panel_current_psb.Controls.Add(this.label_set_current_sink);
            this.panel_current_psb.Controls.Add(this.label_A_preset_psb);
            this.panel_current_psb.Controls.Add(this.label_A_sink_psb);
            this.panel_current_psb.Controls.Add(this.label_A_actual_psb);
            this.panel_current_psb.Controls.Add(this.labActualCurrent_psb);
            resources.ApplyResources(this.panel_current_psb, "panel_current_psb");
            this.panel_current_psb.Name = "panel_current_psb";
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
            // label_A_actual_psb
            // 
            this.label_A_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_actual_psb, "label_A_actual_psb");
            this.label_A_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_A_actual_psb.Name = "label_A_actual_psb";
            // 
            // labActualCurrent_psb
            // 
            this.labActualCurrent_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualCurrent_psb, "labActualCurrent_psb");
            this.labActualCurrent_psb.ForeColor = System.Drawing.Color.White;
            this.labActualCurrent_psb.Name = "labActualCurrent_psb";
            // 
            // panel_voltage_psb
            // 
            this.panel_voltage_psb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel_voltage_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_voltage_psb.Controls.Add(this.numericUpDown_preset_voltage_psb);
            this.panel_voltage_psb.Controls.Add(this.label_V_preset_psb);
            this.panel_voltage_psb.Controls.Add(this.label_V_actual_psb);
            this.panel_voltage_psb.Controls.Add(this.labActualVoltage_psb);
            resources.ApplyResources(this.panel_voltage_psb, "panel_voltage_psb");
            this.panel_voltage_psb.Name = "panel_voltage_psb";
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
            // label_V_preset_psb
            // 
            this.label_V_preset_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_preset_psb, "label_V_preset_psb");
            this.label_V_preset_psb.ForeColor = System.Drawing.Color.White;
            this.label_V_preset_psb.Name = "label_V_preset_psb";
            // 
            // label_V_actual_psb
            // 
            this.label_V_actual_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_actual_psb, "label_V_actual_psb");
            this.label_V_actual_psb.ForeColor = System.Drawing.Color.White;
            this.label_V_actual_psb.Name = "label_V_actual_psb";
            // 
            // labActualVoltage_psb
            // 
            this.labActualVoltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualVoltage_psb, "labActualVoltage_psb");
            this.labActualVoltage_psb.ForeColor = System.Drawing.Color.White;
            this.labActualVoltage_psb.Name = "labActualVoltage_psb";
            // 
            // label_resistance_psb
            // 
            this.label_resistance_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_resistance_psb, "label_resistance_psb");
            this.label_resistance_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_resistance_psb.Name = "label_resistance_psb";
            // 
            // label_voltage_psb
            // 
            this.label_voltage_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_voltage_psb, "label_voltage_psb");
            this.label_voltage_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_voltage_psb.Name = "label_voltage_psb";
            // 
            // label_current_psb
            // 
            this.label_current_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_current_psb, "label_current_psb");
            this.label_current_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_current_psb.Name = "label_current_psb";
            // 
            // label_power_psb
            // 
            this.label_power_psb.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_power_psb, "label_power_psb");
            this.label_power_psb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_power_psb.Name = "label_power_psb";
            // 
            // panel_set_actual
            // 
            this.panel_set_actual.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_set_actual.Controls.Add(this.panel_resistance);
            this.panel_set_actual.Controls.Add(this.label_resistance_name);
            this.panel_set_actual.Controls.Add(this.label_voltage_name);
            this.panel_set_actual.Controls.Add(this.panel_power);
            this.panel_set_actual.Controls.Add(this.label_current_name);
            this.panel_set_actual.Controls.Add(this.panel_current);
            this.panel_set_actual.Controls.Add(this.label_power_name);
            this.panel_set_actual.Controls.Add(this.panel_voltage);
            resources.ApplyResources(this.panel_set_actual, "panel_set_actual");
            this.panel_set_actual.Name = "panel_set_actual";
            // 
            // panel_resistance
            // 
            this.panel_resistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.panel_resistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_resistance.Controls.Add(this.comboBox_output_select);
            this.panel_resistance.Controls.Add(this.numericUpDown_preset_resistance);
            this.panel_resistance.Controls.Add(this.label_Om_preset);
            this.panel_resistance.Controls.Add(this.label_Om_actual);
            this.panel_resistance.Controls.Add(this.labActualResistance);
            resources.ApplyResources(this.panel_resistance, "panel_resistance");
            this.panel_resistance.Name = "panel_resistance";
            // 
            // comboBox_output_select
            // 
            this.comboBox_output_select.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_output_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_output_select, "comboBox_output_select");
            this.comboBox_output_select.FormattingEnabled = true;
            this.comboBox_output_select.Items.AddRange(new object[] {
            resources.GetString("comboBox_output_select.Items"),
            resources.GetString("comboBox_output_select.Items1")});
            this.comboBox_output_select.Name = "comboBox_output_select";
            this.comboBox_output_select.SelectedIndexChanged += new System.EventHandler(this.comboBox_output_select_SelectedIndexChanged);
            // 
            // numericUpDown_preset_resistance
            // 
            this.numericUpDown_preset_resistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(113)))), ((int)(((byte)(49)))));
            this.numericUpDown_preset_resistance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_resistance, "numericUpDown_preset_resistance");
            this.numericUpDown_preset_resistance.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_resistance.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_resistance.Name = "numericUpDown_preset_resistance";
            this.numericUpDown_preset_resistance.Tag = "";
            this.numericUpDown_preset_resistance.ValueChanged += new System.EventHandler(this.numericUpDown_preset_resistance_ValueChanged);
            // 
            // label_Om_preset
            // 
            this.label_Om_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_preset, "label_Om_preset");
            this.label_Om_preset.ForeColor = System.Drawing.Color.White;
            this.label_Om_preset.Name = "label_Om_preset";
            // 
            // label_Om_actual
            // 
            this.label_Om_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_Om_actual, "label_Om_actual");
            this.label_Om_actual.ForeColor = System.Drawing.Color.White;
            this.label_Om_actual.Name = "label_Om_actual";
            // 
            // labActualResistance
            // 
            this.labActualResistance.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labActualResistance, "labActualResistance");
            this.labActualResistance.ForeColor = System.Drawing.Color.White;
            this.labActualResistance.Name = "labActualResistance";
            // 
            // label_resistance_name
            // 
            this.label_resistance_name.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_resistance_name, "label_resistance_name");
            this.label_resistance_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_resistance_name.Name = "label_resistance_name";
            // 
            // panel_power
            // 
            this.panel_power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.panel_power.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_power.Controls.Add(this.numericUpDown_preset_power);
            this.panel_power.Controls.Add(this.label_W_preset);
            this.panel_power.Controls.Add(this.label_W_actual);
            this.panel_power.Controls.Add(this.labActualPower);
            resources.ApplyResources(this.panel_power, "panel_power");
            this.panel_power.Name = "panel_power";
            // 
            // numericUpDown_preset_power
            // 
            this.numericUpDown_preset_power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(66)))));
            this.numericUpDown_preset_power.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_power, "numericUpDown_preset_power");
            this.numericUpDown_preset_power.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_power.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_power.Name = "numericUpDown_preset_power";
            this.numericUpDown_preset_power.Tag = "";
            this.numericUpDown_preset_power.ValueChanged += new System.EventHandler(this.numericUpDown_preset_power_ValueChanged);
            // 
            // label_W_preset
            // 
            this.label_W_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_preset, "label_W_preset");
            this.label_W_preset.ForeColor = System.Drawing.Color.White;
            this.label_W_preset.Name = "label_W_preset";
            // 
            // label_W_actual
            // 
            this.label_W_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_W_actual, "label_W_actual");
            this.label_W_actual.ForeColor = System.Drawing.Color.White;
            this.label_W_actual.Name = "label_W_actual";
            // 
            // label_current_name
            // 
            this.label_current_name.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_current_name, "label_current_name");
            this.label_current_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_current_name.Name = "label_current_name";
            // 
            // panel_current
            // 
            this.panel_current.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel_current.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_current.Controls.Add(this.numericUpDown_preset_current);
            this.panel_current.Controls.Add(this.label_A_preset);
            this.panel_current.Controls.Add(this.label_A_actual);
            this.panel_current.Controls.Add(this.labActualCurrent);
            resources.ApplyResources(this.panel_current, "panel_current");
            this.panel_current.Name = "panel_current";
            // 
            // numericUpDown_preset_current
            // 
            this.numericUpDown_preset_current.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDown_preset_current.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_current, "numericUpDown_preset_current");
            this.numericUpDown_preset_current.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_current.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_current.Name = "numericUpDown_preset_current";
            this.numericUpDown_preset_current.Tag = "";
            this.numericUpDown_preset_current.ValueChanged += new System.EventHandler(this.numericUpDown_preset_current_ValueChanged);
            // 
            // label_A_preset
            // 
            this.label_A_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_preset, "label_A_preset");
            this.label_A_preset.ForeColor = System.Drawing.Color.White;
            this.label_A_preset.Name = "label_A_preset";
            // 
            // label_A_actual
            // 
            this.label_A_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_A_actual, "label_A_actual");
            this.label_A_actual.ForeColor = System.Drawing.Color.White;
            this.label_A_actual.Name = "label_A_actual";
            // 
            // label_power_name
            // 
            this.label_power_name.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_power_name, "label_power_name");
            this.label_power_name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_power_name.Name = "label_power_name";
            // 
            // panel_voltage
            // 
            this.panel_voltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.panel_voltage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_voltage.Controls.Add(this.numericUpDown_preset_voltage);
            this.panel_voltage.Controls.Add(this.label_V_preset);
            this.panel_voltage.Controls.Add(this.label_V_actual);
            this.panel_voltage.Controls.Add(this.labActualVoltage);
            resources.ApplyResources(this.panel_voltage, "panel_voltage");
            this.panel_voltage.Name = "panel_voltage";
            // 
            // numericUpDown_preset_voltage
            // 
            this.numericUpDown_preset_voltage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(163)))));
            this.numericUpDown_preset_voltage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.numericUpDown_preset_voltage, "numericUpDown_preset_voltage");
            this.numericUpDown_preset_voltage.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_preset_voltage.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDown_preset_voltage.Name = "numericUpDown_preset_voltage";
            this.numericUpDown_preset_voltage.Tag = "";
            this.numericUpDown_preset_voltage.ValueChanged += new System.EventHandler(this.numericUpDown_preset_voltage_ValueChanged);
            // 
            // label_V_preset
            // 
            this.label_V_preset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_preset, "label_V_preset");
            this.label_V_preset.ForeColor = System.Drawing.Color.White;
            this.label_V_preset.Name = "label_V_preset";
            // 
            // label_V_actual
            // 
            this.label_V_actual.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_V_actual, "label_V_actual");
            this.label_V_actual.ForeColor = System.Drawing.Color.White;
            this.label_V_actual.Name = "label_V_actual";
            // 
            // panel_status
            // 
            this.panel_status.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_status.Controls.Add(this.label_MS_Mode_title);
            this.panel_status.Controls.Add(this.label_OP_Mode_title);
            this.panel_status.Controls.Add(this.label_MS_Mode);
            this.panel_status.Controls.Add(this.label_OP_Mode);
            this.panel_status.Controls.Add(this.label_Error);
            this.panel_status.Controls.Add(this.label_Mode_title);
            this.panel_status.Controls.Add(this.label_Access);
            this.panel_status.Controls.Add(this.label_Access_title);
            this.panel_status.Controls.Add(this.label_Mode);
            this.panel_status.Controls.Add(this.label_Error_title);
            resources.ApplyResources(this.panel_status, "panel_status");
            this.panel_status.Name = "panel_status";
            // 
            // label_MS_Mode_title
            // 
            resources.ApplyResources(this.label_MS_Mode_title, "label_MS_Mode_title");
            this.label_MS_Mode_title.BackColor = System.Drawing.Color.Transparent;
            this.label_MS_Mode_title.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_MS_Mode_title.Name = "label_MS_Mode_title";
            // 
            // label_OP_Mode_title
            // 
            resources.ApplyResources(this.label_OP_Mode_title, "label_OP_Mode_title");
            this.label_OP_Mode_title.BackColor = System.Drawing.Color.Transparent;
            this.label_OP_Mode_title.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_OP_Mode_title.Name = "label_OP_Mode_title";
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
            // panel_oxp
            // 
            this.panel_oxp.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_oxp.Controls.Add(this.label_V_ovp);
            this.panel_oxp.Controls.Add(this.label_A_ocp);
            this.panel_oxp.Controls.Add(this.label_W_opp);
            this.panel_oxp.Controls.Add(this.textBox_OPP);
            this.panel_oxp.Controls.Add(this.label_opp);
            this.panel_oxp.Controls.Add(this.textBox_OCP);
            this.panel_oxp.Controls.Add(this.label_ocp);
            this.panel_oxp.Controls.Add(this.textBox_OVP);
            this.panel_oxp.Controls.Add(this.label_ovp);
            resources.ApplyResources(this.panel_oxp, "panel_oxp");
            this.panel_oxp.Name = "panel_oxp";
            // 
            // label_V_ovp
            // 
            resources.ApplyResources(this.label_V_ovp, "label_V_ovp");
            this.label_V_ovp.Name = "label_V_ovp";
            // 
            // label_A_ocp
            // 
            resources.ApplyResources(this.label_A_ocp, "label_A_ocp");
            this.label_A_ocp.Name = "label_A_ocp";
            // 
            // label_W_opp
            // 
            resources.ApplyResources(this.label_W_opp, "label_W_opp");
            this.label_W_opp.Name = "label_W_opp";
            // 
            // textBox_OPP
            // 
            this.textBox_OPP.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OPP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OPP, "textBox_OPP");
            this.textBox_OPP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OPP.Name = "textBox_OPP";
            this.textBox_OPP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_KeyDown);
            this.textBox_OPP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OPP.Leave += new System.EventHandler(this.textBox_OPP_Leave);
            // 
            // label_opp
            // 
            resources.ApplyResources(this.label_opp, "label_opp");
            this.label_opp.BackColor = System.Drawing.Color.Transparent;
            this.label_opp.Name = "label_opp";
            // 
            // textBox_OCP
            // 
            this.textBox_OCP.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OCP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OCP, "textBox_OCP");
            this.textBox_OCP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OCP.Name = "textBox_OCP";
            this.textBox_OCP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_KeyDown);
            this.textBox_OCP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP.Leave += new System.EventHandler(this.textBox_OCP_Leave);
            // 
            // label_ocp
            // 
            resources.ApplyResources(this.label_ocp, "label_ocp");
            this.label_ocp.BackColor = System.Drawing.Color.Transparent;
            this.label_ocp.Name = "label_ocp";
            // 
            // textBox_OVP
            // 
            this.textBox_OVP.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OVP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OVP, "textBox_OVP");
            this.textBox_OVP.ForeColor = System.Drawing.Color.Black;
            this.textBox_OVP.Name = "textBox_OVP";
            this.textBox_OVP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OVP_KeyDown);
            this.textBox_OVP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OVP.Leave += new System.EventHandler(this.textBox_OVP_Leave);
            // 
            // label_ovp
            // 
            resources.ApplyResources(this.label_ovp, "label_ovp");
            this.label_ovp.BackColor = System.Drawing.Color.Transparent;
            this.label_ovp.Name = "label_ovp";
            // 
            // button_remote
            // 
            this.button_remote.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_remote, "button_remote");
            this.button_remote.Name = "button_remote";
            this.button_remote.UseVisualStyleBackColor = false;
            this.button_remote.Click += new System.EventHandler(this.button_remote_Click);
            // 
            // button_OnOff
            // 
            this.button_OnOff.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button_OnOff, "button_OnOff");
            this.button_OnOff.Name = "button_OnOff";
            this.button_OnOff.UseVisualStyleBackColor = false;
            this.button_OnOff.Click += new System.EventHandler(this.button_OnOff_Click);
            // 
            // panel_command
            // 
            this.panel_command.BackColor = System.Drawing.SystemColors.Control;
            this.panel_command.Controls.Add(this.panel_send_command);
            this.panel_command.Controls.Add(this.tabLog);
            this.panel_command.Controls.Add(this.Tab_USB);
            resources.ApplyResources(this.panel_command, "panel_command");
            this.panel_command.Name = "panel_command";
            // 
            // panel_send_command
            // 
            this.panel_send_command.Controls.Add(this.textBox_Cmd);
            this.panel_send_command.Controls.Add(this.button_send);
            resources.ApplyResources(this.panel_send_command, "panel_send_command");
            this.panel_send_command.Name = "panel_send_command";
            // 
            // label_show_hide
            // 
            this.label_show_hide.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_show_hide, "label_show_hide");
            this.label_show_hide.Name = "label_show_hide";
            // 
            // button_show_hide
            // 
            this.button_show_hide.BackColor = System.Drawing.SystemColors.Control;
            this.button_show_hide.BackgroundImage = global::Easy_Power.Properties.Resources.br_up_icon_16;
            resources.ApplyResources(this.button_show_hide, "button_show_hide");
            this.button_show_hide.Name = "button_show_hide";
            this.button_show_hide.UseVisualStyleBackColor = false;
            this.button_show_hide.Click += new System.EventHandler(this.button_show_hide_Click);
            // 
            // pictureBox_on_green
            // 
            this.pictureBox_on_green.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_on_green.Image = global::Easy_Power.Properties.Resources.Green_Light_Icon;
            resources.ApplyResources(this.pictureBox_on_green, "pictureBox_on_green");
            this.pictureBox_on_green.Name = "pictureBox_on_green";
            this.pictureBox_on_green.TabStop = false;
            this.pictureBox_on_green.Click += new System.EventHandler(this.pictureBox_on_green_Click);
            // 
            // pictureBox_off_red
            // 
            this.pictureBox_off_red.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_off_red.Image = global::Easy_Power.Properties.Resources.Red_Light_Icon;
            resources.ApplyResources(this.pictureBox_off_red, "pictureBox_off_red");
            this.pictureBox_off_red.Name = "pictureBox_off_red";
            this.pictureBox_off_red.TabStop = false;
            this.pictureBox_off_red.Click += new System.EventHandler(this.pictureBox_off_red_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // panel_oxp_psb
            // 
            this.panel_oxp_psb.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel_oxp_psb.Controls.Add(this.label_A_ocp_psb);
            this.panel_oxp_psb.Controls.Add(this.label_W_opp_psb);
            this.panel_oxp_psb.Controls.Add(this.textBox_OPP_source_psb);
            this.panel_oxp_psb.Controls.Add(this.label_opp_psb);
            this.panel_oxp_psb.Controls.Add(this.textBox_OCP_source_psb);
            this.panel_oxp_psb.Controls.Add(this.label_ocp_psb);
            this.panel_oxp_psb.Controls.Add(this.label_V_ovp_psb);
            this.panel_oxp_psb.Controls.Add(this.label_sink_A_ocp_psb);
            this.panel_oxp_psb.Controls.Add(this.label_sink_W_opp_psb);
            this.panel_oxp_psb.Controls.Add(this.textBox_OPP_sink_psb);
            this.panel_oxp_psb.Controls.Add(this.label_sink_opp_psb);
            this.panel_oxp_psb.Controls.Add(this.textBox_OCP_sink_psb);
            this.panel_oxp_psb.Controls.Add(this.label_sink_ocp_psb);
            this.panel_oxp_psb.Controls.Add(this.textBox_OVP_psb);
            this.panel_oxp_psb.Controls.Add(this.label_ovp_psb);
            resources.ApplyResources(this.panel_oxp_psb, "panel_oxp_psb");
            this.panel_oxp_psb.Name = "panel_oxp_psb";
            // 
            // label_A_ocp_psb
            // 
            resources.ApplyResources(this.label_A_ocp_psb, "label_A_ocp_psb");
            this.label_A_ocp_psb.Name = "label_A_ocp_psb";
            // 
            // label_W_opp_psb
            // 
            resources.ApplyResources(this.label_W_opp_psb, "label_W_opp_psb");
            this.label_W_opp_psb.Name = "label_W_opp_psb";
            // 
            // textBox_OPP_source_psb
            // 
            this.textBox_OPP_source_psb.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OPP_source_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OPP_source_psb, "textBox_OPP_source_psb");
            this.textBox_OPP_source_psb.ForeColor = System.Drawing.Color.Black;
            this.textBox_OPP_source_psb.Name = "textBox_OPP_source_psb";
            this.textBox_OPP_source_psb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_source_psb_KeyDown);
            this.textBox_OPP_source_psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OPP_source_psb.Leave += new System.EventHandler(this.textBox_OPP_source_psb_Leave);
            // 
            // label_opp_psb
            // 
            resources.ApplyResources(this.label_opp_psb, "label_opp_psb");
            this.label_opp_psb.BackColor = System.Drawing.Color.Transparent;
            this.label_opp_psb.Name = "label_opp_psb";
            // 
            // textBox_OCP_source_psb
            // 
            this.textBox_OCP_source_psb.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OCP_source_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OCP_source_psb, "textBox_OCP_source_psb");
            this.textBox_OCP_source_psb.ForeColor = System.Drawing.Color.Black;
            this.textBox_OCP_source_psb.Name = "textBox_OCP_source_psb";
            this.textBox_OCP_source_psb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_source_psb_KeyDown);
            this.textBox_OCP_source_psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OCP_source_psb.Leave += new System.EventHandler(this.textBox_OCP_source_psb_Leave);
            // 
            // label_ocp_psb
            // 
            resources.ApplyResources(this.label_ocp_psb, "label_ocp_psb");
            this.label_ocp_psb.BackColor = System.Drawing.Color.Transparent;
            this.label_ocp_psb.Name = "label_ocp_psb";
            // 
            // label_V_ovp_psb
            // 
            resources.ApplyResources(this.label_V_ovp_psb, "label_V_ovp_psb");
            this.label_V_ovp_psb.Name = "label_V_ovp_psb";
            // 
            // label_sink_A_ocp_psb
            // 
            resources.ApplyResources(this.label_sink_A_ocp_psb, "label_sink_A_ocp_psb");
            this.label_sink_A_ocp_psb.Name = "label_sink_A_ocp_psb";
            // 
            // label_sink_W_opp_psb
            // 
            resources.ApplyResources(this.label_sink_W_opp_psb, "label_sink_W_opp_psb");
            this.label_sink_W_opp_psb.Name = "label_sink_W_opp_psb";
            // 
            // textBox_OPP_sink_psb
            // 
            this.textBox_OPP_sink_psb.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OPP_sink_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OPP_sink_psb, "textBox_OPP_sink_psb");
            this.textBox_OPP_sink_psb.ForeColor = System.Drawing.Color.Black;
            this.textBox_OPP_sink_psb.Name = "textBox_OPP_sink_psb";
            this.textBox_OPP_sink_psb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OPP_sink_psb_KeyDown);
            this.textBox_OPP_sink_psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OPP_sink_psb_KeyPress);
            this.textBox_OPP_sink_psb.Leave += new System.EventHandler(this.textBox_OPP_sink_psb_Leave);
            // 
            // label_sink_opp_psb
            // 
            resources.ApplyResources(this.label_sink_opp_psb, "label_sink_opp_psb");
            this.label_sink_opp_psb.BackColor = System.Drawing.Color.Transparent;
            this.label_sink_opp_psb.Name = "label_sink_opp_psb";
            // 
            // textBox_OCP_sink_psb
            // 
            this.textBox_OCP_sink_psb.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OCP_sink_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OCP_sink_psb, "textBox_OCP_sink_psb");
            this.textBox_OCP_sink_psb.ForeColor = System.Drawing.Color.Black;
            this.textBox_OCP_sink_psb.Name = "textBox_OCP_sink_psb";
            this.textBox_OCP_sink_psb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OCP_sink_psb_KeyDown);
            this.textBox_OCP_sink_psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OCP_sink_psb_KeyPress);
            this.textBox_OCP_sink_psb.Leave += new System.EventHandler(this.textBox_OCP_sink_psb_Leave);
            // 
            // label_sink_ocp_psb
            // 
            resources.ApplyResources(this.label_sink_ocp_psb, "label_sink_ocp_psb");
            this.label_sink_ocp_psb.BackColor = System.Drawing.Color.Transparent;
            this.label_sink_ocp_psb.Name = "label_sink_ocp_psb";
            // 
            // textBox_OVP_psb
            // 
            this.textBox_OVP_psb.BackColor = System.Drawing.Color.LightGray;
            this.textBox_OVP_psb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_OVP_psb, "textBox_OVP_psb");
            this.textBox_OVP_psb.ForeColor = System.Drawing.Color.Black;
            this.textBox_OVP_psb.Name = "textBox_OVP_psb";
            this.textBox_OVP_psb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_OVP_psb_KeyDown);
            this.textBox_OVP_psb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_OVP_KeyPress);
            this.textBox_OVP_psb.Leave += new System.EventHandler(this.textBox_OVP_psb_Leave);
            // 
            // label_ovp_psb
            // 
            resources.ApplyResources(this.label_ovp_psb, "label_ovp_psb");
            this.label_ovp_psb.BackColor = System.Drawing.Color.Transparent;
            this.label_ovp_psb.Name = "label_ovp_psb";
            // 
            // openFileDialog_user_file
            // 
            resources.ApplyResources(this.openFileDialog_user_file, "openFileDialog_user_file");
            // 
            // saveFileDialog_user_file
            // 
            this.saveFileDialog_user_file.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog_user_file, "saveFileDialog_user_file");
            this.saveFileDialog_user_file.FilterIndex = 2;
            this.saveFileDialog_user_file.RestoreDirectory = true;
            // 
            // Terminal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel_set_actual_psb);
            this.Controls.Add(this.panel_oxp_psb);
            this.Controls.Add(this.label_show_hide);
            this.Controls.Add(this.panel_set_actual);
            this.Controls.Add(this.button_show_hide);
            this.Controls.Add(this.pictureBox_on_green);
            this.Controls.Add(this.pictureBox_off_red);
            this.Controls.Add(this.button_OnOff);
            this.Controls.Add(this.panel_command);
            this.Controls.Add(this.button_remote);
            this.Controls.Add(this.panel_oxp);
            this.Controls.Add(this.panel_status);
            this.Controls.Add(this.panel12);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Terminal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Terminal_FormClosing);
            this.Load += new System.EventHandler(this.Terminal_Load);
            this.SizeChanged += new System.EventHandler(this.Terminal_SizeChanged);
            this.tabLog.ResumeLayout(false);
            this.ASCII.ResumeLayout(false);
            this.Hex.ResumeLayout(false);
            this.Tab_USB.ResumeLayout(false);
            this.tabPage_SCPI.ResumeLayout(false);
            this.tabPage_MOD.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage_UserFile.ResumeLayout(false);
            this.groupBox_control.ResumeLayout(false);
            this.groupBox_control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_user_file_delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_user_file_pause)).EndInit();
            this.groupBox_file.ResumeLayout(false);
            this.groupBox_file.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_graph)).EndInit();
            this.panel_set_actual_psb.ResumeLayout(false);
            this.panel_resistance_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance_psb_src)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance_psb_sink)).EndInit();
            this.panel_power_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power_psb_sink)).EndInit();
            this.panel_current_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current_psb_sink)).EndInit();
            this.panel_voltage_psb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage_psb)).EndInit();
            this.panel_set_actual.ResumeLayout(false);
            this.panel_resistance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_resistance)).EndInit();
            this.panel_power.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_power)).EndInit();
            this.panel_current.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_current)).EndInit();
            this.panel_voltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_preset_voltage)).EndInit();
            this.panel_status.ResumeLayout(false);
            this.panel_status.PerformLayout();
            this.panel_oxp.ResumeLayout(false);
            this.panel_oxp.PerformLayout();
            this.panel_command.ResumeLayout(false);
            this.panel_send_command.ResumeLayout(false);
            this.panel_send_command.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_on_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_off_red)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel_oxp_psb.ResumeLayout(false);
            this.panel_oxp_psb.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
