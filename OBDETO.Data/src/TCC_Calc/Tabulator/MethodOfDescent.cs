using System;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator.Error;
using OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction;

namespace OBDETO.Data.TCC_Calc.Tabulator
{
    internal class MethodOfDescent
    {

        #region Fields

        private ITCCCurve _type;

        #endregion


        #region Methods

        #region Function

        /// <summary>
        /// Mean of the per-segment maximum error magnitudes between consecutive points;
        /// numberCurrentParameter is not used. Needs at least two points, otherwise it divides by
        /// zero and returns NaN.
        /// </summary>
        private double Function(int numberCurrentParameter, Point[] parameter)
        {
            var errorPoint = new PointError[parameter.Length - 1];
            for (int i = 0; i < parameter.Length - 1; i++)
                errorPoint[i] = TabulatorMethodDescent.PointMaxError(_type, parameter[i], parameter[i + 1]);

            var metric = 0.0;
            for (int i = 0; i < errorPoint.Length; i++)
                metric += errorPoint[i].Abs;
            metric /= errorPoint.Length;

            return metric;
        }

        #endregion Function

        #region MethodCoordinatesDescentEqualsError

        /// <summary>
        /// Решение задачи аппроксимации методом покоординатного спуска 
        /// Условие равенства абсолютной погрешности для каждой точки
        /// </summary>
        /// <param name="type">Тип кривой</param>
        /// <param name="inputPatameter">Входные параметры для задачи оптимизации</param>
        /// <returns>Исходный массив после минимизации</returns>
        public Point[] MethodCoordinatesDescentEqualsError(ITCCCurve type, Point[] inputPatameter)
        {
            // This is the caller's array; FindPointMaxError returns a fresh array each pass, so
            // the input itself is never written.
            Point[] currentIteration = inputPatameter;
            _type = type;

            var preMetric = Function(0, inputPatameter);
            double r1;

            do
            {
                // Only interior points 1..Length-2 are moved; both end points stay fixed so the
                // covered current range never changes.
                for (int i = 0; i < currentIteration.Length - 1; i++)
                {
                    var r = i + 1;
                    if (r == currentIteration.Length - 1)
                        break;

                    currentIteration = FindPointMaxError(r, currentIteration, _type);
                }


                // Расчет погрешностей
                var pointError = new PointError[currentIteration.Length - 1];
                for (int i = 0; i < currentIteration.Length - 1; i++)
                    pointError[i] = TabulatorMethodDescent.PointMaxError(_type, currentIteration[i], currentIteration[i + 1]);

                // r1 = previous metric / new metric. The loop repeats while r1 > 1, meaning the
                // metric shrank; it ends on the first pass that does not improve it, and returns
                // that last set.
                var metric = Function(0, currentIteration);
                r1 = preMetric / metric;
                preMetric = metric;

            } while (r1 > 1);
            return currentIteration;

        }

        #region FindPointMaxError


        /// <summary>
        /// Сместить точку заданную номером number в массиве parameter 
        /// максимальная абсолютная ошибка не должна превышать ошибку полученую на предыдущей итерации
        /// </summary>
        /// <param name="number">Номер точки</param>
        /// <param name="parameter">Массив точек</param>
        /// <param name="type">Тип кривой</param>
        /// <returns></returns>
        private Point[] FindPointMaxError(int number, Point[] parameter, ITCCCurve type)
        {

            // Copies every point except the one being moved; that slot is filled before the first
            // Function call below.
            var p = new Point[parameter.Length];
            for (int i = 0; i < p.Length; i++)
                if (i != number)
                {
                    p[i] = parameter[i];
                }
            // Stop width for the search interval, 2^-32 of a current unit (about 2.3e-10).
            double a = 1f / MathTabulator.Pow(2, 32);

            Point left = parameter[number - 1];
            Point rigth = parameter[number + 1];
            double middle = 0, delta = 0;
            for (; ; )
            {
                // Bisection on current between the previous point and the next point. Each step
                // keeps the half whose quarter-point gives the smaller mean metric. Because the
                // right end starts at parameter[number + 1], the point can move either way.
                middle = (left.I + rigth.I) / 2;
                var middleL = (left.I + middle) / 2;
                var middleR = (middle + rigth.I) / 2;
                delta = rigth.I - left.I;
                var timeL = TabulatorFunction.TabulatorMethodDescent.FunctionTcc_t(_type, middleL);
                // Curve times are capped at Tmax so a flat or unbounded tail cannot dominate the
                // error.
                if (timeL > type.Tmax)
                    timeL = type.Tmax;
                var timeR = TabulatorFunction.TabulatorMethodDescent.FunctionTcc_t(_type, middleR);
                if (timeR > type.Tmax)
                    timeR = type.Tmax;
                // Chords are always measured against the original neighbours in parameter, not
                // against the narrowed left/rigth.
                var errorL = CalcError(parameter[number - 1].T, parameter[number - 1].I, timeL, middleL, parameter[number].T, parameter[number].I);
                var errorR = CalcError(parameter[number - 1].T, parameter[number - 1].I, timeR, middleR, parameter[number].T, parameter[number].I);


                p[number] = errorL.FuncPoint;
                var metricL = Function(number, p);
                p[number] = errorR.FuncPoint;
                var metricR = Function(number, p);
                if (metricL < metricR)
                {
                    rigth = new Point(TabulatorFunction.TabulatorMethodDescent.FunctionTcc_t(_type, middle), middle);
                    if (delta <= a)
                    {
                        p[number] = errorL.FuncPoint;
                        break;
                    }
                }
                else
                {
                    left = new Point(TabulatorFunction.TabulatorMethodDescent.FunctionTcc_t(_type, middle), middle);
                    if (delta <= a)
                    {
                        p[number] = errorR.FuncPoint;
                        break;
                    }
                }



            }
            return p;
        }
        #endregion FindPointMaxError


        #endregion MethodCoordinatesDescentEqualsError
        #region CalcError

        /// <summary>
        /// Расчет ошибки
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="i1"></param>
        /// <param name="t2"></param>
        /// <param name="i2"></param>
        /// <param name="t3"></param>
        /// <param name="i3"></param>
        /// <returns></returns>
        private PointError CalcError(double t1, double i1, double t2, double i2, double t3, double i3)
        {
            // Linear interpolation of time at current i2 on the chord (i1,t1)-(i3,t3). Abs is the
            // relative deviation from t2 and Res the absolute one. For example, t1=10, t3=2, i1=1,
            // i3=5, i2=3 gives t=6; if t2=5 then abs=0.2 and res=1. A t2 of zero divides by zero,
            // and i1==i3 does too.
            var t = t1 - (i2 - i1) * (t1 - t3) / (i3 - i1);

            var abs = Math.Abs((t2 - t) / (t2));

            var res = Math.Abs(t2 - t);

            return new PointError(new Point(t2, i2), abs, res);
        }


        #endregion CalcError 
        #endregion Methods
    }
}
