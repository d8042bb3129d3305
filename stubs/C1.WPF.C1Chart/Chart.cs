// Stand-in for ComponentOne C1.WPF.C1Chart (C1Chart, ChartData, ChartView, Axis, DataSeries,
// C1ChartLegend): the chart holds its series and axes and shows its legend; it draws no plot.
// Only the members VALVIZO calls.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace C1.WPF.C1Chart
{
  public enum ChartType { Line, Column, Bar, Area }
  public enum AxisType { X, Y }
  public enum AxisPosition { Near, Far, Inner }

  public class DataSeries : FrameworkElement
  {
    public string Label { get; set; }
    public string AxisY { get; set; }
  }

  public class Axis : FrameworkElement
  {
    public static readonly DependencyProperty MaxProperty = DependencyProperty.Register("Max", typeof(double),
      typeof(Axis), new PropertyMetadata(double.NaN));

    public Axis() { Visible = true; }
    public AxisType AxisType { get; set; }
    public double Min { get; set; }
    public double Max { get { return (double)GetValue(MaxProperty); } set { SetValue(MaxProperty, value); } }
    public AxisPosition Position { get; set; }
    public object Title { get; set; }
    public double MinScale { get; set; }
    public bool Visible { get; set; }
  }

  public class AxisCollection : ObservableCollection<Axis>
  {
    public Axis this[string name] { get { return this.FirstOrDefault(a => a.Name == name); } }
  }

  public class ChartView
  {
    readonly AxisCollection _axes = new AxisCollection();
    public AxisCollection Axes { get { return _axes; } }
  }

  public class ChartData
  {
    readonly ObservableCollection<DataSeries> _children = new ObservableCollection<DataSeries>();
    public ObservableCollection<DataSeries> Children { get { return _children; } }
  }

  /// <summary>Lists the chart's series; its ItemTemplate makes one entry per series.</summary>
  public class C1ChartLegend : ItemsControl
  {
  }

  [ContentProperty("Children")]
  public class C1Chart : ContentControl
  {
    readonly ChartData _data = new ChartData();
    readonly ChartView _view = new ChartView();
    readonly ObservableCollection<UIElement> _children = new ObservableCollection<UIElement>();

    public C1Chart()
    {
      StackPanel sp = new StackPanel { Orientation = Orientation.Horizontal };
      Content = sp;
      _children.CollectionChanged += (s, e) =>
      {
        sp.Children.Clear();
        foreach (UIElement u in _children)
        {
          C1ChartLegend lg = u as C1ChartLegend;
          if (lg != null && lg.ItemsSource == null) lg.ItemsSource = _data.Children;
          sp.Children.Add(u);
        }
      };
    }

    public ChartType ChartType { get; set; }
    public ChartData Data { get { return _data; } }
    public ChartView View { get { return _view; } }
    public ObservableCollection<UIElement> Children { get { return _children; } }
  }
}
