namespace Easy_Power
{
    partial class Configuration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuration));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_general = new System.Windows.Forms.TabPage();
            this.tabPage_language = new System.Windows.Forms.TabPage();
            this.button_config_ok = new System.Windows.Forms.Button();
            this.label_usb = new System.Windows.Forms.Label();
            this.chkUSBEnable = new System.Windows.Forms.CheckBox();
            this.chkUSBSearchStartup = new System.Windows.Forms.CheckBox();
            this.label_lan = new System.Windows.Forms.Label();
            this.chkNETEnable = new System.Windows.Forms.CheckBox();
            this.chkNETSearchStartup = new System.Windows.Forms.CheckBox();
            this.label_ip_range_start = new System.Windows.Forms.Label();
            this.textBox_ip_from_1 = new System.Windows.Forms.TextBox();
            this.textBox_ip_from_2 = new System.Windows.Forms.TextBox();
            this.textBox_ip_from_3 = new System.Windows.Forms.TextBox();
            this.textBox_ip_from_4 = new System.Windows.Forms.TextBox();
            this.label_ip_range_end = new System.Windows.Forms.Label();
            this.textBox_ip_to_1 = new System.Windows.Forms.TextBox();
            this.textBox_ip_to_2 = new System.Windows.Forms.TextBox();
            this.textBox_ip_to_3 = new System.Windows.Forms.TextBox();
            this.textBox_ip_to_4 = new System.Windows.Forms.TextBox();
            this.label_port = new System.Windows.Forms.Label();
            this.textBox_port = new System.Windows.Forms.TextBox();
            this.checkBox_format_us = new System.Windows.Forms.CheckBox();
            this.checkBox_unit_show = new System.Windows.Forms.CheckBox();
            this.checkBox_english = new System.Windows.Forms.CheckBox();
            this.pictureBox_english = new System.Windows.Forms.PictureBox();
            this.checkBox_chinese = new System.Windows.Forms.CheckBox();
            this.pictureBox_chinese = new System.Windows.Forms.PictureBox();
            this.checkBox_german = new System.Windows.Forms.CheckBox();
            this.pictureBox_german = new System.Windows.Forms.PictureBox();
            this.checkBox_russia = new System.Windows.Forms.CheckBox();
            this.pictureBox_russia = new System.Windows.Forms.PictureBox();
            this.checkBox_french = new System.Windows.Forms.CheckBox();
            this.pictureBox_french = new System.Windows.Forms.PictureBox();
            this.checkBox_spanish = new System.Windows.Forms.CheckBox();
            this.pictureBox_spanish = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage_general.SuspendLayout();
            this.tabPage_language.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_english)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_chinese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_german)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_russia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_french)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_spanish)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_general);
            this.tabControl1.Controls.Add(this.tabPage_language);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage_general
            // 
            this.tabPage_general.Controls.Add(this.label_usb);
            this.tabPage_general.Controls.Add(this.chkUSBEnable);
            this.tabPage_general.Controls.Add(this.chkUSBSearchStartup);
            this.tabPage_general.Controls.Add(this.label_lan);
            this.tabPage_general.Controls.Add(this.chkNETEnable);
            this.tabPage_general.Controls.Add(this.chkNETSearchStartup);
            this.tabPage_general.Controls.Add(this.label_ip_range_start);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_1);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_2);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_3);
            this.tabPage_general.Controls.Add(this.textBox_ip_from_4);
            this.tabPage_general.Controls.Add(this.label_ip_range_end);
            this.tabPage_general.Controls.Add(this.textBox_ip_to_1);
            this.tabPage_general.Controls.Add(this.textBox_ip_to_2);
            this.tabPage_general.Controls.Add(this.textBox_ip_to_3);
            this.tabPage_general.Controls.Add(this.textBox_ip_to_4);
            this.tabPage_general.Controls.Add(this.label_port);
            this.tabPage_general.Controls.Add(this.textBox_port);
            this.tabPage_general.Controls.Add(this.checkBox_format_us);
            this.tabPage_general.Controls.Add(this.checkBox_unit_show);
            resources.ApplyResources(this.tabPage_general, "tabPage_general");
            this.tabPage_general.Name = "tabPage_general";
            this.tabPage_general.UseVisualStyleBackColor = true;
            // 
            // label_usb
            // 
            resources.ApplyResources(this.label_usb, "label_usb");
            this.label_usb.Name = "label_usb";
            // 
            // chkUSBEnable
            // 
            resources.ApplyResources(this.chkUSBEnable, "chkUSBEnable");
            this.chkUSBEnable.Name = "chkUSBEnable";
            this.chkUSBEnable.TabIndex = 0;
            this.chkUSBEnable.UseVisualStyleBackColor = true;
            // 
            // chkUSBSearchStartup
            // 
            resources.ApplyResources(this.chkUSBSearchStartup, "chkUSBSearchStartup");
            this.chkUSBSearchStartup.Name = "chkUSBSearchStartup";
            this.chkUSBSearchStartup.TabIndex = 1;
            this.chkUSBSearchStartup.UseVisualStyleBackColor = true;
            // 
            // label_lan
            // 
            resources.ApplyResources(this.label_lan, "label_lan");
            this.label_lan.Name = "label_lan";
            // 
            // chkNETEnable
            // 
            resources.ApplyResources(this.chkNETEnable, "chkNETEnable");
            this.chkNETEnable.Name = "chkNETEnable";
            this.chkNETEnable.TabIndex = 2;
            this.chkNETEnable.UseVisualStyleBackColor = true;
            // 
            // chkNETSearchStartup
            // 
            resources.ApplyResources(this.chkNETSearchStartup, "chkNETSearchStartup");
            this.chkNETSearchStartup.Name = "chkNETSearchStartup";
            this.chkNETSearchStartup.TabIndex = 3;
            this.chkNETSearchStartup.UseVisualStyleBackColor = true;
            // 
            // label_ip_range_start
            // 
            resources.ApplyResources(this.label_ip_range_start, "label_ip_range_start");
            this.label_ip_range_start.Name = "label_ip_range_start";
            // 
            // textBox_ip_from_1
            // 
            resources.ApplyResources(this.textBox_ip_from_1, "textBox_ip_from_1");
            this.textBox_ip_from_1.Name = "textBox_ip_from_1";
            this.textBox_ip_from_1.TabIndex = 4;
            this.textBox_ip_from_1.MaxLength = 3;
            this.textBox_ip_from_1.TextChanged += new System.EventHandler(this.textBox_ip_TextChanged);
            this.textBox_ip_from_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_ip_from_1.Leave += new System.EventHandler(this.textBox_ip_Leave);
            // 
            // textBox_ip_from_2
            // 
            resources.ApplyResources(this.textBox_ip_from_2, "textBox_ip_from_2");
            this.textBox_ip_from_2.Name = "textBox_ip_from_2";
            this.textBox_ip_from_2.TabIndex = 5;
            this.textBox_ip_from_2.MaxLength = 3;
            this.textBox_ip_from_2.TextChanged += new System.EventHandler(this.textBox_ip_TextChanged);
            this.textBox_ip_from_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_ip_from_2.Leave += new System.EventHandler(this.textBox_ip_Leave);
            // 
            // textBox_ip_from_3
            // 
            resources.ApplyResources(this.textBox_ip_from_3, "textBox_ip_from_3");
            this.textBox_ip_from_3.Name = "textBox_ip_from_3";
            this.textBox_ip_from_3.TabIndex = 6;
            this.textBox_ip_from_3.MaxLength = 3;
            this.textBox_ip_from_3.TextChanged += new System.EventHandler(this.textBox_ip_TextChanged);
            this.textBox_ip_from_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_ip_from_3.Leave += new System.EventHandler(this.textBox_ip_Leave);
            // 
            // textBox_ip_from_4
            // 
            resources.ApplyResources(this.textBox_ip_from_4, "textBox_ip_from_4");
            this.textBox_ip_from_4.Name = "textBox_ip_from_4";
            this.textBox_ip_from_4.TabIndex = 7;
            this.textBox_ip_from_4.MaxLength = 3;
            this.textBox_ip_from_4.TextChanged += new System.EventHandler(this.textBox_ip_TextChanged);
            this.textBox_ip_from_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_ip_from_4.Leave += new System.EventHandler(this.textBox_ip_Leave);
            // 
            // label_ip_range_end
            // 
            resources.ApplyResources(this.label_ip_range_end, "label_ip_range_end");
            this.label_ip_range_end.Name = "label_ip_range_end";
            // 
            // textBox_ip_to_1
            // 
            resources.ApplyResources(this.textBox_ip_to_1, "textBox_ip_to_1");
            this.textBox_ip_to_1.Name = "textBox_ip_to_1";
            this.textBox_ip_to_1.TabIndex = 8;
            this.textBox_ip_to_1.MaxLength = 3;
            this.textBox_ip_to_1.TextChanged += new System.EventHandler(this.textBox_ip_TextChanged);
            this.textBox_ip_to_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_ip_to_1.Leave += new System.EventHandler(this.textBox_ip_Leave);
            // 
            // textBox_ip_to_2
            // 
            resources.ApplyResources(this.textBox_ip_to_2, "textBox_ip_to_2");
            this.textBox_ip_to_2.Name = "textBox_ip_to_2";
            this.textBox_ip_to_2.TabIndex = 9;
            this.textBox_ip_to_2.MaxLength = 3;
            this.textBox_ip_to_2.TextChanged += new System.EventHandler(this.textBox_ip_TextChanged);
            this.textBox_ip_to_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_ip_to_2.Leave += new System.EventHandler(this.textBox_ip_Leave);
            // 
            // textBox_ip_to_3
            // 
            resources.ApplyResources(this.textBox_ip_to_3, "textBox_ip_to_3");
            this.textBox_ip_to_3.Name = "textBox_ip_to_3";
            this.textBox_ip_to_3.TabIndex = 10;
            this.textBox_ip_to_3.MaxLength = 3;
            this.textBox_ip_to_3.TextChanged += new System.EventHandler(this.textBox_ip_TextChanged);
            this.textBox_ip_to_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_ip_to_3.Leave += new System.EventHandler(this.textBox_ip_Leave);
            // 
            // textBox_ip_to_4
            // 
            resources.ApplyResources(this.textBox_ip_to_4, "textBox_ip_to_4");
            this.textBox_ip_to_4.Name = "textBox_ip_to_4";
            this.textBox_ip_to_4.TabIndex = 11;
            this.textBox_ip_to_4.MaxLength = 3;
            this.textBox_ip_to_4.TextChanged += new System.EventHandler(this.textBox_ip_TextChanged);
            this.textBox_ip_to_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_ip_to_4.Leave += new System.EventHandler(this.textBox_ip_Leave);
            // 
            // label_port
            // 
            resources.ApplyResources(this.label_port, "label_port");
            this.label_port.Name = "label_port";
            // 
            // textBox_port
            // 
            resources.ApplyResources(this.textBox_port, "textBox_port");
            this.textBox_port.Name = "textBox_port";
            this.textBox_port.TabIndex = 12;
            this.textBox_port.MaxLength = 5;
            this.textBox_port.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_port_KeyDown);
            this.textBox_port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_digit_KeyPress);
            this.textBox_port.Leave += new System.EventHandler(this.textBox_port_Leave);
            // 
            // checkBox_format_us
            // 
            resources.ApplyResources(this.checkBox_format_us, "checkBox_format_us");
            this.checkBox_format_us.Name = "checkBox_format_us";
            this.checkBox_format_us.TabIndex = 13;
            this.checkBox_format_us.UseVisualStyleBackColor = true;
            // 
            // checkBox_unit_show
            // 
            resources.ApplyResources(this.checkBox_unit_show, "checkBox_unit_show");
            this.checkBox_unit_show.Name = "checkBox_unit_show";
            this.checkBox_unit_show.TabIndex = 14;
            this.checkBox_unit_show.UseVisualStyleBackColor = true;
            // 
            // tabPage_language
            // 
            this.tabPage_language.Controls.Add(this.checkBox_english);
            this.tabPage_language.Controls.Add(this.pictureBox_english);
            this.tabPage_language.Controls.Add(this.checkBox_chinese);
            this.tabPage_language.Controls.Add(this.pictureBox_chinese);
            this.tabPage_language.Controls.Add(this.checkBox_german);
            this.tabPage_language.Controls.Add(this.pictureBox_german);
            this.tabPage_language.Controls.Add(this.checkBox_russia);
            this.tabPage_language.Controls.Add(this.pictureBox_russia);
            this.tabPage_language.Controls.Add(this.checkBox_french);
            this.tabPage_language.Controls.Add(this.pictureBox_french);
            this.tabPage_language.Controls.Add(this.checkBox_spanish);
            this.tabPage_language.Controls.Add(this.pictureBox_spanish);
            resources.ApplyResources(this.tabPage_language, "tabPage_language");
            this.tabPage_language.Name = "tabPage_language";
            this.tabPage_language.UseVisualStyleBackColor = true;
            // 
            // checkBox_english
            // 
            resources.ApplyResources(this.checkBox_english, "checkBox_english");
            this.checkBox_english.Name = "checkBox_english";
            this.checkBox_english.UseVisualStyleBackColor = true;
            this.checkBox_english.Click += new System.EventHandler(this.checkBox_english_Click);
            // 
            // pictureBox_english
            // 
            this.pictureBox_english.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_english.Image = global::Easy_Power.Properties.Resources.English;
            resources.ApplyResources(this.pictureBox_english, "pictureBox_english");
            this.pictureBox_english.Name = "pictureBox_english";
            this.pictureBox_english.TabStop = false;
            // 
            // checkBox_chinese
            // 
            resources.ApplyResources(this.checkBox_chinese, "checkBox_chinese");
            this.checkBox_chinese.Name = "checkBox_chinese";
            this.checkBox_chinese.UseVisualStyleBackColor = true;
            this.checkBox_chinese.Click += new System.EventHandler(this.checkBox_chinese_Click);
            // 
            // pictureBox_chinese
            // 
            this.pictureBox_chinese.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_chinese.Image = global::Easy_Power.Properties.Resources.Chinese;
            resources.ApplyResources(this.pictureBox_chinese, "pictureBox_chinese");
            this.pictureBox_chinese.Name = "pictureBox_chinese";
            this.pictureBox_chinese.TabStop = false;
            // 
            // checkBox_german
            // 
            resources.ApplyResources(this.checkBox_german, "checkBox_german");
            this.checkBox_german.Name = "checkBox_german";
            this.checkBox_german.UseVisualStyleBackColor = true;
            this.checkBox_german.Click += new System.EventHandler(this.checkBox_german_Click);
            // 
            // pictureBox_german
            // 
            this.pictureBox_german.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_german.Image = global::Easy_Power.Properties.Resources.German;
            resources.ApplyResources(this.pictureBox_german, "pictureBox_german");
            this.pictureBox_german.Name = "pictureBox_german";
            this.pictureBox_german.TabStop = false;
            // 
            // checkBox_russia
            // 
            resources.ApplyResources(this.checkBox_russia, "checkBox_russia");
            this.checkBox_russia.Name = "checkBox_russia";
            this.checkBox_russia.UseVisualStyleBackColor = true;
            this.checkBox_russia.Click += new System.EventHandler(this.checkBox_russia_Click);
            // 
            // pictureBox_russia
            // 
            this.pictureBox_russia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_russia.Image = global::Easy_Power.Properties.Resources.Russian2;
            resources.ApplyResources(this.pictureBox_russia, "pictureBox_russia");
            this.pictureBox_russia.Name = "pictureBox_russia";
            this.pictureBox_russia.TabStop = false;
            // 
            // checkBox_french
            // 
            resources.ApplyResources(this.checkBox_french, "checkBox_french");
            this.checkBox_french.Name = "checkBox_french";
            this.checkBox_french.UseVisualStyleBackColor = true;
            this.checkBox_french.Click += new System.EventHandler(this.checkBox_french_Click);
            // 
            // pictureBox_french
            // 
            this.pictureBox_french.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_french.Image = global::Easy_Power.Properties.Resources.french_46x32;
            resources.ApplyResources(this.pictureBox_french, "pictureBox_french");
            this.pictureBox_french.Name = "pictureBox_french";
            this.pictureBox_french.TabStop = false;
            // 
            // checkBox_spanish
            // 
            resources.ApplyResources(this.checkBox_spanish, "checkBox_spanish");
            this.checkBox_spanish.Name = "checkBox_spanish";
            this.checkBox_spanish.UseVisualStyleBackColor = true;
            this.checkBox_spanish.Click += new System.EventHandler(this.checkBox_spanish_Click);
            // 
            // pictureBox_spanish
            // 
            this.pictureBox_spanish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_spanish.Image = global::Easy_Power.Properties.Resources.spain_46x32;
            resources.ApplyResources(this.pictureBox_spanish, "pictureBox_spanish");
            this.pictureBox_spanish.Name = "pictureBox_spanish";
            this.pictureBox_spanish.TabStop = false;
            // 
            // button_config_ok
            // 
            resources.ApplyResources(this.button_config_ok, "button_config_ok");
            this.button_config_ok.Name = "button_config_ok";
            this.button_config_ok.UseVisualStyleBackColor = true;
            this.button_config_ok.Click += new System.EventHandler(this.button_config_ok_Click);
            // 
            // Configuration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_config_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Configuration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Configuration_FormClosing);
            this.Load += new System.EventHandler(this.Configuration_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_general.ResumeLayout(false);
            this.tabPage_general.PerformLayout();
            this.tabPage_language.ResumeLayout(false);
            this.tabPage_language.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_english)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_chinese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_german)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_russia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_french)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_spanish)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_general;
        private System.Windows.Forms.TabPage tabPage_language;
        private System.Windows.Forms.Button button_config_ok;
        private System.Windows.Forms.Label label_usb;
        private System.Windows.Forms.CheckBox chkUSBEnable;
        private System.Windows.Forms.CheckBox chkUSBSearchStartup;
        private System.Windows.Forms.Label label_lan;
        private System.Windows.Forms.CheckBox chkNETEnable;
        private System.Windows.Forms.CheckBox chkNETSearchStartup;
        private System.Windows.Forms.Label label_ip_range_start;
        private System.Windows.Forms.TextBox textBox_ip_from_1;
        private System.Windows.Forms.TextBox textBox_ip_from_2;
        private System.Windows.Forms.TextBox textBox_ip_from_3;
        private System.Windows.Forms.TextBox textBox_ip_from_4;
        private System.Windows.Forms.Label label_ip_range_end;
        private System.Windows.Forms.TextBox textBox_ip_to_1;
        private System.Windows.Forms.TextBox textBox_ip_to_2;
        private System.Windows.Forms.TextBox textBox_ip_to_3;
        private System.Windows.Forms.TextBox textBox_ip_to_4;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.TextBox textBox_port;
        private System.Windows.Forms.CheckBox checkBox_format_us;
        private System.Windows.Forms.CheckBox checkBox_unit_show;
        private System.Windows.Forms.CheckBox checkBox_english;
        private System.Windows.Forms.PictureBox pictureBox_english;
        private System.Windows.Forms.CheckBox checkBox_chinese;
        private System.Windows.Forms.PictureBox pictureBox_chinese;
        private System.Windows.Forms.CheckBox checkBox_german;
        private System.Windows.Forms.PictureBox pictureBox_german;
        private System.Windows.Forms.CheckBox checkBox_russia;
        private System.Windows.Forms.PictureBox pictureBox_russia;
        private System.Windows.Forms.CheckBox checkBox_french;
        private System.Windows.Forms.PictureBox pictureBox_french;
        private System.Windows.Forms.CheckBox checkBox_spanish;
        private System.Windows.Forms.PictureBox pictureBox_spanish;
    }
}
