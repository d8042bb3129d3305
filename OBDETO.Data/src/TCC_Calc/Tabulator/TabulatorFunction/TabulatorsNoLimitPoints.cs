/*
 * Turns an ITCCCurve into a list of (T, I) points that approximates the curve with straight
 * segments. Tabulator first builds a few boundary points at Imax and Ip, clamped to the curve's
 * Tmin/Tmax. CountSections marks the adjacent pairs that span a curved stretch.
 * IterationTabulatorFunction then recursively splits each marked span at the point PointMaxError
 * finds until the chord error is small enough. Tabulator_v2 instead walks from the low-current end
 * toward Imax, choosing each next point by bisection on the tangent deviation. _type, _masFlag and
 * _countIteration are shared between calls and persist until ClearFields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using OBDETO.Data.TCC_Calc.Definition;
using OBDETO.Data.TCC_Calc.Enum;
using OBDETO.Data.TCC_Calc.Struct;
using static System.Math;
using static OBDETO.Data.TCC_Calc.Definition.Option;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
  internal class TabulatorsNoLimitPoints
  {
    /// <summary>
    /// Split thresholds for the recursive tabulator: a span stops being divided when its relative
    /// error drops below Rel or its absolute error below Abs.
    /// </summary>
    private double Rel = 0.003, Abs = 0.0046;
    private ITCCCurve _type;
    private List<int> _countIteration = new List<int>();
    private double[] _masFlag;
    private const int Npoint = 64;
    private const double DeltaT = 0.001;
    /// <summary>
    /// Tolerance used by CountSections so that nearly equal times or currents do not count as a
    /// curved section.
    /// </summary>
    private const double Zero2 = 0.000002;

    //Табулятор
    public List<Point> Tabulator(TabulatorOption optionTabulator, ITCCCurve type)
    {
      Stopwatch stopWatch = new Stopwatch();
      stopWatch.Start();
      // Options are read as bit flags: bit value 1 sets Trim and bit value 4 sets Option.FastMath,
      // so an option value of 5 sets both.
      Trim = ((byte)optionTabulator & (byte)1) == 1;
      Option.FastMath = ((byte)optionTabulator & (byte)4) == 4;
      this._type = type;
      List<Point> result = TabulatorNoLimitPoints();
      stopWatch.Stop();
      Console.WriteLine("***********************************************");
      Console.WriteLine(this._type.ToString());
      Console.WriteLine("Tabulation time: " + stopWatch.ElapsedMilliseconds.ToString() + " ms");
      return result;
    }
    private List<Point> TabulatorNoLimitPoints()
    {
      PointRestrictions pr = CalcRestrictionsTCC();
      List<Point> tcc = new List<Point>();

      var size = pr.Size;

      int countSection = CountSections(pr);
      // Fewer than two boundary points gives null. With no flagged section, the boundary points
      // are returned as they are.
      if (countSection == -1) return null;
      if (countSection == 0)
      {
        for (int i = 0; i < size; i++) tcc.Add(new Point(pr.T[i], pr.I[i]));
        return tcc;
      }
      for (int i = 0; i < size; i++)
      {
        tcc.Add(new Point(pr.T[i], pr.I[i]));
        // Flags are only ever set for indices below size - 1, so i + 1 is always a valid index
        // here.
        if (_masFlag[i] == 1)
        {
          double t1, t3, i1, i3;
          t1 = pr.T[i];
          i1 = pr.I[i];
          t3 = pr.T[i + 1];
          i3 = pr.I[i + 1];
          IterationTabulatorFunction(t1, t3, i1, i3, ref tcc);
        }
      }
      // At least one section was refined here, so _countIteration holds at least one entry and
      // Max, Min and Average have data.
      Console.WriteLine("***********************************************");
      Console.WriteLine("The maximum number of iterations of the search tangent: " + Max());
      Console.WriteLine("Minimum number of iterations to search tangent: " + Min());
      Console.WriteLine("The average number of iterations of the search tangent: " + Average());
      return tcc;
    }
    /// <summary>
    /// Adds the left half's points, then the split point, then the right half's, so tcc stays
    /// ordered from t1 toward t3. Either threshold alone is enough to stop splitting.
    /// </summary>
    private void IterationTabulatorFunction(double t1, double t3, double i1, double i3, ref List<Point> tcc)
    {
      PointError pe = PointMaxError(_type, _countIteration, t1, t3, i1, i3);
      if (Math.Abs(pe.Res) < Rel || Math.Abs(pe.Abs) < this.Abs) return;
      else
      {
        IterationTabulatorFunction(t1, pe.FuncPoint.T, i1, pe.FuncPoint.I, ref tcc);
        tcc.Add(new Point(pe.FuncPoint.T, pe.FuncPoint.I));
        IterationTabulatorFunction(pe.FuncPoint.T, t3, pe.FuncPoint.I, i3, ref tcc);
      }
    }

    /// <summary>
    /// Bisects [i1, i3] for the current i2 at which EquationTangent at i2, taken at i1 and at i3,
    /// misses t1 and t3 by equal amounts (mr, ml) within DeltaT. It returns the curve point there,
    /// with funcT clamped to [Tmin, Tmax], and its deviation from the chord. count is the number of
    /// bisection passes and is appended to countIteration when a list is given.
    /// </summary>
    public static PointError PointMaxError(ITCCCurve type, List<int> countIteration, double t1, double t3, double i1, double i3)
    {
      int count = 1;
      double i13 = i1, i31 = i3;
      double i2 = (i31 + i13) / 2.0;
      double t12 = type.EquationTangent(i2, i1);
      double funcT = type.FunctionTcc_t(i2);

      funcT = Math.Min(funcT, type.Tmax);
      funcT = Math.Max(funcT, type.Tmin);

      double t32 = type.EquationTangent(i2, i3);
      var mr = Math.Abs(t1 - t12);
      var ml = Math.Abs(t3 - t32);
      if (Math.Abs(mr - ml) <= DeltaT || mr == ml)
      {
        // Chord time at i2: with i1=1, t1=10, i3=3, t3=2 and i2=2, t2t = 10 - 1*8/2 = 6.
        double t2t = t1 - (i2 - i1) * (t1 - t3) / (i3 - i1);
        var ResOst = (funcT - t2t) / funcT;
        var AbsOst = funcT - t2t;
        if (!(countIteration is null)) countIteration.Add(count);
        return new PointError(new Point(funcT, i2), ResOst, AbsOst);
      }

      while (true)
      {
        // The side with the larger miss gives up half of the interval.
        if (mr > ml) i31 = i2;
        else i13 = i2;
        i2 = (i31 + i13) / 2.0;
        t12 = type.EquationTangent(i2, i1);
        funcT = type.FunctionTcc_t(i2);
        funcT = Math.Min(funcT, type.Tmax);
        funcT = Math.Max(funcT, type.Tmin);

        t32 = type.EquationTangent(i2, i3);
        mr = Math.Abs(t1 - t12);
        ml = Math.Abs(t3 - t32);

        if (Math.Abs(mr - ml) <= DeltaT || mr == ml)
        {
          double t2t = t1 - (i2 - i1) * (t1 - t3) / (i3 - i1);
          var ResOst = (funcT - t2t) / funcT;
          var AbsOst = funcT - t2t;
          if (!(countIteration is null)) countIteration.Add(count);
          return new PointError(new Point(funcT, i2), ResOst, AbsOst);
        }
        // Once the bounds coincide, no further bisection can move i2, so the current point is
        // returned.
        if (i13 == i31)
        {
          double t2t = t1 - (i2 - i1) * (t1 - t3) / (i3 - i1);
          var ResOst = (funcT - t2t) / funcT;
          var AbsOst = funcT - t2t;
          if (!(countIteration is null)) countIteration.Add(count);
          return new PointError(new Point(funcT, i2), ResOst, AbsOst);
        }
        count++;
      }
    }
    /// <summary>
    /// At high current, a curve faster than Tmin is capped by a flat segment at Tmin from I_Tmin to
    /// Imax. At Ip, a curve slower than Tmax starts with a flat segment at Tmax. This yields two to
    /// four points.
    /// </summary>
    private PointRestrictions CalcRestrictionsTCC()
    {
      //Пределы изменения
      PointRestrictions pr = new PointRestrictions();
      double fMin = Tabulators.FunctionTcc_t(_type, _type.Imax);
      double I_Tmin = _type.FunctionTcc_i(_type.Tmin);
      if (_type.Tmin > fMin)
      {
        pr.AddPoints(_type.Tmin, _type.Imax);
        pr.AddPoints(_type.Tmin, I_Tmin);
      }
      else pr.AddPoints(fMin, _type.Imax);

      //Добавление точек максимального времени срабатывания TimeMax
      double fMax = Tabulators.FunctionTcc_t(_type, _type.Ip);
      double I_Tmax = _type.FunctionTcc_i(_type.Tmax);
      if (I_Tmax > _type.Ip)
      {
        pr.AddPoints(_type.Tmax, _type.Ip);
        pr.AddPoints(_type.Tmax, I_Tmax);
      }
      else pr.AddPoints(fMax, _type.Ip);

      pr.Sort();
      return pr;
    }
    private int CountSections(PointRestrictions pr)
    {
      List<double> t = pr.T;
      List<double> i = pr.I;

      int count_section = 0;

      int size = t.Count;
      if (size < 2) return -1;
      _masFlag = new double[size];
      for (int j = 0; j < size - 1; j++)
      {
        // A pair is flagged only when the time falls and the current at those times rises, both by
        // more than Zero2. The flat Tmin/Tmax segments have equal times, so they stay straight
        // lines.
        if ((t[j + 1] + Zero2) < t[j] && ((_type.FunctionTcc_i(t[j + 1]) - Zero2) > _type.FunctionTcc_i(t[j])))
        {
          _masFlag[j] = 1;
          count_section++;
        }
      }
      return count_section;
    }
    //Табулятор ver 0.2
    public List<Point> Tabulator_v2(TabulatorOption options, ITCCCurve type)
    {
      // Same option bits as Tabulator, without timing or console output.
      Trim = ((byte)options & (byte)1) == 1;
      Option.FastMath = ((byte)options & (byte)4) == 4;
      this._type = type;
      return TabulatorNoLimitPoints_v2();
    }
    private List<Point> TabulatorNoLimitPoints_v2()
    {
      List<Point> tcc = new List<Point>();
      // These locals shadow the field Rel and use looser limits: 1% relative and 0.003 absolute.
      double Rel = 0.01;
      double Zero = 0.003;
      double Imax = _type.Imax;
      double Tmax = Tabulators.FunctionTcc_t(_type, Imax);
      // If the curve at Imax is faster than Tmin, the walk ends at the current where it reaches
      // Tmin. A flat tail to the real Imax is added at the end.
      if (Tmax < _type.Tmin)
      {
        Imax = _type.FunctionTcc_i(_type.Tmin);
        Tmax = Math.Max(Tabulators.FunctionTcc_t(_type, Imax), _type.Tmin);
      }
      // The walk starts at the larger of Ip and the current at Tmax. In the first case a flat
      // point at Tmax and Ip precedes it.
      double I0 = _type.FunctionTcc_i(_type.Tmax);
      if (I0 > _type.Ip) tcc.Add(new Point(_type.Tmax, _type.Ip));
      else I0 = _type.Ip;
      double T0 = Tabulators.FunctionTcc_t(_type, I0);
      tcc.Add(new Point(T0, I0));

      double repi;
      do
      {
        // t0 is a candidate current, starting halfway to Imax. The step n halves on each pass, and
        // the search ends once n falls below Zero.
        double n = (Imax - I0) / 2.0, t0 = I0 + n;
        double t_0 = I0 * (1 + Rel);
        double Reap = 0;
        bool found = false;
        while (true)
        {
          n /= 2;
          repi = Tabulators.FunctionTcc_t(_type, t0);
          if (n < Zero) { found = true; break; }

          var Repi0 = _type.EquationTangent(t0, I0);
          Reap = T0 - Repi0;
          var R_p = Reap / repi;
          // Deviation within 99% of a limit: stop if the end time is reached, otherwise try a
          // larger current. Above both limits: step back, unless t0 is already at the minimum
          // advance t_0 = I0*(1+Rel). Between 99% and 100%: leave the search.
          if (R_p <= 0.99 * Rel || Reap <= 0.99 * Zero)
          {
            if ((repi - Tmax) < Zero) { found = true; break; }
            else t0 += n;
          }
          else if (R_p > Rel && Reap > Zero) { if (t_0 >= t0) { found = true; break; } else t0 -= n; }
          else break;
        }
        // A search left through that band moves the time by the measured deviation and recomputes
        // the current and time from the curve.
        if (!found)
        {
          repi -= Reap;
          t0 = _type.FunctionTcc_i(repi);
          repi = Tabulators.FunctionTcc_t(_type, t0);
        }
        I0 = t0; T0 = repi;
        tcc.Add(new Point(T0, I0));
      } while ((repi - Tmax) > Zero);
      tcc.Add(new Point(Tmax, Imax));
      if (Imax < _type.Imax) tcc.Add(new Point(Tmax, _type.Imax));
      return tcc;
    }

    public int Max()
    {
      // Throws on an empty list. Counts accumulate across runs until ClearFields.
      int max = _countIteration[0];
      for (int i = 1; i < _countIteration.Count; i++)
        if (max < _countIteration[i]) max = _countIteration[i];
      return max;
    }
    public int Min()
    {
      int min = _countIteration[0];
      for (int i = 1; i < _countIteration.Count; i++)
        if (min > _countIteration[i]) min = _countIteration[i];
      return min;
    }
    public int Average()
    {
      int sum = 0;
      for (int i = 0; i < _countIteration.Count; i++) sum += _countIteration[i];
      // Integer division truncates: counts 1, 2, 2 give 5/3 = 1. An empty list throws
      // DivideByZeroException.
      return sum / _countIteration.Count;
    }
    /// <summary>
    /// Resets the shared state so that a later run starts with no curve, no flags and empty
    /// iteration statistics.
    /// </summary>
    public void ClearFields()
    {
      _masFlag = null;
      _type = null;
      _countIteration = new List<int>();
    }
  }
}
