namespace Easy_Power
{
    partial class FunctionGen_Warning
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionGen_Warning));
            this.label_please_pay_attention = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.checkBox_fg_no_warning = new System.Windows.Forms.CheckBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_please_pay_attention
            // 
            resources.ApplyResources(this.label_please_pay_attention, "label_please_pay_attention");
            this.label_please_pay_attention.Name = "label_please_pay_attention";
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // checkBox_fg_no_warning
            // 
            resources.ApplyResources(this.checkBox_fg_no_warning, "checkBox_fg_no_warning");
            this.checkBox_fg_no_warning.Name = "checkBox_fg_no_warning";
            this.checkBox_fg_no_warning.UseVisualStyleBackColor = true;
            this.checkBox_fg_no_warning.CheckedChanged += new System.EventHandler(this.checkBox_fg_no_warning_CheckedChanged);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // FunctionGen_Warning
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_please_pay_attention);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.checkBox_fg_no_warning);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionGen_Warning";
            this.Load += new System.EventHandler(this.FunctionGen_Warning_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_please_pay_attention;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.CheckBox checkBox_fg_no_warning;
        private System.Windows.Forms.Button button_cancel;
    }
}
