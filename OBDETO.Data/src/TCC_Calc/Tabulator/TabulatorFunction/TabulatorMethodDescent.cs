using System;
using System.Collections.Generic;
using OBDETO.Data.TCC_Calc.Definition;
using OBDETO.Data.TCC_Calc.Struct;
using CYDENOR.Common;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
    /// <summary>
    /// Класс реализующый функцию табулирования кривой ТХарактеристики.
    /// </summary>
    class TabulatorMethodDescent
    {
        #region Fields, Const
        /// <summary>
        /// Количество точек на 4 секции кривой Т-Х
        /// </summary>
        private const int Npoint = 64;
        /// <summary>
        /// Fraction of _r and _a below which an error counts as too small. With _r = 0.003, a
        /// relative error under 0.00255 makes the search widen the step instead of keeping it.
        /// </summary>
        private const double Delta_rel = 0.85;
        private const double Delta_abs = 0.85;
        /// <summary>
        /// Константа для точек излома
        /// </summary>
        private const double Zero_1 = 0.000001;
        /// <summary>
        /// Константа для исключения невнимательности в функции характеристики
        /// </summary>
        private const double Zero_2 = 0.000002;
        /// <summary>
        /// Точность поиска точки максимальной ошибки
        /// </summary>
        private static double DeltaT = 0.000001;
        /// <summary>
        /// Начальный шаг для алгоритма метода спуска
        /// </summary>
        private double _r = 0.003;
        /// <summary>
        /// Начальный шаг для алгоритма метода спуска
        /// </summary>
        private double _a = 0.003;
        /// <summary>
        /// Массив полученных координат Т-I функции кривой 3-й секц. ТХ методом спуска .
        /// </summary>
        private Point[] _tccRigth = new Point[5];
        /// <summary>
        /// Массив точек ошибки кривой ТХ методом спуска.
        /// </summary>
        private PointError[] _tccError = new PointError[4];
        /// <summary>
        /// Максимальные значения i (в точке излома)
        /// </summary>
        private double[] _masTMax;
        /// <summary>
        /// Минимальные значения i (в точке излома)
        /// </summary>
        private double[] _masTMin;
        /// <summary>
        /// Значения kt
        /// </summary>
        private double[] _masKT;
        /// <summary>
        /// Flag 1 marks boundary index i whose pair (i, i+1) forms a section. This array is indexed
        /// by boundary, while _masTMax, _masTMin and _masKT are indexed by section number.
        /// </summary>
        private double[] _masFlag;
        /// <summary>
        /// Контейнер расчитанных точек кривых ТХ
        /// </summary>
        private List<double> _tex;
        /// <summary>
        /// Контейнер расчитанных точек кривых ТХ
        /// </summary>
        private List<double> _iex;
        /// <summary>
        /// Кол-во циклов вычислений в первой секции графика ТХ
        /// </summary>
        private int _countCycle;
        /// <summary>
        /// Кол-во точек вычисленных из всего кол-ва точек вмещюзнных в 
        /// масив для первой фазы вычислений в первой секции графика ТХ
        /// </summary>
        private int _countFirst;
        /// <summary>
        /// Вычисляемая характеристика
        /// </summary>
        private ITCCCurve _type;
        /// <summary>
        /// Index of the max-error point once it is added: 2 when the lower end is clamped to Tmax
        /// and gives two boundaries, else 1. The span from it to the next boundary is tabulated
        /// separately.
        /// </summary>
        private int _kDescent;
        #endregion

        #region Properties
        /// <summary>
        /// Кол-во циклов вычислений в первой секции графика ТХ
        /// </summary>
        public int CountCycle
        {
            get { return _countCycle; }
            set { _countCycle = value; }
        }
        /// <summary>
        /// Кол-во точек вычисленных из всего кол-ва точек вмещюзнных в 
        /// масив для первой фазы вычислений в первой секции графика ТХ
        /// </summary>
        public int CountFirst
        {
            get { return _countFirst; }
            set { _countFirst = value; }
        }
        #endregion

        #region Methods public
        #region public ункция табулирования TCC острых кривых.
        /// <summary>
        /// Функция табулирования TCC острых кривых.
        /// </summary>
        /// <param name="type">Вычисляемая кривая ТХ</param>
        /// <returns>Таблица координат ТХ.</returns>
        public Point[] Tabulator(ITCCCurve type)
        {
            // Builds the table in four steps: the boundaries, then a max-error point between the
            // lower end's last boundary and the next, then the first part by geometric steps, then
            // five points for the span from that point to the next boundary. The last point of the
            // first part is dropped before the five are appended.
            _type = type;//Тип расчетной кривой
            PointRestrictions pointRest = CalcRestrictionsTCC();

            //Границы кривых
            _tex = pointRest.T;
            // _tex and _iex are the same list objects as pointRest.T and pointRest.I, so the Add
            // and Sort below change them too.
            _iex = pointRest.I;

            // Two lower boundaries share Tmax when that end is clamped.
            _kDescent = pointRest.T[0] == pointRest.T[1] ? 2 : 1;
            Point left = new Point(pointRest.T[_kDescent - 1], pointRest.I[_kDescent - 1]);
            Point right = new Point(pointRest.T[_kDescent], pointRest.I[_kDescent]);

            Console.WriteLine(PointMaxError(_type, left, right));
            //Точка максимальной ошибки на 2-й секции характеристики(ниже точки излома)
            PointError p = PointMaxError(_type, left, right);

            pointRest.T.Add(p.FuncPoint.T);
            pointRest.I.Add(p.FuncPoint.I);
            // The added point lies between the left and right boundaries, so after this sort it
            // sits at index _kDescent and the right one moves up by one. The pair from it is the
            // span tabulated separately.
            pointRest.Sort();
            List<Point> tccLeft = TabulatorFirstSection(pointRest);
            //1 секция ТХ (после точки излома)
            tccLeft.RemoveAt(tccLeft.Count - 1);
            TabulatorSecondSectionDivisionHalf(pointRest);
            Point[] tccTotal = new Point[tccLeft.Count + _tccRigth.Length];
            for (int i = 0; i < tccLeft.Count; i++)
                tccTotal[i] = tccLeft[i];
            for (int i = tccLeft.Count; i < tccTotal.Length; i++)
            {
                int k = i - tccLeft.Count;
                tccTotal[i] = _tccRigth[k];
            }
            return tccTotal;
        }
        #endregion
        #endregion
        #region Methods private
        /// <summary>
        /// Расчет точек 1-й секции(ниже точки излома).
        /// 1-я секция кривой ТХ рассчитывается методом половинного деления (рис.3.3).
        /// </summary>
        /// <param name="pointRest">Ограничения кривой ТХ</param>
        /// <returns>Контейнер с координатами кривой ТХ</returns>
        private List<Point> TabulatorFirstSection(PointRestrictions pointRest)
        {
            // Capacity of the first-part table. A pass that needs more points still counts them
            // but stores only the first 59; the excess drives the threshold increase after the
            // pass.
            int tcount = 59;//точек всего
            int typestep = 0;//флаг на уведичение шага
            #region методы
            //создаем массив структур для каждого тока
            Point[] tcc = new Point[tcount];
            PointError pError = new PointError();

            int cexCount = _tex.Count;
            int countSection = CountSections();
            double[] pointSection = CountPointsForSection(countSection, tcount);
            // The boundary pair from _kDescent is left out here; that span is tabulated by
            // TabulatorSecondSectionDivisionHalf.
            _masFlag[_kDescent] = 0;
            //непонятно - откуда 65
            int count = 65;
            while (count >= tcount)
            {
                CountCycle++;
                Array.Clear(tcc, 0, tcc.Length);
                // count is the index of the last point placed, hence -1 before the first.
                count = -1;
                int k = -1;
                for (int i = 0; i < cexCount - 1; i++)
                {
                    count++;
                    if (count < tcount)
                    {
                        tcc[count].I = _iex[i];
                        tcc[count].T = _tex[i];
                    }
                    if (_masFlag[i] == 1)
                    {
                        k++;
                        // Per-step time ratio, so that pointSection[k] equal steps on a log scale
                        // span the section: TMax/TMin = 16 with 4 points gives kt = 2. With
                        // Option.Halving the arguments are rounded to float first.
                        double kt = MathTabulator.Pow(Option.Halving ? (float)_masKT[k] : _masKT[k], Option.Halving ? (float)(1.0 / pointSection[k]) : 1.0 / pointSection[k]);
                        double tmax = _masTMax[k];
                        double t1 = 0;//Ток который мы опр
                        double t2 = tmax / kt;//Нижний ток области поиска

                        double i1 = 0, i2 = 0, i3 = 0;
                        double res, abs;
                        if (Option.ModifError)
                        {
                            i1 = _type.FunctionTcc_i(tmax);//Ток соответствующий максимальному току
                            i3 = _type.FunctionTcc_i(t2);
                            pError = ModifacationCalcPointError(true, tmax, i1, t2, i3, 50);
                            t1 = pError.FuncPoint.T < _type.Tmax ? pError.FuncPoint.T : _type.Tmax;
                        }
                        else
                        {
                            //Определить среднее геометрическое
                            t1 = tmax / MathTabulator.Pow(kt, 0.5);
                        }
                        // NaN makes the test Math.Abs(res) > resTemp false until a too-large error
                        // has been recorded.
                        double resTemp = resTemp = double.NaN;
                        typestep = 0;
                        int stepCount = 0;
                        bool IsSearch = true;
                        while (IsSearch)
                        {
                            i1 = _type.FunctionTcc_i(tmax);
                            i2 = 0;
                            i3 = _type.FunctionTcc_i(t2);
                            res = 0;
                            abs = 0;
                            if (Option.ModifError)
                            {
                                pError = ModifacationCalcPointError(false, tmax, i1, t2, i3, 50);
                            }
                            else
                            {
                                pError = CalcPointErrorI(tmax, i1, t1, t2, i3);
                            }
                            res = pError.Res;
                            abs = pError.Abs;
                            // Both errors are above the thresholds, so the step is too long. kt is
                            // replaced by its square root, which halves the step on a log scale,
                            // and the step is retried from M1 without storing a point.
                            if (Math.Abs(res) > (Option.Halving ? (float)_r : _r))
                            {
                                if (Math.Abs(abs) > (Option.Halving ? (float)_a : _a))
                                {
                                    kt = MathTabulator.Pow(kt, 0.5);
                                    stepCount = 0;
                                    if (Option.Halving)
                                    {
                                        // An error equal to the previous too-large one sets
                                        // typestep. That later forces the current point to be kept
                                        // instead of widening again.
                                        if (Math.Abs(res) == resTemp)
                                            typestep = 1;
                                        resTemp = (float)Math.Abs(res);
                                        goto M1;
                                    }
                                    else
                                    {
                                        resTemp = Math.Abs(res);
                                        goto M1;
                                    }
                                }
                            }
                            // If either error is below 85 % of its threshold, the step is widened
                            // by raising kt to 1.5 (kt = 4 becomes 8). This happens at most five
                            // times in a row, and never once t2 has reached the section bottom.
                            if (Math.Abs(res) < (Option.Halving ? (float)_r * 0.85f : _r * Delta_rel) || Math.Abs(abs) < (Option.Halving ? (float)_a * 0.85f : _a * Delta_abs))
                            {//условие уменьшения шага
                                if (t2 != _masTMin[k] && stepCount < 5)
                                {
                                    // After at least one widening, an error above the last
                                    // too-large one (or typestep set) stops widening. The point at
                                    // t1 is stored and becomes the new tmax.
                                    if (stepCount > 0 && !double.IsNaN(res))
                                    {
                                        if (Math.Abs(res) > resTemp || typestep > 0)
                                        {
                                            count++;
                                            i2 = pError.FuncPoint.I;
                                            if (count < tcount)
                                            {
                                                tcc[count].I = i2;
                                                tcc[count].T = t1;
                                            }
                                            t2 = t1;
                                            i3 = i2;
                                            if (Option.ModifError)
                                            {
                                                pError = ModifacationCalcPointError(false, tmax, i1, t2, i3, 50);

                                            }
                                            else
                                            {
                                                t1 = MathTabulator.Pow(tmax * t2, 0.5);
                                                pError = CalcPointErrorI(tmax, i1, t1, t2, i3);
                                            }

                                            if (Option.Halving)
                                                typestep = 0;
                                            res = pError.Res;
                                            abs = pError.Abs;
                                            resTemp = Double.NaN;
                                            tmax = t2;
                                            goto M1;
                                        }
                                    }
                                    kt = MathTabulator.Pow(kt, 1.5);
                                    stepCount = stepCount + 1;
                                    goto M1;
                                }
                            }
                            // Step accepted: t2 becomes the next tmax. Reaching _masTMin[k] ends
                            // the section without storing its bottom here, because the outer loop
                            // stores that boundary as the start of the next pair.
                            stepCount = 0;
                            if (Option.Halving) typestep = 0;
                            tmax = t2; if (tmax == _masTMin[k]) IsSearch = false;
                            else
                            {
                                count++;
                                if (count < tcount)
                                {
                                    tcc[count].I = i3;
                                    tcc[count].T = t2;
                                }
                            }
                        // Next trial: t2 is clamped to the section bottom so a step never passes
                        // _masTMin[k]. In that case t1 becomes the geometric mean of tmax and the
                        // bottom.
                        M1:
                            t2 = tmax / kt;
                            // мы в предыдущий раз перескочили границы масивов только если: 
                            // ТМах больше ТМин, а Тмах/kt=T" меньше ТМин 
                            if (tmax > _masTMin[k] && (t2 < _masTMin[k]))
                            {
                                t2 = _masTMin[k];
                                if (Option.ModifError)
                                {
                                    pError = ModifacationCalcPointError(true, tmax, i1, t2, i3, 50);
                                    t1 = pError.FuncPoint.T < _type.Tmax ? pError.FuncPoint.T : _type.Tmax;
                                }
                                else
                                {
                                    t1 = MathTabulator.Pow(tmax * _masTMin[k], 0.5);
                                }
                            }
                            else if (Option.ModifError)
                            {
                                pError = ModifacationCalcPointError(false, tmax, i1, t2, i3, 50);
                                t1 = pError.FuncPoint.T < _type.Tmax ? pError.FuncPoint.T : _type.Tmax;
                            }
                            else
                            {
                                t1 = tmax / MathTabulator.Pow(kt, 0.5);
                            }
                        }
                    }
                }
                // Too many points, so both thresholds grow by x = (needed - boundaries) / (allowed
                // - boundaries). With 5 boundaries and 69 needed, x = 64/54 ≈ 1.185, so _r grows
                // by x² ≈ 1.40 and _a by x. With Option.Halving, _a = 0.003 instead grows by
                // max(0.185·0.003, 0.0005) ≈ 0.00056.
                if (count + 1 > tcount)
                {
                    double x = Option.Halving ? (float)((double)(count + 1 - cexCount) / (tcount - cexCount)) : (double)(count + 1 - cexCount) / (tcount - cexCount);
                    if (Option.Halving)
                    {
                        double DeltaA = Math.Max((x - 1) * _a, 0.5E-3);
                        _a = _a + DeltaA;
                        double DeltaP = Math.Max((x * x - 1) * _r, 0.5E-3);
                        _r = _r + DeltaP;
                    }
                    else
                    {
                        _r = _r * MathTabulator.Pow(x, 2);
                        _a = _a * x;
                    }

                    // CountFirst keeps the point count of the first pass only.
                    if (CountCycle == 1)
                        _countFirst = count + 1;
                }
            }
            List<Point> tccResult = new List<Point>();
            // Slots never written keep T = 0, so the first such slot ends the table.
            for (int i = 0; i < tcc.Length; i++)
            {
                if (tcc[i].T == 0)
                    break;
                tccResult.Add(tcc[i]);
            }
            return tccResult;
            #endregion
        }
        /// <summary>
        /// Расчитовает точки последнего сегмента кривой ТХ (выше стартового тока)
        /// Они находятся в пределах двух рассчитанных точек и являются в них максимально удаленными точками по Х.
        /// Более точного метода вычисления этих точек найдено не было. 
        /// Более точный метод вычисления этих точек найден в калькуляторе CalcRelay.  
        /// </summary>
        /// <param name="pointRest">Ограничения кривой ТХ</param>
        private void TabulatorSecondSectionDivisionHalf(PointRestrictions pointRest)
        {
            // Both ends of the span from index _kDescent to the next are kept. The middle point is
            // the max-error point between them, and the quarter points are the max-error points of
            // each half.
            // MethodOfDescent then adjusts these five, and its result replaces _tccRigth.
            int k = _kDescent;
            int j = k + 1;
            Point[] tccLast = new Point[5];
            tccLast[0] = new Point(pointRest.T[k], pointRest.I[k]);
            tccLast[4] = new Point(pointRest.T[j], pointRest.I[j]);
            tccLast[2] = PointMaxError(_type, tccLast[0], tccLast[4]).FuncPoint;
            tccLast[1] = PointMaxError(_type, tccLast[0], tccLast[2]).FuncPoint;
            tccLast[3] = PointMaxError(_type, tccLast[2], tccLast[4]).FuncPoint;
            MethodOfDescent mdDescent = new MethodOfDescent();
            _tccRigth = mdDescent.MethodCoordinatesDescentEqualsError(_type, tccLast);
        }

        /// <summary>
        /// Рассчитывает ограничения кривой ТХ
        /// </summary>
        /// <returns>Контейнер точек ограничений кривой ТХ</returns>
        private PointRestrictions CalcRestrictionsTCC()
        {
            // At Imax, if the time is clamped to Tmin, two points are added, (Tmin, Imax) and
            // (Tmin, current at Tmin); otherwise only one. The lower end at Ip and Tmax works the
            // same way, giving two to four boundaries.
            PointRestrictions pointRest = new PointRestrictions();
            //Поиск точек в верхему ограничению (через два значения)
            double tMinInv = FunctionTcc_t(_type, _type.Imax); //ТВремя срабатывания на максимальном токе 
            double iIasCur = _type.FunctionTcc_i(_type.Tmin);//Ток на минимальном пот. времени

            if (_type.Tmin == tMinInv)
            {
                pointRest.AddPoints(_type.Tmin, _type.Imax);
                pointRest.AddPoints(_type.Tmin, iIasCur);
            }
            else
                pointRest.AddPoints(tMinInv, _type.Imax);
            //Поиск точек нижнего ограничения (через два значения)
            double tMaxTcc = FunctionTcc_t(_type, _type.Ip); //Время срабатывания на стартовом токе 
            double iIasMax = _type.FunctionTcc_i(_type.Tmax);//Ток на максимальном пот. времени
            if (iIasMax > _type.Ip)
            {
                pointRest.AddPoints(_type.Tmax, _type.Ip);
                pointRest.AddPoints(_type.Tmax, iIasMax);
            }
            else
                pointRest.AddPoints(tMaxTcc, _type.Ip);
            pointRest.Sort();
            return pointRest;
        }

        /// <summary>
        /// Возврашает время ТХ при заданном токе
        /// </summary>
        /// <param name="type">Вычисляемая кривая ТХ</param>
        /// <param name="i">Ток в А</param>
        /// <returns>Время ТХ при заданном токе в сек</returns>
        public static double FunctionTcc_t(ITCCCurve type, double i)
        {
            // At or below Ias the time is infinite and ends up clamped. The TmaxInv limit is
            // applied last, so it wins even over Tmin.
            double t = 0.0;
            if (i > type.Ias)
                t = type.FunctionTcc_t(i);
            else
                t = double.PositiveInfinity;

            t = Math.Min(type.Tmax, t);
            t = Math.Max(type.Tmin, t);
            //Ограничение времени инверсии на минимальном момент.токе.
            t = Math.Min(t, type.TmaxInv);
            return t;
        }

        /// <summary>
        /// Определяет точку в нал.кривой в которой будет максимальная ошибка на оси t. 
        /// </summary>
        /// <param name="type">Вычисляемая характеристика.</param>
        /// <param name="leftError">Левая точка кривой.</param>
        /// <param name="rigthError">Правая точка кривой.</param>
        /// <returns>Точка кривой с максимальной ошибкой на оси t.</returns>
        public static PointError PointMaxError(ITCCCurve type, Point leftError, Point rigthError)
        {
            // Bisects on current between the two points until |dT - dTX| <= DeltaT; the loop has
            // no other exit. The returned point holds the curve time at that current.
            double left_t = leftError.T;
            double left_i = leftError.I;
            double right_t = rigthError.T;
            double right_i = rigthError.I;
            int count = 1;
            //Задается начальный левый X
            double X_left = left_i;
            //Задается начальный правый X
            double X_right = right_i;
            //Вычисляется точка характерист. типа "Несзавис"
            double Xn = (X_right + X_left) / 2;
            //Касательная из левого предела графика к точке на графике, вычесленной в диалоге
            double T_left = type.EquationTangent(Xn, left_i);
            double T = type.FunctionTcc_t(Xn);
            //Касательная из правого предела графика к точке на графике, вычесленной в диалоге
            double T_rigth = type.EquationTangent(Xn, right_i);
            double res, abs;
            //Отражает разницу между касательными, проведенными из разн.координат
            double dT = Math.Abs(left_t - T_left);
            double dTX = Math.Abs(right_t - T_rigth);
            if (Math.Abs(dT - dTX) <= DeltaT)
            {
                // t is the chord's time at Xn. This early return keeps the signs of res and abs,
                // while the return inside the loop gives absolute values.
                double t = left_t - (Xn - left_i) * (left_t - right_t) / (right_i - left_i);
                res = (T - t) / T;
                abs = T - t;
                return new PointError(new Point(T, Xn), res, abs);
            }
            //Сближает пределы графика, пока не будет найден лучший Х
            while (true)
            {
                if (dT > dTX)
                    X_right = Xn;
                else
                    X_left = Xn;
                Xn = (X_right + X_left) / 2;
                T_left = type.EquationTangent(Xn, left_i);
                T = type.FunctionTcc_t(Xn);
                T_rigth = type.EquationTangent(Xn, right_i);
                dT = Math.Abs(left_t - T_left);
                dTX = Math.Abs(right_t - T_rigth);
                if (Math.Abs(dT - dTX) <= DeltaT)
                {
                    double t = left_t - (Xn - left_i) * (left_t - right_t) / (right_i - left_i);
                    res = Math.Abs((T - t) / T);
                    abs = Math.Abs(T - t);
                    return new PointError(new Point(T, Xn), res, abs);
                }
                count++;
            }
        }
        /// <summary>
        /// Возвращает кол-во секций для деления графика
        /// </summary>
        /// <returns>кол-во секций</returns>
        private int CountSections()
        {
            int k = 0;
            int n = _tex.Count;
            // Fewer than two boundaries give -1 and leave the arrays unallocated.
            if (n < 2) return -1;
            _masTMax = new double[n];
            _masTMin = new double[n];
            _masKT = new double[n];
            _masFlag = new double[n];
            for (int i = 0; i < n - 1; i++)
            {
                // A pair forms a section only if time falls and current rises by more than Zero_2.
                // Flat or vertical pairs get no flag.
                if (_tex[i + 1] + (Option.Halving ? (float)Zero_2 : Zero_2) < _tex[i])
                {
                    if (_type.FunctionTcc_i(_tex[i + 1]) - (Option.Halving ? (float)Zero_2 : Zero_2) >
                        _type.FunctionTcc_i(_tex[i]))
                    {
                        _masTMax[k] = _tex[i];
                        _masTMin[k] = _tex[i + 1];
                        _masKT[k] = _masTMax[k] / _masTMin[k];
                        _masFlag[i] = 1;
                        k = k + 1;
                    }
                }
            }
            return k;
        }

        /// <summary>
        /// Рассчитывает кол-во точек для сектора.
        /// </summary>
        /// <param name="countSections">Общее кол-во секций кривой.</param>
        /// <param name="countTabular">Общее кол-во точек табулированной кривой.</param>
        /// <returns>Кол-во точек для сектора.</returns>
        private double[] CountPointsForSection(int countSections, int countTabular)
        {
            int n = _tex.Count;
            // Points left after the boundaries themselves, e.g. 59 - 5 = 54. Each section but the
            // last gets a rounded share weighted by its kt; the last takes the remainder, so the
            // shares sum exactly to this.
            double sectionPoints = countTabular - n;
            double[] result = new double[countSections];
            if (countSections == 1)
                result[0] = sectionPoints;
            else
            {
                for (int i = 0; i < countSections; i++)
                {
                    if (i < countSections - 1)
                    {
                        result[i] = Math.Round(sectionPoints * _masKT[i] / MathTabulator.SunElem(i, _masKT));
                        sectionPoints = sectionPoints - result[i];
                    }
                    else
                        result[i] = sectionPoints;
                }
            }
            return result;
        }
        /// <summary>
        /// Изменяет кол-во расчитываемых точек в зависимости от угла наклона узлов аппроксимации плюс выявляет область угла наклона харак до -45 градусов
        /// </summary>
        private PointError ModifacationCalcPointError(bool isT2, double t1, double i1, double t3, double i3, int countBreaks)
        {
            double i = 0;
            double t = 0;
            // Slope of the chord from (t1, i1) to (t3, i3), as time drop per current rise.
            double angle = (t1 - t3) / (i3 - i1);
            PointError result = new PointError();
            Point[] pAp = (TCC_Calc.Tabulator.Error.TabulatorErrors.LogSpace(_type, i1, i3, countBreaks));
            for (int j = 1; j < pAp.Length - 1; j++)
            {
                i = pAp[j].I;
                t = pAp[j].T;
                double leftAngle = (pAp[j - 1].T - pAp[j].T) / (pAp[j].I - pAp[j - 1].I);
                double rightAngle = (pAp[j].T - pAp[j + 1].T) / (pAp[j + 1].I - pAp[j].I);
                // A left slope above and a right slope below the chord's marks where the curve
                // runs parallel to the chord, i.e. farthest from it. With isT2, that point is
                // returned without errors computed.
                if (leftAngle > angle)
                {
                    if (rightAngle < angle)
                    {
                        result.FuncPoint = pAp[j];
                        if (isT2)
                            return result;
                        double tT = t1 - ((i - i1) * (((t1 - t3)) / (i3 - i1)));
                        if (Option.Halving)
                        {
                            result.Res = (float)((t - tT) / t);
                            result.Abs = (float)(t - tT);
                        }
                        else
                        {
                            result.Res = (t - tT) / t;
                            result.Abs = t - tT;
                        }
                        return result;
                    }
                }
            }
            // If no such point is found, the last scanned point is returned with errors equal to
            // _r and _a, which the strict > test in the first section does not treat as too large.
            // Fewer than three points from LogSpace give the point (0, 0).
            return new PointError(new Point(t, i), _r, _a);
        }
        /// <summary>
        /// Вычисляет ошибку по току
        /// </summary>
        /// <param name="t1">Время 1-й точки</param>
        /// <param name="i1">Ток 1-й точки</param>
        /// <param name="t2">Время 2-й точки</param>
        /// <param name="t3">Время 3-й точки</param>
        /// <param name="i3">Ток 3-й точки</param>
        /// <returns>Объект коорд. ТХ и ошибку по току</returns>
        private PointError CalcPointErrorI(double t1, double i1, double t2, double t3, double i3)
        {
            // Current on the line between (t1, i1) and (t3, i3) at t2, compared with the curve's
            // current at t2. res is relative to the curve value.
            double iOut = i1 + ((i3 - i1) / (t3 - t1)) * (t2 - t1);
            double tOut = _type.FunctionTcc_i(t2);
            double res = Math.Abs((tOut - iOut) / tOut);
            double abs = Math.Abs(tOut - iOut);
            return new PointError(new Point(t2, _type.FunctionTcc_i(t2)), res, abs);
        }
        /// <summary>
        /// Вычисляет ошибку по времени
        /// </summary>
        /// <param name="t1">Время 1-й точки</param>
        /// <param name="i1">Ток 1-й точки</param>
        /// <param name="t2">Время 2-й точки</param>
        /// <param name="i2">Время 2-й точки</param>
        /// <param name="t3">Время 3-й точки</param>
        /// <param name="i3">Ток 3-й точки</param>
        /// <returns>Объект коорд. ТХ и ошибку по току</returns>
        private PointError CalcPointErrorT(double t1, double i1, double t2, double i2, double t3, double i3)
        {
            // Time on the chord at current i2, compared with t2. res is relative to t2.
            double tOut = t1 - (i2 - i1) * (t1 - t3) / (i3 - i1);
            double res = Math.Abs((t2 - tOut) / t2);
            double abs = Math.Abs(t2 - tOut);
            return new PointError(new Point(t2, i2), res, abs);
        }
        #endregion
    }
}
