/*
 * A view model that turns one test sequence's TestData records into a collection the chart binds
 * to. Each point is labelled with its 1-based position, and a trailing "..." point repeats the
 * last record. Update scales the axis maxima with 10% headroom, rebuilds the collection, then
 * passes series and axis visibility from the sequence's _ChartEns flags to the chart control
 * behind ITSChartUC. SetITSChartUC must be called before Update, since Update calls the control
 * without a null check. SetChartEnabled dims the chart and by default empties the points.
 */
#region Using

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using MvvmFoundation.Wpf;
using System.ComponentModel;


#endregion // Using

namespace VALVIZO
{
  // -------------------------------------------------------------------
  public class TSChartVM : ObservableObject
  {
    // ----------------------------------------------------------------- 
    public class ChartDataElem
    {
      /// <summary>
      /// Public so the object initializer in Update can set it, while TD offers read-only access to
      /// the same record.
      /// </summary>
      public TestData _TD;
      string _X;

      // --------------------------------------------------------------- 
      public ChartDataElem()
      {
      }

      // --------------------------------------------------------------- 
      public TestData TD
      {
        get
        {
          return _TD;
        }
      }

      // --------------------------------------------------------------- 
      public string X
      {
        get { return _X; }
        set
        {
          if (value != _X)
          {
            _X = value;
          }
        }
      }
    } // ChartDataElem

    /// <summary>
    /// Each Max and Min setter raises PropertyChanged only when the value actually differs, so
    /// repeated Updates with equal bounds cause no axis refresh.
    /// </summary>
    double _maxU; public double MaxU { get { return _maxU; } set { if (_maxU != value) { _maxU = value; RaisePropertyChanged("MaxU"); } } }
    double _maxI; public double MaxI { get { return _maxI; } set { if (_maxI != value) { _maxI = value; RaisePropertyChanged("MaxI"); } } }
    double _maxFreq; public double MaxFreq { get { return _maxFreq; } set { if (_maxFreq != value) { _maxFreq = value; RaisePropertyChanged("MaxFreq"); } } }
    double _maxAngle; public double MaxAngle { get { return _maxAngle; } set { if (_maxAngle != value) { _maxAngle = value; RaisePropertyChanged("MaxAngle"); } } }
    double _maxPF; public double MaxPF { get { return _maxPF; } set { if (_maxPF != value) { _maxPF = value; RaisePropertyChanged("MaxPF"); } } }

    double _minU; public double MinU { get { return _minU; } set { if (_minU != value) { _minU = value; RaisePropertyChanged("MinU"); } } }
    double _minI; public double MinI { get { return _minI; } set { if (_minI != value) { _minI = value; RaisePropertyChanged("MinI"); } } }
    double _minFreq; public double MinFreq { get { return _minFreq; } set { if (_minFreq != value) { _minFreq = value; RaisePropertyChanged("MinFreq"); } } }
    double _minAngle; public double MinAngle { get { return _minAngle; } set { if (_minAngle != value) { _minAngle = value; RaisePropertyChanged("MinAngle"); } } }
    double _minPF; public double MinPF { get { return _minPF; } set { if (_minPF != value) { _minPF = value; RaisePropertyChanged("MinPF"); } } }

    /// <summary>
    /// Points are only ever cleared and re-added in place, never replaced, so the view created once
    /// in the constructor keeps tracking them.
    /// </summary>
    private ObservableCollection<ChartDataElem> _chartData = new ObservableCollection<ChartDataElem>();
    private ICollectionView _ChartDataCV;
    public ICollectionView ChartDataCV { get { return _ChartDataCV; } }

    private TestSeqData _TSData;
    public TestSeqData TSData { get { return _TSData; } }

    public TSChartVM()
    {
      _ChartDataCV = CollectionViewSource.GetDefaultView(_chartData);
      // Starts in the disabled state, at opacity 0.5, until a caller enables the chart.
      SetChartEnabled(false);
    }

