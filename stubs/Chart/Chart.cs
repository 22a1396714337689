// Stands in for the chart control of System.Windows.Forms.DataVisualization (Mono's is an empty shell):
// only the members the TPH tool and its designer code use. Series are drawn as plain lines and points.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum Docking { Top, Right, Bottom, Left }

    public enum SeriesChartType { Point, Line }

    public class Axis
    {
        public double Minimum = double.NaN;
        public double Maximum = double.NaN;
        public double Interval;
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public Docking Docking { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Series series;

        /// <summary>Adds a point; numbers and numeric strings are accepted as values.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double[] y = new double[yValue.Length];
            for (int i = 0; i < y.Length; i++)
                y[i] = Convert.ToDouble(yValue[i], CultureInfo.InvariantCulture);
            // A non-numeric string as X throws here, unlike the library, which keeps it as the
            // point's axis label.
            Add(new DataPoint { XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture), YValues = y });
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Changed(); }

        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }

    public class Series
    {
        internal Chart chart;

        public Series() { Points = new DataPointCollection { series = this }; }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color LabelForeColor { get; set; }
        public DataPointCollection Points { get; }

        internal void Changed() { if (chart != null) chart.Invalidate(); }
    }

    public class SeriesCollection : Collection<Series>
    {
        internal Chart chart;

        protected override void InsertItem(int index, Series item) { item.chart = chart; base.InsertItem(index, item); }
    }

    public class HitTestResult
    {
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Series = new SeriesCollection { chart = this };
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; }

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        /// <summary>Finds the data point drawn nearest to (x, y), within 6 pixels.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            HitTestResult result = new HitTestResult();
            // Only data points are hit, by squared pixel distance under 36 (6 px); the library's
            // hit test also reports axes, legends and other chart elements.
            double best = 36;
            Measure();
            foreach (Series s in Series)
                for (int i = 0; i < s.Points.Count; i++)
                {
                    PointF p = ToScreen(s.Points[i]);
                    double d = (p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y);
                    if (d < best) { best = d; result.Series = s; result.PointIndex = i; }
                }
            return result;
        }

        RectangleF plot;
        Axis ax, ay;
        double x0, x1, y0, y1;

        /// <summary>Works out the plot rectangle, the axes and their ranges (fixed or from the data).</summary>
        void Measure()
        {
            float top = Legends.Count > 0 ? 24 : 8;
            plot = new RectangleF(50, top, Math.Max(1, Width - 62), Math.Max(1, Height - top - 26));
            // Only the first chart area is drawn, and each series' ChartArea and Legend names are
            // ignored, unlike the library, which draws a series in the area it names.
            ax = ChartAreas.Count > 0 ? ChartAreas[0].AxisX : new Axis();
            ay = ChartAreas.Count > 0 ? ChartAreas[0].AxisY : new Axis();
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            foreach (Series s in Series)
                foreach (DataPoint p in s.Points)
                {
                    minX = Math.Min(minX, p.XValue); maxX = Math.Max(maxX, p.XValue);
                    minY = Math.Min(minY, p.YValues[0]); maxY = Math.Max(maxY, p.YValues[0]);
                }
            if (minX > maxX) { minX = minY = 0; maxX = maxY = 1; }
            x0 = double.IsNaN(ax.Minimum) ? minX : ax.Minimum;
            x1 = double.IsNaN(ax.Maximum) ? maxX : ax.Maximum;
            y0 = double.IsNaN(ay.Minimum) ? minY : ay.Minimum;
            y1 = double.IsNaN(ay.Maximum) ? maxY : ay.Maximum;
            if (x1 <= x0) x1 = x0 + 1;
            if (y1 <= y0) y1 = y0 + 1;
        }

        float ScreenX(double v) { return (float)(plot.Left + (v - x0) / (x1 - x0) * plot.Width); }

        float ScreenY(double v) { return (float)(plot.Bottom - (v - y0) / (y1 - y0) * plot.Height); }

        PointF ToScreen(DataPoint p) { return new PointF(ScreenX(p.XValue), ScreenY(p.YValues[0])); }

        static double Step(double interval, double range)
        {
            // With no positive interval, or one giving over 50 lines, the range is cut into five
            // steps (0 to 300 gives 60), where the library picks a rounded automatic interval.
            return (interval > 0 && range / interval <= 50) ? interval : range / 5;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Measure();
            using (Pen grid = new Pen(Color.LightGray))
            using (Brush text = new SolidBrush(ForeColor))
            {
                double dy = Step(ay.Interval, y1 - y0), dx = Step(ax.Interval, x1 - x0);
                for (double v = y0; v <= y1 + dy / 1000; v += dy)
                {
                    float py = ScreenY(v);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    g.DrawString(v.ToString("0.##"), Font, text, 2, py - 7);
                }
                for (double v = x0; v <= x1 + dx / 1000; v += dx)
                {
                    float px = ScreenX(v);
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    g.DrawString(v.ToString("0.##"), Font, text, px - 8, plot.Bottom + 4);
                }
                g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);

                // Legend: one colour box and name per series, on the top line, right-aligned.
                if (Legends.Count > 0)
                {
                    float lx = Width - 8;
                    for (int i = Series.Count - 1; i >= 0; i--)
                    {
                        string name = Series[i].Name ?? "";
                        lx -= g.MeasureString(name, Font).Width + 20;
                        using (Brush b = new SolidBrush(SeriesColor(Series[i])))
                            g.FillRectangle(b, lx, 7, 10, 10);
                        g.DrawString(name, Font, text, lx + 12, 4);
                    }
                }
            }

            g.SetClip(plot);
            foreach (Series s in Series)
            {
                if (s.Points.Count == 0)
                    continue;
                PointF[] pts = new PointF[s.Points.Count];
                for (int i = 0; i < pts.Length; i++)
                    pts[i] = ToScreen(s.Points[i]);
                using (Pen pen = new Pen(SeriesColor(s)))
                using (Brush brush = new SolidBrush(SeriesColor(s)))
                {
                    if (s.ChartType == SeriesChartType.Line && pts.Length > 1)
                        g.DrawLines(pen, pts);
                    else
                        foreach (PointF p in pts)
                            g.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);
                }
            }
            g.ResetClip();
        }

        static Color SeriesColor(Series s)
        {
            // A series with no colour is drawn gray, unlike the library, which gives it the next
            // palette colour.
            return s.Color.IsEmpty ? Color.Gray : s.Color;
        }
    }
}
