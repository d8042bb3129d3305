/*
 * Tabulates a time–current curve into a fixed 64-point polyline by adaptive subdivision. Tabulator
 * stores the curve and runs Tabulator64, which first clips the curve's time span to Tmin–Tmax. It
 * then splits segments at the point of largest chord error, found by GetPointTWithMaxError, until
 * each segment fits a tolerance. When a pass needs more than 62 points, the tolerance is widened
 * and the pass repeated. FunctionTcc_t clamps curve times and counts calls in a static counter;
 * ClearFields resets the counters.
 */
using System;
using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
    class TabulatorFractalCpp_v4
    {
        const double RELADD = 0.2;
        const double ABSERR = 0.003;
        const int NPOINT = 64;


        ITCCCurve _type;

        /// <summary>
        /// The counters are static, so every instance shares them and only ClearFields resets them.
        /// </summary>
        static int _countfT;
        public int CountFT { get { return _countfT; } }

        static int _mainCyclCount;
        public int MainCyclCount { get { return _mainCyclCount; } }

        /// <summary>
        /// Расчет Tcc (Tabulator) - асимптотическая аппроксимация кривой ВТХ точками.
        /// </summary>
        /// <returns></returns>
        public Point[] Tabulator(ITCCCurve type)
        {
            _type = type;
            return Tabulator64();
           
        }

        /// <summary>
        /// Очистка всех полей кривой
        /// </summary>
        public void ClearFields()
        {
            _type = null;
            _countfT = 0;
            _mainCyclCount = 0;
        }
        /// <summary>
        /// Расчитать график 64 точками с указанной точностью
        /// </summary>
        /// <returns>график 64 точками</returns>
        private Point[] Tabulator64()
        {
            // Starting relative tolerance; it grows on each retry of the outer loop.
            float RELERR = 0.006f;

            // T_temp holds currents and I_temp holds times; together they form a stack of pending
            // segment ends, indexed by epos.
            double[] I_temp = new double[NPOINT];//вспомогательный массив I
            double[] T_temp = new double[NPOINT];//вспомогательный массив T
            // Accepted points, filled upward from index 0 by bpos.
            Point[] param = new Point[NPOINT];//выходной массив параметров

            //определяем начало и конец графика
            double begin = 0;
            double end = 0;
            double add_I = 0;
            double end_I = 0;

            bool BeginLessMinT = false;
            bool EndMoreMaxT = false;

            int cycl = 0;
            int bpos = 0;
            int epos = 0;

            // begin is the time at Imax and end the time at Ip, both read from the curve without
            // clamping.
            begin = _type.FunctionTcc_t(_type.Imax);//t1Max
            end = _type.FunctionTcc_t(_type.Ip);//t1Ip

            // The whole span is above Tmax, so both ends collapse to Tmax.
            if (begin > _type.Tmax)
            {
                begin = _type.Tmax;
                end = begin;
            }
            // The whole span is below Tmin, so both ends collapse to Tmin.
            if (end < _type.Tmin)
            {
                end = _type.Tmin;
                begin = end;
            }
            // Only the Imax end is below Tmin: it is clipped to Tmin at add_I, where the curve
            // reaches Tmin, and a flat tail out to Imax is added after subdivision.
            if (begin < _type.Tmin)
            {
                begin = _type.Tmin;
                add_I = _type.FunctionTcc_i(begin);
                BeginLessMinT = true;
            }
            // The Ip end is above Tmax: it is clipped to Tmax, and (end_I, Tmax) is fixed as a
            // second point, so subdivision starts from index 1.
            if (end > _type.Tmax)
            {
                end = _type.Tmax;
                end_I = _type.FunctionTcc_i(end);
                EndMoreMaxT = true;

                param[1].I = end_I;
                param[1].T = end;
            }
            param[0].I = _type.Ip;
            param[0].T = end;
            // The first pending end is (Imax or add_I, begin).
            T_temp[0] = BeginLessMinT ? add_I : _type.Imax;
            I_temp[0] = begin;


            while (true)
            {
                // Each retry restarts from the fixed leading points and overwrites the points
                // accepted in the previous pass.
                bpos = EndMoreMaxT ? 1 : 0;
                epos = 0;
                double pressure, pressure1, temperature, temperature1;

                do
                {
                    pressure = param[bpos].I;
                    pressure1 = T_temp[epos];
                    temperature = param[bpos].T;
                    temperature1 = I_temp[epos];
                    // The out arguments land in temperature and pressure, so afterwards
                    // temperature holds the split current and pressure its time. The tolerance is
                    // relative to that time: 0.006·0.5 + 0.003 = 0.006 at 0.5 s.
                    double abserr = GetPointTWithMaxError(_type, pressure, temperature, pressure1, temperature1, out temperature, out pressure);
                    // The split point is too far from the chord, so it is pushed and subdivision
                    // continues toward it.
                    if (abserr > RELERR * pressure + ABSERR)
                    {
                        epos++;
                        // A full stack or a full output ends the pass early, which forces a retry.
                        if (epos >= NPOINT)
                        {
                            break;
                        }
                        T_temp[epos] = temperature;
                        I_temp[epos] = pressure;
                    }
                    else
                    {
                        // Close enough: the stack top becomes the next accepted point and is
                        // popped.
                        bpos++;
                        if (bpos >= NPOINT)
                        {
                            break;
                        }
                        param[bpos].I = T_temp[epos];
                        param[bpos].T = I_temp[epos];
                        epos--;
                    }
                }
                while (epos >= 0);//если все точки считаем валидными и записали в массив - алгоритм заработал


                cycl++;
                // Points used are the accepted ones plus those still pending; with the stack
                // drained epos is -1, so aa = bpos + 1.
                int aa = bpos + 1 + epos + 1;
                if (aa <= NPOINT - 2)
                {
                    break;
                }
                else
                {
                    // The tolerance is multiplied by 1 + epos/64 + 0.2: about 1.184 for a drained
                    // pass (epos = -1), and about 1.356 for a pass that stopped with epos = 10.
                    double add = epos;
                    add /= NPOINT;
                    add = add + 1;
                    RELERR = (float)(RELERR * (add + RELADD));
                }
            }


            if (BeginLessMinT)
            {
                // Flat tail at Tmin from add_I out to Imax.
                param[++bpos].I = _type.Imax;
                param[bpos].T = begin;
            }
            //если кривая не расчиталась полностью
            for (int i = bpos + 1; i < NPOINT; i++)
            {
                // Unused slots repeat the last point, so the array always holds 64 entries.
                param[i].I = param[bpos].I;
                param[i].T = param[bpos].T;
            }
            // Only the retry count is recorded here; _countfT keeps accumulating across calls.
            _mainCyclCount = cycl;
            return param;
        }
      
        /// <summary>
        /// Основная функция расчета кривой: вычисляет координаты точки на кривой, где максимальная ошибка вписанного отрезка
        /// </summary>
        private double GetPointTWithMaxError(ITCCCurve type, double i1, double t1, double i3, double t3, out double i2, out double t2)
        {
            // se is the chord slope with its sign flipped, so t1 - se·(i2 - i1) is the chord's
            // time at i2.
            double se = (t1 - t3) / (i3 - i1);
            double d1 = type.Derivative_t(i1);
            if (d1 != 0)
            {
                double d3 = type.Derivative_t(i3);
                // d is the current where the tangents at i1 and i3 cross, solved from t1 + d1·(i -
                // i1) = t3 + d3·(i - i3).
                double d = (t3 - t1 + d1 * i1 - d3 * i3) / (d1 - d3);
        
                i2 = d;
                t2 = FunctionTcc_t(type, i2);
                // Returns the chord time minus the clamped curve time at that current.
                return t1 - se * (i2 - i1) - t2;
            }
            else
            {
                // A flat start reports zero error, so the caller accepts the segment without
                // splitting.
                i2 = i1;
                t2 = t1;
                return 0;
            }
        }
        // Вычисляем время на определенном токе
        public static double FunctionTcc_t(ITCCCurve type, double i)
        {
            _countfT++;
            double fti = 0;
            // At or below Ias the time is infinite before clamping.
            if (i > type.Ias)
            {
                fti = type.FunctionTcc_t(i);
		    }
            else
		    {
                fti = double.PositiveInfinity;
            }
            // The time is capped at Tmax, raised to Tmin, then capped by TmaxInv, which applies
            // last: with Tmin 0.01, Tmax 100 and TmaxInv 50, an infinite time becomes 50.
            fti = Math.Min(type.Tmax, fti);
            fti = Math.Max(type.Tmin, fti);
            fti = Math.Min(fti, type.TmaxInv);
	        return fti;		
        }
    }
}