    private ITSChartUC _ITSChartUC;
    public void SetITSChartUC(ITSChartUC a_ITSChartUC)
    {
      _ITSChartUC = a_ITSChartUC;
    }

    public void Update(TestSeqData a_TSD)
    {
      _TSData = a_TSD;
      RaisePropertyChanged("TSData");

      _chartData.Clear();
      int iX = 1;

      // Adds 10% plus one unit of headroom, then rounds to a whole number; for example a maximum
      // of 230 gives 230 * 1.1 + 1 = 254. Frequency and PF get no extra unit, so 50 Hz gives 55.
      MaxU = System.Math.Round(a_TSD.GetMaxU() * 1.1 + 1);
      MaxI = System.Math.Round(a_TSD.GetMaxI() * 1.1 + 1);
      MaxFreq = System.Math.Round(a_TSD.GetMaxFreq() * 1.1);
      MaxAngle = System.Math.Round(a_TSD.GetMaxAngle() * 1.1 + 1);
      MaxPF = System.Math.Round(a_TSD.GetMaxPF() * 1.1);
      
      // Labels run "1", "2", "3" in the order of TestDatas.
      foreach (TestData tD in a_TSD.TestDatas )
      {
        ChartDataElem tcD = new ChartDataElem()
        { _TD = tD, X = iX.ToString() };
        _chartData.Add( tcD );
        iX++;
      }

      // With three records the labels become 1, 2, 3, "..." and the last point repeats the third
      // record; an empty sequence gets no points at all.
      if ( a_TSD.TestDatas.Count > 0 )
      {
        ChartDataElem tLastCd = new ChartDataElem() { 
          _TD = a_TSD.TestDatas.Last(), X = "..." };
        _chartData.Add(tLastCd);
      }

      // Walks every enum value from Ia through PF3Ph by integer, so it depends on those members
      // being contiguous. Each value's name must exist as a key in _ChartEns, or the dictionary
      // lookup throws.
      for ( int i = (int)TestData.Val.Ia; i < (int)TestData.Val.PF3Ph+1; ++i )
      {
        SetChartSeriesParams((TestData.Val)i, a_TSD._ChartEns[((TestData.Val)i).ToString()]._bEn);
      }

      // The frequency axis follows its own flag, the angle axis is shown if either angle series is
      // on, and the PF axis is shown if any of the four PF series is on.
      Dictionary<string, TestSeqData.Bool> _ChartEns = a_TSD._ChartEns;
      _ITSChartUC.ShowAxisY("Freq", _ChartEns["Freq"]._bEn);
      _ITSChartUC.ShowAxisY("A", _ChartEns["An"]._bEn || _ChartEns["AU1"]._bEn);
      _ITSChartUC.ShowAxisY("PF", _ChartEns["PFa"]._bEn || _ChartEns["PFb"]._bEn 
        || _ChartEns["PFc"]._bEn || _ChartEns["PF3Ph"]._bEn);
    }

