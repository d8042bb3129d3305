/*
 * Turns a CydenorI curve into a small set of knots for a piecewise-linear approximation. It starts
 * from four anchors: the curve at Ip, (T1, I1), (T2, I2) and the curve at Imax. Each pending
 * segment is sampled at 300 log-spaced currents and is then either split at one sample or
 * accepted. If a pass yields more than 62 knots, the tolerance is widened and the pass repeats.
 * ListCountGo records each pass's knot count and, with the curve, stays in the instance until
 * ClearFields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYDENOR.Common;

using OBDETO.Data.TCC_Calc.Curve.Types;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
  internal class TabulatorsFractal_v3
  {
    private List<int> _listCountGo = new List<int>();
    private CydenorI _type;

    internal Point[] Tabulator(ITCCCurve type)
    {
      // The exact type must match, so subclasses of CydenorI are not tabulated either; any other
      // curve returns null.
      if (type.GetType() == typeof (CydenorI))
      {
        _type = type as CydenorI;
        return Tabulator64();
      }
      return null;
    }

    public void ClearFields()
    {
      _listCountGo = new List<int>();
      _type = null;
    }

    public List<int> ListCountGo
    {
      get { return _listCountGo; }
    }

    private Point[] Tabulator64()
    {
      double amin = _type.Ip;
      double tmax = _type.FunctionTcc_t(amin);
      double amax = _type.Imax;
      double tmin = _type.FunctionTcc_t(amax);

      //Расчет фрактального табулятора с конца
      const int countKn = 62;
      bool otz = true;

      int countIncrease = 0;
      double param = 0.0010000000474974513;
      double paramStep = 0.0030000000260770321;
      int sizeKnots = 0;

      List<Point> knotsListFull = new List<Point>();
      while (otz)
      {
        List<Point> knotsList = new List<Point>();
        knotsList.Add(new Point(tmax, amin));
        knotsList.Add(new Point(_type.T1, _type.I1));
        knotsList.Add(new Point(_type.T2, _type.I2));
        knotsList.Add(new Point(tmin, amax));
        // knotsList holds the points still to check. The segment between its first two points is
        // either split by inserting a sample after the first, or the first point is committed to
        // knotsListFull. The loop ends when only the final point remains.
        while (knotsList.Count != 1)
        {
          double ibeg = knotsList[0].I;
          double tbeg = knotsList[0].T;
          double iend = knotsList[1].I;
          double tend = knotsList[1].T;

          Point[] pointsValveQa = LogSpace(_type, ibeg, iend, 300);

          double vallveQa = 0.0;
          double [] tgALL =new double[pointsValveQa.Length];
          // These are the slopes between neighbouring samples, positive while time falls as
          // current rises; the last entry stays 0.
          for (int iqa = 0; iqa < pointsValveQa.Length-1; iqa++)
          {
            vallveQa = (pointsValveQa[iqa].T - pointsValveQa[iqa + 1].T) / (pointsValveQa[iqa + 1].I - pointsValveQa[iqa].I);
            tgALL[iqa] = vallveQa;
          }

          int iopt = 0;
          for (int io = 0; io < tgALL.Length; io++)
          {
            if (tgALL[io] < (tbeg - tend) / (iend - ibeg))
            {
              // Takes the sample just before the first one that is flatter than the chord. A hit
              // at index 0, or no hit at all, gives index 0.
              iopt = io - 1;
              break;
            }
          }
          if (iopt == -1)
            iopt = 0;

          Point pointopt = pointsValveQa[iopt];

          double temptOpt = tbeg - (pointopt.I - ibeg) * (tbeg - tend) / (iend - ibeg);

          // Splits when the curve leaves the chord by more than param times T plus paramStep. With
          // the first param, a point at T = 10 allows about 0.013.
          if (Math.Abs(temptOpt - pointopt.T) > param * (pointopt.T) + paramStep) //+ температурный шаг
          {
            knotsList.Insert(1, pointopt);
          }
          else
          {
            knotsListFull.Add(knotsList[0]);
            knotsList.RemoveAt(0);
            sizeKnots++;
          }
        }
        knotsListFull.Add(knotsList[0]);
        int sizeKnotsFull = knotsListFull.Count;
        ListCountGo.Add(sizeKnotsFull);
        otz = false;
        if (sizeKnotsFull > countKn)
        {
          // More than 62 knots widens the tolerance and restarts the pass: 124 knots gives koef 2,
          // so param is multiplied by 2.2.
          double koef = sizeKnotsFull / (double)countKn;
          param *= koef + 0.2;
          otz = true;
          knotsListFull = new List<Point>();
        }
        countIncrease++;
      }
      //============================================================
      Point[] knots = new Point[knotsListFull.Count];
      for (int i = 0; i < knots.Length; i++)
      {
        knots[i] = knotsListFull[i];
      }

      return knots;
    }

    /// <summary>
    /// Returns logBins points spaced evenly in the log of current from start to end, each with its
    /// curve time. For example, start=10, end=1000 and logBins=3 give currents 10, 100 and 1000.
    /// start and end must be positive for Math.Log.
    /// </summary>
    public static Point[] LogSpace(ITCCCurve type, double start, double end, int logBins)
    {
      Point[] resultArray = new Point[logBins];

      double Tn = Math.E;
      double k3 = Math.Log(start);
      double Qp = Math.Log(end);

      double Q3 = (Qp - k3) / (logBins - 1);
      double q = 0;

      for (int i = 0; i < logBins; i++)
      {
        // The clamp stops rounding in the exponent from pushing the first or last current outside
        // [start, end].
        resultArray[i].I = Math.Min(Math.Max(MathTabulator.Pow(Tn, k3 + q), start),
                                      end);
        resultArray[i].T = type.FunctionTcc_t(resultArray[i].I);
        q += Q3;
      }

      return resultArray;
    }
  }
}
