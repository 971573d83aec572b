// Stands in for System.Windows.Forms.DataVisualization.Charting.Chart, which Mono 6.8 does not implement
// (its Chart.BeginInit() throws NotImplementedException). It draws a plain vertical bar chart with GDI+ for
// the project's buzz-time screen (Frm_Data). Only the members that screen uses exist: one chart area, the
// first series, DataBind from a DataTable (XValueMember text → label, YValueMembers column → value).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartValueType { Auto, String }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8F);
        public int Angle { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; set; } = new Grid();
        public TickMark MajorTickMark { get; set; } = new TickMark();
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        public DataPoint() { }
        public DataPoint(string axisLabel, double y) { AxisLabel = axisLabel; YValues = new[] { y }; }
        public string AxisLabel { get; set; } = "";
        public double[] YValues { get; set; } = { 0.0 };
        public Color Color { get; set; } = Color.Empty;
    }

    public class DataPointCollection : Collection<DataPoint> { }
    public class ChartAreaCollection : Collection<ChartArea> { }
    public class SeriesCollection : Collection<Series> { }

    public class Series
    {
        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8F);
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public Color LabelForeColor { get; set; } = Color.Black;
        public ChartValueType XValueType { get; set; }
        public string XValueMember { get; set; } = "";
        public string YValueMembers { get; set; } = "";
        public string Label { get; set; } = "";
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color DefaultBarColor = Color.SteelBlue;

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public object DataSource { get; set; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        public void DataBind()
        {
            // Only a DataTable or a DataView is bound here, and any other DataSource leaves every
            // series empty. The library Chart also binds other enumerable data sources.
            DataTable table = DataSource as DataTable ?? (DataSource as DataView)?.ToTable();
            foreach (var s in Series)
            {
                s.Points.Clear();
                if (table == null) continue;
                foreach (DataRow row in table.Rows)
                {
                    string label = string.IsNullOrEmpty(s.XValueMember) ? "" : Convert.ToString(row[s.XValueMember]);
                    // Only the first column named in YValueMembers is read, so each point gets one
                    // Y value. The library fills one Y value for each column in the
                    // comma-separated list.
                    object y = string.IsNullOrEmpty(s.YValueMembers) ? null : row[s.YValueMembers.Split(',')[0].Trim()];
                    s.Points.Add(new DataPoint(label, y == null || y is DBNull ? 0.0 : Convert.ToDouble(y)));
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            ChartArea area = ChartAreas[0];
            // The series' ChartArea name is never looked at, and further areas and series are
            // ignored. The library draws every series, each in the area it names.
            Series s = Series.Count > 0 ? Series[0] : null;
            var points = s != null ? s.Points : new DataPointCollection();
            // AxisX.MajorGrid and the axes' IsLabelAutoFit are never read here, so no vertical
            // grid lines are drawn and labels keep their set font. The library draws an enabled X
            // grid and refits labels when auto-fit is on.
            Axis ax = area.AxisX, ay = area.AxisY;

            // Y scale: 0 .. a "nice" maximum, 5 intervals
            double max = 0;
            foreach (var p in points) max = Math.Max(max, p.YValues.Length > 0 ? p.YValues[0] : 0);
            double step = NiceStep(max > 0 ? max / 5 : 0.2);
            int ticks = Math.Max(1, (int)Math.Ceiling(max / step - 1e-9));
            double top = step * ticks;

            // margins from the label sizes
            float yLabelW = 0, xLabelH = 0, valueH = 0;
            double rad = ax.LabelStyle.Angle * Math.PI / 180;
            for (int i = 0; i <= ticks; i++) yLabelW = Math.Max(yLabelW, g.MeasureString(Format(step * i), ay.LabelStyle.Font).Width);
            foreach (var p in points)
            {
                SizeF sz = g.MeasureString(p.AxisLabel, ax.LabelStyle.Font);
                xLabelH = Math.Max(xLabelH, (float)(Math.Abs(sz.Width * Math.Sin(rad)) + sz.Height * Math.Cos(rad)));
            }
            bool showValues = s != null && (s.IsValueShownAsLabel || s.Label == "#VAL");
            if (showValues) valueH = g.MeasureString("0", s.Font).Height;
            var plot = new RectangleF(yLabelW + 10, valueH + 6, Width - yLabelW - 20, Height - xLabelH - valueH - 16);
            if (plot.Width <= 1 || plot.Height <= 1) return;

            if (area.BackColor.A > 0) using (var b = new SolidBrush(area.BackColor)) g.FillRectangle(b, plot);

            // Y ticks, labels and optional grid
            using (var yBrush = new SolidBrush(ay.LabelStyle.ForeColor))
            using (var tickPen = new Pen(ay.MajorTickMark.LineColor))
            using (var gridPen = new Pen(ay.MajorGrid.LineColor))
            {
                for (int i = 0; i <= ticks; i++)
                {
                    float y = plot.Bottom - (float)(i * step / top) * plot.Height;
                    string t = Format(step * i);
                    SizeF sz = g.MeasureString(t, ay.LabelStyle.Font);
                    g.DrawString(t, ay.LabelStyle.Font, yBrush, plot.Left - 6 - sz.Width, y - sz.Height / 2);
                    g.DrawLine(tickPen, plot.Left - 4, y, plot.Left, y);
                    if (ay.MajorGrid.Enabled && i > 0) g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                }
            }

            // bars, X labels, values
            float slot = points.Count > 0 ? plot.Width / points.Count : 0;
            using (var xBrush = new SolidBrush(ax.LabelStyle.ForeColor))
            using (var vBrush = new SolidBrush(s != null ? s.LabelForeColor : Color.Black))
            using (var tickPen = new Pen(ax.MajorTickMark.LineColor))
            {
                for (int i = 0; i < points.Count; i++)
                {
                    DataPoint p = points[i];
                    double v = p.YValues.Length > 0 ? p.YValues[0] : 0;
                    // Negative values get a zero-height bar and the Y axis always starts at 0. The
                    // library instead extends the axis below zero and draws negative columns
                    // downward.
                    float cx = plot.Left + slot * (i + 0.5f), h = (float)(Math.Max(0, v) / top) * plot.Height, w = slot * 0.6f;
                    using (var b = new SolidBrush(p.Color.IsEmpty ? DefaultBarColor : p.Color))
                        g.FillRectangle(b, cx - w / 2, plot.Bottom - h, w, h);
                    g.DrawLine(tickPen, cx, plot.Bottom, cx, plot.Bottom + 4);
                    SizeF sz = g.MeasureString(p.AxisLabel, ax.LabelStyle.Font);
                    if (ax.LabelStyle.Angle == 0)
                        g.DrawString(p.AxisLabel, ax.LabelStyle.Font, xBrush, cx - sz.Width / 2, plot.Bottom + 5);
                    else
                    {
                        var state = g.Save();
                        g.TranslateTransform(cx, plot.Bottom + 5 + (float)(sz.Height / 2 * Math.Cos(rad)));
                        g.RotateTransform(ax.LabelStyle.Angle);   // positive: text runs down to the right from the tick
                        g.DrawString(p.AxisLabel, ax.LabelStyle.Font, xBrush, ax.LabelStyle.Angle > 0 ? 0 : -sz.Width, -sz.Height / 2);
                        g.Restore(state);
                    }
                    if (showValues)
                    {
                        string t = Format(v);
                        SizeF vs = g.MeasureString(t, s.Font);
                        g.DrawString(t, s.Font, vBrush, cx - vs.Width / 2, plot.Bottom - h - vs.Height);
                    }
                }
            }

            using (var px = new Pen(ax.LineColor)) g.DrawLine(px, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            using (var py = new Pen(ay.LineColor)) g.DrawLine(py, plot.Left, plot.Top, plot.Left, plot.Bottom);
        }

        static string Format(double v) { return Math.Round(v, 6).ToString(); }

        static double NiceStep(double raw)
        {
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / mag;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
        }
    }
}
