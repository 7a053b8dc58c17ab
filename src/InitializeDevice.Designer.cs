namespace Easy_Power
{
    partial class InitializeDevice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitializeDevice));
            this.label_search = new System.Windows.Forms.Label();
            this.label_dot = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_search
            // 
            resources.ApplyResources(this.label_search, "label_search");
            this.label_search.ForeColor = System.Drawing.SystemColors.Window;
            this.label_search.Name = "label_search";
            // 
            // label_dot
            // 
            resources.ApplyResources(this.label_dot, "label_dot");
            this.label_dot.BackColor = System.Drawing.Color.Transparent;
            this.label_dot.ForeColor = System.Drawing.SystemColors.Window;
            this.label_dot.Name = "label_dot";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // InitializeDevice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_dot);
            this.Controls.Add(this.label_search);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "InitializeDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.InitializeDevice_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_search;
        private System.Windows.Forms.Label label_dot;
        private System.Windows.Forms.Timer timer1;
    }
}
