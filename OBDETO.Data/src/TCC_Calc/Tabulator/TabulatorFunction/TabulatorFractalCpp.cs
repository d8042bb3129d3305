using System;
using OBDETO.Data.TCC_Calc.Struct;
using ITCCCurve = OBDETO.Data.TCC_Calc.ITCCCurve;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
    /// <summary>
    /// Табулятор дробления 64 x 64 точек
    /// </summary>
    internal class TabulatorFractalCpp
    {
        // Число "равномерных" точек в логарифмическом пространстве
        private const int LOGSPACE = 300;
        // Относительное приближение (в проц. от отн. макс.) для подбора равномерно
        // распределенных в логарифмическом пространстве точек номинальным
        // числом NPOINT
        private const double RELADD = 0.2d;
        // Абсолютное приближение (в проц) для подбора равномерно
        // распределенных в логарифмическом пространстве точек номинальным числом
        // NPOINT
        private const double ABSERR = 0.003d;
        // Максимально допустимое число точек в сечениях. По спецификации - 64,
        // но при NPOINT > 64 может возникнуть необходимость в увеличении.
        private const int MAX_SIZE = 256;

        // порядок алгоритма дробления
        private const int NPOINT = 64;

        /// <summary>
        /// Set on every Tabulator call and read by the helper methods, so one instance must not
        /// tabulate two curves at the same time.
        /// </summary>
        private ITCCCurve _type;

        /// <summary>
        /// Static, so it counts curve evaluations across all instances until ClearFields resets it;
        /// the instance property only reads this shared value.
        /// </summary>
        private static int _countfT;
        public int CountFT
        {
            get { return _countfT; }
        }

        /// <summary>
        /// Static like _countfT and shared across instances; it is overwritten at the end of each
        /// tabulation rather than accumulated.
        /// </summary>
        private static int _mainCyclCount;
        public int MainCyclCount
        {
            get { return _mainCyclCount; }
        }

        /// <summary>
        /// Табуляция
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Point[] Tabulator(ITCCCurve type)
        {
            _type = type;

            // Always returns exactly NPOINT (64) points; unused slots at the tail repeat the last
            // computed point.
            return Tabulator64();
        }

        /// <summary>
        /// Also zeroes the static counters, which resets them for every instance, not just this
        /// one.
        /// </summary>
        public void ClearFields()
        {
            _type = null;
            _countfT = 0;
            _mainCyclCount = 0;
        }

        /// <summary>
        /// Дробление исходного массива точек задяющих ВВТХ на 64 точки
        /// </summary>
        /// <returns></returns>
        private Point[] Tabulator64()
        {
            float relerr  = 0.006f;
            double[] logIO = new double[NPOINT];
            double[] logTO = new double[NPOINT];
            Point[] result = new Point[NPOINT];
            double tIs = 0.0d; // уставка ВВТХ по времени
            double tIp = 0.0d;
            double currentI = 0.0d;
            double currentT = 0.0d;
            // между вершиной коридора Imax, Ip
            bool addIPoint = false; 
            bool addIPointsAfter = false; // приращение после 64 точек
            // количество шагов основного цикла
            int mainCycleCount = 0;   
            // индекс в массиве новых выходных точек
            int outPointIndex; 
            // индекс в массиве точек, на основе которых строятся новые
            int pointIndex; 

            // учитывая возможность построения для токов, ниже которых в лог.
            // пространстве точек нет
            if (!_type.SubType.StartsWith("Cydenor"))
            {
                //set Time (tIs) on Imax (tIs - % Time for cheking equality to get tIo)
                tIs = _type.FunctionTcc_t(_type.Imax);
                tIp = _type.FunctionTcc_t(_type.Ip);

                //если за границей, то все равно
                if (tIs > _type.Tmax)
                {
                    // When the curve time at Imax is above Tmax, the whole corridor collapses to
                    // Tmax, so both ends get the same time.
                    tIs = _type.Tmax;
                    tIp = tIs;
                }
                if (tIp < _type.Tmin)
                {
                    // When the curve time at Ip is below Tmin, both ends are pinned to Tmin.
                    tIp = _type.Tmin;
                    tIs = tIp;
                }

                if (tIs < _type.Tmin)
                {
                    tIs = _type.Tmin;
                    // The curve reaches Tmin before Imax, so the walk starts from the current
                    // where Tmin is hit, and Imax is appended at the end as a boundary point.
                    currentI = _type.FunctionTcc_i(tIs);
                    addIPoint = true;
                }
                else
                {
                    currentI = _type.Imax;
                }

                if (tIp > _type.Tmax)
                {
                    tIp = _type.Tmax;
                    // Slot 1 holds the point where the curve reaches Tmax, and the main loop then
                    // starts writing output from index 1 so this point is kept.
                    currentT = _type.FunctionTcc_i(tIp);
                    addIPointsAfter = true;
                    result[1].I = currentT;
                    result[1].T = tIp;
                }

                result[0].I = _type.Ip;
                result[0].T = tIp;

                logIO[0] = currentI;
                logTO[0] = tIs;
            }
            outPointIndex = 0;
            while (true)
            { // основной цикл
                // Each main pass restarts output from scratch with a looser relerr; only the first
                // one or two fixed points survive between passes.
                outPointIndex = (addIPointsAfter ? 1 : 0);
                pointIndex = 0;

                if (_type.SubType.StartsWith("Cydenor"))
                {
                    TCC_Calc.Curve.Types.CydenorI cydenorType = (TCC_Calc.Curve.Types.CydenorI)_type;

                    tIs = FunctionTcc_t(cydenorType, cydenorType.Imax);
                    tIp = FunctionTcc_t(cydenorType, cydenorType.Ip);

                    result[0].I = cydenorType.Ip;
                    result[0].T = tIp;

                    if (cydenorType.SectCount == 3) // для Telemechanika 3s
                    {
                        logIO[0] = cydenorType.Imax;
                        logTO[0] = FunctionTcc_t(cydenorType, logIO[0]);

                        logIO[1] = cydenorType.I2;
                        logTO[1] = FunctionTcc_t(cydenorType, logIO[1]);

                        logIO[2] = cydenorType.I1;
                        logTO[2] = FunctionTcc_t(cydenorType, logIO[2]);
                    }
                    if (cydenorType.SectCount == 2) // для Telemechanika 2s
                    {
                        logIO[0] = cydenorType.Imax;
                        logTO[0] = FunctionTcc_t(cydenorType, logIO[0]);

                        logIO[1] = cydenorType.I1;
                        logTO[1] = FunctionTcc_t(cydenorType, logIO[1]);
                    }
                    if (cydenorType.SectCount == 1) // для Telemachanika 1s
                    {
                        logIO[0] = cydenorType.Imax;
                        logTO[0] = FunctionTcc_t(cydenorType, logIO[0]);
                    }
                    // The stack of pending points starts at the deepest section breakpoint, so the
                    // walk proceeds from the lowest-current section upward.
                    pointIndex = cydenorType.SectCount - 1;
                }

                double i1, i3, t1, t3;
                double t2, i2;
                // основной цикл для текущей итерации
                while(true)
                {
                    i1 = result[outPointIndex].I;
                    i3 = logIO[pointIndex];
                    t1 = result[outPointIndex].T;
                    t3 = logTO[pointIndex];

                    // Перерасчет очередной точки
                    double maxError = 
                        // дополнительный расчет точки для сравнения и выдает ошибку
                        // в проц, также внутри метода расчет очередной точки с
                        // коротким шагом и переход к этой точке
                        GetPointTWithMaxError(i1, t1, i3, t3, out i2, out t2);
                    // The tolerance mixes relative and absolute parts, e.g. relerr 0.006 and t2 =
                    // 1.0 gives 0.006 + 0.003 = 0.009.
                    if (maxError > relerr * t2 + ABSERR)
                    // если сделан перечет очередной точки и если есть превышение
                    // по ошибке, то делается приращение по числу точек
                    {
                        // увеличиваем индекс в массиве итераций
                        pointIndex++;
                        // выход из алгоритма
                        if (pointIndex >= NPOINT)
                            break;
                        // формируем очеренденую точку n + 1
                        logIO[pointIndex] = i2;
                        // The pending stack grows toward lower current; the top entry is the next
                        // target to reach from the last output point.
                        logTO[pointIndex] = t2;
                    }
                    else
                    {
                        outPointIndex++;
                        if (outPointIndex >= NPOINT)
                        {
                            // если превышен лимит 64 точки, то выход
                            break;
                        }

                        result[outPointIndex].I = logIO[pointIndex];
                        result[outPointIndex].T = logTO[pointIndex];
                        // Accepting a point pops it from the pending stack; the loop ends once the
                        // stack is empty.
                        pointIndex--;
                    }
                    // пока номер итерации >= 0 делаем цикл
                    if(pointIndex < 0)
                        break;
                }

                // учет основного цикла        
                mainCycleCount++; // Счетчик шагов MainCycle

                // если лимит по точкам не достигнут
                
                var pt64 = outPointIndex + 1 + pointIndex + 1;
                // Stops once the accepted points plus the still-pending ones fit in 63 slots,
                // which leaves room for the optional Imax boundary point.
                if (pt64 <= 63) break;

                double rr = pointIndex;
                rr = rr / NPOINT;
                rr = 1 + rr;
                // Loosens the tolerance for the next pass in proportion to how deep the stack got,
                // e.g. pointIndex 32 gives rr = 1.5, so relerr grows by a factor of 1.7.
                relerr = (float) ((float) (relerr * (rr + RELADD)));
            } // цикл основной конечный если превышен лимит

            // если есть разница по времени между уставкой и расчитанным временем,
            // то добавляем пограничные точки
            if (addIPoint)
            {
                // Appends Imax at the time clamped to Tmin, so the table still reaches the
                // specified maximum current.
                outPointIndex++;
                result[outPointIndex].I = _type.Imax;
                result[outPointIndex].T = tIs;
            }
            // заполняем массив точек последней точкой
            for (int i = outPointIndex + 1; i < NPOINT; i++)
            {
                // Pads the table to a fixed length by repeating the final point.
                result[i].I = result[outPointIndex].I;
                result[i].T = result[outPointIndex].T;
            }

            _mainCyclCount = mainCycleCount;

            return result;
        }


        private double GetPointTWithMaxError(double i1, double t1, double i3,
                                             double t3, out double i2,
                                             out double t2)
        {
            double maxError, slp, rrr;

            // вычисляем промежуточную точку при помощи инетрполяции (прямая)
            double p = MathTabulator.Pow(i3 / i1, 1.0d / (LOGSPACE - 1)); // logination
            // With i3 not above i1 there is no span to subdivide, so the target is taken as is and
            // zero error is reported.
            if (p <= 1.0)
            {
                i2 = i3;
                t2 = t3;
                return 0.0;
            }

            // расчет параметров инетрполяции
            slp = (t1 - t3) / (i3 - i1);
            i2 = i3 / p;
            t2 = FunctionTcc_t(_type, i2);
            // The error is how far the straight chord from (i1,t1) to (i3,t3) lies above the curve
            // at i2.
            maxError = t1 - slp * (i2 - i1) - t2;

            while(true)
            {
                rrr = i2 / p; // значение даты в граничне + приращение на ту же величину
                if (rrr < i1)
                {
                    return maxError;
                }

                double cpoint = FunctionTcc_t(_type, rrr);
                double extrapPoint = t1 - slp * (rrr - i1);
                extrapPoint = extrapPoint - cpoint;
                // Stops at the first step where the deviation no longer grows, so i2/t2 end at the
                // local maximum of the chord error.
                if (extrapPoint < maxError) // избавдяем от прогона точек
                {                           // по циклу вычисления функции. Мы их уже
                    return maxError;        // и так в конце имеем - вернет ошибку по
                }                           // переходу
                maxError = extrapPoint;
                i2 = rrr;
                t2 = cpoint;
            }
        }


        public static double FunctionTcc_t(ITCCCurve type, double i)
        {
            // Every evaluation through this helper is counted in the shared static counter.
            _countfT++;

            double result = 0.0;
            
            // At or below Ias the curve is treated as never tripping, so the time becomes infinite
            // and is then clamped.
            if (i > type.Ias)
            {
                result = type.FunctionTcc_t(i);
                if (Double.IsNaN(result))
                {
                    result = type.Tmax;
                }
            }
            else
                result = Double.PositiveInfinity;
            // The clamps run in order, so TmaxInv is applied last and overrides Tmin if it is
            // lower.
            result = System.Math.Min(type.Tmax, result);
            result = System.Math.Max(type.Tmin, result);
            result = System.Math.Min(result, type.TmaxInv);

            return result;
        }


    }
}
