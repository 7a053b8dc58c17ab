namespace Easy_Power
{
    partial class FunctionGen_Loading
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionGen_Loading));
            this.label_running = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label_loading = new System.Windows.Forms.Label();
            this.label_total = new System.Windows.Forms.Label();
            this.label_current = new System.Windows.Forms.Label();
            this.label_total_value = new System.Windows.Forms.Label();
            this.label_current_value = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_running
            // 
            resources.ApplyResources(this.label_running, "label_running");
            this.label_running.Name = "label_running";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label_loading
            // 
            resources.ApplyResources(this.label_loading, "label_loading");
            this.label_loading.Name = "label_loading";
            // 
            // label_total
            // 
            resources.ApplyResources(this.label_total, "label_total");
            this.label_total.Name = "label_total";
            // 
            // label_current
            // 
            resources.ApplyResources(this.label_current, "label_current");
            this.label_current.Name = "label_current";
            // 
            // label_total_value
            // 
            resources.ApplyResources(this.label_total_value, "label_total_value");
            this.label_total_value.Name = "label_total_value";
            // 
            // label_current_value
            // 
            resources.ApplyResources(this.label_current_value, "label_current_value");
            this.label_current_value.Name = "label_current_value";
            // 
            // FunctionGen_Loading
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_current_value);
            this.Controls.Add(this.label_total_value);
            this.Controls.Add(this.label_current);
            this.Controls.Add(this.label_total);
            this.Controls.Add(this.label_loading);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.label_running);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FunctionGen_Loading";
            this.Load += new System.EventHandler(this.FunctionGen_Loading_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_running;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label_loading;
        private System.Windows.Forms.Label label_total;
        private System.Windows.Forms.Label label_current;
        private System.Windows.Forms.Label label_total_value;
        private System.Windows.Forms.Label label_current_value;
    }
}
