namespace Easy_Power
{
    partial class FunctionGen_Index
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionGen_Index));
            this.label_index = new System.Windows.Forms.Label();
            this.button_din_en_50530_simulation_show = new System.Windows.Forms.Button();
            this.label_index_value = new System.Windows.Forms.Label();
            this.timer_index = new System.Windows.Forms.Timer(this.components);
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_index
            // 
            resources.ApplyResources(this.label_index, "label_index");
            this.label_index.Name = "label_index";
            // 
            // button_din_en_50530_simulation_show
            // 
            resources.ApplyResources(this.button_din_en_50530_simulation_show, "button_din_en_50530_simulation_show");
            this.button_din_en_50530_simulation_show.Name = "button_din_en_50530_simulation_show";
            this.button_din_en_50530_simulation_show.UseVisualStyleBackColor = true;
            this.button_din_en_50530_simulation_show.Click += new System.EventHandler(this.button_din_en_50530_simulation_show_Click);
            // 
            // label_index_value
            // 
            resources.ApplyResources(this.label_index_value, "label_index_value");
            this.label_index_value.Name = "label_index_value";
            // 
            // timer_index
            // 
            this.timer_index.Enabled = true;
            this.timer_index.Interval = 500;
            this.timer_index.Tick += new System.EventHandler(this.timer_index_Tick);
            // 
            // button_close
            // 
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.Name = "button_close";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // FunctionGen_Index
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_index_value);
            this.Controls.Add(this.button_din_en_50530_simulation_show);
            this.Controls.Add(this.label_index);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionGen_Index";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FunctionGen_Index_FormClosing);
            this.Load += new System.EventHandler(this.FunctionGen_Index_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_index;
        private System.Windows.Forms.Button button_din_en_50530_simulation_show;
        private System.Windows.Forms.Label label_index_value;
        private System.Windows.Forms.Timer timer_index;
        private System.Windows.Forms.Button button_close;
    }
}
