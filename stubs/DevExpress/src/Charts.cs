// Stand-in for DevExpress.XtraCharts as 022 OBDETO.UI calls it: a ChartControl (a Control that paints
// itself with System.Drawing) with an XYDiagram (linear or logarithmic X/Y axes, ranges, constant lines,
// grid lines), line/spline/point series (own points or bound through DataSource/ArgumentDataMember/
// ValueDataMembers), titles, legend, hit testing, PointToDiagram, CustomDrawSeriesPoint, ObjectSelected
// and Zoom (mouse wheel). Own code written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum ViewType { Bar, Point, Line, Spline, Area, ScatterLine, StepLine }
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum ChartTitleDockStyle { Top, Bottom, Left, Right }
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { Top, TopOutside, Center, Bottom, BottomOutside }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum MarkerKind { Square, Diamond, Triangle, InvertedTriangle, Circle, Plus, Cross, Star, Pentagon, Hexagon }
    public enum ChartElementSelection { None, Single, Multiple }
    public enum ChartZoomType { None, ZoomIn, ZoomOut, ZoomUndo }

    public class LineStyle
    {
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
        public int Thickness { get; set; } = 1;
        public bool Double { get; set; }
        public LineJoin LineJoin { get; set; }
        internal Pen MakePen(Color c) { var p = new Pen(c, Math.Max(1, Thickness)); if (DashStyle == DashStyle.Dash) p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; else if (DashStyle == DashStyle.Dot) p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; else if (DashStyle == DashStyle.DashDot) p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; return p; }
    }
    public class FillStyle { public FillMode FillMode { get; set; } }
    public class FillStyle2D : FillStyle { }
    public class Title
    {
        public string Text { get; set; }
        public Font Font { get; set; } = new Font(Control.DefaultFont.FontFamily, 9f);
        public Color TextColor { get; set; } = Color.Empty;
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
        public bool Visible { get; set; } = true;
        public bool Antialiasing { get; set; }
        public bool EnableAntialiasing { get; set; }
        public DefaultBoolean Visibility { get; set; }
        internal static string Plain(string s) { if (string.IsNullOrEmpty(s)) return s; return System.Text.RegularExpressions.Regex.Replace(s, "<[^>]*>", ""); }
    }
    public class ChartTitle : Title
    {
        public ChartTitleDockStyle Dock { get; set; }
        public int Indent { get; set; }
        public bool WordWrap { get; set; }
    }
    public class AxisTitle : Title { }
    public class ConstantLineTitle : Title { public bool ShowBelowLine { get; set; } }

    public class ChartTitleCollection : List<ChartTitle>
    {
        public void AddRange(ChartTitle[] titles) { base.AddRange(titles); }
    }

    public class Legend
    {
        public bool Visible { get; set; } = true;
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public LegendDirection Direction { get; set; }
        public DefaultBoolean Visibility { get; set; }
        public bool EquallySpacedItems { get; set; }
        public Color BackColor { get; set; }
    }

    public class GridLines
    {
        public bool Visible { get; set; }
        public bool MinorVisible { get; set; }
        public Color Color { get; set; } = Color.Gainsboro;
        public LineStyle LineStyle { get; } = new LineStyle();
        public LineStyle MinorLineStyle { get; } = new LineStyle();
    }

    public class ScrollingRange
    {
        public bool Auto { get; set; } = true;
        public bool SideMarginsEnabled { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public string MinValueSerializable { get; set; }
        public string MaxValueSerializable { get; set; }
        public void SetMinMaxValues(object min, object max) { MinValue = min; MaxValue = max; Auto = false; }
    }

    /// <summary>The shown range of an axis: automatic (from the data) or fixed.</summary>
    public class AxisRange
    {
        internal Axis Owner;
        private object fMin, fMax;
        public bool Auto { get; set; } = true;
        public bool SideMarginsEnabled { get; set; }
        public ScrollingRange ScrollingRange { get; } = new ScrollingRange();
        public object MinValue { get { return fMin ?? Owner?.ActualMin; } set { fMin = value; Auto = false; } }
        public object MaxValue { get { return fMax ?? Owner?.ActualMax; } set { fMax = value; Auto = false; } }
        public double MinValueInternal { get { return Owner?.ActualMin ?? 0; } set { fMin = value; Auto = false; } }
        public double MaxValueInternal { get { return Owner?.ActualMax ?? 1; } set { fMax = value; Auto = false; } }
        public string MinValueSerializable { get { return Convert.ToString(fMin, CultureInfo.InvariantCulture); } set { double d; if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) fMin = d; } }
        public string MaxValueSerializable { get { return Convert.ToString(fMax, CultureInfo.InvariantCulture); } set { double d; if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) fMax = d; } }
        public void SetMinMaxValues(object min, object max) { fMin = min; fMax = max; Auto = false; Owner?.Chart?.Invalidate(); }
        public void SetInternalMinMaxValues(double min, double max) { SetMinMaxValues(min, max); }
        internal bool HasFixed { get { return !Auto && fMin != null && fMax != null; } }
        internal double FixedMin { get { return Convert.ToDouble(fMin, CultureInfo.InvariantCulture); } }
        internal double FixedMax { get { return Convert.ToDouble(fMax, CultureInfo.InvariantCulture); } }
        internal void Reset() { fMin = fMax = null; Auto = true; }
    }

    public class ConstantLine : ISupportInitialize
    {
        public ConstantLine() { }
        public ConstantLine(string name) { Name = name; }
        public ConstantLine(string name, object axisValue) { Name = name; AxisValue = axisValue; }
        public string Name { get; set; }
        public object AxisValue { get; set; }
        public string AxisValueSerializable { get { return Convert.ToString(AxisValue, CultureInfo.InvariantCulture); } set { double d; AxisValue = double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? (object)d : value; } }
        public Color Color { get; set; } = Color.DarkRed;
        public LineStyle LineStyle { get; } = new LineStyle();
        public ConstantLineTitle Title { get; } = new ConstantLineTitle();
        public bool Visible { get; set; } = true;
        public bool ShowInLegend { get; set; }
        public bool ShowBehind { get; set; }
        public object Tag { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class ConstantLineCollection : List<ConstantLine>
    {
        internal Axis Owner;
        public void AddRange(ConstantLine[] lines) { base.AddRange(lines); Owner?.Chart?.Invalidate(); }
        public new void Add(ConstantLine l) { base.Add(l); Owner?.Chart?.Invalidate(); }
        public ConstantLine this[string name] { get { foreach (var c in this) if (c.Name == name) return c; return null; } }
    }

    public class NumericOptions { public NumericFormat Format { get; set; } public int Precision { get; set; } = 2; }
    public enum NumericFormat { General, Scientific, Percent, Currency, FixedPoint, Number }
    public class AxisLabel { public bool Visible { get; set; } = true; public string TextPattern { get; set; } public NumericOptions NumericOptions { get; } = new NumericOptions(); public Font Font { get; set; } public Color TextColor { get; set; } public int Angle { get; set; } }
    public class Tickmarks { public bool Visible { get; set; } = true; public bool MinorVisible { get; set; } = true; }

    /// <summary>An axis of the XY diagram.</summary>
    public class Axis
    {
        internal ChartControl Chart;
        internal double ActualMin = 0, ActualMax = 1;
        public Axis() { Range = new AxisRange { Owner = this }; ConstantLines = new ConstantLineCollection { Owner = this }; }
        public string Name { get; set; }
        public AxisRange Range { get; private set; }
        public AxisRange VisualRange { get { return Range; } }
        public AxisRange WholeRange { get { return Range; } }
        public ConstantLineCollection ConstantLines { get; private set; }
        public GridLines GridLines { get; } = new GridLines();
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabel Label { get; } = new AxisLabel();
        public NumericOptions NumericOptions { get { return Label.NumericOptions; } }
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        public bool Logarithmic { get; set; }
        public double LogarithmicBase { get; set; } = 10;
        public int MinorCount { get; set; } = 2;
        public bool Visible { get; set; } = true;
        public bool Reverse { get; set; }
        public Color Color { get; set; } = Color.Gray;
        public string VisibleInPanesSerializable { get; set; }
        public bool Interlaced { get; set; }
        public double GridSpacing { get; set; }
        public bool GridSpacingAuto { get; set; } = true;
        internal double ToInternal(double v) { return Logarithmic ? Math.Log(Math.Max(v, 1e-12), LogarithmicBase) : v; }
        internal double FromInternal(double v) { return Logarithmic ? Math.Pow(LogarithmicBase, v) : v; }
    }
    public class AxisX : Axis { }
    public class AxisY : Axis { }
    public class SecondaryAxisY : AxisY { public SecondaryAxisY() { } public SecondaryAxisY(string name) { Name = name; } }
    public class SecondaryAxisX : AxisX { public SecondaryAxisX() { } public SecondaryAxisX(string name) { Name = name; } }
    public class SecondaryAxisYCollection : List<SecondaryAxisY> { public void AddRange(SecondaryAxisY[] a) { base.AddRange(a); } }
    public class SecondaryAxisXCollection : List<SecondaryAxisX> { public void AddRange(SecondaryAxisX[] a) { base.AddRange(a); } }

    public class DiagramCoordinates
    {
        public bool IsEmpty { get; internal set; } = true;
        public double NumericalArgument { get; internal set; }
        public double NumericalValue { get; internal set; }
        public object ArgumentScaleType { get { return ScaleType.Numerical; } }
        public DateTime DateTimeArgument { get; internal set; }
        public string QualitativeArgument { get; internal set; }
        public AxisValue AxisX { get; internal set; }
        public AxisValue AxisY { get; internal set; }
        public AxisValue GetAxisValue(Axis axis) { return axis is AxisX ? AxisX : AxisY; }
    }
    public class AxisValue { public double NumericalValue { get; internal set; } }
    public class ControlCoordinates { public Point Point { get; internal set; } public ControlCoordinatesVisibility Visibility { get; internal set; } }
    public enum ControlCoordinatesVisibility { Visible, Hidden, Undefined }

    public abstract class Diagram : ISupportInitialize { internal ChartControl Chart; public void BeginInit() { } public void EndInit() { } }

    /// <summary>An X/Y plot area: maps values to pixels and back.</summary>
    public class XYDiagram : Diagram
    {
        public XYDiagram() { AxisX = new AxisX(); AxisY = new AxisY(); }
        public AxisX AxisX { get; private set; }
        public AxisY AxisY { get; private set; }
        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();
        public SecondaryAxisXCollection SecondaryAxesX { get; } = new SecondaryAxisXCollection();
        public bool EnableAxisXZooming { get; set; } = true;
        public bool EnableAxisYZooming { get; set; } = true;
        public bool EnableAxisXScrolling { get; set; } = true;
        public bool EnableAxisYScrolling { get; set; } = true;
        public bool Rotated { get; set; }
        public bool EnableZooming { get { return EnableAxisXZooming; } set { EnableAxisXZooming = EnableAxisYZooming = value; } }
        public bool EnableScrolling { get { return EnableAxisXScrolling; } set { EnableAxisXScrolling = EnableAxisYScrolling = value; } }
        public Color DefaultPaneBackColor { get; set; }
        internal Rectangle Plot;
        internal void Bind(ChartControl c) { Chart = c; AxisX.Chart = c; AxisY.Chart = c; }
        internal int XToPixel(double v) { double a = AxisX.ToInternal(v), lo = AxisX.ToInternal(AxisX.ActualMin), hi = AxisX.ToInternal(AxisX.ActualMax); return Plot.Left + (int)Math.Round((a - lo) / Math.Max(1e-12, hi - lo) * Plot.Width); }
        internal int YToPixel(double v) { double a = AxisY.ToInternal(v), lo = AxisY.ToInternal(AxisY.ActualMin), hi = AxisY.ToInternal(AxisY.ActualMax); return Plot.Bottom - (int)Math.Round((a - lo) / Math.Max(1e-12, hi - lo) * Plot.Height); }
        public DiagramCoordinates PointToDiagram(Point p)
        {
            var d = new DiagramCoordinates();
            if (Plot.Width <= 0 || Plot.Height <= 0 || !Plot.Contains(p)) return d;
            double lo = AxisX.ToInternal(AxisX.ActualMin), hi = AxisX.ToInternal(AxisX.ActualMax);
            double x = AxisX.FromInternal(lo + (p.X - Plot.Left) / (double)Plot.Width * (hi - lo));
            lo = AxisY.ToInternal(AxisY.ActualMin); hi = AxisY.ToInternal(AxisY.ActualMax);
            double y = AxisY.FromInternal(lo + (Plot.Bottom - p.Y) / (double)Plot.Height * (hi - lo));
            d.IsEmpty = false; d.NumericalArgument = x; d.NumericalValue = y;
            d.AxisX = new AxisValue { NumericalValue = x }; d.AxisY = new AxisValue { NumericalValue = y };
            return d;
        }
        public ControlCoordinates DiagramToPoint(double argument, double value)
        {
            return new ControlCoordinates { Point = new Point(XToPixel(argument), YToPixel(value)), Visibility = ControlCoordinatesVisibility.Visible };
        }
        public ControlCoordinates DiagramToPoint(double argument, double value, Axis axisX, Axis axisY) { return DiagramToPoint(argument, value); }
    }

    public class SeriesPoint
    {
        public SeriesPoint() { }
        public SeriesPoint(double argument, params double[] values) { NumericalArgument = argument; Values = values; Argument = argument.ToString(CultureInfo.InvariantCulture); }
        public SeriesPoint(object argument, params object[] values)
        {
            Argument = Convert.ToString(argument, CultureInfo.InvariantCulture);
            try { NumericalArgument = Convert.ToDouble(argument, CultureInfo.InvariantCulture); } catch { }
            Values = values.Select(v => { try { return Convert.ToDouble(v, CultureInfo.InvariantCulture); } catch { return double.NaN; } }).ToArray();
        }
        public string Argument { get; set; }
        public double NumericalArgument { get; set; }
        public DateTime DateTimeArgument { get; set; }
        public double[] Values { get; set; } = new double[0];
        public object Tag { get; set; }
        public Color Color { get; set; }
        public bool IsEmpty { get; set; }
        public Series Series { get; internal set; }
        public double[] GetValues() { return Values; }
        public double Value { get { return Values.Length > 0 ? Values[0] : double.NaN; } }
    }
    public class SeriesPointCollection : List<SeriesPoint>
    {
        internal Series Owner;
        public new void Add(SeriesPoint p) { p.Series = Owner; base.Add(p); Owner?.Chart?.Invalidate(); }
        public void AddRange(SeriesPoint[] points) { foreach (var p in points) p.Series = Owner; base.AddRange(points); Owner?.Chart?.Invalidate(); }
        public new void Clear() { base.Clear(); Owner?.Chart?.Invalidate(); }
        public void BeginUpdate() { }
        public void EndUpdate() { Owner?.Chart?.Invalidate(); }
    }

    public class MarkerOptions { public int Size { get; set; } = 5; public MarkerKind Kind { get; set; } = MarkerKind.Circle; public Color Color { get; set; } public FillStyle2D FillStyle { get; } = new FillStyle2D(); public bool Visible { get; set; } = true; public Color BorderColor { get; set; } public bool BorderVisible { get; set; } = true; }

    public abstract class SeriesViewBase : ISupportInitialize
    {
        public Color Color { get; set; } = Color.Empty;
        public bool ColorEach { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class XYDiagramSeriesViewBase : SeriesViewBase { public AxisY AxisY { get; set; } public AxisX AxisX { get; set; } }
    public class PointSeriesView : XYDiagramSeriesViewBase { public MarkerOptions PointMarkerOptions { get; } = new MarkerOptions(); }
    public class LineSeriesView : PointSeriesView
    {
        public LineStyle LineStyle { get; } = new LineStyle();
        public MarkerOptions LineMarkerOptions { get { return PointMarkerOptions; } }
        public DefaultBoolean MarkerVisibility { get; set; }
    }
    public class SplineSeriesView : LineSeriesView { public int LineTensionPercent { get; set; } = 80; }
    public class ScatterLineSeriesView : LineSeriesView { }
    public class StepLineSeriesView : LineSeriesView { }

    public class PointOverlappingOptions : ISupportInitialize { public bool ResolveOverlapping { get; set; } public void BeginInit() { } public void EndInit() { } }
    public class SeriesLabelBase : ISupportInitialize
    {
        public bool Visible { get; set; }
        public int LineLength { get; set; }
        public bool LineVisible { get; set; }
        public object OverlappingOptions { get; set; }
        public string OverlappingOptionsTypeName { get; set; }
        public string TextPattern { get; set; }
        public DefaultBoolean LineVisibility { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class PointSeriesLabel : SeriesLabelBase { }

    public class SeriesBase
    {
        public SeriesViewBase View { get; set; }
        public SeriesLabelBase Label { get; set; } = new PointSeriesLabel();
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public bool ShowInLegend { get; set; } = true;
        public DefaultBoolean LabelsVisibility { get; set; }
    }

    /// <summary>A line of points; own points or points read from DataSource.</summary>
    public class Series : SeriesBase, ISupportInitialize
    {
        internal ChartControl Chart;
        public Series() { Points = new SeriesPointCollection { Owner = this }; View = new LineSeriesView(); }
        public Series(string name, ViewType viewType) : this() { Name = name; View = viewType == ViewType.Spline ? new SplineSeriesView() : viewType == ViewType.Point ? (SeriesViewBase)new PointSeriesView() : new LineSeriesView(); }
        public string Name { get; set; }
        public SeriesPointCollection Points { get; private set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public string[] ValueDataMembers { get { return string.IsNullOrEmpty(ValueDataMembersSerializable) ? new string[0] : ValueDataMembersSerializable.Split(';'); } }
        public string ValueDataMembersSerializable { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public string LegendText { get; set; }
        public bool CheckableInLegend { get; set; }
        public bool CheckedInLegend { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>The points to draw: own points, or one per record of DataSource.</summary>
        internal List<SeriesPoint> ActualPoints()
        {
            if (DataSource == null || string.IsNullOrEmpty(ArgumentDataMember)) return new List<SeriesPoint>(Points);
            var l = new List<SeriesPoint>();
            var list = DataSource is IListSource ls ? ls.GetList() : DataSource as IEnumerable;
            if (list == null) return l;
            var vm = ValueDataMembers.Length > 0 ? ValueDataMembers[0] : null;
            foreach (var rec in list)
            {
                var props = TypeDescriptor.GetProperties(rec);
                var ap = props.Find(ArgumentDataMember, true); var vp = vm != null ? props.Find(vm, true) : null;
                if (ap == null || vp == null) continue;
                try { l.Add(new SeriesPoint(Convert.ToDouble(ap.GetValue(rec)), Convert.ToDouble(vp.GetValue(rec))) { Tag = rec, Series = this }); } catch { }
            }
            return l;
        }
    }
    public class SeriesCollection : List<Series>
    {
        internal ChartControl Owner;
        public new void Add(Series s) { s.Chart = Owner; base.Add(s); Owner?.Invalidate(); }
        public int Add(string name, ViewType viewType) { Add(new Series(name, viewType)); return Count - 1; }
        public void AddRange(Series[] series) { foreach (var s in series) Add(s); }
        public new void Remove(Series s) { base.Remove(s); Owner?.Invalidate(); }
        public new void Clear() { base.Clear(); Owner?.Invalidate(); }
        public void Swap(Series a, Series b) { int i = IndexOf(a), j = IndexOf(b); if (i < 0 || j < 0) return; this[i] = b; this[j] = a; Owner?.Invalidate(); }
        public Series this[string name] { get { foreach (var s in this) if (s.Name == name) return s; return null; } }
        public void BeginUpdate() { }
        public void EndUpdate() { Owner?.Invalidate(); }
    }

    public class SeriesDrawOptions { public Color Color { get; set; } public Color ActualColor { get { return Color; } } }
    public class PointDrawOptions : SeriesDrawOptions { public MarkerOptions Marker { get; } = new MarkerOptions(); }
    public class LineDrawOptions : PointDrawOptions { public LineStyle LineStyle { get; } = new LineStyle(); }

    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        internal CustomDrawSeriesPointEventArgs(Series series, SeriesPoint point, SeriesDrawOptions options) { Series = series; SeriesPoint = point; SeriesDrawOptions = options; }
        public Series Series { get; private set; }
        public SeriesPoint SeriesPoint { get; private set; }
        public SeriesDrawOptions SeriesDrawOptions { get; private set; }
        public string LabelText { get; set; }
        public bool LegendDrawOptions { get; set; }
    }
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);

    public class ChartHitInfo
    {
        public Point HitPoint { get; internal set; }
        public Series Series { get; internal set; }
        public SeriesPoint SeriesPoint { get; internal set; }
        public bool InSeries { get { return Series != null; } }
        public bool InDiagram { get; internal set; }
        public bool InConstantLine { get { return ConstantLine != null; } }
        public ConstantLine ConstantLine { get; internal set; }
        public bool InLegend { get; internal set; }
        public bool InChartTitle { get; internal set; }
        public object Object { get { return (object)SeriesPoint ?? (object)Series ?? ConstantLine; } }
    }
    public class HotTrackEventArgs : EventArgs
    {
        internal HotTrackEventArgs(object obj, object additionalObj, ChartHitInfo hitInfo) { Object = obj; AdditionalObject = additionalObj; HitInfo = hitInfo; }
        public object Object { get; private set; }
        public object AdditionalObject { get; private set; }
        public ChartHitInfo HitInfo { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);
    public class ChartZoomEventArgs : EventArgs
    {
        internal ChartZoomEventArgs(ChartZoomType type, RangeInfo oldX, RangeInfo newX, RangeInfo oldY, RangeInfo newY) { Type = type; OldAxisXRange = oldX; NewAxisXRange = newX; OldAxisYRange = oldY; NewAxisYRange = newY; }
        public ChartZoomType Type { get; private set; }
        public RangeInfo OldAxisXRange { get; private set; }
        public RangeInfo NewAxisXRange { get; private set; }
        public RangeInfo OldAxisYRange { get; private set; }
        public RangeInfo NewAxisYRange { get; private set; }
        public AxisX AxisX { get; internal set; }
        public AxisY AxisY { get; internal set; }
    }
    public class RangeInfo
    {
        internal RangeInfo(double min, double max) { MinValue = min; MaxValue = max; }
        public object MinValue { get; private set; }
        public object MaxValue { get; private set; }
        public double MinValueInternal { get { return (double)MinValue; } }
        public double MaxValueInternal { get { return (double)MaxValue; } }
    }
    public delegate void ChartZoomEventHandler(object sender, ChartZoomEventArgs e);
    public delegate void ChartScrollEventHandler(object sender, EventArgs e);

    public class SeriesTemplate : SeriesBase { }

    public class PaletteEntry
    {
        public PaletteEntry(Color color) { Color = color; }
        public Color Color { get; private set; }
    }
    public class Palette : List<PaletteEntry> { }
    public class PaletteRepository
    {
        private readonly Color[] fColors;
        internal PaletteRepository(Color[] colors) { fColors = colors; }
        public Palette this[string name]
        {
            get { var p = new Palette(); foreach (var c in fColors) p.Add(new PaletteEntry(c)); return p; }
        }
    }

    /// <summary>The chart: paints its XY diagram and series.</summary>
    public class ChartControl : Control, ISupportInitialize
    {
        private Diagram fDiagram;
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkViolet, Color.Goldenrod, Color.Teal, Color.Crimson, Color.SaddleBrown };
        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Series = new SeriesCollection { Owner = this };
            BackColor = Color.White;
            Size = new Size(300, 200);
        }
        public SeriesCollection Series { get; private set; }
        public Series[] SeriesSerializable { get { return Series.ToArray(); } set { Series.Clear(); if (value != null) Series.AddRange(value); } }
        public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
        public Diagram Diagram { get { return fDiagram ?? (Diagram = new XYDiagram()); } set { fDiagram = value; if (value is XYDiagram xy) xy.Bind(this); Invalidate(); } }
        public Legend Legend { get; } = new Legend();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public object DataSource { get; set; }
        public string SeriesDataMember { get; set; }
        public string PaletteName { get; set; }
        public string AppearanceName { get; set; }
        public bool RuntimeSelection { get; set; }
        public bool RuntimeHitTesting { get; set; } = true;
        public ChartElementSelection SelectionMode { get; set; }
        public bool CacheToMemory { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderOptions { get; set; }
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public event HotTrackEventHandler ObjectSelected;
        public event HotTrackEventHandler ObjectHotTracked;
        public event ChartZoomEventHandler Zoom;
        public event ChartScrollEventHandler Scroll;
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void RefreshData() { Invalidate(); }
        public override void Refresh() { base.Refresh(); }
        public void ClearCache() { }
        /// <summary>The palettes by name: every name gives the chart's own series colours.</summary>
        public PaletteRepository PaletteRepository { get; } = new PaletteRepository(Palette);
        public void SetObjectSelection(object obj) { }
        /// <summary>Saves the chart as it is drawn now.</summary>
        public void ExportToImage(string path, System.Drawing.Imaging.ImageFormat format)
        {
            using (var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(path, format);
            }
        }

        private XYDiagram XY { get { return Diagram as XYDiagram; } }

        /// <summary>Sets each axis's shown range: fixed where set, else from the data of all visible series.</summary>
        private void CalcRanges(XYDiagram d)
        {
            double xmin = double.MaxValue, xmax = double.MinValue, ymin = double.MaxValue, ymax = double.MinValue;
            foreach (var s in Series)
            {
                if (!s.Visible) continue;
                foreach (var p in s.ActualPoints())
                {
                    double x = p.NumericalArgument, y = p.Value;
                    if (double.IsNaN(x) || double.IsNaN(y) || double.IsInfinity(x) || double.IsInfinity(y)) continue;
                    if (d.AxisX.Logarithmic && x <= 0) continue;
                    if (d.AxisY.Logarithmic && y <= 0) continue;
                    xmin = Math.Min(xmin, x); xmax = Math.Max(xmax, x); ymin = Math.Min(ymin, y); ymax = Math.Max(ymax, y);
                }
            }
            Apply(d.AxisX, xmin, xmax);
            Apply(d.AxisY, ymin, ymax);
        }
        private static void Apply(Axis a, double min, double max)
        {
            if (a.Range.HasFixed) { min = a.Range.FixedMin; max = a.Range.FixedMax; }
            else if (min > max) { min = a.Logarithmic ? 1 : 0; max = a.Logarithmic ? 10 : 1; }
            if (a.Logarithmic) { if (min <= 0) min = Math.Max(1e-6, max / 1000); min = Math.Pow(10, Math.Floor(Math.Log10(min))); max = Math.Pow(10, Math.Ceiling(Math.Log10(Math.Max(max, min * 10)))); }
            else if (max - min < 1e-12) { max = min + 1; }
            a.ActualMin = min; a.ActualMax = max;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var d = XY;
            if (d == null) return;
            var r = ClientRectangle;
            int top = 8, bottom = 30, left = 55, right = 12;
            foreach (var t in Titles) { if (!t.Visible || string.IsNullOrEmpty(t.Text)) continue; if (t.Dock == ChartTitleDockStyle.Bottom) bottom += 18; else top += 18; }
            if (!string.IsNullOrEmpty(d.AxisX.Title.Text)) bottom += 16;
            if (!string.IsNullOrEmpty(d.AxisY.Title.Text)) left += 16;
            if (Legend.Visible && Series.Count > 0) right += 110;
            d.Plot = new Rectangle(r.Left + left, r.Top + top, Math.Max(10, r.Width - left - right), Math.Max(10, r.Height - top - bottom));
            CalcRanges(d);
            var plot = d.Plot;
            g.DrawRectangle(Pens.Gray, plot);
            DrawGrid(g, d, d.AxisX, true);
            DrawGrid(g, d, d.AxisY, false);
            // titles
            int ty = r.Top + 4, by = r.Bottom - 18;
            foreach (var t in Titles)
            {
                if (!t.Visible || string.IsNullOrEmpty(t.Text)) continue;
                var sf = new StringFormat { Alignment = t.Alignment };
                using (var b = new SolidBrush(t.TextColor.IsEmpty ? Color.Black : t.TextColor))
                {
                    if (t.Dock == ChartTitleDockStyle.Bottom) { g.DrawString(Title.Plain(t.Text), t.Font, b, new RectangleF(r.Left, by, r.Width, 18), sf); by -= 18; }
                    else { g.DrawString(Title.Plain(t.Text), t.Font, b, new RectangleF(r.Left, ty, r.Width, 18), sf); ty += 18; }
                }
            }
            if (!string.IsNullOrEmpty(d.AxisX.Title.Text)) g.DrawString(Title.Plain(d.AxisX.Title.Text), Font, Brushes.DimGray, new RectangleF(plot.Left, plot.Bottom + 18, plot.Width, 16), new StringFormat { Alignment = d.AxisX.Title.Alignment });
            if (!string.IsNullOrEmpty(d.AxisY.Title.Text))
            {
                var st = g.Save(); g.TranslateTransform(r.Left + 2, plot.Bottom); g.RotateTransform(-90);
                g.DrawString(Title.Plain(d.AxisY.Title.Text), Font, Brushes.DimGray, new RectangleF(0, 0, plot.Height, 16), new StringFormat { Alignment = d.AxisY.Title.Alignment });
                g.Restore(st);
            }
            // series
            var clip = g.Clip; g.SetClip(plot);
            int si = 0;
            foreach (var s in Series)
            {
                var color = s.View?.Color ?? Color.Empty;
                if (color.IsEmpty) color = Palette[si % Palette.Length];
                si++;
                if (!s.Visible) continue;
                var pts = s.ActualPoints().Where(p => !double.IsNaN(p.Value) && !(d.AxisX.Logarithmic && p.NumericalArgument <= 0) && !(d.AxisY.Logarithmic && p.Value <= 0)).ToList();
                var pix = new List<PointF>();
                var lineStyle = (s.View as LineSeriesView)?.LineStyle ?? new LineStyle();
                var marker = (s.View as PointSeriesView)?.PointMarkerOptions;
                foreach (var p in pts)
                {
                    var opts = s.View is LineSeriesView ? new LineDrawOptions { Color = color } : (SeriesDrawOptions)new PointDrawOptions { Color = color };
                    CustomDrawSeriesPoint?.Invoke(this, new CustomDrawSeriesPointEventArgs(s, p, opts));
                    var pt = new PointF(d.XToPixel(p.NumericalArgument), d.YToPixel(p.Value));
                    pix.Add(pt);
                    int ms = opts is PointDrawOptions po && po.Marker.Size != 5 ? po.Marker.Size : marker?.Size ?? 5;
                    if (marker != null && ms > 0 && (s.View is PointSeriesView) && !(s.View is LineSeriesView && pts.Count > 60))
                        using (var b = new SolidBrush(opts.Color.IsEmpty ? color : opts.Color)) g.FillEllipse(b, pt.X - ms / 2f, pt.Y - ms / 2f, ms, ms);
                }
                if (s.View is LineSeriesView && pix.Count > 1)
                    using (var pen = lineStyle.MakePen(color)) g.DrawLines(pen, pix.ToArray());
            }
            // constant lines
            foreach (var cl in d.AxisX.ConstantLines)
            {
                if (!cl.Visible || cl.AxisValue == null) continue;
                double v; try { v = Convert.ToDouble(cl.AxisValue, CultureInfo.InvariantCulture); } catch { continue; }
                int x = d.XToPixel(v);
                using (var pen = cl.LineStyle.MakePen(cl.Color)) g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                if (!string.IsNullOrEmpty(cl.Title.Text)) g.DrawString(Title.Plain(cl.Title.Text), Font, Brushes.DarkRed, x + 2, plot.Top + 2);
            }
            foreach (var cl in d.AxisY.ConstantLines)
            {
                if (!cl.Visible || cl.AxisValue == null) continue;
                double v; try { v = Convert.ToDouble(cl.AxisValue, CultureInfo.InvariantCulture); } catch { continue; }
                int y = d.YToPixel(v);
                using (var pen = cl.LineStyle.MakePen(cl.Color)) g.DrawLine(pen, plot.Left, y, plot.Right, y);
            }
            g.Clip = clip;
            // legend
            if (Legend.Visible)
            {
                int ly = plot.Top, lx = plot.Right + 8; si = 0;
                foreach (var s in Series)
                {
                    var color = s.View?.Color ?? Color.Empty; if (color.IsEmpty) color = Palette[si % Palette.Length]; si++;
                    if (!s.Visible || !s.ShowInLegend) continue;
                    using (var b = new SolidBrush(color)) g.FillRectangle(b, lx, ly + 4, 10, 10);
                    g.DrawString(s.LegendText ?? s.Name ?? "", Font, Brushes.Black, lx + 14, ly);
                    ly += 18;
                }
            }
        }
        private void DrawGrid(Graphics g, XYDiagram d, Axis a, bool isX)
        {
            var plot = d.Plot;
            var ticks = new List<double>();
            if (a.Logarithmic)
            {
                for (double v = a.ActualMin; v <= a.ActualMax * 1.0001; v *= 10) ticks.Add(v);
            }
            else
            {
                double span = a.ActualMax - a.ActualMin, step = Math.Pow(10, Math.Floor(Math.Log10(span / 5)));
                if (span / step > 10) step *= 2; if (span / step > 10) step *= 2.5;
                for (double v = Math.Ceiling(a.ActualMin / step) * step; v <= a.ActualMax + step * 1e-6; v += step) ticks.Add(v);
            }
            foreach (var v in ticks)
            {
                int p = isX ? d.XToPixel(v) : d.YToPixel(v);
                if (a.GridLines.Visible || !isX) using (var pen = new Pen(a.GridLines.Color)) { if (isX) g.DrawLine(pen, p, plot.Top, p, plot.Bottom); else g.DrawLine(pen, plot.Left, p, plot.Right, p); }
                if (a.Logarithmic && a.GridLines.MinorVisible)
                    using (var pen = a.GridLines.MinorLineStyle.MakePen(Color.FromArgb(235, 235, 235)))
                        for (int k = 2; k < 10; k++) { double mv = v * k; if (mv > a.ActualMax) break; int mp = isX ? d.XToPixel(mv) : d.YToPixel(mv); if (isX) g.DrawLine(pen, mp, plot.Top, mp, plot.Bottom); else g.DrawLine(pen, plot.Left, mp, plot.Right, mp); }
                var text = v.ToString("G4", CultureInfo.CurrentCulture);
                if (isX) g.DrawString(text, Font, Brushes.Black, p - 12, plot.Bottom + 2);
                else g.DrawString(text, Font, Brushes.Black, new RectangleF(plot.Left - 52, p - 7, 50, 14), new StringFormat { Alignment = StringAlignment.Far });
            }
        }

        /// <summary>The series point or series nearest to a point (within 6 pixels).</summary>
        public ChartHitInfo CalcHitInfo(Point pt)
        {
            var h = new ChartHitInfo { HitPoint = pt };
            var d = XY;
            if (d == null) return h;
            h.InDiagram = d.Plot.Contains(pt);
            double best = 36;
            foreach (var s in Series)
            {
                if (!s.Visible) continue;
                foreach (var p in s.ActualPoints())
                {
                    if (d.AxisX.Logarithmic && p.NumericalArgument <= 0 || d.AxisY.Logarithmic && p.Value <= 0) continue;
                    double dx = d.XToPixel(p.NumericalArgument) - pt.X, dy = d.YToPixel(p.Value) - pt.Y, dist = dx * dx + dy * dy;
                    if (dist <= best) { best = dist; h.Series = s; h.SeriesPoint = p; }
                }
            }
            return h;
        }
        public ChartHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var h = CalcHitInfo(e.Location);
            var a = new HotTrackEventArgs(h.Object, null, h);
            ObjectSelected?.Invoke(this, a);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ObjectHotTracked != null) { var h = CalcHitInfo(e.Location); ObjectHotTracked(this, new HotTrackEventArgs(h.Object, null, h)); }
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            var d = XY;
            if (d == null || !d.EnableAxisXZooming) return;
            var oldX = new RangeInfo(d.AxisX.ActualMin, d.AxisX.ActualMax); var oldY = new RangeInfo(d.AxisY.ActualMin, d.AxisY.ActualMax);
            double f = e.Delta > 0 ? 0.8 : 1.25;
            ZoomAxis(d.AxisX, f); if (d.EnableAxisYZooming) ZoomAxis(d.AxisY, f);
            Invalidate();
            Zoom?.Invoke(this, new ChartZoomEventArgs(e.Delta > 0 ? ChartZoomType.ZoomIn : ChartZoomType.ZoomOut, oldX, new RangeInfo(d.AxisX.ActualMin, d.AxisX.ActualMax), oldY, new RangeInfo(d.AxisY.ActualMin, d.AxisY.ActualMax)) { AxisX = d.AxisX, AxisY = d.AxisY });
        }
        private static void ZoomAxis(Axis a, double f)
        {
            double lo = a.ToInternal(a.ActualMin), hi = a.ToInternal(a.ActualMax), mid = (lo + hi) / 2, half = (hi - lo) / 2 * f;
            a.Range.SetMinMaxValues(a.FromInternal(mid - half), a.FromInternal(mid + half));
        }
    }
}

namespace DevExpress.XtraCharts.UI { }
