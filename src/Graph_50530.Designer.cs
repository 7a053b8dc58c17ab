namespace Easy_Power
{
    partial class Graph_50530
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph_50530));
            this.winChartViewer1 = new ChartDirector.WinChartViewer();
            this.timer_day_ui_et_now = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.winChartViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // winChartViewer1
            // 
            this.winChartViewer1.HotSpotCursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.winChartViewer1, "winChartViewer1");
            this.winChartViewer1.MouseUsage = ChartDirector.WinChartMouseUsage.ScrollOnDrag;
            this.winChartViewer1.MouseWheelZoomRatio = 1.1D;
            this.winChartViewer1.Name = "winChartViewer1";
            this.winChartViewer1.ScrollDirection = ChartDirector.WinChartDirection.HorizontalVertical;
            this.winChartViewer1.TabStop = false;
            this.winChartViewer1.ZoomDirection = ChartDirector.WinChartDirection.HorizontalVertical;
            // 
            // timer_day_ui_et_now
            // 
            this.timer_day_ui_et_now.Interval = 1000;
            this.timer_day_ui_et_now.Tick += new System.EventHandler(this.timer_day_ui_et_now_Tick);
            // 
            // Graph_50530
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.winChartViewer1);
            this.MaximizeBox = false;
            this.Name = "Graph_50530";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_50530_FormClosing);
            this.Load += new System.EventHandler(this.Graph_50530_Load);
            ((System.ComponentModel.ISupportInitialize)(this.winChartViewer1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
