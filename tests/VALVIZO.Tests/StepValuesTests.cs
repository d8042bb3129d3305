using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>Job: step values, the derived ones, and a sequence's XML as stored in TSData.</summary>
  public class StepValuesTests
  {
    static Phasor P(double a_Mag, double a_Ang) { return new Phasor(a_Mag, a_Ang); }

    [Fact]
    public void DerivedValues_SequenceComponentsAndPowerFactors()
    {
      // Balanced set: all positive sequence, no negative or zero sequence.
      Phasor ia = P(500, 0), ib = P(500, -120), ic = P(500, 120);
      Assert.Equal(500, Utils.CalcSeq(ia, ib, ic, true)._mag, 6);
      Assert.Equal(0, Utils.CalcSeq(ia, ib, ic, false)._mag, 6);
      Assert.Equal(0, Utils.CalcZeroSeq(ia, ib, ic)._mag, 6);

      // One phase only: I1 = I2 = I0 = Ia / 3, so 3I0 equals Ia.
      Phasor one = P(300, 0), zero = P(0, 0);
      Assert.Equal(100, Utils.CalcSeq(one, zero, zero, true)._mag, 6);
      Assert.Equal(100, Utils.CalcSeq(one, zero, zero, false)._mag, 6);
      Assert.Equal(300, 3 * Utils.CalcZeroSeq(one, zero, zero)._mag, 6);

      // Current lagging voltage by 30 degrees in every phase.
      double[] pf = new double[4];
      Utils.CalcPFs(P(100, -30), P(100, -150), P(100, 90), P(6, 0), P(6, -120), P(6, 120), pf);
      Assert.All(pf, v => Assert.Equal(Math.Cos(Math.PI / 6), v, 6));
      // Reverse power flow gives a negative factor; no power at all gives 0, not NaN.
      double p, q;
      Assert.Equal(-1, Utils.CalcPF(P(10, 180), P(6, 0), out p, out q), 6);
      Assert.Equal(0, Utils.CalcPF(0, 0));

      Assert.Equal(-20, Utils.CalcAngleDiff(P(1, 350), P(1, 10)));
      Assert.Equal(20, Utils.CalcAngleDiff(P(1, 10), P(1, 350)));
    }

    [Fact]
    public void UnsetValues_InheritFromEarlierStepsThenDefaults()
    {
      var first = new TestData();
      var second = new TestData();
      second.SetPrvTD(first);
      Assert.Equal(500, second.IaMag);
      Assert.Equal(-120, second.IbAngle);
      Assert.Equal(0, second.InMag);
      Assert.Equal(6.2, second.UamMag);

      first._Ia._mag = 250;
      Assert.Equal(250, second.IaMag);
      second._Ia._mag = 10;
      Assert.Equal(10, second.IaMag);
    }

    [Fact]
    public void Sequence_SavedToXmlAndLoadedBack()
    {
      var ts = new TestSeqData { Name = "N", SimDrv = true, CountedIn = true, RunTestN = 2, SimEvents = true };
      ts.ChartEns["Ia"]._bEn = true;
      var t1 = new TestData();
      t1.SetDfltVals();
      t1._Command = (int)CommandManager.CommandType.Trip;
      t1._EndCond = (int)CommandManager.EndConditionType.Trip;
      var t2 = new TestData();     // everything unset: inherits from t1
      t2._Ic._angle = 100.5;
      t2[TestData.Val.Time] = 1.25;
      ts.TestDatas.Add(t1);
      ts.TestDatas.Add(t2);

      XElement xe = ts.ToXml(false);
      Assert.Null(xe.Attribute("N"));

      var back = new TestSeqData();
      TestSeqData.FromXml(back, xe.ToString());
      Assert.True(back.SimDrv);
      Assert.True(back.CountedIn);
      Assert.Equal(2, back.RunTestN);
      Assert.False(back.SimEvents);        // never restored
      Assert.True(back.ChartEns["Ia"]._bEn);
      Assert.False(back.ChartEns["Ib"]._bEn);
      Assert.Equal(new[] { 1, 2 }, back.TestDatas.Select(t => t._Num));

      TestData b1 = back.TestDatas[0], b2 = back.TestDatas[1];
      Assert.Equal((int)CommandManager.CommandType.Trip, b1.Command);
      Assert.Equal(500, b1._Ia._mag);
      Assert.Equal(double.MinValue, b2._Ia._mag);   // NaN in the XML is "unset" again
      Assert.Equal(500, b2.IaMag);                  // ... and inherited through the rebuilt links
      Assert.Equal(100.5, b2.IcAngle);
      Assert.Equal(1.25, (double)b2[TestData.Val.Time]);
    }

    [Fact]
    public void StepXml_WrongFieldCountGivesNull_AndTimeIsClamped()
    {
      Assert.Null(TestData.FromXml("<T F=\"50\">1;2;3</T>"));

      var td = new TestData();
      td[TestData.Val.Time] = 700.0;
      Assert.Equal(TestData.MaxTime, (double)td[TestData.Val.Time]);
    }
  }
}
