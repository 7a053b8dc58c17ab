namespace Easy_Power
{
    partial class Graph_50530_Efficiency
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph_50530_Efficiency));
            this.winChartViewer1 = new ChartDirector.WinChartViewer();
            this.timer_sas_efficiency = new System.Windows.Forms.Timer(this.components);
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
            // timer_sas_efficiency
            // 
            this.timer_sas_efficiency.Interval = 1000;
            this.timer_sas_efficiency.Tick += new System.EventHandler(this.timer_sas_efficiency_Tick);
            // 
            // Graph_50530_Efficiency
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.winChartViewer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Graph_50530_Efficiency";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Graph_50530_Efficiency_FormClosing);
            this.Load += new System.EventHandler(this.Graph_50530_Efficiency_Load);
            ((System.ComponentModel.ISupportInitialize)(this.winChartViewer1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ChartDirector.WinChartViewer winChartViewer1;
        private System.Windows.Forms.Timer timer_sas_efficiency;
    }
}
