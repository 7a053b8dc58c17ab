using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Power
{
    /// <summary>
    /// XY chart window of the function generator "show graph" buttons: the waveform of a list of
    /// sequence steps, a 4096 point table (XY, PV, FC, Sandia), a simulated day, the PV record or
    /// an MPPT curve. The mouse wheel zooms the X axis, the scroll bar moves the shown part, a
    /// double click shows all again.
    /// </summary>
    public partial class FrmXYZoomScroll : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox_chart;
        private HScrollBar hScrollBar_x;

        /// <summary>One curve of the chart.</summary>
        private class ChartSeries
        {
            public string name;
            public Color color;
            public List<PointF> points = new List<PointF>();
        }

        private readonly List<ChartSeries> chart_series = new List<ChartSeries>();
        private string x_axis_title = "";
        private string y_axis_title = "";
        private int device_index = 0;

        private float x_full_min = 0;
        private float x_full_max = 1;
        private float x_view_min = 0;
        private float x_view_max = 1;

        /// <summary>Points drawn per sine period and at most per chart.</summary>
        private const int POINTS_PER_PERIOD = 40;
        private const int MAX_POINTS = 20000;

        private static readonly Color[] series_colors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange };

        private void InitializeComponent()
        {
            this.pictureBox_chart = new System.Windows.Forms.PictureBox();
            this.hScrollBar_x = new System.Windows.Forms.HScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_chart)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_chart
            // 
            this.pictureBox_chart.BackColor = System.Drawing.Color.White;
            this.pictureBox_chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_chart.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_chart.Name = "pictureBox_chart";
            this.pictureBox_chart.Size = new System.Drawing.Size(784, 444);
            this.pictureBox_chart.TabStop = false;
            this.pictureBox_chart.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_chart_Paint);
            this.pictureBox_chart.MouseEnter += new System.EventHandler(this.pictureBox_chart_MouseEnter);
            this.pictureBox_chart.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictureBox_chart_MouseWheel);
            this.pictureBox_chart.DoubleClick += new System.EventHandler(this.pictureBox_chart_DoubleClick);
            this.pictureBox_chart.Resize += new System.EventHandler(this.pictureBox_chart_Resize);
            // 
            // hScrollBar_x
            // 
            this.hScrollBar_x.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar_x.Location = new System.Drawing.Point(0, 444);
            this.hScrollBar_x.Maximum = 1000;
            this.hScrollBar_x.LargeChange = 1000;
            this.hScrollBar_x.Name = "hScrollBar_x";
            this.hScrollBar_x.Size = new System.Drawing.Size(784, 17);
            this.hScrollBar_x.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_x_Scroll);
            // 
            // FrmXYZoomScroll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.pictureBox_chart);
            this.Controls.Add(this.hScrollBar_x);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FrmXYZoomScroll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Power Control";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_chart)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private FrmXYZoomScroll(int index, string title)
        {
            InitializeComponent();
            device_index = index;
            if (!string.IsNullOrEmpty(title))
                this.Text = "Power Control - " + title;
        }

        /// <summary>
        /// Waveform of sequence steps (time in ms). Steps with a U/I/P set (simple sequence) are
        /// drawn as three step curves, all others as offset + amplitude * sin, with amplitude,
        /// offset and frequency going linearly from start to end of the step.
        /// </summary>
        public FrmXYZoomScroll(int index, bool mode_u, List<FgArbitraryGraphPara> steps, string title)
            : this(index, title)
        {
            x_axis_title = "t (ms)";
            bool sequence = steps.Exists(s => (s.sequence_u != 0) || (s.sequence_i != 0) || (s.sequence_p != 0));
            if (sequence)
            {
                y_axis_title = "U (V) / I (A) / P (W)";
                ChartSeries u = add_series("U"), i = add_series("I"), p = add_series("P");
                double t = 0;
                foreach (FgArbitraryGraphPara s in steps)
                {
                    add_step(u, t, s.time, s.sequence_u);
                    add_step(i, t, s.time, s.sequence_i);
                    add_step(p, t, s.time, s.sequence_p);
                    t += s.time;
                }
            }
            else
            {
                y_axis_title = mode_u ? "U (V)" : "I (A)";
                ChartSeries w = add_series(mode_u ? "U" : "I");

                double periods = 0;
                foreach (FgArbitraryGraphPara s in steps)
                    periods += Math.Max(s.startFrequency, s.endFrequency) * s.time / 1000.0;
                // Fewer points per period when the whole chart would pass MAX_POINTS.
                double points_per_period = Math.Max(4, Math.Min(POINTS_PER_PERIOD, MAX_POINTS / Math.Max(periods, 1)));

                double t0 = 0;
                foreach (FgArbitraryGraphPara s in steps)
                {
                    int n = (int)Math.Ceiling(Math.Max(s.startFrequency, s.endFrequency) * s.time / 1000.0 * points_per_period);
                    n = Math.Max(2, Math.Min(n, MAX_POINTS));
                    double phi = s.phase * Math.PI / 180.0;
                    double t_prev = 0;
                    for (int k = 0; k <= n; k++)
                    {
                        double t = s.time * k / n;
                        double r = (s.time > 0) ? t / s.time : 0;
                        double f = s.startFrequency + (s.endFrequency - s.startFrequency) * r;
                        phi += 2 * Math.PI * f * (t - t_prev) / 1000.0;
                        t_prev = t;
                        double amplitude = s.startAmplitude + (s.endAmplitude - s.startAmplitude) * r;
                        double offset = s.startOffset + (s.endOffset - s.startOffset) * r;
                        w.points.Add(new PointF((float)(t0 + t), (float)(offset + amplitude * Math.Sin(phi))));
                    }
                    t0 += s.time;
                }
            }
            init_view();
        }

        public FrmXYZoomScroll(int index, bool mode, float[] data)
            : this(index, mode, Array.ConvertAll(data, v => (double)v), false)
        {
        }

        public FrmXYZoomScroll(int index, bool mode, float[] data, bool psb)
            : this(index, mode, Array.ConvertAll(data, v => (double)v), psb)
        {
        }

        public FrmXYZoomScroll(int index, bool mode, double[] data)
            : this(index, mode, data, false)
        {
        }

        /// <summary>
        /// A 4096 point table: point k lies at k * 1.25 * nominal / 4096 of the input. mode true
        /// is a voltage over current table (FC, XY U(I)), false a current over voltage table (PV,
        /// Sandia, XY I(U)); psb devices always use current over voltage.
        /// </summary>
        public FrmXYZoomScroll(int index, bool mode, double[] data, bool psb)
            : this(index, "")
        {
            bool x_is_current = mode && !psb;
            x_axis_title = x_is_current ? "I (A)" : "U (V)";
            y_axis_title = x_is_current ? "U (V)" : "I (A)";
            ChartSeries s = add_series(x_is_current ? "U(I)" : "I(U)");

            float nominal = 0;
            try
            {
                nominal = x_is_current ? GlobalVar.mDeviceInfo.getNominalCurrent(index) : GlobalVar.mDeviceInfo.getNominalVoltage(index);
            }
            catch
            {
                Debug.WriteLine("### FrmXYZoomScroll ### nominal value exception!");
            }
            double step = (nominal > 0) ? nominal * 1.25 / data.Length : 1;
            for (int k = 0; k < data.Length; k++)
                s.points.Add(new PointF((float)(k * step), (float)data[k]));
            init_view();
        }

        /// <summary>Simulated day, U and I over time (point times in ms).</summary>
        public FrmXYZoomScroll(int index, FgSimulationDayUi[] data, uint size, bool multi)
            : this(index, "EN 50530")
        {
            ChartSeries u = add_series("U (V)"), i = add_series("I (A)");
            double t = 0;
            for (int k = 0; (k < size) && (k < data.Length) && (data[k] != null); k++)
            {
                u.points.Add(new PointF((float)(t / 1000), data[k].u));
                i.points.Add(new PointF((float)(t / 1000), data[k].i));
                t += data[k].time;
            }
            x_axis_title = "t (s)";
            y_axis_title = "U (V) / I (A)";
            init_view();
        }

        /// <summary>Simulated day, irradiance E and temperature T over time.</summary>
        public FrmXYZoomScroll(int index, FgSimulationDayEt[] data, uint size, bool multi)
            : this(index, "EN 50530")
        {
            ChartSeries e = add_series("E (W/m2)"), temp = add_series("T (°C)");
            double t = 0;
            for (int k = 0; (k < size) && (k < data.Length) && (data[k] != null); k++)
            {
                e.points.Add(new PointF((float)(t / 1000), data[k].e));
                temp.points.Add(new PointF((float)(t / 1000), data[k].t));
                t += data[k].time;
            }
            x_axis_title = "t (s)";
            y_axis_title = "E (W/m2) / T (°C)";
            init_view();
        }

        /// <summary>Simulated day, U and P over time.</summary>
        public FrmXYZoomScroll(int index, FgSimulationDayUp[] data, uint size, bool multi)
            : this(index, "EN 50530")
        {
            ChartSeries u = add_series("U (V)"), p = add_series("P (W)");
            double t = 0;
            for (int k = 0; (k < size) && (k < data.Length) && (data[k] != null); k++)
            {
                u.points.Add(new PointF((float)(t / 1000), data[k].u));
                p.points.Add(new PointF((float)(t / 1000), data[k].p));
                t += data[k].time;
            }
            x_axis_title = "t (s)";
            y_axis_title = "U (V) / P (W)";
            init_view();
        }

        /// <summary>PV record: actual and MPP values of each record.</summary>
        public FrmXYZoomScroll(int index, FGPvRecordData[] data, uint count)
            : this(index, "PV record")
        {
            ChartSeries u = add_series("U (V)"), i = add_series("I (A)"), p = add_series("P (W)"), p_mpp = add_series("Pmpp (W)");
            for (int k = 0; (data != null) && (k < count) && (k < data.Length); k++)
            {
                if (data[k] == null) break;
                u.points.Add(new PointF(k, data[k].U_ist));
                i.points.Add(new PointF(k, data[k].I_ist));
                p.points.Add(new PointF(k, data[k].P_ist));
                p_mpp.points.Add(new PointF(k, data[k].P_mpp));
            }
            x_axis_title = "Record";
            y_axis_title = "U (V) / I (A) / P (W)";
            init_view();
        }

        /// <summary>MPPT user curve result: I and P over U.</summary>
        public FrmXYZoomScroll(int index, float[] u, float[] i, float[] p)
            : this(index, "MPPT")
        {
            ChartSeries si = add_series("I (A)"), sp = add_series("P (W)");
            for (int k = 0; (k < u.Length) && (k < i.Length) && (k < p.Length); k++)
            {
                si.points.Add(new PointF(u[k], i[k]));
                sp.points.Add(new PointF(u[k], p[k]));
            }
            si.points.Sort((a, b) => a.X.CompareTo(b.X));
            sp.points.Sort((a, b) => a.X.CompareTo(b.X));
            x_axis_title = "U (V)";
            y_axis_title = "I (A) / P (W)";
            init_view();
        }

        private ChartSeries add_series(string name)
        {
            ChartSeries s = new ChartSeries { name = name, color = series_colors[chart_series.Count % series_colors.Length] };
            chart_series.Add(s);
            return s;
        }

        private static void add_step(ChartSeries s, double t, double time, double value)
        {
            s.points.Add(new PointF((float)t, (float)value));
            s.points.Add(new PointF((float)(t + time), (float)value));
        }

        private void init_view()
        {
            bool first = true;
            foreach (ChartSeries s in chart_series)
                foreach (PointF pt in s.points)
                {
                    if (first || pt.X < x_full_min) x_full_min = pt.X;
                    if (first || pt.X > x_full_max) x_full_max = pt.X;
                    first = false;
                }
            if (x_full_max <= x_full_min) x_full_max = x_full_min + 1;
            x_view_min = x_full_min;
            x_view_max = x_full_max;
            update_scroll_bar();
        }

        private void update_scroll_bar()
        {
            float full = x_full_max - x_full_min;
            int large = Math.Max(1, (int)(1000 * (x_view_max - x_view_min) / full));
            hScrollBar_x.LargeChange = Math.Min(1000, large);
            hScrollBar_x.Value = Math.Max(0, Math.Min(1000 - hScrollBar_x.LargeChange + 1, (int)(1000 * (x_view_min - x_full_min) / full)));
            pictureBox_chart.Invalidate();
        }

        private void hScrollBar_x_Scroll(object sender, ScrollEventArgs e)
        {
            float width = x_view_max - x_view_min;
            x_view_min = x_full_min + (x_full_max - x_full_min) * e.NewValue / 1000f;
            x_view_max = x_view_min + width;
            if (x_view_max > x_full_max)
            {
                x_view_max = x_full_max;
                x_view_min = x_full_max - width;
            }
            pictureBox_chart.Invalidate();
        }

        private void pictureBox_chart_MouseEnter(object sender, EventArgs e)
        {
            // The wheel goes to the control with focus.
            pictureBox_chart.Focus();
        }

        /// <summary>Zooms the X axis around the mouse position, a wheel notch by 1.25.</summary>
        private void pictureBox_chart_MouseWheel(object sender, MouseEventArgs e)
        {
            Rectangle area = plot_area();
            if (area.Width <= 0) return;

            float factor = (e.Delta > 0) ? 0.8f : 1.25f;
            float ratio = Math.Max(0, Math.Min(1, (float)(e.X - area.Left) / area.Width));
            float x_mouse = x_view_min + (x_view_max - x_view_min) * ratio;
            float width = Math.Min(x_full_max - x_full_min, Math.Max((x_full_max - x_full_min) / 10000f, (x_view_max - x_view_min) * factor));

            x_view_min = Math.Max(x_full_min, x_mouse - width * ratio);
            x_view_max = Math.Min(x_full_max, x_view_min + width);
            x_view_min = x_view_max - width;
            update_scroll_bar();
        }

        private void pictureBox_chart_DoubleClick(object sender, EventArgs e)
        {
            x_view_min = x_full_min;
            x_view_max = x_full_max;
            update_scroll_bar();
        }

        private void pictureBox_chart_Resize(object sender, EventArgs e)
        {
            pictureBox_chart.Invalidate();
        }

        private Rectangle plot_area()
        {
            return new Rectangle(70, 40, pictureBox_chart.ClientSize.Width - 90, pictureBox_chart.ClientSize.Height - 80);
        }

        private void pictureBox_chart_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                Rectangle area = plot_area();
                if (area.Width < 10 || area.Height < 10) return;

                // Y range of the points shown.
                float y_min = float.MaxValue, y_max = float.MinValue;
                foreach (ChartSeries s in chart_series)
                    foreach (PointF pt in s.points)
                        if (pt.X >= x_view_min && pt.X <= x_view_max)
                        {
                            y_min = Math.Min(y_min, pt.Y);
                            y_max = Math.Max(y_max, pt.Y);
                        }
                if (y_min > y_max) { y_min = 0; y_max = 1; }
                float margin = (y_max - y_min) * 0.05f;
                if (margin == 0) margin = Math.Max(Math.Abs(y_max) * 0.05f, 0.5f);
                y_min -= margin;
                y_max += margin;

                using (Font font = new Font("Calibri", 9f))
                using (Pen grid = new Pen(Color.LightGray))
                {
                    g.DrawRectangle(Pens.Black, area);
                    for (int k = 0; k <= 5; k++)
                    {
                        int x = area.Left + area.Width * k / 5;
                        int y = area.Bottom - area.Height * k / 5;
                        g.DrawLine(grid, x, area.Top, x, area.Bottom);
                        g.DrawLine(grid, area.Left, y, area.Right, y);
                        string x_text = (x_view_min + (x_view_max - x_view_min) * k / 5).ToString("G4");
                        string y_text = (y_min + (y_max - y_min) * k / 5).ToString("G4");
                        g.DrawString(x_text, font, Brushes.Black, x - g.MeasureString(x_text, font).Width / 2, area.Bottom + 4);
                        g.DrawString(y_text, font, Brushes.Black, area.Left - g.MeasureString(y_text, font).Width - 4, y - 7);
                    }
                    g.DrawString(x_axis_title, font, Brushes.Black, area.Right - g.MeasureString(x_axis_title, font).Width, area.Bottom + 20);
                    g.DrawString(y_axis_title, font, Brushes.Black, 4, 4);

                    float legend_x = area.Left + 200;
                    foreach (ChartSeries s in chart_series)
                    {
                        using (Brush b = new SolidBrush(s.color))
                            g.DrawString(s.name, font, b, legend_x, 20);
                        legend_x += g.MeasureString(s.name, font).Width + 20;
                    }

                    g.SetClip(area);
                    foreach (ChartSeries s in chart_series)
                    {
                        List<PointF> shown = new List<PointF>();
                        for (int k = 0; k < s.points.Count; k++)
                        {
                            PointF pt = s.points[k];
                            // One point beyond each edge keeps the line running to the border.
                            bool inside = (pt.X >= x_view_min && pt.X <= x_view_max)
                                || (k + 1 < s.points.Count && s.points[k + 1].X >= x_view_min && pt.X < x_view_min)
                                || (k > 0 && s.points[k - 1].X <= x_view_max && pt.X > x_view_max);
                            if (!inside) continue;
                            shown.Add(new PointF(area.Left + area.Width * (pt.X - x_view_min) / (x_view_max - x_view_min),
                                                 area.Bottom - area.Height * (pt.Y - y_min) / (y_max - y_min)));
                        }
                        using (Pen pen = new Pen(s.color, 1.5f))
                        {
                            if (shown.Count > 1)
                                g.DrawLines(pen, shown.ToArray());
                        }
                    }
                    g.ResetClip();
                }
            }
            catch
            {
                Debug.WriteLine("### FrmXYZoomScroll ### pictureBox_chart_Paint() exception!");
            }
        }
    }
}
