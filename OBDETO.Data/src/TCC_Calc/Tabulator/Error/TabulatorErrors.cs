using System;
using System.Collections.Generic;
using OBDETO.Data.TCC_Calc.Enum;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction;


namespace OBDETO.Data.TCC_Calc.Tabulator.Error
{
    /// <summary>
    /// Класс содержит в себе функции расчета ошибок
    /// </summary>
    class TabulatorErrors
    {
        #region Fields

        /// <summary>
        /// Массив погрешность по токам
        /// </summary>
        private Point[] _masErrorT_rel;

        /// <summary>
        /// Масив погрешности по качанию маятника
        /// </summary>
        private Point[] _masErrorT_abs;

        #endregion

        #region Properties

        /// <summary>
        /// ErrorLogSpace applies when the parameterless constructor is used; the setter lets the
        /// mode change between ErrorCalc calls.
        /// </summary>
        private ErrorOption _errorOption = ErrorOption.ErrorLogSpace;
        public ErrorOption ErrorOption { get { return _errorOption; } set { _errorOption = value; } }


        #endregion

        #region C'tor

        public TabulatorErrors(ErrorOption errorOption)
        {
            _errorOption = errorOption;
        }

        public TabulatorErrors() { }

        #endregion

        #region Methods

        /// <summary>
        /// Перегруженный метод, преобразует массив Point в List PointError
        /// </summary>
        /// <param name="tcc">Массив точек кривой</param>
        /// <returns></returns>
        public List<PointError> ErrorCalc(ITCCCurve type, Point[] tcc, double r, double a)
        {


            // point stays null until the first sample falls inside a segment, so a call with no
            // matches returns null, not an empty list; flag marks that first match.
            List<PointError> point = null;
            bool flag = true;
            Point[] masError = null;
            switch (_errorOption)
            {
                // 10000 currents log-spaced from the first curve current up to a fixed 16000, each
                // paired with its exact time; samples past the last curve point never match a
                // segment.
                case ErrorOption.ErrorLogSpace: masError = LogSpace(type, tcc[0].I, 16000, 10000); break;
                case ErrorOption.ErrorTangs: masError = ListPointMaxError(type, tcc); break;
                // Both halving modes run the same search, which fills _masErrorT_abs and
                // _masErrorT_rel together; this mode reads the array filled by the Abs comparison,
                // the next one the array filled by the Res comparison.
                case ErrorOption.ErrorMaxHalving_Abs: ErrorCalcHalving(type, tcc); masError = _masErrorT_abs; break;
                case ErrorOption.ErrorMaxHalving_Rel: ErrorCalcHalving(type, tcc); masError = _masErrorT_rel; break;
                default: throw new Exception("wrong option:" + _errorOption);
            }



            // i is declared outside both loops, so samples and segments are walked once, as in a
            // merge. The inner loop consumes samples while they lie in segment j, then breaks so
            // that j advances and i resumes where it stopped. This relies on tcc and masError both
            // ascending in current.
            int i = 0;
            for (int j = 0; j < tcc.Length - 1; j++)
                for (; i < masError.Length; i++)
                {
                    var phantomCurrentLeft = tcc[j].I;
                    // The sample is compared at full precision, so a sample on a segment boundary
                    // stays inside it.
                    var magistralCurrent = masError[i].I;
                    var phantomCurrentRight = tcc[j + 1].I;
                    // Both ends are inclusive, but a sample on a shared boundary is consumed by
                    // the earlier segment and so is counted once.
                    if (phantomCurrentRight >= magistralCurrent && phantomCurrentLeft <= magistralCurrent)
                    {
                        var phantomTimeLeft = tcc[j].T;
                        var magistralTime = masError[i].T;
                        // The sample time and the segment's left time are clamped into [Tmin,
                        // Tmax]; the right time is used as given.
                        if (magistralTime > type.Tmax) magistralTime = type.Tmax;
                        if (phantomTimeLeft > type.Tmax) phantomTimeLeft = type.Tmax;
                        if (magistralTime < type.Tmin) magistralTime = type.Tmin;
                        if (phantomTimeLeft < type.Tmin) phantomTimeLeft = type.Tmin;
                        var phantomTimeRight = tcc[j + 1].T;
                        // Linear interpolation of time on the segment at the sample current.
                        // Example: left (I=100, T=10), right (I=200, T=2), sample I=125 gives 10 -
                        // 25*8/100 = 8.
                        var magistralTimeEq1 = phantomTimeLeft - (magistralCurrent - phantomCurrentLeft) * (phantomTimeLeft - phantomTimeRight) / (phantomCurrentRight - phantomCurrentLeft);
                        if (magistralTimeEq1 < type.Tmin) magistralTimeEq1 = type.Tmin;
                        // errorAbsolute divides the deviation by the exact time, so exact 9
                        // against interpolated 8 gives 1/9, about 0.111; errorResidual is the
                        // plain difference, 1.
                        var errorAbsolute = Math.Abs((magistralTime - magistralTimeEq1) / (magistralTime));
                        var errorResidual = Math.Abs(magistralTime - magistralTimeEq1);
                        // Where the exact time has been clamped to Tmin, both errors are reported
                        // as zero.
                        if (magistralTime <= type.Tmin)
                        {
                            errorAbsolute = 0;
                            errorResidual = 0;
                        }
                        if (flag)
                        {
                            point = new List<PointError>();
                            flag = false;
                        }
                        point.Add(new PointError(masError[i], errorAbsolute, errorResidual));
                    }
                    else
                        break;
                }
            return point;
        }

