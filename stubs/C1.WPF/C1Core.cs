// Stand-in for ComponentOne C1.WPF core types (C1MessageBox, C1Window, VTreeHelper, C1NumericBox,
// C1TextBoxBase, PropertyChangedEventArgs<T>): plain WPF underneath, only the members VALVIZO calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace C1.WPF
{
  public enum C1MessageBoxButton { OK, OKCancel, YesNo, YesNoCancel }

  public enum C1MessageBoxIcon { None, Information, Question, Warning, Error }

  public enum SelectOnFocusCondition { Never, OnFirstFocus, Always }

  public class PropertyChangedEventArgs<T> : EventArgs
  {
    public T OldValue { get; set; }
    public T NewValue { get; set; }
  }

  /// <summary>A window-like content host; the message box shows its text and buttons in one.</summary>
  public class C1Window : ContentControl
  {
  }

  /// <summary>Shows WPF's MessageBox and hands the result to the callback.</summary>
  public static class C1MessageBox
  {
    public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon)
    {
      Show(message, caption, button, icon, null);
    }

    public static void Show(string message, string caption, C1MessageBoxButton button, C1MessageBoxIcon icon,
      Action<MessageBoxResult> callback)
    {
      MessageBoxButton btn = button == C1MessageBoxButton.OK ? MessageBoxButton.OK :
        button == C1MessageBoxButton.OKCancel ? MessageBoxButton.OKCancel :
        button == C1MessageBoxButton.YesNo ? MessageBoxButton.YesNo : MessageBoxButton.YesNoCancel;
      MessageBoxImage img = icon == C1MessageBoxIcon.Information ? MessageBoxImage.Information :
        icon == C1MessageBoxIcon.Question ? MessageBoxImage.Question :
        icon == C1MessageBoxIcon.Warning ? MessageBoxImage.Warning :
        icon == C1MessageBoxIcon.Error ? MessageBoxImage.Error : MessageBoxImage.None;
      MessageBoxResult r = MessageBox.Show(message, caption, btn, img);
      if (callback != null)
        callback(r);
    }
  }

  public static class VTreeHelper
  {
    /// <summary>Adds every visual descendant of obj that is of the given type (or derives from it) to list.</summary>
    public static void GetChildrenOfType(DependencyObject obj, Type type, ref IList<DependencyObject> list)
    {
      if (obj == null)
        return;
      int n = VisualTreeHelper.GetChildrenCount(obj);
      for (int i = 0; i < n; i++)
      {
        DependencyObject ch = VisualTreeHelper.GetChild(obj, i);
        if (type.IsInstanceOfType(ch))
          list.Add(ch);
        GetChildrenOfType(ch, type, ref list);
      }
    }
  }

  public class C1TextBoxBase : TextBox
  {
  }

  /// <summary>A numeric editor: a text box that shows Value in Format and parses what is typed.</summary>
  public class C1NumericBox : Control
  {
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double),
      typeof(C1NumericBox), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
        OnValueChanged));

    C1TextBoxBase _tb;

    public C1NumericBox()
    {
      Maximum = double.MaxValue;
      Minimum = double.MinValue;
      Increment = 1;
      Format = "F2";
    }

    public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
    public double Minimum { get; set; }
    public double Maximum { get; set; }
    public double Increment { get; set; }
    public string Format { get; set; }
    public bool ShowButtons { get; set; }
    public bool HandleUpDownKeys { get; set; }
    public SelectOnFocusCondition SelectOnFocus { get; set; }

    public event EventHandler<PropertyChangedEventArgs<double>> ValueChanged;

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      if (_tb != null)
        return;
      // Template-free: the inner text box sits in Grid/Grid, as the editors in VALVIZO expect.
      Grid outer = new Grid();
      Grid inner = new Grid();
      _tb = new C1TextBoxBase { BorderThickness = new Thickness(0), Background = Brushes.Transparent };
      inner.Children.Add(new Border());
      inner.Children.Add(_tb);
      outer.Children.Add(inner);
      AddVisualChild(outer);
      _root = outer;
      _tb.Text = FormatValue(Value);
      _tb.LostFocus += (s, e) => Commit();
      _tb.GotKeyboardFocus += (s, e) => { if (SelectOnFocus == SelectOnFocusCondition.Always) _tb.SelectAll(); };
    }

    FrameworkElement _root;
    protected override int VisualChildrenCount { get { return _root == null ? 0 : 1; } }
    protected override Visual GetVisualChild(int index) { return _root; }
    protected override Size MeasureOverride(Size constraint)
    {
      if (_root == null) OnApplyTemplate();
      _root.Measure(constraint);
      return _root.DesiredSize;
    }
    protected override Size ArrangeOverride(Size arrangeBounds)
    {
      _root.Arrange(new Rect(arrangeBounds));
      return arrangeBounds;
    }

    void Commit()
    {
      double v;
      if (double.TryParse(_tb.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
        Value = Math.Max(Minimum, Math.Min(Maximum, v));
      else
        _tb.Text = FormatValue(Value);
    }

    string FormatValue(double v)
    {
      // "D" is an integer format, so the value is rounded first.
      return Format == "D" ? ((long)Math.Round(v)).ToString(CultureInfo.CurrentCulture) : v.ToString(Format, CultureInfo.CurrentCulture);
    }

    static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      C1NumericBox nb = (C1NumericBox)d;
      if (nb._tb != null)
        nb._tb.Text = nb.FormatValue((double)e.NewValue);
      EventHandler<PropertyChangedEventArgs<double>> h = nb.ValueChanged;
      if (h != null)
        h(nb, new PropertyChangedEventArgs<double> { OldValue = (double)e.OldValue, NewValue = (double)e.NewValue });
    }
  }
}
