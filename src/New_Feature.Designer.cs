namespace Easy_Power
{
    partial class New_Feature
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(New_Feature));
            this.textBox_new_feature = new System.Windows.Forms.TextBox();
            this.checkBox_no_show = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_new_feature
            // 
            resources.ApplyResources(this.textBox_new_feature, "textBox_new_feature");
            this.textBox_new_feature.Multiline = true;
            this.textBox_new_feature.Name = "textBox_new_feature";
            this.textBox_new_feature.ReadOnly = true;
            this.textBox_new_feature.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // checkBox_no_show
            // 
            resources.ApplyResources(this.checkBox_no_show, "checkBox_no_show");
            this.checkBox_no_show.Name = "checkBox_no_show";
            this.checkBox_no_show.UseVisualStyleBackColor = true;
            this.checkBox_no_show.CheckedChanged += new System.EventHandler(this.checkBox_no_show_CheckedChanged);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // New_Feature
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textBox_new_feature);
            this.Controls.Add(this.checkBox_no_show);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "New_Feature";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.New_Feature_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_new_feature;
        private System.Windows.Forms.CheckBox checkBox_no_show;
        private System.Windows.Forms.Button button_ok;
    }
}
