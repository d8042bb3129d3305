// Stand-in for ComponentOne C1.WPF.FlexGrid (C1FlexGrid, Row, Column, CellFactory, CellRange,
// HitTestInfo, CellEditEventArgs): a plain WPF grid that builds one Border per cell through its
// CellFactory; only the members VALVIZO calls.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace C1.WPF.FlexGrid
{
  public enum CellType { None, Cell, ColumnHeader, RowHeader, TopLeft }

  public struct CellRange
  {
    public CellRange(int row, int column) : this() { Row = row; Column = column; }
    public int Row { get; set; }
    public int Column { get; set; }
  }

  public class HitTestInfo
  {
    public int Row { get; set; }
    public int Column { get; set; }
  }

  public class CellEditEventArgs : EventArgs
  {
    public CellEditEventArgs(CellRange range, FrameworkElement editor) { Range = range; Editor = editor; }
    public CellRange Range { get; private set; }
    public FrameworkElement Editor { get; private set; }
    public bool Cancel { get; set; }
  }

  public class Column : DependencyObject
  {
    public Column() { Visible = true; Width = new GridLength(80); }
    public string ColumnName { get; set; }
    public string Header { get; set; }
    public bool Visible { get; set; }
    public bool IsReadOnly { get; set; }
    public GridLength Width { get; set; }
  }

  /// <summary>The panel of one row; cells are Borders in its columns.</summary>
  public class GridPanel : Grid
  {
    readonly C1FlexGrid _grid;
    internal GridPanel(C1FlexGrid grid) { _grid = grid; }
    public RowCollection Rows { get { return _grid.HeaderRows; } }

    public Rect GetCellRect(CellRange range)
    {
      Border b = Children.OfType<Border>().FirstOrDefault(x => (int)x.Tag == range.Column);
      if (b == null)
        return Rect.Empty;
      return new Rect(b.TranslatePoint(new Point(0, 0), this), b.RenderSize);
    }

    /// <summary>Sizes header row 0 to its text plus padding and returns the height.</summary>
    public double AutoSizeRow(int row, double extra, bool canShrink)
    {
      Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
      return DesiredSize.Height + extra;
    }
  }

  public class Row
  {
    internal Row(object dataItem, GridPanel panel) { DataItem = dataItem; GridPanel = panel; }
    public object DataItem { get; private set; }
    public GridPanel GridPanel { get; private set; }
    public double Height
    {
      get { return GridPanel.Height; }
      set { GridPanel.Height = value; }
    }
  }

  public class RowCollection : Collection<Row>
  {
    public double DefaultSize { get; set; }
  }

  public class CellFactory
  {
    public virtual void CreateCellContent(C1FlexGrid grid, Border bdr, CellRange range)
    {
      Row row = grid.Rows[range.Row];
      Column col = grid.Columns[range.Column];
      object val = row.DataItem == null || string.IsNullOrEmpty(col.ColumnName) ? null :
        row.DataItem.GetType().GetProperty(col.ColumnName)?.GetValue(row.DataItem, null);
      bdr.Child = new TextBlock { Text = val == null ? string.Empty : val.ToString(), VerticalAlignment = VerticalAlignment.Center };
    }

    public virtual FrameworkElement CreateCellEditor(C1FlexGrid grid, CellType cellType, CellRange range)
    {
      return new Border { Background = Brushes.White };
    }
  }

  public class C1FlexGrid : Control
  {
    public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource",
      typeof(IEnumerable), typeof(C1FlexGrid), new PropertyMetadata(null, (d, e) => ((C1FlexGrid)d).OnItemsSourceChanged(e)));

    readonly ObservableCollection<Column> _columns = new ObservableCollection<Column>();
    readonly RowCollection _rows = new RowCollection();
    internal readonly RowCollection HeaderRows = new RowCollection();
    readonly StackPanel _rowsPanel = new StackPanel();
    readonly ScrollViewer _sv;
    readonly GridPanel _header;
    CellRange _sel = new CellRange(-1, -1);
    Border _editBorder;

    public C1FlexGrid()
    {
      CellFactory = new CellFactory();
      _header = new GridPanel(this);
      HeaderRows.Add(new Row(null, _header));
      DockPanel dp = new DockPanel();
      DockPanel.SetDock(_header, Dock.Top);
      dp.Children.Add(_header);
      _sv = new ScrollViewer { Content = _rowsPanel, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
      dp.Children.Add(_sv);
      _root = dp;
      AddVisualChild(dp);
      _columns.CollectionChanged += (s, e) => Rebuild();
    }

    readonly FrameworkElement _root;
    protected override int VisualChildrenCount { get { return 1; } }
    protected override Visual GetVisualChild(int index) { return _root; }
    protected override Size MeasureOverride(Size c) { _root.Measure(c); return _root.DesiredSize; }
    protected override Size ArrangeOverride(Size s) { _root.Arrange(new Rect(s)); return s; }

    public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
    public CellFactory CellFactory { get; set; }
    public ObservableCollection<Column> Columns { get { return _columns; } }
    public RowCollection Rows { get { return _rows; } }
    public GridPanel ColumnHeaders { get { return _header; } }
    public FrameworkElement ActiveEditor { get; private set; }
    public CellRange Selection { get { return _sel; } }
    public int SelectedIndex { get { return _sel.Row; } }

    public event EventHandler<CellEditEventArgs> BeginningEdit;
    public event EventHandler<CellEditEventArgs> CellEditEnding;
    public event EventHandler<CellEditEventArgs> CellEditEnded;
    public event EventHandler SelectedItemChanged;

    void OnItemsSourceChanged(DependencyPropertyChangedEventArgs e)
    {
      INotifyCollectionChanged o = e.OldValue as INotifyCollectionChanged;
      if (o != null) o.CollectionChanged -= ItemsChanged;
      INotifyCollectionChanged n = e.NewValue as INotifyCollectionChanged;
      if (n != null) n.CollectionChanged += ItemsChanged;
      Rebuild();
    }

    void ItemsChanged(object sender, NotifyCollectionChangedEventArgs e) { Rebuild(); }

    void Rebuild()
    {
      _rows.Clear();
      _rowsPanel.Children.Clear();
      BuildColumns(_header);
      for (int c = 0; c < _columns.Count; c++)
        AddCell(_header, c, new TextBlock { Text = _columns[c].Header ?? _columns[c].ColumnName, FontWeight = FontWeights.Bold });
      if (ItemsSource == null)
        return;
      foreach (object item in ItemsSource)
      {
        GridPanel gp = new GridPanel(this);
        if (_rows.DefaultSize > 0) gp.Height = _rows.DefaultSize;
        BuildColumns(gp);
        _rows.Add(new Row(item, gp));
        _rowsPanel.Children.Add(gp);
        for (int c = 0; c < _columns.Count; c++)
        {
          Border b = AddCell(gp, c, null);
          CellFactory.CreateCellContent(this, b, new CellRange(_rows.Count - 1, c));
        }
      }
    }

    void BuildColumns(GridPanel gp)
    {
      gp.Children.Clear();
      gp.ColumnDefinitions.Clear();
      foreach (Column col in _columns)
        gp.ColumnDefinitions.Add(new ColumnDefinition { Width = col.Visible ? col.Width : new GridLength(0) });
    }

    Border AddCell(GridPanel gp, int c, UIElement child)
    {
      Border b = new Border { BorderBrush = Brushes.LightGray, BorderThickness = new Thickness(0, 0, 1, 1), Child = child, Tag = c };
      Grid.SetColumn(b, c);
      gp.Children.Add(b);
      return b;
    }

    public HitTestInfo HitTest(MouseEventArgs e)
    {
      for (int r = 0; r < _rows.Count; r++)
      {
        GridPanel gp = _rows[r].GridPanel;
        Point p = e.GetPosition(gp);
        if (p.Y < 0 || p.Y > gp.ActualHeight)
          continue;
        foreach (Border b in gp.Children.OfType<Border>())
        {
          Point pb = e.GetPosition(b);
          if (pb.X >= 0 && pb.X <= b.ActualWidth)
            return new HitTestInfo { Row = r, Column = (int)b.Tag };
        }
        return new HitTestInfo { Row = r, Column = -1 };
      }
      return new HitTestInfo { Row = -1, Column = -1 };
    }

    public void Select(int row, int col, bool scrollIntoView)
    {
      bool changed = row != _sel.Row;
      _sel = new CellRange(row, col);
      if (scrollIntoView) ScrollIntoView(row, col);
      if (changed && SelectedItemChanged != null) SelectedItemChanged(this, EventArgs.Empty);
    }

    public void ScrollIntoView(int row, int col)
    {
      if (row >= 0 && row < _rows.Count)
        _rows[row].GridPanel.BringIntoView();
    }

    public void AutoSizeRows(int first, int last, double extra)
    {
      for (int r = Math.Max(0, first); r <= last && r < _rows.Count; r++)
      {
        GridPanel gp = _rows[r].GridPanel;
        gp.Height = double.NaN;
        gp.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        gp.Height = Math.Max(_rows.DefaultSize, gp.DesiredSize.Height + extra);
      }
    }

    protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
    {
      base.OnMouseDoubleClick(e);
      HitTestInfo hti = HitTest(e);
      if (hti.Row >= 0 && hti.Column >= 0)
        StartEditing(hti.Row, hti.Column);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (e.Key == Key.Space && ActiveEditor == null && _sel.Row >= 0 && _sel.Column >= 0)
        StartEditing(_sel.Row, _sel.Column);
      else if ((e.Key == Key.Enter || e.Key == Key.Escape) && ActiveEditor != null)
        FinishEditing();
    }

    public bool StartEditing(int row, int col)
    {
      if (ActiveEditor != null || _columns[col].IsReadOnly)
        return false;
      CellRange rng = new CellRange(row, col);
      if (BeginningEdit != null)
      {
        CellEditEventArgs a = new CellEditEventArgs(rng, null);
        BeginningEdit(this, a);
        if (a.Cancel) return false;
      }
      _editBorder = _rows[row].GridPanel.Children.OfType<Border>().First(b => (int)b.Tag == col);
      _sel = rng;
      ActiveEditor = CellFactory.CreateCellEditor(this, CellType.Cell, rng);
      _editBorder.Child = ActiveEditor;
      return true;
    }

    public bool FinishEditing()
    {
      if (ActiveEditor == null)
        return false;
      CellEditEventArgs a = new CellEditEventArgs(_sel, ActiveEditor);
      if (CellEditEnding != null) CellEditEnding(this, a);
      ActiveEditor = null;
      _editBorder.Child = null;
      CellFactory.CreateCellContent(this, _editBorder, _sel);
      if (CellEditEnded != null) CellEditEnded(this, a);
      return true;
    }
  }
}
