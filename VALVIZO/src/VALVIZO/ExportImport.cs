/*
 * Writes a test-sequence tree from the view model to an XML file and reads such a file back into a
 * new view-model tree. Export walks the TestSeqTreeItemVM nodes recursively and turns each one
 * into a TestSequence element. Folders nest their children under Children, while a leaf holds
 * ChartEns flags and a TestDatas list of Test elements, each with ten named phasors. Import
 * rebuilds nodes from the same layout, so element and attribute names must match on both sides.
 * Both public entry points ask the user for a path. They return null when no path is chosen, false
 * when an exception was logged, and true otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using WpfSharedUI;
using App.Logging;
using System.Xml.Linq;
using Microsoft.SqlServer.Types;
using System.Collections.ObjectModel;

namespace VALVIZO
{
  public static class ExportImport
  {
    static XElement GetXPhasor(Phasor a_ph, string a_name)
    {
      XElement xe = new XElement("Phasor");
      xe.SetAttributeValue("Name", a_name);
      // double.MinValue marks an unset value and is written as NaN. SetPhasors maps NaN back to
      // MinValue, so an unset magnitude or angle survives the round trip.
      xe.SetAttributeValue("Mag", (a_ph._mag != double.MinValue ? a_ph._mag : double.NaN));
      xe.SetAttributeValue("Angle", (a_ph._angle != double.MinValue ? a_ph._angle : double.NaN));
      return xe;
    }

    ///-----------------------------------------------------------------
    static XElement GetXPhasors(TestData a_td)
    {
      XElement xe = new XElement("Phasors");
      xe.Add(GetXPhasor(a_td._Ia, "Ia"));
      xe.Add(GetXPhasor(a_td._Ib, "Ib"));
      xe.Add(GetXPhasor(a_td._Ic, "Ic"));
      xe.Add(GetXPhasor(a_td._In, "In"));
      xe.Add(GetXPhasor(a_td._Uap, "Uap"));
      xe.Add(GetXPhasor(a_td._Ubp, "Ubp"));
      xe.Add(GetXPhasor(a_td._Ucp, "Ucp"));
      xe.Add(GetXPhasor(a_td._Uam, "Uam"));
      xe.Add(GetXPhasor(a_td._Ubm, "Ubm"));
      xe.Add(GetXPhasor(a_td._Ucm, "Ucm"));
      return xe;
    }

    ///-----------------------------------------------------------------
    static XElement GetXTestData(TestData a_td)
    {
      XElement xe = new XElement("Test");
      xe.SetAttributeValue("Freq", a_td._Freq);
      xe.SetAttributeValue("Command", a_td._Command);
      xe.SetAttributeValue("EndCond", a_td._EndCond);
      // Time is read through the TestData indexer and written as a double.
      xe.SetAttributeValue("Time", (double)a_td[TestData.Val.Time]);
      XElement xephs = GetXPhasors(a_td);
      xe.Add(xephs);
      return xe;
    }

    ///-----------------------------------------------------------------
    static XElement GetXTests(ObservableCollection<TestData> a_td)
    {
      XElement xe = new XElement("TestDatas");
      foreach(var td in a_td)
      {
        XElement xetd = GetXTestData(td);
        xe.Add(xetd);
      }
      return xe;
    }

    ///-----------------------------------------------------------------
    static XElement GetXChildren(TestSeqTreeItemVM a_ts)
    {
      XElement xe = new XElement("Children");
      // A node that still holds its dummy child is expanded and collapsed again before Children is
      // walked, so the walk sees whatever Children holds after expansion; the node ends collapsed.
      if (a_ts.HasDummyChild)
      {
        a_ts.IsExpanded = true;
        a_ts.IsExpanded = false;
      }
      foreach(TreeViewItemBaseVM tvi in a_ts.Children)
      {
        // Every child is cast to TestSeqTreeItemVM. Any other item type throws
        // InvalidCastException, which reaches the catch in ExportTestSequenceBranch.
        TestSeqTreeItemVM tsd = (TestSeqTreeItemVM)tvi;
        XElement xetsd = GetTestSeqXDocument(tsd);
        xe.Add(xetsd);
      }
      return xe;
    }


    ///-----------------------------------------------------------------
    static XElement GetXChartStngs(TestSeqData a_tsdata)
    {
      XElement xe = new XElement("ChartEns");
      foreach (var ch in a_tsdata._ChartEns)
      {
        // SetElementValue names each element after its key, so every key must be a valid XML name.
        xe.SetElementValue(ch.Key, ch.Value.En);
      }
      return xe;
    }


    ///-----------------------------------------------------------------
    static XElement GetTestSeqXDocument(TestSeqTreeItemVM a_ts)
    {
      XElement xeRoot = new XElement("TestSequence");
      xeRoot.SetAttributeValue("Header", a_ts.Header);
      xeRoot.SetAttributeValue("isFolder", a_ts.IsFolder);
      xeRoot.SetAttributeValue("Description", a_ts.TSData.Desc);
      // The hierarchy id is written in its string form, such as "/1/2/", which GetTestSeqData
      // parses back.
      xeRoot.SetAttributeValue("Hid", a_ts.TSData._Hid);
      if (a_ts.IsFolder)
      {
        //add children tags
        XElement xeCh = GetXChildren(a_ts);
        xeRoot.Add(xeCh);
      }
      //this is not folder
      else 
      {
        // SimEvents and RealME are written to the file, but import does not read them back.
        xeRoot.SetAttributeValue("SimDrv", a_ts.TSData.SimDrv);
        xeRoot.SetAttributeValue("CountedIn", a_ts.TSData.CountedIn);
        xeRoot.SetAttributeValue("SimEvents", a_ts.TSData.SimEvents);
        xeRoot.SetAttributeValue("RunTestN", a_ts.TSData.RunTestN);
        xeRoot.SetAttributeValue("RealME", a_ts.TSData.RealME);
        XElement xecstng = GetXChartStngs(a_ts.TSData);
        xeRoot.Add(xecstng);
        //add Tests
        XElement xeTests = GetXTests(a_ts.TSData._TestDatas);
        xeRoot.Add(xeTests);
      }
     
      return xeRoot;
    }

    ///-----------------------------------------------------------------
    public static bool? ExportTestSequenceBranch(TestSeqTreeItemVM a_tsb)
    {
      string pathName = Utils.GetFileNameToExport();
      if (string.IsNullOrEmpty(pathName)) return null;
      try
      {
        // The file root is TestSequenceBranch with one TestSequence inside it; import reads the
        // first TestSequence child of the root.
        XDocument xdoc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf-8\"?><TestSequenceBranch></TestSequenceBranch>");
        XElement xe = GetTestSeqXDocument(a_tsb);
        xdoc.Root.Add(xe);
        xdoc.Save(pathName);
      }
      catch(Exception ex)
      {
        AppLog.Write("ExportTestSequenceBranch(). ", ex.Message);
        return false;
      }
      return true;
    }

    ///-----------------------------------------------------------------
    static void SetPhasors(XElement a_xe, ref TestData a_td)
    {
      var rsl = new Dictionary<string, Phasor>();
      // Each phasor needs a distinct Name: a repeated name makes Add throw, and a missing name
      // among the ten makes the indexer below throw KeyNotFoundException. A missing Phasors
      // element throws NullReferenceException. ImportTestSequenceBranch catches and logs all of
      // these.
      foreach (XElement xe in a_xe.Element("Phasors").Elements())
      {
        string nm = Utils.GetAttrVal(xe, "Name", "");
        double mag = Utils.GetAttrVal(xe, "Mag", 0.0);
        if (double.IsNaN(mag)) mag = double.MinValue;
        double ang = Utils.GetAttrVal(xe, "Angle", 0.0);
        if (double.IsNaN(ang)) ang = double.MinValue;
        rsl.Add(nm, new Phasor(mag, ang));
      }
      a_td._Ia = rsl["Ia"];
      a_td._Ib = rsl["Ib"];
      a_td._Ic = rsl["Ic"];
      a_td._In = rsl["In"];

      a_td._Uap = rsl["Uap"];
      a_td._Ubp = rsl["Ubp"];
      a_td._Ucp = rsl["Ucp"];
      a_td._Uam = rsl["Uam"];
      a_td._Ubm = rsl["Ubm"];
      a_td._Ucm = rsl["Ucm"];
    }

    ///-----------------------------------------------------------------
    static TestData GetTestData(XElement a_xe)
    {
      TestData td = new TestData();
      SetPhasors(a_xe, ref td);

      // Missing attributes fall back to defaults: Freq 50.0, Command and EndCond -1, Time 0.0.
      td._Freq = Utils.GetAttrVal(a_xe, "Freq", 50.0);
      td._Command = Utils.GetAttrVal(a_xe, "Command", -1);
      td._EndCond = Utils.GetAttrVal(a_xe, "EndCond", -1);
      td[TestData.Val.Time] = Utils.GetAttrVal(a_xe, "Time", 0.0);
      return td;
    }

    ///-----------------------------------------------------------------
    static TestSeqData  GetTestSeqData(XElement a_xe)
    {
      TestSeqData td = new TestSeqData();
      td.Name = Utils.GetAttrVal(a_xe, "Header", "");
      // A node without an isFolder attribute is treated as a folder, and it then needs a Children
      // element.
      td._IsFolder = Utils.GetAttrVal(a_xe, "isFolder", true);
      td._Hid = SqlHierarchyId.Parse(Utils.GetAttrVal(a_xe, "Hid", ""));
      td.Desc = Utils.GetAttrVal(a_xe, "Description", "");

      td.SimDrv = Utils.GetAttrVal(a_xe, "SimDrv", false);
      td.CountedIn = Utils.GetAttrVal(a_xe, "CountedIn", false);
      // These two flags are fixed on import rather than read from the file.
      td.SimEvents = false;
      td.RealME = true;
      td.RunTestN = Utils.GetAttrVal(a_xe, "RunTestN", 0);

      XElement xeCEns = a_xe.Elements("ChartEns").FirstOrDefault();
      if (xeCEns!=null)
      {
        foreach (var xe in xeCEns.Elements())
        {
          bool bVal;
          // A value that TryParse cannot read, such as "yes", becomes false.
          bool.TryParse(xe.Value, out bVal);
          if (td._ChartEns.ContainsKey(xe.Name.LocalName))
          {
            // Keys already present in the new object's _ChartEns are updated in place, and unknown
            // keys are added.
            td._ChartEns[xe.Name.LocalName]._bEn = bVal;
          }
          else
          {
            td._ChartEns.Add(xe.Name.LocalName, new TestSeqData.Bool() { _bEn = bVal });
          }
        }
      }
      return td;
    }

    ///-----------------------------------------------------------------
    static TestSeqTreeItemVM GetTestSeqTreeItem(XElement a_xe, TreeViewBaseVM a_tv)
    {
      TestSeqData d = GetTestSeqData(a_xe);
      TestSeqTreeItemVM tvi = new TestSeqTreeItemVM(a_tv, d._IsFolder, null, d);
      if (d._IsFolder)
      {
        // Children are built recursively and linked both ways: Parent points to tvi and the child
        // is added to tvi.Children.
        foreach (var xe in a_xe.Element("Children").Elements())
        {
          TestSeqTreeItemVM cs = GetTestSeqTreeItem(xe, a_tv);
          cs.Parent = tvi;
          tvi.Children.Add(cs);
        }
     }
      else
      {
        XElement xeTestDatas = a_xe.Element("TestDatas");
        int ndx = 0;
        foreach(var xen in xeTestDatas.Elements())
        {
          TestData td = GetTestData(xen);
          // Tests are numbered from 1 in file order, so three Test elements get _Num 1, 2 and 3.
          td._Num = ++ndx;
          tvi.TSData.TestDatas.Add(td);
        }
      }

      return tvi;
    }

    ///-----------------------------------------------------------------
    public static bool? ImportTestSequenceBranch(TreeViewBaseVM a_tv, out TestSeqTreeItemVM a_ts)
    {
      a_ts = null;

      string pathName = Utils.GetFileNameToImport();
      if (string.IsNullOrEmpty(pathName)) return null;

      try
      {
        XDocument xmldoc = XDocument.Load(pathName);
        XElement xeTr = xmldoc.Root.Element("TestSequence");
        a_ts = GetTestSeqTreeItem(xeTr, a_tv);

      }
      catch (Exception ex)
      {
        AppLog.Write("ImportTestSequenceBranch(). ", ex.Message);
        return false;
      }
      return true;
    }
  }
}
