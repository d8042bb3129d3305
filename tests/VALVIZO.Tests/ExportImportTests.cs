using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>
  /// Job: export a branch to XML and import it back. ExportTestSequenceBranch and
  /// ImportTestSequenceBranch walk TestSeqTreeItemVM nodes, whose TestSeqVM makes a WPF
  /// CollectionView, so under Mono the element writers and readers they call are called directly.
  /// </summary>
  public class ExportImportTests
  {
    static object Call(string a_sName, object a_Arg)
    {
      MethodInfo mi = typeof(ExportImport).GetMethod(a_sName, BindingFlags.NonPublic | BindingFlags.Static);
      try { return mi.Invoke(null, new[] { a_Arg }); }
      catch (TargetInvocationException e) { throw e.InnerException; }
    }

    [Fact]
    public void StepsAndChartFlags_ExportedAndImportedBack_UnderACommaCulture()
    {
      CultureInfo prv = Thread.CurrentThread.CurrentCulture;
      Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
      try
      {
        var ts = new TestSeqData();
        ts.ChartEns["PF3Ph"]._bEn = true;
        var t1 = new TestData();
        t1.SetDfltVals();
        t1._Command = (int)CommandManager.CommandType.Trip;
        t1._EndCond = (int)CommandManager.EndConditionType.Time;
        t1[TestData.Val.Time] = 1.5;
        var t2 = new TestData();       // all unset (frequency too) but Ic's angle
        t2._Ic._angle = 100.5;
        ts.TestDatas.Add(t1);
        ts.TestDatas.Add(t2);

        var xeTests = (XElement)Call("GetXTests", ts.TestDatas);
        var xeSeq = new XElement("TestSequence", new XAttribute("Header", "S"), new XAttribute("isFolder", "false"),
          new XAttribute("Hid", "/2/1/"), new XAttribute("RunTestN", "2"), new XAttribute("SimEvents", "true"),
          new XAttribute("RealME", "false"), (XElement)Call("GetXChartStngs", ts));

        var back = (TestSeqData)Call("GetTestSeqData", xeSeq);
        Assert.Equal("/2/1/", back._Hid.ToString());
        Assert.False(back._IsFolder);
        Assert.Equal(2, back.RunTestN);
        Assert.False(back.SimEvents);     // both fixed on import
        Assert.True(back.RealME);
        Assert.True(back.ChartEns["PF3Ph"]._bEn);
        Assert.False(back.ChartEns["Ia"]._bEn);

        var tds = xeTests.Elements().Select(x => (TestData)Call("GetTestData", x)).ToList();
        TestData b1 = tds[0], b2 = tds[1];
        Assert.Equal(50, b1._Freq);
        Assert.Equal(1.5, (double)b1[TestData.Val.Time]);
        Assert.Equal((int)CommandManager.CommandType.Trip, b1._Command);
        Assert.Equal((int)CommandManager.EndConditionType.Time, b1._EndCond);
        Assert.Equal(6.2, b1._Uam._mag);
        // Unset values stay unset, so the imported step inherits them again.
        Assert.Equal(double.MinValue, b2._Freq);
        Assert.Equal(double.MinValue, b2._Ia._mag);
        Assert.Equal(100.5, b2._Ic._angle);
        b2.SetPrvTD(b1);
        Assert.Equal(500, b2.IaMag);
        Assert.Equal(50, b2.Freq);
      }
      finally
      {
        Thread.CurrentThread.CurrentCulture = prv;
      }
    }
  }
}
