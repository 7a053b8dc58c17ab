namespace Easy_Power
{
    partial class Update_Process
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update_Process));
            this.label_update_type = new System.Windows.Forms.Label();
            this.progressBar_update = new System.Windows.Forms.ProgressBar();
            this.label_percent = new System.Windows.Forms.Label();
            this.label_percentage_symbol = new System.Windows.Forms.Label();
            this.label_usb_cable = new System.Windows.Forms.Label();
            this.timer_update = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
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
            // label_usb_cable
            // 
            resources.ApplyResources(this.label_usb_cable, "label_usb_cable");
            this.label_usb_cable.Name = "label_usb_cable";
            // 
            // timer_update
            // 
            this.timer_update.Enabled = true;
            this.timer_update.Interval = 500;
            this.timer_update.Tick += new System.EventHandler(this.timer_update_Tick);
            // 
            // Update_Process
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_update_type);
            this.Controls.Add(this.progressBar_update);
            this.Controls.Add(this.label_percent);
            this.Controls.Add(this.label_percentage_symbol);
            this.Controls.Add(this.label_usb_cable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Update_Process";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Update_Process_FormClosing);
            this.Load += new System.EventHandler(this.Update_Process_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_update_type;
        private System.Windows.Forms.ProgressBar progressBar_update;
        private System.Windows.Forms.Label label_percent;
        private System.Windows.Forms.Label label_percentage_symbol;
        private System.Windows.Forms.Label label_usb_cable;
        private System.Windows.Forms.Timer timer_update;
    }
}
