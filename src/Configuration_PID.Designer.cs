namespace Easy_Power
{
    partial class Configuration_PID
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuration_PID));
            this.tabPage_language = new System.Windows.Forms.TabPage();
            this.checkBox_spanish = new System.Windows.Forms.CheckBox();
            this.checkBox_french = new System.Windows.Forms.CheckBox();
            this.pictureBox_spanish = new System.Windows.Forms.PictureBox();
            this.pictureBox_french = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.checkBox_chinese = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.checkBox_russia = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.checkBox_english = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox_german = new System.Windows.Forms.CheckBox();
            this.tabPage_general = new System.Windows.Forms.TabPage();
            this.button_refresh = new System.Windows.Forms.Button();
            this.button_config_connect = new System.Windows.Forms.Button();
            this.textBox_port = new System.Windows.Forms.TextBox();
            this.textBox_ip_from_4 = new System.Windows.Forms.TextBox();
            this.textBox_ip_from_3 = new System.Windows.Forms.TextBox();
            this.textBox_ip_from_2 = new System.Windows.Forms.TextBox();
            this.textBox_ip_from_1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox_comport = new System.Windows.Forms.ComboBox();
            this.label_select_device = new System.Windows.Forms.Label();
            this.chkNETEnable = new System.Windows.Forms.CheckBox();
            this.chkUSBEnable = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this._cultureManager = new Infralution.Localization.CultureManager(this.components);
            this.tabPage_language.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_spanish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_french)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage_general.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_language
            // 
            this.tabPage_language.Controls.Add(this.checkBox_spanish);
            this.tabPage_language.Controls.Add(this.checkBox_french);
            this.tabPage_language.Controls.Add(this.pictureBox_spanish);
            this.tabPage_language.Controls.Add(this.pictureBox_french);
            this.tabPage_language.Controls.Add(this.pictureBox4);
            this.tabPage_language.Controls.Add(this.checkBox_chinese);
            this.tabPage_language.Controls.Add(this.pictureBox3);
            this.tabPage_language.Controls.Add(this.checkBox_russia);
            this.tabPage_language.Controls.Add(this.pictureBox2);
            this.tabPage_language.Controls.Add(this.checkBox_english);
            this.tabPage_language.Controls.Add(this.pictureBox1);
            this.tabPage_language.Controls.Add(this.checkBox_german);
            resources.ApplyResources(this.tabPage_language, "tabPage_language");
            this.tabPage_language.Name = "tabPage_language";
            this.tabPage_language.UseVisualStyleBackColor = true;
            // 
            // checkBox_spanish
            // 
            resources.ApplyResources(this.checkBox_spanish, "checkBox_spanish");
            this.checkBox_spanish.Name = "checkBox_spanish";
            this.checkBox_spanish.UseVisualStyleBackColor = true;
            this.checkBox_spanish.Click += new System.EventHandler(this.checkBox_spanish_Click);
            // 
            // checkBox_french
            // 
            resources.ApplyResources(this.checkBox_french, "checkBox_french");
            this.checkBox_french.Name = "checkBox_french";
            this.checkBox_french.UseVisualStyleBackColor = true;
            this.checkBox_french.Click += new System.EventHandler(this.checkBox_french_Click);
            // 
            // pictureBox_spanish
            // 
            this.pictureBox_spanish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_spanish.Image = global::Easy_Power.Properties.Resources.spain_46x32;
            resources.ApplyResources(this.pictureBox_spanish, "pictureBox_spanish");
            this.pictureBox_spanish.Name = "pictureBox_spanish";
            this.pictureBox_spanish.TabStop = false;
            // 
            // pictureBox_french
            // 
            this.pictureBox_french.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_french.Image = global::Easy_Power.Properties.Resources.french_46x32;
            resources.ApplyResources(this.pictureBox_french, "pictureBox_french");
            this.pictureBox_french.Name = "pictureBox_french";
            this.pictureBox_french.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Image = global::Easy_Power.Properties.Resources.Chinese;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // checkBox_chinese
            // 
            resources.ApplyResources(this.checkBox_chinese, "checkBox_chinese");
            this.checkBox_chinese.Name = "checkBox_chinese";
            this.checkBox_chinese.UseVisualStyleBackColor = true;
            this.checkBox_chinese.Click += new System.EventHandler(this.checkBox_chinese_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Image = global::Easy_Power.Properties.Resources.Russian2;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // checkBox_russia
            // 
            resources.ApplyResources(this.checkBox_russia, "checkBox_russia");
            this.checkBox_russia.Name = "checkBox_russia";
            this.checkBox_russia.UseVisualStyleBackColor = true;
            this.checkBox_russia.Click += new System.EventHandler(this.checkBox_russia_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = global::Easy_Power.Properties.Resources.English;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // checkBox_english
            // 
            resources.ApplyResources(this.checkBox_english, "checkBox_english");
            this.checkBox_english.Name = "checkBox_english";
            this.checkBox_english.UseVisualStyleBackColor = true;
            this.checkBox_english.Click += new System.EventHandler(this.checkBox_english_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Easy_Power.Properties.Resources.German;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // checkBox_german
            // 
            resources.ApplyResources(this.checkBox_german, "checkBox_german");
            this.checkBox_german.Name = "checkBox_german";
            this.checkBox_german.UseVisualStyleBackColor = true;
            this.checkBox_german.Click += new System.EventHandler(this.checkBox_german_Click);
            // 
            // tabPage_general
            // 
            this.tabPage_general.Controls.Add(this.button_refresh);
            this.tabPage_general.Controls.Add(this.button_config_connect);
            this.tabPage_general.Controls.Add(this.textBox_port);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_4);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_3);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_2);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_1);
            this.tabPage_general.Controls.Add(this.label7);
            this.tabPage_general.Controls.Add(this.label11);
            this.tabPage_general.Controls.Add(this.label12);
            this.tabPage_general.Controls.Add(this.label13);
            this.tabPage_general.Controls.Add(this.comboBox_comport);
            this.tabPage_general.Controls.Add(this.label_select_device);
            this.tabPage_general.Controls.Add(this.chkNETEnable);
            this.tabPage_general.Controls.Add(this.chkUSBEnable);
            resources.ApplyResources(this.tabPage_general, "tabPage_general");
            this.tabPage_general.Name = "tabPage_general";
            this.tabPage_general.UseVisualStyleBackColor = true;
            // 
            // button_refresh
            // 
            this.button_refresh.BackgroundImage = global::Easy_Power.Properties.Resources.Replay_icon;
            resources.ApplyResources(this.button_refresh, "button_refresh");
            this.button_refresh.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.UseVisualStyleBackColor = true;
            this.button_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // button_config_connect
            // 
            resources.ApplyResources(this.button_config_connect, "button_config_connect");
            this.button_config_connect.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button_config_connect.Name = "button_config_connect";
            this.button_config_connect.UseVisualStyleBackColor = true;
            this.button_config_connect.Click += new System.EventHandler(this.button_config_connect_Click);
            // 
            // textBox_port
            // 
            resources.ApplyResources(this.textBox_port, "textBox_port");
            this.textBox_port.Name = "textBox_port";
            this.textBox_port.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_port_KeyDown);
            this.textBox_port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_port_KeyPress_1);
            this.textBox_port.Leave += new System.EventHandler(this.textBox_port_Leave);
            // 
            // textBox_ip_from_4
            // 
            resources.ApplyResources(this.textBox_ip_from_4, "textBox_ip_from_4");
            this.textBox_ip_from_4.Name = "textBox_ip_from_4";
            this.textBox_ip_from_4.TextChanged += new System.EventHandler(this.textBox_ip_from_4_TextChanged_1);
            this.textBox_ip_from_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_from_1_KeyPress_1);
            // 
            // textBox_ip_from_3
            // 
            resources.ApplyResources(this.textBox_ip_from_3, "textBox_ip_from_3");
            this.textBox_ip_from_3.Name = "textBox_ip_from_3";
            this.textBox_ip_from_3.TextChanged += new System.EventHandler(this.textBox_ip_from_3_TextChanged_1);
            this.textBox_ip_from_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_from_1_KeyPress_1);
            // 
            // textBox_ip_from_2
            // 
            resources.ApplyResources(this.textBox_ip_from_2, "textBox_ip_from_2");
            this.textBox_ip_from_2.Name = "textBox_ip_from_2";
            this.textBox_ip_from_2.TextChanged += new System.EventHandler(this.textBox_ip_from_2_TextChanged_1);
            this.textBox_ip_from_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_from_1_KeyPress_1);
            // 
            // textBox_ip_from_1
            // 
            resources.ApplyResources(this.textBox_ip_from_1, "textBox_ip_from_1");
            this.textBox_ip_from_1.Name = "textBox_ip_from_1";
            this.textBox_ip_from_1.TextChanged += new System.EventHandler(this.textBox_ip_from_1_TextChanged_1);
            this.textBox_ip_from_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_from_1_KeyPress_1);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // comboBox_comport
            // 
            this.comboBox_comport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_comport, "comboBox_comport");
            this.comboBox_comport.FormattingEnabled = true;
            this.comboBox_comport.Items.AddRange(new object[] {
            resources.GetString("comboBox_comport.Items"),
            resources.GetString("comboBox_comport.Items1")});
            this.comboBox_comport.Name = "comboBox_comport";
            // 
            // label_select_device
            // 
            resources.ApplyResources(this.label_select_device, "label_select_device");
            this.label_select_device.Name = "label_select_device";
            // 
            // chkNETEnable
            // 
            resources.ApplyResources(this.chkNETEnable, "chkNETEnable");
            this.chkNETEnable.Name = "chkNETEnable";
            this.chkNETEnable.UseVisualStyleBackColor = true;
            this.chkNETEnable.CheckedChanged += new System.EventHandler(this.chkNETEnable_CheckedChanged);
            // 
            // chkUSBEnable
            // 
            resources.ApplyResources(this.chkUSBEnable, "chkUSBEnable");
            this.chkUSBEnable.Checked = true;
            this.chkUSBEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUSBEnable.Name = "chkUSBEnable";
            this.chkUSBEnable.UseVisualStyleBackColor = true;
            this.chkUSBEnable.CheckedChanged += new System.EventHandler(this.chkUSBEnable_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_general);
            this.tabControl1.Controls.Add(this.tabPage_language);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // _cultureManager
            // 
            this._cultureManager.ManagedControl = this;
            this._cultureManager.UICultureChanged += new Infralution.Localization.CultureManager.CultureChangedHandler(this._cultureManager_UICultureChanged);
            // 
            // Configuration_PID
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Configuration_PID";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Configuration_PID_FormClosing);
            this.Load += new System.EventHandler(this.Configuration_PID_Load);
            this.tabPage_language.ResumeLayout(false);
            this.tabPage_language.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_spanish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_french)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage_general.ResumeLayout(false);
            this.tabPage_general.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage_language;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.CheckBox checkBox_chinese;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox checkBox_russia;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox checkBox_english;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox checkBox_german;
        private System.Windows.Forms.TabPage tabPage_general;
        private System.Windows.Forms.TextBox textBox_port;
        private System.Windows.Forms.TextBox textBox_ip_from_4;
        private System.Windows.Forms.TextBox textBox_ip_from_3;
        private System.Windows.Forms.TextBox textBox_ip_from_2;
        private System.Windows.Forms.TextBox textBox_ip_from_1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox_comport;
        private System.Windows.Forms.Label label_select_device;
        private System.Windows.Forms.CheckBox chkNETEnable;
        private System.Windows.Forms.CheckBox chkUSBEnable;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button button_config_connect;
        private Infralution.Localization.CultureManager _cultureManager;
        private System.Windows.Forms.Button button_refresh;
        private System.Windows.Forms.CheckBox checkBox_spanish;
        private System.Windows.Forms.CheckBox checkBox_french;
        private System.Windows.Forms.PictureBox pictureBox_spanish;
        private System.Windows.Forms.PictureBox pictureBox_french;
    }
}
