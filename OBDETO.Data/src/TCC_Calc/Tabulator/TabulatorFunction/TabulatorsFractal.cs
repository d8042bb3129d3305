/*
 * Builds a 64-point polyline approximation of an ITCCCurve time-current curve. Tabulator clamps
 * curve times to [Tmin, Tmax] through FunctionTcc_t and splits the range at a knee point found by
 * PointMaxError. It refines the lower part against a relative error limit and the upper part
 * against an absolute one, using log-spaced samples from LogSpace. If that yields too many points,
 * it widens both limits and retries. The tolerance fields are shared mutable state that Tabulator
 * changes and ClearFields resets.
 */
using System;
using System.Collections.Generic;
using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
    internal class TabulatorsFractal
    {
        private ITCCCurve _type;
        /// <summary>
        /// Relative and absolute error limits for the two segments; Tabulator multiplies both in
        /// place, so a later call on the same instance starts from the widened values.
        /// </summary>
        private double _rel = 0.003;
        private double _abs = 0.005;
        private double _coeff1 = 1;
        private double _coeff2 = 0.7;
        /// <summary>
        /// Most refined points allowed before a retry; after padding and the leading restriction
        /// point the output always has 64 points.
        /// </summary>
        private int _nPoint = 62;
        public TabulatorsFractal(ITCCCurve type)
        {
            _type = type;
        }
        public Point[] Tabulator()
        {
            List<Point> resultPoints = new List<Point>();
            PointRestrictions restrictions = CalcRestrictionsTCC();
            bool loop = true;
            int loopCount = 0;
            // Despite its name, this value is passed as the current: p1 is the curve evaluated at
            // I = 11.35.
            double timeVal = 11.35;
            while (loop)
            {
                Point p1 = new Point(FunctionTcc_t(_type, timeVal), timeVal);
                Point p2 = new Point(FunctionTcc_t(_type, _type.Imax), _type.Imax);
                resultPoints = new List<Point>();
                // Knee between the two segments, searched between p1.I and 0.7 × Imax.
                Point pMid = PointMaxError(p1, p2, _coeff1, _coeff2, false);
                List<Point> resultList = new List<Point>();
                resultList.Add(p1);
                resultList.Add(pMid);
                // The list works as a stack: a chord whose interpolated time at the check point is
                // off by more than _rel gets the check point inserted and is split again;
                // otherwise its left end is emitted. The loop stops when only pMid is left.
                while (resultList.Count != 1)
                {
                    p1 = resultList[0];
                    p2 = resultList[1];
                    Point check = PointMaxError(p1, p2, 1, 1, false);
                    double pCalc = p1.T - ((check.I - p1.I) * (p1.T - p2.T)) / (p2.I - p1.I);
                    double relVal = Math.Abs((pCalc - check.T) / check.T);
                    if (relVal > _rel)
                    {
                        resultList.Insert(1, check);
                    }
                    else
                    {
                        resultPoints.Add(resultList[0]);
                        resultList.RemoveAt(0);
                    }
                }
                // Drops pMid so it is emitted only once, as the start of the upper segment.
                resultList.RemoveAt(0);
                p2 = new Point(FunctionTcc_t(_type, _type.Imax), _type.Imax);
                resultList.Add(pMid);
                resultList.Add(p2);
                // Same splitting as above, but with an absolute time error and the smoothed knee
                // choice.
                while (resultList.Count != 1)
                {
                    p1 = resultList[0];
                    p2 = resultList[1];
                    Point check = PointMaxError(p1, p2, 1, 1, true);
                    double pCalc = p1.T - ((check.I - p1.I) * (p1.T - p2.T)) / (p2.I - p1.I);
                    double absVal = Math.Abs(pCalc - check.T);
                    if (absVal > (_coeff1 * _abs))
                    {
                        resultList.Insert(1, check);
                    }
                    else
                    {
                        resultPoints.Add(resultList[0]);
                        resultList.RemoveAt(0);
                    }
                }
                resultPoints.Add(resultList[0]);
                resultList.RemoveAt(0);
                loop = false;
                double len = resultPoints.Count;
                // Example: 93 points against a limit of 62 gives coeff 1.5, so _rel goes from
                // 0.003 to 0.0045 and _abs from 0.005 to 0.0075 before the retry.
                if (len > _nPoint)
                {
                    double coeff = len / _nPoint;
                    _rel *= coeff;
                    _abs *= coeff;
                    loop = true;
                }
                loopCount++;
            }
            // After the loop the count is at most 62; repeating the last point brings it to 63,
            // and the insert below makes 64.
            if (resultPoints.Count < 64)
            {
                for (int i = resultPoints.Count + 1; i < 64; i++)
                {
                    resultPoints.Add(resultPoints[resultPoints.Count - 1]);
                }
            }
            // Prepends the first point of the sorted restriction set.
            resultPoints.Insert(0, new Point(restrictions.T[0], restrictions.I[0]));
            Point[] result = new Point[resultPoints.Count];
            for (int i = 0; i < resultPoints.Count; i++)
            {
                result[i] = resultPoints[i];
            }
            return result;
        }
        /// <summary>
        /// Returns the first log-spaced sample whose local slope (time drop per unit current) is
        /// below the chord slope PKF between the two ends; with smooth it steps two samples back.
        /// If none qualifies, index stays 0.
        /// </summary>
        private Point PointMaxError(Point point1, Point point3, double coeff1, double coeff2, bool smooth)
        {
            double PKF = (point1.T - point3.T) / (point3.I - point1.I);
            Point[] LogArray = LogSpace(_type, coeff1 * point1.I, coeff2 * point3.I, 20);
            double[] arr = new double[LogArray.Length];
            for (int n = 0; n < LogArray.Length - 1; n++)
            {
                arr[n] = (LogArray[n].T - LogArray[n + 1].T) / (LogArray[n + 1].I - LogArray[n].I);
            }
            int index = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] < PKF)
                {
                    if (smooth)
                    {
                        index = i - 2;
                        break;
                    }
                    else
                    {
                        index = i;
                        break;
                    }
                }
            }
            return LogArray[index];
        }
        /// <summary>
        /// Collects the curve's end points at Imax and Ip, or the plateau corners at Tmin and Tmax,
        /// then sorts them.
        /// </summary>
        private PointRestrictions CalcRestrictionsTCC()
        {
            PointRestrictions restrictions = new PointRestrictions();
            double Timp = FunctionTcc_t(_type, _type.Imax);
            double Iimp = _type.FunctionTcc_i(_type.Tmin);
            if (_type.Tmin > Timp)
            {
                restrictions.AddPoints(_type.Tmin, _type.Imax);
                restrictions.AddPoints(_type.Tmin, Iimp);
            }
            else
            {
                restrictions.AddPoints(Timp, _type.Imax);
            }
            double Tim = FunctionTcc_t(_type, _type.Ip);
            double Iim = _type.FunctionTcc_i(_type.Tmax);
            if (Iim > _type.Ip)
            {
                restrictions.AddPoints(_type.Tmax, _type.Ip);
                restrictions.AddPoints(_type.Tmax, Iim);
            }
            else
            {
                restrictions.AddPoints(Tim, _type.Ip);
            }
            restrictions.Sort();
            return restrictions;
        }
        private static Point[] LogSpace(ITCCCurve type, double start, double end, int logBins)
        {
            Point[] resultArray = new Point[logBins];
            double logx1;
            double logx2;
            double logStep;
            double logDeltay = 0;
            double exp = Math.E;
            logx1 = Math.Log(start);
            logx2 = Math.Log(end);
            logStep = (logx2 - logx1) / (logBins - 1);
            for (int i = 0; i < logBins; i++)
            {
                resultArray[i].I = MathTabulator.Pow(exp, logx1 + (logDeltay));
                resultArray[i].T = FunctionTcc_t(type, resultArray[i].I);
                logDeltay += logStep;
            }
            return resultArray;
        }
        private static double FunctionTcc_t(ITCCCurve type, double i)
        {
            double t = type.FunctionTcc_t(i);
            // Tmin is applied last, so it wins if Tmax < Tmin.
            if (t > type.Tmax)
            {
                t = type.Tmax;
            }
            if (t < type.Tmin)
            {
                t = type.Tmin;
            }
            return t;
        }
        /// <summary>
        /// Also drops the curve reference, so Tabulator needs a curve again before it can run.
        /// </summary>
        public void ClearFields()
        {
            _rel = 0.003;
            _abs = 0.005;
            _coeff1 = 1;
            _coeff2 = 0.7;
            _type = null;
        }
    }
}
