namespace Easy_Power
{
    partial class License_Main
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(License_Main));
            this.label_hardware_id = new System.Windows.Forms.Label();
            this.textBox_hardware_id = new System.Windows.Forms.TextBox();
            this.button_obtain_code = new System.Windows.Forms.Button();
            this.label_license_code = new System.Windows.Forms.Label();
            this.textBox_license_code = new System.Windows.Forms.TextBox();
            this.button_activate = new System.Windows.Forms.Button();
            this.textBox_lic_info = new System.Windows.Forms.TextBox();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_hardware_id
            // 
            resources.ApplyResources(this.label_hardware_id, "label_hardware_id");
            this.label_hardware_id.Name = "label_hardware_id";
            // 
            // textBox_hardware_id
            // 
            resources.ApplyResources(this.textBox_hardware_id, "textBox_hardware_id");
            this.textBox_hardware_id.Name = "textBox_hardware_id";
            this.textBox_hardware_id.ReadOnly = true;
            // 
            // button_obtain_code
            // 
            resources.ApplyResources(this.button_obtain_code, "button_obtain_code");
            this.button_obtain_code.Name = "button_obtain_code";
            this.button_obtain_code.UseVisualStyleBackColor = true;
            this.button_obtain_code.Click += new System.EventHandler(this.button_obtain_code_Click);
            // 
            // label_license_code
            // 
            resources.ApplyResources(this.label_license_code, "label_license_code");
            this.label_license_code.Name = "label_license_code";
            // 
            // textBox_license_code
            // 
            resources.ApplyResources(this.textBox_license_code, "textBox_license_code");
            this.textBox_license_code.Name = "textBox_license_code";
            // 
            // button_activate
            // 
            resources.ApplyResources(this.button_activate, "button_activate");
            this.button_activate.Name = "button_activate";
            this.button_activate.UseVisualStyleBackColor = true;
            this.button_activate.Click += new System.EventHandler(this.button_activate_Click);
            // 
            // textBox_lic_info
            // 
            resources.ApplyResources(this.textBox_lic_info, "textBox_lic_info");
            this.textBox_lic_info.Multiline = true;
            this.textBox_lic_info.Name = "textBox_lic_info";
            this.textBox_lic_info.ReadOnly = true;
            // 
            // button_close
            // 
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.Name = "button_close";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // License_Main
            // 
            this.AcceptButton = this.button_activate;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.button_close;
            this.Controls.Add(this.label_hardware_id);
            this.Controls.Add(this.textBox_hardware_id);
            this.Controls.Add(this.button_obtain_code);
            this.Controls.Add(this.label_license_code);
            this.Controls.Add(this.textBox_license_code);
            this.Controls.Add(this.button_activate);
            this.Controls.Add(this.textBox_lic_info);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "License_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.License_Main_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_hardware_id;
        private System.Windows.Forms.TextBox textBox_hardware_id;
        private System.Windows.Forms.Button button_obtain_code;
        private System.Windows.Forms.Label label_license_code;
        private System.Windows.Forms.TextBox textBox_license_code;
        private System.Windows.Forms.Button button_activate;
        private System.Windows.Forms.TextBox textBox_lic_info;
        private System.Windows.Forms.Button button_close;
    }
}
