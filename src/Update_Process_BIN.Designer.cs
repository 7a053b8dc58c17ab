namespace Easy_Power
{
    partial class Update_Process_BIN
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update_Process_BIN));
            this.label_time_left = new System.Windows.Forms.Label();
            this.label_update_type = new System.Windows.Forms.Label();
            this.label_percentage_symbol = new System.Windows.Forms.Label();
            this.label_percent = new System.Windows.Forms.Label();
            this.progressBar_BIN = new System.Windows.Forms.ProgressBar();
            this.label_usb_cable = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer_unplug = new System.Windows.Forms.Timer(this.components);
            this.timer_plug = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_time_left
            // 
            this.label_time_left.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_time_left, "label_time_left");
            this.label_time_left.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label_time_left.Name = "label_time_left";
            // 
            // label_update_type
            // 
            this.label_update_type.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_update_type, "label_update_type");
            this.label_update_type.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label_update_type.Name = "label_update_type";
            // 
            // label_percentage_symbol
            // 
            resources.ApplyResources(this.label_percentage_symbol, "label_percentage_symbol");
            this.label_percentage_symbol.BackColor = System.Drawing.Color.Transparent;
            this.label_percentage_symbol.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label_percentage_symbol.Name = "label_percentage_symbol";
            // 
            // label_percent
            // 
            resources.ApplyResources(this.label_percent, "label_percent");
            this.label_percent.BackColor = System.Drawing.Color.Transparent;
            this.label_percent.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label_percent.Name = "label_percent";
            // 
            // progressBar_BIN
            // 
            resources.ApplyResources(this.progressBar_BIN, "progressBar_BIN");
            this.progressBar_BIN.Name = "progressBar_BIN";
            // 
            // label_usb_cable
            // 
            this.label_usb_cable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_usb_cable, "label_usb_cable");
            this.label_usb_cable.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label_usb_cable.Name = "label_usb_cable";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer_unplug
            // 
            this.timer_unplug.Enabled = true;
            this.timer_unplug.Tick += new System.EventHandler(this.timer_unplug_Tick);
            // 
            // timer_plug
            // 
            this.timer_plug.Interval = 500;
            this.timer_plug.Tick += new System.EventHandler(this.timer_plug_Tick);
            // 
            // Update_Process_BIN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Easy_Power.Properties.Resources.FwUpdate_Background;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_usb_cable);
            this.Controls.Add(this.label_time_left);
            this.Controls.Add(this.label_update_type);
            this.Controls.Add(this.label_percentage_symbol);
            this.Controls.Add(this.label_percent);
            this.Controls.Add(this.progressBar_BIN);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Update_Process_BIN";
            this.Load += new System.EventHandler(this.Update_Process_BIN_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_time_left;
        private System.Windows.Forms.Label label_update_type;
        private System.Windows.Forms.Label label_percentage_symbol;
        private System.Windows.Forms.Label label_percent;
        private System.Windows.Forms.ProgressBar progressBar_BIN;
        private System.Windows.Forms.Label label_usb_cable;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer_unplug;
        private System.Windows.Forms.Timer timer_plug;
    }
}
