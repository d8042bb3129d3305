// Stand-in for ComponentOne C1.WPF.Docking (C1DockControl, C1DockTabControl, C1DockTabItem,
// C1DockGroup, DockMode, PickerLoadingEventArgs): plain WPF items controls whose layout can be saved
// to XML and loaded back; only the members VALVIZO calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Linq;

namespace C1.WPF.Docking
{
  public enum DockMode { Attached, Floating, Hidden, Disabled }

  public class PickerLoadingEventArgs : EventArgs
  {
    public bool ShowBottomInnerPart { get; set; }
    public bool ShowLeftInnerPart { get; set; }
    public bool ShowOverInnerPart { get; set; }
    public bool ShowRightInnerPart { get; set; }
    public bool ShowTopInnerPart { get; set; }
  }

  public class C1DockTabItem : TabItem
  {
  }

  public class C1DockTabControl : TabControl
  {
    public C1DockTabControl() { DockMode = DockMode.Attached; }

    DockMode _mode;
    /// <summary>Disabled hides the tab control; any other mode shows it.</summary>
    public DockMode DockMode
    {
      get { return _mode; }
      set { _mode = value; Visibility = value == DockMode.Disabled ? Visibility.Collapsed : Visibility.Visible; }
    }
  }

  public class C1DockGroup : ItemsControl
  {
    public C1DockGroup()
    {
      ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(UniformGrid)));
    }
  }

  /// <summary>Lays its tab controls and groups side by side.</summary>
  public class C1DockControl : ItemsControl
  {
    readonly Dictionary<string, C1DockTabItem> _known = new Dictionary<string, C1DockTabItem>();

    public C1DockControl()
    {
      ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(UniformGrid)));
    }

    public event EventHandler<PickerLoadingEventArgs> PickerLoading;

    protected void OnPickerLoading(PickerLoadingEventArgs e)
    {
      if (PickerLoading != null) PickerLoading(this, e);
    }

    /// <summary>Writes the layout: groups and tab controls in order, each tab item by Name.</summary>
    public XDocument Save(bool a_bIncludeItems)
    {
      XElement root = new XElement("dockControl");
      foreach (object o in Items)
        root.Add(SaveItem(o));
      return new XDocument(root);
    }

    XElement SaveItem(object o)
    {
      C1DockGroup g = o as C1DockGroup;
      if (g != null)
        return new XElement("group", g.Items.Cast<object>().Select(SaveItem));
      C1DockTabControl tc = o as C1DockTabControl;
      if (tc != null)
      {
        foreach (C1DockTabItem ti in tc.Items.OfType<C1DockTabItem>())
          if (!string.IsNullOrEmpty(ti.Name)) _known[ti.Name] = ti;
        return new XElement("tabs", new XAttribute("mode", tc.DockMode),
          tc.Items.OfType<C1DockTabItem>().Select(ti => new XElement("item", new XAttribute("name", ti.Name ?? ""))));
      }
      return new XElement("unknown");
    }

    /// <summary>
    /// Rebuilds the layout from Save's XML with the tab items this control has held; items it does
    /// not know are skipped.
    /// </summary>
    public void Load(XElement a_Layout, bool a_bIncludeItems)
    {
      Remember(this);
      foreach (C1DockTabItem ti in _known.Values)
      {
        ItemsControl owner = ti.Parent as ItemsControl;
        if (owner != null) owner.Items.Remove(ti);
      }
      Items.Clear();
      foreach (XElement xe in a_Layout.Elements())
      {
        object o = LoadItem(xe);
        if (o != null) Items.Add(o);
      }
    }

    object LoadItem(XElement xe)
    {
      if (xe.Name == "group")
      {
        C1DockGroup g = new C1DockGroup();
        foreach (XElement c in xe.Elements())
        {
          object o = LoadItem(c);
          if (o != null) g.Items.Add(o);
        }
        return g;
      }
      if (xe.Name == "tabs")
      {
        C1DockTabControl tc = new C1DockTabControl();
        DockMode m;
        if (Enum.TryParse((string)xe.Attribute("mode") ?? "", out m)) tc.DockMode = m;
        foreach (XElement it in xe.Elements("item"))
        {
          C1DockTabItem ti;
          if (_known.TryGetValue((string)it.Attribute("name") ?? "", out ti)) tc.Items.Add(ti);
        }
        return tc.Items.Count > 0 ? tc : null;
      }
      return null;
    }

    void Remember(ItemsControl ic)
    {
      foreach (object o in ic.Items)
      {
        C1DockTabItem ti = o as C1DockTabItem;
        if (ti != null && !string.IsNullOrEmpty(ti.Name)) _known[ti.Name] = ti;
        ItemsControl sub = o as ItemsControl;
        if (sub != null) Remember(sub);
      }
    }

    protected override void OnInitialized(EventArgs e)
    {
      base.OnInitialized(e);
      Remember(this);
    }
  }
}
