namespace Easy_Power
{
    partial class Calibration_Wait_10k
    {
        private System.Windows.Forms.Label label_wait_info;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration_Wait_10k));
            this.label_wait_info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_wait_info
            // 
            resources.ApplyResources(this.label_wait_info, "label_wait_info");
            this.label_wait_info.Name = "label_wait_info";
            // 
            // Calibration_Wait_10k
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_wait_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Calibration_Wait_10k";
            this.Load += new System.EventHandler(this.Calibration_Wait_10k_Load);
            this.ResumeLayout(false);
        }
    }
}
