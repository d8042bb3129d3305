/*
 * Holds the application's user settings: connection parameters, which measurement columns are
 * visible, main-window layout, the chart flag and the interface language. LoadFromXml fills an
 * existing instance from a settings document, and SaveToXml builds a new document with a Stngs
 * root from the current values. The nested types each copy themselves with MemberwiseClone, and
 * AppStngs.Clone combines those copies into a new settings object. Equals compares settings groups
 * so callers can tell whether anything changed.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.Linq;
using System;
using System.Linq;
using Localization;

namespace VALVIZO
{
  public class AppStngs
  {
    /// <summary>
    /// Connection parameters that raise PropertyChanged when changed, so WPF bindings refresh;
    /// changing Type raises no notification because it is an auto-property.
    /// </summary>
    public class ConnectionStngs : MvvmFoundation.Wpf.ObservableObject
    {
      /// <summary>
      /// A fresh instance has Port 8000, but LoadFromXml uses 8080 when a Connection element exists
      /// without a Port attribute.
      /// </summary>
      public ConnectionStngs()
      {
        NetAddr = string.Empty;
        RCSerNum = 1;
        Port = 8000;
        CertName = string.Empty;
      }

      public enum ConnectionType
      {
        Local,
        TDI
      }

      public ConnectionType Type { get; set; }

      private string _NetAddr;
      public string NetAddr
      {
        get { return _NetAddr; }
        set
        {
          _NetAddr = value;
          RaisePropertyChanged("NetAddr");
        }
      }

      private int _Port;
      public int Port
      {
        get { return _Port; }
        set
        {
          _Port = value;
          RaisePropertyChanged("Port");
        }
      }

      private string _CertName;
      public string CertName
      {
        get { return _CertName; }
        set
        {
          _CertName = value;
          RaisePropertyChanged("CertName");
        }
      }

      private uint _RCSerNum;
      public uint RCSerNum
      {
        get { return _RCSerNum; }
        set
        {
          _RCSerNum = value;
          RaisePropertyChanged("RCSerNum");
        }
      }

      /// <summary>
      /// Compares all five connection fields. NetAddr and CertName of the argument must be non-null
      /// because Equals is called on them.
      /// </summary>
      public bool Equals(ConnectionStngs stngs)
      {
        if (stngs == null)
          return false;

        return
          stngs.Type == Type &&
          stngs.NetAddr.Equals(NetAddr) &&
          stngs.RCSerNum.Equals(RCSerNum) &&
          stngs._CertName.Equals(_CertName) &&
          stngs._Port == _Port;
      }

      /// <summary>
      /// Shallow copy; all fields are value types or immutable strings, so the copy's values are
      /// independent of the original.
      /// </summary>
      public ConnectionStngs Clone()
      {
        return (ConnectionStngs)MemberwiseClone();
      }
    };

    /// <summary>
    /// Visibility flags for the measurement columns; all fourteen default to visible.
    /// </summary>
    public class ColumnsVisT
    {
      public ColumnsVisT()
      {
        I1 = true;
        I2 = true;
        U1p = true;
        U1m = true;
        U2p = true;
        U2m = true;
        Unp = true;
        Unm = true;
        AU1 = true;
        An = true;
        PFa = true;
        PFb = true;
        PFc = true;
        PF3ph = true;
      }

      public bool I1 { get; set; }
      public bool I2 { get; set; }
      public bool U1p { get; set; }
      public bool U1m { get; set; }
      public bool U2p { get; set; }
      public bool U2m { get; set; }
      public bool Unp { get; set; }
      public bool Unm { get; set; }
      public bool AU1 { get; set; }
      public bool An { get; set; }
      public bool PFa { get; set; }
      public bool PFb { get; set; }
      public bool PFc { get; set; }
      public bool PF3ph { get; set; }

      /// <summary>
      /// Compares all fourteen flags; a null argument gives false.
      /// </summary>
      public bool Equals(ColumnsVisT cv)
      {
        if (cv == null) return false;
        return
          (this.I1 == cv.I1) &&
          (this.I2 == cv.I2) &&
          (this.Unp == cv.Unp) &&
          (this.Unm == cv.Unm) &&
          (this.U1p == cv.U1p) &&
          (this.U1m == cv.U1m) &&
          (this.U2p == cv.U2p) &&
          (this.U2m == cv.U2m) &&
          (this.AU1 == cv.AU1) &&
          (this.An == cv.An) &&
          (this.PFa == cv.PFa) &&
          (this.PFb == cv.PFb) &&
          (this.PFc == cv.PFc) &&
          (this.PF3ph == cv.PF3ph);
      }

      public ColumnsVisT Clone()
      {
        return (ColumnsVisT)MemberwiseClone();
      }
    }

    /// <summary>
    /// Main-window layout read and written as raw public fields; the load step uses -1 for a
    /// missing position or size.
    /// </summary>
    public class MainWndT
    {
      public double _Top;
      public double _Left;
      public double _Width;
      public double _Height;

      public string _sWndState;
      
      public double _TreeWidth;
      /// <summary>
      /// Column widths in the order they appear in the TestColWidths element.
      /// </summary>
      public List<double> _TestColWidths;

      /// <summary>
      /// The dockControl element from the loaded document, kept as-is and written back unchanged on
      /// save.
      /// </summary>
      public XElement _DockCtrlTests;

      public MainWndT()
      {
        _TreeWidth = 250;
        _TestColWidths = new List<double>();
      }

      /// <summary>
      /// MemberwiseClone copies the doubles and the string, but the clone shares the same
      /// _TestColWidths list and _DockCtrlTests element with the original.
      /// </summary>
      public MainWndT Clone()
      {
        return (MainWndT)MemberwiseClone();
      }
    }

    public ConnectionStngs Connection { get; set; }
    public ColumnsVisT ColumnsVis { get; set; }
    public MainWndT MainWnd { get; set; }
    public bool ShowChart { get; set; }

    public ILanguage _CurLanguage;

    public AppStngs()
    {
      Connection = new ConnectionStngs();
      ColumnsVis = new ColumnsVisT();
      MainWnd = new MainWndT();
      _CurLanguage = new RussianLanguage();
      ShowChart = true;
    }

    /// <summary>
    /// Compares only the connection, column visibility and language; window layout and ShowChart
    /// are not compared. The argument must be non-null, since its members are read directly.
    /// </summary>
    public bool Equals(AppStngs stngs)
    {
      if (!Connection.Equals(stngs.Connection)) return false;
      if (!ColumnsVis.Equals(stngs.ColumnsVis)) return false;
      if (!_CurLanguage.Equals(stngs._CurLanguage)) return false;
      return true;
    }

    /// <summary>
    /// Returns the trimmed attribute text, or an empty string when the attribute is absent.
    /// </summary>
    private static string GetAttrVal(XElement a_XmlElem, string a_sAttrName)
    {
      XAttribute xa = a_XmlElem.Attribute(a_sAttrName);
      if (xa == null)
        return string.Empty;

      return xa.Value.Trim();
    }

    /// <summary>
    /// Each section is read only when its element exists under the root; for missing sections, the
    /// current values stay. The root element's name is not checked. Returns true on every path that
    /// completes.
    /// </summary>
    public bool LoadFromXml(XDocument a_Xd)
    {
      XElement xeRoot = a_Xd.Root;
      XElement xeMainWnd = xeRoot.Elements("MainWnd").FirstOrDefault();
      if (xeMainWnd != null)
      {
        // main window sizes and position
        MainWnd._Top = xeMainWnd.GetAttrVal<double>("Top", -1);
        MainWnd._Left = xeMainWnd.GetAttrVal<double>("Left", -1);
        MainWnd._Width = xeMainWnd.GetAttrVal<double>("Width", -1);
        MainWnd._Height = xeMainWnd.GetAttrVal<double>("Height", -1);
        // Missing TreeWidth falls back to 250, matching the constructor default.
        MainWnd._TreeWidth = xeMainWnd.GetAttrVal<double>("TreeWidth", 250.0);

        MainWnd._sWndState = xeMainWnd.GetAttrVal<string>("WndState", "Normal");

        // Widths are appended to the existing list, not replacing it, so loading twice into one
        // instance accumulates entries. A child whose value gives the -1 fallback is skipped; for
        // example, children 120, -1 and 80 yield the list [120, 80].
        XElement xeTestColWidths = xeMainWnd.Element("TestColWidths");
        if (xeTestColWidths != null)
        {
          foreach (XElement xeWidth in xeTestColWidths.Elements())
          {
            double nWidth = xeWidth.GetVal<double>(-1);
            if (nWidth > -1)
              MainWnd._TestColWidths.Add(nWidth);
          }
        }

        // Stores the element while it is still attached to the loaded document; a missing element
        // sets the field to null.
        MainWnd._DockCtrlTests = xeMainWnd.Element("dockControl");
      }

      XElement xe = xeRoot.Element("Connection");
      if (xe != null)
      {
        // Type is written as its integer value by SaveToXml and read back here as the enum.
        Connection.Type = xe.GetAttrVal<ConnectionStngs.ConnectionType>("Type", ConnectionStngs.ConnectionType.Local);
        Connection.NetAddr = xe.GetAttrVal<string>("NetAddr", string.Empty);
        Connection.Port = xe.GetAttrVal<int>("Port", 8080);
        Connection.CertName = xe.GetAttrVal<string>("CertName", string.Empty);
        Connection.RCSerNum = xe.GetAttrVal<uint>("RCSerNum", 1);
      }

      xe = xeRoot.Element("ColumnsVis");
      if (xe != null)
      {
        // Each flag reads through GetColVisAttrVal, so a missing attribute makes that column
        // visible.
        ColumnsVis.I1 = GetColVisAttrVal(xe, "I1");
        ColumnsVis.I2 = GetColVisAttrVal(xe, "I2");
        ColumnsVis.Unp = GetColVisAttrVal(xe, "Unp");
        ColumnsVis.Unm = GetColVisAttrVal(xe, "Unm");
        ColumnsVis.U1p = GetColVisAttrVal(xe, "U1p");
        ColumnsVis.U1m = GetColVisAttrVal(xe, "U1m");
        ColumnsVis.U2p = GetColVisAttrVal(xe, "U2p");
        ColumnsVis.U2m = GetColVisAttrVal(xe, "U2m");
        ColumnsVis.AU1 = GetColVisAttrVal(xe, "AU1");
        ColumnsVis.An = GetColVisAttrVal(xe, "An");
        ColumnsVis.PFa = GetColVisAttrVal(xe, "PFa");
        ColumnsVis.PFb = GetColVisAttrVal(xe, "PFb");
        ColumnsVis.PFc = GetColVisAttrVal(xe, "PFc");
        ColumnsVis.PF3ph = GetColVisAttrVal(xe, "PF3ph");
      }

      // The language is handled only inside the Common element: if Common is absent, neither the
      // saved language nor App._NeedLang is applied.
      XElement xeSettings = xeRoot.Element("Common");
      if (xeSettings != null)
      {
        XElement xeChild = xeSettings.Element("CurLanguage");
        // App._NeedLang, when it names one of the five languages, takes priority over the saved
        // Id. For example, _NeedLang English with a saved Id of Polish gives English.
        if (xeChild != null || App._NeedLang != LanguageId.NoLanguage)
        {
          if (App._NeedLang == LanguageId.Russian) _CurLanguage = new RussianLanguage();
          else if (App._NeedLang == LanguageId.English) _CurLanguage = new EnglishLanguage();
          else if (App._NeedLang == LanguageId.Polish) _CurLanguage = new PolishLanguage();
          else if (App._NeedLang == LanguageId.Spanish) _CurLanguage = new SpanishLanguage();
          else if (App._NeedLang == LanguageId.Portuguese) _CurLanguage = new PortugueseLanguage();
          else
          {
            // Reached when _NeedLang is NoLanguage or another unlisted value; the saved Id then
            // decides, and a missing Id or an unlisted one gives Russian.
            if (xeChild != null)
            {
              switch (xeChild.GetAttrVal<LanguageId>("Id", LanguageId.Russian))
              {
                case LanguageId.Russian:
                  _CurLanguage = new RussianLanguage();
                  break;
                case LanguageId.English:
                  _CurLanguage = new EnglishLanguage();
                  break;
                case LanguageId.Polish:
                  _CurLanguage = new PolishLanguage();
                  break;
                case LanguageId.Spanish:
                  _CurLanguage = new SpanishLanguage();
                  break;
                case LanguageId.Portuguese:
                  _CurLanguage = new PortugueseLanguage();
                  break;
                default:
                  _CurLanguage = new RussianLanguage();
                  break;
              }
            }
            else
            {
              _CurLanguage = new RussianLanguage();
            }
          }

          // The chosen language is applied to the interface immediately, as part of loading.
          AppLocalization.SwitchIFaceLanguage(_CurLanguage);
        }

        xeChild = xeSettings.Element("TestSeqChart");
        if (xeChild != null)
        {
          // ShowChart keeps its value when TestSeqChart is absent, and defaults to true when the
          // element exists without the attribute.
          ShowChart = xeChild.GetAttrVal<bool>("ShowChart", true);
        }
      }

      return true;
    }

    /// <summary>
    /// The constructor first builds default members, which are then replaced by copies of this
    /// instance's members. The copied MainWnd still shares its width list and dock element with the
    /// original.
    /// </summary>
    public AppStngs Clone()
    {
      AppStngs stngs = new AppStngs();
      stngs.MainWnd = this.MainWnd.Clone();
      stngs.Connection = this.Connection.Clone();
      stngs.ColumnsVis = ColumnsVis.Clone();
      stngs.ShowChart = ShowChart;
      stngs._CurLanguage = _CurLanguage.Clone();
      return stngs;
    }

    /// <summary>
    /// Always builds a new document; a_Xd is assigned before any other step, and the method returns
    /// true on completion.
    /// </summary>
    public bool SaveToXml(out XDocument a_Xd)
    {
      a_Xd = XDocument.Parse(@"<?xml version=""1.0"" encoding=""utf-8""?><Stngs></Stngs>");
      XElement xeRoot = a_Xd.Root;

      XElement xeMainWnd = new XElement("MainWnd");
      xeMainWnd.SetAttributeValue("Top", MainWnd._Top);
      xeMainWnd.SetAttributeValue("Left", MainWnd._Left);
      xeMainWnd.SetAttributeValue("Width", MainWnd._Width);
      xeMainWnd.SetAttributeValue("Height", MainWnd._Height);
      xeMainWnd.SetAttributeValue("TreeWidth", MainWnd._TreeWidth);
      xeMainWnd.SetAttributeValue("WndState", MainWnd._sWndState);

      XElement xeTestColWidths = new XElement("TestColWidths");
      foreach (double width in MainWnd._TestColWidths)
      {
        // Each width becomes a child element named w, in list order, which the loader reads back
        // in the same order.
        XElement xe = new XElement("w", width);
        xeTestColWidths.Add(xe);
      }
      xeMainWnd.Add(xeTestColWidths);

      // LINQ to XML adds a copy of an element that already has a parent, so the loaded dockControl
      // element is not moved out of its source document.
      if (MainWnd._DockCtrlTests != null)
        xeMainWnd.Add(MainWnd._DockCtrlTests);

      xeRoot.Add(xeMainWnd);

      XElement xeConnection = new XElement("Connection");
      // The enum is stored as its integer value.
      xeConnection.SetAttributeValue("Type", (int)Connection.Type);
      xeConnection.SetAttributeValue("NetAddr", Connection.NetAddr);
      xeConnection.SetAttributeValue("Port", Connection.Port);
      xeConnection.SetAttributeValue("CertName", Connection.CertName);
      xeConnection.SetAttributeValue("RCSerNum", Connection.RCSerNum);

      xeRoot.Add(xeConnection);

      XElement xeColumnsVis = new XElement("ColumnsVis");
      xeColumnsVis.SetAttributeValue("I1", ColumnsVis.I1);
      xeColumnsVis.SetAttributeValue("I2", ColumnsVis.I2);
      xeColumnsVis.SetAttributeValue("Unp", ColumnsVis.Unp);
      xeColumnsVis.SetAttributeValue("Unm", ColumnsVis.Unm);
      xeColumnsVis.SetAttributeValue("U1p", ColumnsVis.U1p);
      xeColumnsVis.SetAttributeValue("U1m", ColumnsVis.U1m);
      xeColumnsVis.SetAttributeValue("U2p", ColumnsVis.U2p);
      xeColumnsVis.SetAttributeValue("U2m", ColumnsVis.U2m);
      xeColumnsVis.SetAttributeValue("AU1", ColumnsVis.AU1);
      xeColumnsVis.SetAttributeValue("An", ColumnsVis.An);
      xeColumnsVis.SetAttributeValue("PFa", ColumnsVis.PFa);
      xeColumnsVis.SetAttributeValue("PFb", ColumnsVis.PFb);
      xeColumnsVis.SetAttributeValue("PFc", ColumnsVis.PFc);
      xeColumnsVis.SetAttributeValue("PF3ph", ColumnsVis.PF3ph);

      xeRoot.Add(xeColumnsVis);


      XElement xeSettings = new XElement("Common");
      XElement xeChild = new XElement("CurLanguage");
      // The language is stored by its numeric Id, which LoadFromXml reads back through the same Id
      // attribute.
      xeChild.SetAttributeValue("Id", (int)_CurLanguage.Id);
      xeSettings.Add(xeChild);
      XElement xeChild2 = new XElement("TestSeqChart");
      xeChild2.SetAttributeValue("ShowChart", ShowChart);
      xeSettings.Add(xeChild2);

      xeRoot.Add(xeSettings);

      return true;
    }

    /// <summary>
    /// A missing attribute makes the column visible.
    /// </summary>
    private bool GetColVisAttrVal(XElement a_Xe, string a_sName)
    {
      return a_Xe.GetAttrVal<bool>(a_sName, true);
    }
  }
}
