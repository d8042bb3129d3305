using System;
using System.Collections.Generic;

using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
  /// <summary>
  /// Fractal tabulator for the standard curves (IEC, ANSI): the curve, clamped into [Tmin, Tmax],
  /// is cut into chords from Ip to Imax. A chord is split at the sample farthest from it while that
  /// distance exceeds the relative-plus-absolute tolerance; when more than 62 knots result, the
  /// tolerance grows and the pass is repeated (as in TabulatorsFractal_v3).
  /// </summary>
  internal class TabulatorsFractal_v2
  {
    private const int CountKn = 62;
    private const int LogBins = 300;
    private ITCCCurve _type;
    private List<int> _listCountGo = new List<int>();

    public List<int> ListCountGo
    {
      get { return _listCountGo; }
    }

    internal Point[] Tabulator(ITCCCurve type)
    {
      _type = type;
      double amin = _type.Ip;
      double amax = _type.Imax;
      double param = 0.0010000000474974513;
      double paramStep = 0.0030000000260770321;

      while (true)
      {
        List<Point> knotsListFull = new List<Point>();
        List<Point> knotsList = new List<Point>();
        knotsList.Add(new Point(FunctionTcc_t(amin), amin));
        knotsList.Add(new Point(FunctionTcc_t(amax), amax));
        while (knotsList.Count != 1)
        {
          Point pbeg = knotsList[0];
          Point pend = knotsList[1];
          Point[] samples = LogSpace(pbeg.I, pend.I, LogBins);

          // The sample farthest from the chord, measured in time.
          int iopt = 0;
          double maxDev = -1;
          for (int i = 1; i < samples.Length - 1; i++)
          {
            double tChord = pbeg.T - (samples[i].I - pbeg.I) * (pbeg.T - pend.T) / (pend.I - pbeg.I);
            double dev = Math.Abs(tChord - samples[i].T) - (param * samples[i].T + paramStep);
            if (dev > maxDev)
            {
              maxDev = dev;
              iopt = i;
            }
          }

          if (maxDev > 0)
          {
            knotsList.Insert(1, samples[iopt]);
          }
          else
          {
            knotsListFull.Add(knotsList[0]);
            knotsList.RemoveAt(0);
          }
        }
        knotsListFull.Add(knotsList[0]);
        _listCountGo.Add(knotsListFull.Count);
        if (knotsListFull.Count <= CountKn)
          return knotsListFull.ToArray();
        // For example, 93 knots gives 93/62 = 1.5, so param is multiplied by 1.7.
        param *= knotsListFull.Count / (double)CountKn + 0.2;
      }
    }

    /// <summary>
    /// The raw curve is clamped into [Tmin, Tmax]; below Ias it is infinite and so becomes Tmax.
    /// </summary>
    private double FunctionTcc_t(double i)
    {
      double t = _type.FunctionTcc_t(i);
      if (double.IsNaN(t) || t > _type.Tmax) t = _type.Tmax;
      if (t < _type.Tmin) t = _type.Tmin;
      return t;
    }

    private Point[] LogSpace(double start, double end, int logBins)
    {
      Point[] resultArray = new Point[logBins];
      double k3 = Math.Log(start);
      double q3 = (Math.Log(end) - k3) / (logBins - 1);
      for (int i = 0; i < logBins; i++)
      {
        resultArray[i].I = Math.Min(Math.Max(Math.Exp(k3 + q3 * i), start), end);
        resultArray[i].T = FunctionTcc_t(resultArray[i].I);
      }
      return resultArray;
    }
  }
}
