namespace Easy_Power
{
    partial class Update_Again_Wait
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update_Again_Wait));
            this.label_please_wait = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_please_wait
            // 
            resources.ApplyResources(this.label_please_wait, "label_please_wait");
            this.label_please_wait.Name = "label_please_wait";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Update_Again_Wait
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_please_wait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Update_Again_Wait";
            this.Load += new System.EventHandler(this.Update_Again_Wait_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_please_wait;
        private System.Windows.Forms.Timer timer1;
    }
}
