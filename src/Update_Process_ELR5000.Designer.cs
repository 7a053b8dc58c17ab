namespace Easy_Power
{
    partial class Update_Process_ELR5000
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update_Process_ELR5000));
            this.label_device = new System.Windows.Forms.Label();
            this.label_update_type = new System.Windows.Forms.Label();
            this.progressBar_update = new System.Windows.Forms.ProgressBar();
            this.label_percent = new System.Windows.Forms.Label();
            this.label_percentage_symbol = new System.Windows.Forms.Label();
            this.label_lan = new System.Windows.Forms.Label();
            this.timer_update = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_device
            // 
            resources.ApplyResources(this.label_device, "label_device");
            this.label_device.Name = "label_device";
            // 
            // label_update_type
            // 
            resources.ApplyResources(this.label_update_type, "label_update_type");
            this.label_update_type.Name = "label_update_type";
            // 
            // progressBar_update
            // 
            resources.ApplyResources(this.progressBar_update, "progressBar_update");
            this.progressBar_update.Name = "progressBar_update";
            // 
            // label_percent
            // 
            resources.ApplyResources(this.label_percent, "label_percent");
            this.label_percent.Name = "label_percent";
            // 
            // label_percentage_symbol
            // 
            resources.ApplyResources(this.label_percentage_symbol, "label_percentage_symbol");
            this.label_percentage_symbol.Name = "label_percentage_symbol";
            // 
            // label_lan
            // 
            resources.ApplyResources(this.label_lan, "label_lan");
            this.label_lan.Name = "label_lan";
            // 
            // timer_update
            // 
            this.timer_update.Enabled = true;
            this.timer_update.Interval = 500;
            this.timer_update.Tick += new System.EventHandler(this.timer_update_Tick);
            // 
            // Update_Process_ELR5000
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_device);
            this.Controls.Add(this.label_update_type);
            this.Controls.Add(this.progressBar_update);
            this.Controls.Add(this.label_percent);
            this.Controls.Add(this.label_percentage_symbol);
            this.Controls.Add(this.label_lan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Update_Process_ELR5000";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Update_Process_ELR5000_FormClosing);
            this.Load += new System.EventHandler(this.Update_Process_ELR5000_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_device;
        private System.Windows.Forms.Label label_update_type;
        private System.Windows.Forms.ProgressBar progressBar_update;
        private System.Windows.Forms.Label label_percent;
        private System.Windows.Forms.Label label_percentage_symbol;
        private System.Windows.Forms.Label label_lan;
        private System.Windows.Forms.Timer timer_update;
    }
}