        /// <summary>
        /// Time-axis counterpart of ErrorCalc: samples run over time between the first and last
        /// curve points, the curve is interpolated in current, and r and a are minimum relative and
        /// residual errors a point must reach to be returned.
        /// </summary>
        public List<PointError> ErrorCalc_I(ITCCCurve type, Point[] tcc, double r, double a)
        {
            List<PointError> point = null;

            double errorR = r;
            double errorA = a;

            // magistralCurrent - ток на линии визирования
            bool flag = true;
            // Curve time falls as current rises, so LogSpace_I gets a start larger than end and
            // yields samples in descending time.
            Point[] masError = LogSpace_I(type, tcc[0].T, tcc[tcc.Length - 1].T, 10000);
            int i = 0;
            for (int j = 0; j < tcc.Length - 1; j++)
                for (; i < masError.Length - 1; i++)
                {
                    var phantomTimeLeft = tcc[j].T;
                    var magistralTime = masError[i].T;
                    var phantomTimeRight = tcc[j + 1].T;
                    // Segment test for descending time: the sample must lie between the left
                    // (larger) and right (smaller) times, inclusive.
                    if (phantomTimeLeft >= magistralTime && phantomTimeRight <= magistralTime)
                    {
                        var phantomCurrentLeft = tcc[j].I;
                        var magistralCurrent = masError[i].I;

                        var phantomCurrentRight = tcc[j + 1].I;
                        // This holds the interpolated current at the sample time. Example: left
                        // (T=10, I=100), right (T=2, I=200) at time 6 gives 100 + (-4)*100/(-8) =
                        // 150.
                        var magistralTimeEq1 = phantomCurrentLeft + (magistralTime - phantomTimeLeft) * (phantomCurrentRight - phantomCurrentLeft) / (phantomTimeRight - phantomTimeLeft);

                        // Here both errors are measured in current, the relative one against the
                        // exact current.
                        var errorAbsolute = Math.Abs((magistralCurrent - magistralTimeEq1) / (magistralCurrent));
                        var errorResidual = Math.Abs(magistralCurrent - magistralTimeEq1);

                        // Points whose segment ends below Tmin report zero error, which passes the
                        // threshold test only if r and a are zero or less.
                        if (phantomTimeRight < type.Tmin)
                        {
                            errorAbsolute = 0;
                            errorResidual = 0;
                        }

                        // Both thresholds must be met; a point with only one large error is
                        // dropped.
                        if (errorR <= errorAbsolute && errorA <= errorResidual)
                        {
                            if (flag)
                            {
                                point = new List<PointError>();
                                flag = false;
                            }
                            point.Add(new PointError(masError[i], errorAbsolute, errorResidual));
                        }
                    }
                    else
                        break;
                }
            return point;
        }

