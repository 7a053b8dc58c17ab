namespace Easy_Power
{
    partial class Update_Continue_1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update_Continue_1));
            this.label_info = new System.Windows.Forms.Label();
            this.label_sec_left = new System.Windows.Forms.Label();
            this.button_continue = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.timer_cancel = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_info
            // 
            resources.ApplyResources(this.label_info, "label_info");
            this.label_info.Name = "label_info";
            // 
            // label_sec_left
            // 
            resources.ApplyResources(this.label_sec_left, "label_sec_left");
            this.label_sec_left.Name = "label_sec_left";
            // 
            // button_continue
            // 
            resources.ApplyResources(this.button_continue, "button_continue");
            this.button_continue.Name = "button_continue";
            this.button_continue.UseVisualStyleBackColor = true;
            this.button_continue.Click += new System.EventHandler(this.button_continue_Click);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // timer_cancel
            // 
            this.timer_cancel.Enabled = true;
            this.timer_cancel.Interval = 1000;
            this.timer_cancel.Tick += new System.EventHandler(this.timer_cancel_Tick);
            // 
            // Update_Continue_1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_continue);
            this.Controls.Add(this.label_sec_left);
            this.Controls.Add(this.label_info);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Update_Continue_1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Update_Continue_1_FormClosing);
            this.Load += new System.EventHandler(this.Update_Continue_1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.Label label_sec_left;
        private System.Windows.Forms.Button button_continue;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Timer timer_cancel;
    }
}
