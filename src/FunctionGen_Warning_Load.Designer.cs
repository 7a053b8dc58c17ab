namespace Easy_Power
{
    partial class FunctionGen_Warning_Load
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionGen_Warning_Load));
            this.label_for_safety = new System.Windows.Forms.Label();
            this.checkBox_fg_no_warning = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_Rmode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_for_safety
            // 
            resources.ApplyResources(this.label_for_safety, "label_for_safety");
            this.label_for_safety.Name = "label_for_safety";
            // 
            // checkBox_fg_no_warning
            // 
            resources.ApplyResources(this.checkBox_fg_no_warning, "checkBox_fg_no_warning");
            this.checkBox_fg_no_warning.Name = "checkBox_fg_no_warning";
            this.checkBox_fg_no_warning.UseVisualStyleBackColor = true;
            this.checkBox_fg_no_warning.CheckedChanged += new System.EventHandler(this.checkBox_fg_no_warning_CheckedChanged);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label_Rmode
            // 
            resources.ApplyResources(this.label_Rmode, "label_Rmode");
            this.label_Rmode.Name = "label_Rmode";
            // 
            // FunctionGen_Warning_Load
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_Rmode);
            this.Controls.Add(this.label_for_safety);
            this.Controls.Add(this.checkBox_fg_no_warning);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionGen_Warning_Load";
            this.Load += new System.EventHandler(this.FunctionGen_Warning_Load_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_for_safety;
        private System.Windows.Forms.CheckBox checkBox_fg_no_warning;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_Rmode;
    }
}
