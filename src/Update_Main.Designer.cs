namespace Easy_Power
{
    partial class Update_Main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update_Main));
            this.label_device = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label_file = new System.Windows.Forms.Label();
            this.textBox_file = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.label_info = new System.Windows.Forms.Label();
            this.button_update = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.openFileDialog_upd = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label_device
            // 
            resources.ApplyResources(this.label_device, "label_device");
            this.label_device.Name = "label_device";
            // 
            // label_version
            // 
            resources.ApplyResources(this.label_version, "label_version");
            this.label_version.Name = "label_version";
            // 
            // label_file
            // 
            resources.ApplyResources(this.label_file, "label_file");
            this.label_file.Name = "label_file";
            // 
            // textBox_file
            // 
            resources.ApplyResources(this.textBox_file, "textBox_file");
            this.textBox_file.Name = "textBox_file";
            this.textBox_file.ReadOnly = true;
            // 
            // button_browse
            // 
            resources.ApplyResources(this.button_browse, "button_browse");
            this.button_browse.Name = "button_browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // label_info
            // 
            resources.ApplyResources(this.label_info, "label_info");
            this.label_info.Name = "label_info";
            // 
            // button_update
            // 
            resources.ApplyResources(this.button_update, "button_update");
            this.button_update.Name = "button_update";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_close
            // 
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.Name = "button_close";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // openFileDialog_upd
            // 
            this.openFileDialog_upd.Filter = "Update file (*.upd)|*.upd";
            // 
            // Update_Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_device);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_file);
            this.Controls.Add(this.textBox_file);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Update_Main";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Update_Main_FormClosing);
            this.Load += new System.EventHandler(this.Update_Main_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_device;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_file;
        private System.Windows.Forms.TextBox textBox_file;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.OpenFileDialog openFileDialog_upd;
    }
}
