namespace Easy_Power
{
    partial class Settings_Master_Init
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings_Master_Init));
            this.label_search = new System.Windows.Forms.Label();
            this.Dots = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_search
            // 
            resources.ApplyResources(this.label_search, "label_search");
            this.label_search.ForeColor = System.Drawing.Color.Black;
            this.label_search.Name = "label_search";
            // 
            // Dots
            // 
            resources.ApplyResources(this.Dots, "Dots");
            this.Dots.ForeColor = System.Drawing.Color.Black;
            this.Dots.Name = "Dots";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Settings_Master_Init
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_search);
            this.Controls.Add(this.Dots);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings_Master_Init";
            this.Load += new System.EventHandler(this.Settings_Master_Init_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_search;
        private System.Windows.Forms.Label Dots;
        private System.Windows.Forms.Timer timer1;
    }
}
