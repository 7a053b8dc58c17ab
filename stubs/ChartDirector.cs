// Stand-in for the ChartDirector charting library (namespace ChartDirector): only the members the program calls.
// A plain renderer: charts keep the data, scales and layers they are given so the program can read them back
// (track line, nearest x value, coordinates); the image a chart makes is a blank picture of the chart's size.
// WinChartViewer keeps the viewport (full ranges, visible part) and raises its events like the library does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ChartDirector
{
    public enum WinChartDirection { Horizontal, HorizontalVertical }

    public enum WinChartMouseUsage { ScrollOnDrag, ZoomIn, ZoomOut }

    public class WinViewPortEventArgs : EventArgs
    {
        public WinViewPortEventArgs(bool needUpdateChart, bool needUpdateImageMap)
        {
            NeedUpdateChart = needUpdateChart;
            NeedUpdateImageMap = needUpdateImageMap;
        }
        public bool NeedUpdateChart { get; private set; }
        public bool NeedUpdateImageMap { get; private set; }
    }

    public delegate void WinViewPortEventHandler(object sender, WinViewPortEventArgs e);

    public static class Chart
    {
        // colours are 0xAARRGGBB with AA = transparency (0 = opaque)
        public const int Transparent = unchecked((int)0xff000000);
        // alignments
        public const int Left = 4, Right = 6, TopRight = 9;
        // symbols
        public const int DiamondSymbol = 2;
        // viewport update types
        public const int KeepVisibleRange = 1, ScrollWithMax = 2;
        public const int Max = 3;

        public static readonly int[] defaultPalette = { 0xffffff, 0x000000, 0x000000, 0x808080, 0x808080, 0x808080, 0x808080, 0x808080,
            0xff3333, 0x33ff33, 0x6666ff, 0xffff00, 0xff66ff, 0x99ffff, 0xffcc33, 0xcccccc };
        public static readonly int[] whiteOnBlackPalette = { 0x000000, 0xffffff, 0xffffff, 0x808080, 0x808080, 0x808080, 0x808080, 0x808080,
            0xff0000, 0x00ff00, 0x0000ff, 0xffff00, 0xff00ff, 0x66ffff, 0xffcc33, 0xcccccc };

        private const int FilterAll = 1, FilterDay = 2, FilterMonth = 3, FilterYear = 4;
        private const int Cross2 = 0x500;

        public static int CColor(Color c) { return ((255 - c.A) << 24) | (c.R << 16) | (c.G << 8) | c.B; }
        public static int Cross2Shape() { return Cross2; }
        public static int AllPassFilter() { return FilterAll; }
        public static int StartOfDayFilter() { return FilterDay; }
        public static int StartOfMonthFilter() { return FilterMonth; }
        public static int StartOfYearFilter() { return FilterYear; }

        // chart time: seconds since 0001-01-01 00:00:00 (a double holds it to about 10 microseconds,
        // so it is read back to the nearest 100 microseconds)
        public static DateTime NTime(double t)
        {
            long ticks = (long)Math.Round(t * 10000) * 1000;
            if (ticks < DateTime.MinValue.Ticks) ticks = DateTime.MinValue.Ticks;
            if (ticks > DateTime.MaxValue.Ticks) ticks = DateTime.MaxValue.Ticks;
            return new DateTime(ticks);
        }
        internal static double CTime(DateTime d) { return (double)d.Ticks / TimeSpan.TicksPerSecond; }

        public static Array arraySlice(Array a, int start, int len)
        {
            if (a == null) return null;
            start = Math.Max(0, Math.Min(start, a.Length));
            len = Math.Max(0, Math.Min(len, a.Length - start));
            Array r = Array.CreateInstance(a.GetType().GetElementType(), len);
            Array.Copy(a, start, r, 0, len);
            return r;
        }

        // position of v in the sorted range a[start..end), fractional between two entries
        public static double bSearch2(DateTime[] a, int start, int end, DateTime v)
        {
            if (a == null || end <= start) return start;
            if (v <= a[start]) return start;
            if (v >= a[end - 1]) return end - 1;
            int lo = start, hi = end - 1;
            while (hi - lo > 1)
            {
                int mid = (lo + hi) / 2;
                if (a[mid] <= v) lo = mid; else hi = mid;
            }
            double span = (a[hi] - a[lo]).Ticks;
            return span <= 0 ? lo : lo + (v - a[lo]).Ticks / span;
        }

        public static void setLicenseCode(string code) { }

        // {value}, {value|N} (N decimals), {value|PN} (N significant digits), {value|<date format>}
        internal static string format(double v, string fmt)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < fmt.Length)
            {
                int open = fmt.IndexOf("{value", i, StringComparison.Ordinal);
                if (open < 0) { sb.Append(fmt.Substring(i)); break; }
                int close = fmt.IndexOf('}', open);
                if (close < 0) { sb.Append(fmt.Substring(i)); break; }
                sb.Append(fmt, i, open - i);
                string inner = fmt.Substring(open + 6, close - open - 6);
                sb.Append(inner.StartsWith("|") ? formatOne(v, inner.Substring(1)) : v.ToString());
                i = close + 1;
            }
            return sb.ToString();
        }

        private static string formatOne(double v, string f)
        {
            int n;
            if (int.TryParse(f, out n)) return v.ToString("F" + n);
            if (f.Length > 1 && f[0] == 'P' && int.TryParse(f.Substring(1), out n))
            {
                if (v == 0 || n <= 0) return v.ToString("0");
                int digits = n - 1 - (int)Math.Floor(Math.Log10(Math.Abs(v)));
                return Math.Round(v, Math.Max(0, Math.Min(15, digits))).ToString("F" + Math.Max(0, Math.Min(15, digits)));
            }
            return formatDate(NTime(v), f);
        }

        private static readonly string[] months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        internal static string formatDate(DateTime d, string f)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < f.Length;)
            {
                int n = 1;
                while (i + n < f.Length && f[i + n] == f[i]) n++;
                string tok = f.Substring(i, n);
                switch (tok)
                {
                    case "yyyy": sb.Append(d.Year.ToString("0000")); break;
                    case "yy": sb.Append((d.Year % 100).ToString("00")); break;
                    case "mmm": sb.Append(months[d.Month - 1]); break;
                    case "mm": sb.Append(d.Month.ToString("00")); break;
                    case "m": sb.Append(d.Month); break;
                    case "dd": sb.Append(d.Day.ToString("00")); break;
                    case "d": sb.Append(d.Day); break;
                    case "hh": sb.Append(d.Hour.ToString("00")); break;
                    case "h": sb.Append(d.Hour); break;
                    case "nn": sb.Append(d.Minute.ToString("00")); break;
                    case "ss": sb.Append(d.Second.ToString("00")); break;
                    case "f": case "ff": case "fff":
                        sb.Append(((d.Ticks % TimeSpan.TicksPerSecond) / (long)Math.Pow(10, 7 - n)).ToString(new string('0', n)));
                        break;
                    default: sb.Append(tok); break;
                }
                i += n;
            }
            return sb.ToString();
        }

        // a blank picture of the chart's size in its background colour
        internal static Bitmap blankImage(int width, int height, int bgColor)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(Color.FromArgb(255 - ((bgColor >> 24) & 0xff), (bgColor >> 16) & 0xff, (bgColor >> 8) & 0xff, bgColor & 0xff));
            return bmp;
        }
    }

    public class BaseChart
    {
        protected int width, height, bgColor;
        protected int[] palette = Chart.defaultPalette;

        public BaseChart(int width, int height, int bgColor)
        {
            this.width = width;
            this.height = height;
            this.bgColor = bgColor;
        }

        public int getWidth() { return width; }
        public int getHeight() { return height; }
        public void setColors(int[] colors) { if (colors != null) palette = colors; }
        public string formatValue(double v, string format) { return Chart.format(v, format); }

        // no hot spots: the stand-in draws no data points
        public string getHTMLImageMap(string url, string queryFormat, string extraAttr) { return ""; }

        internal Image makeImage() { return Chart.blankImage(width, height, bgColor); }

        // writes the chart in the format named by the file's extension
        public bool makeChart(string file)
        {
            try
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext == ".svg")
                {
                    File.WriteAllText(file, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"" + width + "\" height=\"" + height +
                        "\"><rect width=\"100%\" height=\"100%\" fill=\"#" + (bgColor & 0xffffff).ToString("x6") + "\"/></svg>");
                    return true;
                }
                if (ext == ".pdf")
                {
                    File.WriteAllBytes(file, blankPdf());
                    return true;
                }
                ImageFormat fmt = ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".gif" ? ImageFormat.Gif :
                    ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png;
                using (Image img = makeImage())
                    img.Save(file, fmt);
                return true;
            }
            catch
            {
                return false;
            }
        }

        // a one-page PDF of the chart's size
        private byte[] blankPdf()
        {
            string[] objs = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] >>" };
            StringBuilder sb = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objs.Length; i++)
            {
                offsets.Add(sb.Length);
                sb.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int xref = sb.Length;
            sb.Append("xref\n0 ").Append(objs.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) sb.Append(o.ToString("0000000000")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(objs.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }

    public class XYChart : BaseChart
    {
        private PlotArea plotArea;
        private readonly Axis x = new Axis(), y = new Axis(), y2 = new Axis();
        private readonly List<Axis> extraAxes = new List<Axis>();
        private readonly List<Layer> layers = new List<Layer>();

        public XYChart(int width, int height) : this(width, height, 0xffffff) { }
        public XYChart(int width, int height, int bgColor) : base(width, height, bgColor)
        {
            plotArea = new PlotArea(0, 0, width, height);
        }

        public PlotArea setPlotArea(int x, int y, int width, int height, int bgColor, int altBgColor, int edgeColor, int hGridColor, int vGridColor)
        {
            plotArea = new PlotArea(x, y, width, height);
            return plotArea;
        }
        public PlotArea getPlotArea() { return plotArea; }
        public void setClipping() { }

        public Axis xAxis() { return x; }
        public Axis yAxis() { return y; }
        public Axis yAxis2() { return y2; }
        public Axis addAxis(int alignment, int offset)
        {
            Axis a = new Axis();
            extraAxes.Add(a);
            return a;
        }

        private T add<T>(T layer) where T : Layer
        {
            layer.chart = this;
            layers.Add(layer);
            return layer;
        }
        public LineLayer addLineLayer(double[] data, int color, string name) { return add(new LineLayer(data, color, name)); }
        public SplineLayer addSplineLayer(double[] data, int color, string name) { return add(new SplineLayer(data, color, name)); }
        public ScatterLayer addScatterLayer(double[] xData, double[] yData, string name, int symbol, int symbolSize, int fillColor)
        {
            ScatterLayer l = add(new ScatterLayer(yData, fillColor, name));
            if (xData != null) l.setXData(xData);
            return l;
        }
        public LegendBox addLegend(int x, int y, bool vertical, string font, double fontSize) { return new LegendBox(); }

        public int getLayerCount() { return layers.Count; }
        public Layer getLayerByZ(int i) { return layers[i]; }

        // the x scale: the one set on the x axis, else the span of the layers' x values
        private void xRange(out double min, out double max)
        {
            if (x.hasScale) { min = x.min; max = x.max; return; }
            min = double.MaxValue; max = double.MinValue;
            foreach (Layer l in layers)
                for (int i = 0; i < l.count; i++) { double v = l.xAt(i); min = Math.Min(min, v); max = Math.Max(max, v); }
            if (min > max) { min = 0; max = 1; }
        }

        // the y scale of an axis: the one set on it, else the span of the data sets using it
        private void yRange(Axis a, out double min, out double max)
        {
            if (a.hasScale) { min = a.min; max = a.max; return; }
            min = double.MaxValue; max = double.MinValue;
            foreach (Layer l in layers)
                if ((l.yAxis ?? y) == a && l.data != null)
                    foreach (double v in l.data) { min = Math.Min(min, v); max = Math.Max(max, v); }
            if (min > max) { min = 0; max = 1; }
            if (min == max) { min -= 1; max += 1; }
        }

        public int getXCoor(double v)
        {
            double min, max;
            xRange(out min, out max);
            if (max == min) return plotArea.getLeftX();
            return (int)Math.Round(plotArea.getLeftX() + (v - min) / (max - min) * (plotArea.getRightX() - plotArea.getLeftX()));
        }

        public int getYCoor(double v, Axis a)
        {
            double min, max;
            yRange(a ?? y, out min, out max);
            return (int)Math.Round(plotArea.getBottomY() - (v - min) / (max - min) * (plotArea.getBottomY() - plotArea.getTopY()));
        }

        // the x value of the data point nearest to the pixel position
        public double getNearestXValue(double xCoor)
        {
            double best = 0, bestDist = double.MaxValue;
            foreach (Layer l in layers)
                for (int i = 0; i < l.count; i++)
                {
                    double v = l.xAt(i);
                    double dist = Math.Abs(getXCoor(v) - xCoor);
                    if (dist < bestDist) { bestDist = dist; best = v; }
                }
            return best;
        }

        public DrawArea initDynamicLayer() { return new DrawArea(); }
    }

    public class PlotArea
    {
        private readonly int left, top, right, bottom;
        internal PlotArea(int x, int y, int width, int height)
        {
            left = x; top = y; right = x + width; bottom = y + height;
        }
        public int getLeftX() { return left; }
        public int getRightX() { return right; }
        public int getTopY() { return top; }
        public int getBottomY() { return bottom; }
    }

    public class Axis
    {
        internal bool hasScale;
        internal double min, max;

        public void setTitle(string text) { }
        public void setTitle(string text, string font, double fontSize, int fontColor) { }
        public void setLabelStyle(string font, double fontSize) { }
        public void setLabelStyle(string font, double fontSize, int fontColor) { }
        public void setColors(int axisColor) { }
        public void setWidth(int width) { }
        public void setTickDensity(int majorTickSpacing) { }
        public void setTickDensity(int majorTickSpacing, int minorTickSpacing) { }
        public void setMinTickInc(double inc) { }
        public void setLabelFormat(string format) { }
        public void setFormatCondition(string condition) { }
        public void setFormatCondition(string condition, double operand) { }
        public void setMultiFormat(int filter1, string format1, int filter2, string format2) { }
        public void setMultiFormat2(int filter, string format) { }

        public void setLinearScale(double lowerLimit, double upperLimit, double majorTickInc)
        {
            setScale(lowerLimit, upperLimit);
        }
        public void setDateScale(DateTime lowerLimit, DateTime upperLimit)
        {
            setScale(Chart.CTime(lowerLimit), Chart.CTime(upperLimit));
        }
        internal void setScale(double lower, double upper)
        {
            hasScale = true;
            min = lower;
            max = upper;
        }

        public string getFormattedLabel(double v, string format) { return Chart.formatDate(Chart.NTime(v), format); }
    }

    public class DataSet
    {
        private readonly Layer layer;
        internal DataSet(Layer layer) { this.layer = layer; }
        public string getDataName() { return layer.name; }
        public int getDataColor() { return layer.color; }
        public double getValue(int i) { return layer.data != null && i >= 0 && i < layer.data.Length ? layer.data[i] : 0; }
        public double getPosition(int i) { return getValue(i); }
        public Axis getUseYAxis() { return layer.yAxis ?? layer.chart.yAxis(); }
    }

    public class Layer
    {
        internal XYChart chart;
        internal double[] data;
        internal double[] xData;
        internal int color;
        internal string name;
        internal Axis yAxis;
        private readonly DataSet dataSet;

        internal Layer(double[] data, int color, string name)
        {
            this.data = data;
            this.color = color;
            this.name = name;
            dataSet = new DataSet(this);
        }

        internal int count { get { return data == null ? 0 : data.Length; } }
        internal double xAt(int i) { return xData != null && i < xData.Length ? xData[i] : i; }

        public void setXData(DateTime[] x)
        {
            if (x == null) { xData = null; return; }
            xData = new double[x.Length];
            for (int i = 0; i < x.Length; i++) xData[i] = Chart.CTime(x[i]);
        }
        public void setXData(double[] x) { xData = x; }
        public void setLineWidth(int width) { }
        public void setFastLineMode() { }
        public void setUseYAxis(Axis a) { yAxis = a; }
        public void setUseYAxis2() { yAxis = chart.yAxis2(); }
        public int getDataSetCount() { return 1; }
        public DataSet getDataSetByZ(int i) { return dataSet; }

        // index of the data point at x value v (nearest one)
        public int getXIndexOf(double v)
        {
            int best = -1;
            double bestDist = double.MaxValue;
            for (int i = 0; i < count; i++)
            {
                double dist = Math.Abs(xAt(i) - v);
                if (dist < bestDist) { bestDist = dist; best = i; }
            }
            return best;
        }
    }

    public class LineLayer : Layer
    {
        internal LineLayer(double[] data, int color, string name) : base(data, color, name) { }
    }

    public class SplineLayer : LineLayer
    {
        internal SplineLayer(double[] data, int color, string name) : base(data, color, name) { }
    }

    public class ScatterLayer : LineLayer
    {
        internal ScatterLayer(double[] data, int color, string name) : base(data, color, name) { }
    }

    public class LegendBox
    {
        public void setAlignment(int alignment) { }
        public void setBackground(int color) { }
    }

    // the dynamic layer (track line and its labels) of a chart: nothing is drawn
    public class DrawArea
    {
        public void vline(int y1, int y2, int x, int color) { }
        public void circle(int cx, int cy, int rx, int ry, int edgeColor, int fillColor) { }
        public TTFText text(string str, string font, double fontSize) { return new TTFText(str, fontSize); }
    }

    public class TTFText
    {
        private readonly int width;
        internal TTFText(string str, double fontSize)
        {
            // the text without its <*...*> markup, at an average glyph width of 0.6 em
            string plain = System.Text.RegularExpressions.Regex.Replace(str ?? "", @"<\*.*?\*>", "");
            width = (int)Math.Ceiling(plain.Length * fontSize * 0.6);
        }
        public int getWidth() { return width; }
        public void draw(int x, int y, int color) { }
        public void draw(int x, int y, int color, int alignment) { }
    }

    public class ArrayMath
    {
        private readonly double[] a;
        public ArrayMath(double[] a) { this.a = a == null ? new double[0] : (double[])a.Clone(); }
        public ArrayMath abs()
        {
            for (int i = 0; i < a.Length; i++) a[i] = Math.Abs(a[i]);
            return this;
        }
        public double sum()
        {
            double s = 0;
            foreach (double v in a) s += v;
            return s;
        }
    }

    /// <summary>
    /// Shows a chart (as a blank picture of its size) and keeps the viewport: for each id the full range,
    /// and the visible part as a ratio (left/width for horizontal ids; vertical ids always show their full range).
    /// </summary>
    public class WinChartViewer : PictureBox
    {
        private BaseChart chart;
        private readonly Dictionary<string, double[]> fullRange = new Dictionary<string, double[]>();
        private readonly HashSet<string> vertical = new HashSet<string>();
        private double viewPortLeft = 0, viewPortWidth = 1;

        public event WinViewPortEventHandler ViewPortChanged;
        public event MouseEventHandler MouseMovePlotArea;

        public BaseChart Chart
        {
            get { return chart; }
            set
            {
                chart = value;
                updateDisplay();
            }
        }

        public double ViewPortLeft
        {
            get { return viewPortLeft; }
            set { viewPortLeft = Math.Max(0, Math.Min(1 - viewPortWidth, value)); }
        }
        public double ViewPortWidth
        {
            get { return viewPortWidth; }
            set
            {
                viewPortWidth = Math.Max(0, Math.Min(1, value));
                ViewPortLeft = viewPortLeft;
            }
        }

        public WinChartMouseUsage MouseUsage { get; set; }
        public WinChartDirection ScrollDirection { get; set; }
        public WinChartDirection ZoomDirection { get; set; }
        public double MouseWheelZoomRatio { get; set; } = 1;
        public double ZoomInWidthLimit { get; set; } = 0.01;
        public Cursor HotSpotCursor { get; set; }
        public string ImageMap { get; set; }
        public int AutoPopDelay { get; set; }
        public int InitialDelay { get; set; }
        public int ReshowDelay { get; set; }

        public int PlotAreaMouseX { get; private set; }
        public bool IsMouseOnPlotArea { get; private set; }
        public bool IsInMouseMoveEvent { get; private set; }
        public bool IsInViewPortChangedEvent { get; private set; }

        public void updateDisplay()
        {
            Image old = Image;
            Image = chart == null ? null : chart.makeImage();
            if (old != null) old.Dispose();
        }

        public void setFullRange(string id, double min, double max)
        {
            fullRange[id] = new double[] { min, max };
        }

        // the value at a position (0 = left, 1 = right of the full range) of the id's axis
        public double getValueAtViewPort(string id, double ratio)
        {
            double[] r;
            if (!fullRange.TryGetValue(id, out r)) return ratio;
            return r[0] + ratio * (r[1] - r[0]);
        }

        public bool updateFullRangeH(string id, DateTime start, DateTime end, int updateType)
        {
            return updateFullRange(id, ChartDirector.Chart.CTime(start), ChartDirector.Chart.CTime(end), updateType);
        }

        public bool updateFullRangeV(string id, double min, double max, int updateType)
        {
            vertical.Add(id);
            return updateFullRange(id, min, max, updateType);
        }

        // sets a new full range; the horizontal visible part keeps its length in data units and stays where it
        // was (KeepVisibleRange) or moves to the new end (ScrollWithMax). True when the range changed.
        private bool updateFullRange(string id, double min, double max, int updateType)
        {
            double[] old;
            if (!fullRange.TryGetValue(id, out old))
            {
                fullRange[id] = new double[] { min, max };
                return true;
            }
            if (old[0] == min && old[1] == max) return false;
            fullRange[id] = new double[] { min, max };
            if (vertical.Contains(id) || max <= min) return true;

            double oldSpan = old[1] - old[0];
            double visibleStart = old[0] + viewPortLeft * oldSpan;
            double visibleLength = viewPortWidth * oldSpan;
            double newWidth = Math.Min(1, visibleLength / (max - min));
            double newLeft = updateType == ChartDirector.Chart.ScrollWithMax ? 1 - newWidth : (visibleStart - min) / (max - min);
            viewPortWidth = newWidth;
            ViewPortLeft = newLeft;
            return true;
        }

        // scales the axis to the visible part of the id's full range
        public void syncLinearAxisWithViewPort(string id, Axis axis)
        {
            double[] r;
            if (axis == null || !fullRange.TryGetValue(id, out r)) return;
            if (vertical.Contains(id))
                axis.setScale(r[0], r[1]);
            else
                axis.setScale(getValueAtViewPort(id, viewPortLeft), getValueAtViewPort(id, viewPortLeft + viewPortWidth));
        }

        public void updateViewPort(bool needUpdateChart, bool needUpdateImageMap)
        {
            IsInViewPortChangedEvent = true;
            try
            {
                if (ViewPortChanged != null) ViewPortChanged(this, new WinViewPortEventArgs(needUpdateChart, needUpdateImageMap));
            }
            finally
            {
                IsInViewPortChangedEvent = false;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            XYChart c = chart as XYChart;
            if (c == null) return;
            PlotArea p = c.getPlotArea();
            IsMouseOnPlotArea = e.X >= p.getLeftX() && e.X <= p.getRightX() && e.Y >= p.getTopY() && e.Y <= p.getBottomY();
            if (!IsMouseOnPlotArea) return;
            PlotAreaMouseX = e.X;
            IsInMouseMoveEvent = true;
            try
            {
                if (MouseMovePlotArea != null) MouseMovePlotArea(this, e);
            }
            finally
            {
                IsInMouseMoveEvent = false;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsMouseOnPlotArea = false;
        }
    }
}