        /// <summary>
        /// Метод возвращает массив точек, 
        /// используя метод выводит части минимуно 2 порядков из диапазонов. 
        /// недостатки метода логарифмирует погрешности из-за чего в малых токах фиксируется скачок.
        /// </summary>
        /// <param name="start">начало спектра</param>
        /// <param name="end">конец спектра</param>
        /// <param name="logBins">требованые читос токов</param>
        /// <returns></returns>
        public static Point[] LogSpace(ITCCCurve type, double start, double end, int logBins)
        {
            // Returns logBins points with currents evenly spaced in ln(I), first start and last
            // end, each with its exact time from TabulatorsStandatModif.FunctionTcc_t. Example:
            // start 100, end 16000, logBins 3 gives currents 100, about 1265, and 16000.
            var redirectMass = new Point[logBins];

            var e = 2.718281828459045;
            var logCounterStart = Math.Log(start);
            var logCounterEnd = Math.Log(end);
            // There are logBins - 1 gaps between logBins samples; start and end must be positive
            // for Math.Log to give finite values.
            var delta = (logCounterEnd - logCounterStart) / (logBins - 1);
            double accDelta = 0;
            for (int i = 0; i < logBins; i++)
            {
                // accDelta is summed step by step, so rounding can shift the last exponent; the
                // clamp keeps every current within [start, end] when start <= end.
                redirectMass[i].I = Math.Min(Math.Max(MathTabulator.Pow(e, logCounterStart + accDelta), start), end);
                redirectMass[i].T = TabulatorsStandatModif.FunctionTcc_t(type, redirectMass[i].I);
                accDelta += delta;
            }
            return redirectMass;
        }

        /// <summary>
        /// Метод возвращает массив точек, 
        /// используя метод выводит части минимуно 2 порядков из диапазонов. 
        /// недостатки метода логарифмирует погрешности из-за чего в малых токах фиксируется скачок.
        /// </summary>
        /// <param name="start">начало спектра</param>
        /// <param name="end">конец спектра</param>
        /// <param name="logBins">требованые читос токов</param>
        /// <returns></returns>
        public static Point[] LogSpace_I(ITCCCurve type, double start, double end, int logBins)
        {
            // Same log spacing applied to time instead of current; start may exceed end, and each
            // time is paired with the current from type.FunctionTcc_i.
            var redirectMass = new Point[logBins];

            var e = 2.718281828459045;
            var logCounterStart = Math.Log(start);
            var logCounterEnd = Math.Log(end);
            var delta = (logCounterEnd - logCounterStart) / (logBins - 1);
            double accDelta = 0;
            for (int i = 0; i < logBins; i++)
            {
                // The clamp absorbs rounding from the exp/log round-trip so samples stay between
                // start and end.
                redirectMass[i].T = Math.Min(Math.Max(MathTabulator.Pow(e, logCounterStart + accDelta), Math.Min(start, end)), Math.Max(start, end));
                redirectMass[i].I = type.FunctionTcc_i(redirectMass[i].T);
                accDelta += delta;
            }
            return redirectMass;
        }

        /// <summary>
        /// Метод возвращает массив Point, с указанием максимальной ошибки по качанию маятника. 
        /// </summary>
        /// <param name="tcc">Массив точек кривой</param>
        /// <returns></returns>
        private Point[] ListPointMaxError(ITCCCurve type, Point[] tcc)
        {
            // One worst-error point per segment, so a curve of n points yields n - 1 samples in
            // segment order.
            var masEr = new Point[tcc.Length - 1];
            for (int i = 0; i < masEr.Length; i++)
            {
                // The segment's end times and currents are passed, and FuncPoint of the result is
                // the sample kept.
                var pointMax = TabulatorsNoLimitPoints.PointMaxError(type, null, tcc[i].T, tcc[i + 1].T, tcc[i].I, tcc[i + 1].I);
                masEr[i] = pointMax.FuncPoint;
            }

            return masEr;
        }

