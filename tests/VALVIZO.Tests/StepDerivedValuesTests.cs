using System.Reflection;
using System.Runtime.Serialization;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>
  /// Job: a step's derived values as the grid and chart show them (TestSeqVM.UpdateCountedVals).
  /// TestSeqVM's constructor makes a WPF CollectionView, and UpdateCountedVals uses no instance
  /// state, so it runs here on an instance made without that constructor.
  /// </summary>
  public class StepDerivedValuesTests
  {
    static void UpdateCountedVals(TestData a_TD, bool a_bCountedIn)
    {
      object vm = FormatterServices.GetUninitializedObject(typeof(TestSeqVM));
      MethodInfo mi = typeof(TestSeqVM).GetMethod("UpdateCountedVals", BindingFlags.NonPublic | BindingFlags.Instance);
      try { mi.Invoke(vm, new object[] { a_TD, null, a_bCountedIn }); }
      catch (TargetInvocationException e) { throw e.InnerException; }
    }

    [Fact]
    public void OnePhaseCurrent_GivesSequenceValues_DerivedNeutral_RoundedFactorsAndAngles()
    {
      var td = new TestData();
      td.SetDfltVals();
      td._Ia._mag = 300; td._Ia._angle = -30;      // current in phase A only
      td._Ib._mag = 0; td._Ic._mag = 0;
      td._Uap._mag = 6; td._Ubp._mag = 0; td._Ucp._mag = 0;   // "p" voltage in phase A only
      td._Uam._angle = -20; td._Ubm._angle = -140; td._Ucm._angle = 100;   // "m" set turned by -20 degrees

      UpdateCountedVals(td, true);

      Assert.Equal(100, td.I1Mag, 6);
      Assert.Equal(100, td.I2Mag, 6);
      Assert.Equal(300, td.InMag, 6);            // In counted as 3I0 ...
      Assert.Equal(-30, td.InAngle, 6);
      Assert.Equal(2, td.U1pMag, 6);
      Assert.Equal(2, td.U2pMag, 6);
      Assert.Equal(6, td.UnpMag, 6);             // 3U0 of the "p" set
      Assert.Equal(6.2, td.U1mMag, 6);
      Assert.Equal(0, td.UnmMag, 6);
      Assert.Equal(0.87, (double)td[TestData.Val.PFa]);    // cos 30, to 2 decimals
      Assert.Equal(0, (double)td[TestData.Val.PFb]);       // no current: 0, not NaN
      Assert.Equal(0.87, (double)td[TestData.Val.PF3Ph]);
      Assert.Equal(20, td.AU1);                  // U1p at 0, U1m at -20
      Assert.Equal(30, td.An);                   // 3U0 at 0, In at -30

      // ... and taken as entered when not counted.
      td._In._mag = 5; td._In._angle = 90;
      UpdateCountedVals(td, false);
      Assert.Equal(5, td.InMag);
      Assert.Equal(-90, td.An);
    }
  }
}