    /// <summary>
    /// Fixed colours for binding, one per series; each getter returns a shared brush from Brushes.
    /// </summary>
    public Brush IaColor { get { return Brushes.Blue; } }
    public Brush IbColor { get { return Brushes.Green; } }
    public Brush IcColor { get { return Brushes.Red; } }
    public Brush InColor { get { return Brushes.BlueViolet; } }
    public Brush I1Color { get { return Brushes.GreenYellow; } }
    public Brush I2Color { get { return Brushes.Orange; } }
    public Brush UapColor { get { return Brushes.OrangeRed; } }
    public Brush UbpColor { get { return Brushes.SkyBlue; } }
    public Brush UcpColor { get { return Brushes.SpringGreen; } }
    public Brush UamColor { get { return Brushes.Yellow; } }
    public Brush UbmColor { get { return Brushes.YellowGreen; } }
    public Brush UcmColor { get { return Brushes.Violet; } }
    public Brush UnpColor { get { return Brushes.BlueViolet; } }
    public Brush U1pColor { get { return Brushes.Brown; } }
    public Brush U2pColor { get { return Brushes.Black; } }
    public Brush UnmColor { get { return Brushes.Tomato; } }
    public Brush U1mColor { get { return Brushes.DarkGoldenrod; } }
    public Brush U2mColor { get { return Brushes.Fuchsia; } }
    public Brush FreqColor { get { return Brushes.Blue; } }
    public Brush AU1Color { get { return Brushes.Green; } }
    public Brush AnColor { get { return Brushes.Red; } }
    public Brush PFaColor { get { return Brushes.BlueViolet; } }
    public Brush PFbColor { get { return Brushes.GreenYellow; } }
    public Brush PFcColor { get { return Brushes.Orange; } }
    public Brush PF3PhColor { get { return Brushes.OrangeRed; } }


    /// <summary>
    /// Silently does nothing until a chart control has been attached. Past that check it reads
    /// _TSData, so Update must already have run.
    /// </summary>
    public void SetChartSeriesParams( TestData.Val a_Type, bool a_bVisible )
    {
      if ( _ITSChartUC == null )
      {
        return;
      }

      // The series colour is passed as transparent; the visible colour comes from the brush
      // properties above.
      _ITSChartUC.SetChartSeriesParams( a_Type, a_bVisible, Colors.Transparent );
      Dictionary<string, TestSeqData.Bool> _ChartEns = _TSData._ChartEns;

      if ( a_Type == TestData.Val.Freq)
      { 
        _ITSChartUC.ShowAxisY( "Freq", _ChartEns["Freq"]._bEn );
      }
      if ( a_Type == TestData.Val.An || a_Type == TestData.Val.AU1 )
      {
        _ITSChartUC.ShowAxisY("A", _ChartEns["An"]._bEn || _ChartEns["AU1"]._bEn);
      }
      if ( a_Type >= TestData.Val.PFa && a_Type <= TestData.Val.PF3Ph )
      {
        _ITSChartUC.ShowAxisY("PF", _ChartEns["PFa"]._bEn || _ChartEns["PFb"]._bEn 
          || _ChartEns["PFc"]._bEn || _ChartEns["PF3Ph"]._bEn);
      }
    }

    /// <summary>
    /// Writes the En member of the named flag, so the name must be a key in _ChartEns and Update
    /// must have supplied a sequence.
    /// </summary>
    public void SetSeriesVis( string a_sName, bool a_bVal )
    {
      _TSData._ChartEns[a_sName].En = a_bVal;
    }
    
    /// <summary>
    /// Unlike the bounds above, these setters raise PropertyChanged on every assignment, even when
    /// the value is unchanged.
    /// </summary>
    bool _ChartEnabled; public bool ChartEnabled { get { return _ChartEnabled; } set { _ChartEnabled = value; RaisePropertyChanged("ChartEnabled"); } }
    double _ChartOpacity; public double ChartOpacity { get { return _ChartOpacity; } set { _ChartOpacity = value; RaisePropertyChanged("ChartOpacity"); } }

    /// <summary>
    /// a_bClearData matters only when disabling; enabling restores full opacity but never refills
    /// points, which needs another Update.
    /// </summary>
    public void SetChartEnabled( bool a_state, bool a_bClearData = true )
    {
      if ( a_state)
      {
        ChartOpacity = 1.0d;
        ChartEnabled = true;
      }
      else
      {
        ChartOpacity = 0.5d;
        ChartEnabled = false;
        if ( a_bClearData )
        {
          _chartData.Clear();
        }
      }
    }

    public void UpdateAxesTitles()
    {
      // Forwards directly to the control, so SetITSChartUC must have been called first.
      _ITSChartUC.UpdateAxesTitles();
    }
  } // TSChartVM
} // namespace VALVIZO