        /// <summary>
        /// Метод записывает массив Point в виде ошибок. 
        /// </summary>
        /// <param name="tcc">Массив точек кривой</param>
        private void ErrorCalcHalving(ITCCCurve type, Point[] tcc)
        {
            // Both arrays are replaced on each call and hold one result per segment; ErrorCalc
            // reads one of them right after this returns.
            _masErrorT_rel = new Point[tcc.Length - 1];
            _masErrorT_abs = new Point[tcc.Length - 1];
            for (int i = 0; i < tcc.Length - 1; i++)
            {
                // Each segment is searched twice, once maximising the Abs error and once the Res
                // error, since the two can peak at different currents.
                FindPointMaxError(i, type, tcc[i], tcc[i + 1], true);
                FindPointMaxError(i, type, tcc[i], tcc[i + 1], false);
            }
        }
        /// <summary>
        /// Рассчет метода половинного деления, 
        /// первым параметром берется точка
        /// далее смещаем по массиву
        /// </summary>
        /// <param name="i">номер точки</param>
        /// <param name="type">тип кривой</param>
        /// <param name="left">левая точка</param>
        /// <param name="rigth">правая точка</param>
        /// <param name="abs">Абсолютная величина (по токам или по времени)</param>
        private void FindPointMaxError(int i, ITCCCurve type, Point left, Point rigth, bool abs)
        {
            // Stop width for the search interval, 2^-18 of a current unit (about 3.8e-6).
            double a = 1f / MathTabulator.Pow(2, 18);

            Point l = left;
            Point r = rigth;

            double middle = 0, delta = 0;
            for (;;)
            {
                // A bisection that seeks the maximum error: the quarter points of [l, r] are
                // compared, and the interval shrinks toward the quarter with the larger error.
                middle = (l.I + r.I) / 2;
                var middleL = (l.I + middle) / 2;
                var middleR = (middle + r.I) / 2;
                // delta is half the current interval width, and it halves each pass; a segment of
                // width W ends after about log2(W * 2^18) passes.
                delta = r.I - middle;
                var timeL = type.FunctionTcc_t(middleL);
                // Exact times above Tmax are capped before the error is measured.
                if (timeL > type.Tmax) timeL = type.Tmax;
                var timeR = type.FunctionTcc_t(middleR);
                if (timeR > type.Tmax) timeR = type.Tmax;
                // Errors are taken against the chord of the original segment ends, not the
                // shrinking l and r, so the search tracks the largest gap from the tabulated line.
                var errorL = CalcError(left.T, left.I, timeL, middleL, rigth.T, rigth.I);
                var errorR = CalcError(left.T, left.I, timeR, middleR, rigth.T, rigth.I);
                if (abs)
                {
                    if (errorL.Abs > errorR.Abs)
                    {
                        r = new Point(type.FunctionTcc_t(middle), middle);
                        if (delta <= a)
                        {
                            // The stored point is the quarter point that won the last comparison,
                            // with its capped time.
                            _masErrorT_abs[i] = errorL.FuncPoint;
                            break;
                        }
                    }
                    else
                    {
                        l = new Point(type.FunctionTcc_t(middle), middle);
                        if (delta <= a)
                        {
                            _masErrorT_abs[i] = errorR.FuncPoint;
                            break;
                        }
                    }
                }
                else
                {
                    // The false pass compares Res, the unscaled time difference, and stores its
                    // result in _masErrorT_rel.
                    if (errorL.Res > errorR.Res)
                    {
                        r = new Point(type.FunctionTcc_t(middle), middle);
                        if (delta <= a)
                        {
                            _masErrorT_rel[i] = errorL.FuncPoint;
                            break;
                        }
                    }
                    else
                    {
                        l = new Point(type.FunctionTcc_t(middle), middle);
                        if (delta <= a)
                        {
                            _masErrorT_rel[i] = errorR.FuncPoint;
                            break;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Расчет ошибки
        /// </summary>
        /// <param name="t1">Левое время</param>
        /// <param name="i1">Левый ток</param>
        /// <param name="t2">Центральное время</param>
        /// <param name="i2">Центральный ток</param>
        /// <param name="t3">Правое время</param>
        /// <param name="i3">Правый ток</param>
        /// <returns></returns>
        private PointError CalcError(double t1, double i1, double t2, double i2, double t3, double i3)
        {

            // Time on the chord from (i1, t1) to (i3, t3) at current i2; abs divides the gap by
            // the exact time t2 and res keeps it raw. Example: (100, 10) to (200, 2) at i2 = 150
            // gives t = 6, and with t2 = 5, abs = 0.2 and res = 1.
            var t = t1 - (i2 - i1) * (t1 - t3) / (i3 - i1);

            var abs = Math.Abs((t2 - t) / (t2));

            var res = Math.Abs(t2 - t);

            return new PointError(new Point(t2, i2), abs, res);
        }


        #endregion
    }

}
