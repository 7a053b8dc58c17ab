using System.Windows.Forms;

namespace Easy_Power
{
    public partial class Calibration_Wait
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration_Wait));
            this.label_please_wait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_please_wait
            // 
            resources.ApplyResources(this.label_please_wait, "label_please_wait");
            this.label_please_wait.Name = "label_please_wait";
            // 
            // Calibration_Wait
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_please_wait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Calibration_Wait";
            this.Load += new System.EventHandler(this.Calibration_Wait_Load);
            this.ResumeLayout(false);
        }

        private Label label_please_wait;
    }

    public partial class Calibration_Warning
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration_Warning));
            this.label_warning = new System.Windows.Forms.Label();
            this.checkBox_do_not_show = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_set_to_max = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_warning
            // 
            resources.ApplyResources(this.label_warning, "label_warning");
            this.label_warning.Name = "label_warning";
            // 
            // checkBox_do_not_show
            // 
            resources.ApplyResources(this.checkBox_do_not_show, "checkBox_do_not_show");
            this.checkBox_do_not_show.Name = "checkBox_do_not_show";
            this.checkBox_do_not_show.UseVisualStyleBackColor = true;
            this.checkBox_do_not_show.CheckedChanged += new System.EventHandler(this.checkBox_do_not_show_CheckedChanged);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label_set_to_max
            // 
            resources.ApplyResources(this.label_set_to_max, "label_set_to_max");
            this.label_set_to_max.Name = "label_set_to_max";
            // 
            // Calibration_Warning
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_set_to_max);
            this.Controls.Add(this.label_warning);
            this.Controls.Add(this.checkBox_do_not_show);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Calibration_Warning";
            this.Load += new System.EventHandler(this.Calibration_Warning_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label_warning;
        private CheckBox checkBox_do_not_show;
        private Button button_ok;
        private Label label_set_to_max;
    }
}
