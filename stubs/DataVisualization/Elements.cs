// A small stand-in for the framework's chart assembly (System.Windows.Forms.DataVisualization),
// used on Mono because Mono's own throws NotImplementedException as soon as a ChartArea or Series
// is added. This file holds the chart's parts (collections, areas, axes, series, points, legends,
// titles, cursors); Chart.cs holds the control that lays them out and draws them. Only the members
// this project calls are here.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, FastLine }
    public enum AxisType { Primary, Secondary }
    public enum ChartValueType { Auto, Double, DateTime }
    public enum DateTimeIntervalType { Auto, Number }
    public enum ChartHatchStyle { None, BackwardDiagonal }

    /// <summary>An element that a collection finds by name; it tells its chart to repaint.</summary>
    public abstract class ChartNamedElement
    {
        internal Chart Owner;
        public string Name { get; set; }
        internal void Changed() { if (Owner != null) Owner.RequestRepaint(); }
    }

    /// <summary>A list indexed by position and by Name; items added to it belong to its chart.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart owner;
        internal ChartNamedElementCollection(Chart owner) { this.owner = owner; }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name) return item;
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }

        internal T Find(string name)
        {
            foreach (T item in this)
                if (item.Name == name) return item;
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name)) item.Name = typeof(T).Name + (Count + 1);
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.RequestRepaint();
        }

        protected override void SetItem(int index, T item)
        {
            item.Owner = owner;
            base.SetItem(index, item);
            owner.RequestRepaint();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.RequestRepaint(); }
        protected override void ClearItems() { base.ClearItems(); owner.RequestRepaint(); }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { internal ChartAreaCollection(Chart c) : base(c) { } }
    public class SeriesCollection : ChartNamedElementCollection<Series> { internal SeriesCollection(Chart c) : base(c) { } }
    public class LegendCollection : ChartNamedElementCollection<Legend> { internal LegendCollection(Chart c) : base(c) { } }
    public class TitleCollection : ChartNamedElementCollection<Title> { internal TitleCollection(Chart c) : base(c) { } }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(false);
            AxisY = new Axis(true);
            AxisY2 = new Axis(true);
            CursorX = new Cursor();
            CursorY = new Cursor();
            Area3DStyle = new ChartArea3DStyle();
            BackColor = Color.Empty;
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Color BackColor { get; set; }

        /// <summary>The plotting rectangle from the last layout, in control pixels.</summary>
        internal Rectangle PlotRect;
    }

    public class ChartArea3DStyle
    {
        public int WallWidth { get; set; }
    }

    public class Axis
    {
        internal readonly bool Vertical;

        internal Axis(bool vertical)
        {
            Vertical = vertical;
            Minimum = double.NaN;
            Maximum = double.NaN;
            Crossing = double.NaN;
            LineColor = Color.Black;
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid();
            MajorTickMark = new TickMark();
            ScrollBar = new AxisScrollBar();
            ScaleView = new AxisScaleView();
        }

        /// <summary>Fixed ends of the axis; NaN means taken from the data.</summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        /// <summary>Distance between labels, grid lines and tick marks; 0 means chosen from the range.</summary>
        public double Interval { get; set; }
        public double Crossing { get; set; }
        public Color LineColor { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public TickMark MajorTickMark { get; private set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public AxisScaleView ScaleView { get; private set; }

        // Scale and pixel span from the last layout.
        internal double ViewMin = 0, ViewMax = 1, Step = 0.2;
        internal float PixStart, PixEnd;
        internal bool Shown;
        internal bool DateTimeLabels;

        public double ValueToPixelPosition(double value)
        {
            return PixStart + (value - ViewMin) / (ViewMax - ViewMin) * (PixEnd - PixStart);
        }

        public double PixelPositionToValue(double position)
        {
            return ViewMin + (position - PixStart) / (PixEnd - PixStart) * (ViewMax - ViewMin);
        }

        /// <summary>Sets the scale from the data values (NaN values are skipped).</summary>
        internal void Scale(double dataMin, double dataMax, bool startFromZero)
        {
            bool autoMin = double.IsNaN(Minimum), autoMax = double.IsNaN(Maximum);
            double min = autoMin ? dataMin : Minimum;
            double max = autoMax ? dataMax : Maximum;
            if (double.IsNaN(min) || double.IsInfinity(min)) min = double.IsNaN(max) || double.IsInfinity(max) ? 0 : max - 1;
            if (double.IsNaN(max) || double.IsInfinity(max)) max = min + 1;
            if (startFromZero && autoMin && min > 0) min = 0;
            if (startFromZero && autoMax && max < 0) max = 0;
            if (max <= min)
            {
                if (autoMax) max = min + 1; else min = max - 1;
            }
            Step = Interval > 0 ? Interval : DateTimeLabels ? DateStep(max - min) : NiceStep(max - min);
            if (startFromZero)
            {
                if (autoMin) min = Math.Floor(min / Step) * Step;
                if (autoMax) max = Math.Ceiling(max / Step) * Step;
                if (max <= min) max = min + Step;
            }
            ViewMin = min;
            ViewMax = max;
        }

        private static double NiceStep(double range)
        {
            double raw = range / 5;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / mag;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
        }

        private static readonly double[] DateSteps =
        {
            1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200,
            86400, 172800, 604800, 1209600, 2592000, 7776000, 31536000
        };

        /// <summary>A step in days (OLE automation dates) that is a round number of seconds, minutes, hours or days.</summary>
        private static double DateStep(double rangeDays)
        {
            double raw = rangeDays * 86400 / 5;
            foreach (double seconds in DateSteps)
                if (seconds >= raw) return seconds / 86400;
            return NiceStep(rangeDays / 365) * 365;
        }

        /// <summary>Values from ViewMin to ViewMax at the given interval (0: the axis step) and offset.</summary>
        internal double[] Marks(double interval, double offset)
        {
            double step = interval > 0 ? interval : Step;
            if ((ViewMax - ViewMin) / step > 500) step = (ViewMax - ViewMin) / 500;
            double first = Math.Ceiling((ViewMin - offset) / step - 1e-9) * step + offset;
            var list = new Collection<double>();
            for (double v = first; v <= ViewMax + step * 1e-9; v += step) list.Add(v);
            var result = new double[list.Count];
            list.CopyTo(result, 0);
            return result;
        }

        internal string FormatLabel(double v)
        {
            string format = LabelStyle.Format;
            if (DateTimeLabels)
                return DateTime.FromOADate(v).ToString(string.IsNullOrEmpty(format) ? "g" : format);
            if (Math.Abs(v) < Step * 1e-9) v = 0;
            return v.ToString(string.IsNullOrEmpty(format) ? "G10" : format);
        }
    }

    public class LabelStyle
    {
        public LabelStyle() { Enabled = true; }
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public string Format { get; set; }
    }

    public class Grid
    {
        public Grid() { Enabled = true; LineColor = Color.Black; }
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public Color LineColor { get; set; }
    }

    public class TickMark : Grid { }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
    }

    public class AxisScaleView
    {
        /// <summary>The stand-in never zooms its view, so there is nothing to undo.</summary>
        public void ZoomReset(int numberOfViews) { }
    }

    /// <summary>A chart area's cursor: a line the user places by clicking, dragged to select a range.</summary>
    public class Cursor
    {
        public Cursor() { Position = double.NaN; SelectionStart = double.NaN; SelectionEnd = double.NaN; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        /// <summary>The cursor's value on its axis; NaN hides it.</summary>
        public double Position { get; set; }
        internal double SelectionStart, SelectionEnd;
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
            Enabled = true;
            IsVisibleInLegend = true;
            BorderWidth = 1;
            ChartType = SeriesChartType.Line;
            Color = Color.Empty;
        }

        public DataPointCollection Points { get; private set; }
        public bool Enabled { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public int BorderWidth { get; set; }
        public Color Color { get; set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>Name of the chart area it is drawn in; empty means the first.</summary>
        public string ChartArea { get; set; }
        /// <summary>Name of the legend that lists it; empty means the first.</summary>
        public string Legend { get; set; }
        public AxisType YAxisType { get; set; }
        /// <summary>DateTime means X values are OLE automation dates and are labelled as dates.</summary>
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
    }

    public class DataPoint
    {
        public DataPoint() { YValues = new double[1]; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        /// <summary>An empty point is a gap: the line is broken there.</summary>
        public bool IsEmpty { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>Adds a point whose X is its position (points added this way are plotted 1, 2, 3...).</summary>
        public int AddY(double yValue)
        {
            Add(new DataPoint(0, yValue));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }

    public class Legend : ChartNamedElement
    {
        public Legend() { BackColor = Color.Empty; ForeColor = Color.Black; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        internal Rectangle Bounds;
        internal Series[] Entries = new Series[0];
    }

    public class Title : ChartNamedElement
    {
        public Title() { Visible = true; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public bool Visible { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        internal Rectangle Bounds;
    }

    public class HitTestResult
    {
        /// <summary>The element under the point: a DataPoint, a ChartArea's plotting area, or null.</summary>
        public object Object { get; internal set; }
        public Series Series { get; internal set; }
        /// <summary>Index of the hit point in its series, or -1.</summary>
        public int PointIndex { get; internal set; }
    }
}
