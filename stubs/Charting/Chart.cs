// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono ships without an implementation (adding a series throws NotImplementedException). It
// has only the members the program uses and draws each series as a line over the first chart
// area, with the axis limits, a logarithmic Y axis and the titles it is given, and redraws itself
// when its series, points, areas or titles change.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, FastLine, Column }

    public class Chart : Control
    {
        public SeriesCollection Series { get; } = new SeriesCollection();
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public Collection<object> Legends { get; } = new Collection<object>();

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Series.Changed = ChartAreas.Changed = Titles.Changed = Invalidate;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(50, 20, Math.Max(10, Width - 60), Math.Max(10, Height - 45));
            if (Titles.Count > 0) g.DrawString(Titles[0].Text, Font, Brushes.Black, 50, 2);
            g.DrawRectangle(Pens.Gray, plot);
            if (ChartAreas.Count == 0) return;
            Axis ax = ChartAreas[0].AxisX, ay = ChartAreas[0].AxisY;
            List<DataPoint> all = Series.SelectMany(s => s.Points).ToList();
            if (all.Count == 0) return;
            Func<double, double> fy = y => ay.IsLogarithmic ? Math.Log10(Math.Max(y, 1e-300)) : y;
            double x0 = double.IsNaN(ax.Minimum) ? all.Min(p => p.XValue) : ax.Minimum;
            double x1 = double.IsNaN(ax.Maximum) ? all.Max(p => p.XValue) : ax.Maximum;
            double y0 = fy(double.IsNaN(ay.Minimum) ? all.Min(p => p.YValues[0]) : ay.Minimum);
            double y1 = fy(double.IsNaN(ay.Maximum) ? all.Max(p => p.YValues[0]) : ay.Maximum);
            if (x1 <= x0) x1 = x0 + 1;
            if (y1 <= y0) y1 = y0 + 1;
            g.DrawString(y1.ToString("G4"), Font, Brushes.Black, 0, plot.Top);
            g.DrawString(y0.ToString("G4"), Font, Brushes.Black, 0, plot.Bottom - 12);
            g.DrawString(x1.ToString("G4"), Font, Brushes.Black, plot.Right - 40, plot.Bottom + 2);
            foreach (Series s in Series)
            {
                PointF[] pts = s.Points.Select(p => new PointF(
                    plot.Left + (float)((p.XValue - x0) / (x1 - x0) * plot.Width),
                    plot.Bottom - (float)((fy(p.YValues[0]) - y0) / (y1 - y0) * plot.Height))).ToArray();
                using (Pen pen = new Pen(s.Color.IsEmpty ? Color.SteelBlue : s.Color, Math.Max(1, s.BorderWidth)))
                {
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                    else if (pts.Length == 1) g.DrawRectangle(pen, pts[0].X, pts[0].Y, 1, 1);
                }
            }
        }
    }

    /// <summary>A collection that tells its chart when an item is added, replaced or removed.</summary>
    public class ChartCollection<T> : Collection<T>
    {
        internal Action Changed = () => { };
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }

    public class SeriesCollection : ChartCollection<Series>
    {
        protected override void InsertItem(int index, Series item)
        {
            item.Points.Changed = () => Changed();
            base.InsertItem(index, item);
        }
        public Series this[string name] { get { return this.First(s => s.Name == name); } }
        public Series Add(string name) { Series s = new Series(name); Add(s); return s; }
    }

    public class ChartAreaCollection : ChartCollection<ChartArea>
    {
        public ChartArea Add(string name) { ChartArea a = new ChartArea(name); Add(a); return a; }
    }

    public class TitleCollection : ChartCollection<Title>
    {
        public Title Add(string text) { Title t = new Title { Text = text }; Add(t); return t; }
    }

    public class Title
    {
        public string Text { get; set; } = "";
    }

    public class Series
    {
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
        public Series() : this("") { }
        public Series(string name) { Name = name; }
        public void SetCustomProperty(string name, string value) { }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : ChartCollection<DataPoint>
    {
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint { XValue = Convert.ToDouble(xValue), YValues = yValue.Select(y => Convert.ToDouble(y)).ToArray() });
            return Count - 1;
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public ChartArea() : this("") { }
        public ChartArea(string name) { Name = name; }
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public bool IsMarginVisible { get; set; } = true;
        public bool IsLogarithmic { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public Color LineColor { get; set; }
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }
}
