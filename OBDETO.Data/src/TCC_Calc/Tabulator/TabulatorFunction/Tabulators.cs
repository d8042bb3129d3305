/*
 * Builds a fixed-size table of (time, current) points for a time-current curve supplied through
 * ITCCCurve. Tabulator decodes option bits into the static Option flags, gets boundary points from
 * CalcRestrictionsTCC into _tex/_iex, and passes them to Tabulator64. Tabulator64 uses
 * CountSections and CountPointsForSection to find sections of falling time and their point
 * budgets, then steps time down geometrically inside each section, checking the error at the
 * midpoint of each chord, and repeats with wider tolerances while the table overflows. The static
 * FunctionTcc_i and FunctionTcc_t wrappers count calls and pick bisection or trimming from Option.
 * _r, _a and the counters persist between runs until ClearFields resets them.
 */
namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
    using System;
    using System.Collections.Generic;
    
    using OBDETO;
    using OBDETO.Data.TCC_Calc.Definition;
    using OBDETO.Data.TCC_Calc.Enum;
    using OBDETO.Data.TCC_Calc.Struct;
    using OBDETO.Data.TCC_Calc.Tabulator.Error;
    using Option = Definition.Option;
    
    /// <summary>
    /// Holds per-run state in instance fields and call counters in static fields, so counts add up
    /// across all instances.
    /// </summary>
    internal class Tabulators
    {
        /// <summary>
        /// Количество точек табулирования
        /// </summary>
        private const int Npoint = 64;

        /// <summary>
        /// Коэффициент коррекции границ
        /// </summary>
        private const double Delta = 0.75;

        /// <summary>
        /// Допуск
        /// </summary>
        private const double Zero_1 = 0.000001;

        /// <summary>
        /// Допуск
        /// </summary>
        private const double Zero_2 = 0.000002;

        /// <summary>
        /// Массив левых границ участков характеристики
        /// </summary>
        private double[] _masTMax;

        /// <summary>
        /// Массив правых границ участков характеристики
        /// </summary>
        private double[] _masTMin;

        /// <summary>
        /// Массив отношений Tmax/Tmin для каждого участка
        /// </summary>
        private double[] _masKT;

        /// <summary>
        /// Массив флагов обозначающих начало 
        /// нового участка табулирования
        /// </summary>
        private double[] _masFlag;

        /// <summary>
        /// Объявление 2 массива,для их использования
        /// при распараллеливании процесса вычисления 
        /// фунуций
        /// </summary>
        private List<double> _tex;

        /// <summary>
        /// Объявление 2 массива,для их использования
        /// при распараллеливании процесса вычисления 
        /// фунуций
        /// </summary>
        private List<double> _iex;

        /// <summary>
        /// Описатель типа производителя расчетов 
        /// время-токовых характеристик
        /// </summary>
        private ITCCCurve _type;

        /// <summary>
        /// Relative error tolerance for a chord. Tabulator64 multiplies it by cutk squared after
        /// each overflowing pass, and it stays widened until ClearFields.
        /// </summary>
        private double _r = 0.003;

        /// <summary>
        /// Absolute error tolerance for a chord. Tabulator64 widens it linearly by cutk after each
        /// overflowing pass.
        /// </summary>
        private double _a = 0.0046;

        /// <summary>
        /// Static count of FunctionTcc_i calls, shared by every instance and reset only by
        /// ClearFields.
        /// </summary>
        private static int _countfI;

        /// <summary>
        /// Static count of FunctionTcc_t calls. Bisection in FunctionDivisionInHalfTCCi also adds
        /// to it.
        /// </summary>
        private static int _countfT;

        /// <summary>
        /// Static count of passes of the outer loop in Tabulator64 in the last sectioned run.
        /// </summary>
        private static int _mainCyclCount;

        /// <summary>
        /// Gets the count FI.
        /// </summary>
        /// <value>The count FI.</value>
        public int CountFI
        {
            get
            {
                return _countfI;
            }
        }

        /// <summary>
        /// Gets the count FT.
        /// </summary>
        /// <value>The count FT.</value>
        public int CountFT
        {
            get
            {
                return _countfT;
            }
        }

        /// <summary>
        /// Gets the main cycl count.
        /// </summary>
        /// <value>The main cycl count.</value>
        public int MainCyclCount
        {
            get
            {
                return _mainCyclCount;
            }
        }

        /// <summary>
        /// Tabulators the specified option tabulator.
        /// </summary>
        /// <param name="optionTabulator">The option tabulator.</param>
        /// <param name="type">The type.</param>
        /// <returns>Point.</returns>
        public Point[] Tabulator(TabulatorOption optionTabulator, ITCCCurve type)
        {
            // Times the whole tabulation for the console report at the end.
            var stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            this._type = type;

            PointRestrictions intervalRestrictions = null;
            Point[] pointTabulator = null;

            // Bit 1 selects Trim, 2 Halving, 4 FastMath, 8 ModifError and 16 ModifRestrictions.
            // For example, a value of 3 turns on Trim and Halving only. Option is static, so these
            // settings also govern later FunctionTcc_i and FunctionTcc_t calls made from any
            // instance.
            Option.Trim = (((byte)optionTabulator) & 1) == 1;
            Option.Halving = (((byte)optionTabulator) & 2) == 2;
            Option.FastMath = (((byte)optionTabulator) & 4) == 4;
            Option.ModifRestrictions = (((byte)optionTabulator) & 16) == 16;

            Option.ModifError = (((byte)optionTabulator) & 8) == 8;

            // Must run after the flags are set: it branches on ModifRestrictions, and its curve
            // calls depend on Trim.
            intervalRestrictions = this.CalcRestrictionsTCC(Zero_1);

            this._tex = intervalRestrictions.T;
            this._iex = intervalRestrictions.I;
            // Returns null when fewer than two boundary points were found. Otherwise it returns an
            // array of exactly Npoint entries.
            pointTabulator = this.Tabulator64(Npoint);

            stopWatch.Stop();
            Console.WriteLine("***********************************************");
            Console.WriteLine(this._type.ToString());
            Console.WriteLine("Tabulation time: " + stopWatch.ElapsedMilliseconds + " ms");
            
            return pointTabulator;
        }

        /// <summary>
        /// Tabulators the64.
        /// </summary>
        /// <param name="countTabular">The count tabular.</param>
        /// <returns>Point.</returns>
        private Point[] Tabulator64(int countTabular)
        {
            // Point is assigned field by field through the array, so slots not written later keep
            // their default values.
            Point[] sectionTabulator = new Point[countTabular];
            var getPointError = new PointError();
            
            // Also allocates and fills the section arrays (_masTMax, _masTMin, _masKT, _masFlag)
            // that the sectioned branch reads.
            int countSect = this.CountSections();

            if (countSect == -1)
            {
                return null;
            }

            // With no sections, the boundary points are copied as they are, and the remaining
            // slots are padded.
            if (countSect == 0)
            {
                // In Trim mode the stored boundary currents are reused. Otherwise the current is
                // recomputed from each time.
                int countPointMain = this._tex.Count;
                for (int i = 0; i < countPointMain; i++)
                {
                    if (Option.Trim)
                    {
                        sectionTabulator[i].T = this._tex[i];                        
                        sectionTabulator[i].I = this._iex[i];
                    }
                    else
                    {
                        sectionTabulator[i].T = this._tex[i];                        
                        sectionTabulator[i].I = FunctionTcc_i(this._type, this._tex[i]);
                    }
                }
                // Padding repeats the last boundary point in Trim mode. Otherwise it uses the
                // smallest boundary time and its computed current.
                for (int i = countPointMain; i < countTabular; i++)
                {
                    double min = MathTabulator.MinElem(this._tex);
                    if (Option.Trim)
                    {
                        sectionTabulator[i].T = this._tex[countPointMain - 1];
                        sectionTabulator[i].I = this._iex[countPointMain - 1];
                    }
                    else
                    {
                        sectionTabulator[i].T = min;
                        sectionTabulator[i].I = FunctionTcc_i(this._type, min);
                    }
                }

                return sectionTabulator;               
            }
            else
            {
                // Number of extra points to place in each section. Each value is the exponent
                // divisor for that section's time step.
                double[] pointCut = this.CountPointsForSection(countSect, countTabular);
                int k = -1;
                // Reset here, so MainCyclCount reports only the passes of this call.
                _mainCyclCount = 0;

                // Starts above the limit so the first pass always runs. Each pass rebuilds the
                // whole table from the first slot.
                int jInitial = countTabular + 1;
                int countPointMass = this._tex.Count;
                while (jInitial >= countTabular)
                {
                    _mainCyclCount++;
                    k++;
                    // Slot index of the last written point. It keeps counting past countTabular,
                    // and the overflow amount drives tolerance widening.
                    jInitial = -1;

                    // Counts flagged points seen so far. The n-th flagged boundary point therefore
                    // maps to section n in _masTMax, _masTMin and _masKT.
                    int iCountOnSection = -1;
                    for (int i = 0; i < countPointMass; i++)
                    {
                        // Дополнительное вычисление
                        jInitial++;

                        // Writes are skipped once the table is full, but the pass still runs to
                        // the end so the total count is known.
                        if (jInitial < countTabular)
                        {
                            sectionTabulator[jInitial].I = this._iex[i];
                            sectionTabulator[jInitial].T = this._tex[i];
                        }

                        // Если есть новое начало участка necal = 1 
                        if (this._masFlag[i] == 1)
                        {
                            // A flagged point i starts a section running from its time down to the
                            // time of point i+1, which the outer loop writes next.
                            iCountOnSection++;


                            #region Расчет начальных параметров цикла

                            // Constant ratio that divides time at each step. Example: KT 100 and 4
                            // points give p = 100^(1/4) ≈ 3.162, so times 10, 3.162, 1 and so on
                            // cover the section in four steps. Under Halving the inputs are
                            // rounded to float.
                            double p = MathTabulator.Pow(
                                Option.Halving ? (float)this._masKT[iCountOnSection] : this._masKT[iCountOnSection],
                                Option.Halving ? (float)(1.0 / pointCut[iCountOnSection]) : 1.0 / pointCut[iCountOnSection]);

                            // tt1 is the start of the current chord, ttt3 its end and tt2 the
                            // point where the error is checked.
                            double tt1 = this._masTMax[iCountOnSection];

                            double tt2 = 0;

                            // Example: tt1 10 and p 3.162 give ttt3 3.162.
                            double ttt3 = tt1 / p;
                            double ii1 = 0;
                            double ii2 = 0;
                            double ii3 = 0;

                            // With ModifError, the check point is the curve sample that
                            // CalcPointError's alternative picks between the ends, capped at the
                            // curve's Tmax.
                            if (Option.ModifError)
                            {
                                ii1 = FunctionTcc_i(this._type, tt1);
                                ii3 = FunctionTcc_i(this._type, ttt3);
                                getPointError = this.ModifacationCalcPointError(true, tt1, ii1, ttt3, ii3, 50);
                                tt2 = getPointError.FuncPoint.T < this._type.Tmax ? getPointError.FuncPoint.T : this._type.Tmax;
                            }
                            else
                            {
                                // Geometric midpoint of the chord. With tt1 10 and p 3.162 this is
                                // 10 / 1.778 ≈ 5.623.
                                tt2 = tt1 / MathTabulator.Pow(p, 0.5);
                            }

                            // pm1 keeps the previous relative error so a repeated or growing error
                            // can be detected. It starts as NaN.
                            double pm1 = Option.Halving
                                             ?
                                                     (float)double.NaN
                                             :
                                                     double.NaN;
                            //Начальные значения флагов
                            int flagm1s = 0; // повтора результата(используется в методе Halving)
                            // flagm1s counts consecutive step enlargements, capped at 5 below.
                            int flags = 0; // нахождение экстремума(не обязательный флаг)

                            #endregion

                            // Each iteration tests one chord from tt1 to ttt3. The loop ends when
                            // an accepted chord ends exactly on the section's minimum time.
                            bool isFlag = true;
                            while (isFlag)
                            {
                                // Currents at both chord ends are recomputed every iteration
                                // because ttt3, and sometimes tt1, change at lb1.
                                ii1 = FunctionTcc_i(this._type, tt1);
                                ii2 = 0;
                                ii3 = FunctionTcc_i(this._type, ttt3);

                                double res;
                                double abs;
                                if (Option.ModifError)
                                {
                                    getPointError = this.ModifacationCalcPointError(false, tt1, ii1, ttt3, ii3, 50);
                                }
                                else
                                {
                                    getPointError = this.CalcPointError(tt1, ii1, tt2, ttt3, ii3);
                                }

                                res = getPointError.Res;
                                abs = getPointError.Abs;

                                // Both errors above tolerance means the step is too coarse. The
                                // ratio becomes its square root (3.162 becomes 1.778), nothing is
                                // recorded, and a shorter chord is tried from the same tt1.
                                if ((Math.Abs(res) > (Option.Halving ? (float)this._r : this._r))
                                    &&
                                    (Math.Abs(abs) > (Option.Halving ? (float)this._a : this._a)))
                                {
                                    p = MathTabulator.Pow(p, 0.5);
                                    flagm1s = 0;
                                    if (Option.Halving)
                                    {
                                        // Only under Halving, an unchanged relative error after
                                        // refining sets flags, which forces the next enlargement
                                        // check to accept a point.
                                        if (Math.Abs(res) == pm1)
                                        {
                                            flags = 1;
                                        }

                                        pm1 = (float)Math.Abs(res);
                                    }
                                    else
                                    {
                                        pm1 = Math.Abs(res);
                                    }

                                    goto lb1;
                                }

                                // Either error below 75% of tolerance means the step is wastefully
                                // fine. The step is enlarged, but only while the chord has not
                                // reached the section end and fewer than 5 enlargements have
                                // happened in a row.
                                if ((Math.Abs(res) < (Option.Halving ? (float)this._r * 0.75f : this._r * Delta)) || (Math.Abs(abs) < (Option.Halving ? (float)this._a * 0.75f : this._a * Delta)))
                                {
                                    if (ttt3 != this._masTMin[iCountOnSection]
                                        &&
                                        flagm1s < 5)
                                    {
                                        // After at least one enlargement, a relative error larger
                                        // than the previous one (or a forced flag) means the last
                                        // enlargement went too far.
                                        if ((flagm1s > 0) && (!double.IsNaN(res)))
                                        {
                                            if ((Math.Abs(res) > pm1) || (flags > 0))
                                            {
                                                // In that case the midpoint tt2 is stored as a table
                                                // point and becomes the new chord start, instead of
                                                // enlarging again.
                                                jInitial++;

                                                ii2 = getPointError.FuncPoint.I;
                                                if (jInitial < countTabular)
                                                {
                                                    sectionTabulator[jInitial].I = ii2;
                                                    sectionTabulator[jInitial].T = tt2;
                                                }

                                                // The res and abs values computed in this block are
                                                // not read before lb1 computes the next chord.
                                                ttt3 = tt2;
                                                ii3 = ii2;

                                                if (Option.ModifError)
                                                {
                                                    getPointError = this.ModifacationCalcPointError(false, tt1, ii1, ttt3, ii3, 50);
                                                }
                                                else
                                                {
                                                    tt2 = MathTabulator.Pow((tt1 * ttt3), 0.5);
                                                    getPointError = this.CalcPointError(tt1, ii1, tt2, ttt3, ii3);
                                                }

                                                if (Option.Halving)
                                                {
                                                    flags = 0;
                                                }

                                                res = getPointError.Res;
                                                abs = getPointError.Abs;

                                                pm1 = float.NaN;

                                                // tt1 becomes tt2 (through ttt3), so stepping
                                                // resumes from the stored midpoint with the current
                                                // p.
                                                tt1 = ttt3;

                                                goto lb1;
                                            }
                                        }

                                        // Raises the ratio to the power 1.5. For example, 1.778
                                        // becomes about 2.371, which lengthens the next chord.
                                        p = MathTabulator.Pow(p, 1.5);
                                        flagm1s++;
                                        goto lb1;
                                    }
                                }

                                // Reached when the errors lie between 75% and 100% of tolerance,
                                // or when enlarging is no longer allowed. The chord is accepted
                                // and the enlargement counters reset.
                                flagm1s = 0;
                                if (Option.Halving)
                                {
                                    flags = 0;
                                }
                                tt1 = ttt3;
                                // Exact equality works because ttt3 is set directly from _masTMin
                                // when it is clamped at lb1.
                                if (tt1 == this._masTMin[iCountOnSection])
                                {
                                    isFlag = false;
                                }
                                else
                                {
                                    // The section's minimum is not stored here, because the outer
                                    // loop writes it as boundary point i+1.
                                    jInitial++;
                                    if (jInitial < countTabular)
                                    {
                                        sectionTabulator[jInitial].I = ii3;
                                        sectionTabulator[jInitial].T = ttt3;
                                    }
                                }

                            // Computes the next chord end from tt1 and the possibly changed ratio
                            // p.
                            lb1:
                                ttt3 = tt1 / p;

                                // Clamps a chord that would pass the section end. Example: tt1 2,
                                // Tmin 1 and p 3.162 give 0.632, so ttt3 becomes 1 and tt2 becomes
                                // √2 ≈ 1.414.
                                if ((tt1 > this._masTMin[iCountOnSection]) && (ttt3 < this._masTMin[iCountOnSection]))
                                {
                                    ttt3 = this._masTMin[iCountOnSection];

                                    if (Option.ModifError)
                                    {
                                        getPointError = this.ModifacationCalcPointError(true, tt1, ii1, ttt3, ii3, 50);
                                        tt2 = getPointError.FuncPoint.T < this._type.Tmax ? getPointError.FuncPoint.T : this._type.Tmax;
                                    }
                                    else
                                    {
                                        tt2 = MathTabulator.Pow((tt1 * this._masTMin[iCountOnSection]), 0.5);
                                    }
                                }
                                else
                                {
                                    if (Option.ModifError)
                                    {
                                        getPointError = this.ModifacationCalcPointError(false, tt1, ii1, ttt3, ii3, 50);
                                        tt2 = getPointError.FuncPoint.T < this._type.Tmax ? getPointError.FuncPoint.T : this._type.Tmax;
                                    }
                                    else
                                    {
                                        // Midpoint in log-time, as at the start of the section.
                                        tt2 = tt1 / MathTabulator.Pow(p, 0.5);
                                    }
                                }
                            }
                        }
                    }

                    // After a pass that overflowed, the tolerances are widened by the overshoot
                    // ratio, and the while loop rebuilds the table from scratch with them.
                    if (jInitial >= countTabular)
                    {
                        // cutk is overshoot points over added points. Example: 10 original points,
                        // 64 slots and a pass reaching jInitial 82 give cutk = 73/54 ≈ 1.35, so _r
                        // is multiplied by about 1.83 and _a by about 1.35.
                        var cutk = Option.Halving ? (float)((double)(jInitial + 1 - countPointMass) / (countTabular - countPointMass)) : (double)(jInitial + 1 - countPointMass) / (countTabular - countPointMass);
                        if (Option.Halving)
                        {
                            this._r = (float)this._r * MathTabulator.Pow((float)cutk, 2f);
                            this._a = (float)this._a * (float)cutk;
                        }
                        else
                        {
                            this._r = this._r * MathTabulator.Pow(cutk, 2);
                            this._a = this._a * cutk;
                        }
                    }
                }

                // A pass that fits leaves trailing slots, which are filled with copies of the last
                // written point so every slot holds a point.
                if (jInitial < countTabular)
                {
                    for (int i = jInitial + 1; i < countTabular; i++)
                    {
                        sectionTabulator[i].I = sectionTabulator[jInitial].I;
                        sectionTabulator[i].T = sectionTabulator[jInitial].T;
                    }
                }

                return sectionTabulator;
            }
        }

        /// <summary>
        /// Подсчитывает количество секций кривой переключения(кол-во разрывов).
        /// </summary>
        /// <returns>Количество разрывов.</returns>
        private int CountSections()
        {
            // A section is a neighbouring pair of boundary points where time falls by more than
            // Zero_2 and current, computed from those times, rises by more than Zero_2.
            int countSect = 0;

            int mainCount = this._tex.Count;
            // Returns -1 for fewer than two points, and Tabulator64 then returns null.
            if (mainCount < 2)
            {
                return -1;
            }

            // Sized to the point count, since there can be at most one section per neighbouring
            // pair.
            this._masTMax = new double[mainCount];
            this._masTMin = new double[mainCount];
            this._masKT = new double[mainCount];
            this._masFlag = new double[mainCount];

            for (int i = 0; i < mainCount - 1; i++)
            {
                // Under Halving the tolerance is rounded to float before the comparison.
                if (this._tex[i + 1] + (Option.Halving ? (float)Zero_2 : Zero_2) < this._tex[i])
                {
                    // The currents come from FunctionTcc_i, so under Halving this comparison uses
                    // the bisection result.
                    if (FunctionTcc_i(this._type, this._tex[i + 1]) - (Option.Halving ? (float)Zero_2 : Zero_2) > FunctionTcc_i(this._type, this._tex[i]))
                    {
                        this._masTMax[countSect] = this._tex[i];
                        this._masTMin[countSect] = this._tex[i + 1];
                        // Example: a section from time 10 to 0.1 gives KT 100. Tabulator64 takes a
                        // root of KT as its time step.
                        this._masKT[countSect] = this._masTMax[countSect] / this._masTMin[countSect];
                        // The flag is stored at the boundary index of the pair's first point,
                        // while the section data use the section index.
                        this._masFlag[i] = 1;

                        countSect++;
                    }
                }
            }

            return countSect;
        }

        /// <summary>
        /// Расчитывает количество точек для каждой секции
        /// </summary>
        /// <param name="countSections">The count sections.</param>
        /// <param name="countTabular">The count tabular.</param>
        /// <returns>доапнителььная точка</returns>
        private double[] CountPointsForSection(int countSections, int countTabular)
        {
            // Points the table already holds before any section gets extra points.
            int countOriginalPoint = this._tex.Count;

            // количество дополнительных точек таблицирования
            double countAddPoint = countTabular - countOriginalPoint;

            // выделение памяти для количества точек разбиения на секции
            double[] pointCut = new double[countSections];

            // Example: 64 slots and 4 boundary points leave 60 extra points, and a single section
            // gets all 60.
            if (countSections == 1)
            {
                pointCut[0] = countAddPoint;
            }
            else
            {
                for (int i = 0; i < countSections; i++)
                {
                    if (i < countSections - 1)
                    {
                        // Each section except the last takes a rounded share proportional to its
                        // KT, divided by the MathTabulator.SunElem result. The share is removed
                        // from what remains.
                        pointCut[i] = Math.Round(countAddPoint * this._masKT[i] / MathTabulator.SunElem(i, this._masKT));
                        countAddPoint -= pointCut[i];
                    }
                    else
                    {
                        // The last section takes whatever is left, so the shares add up exactly to
                        // the extra point count.
                        pointCut[i] = countAddPoint;
                    }
                }
            }

            return pointCut;
        }

        /// <summary>
        /// Вычисление граничных точек для ВТЗ
        /// </summary>
        /// <param name="zero">The zero.</param>
        /// <returns>Массив пар [T,I]</returns>
        private PointRestrictions CalcRestrictionsTCC(double zero)
        {
            // Collects boundary points as (time, current) pairs and sorts them before returning.
            var foo = new PointRestrictions();
            double i_cur, i_old;

            // Adds the point at the maximum current with its computed time.
            if (this._type.Imax <= this._type.Imax)
            {
                foo.AddPoints(
                    FunctionTcc_t(this._type, this._type.Imax),
                    this._type.Imax);
            }
            else
            {
                i_old = FunctionTcc_t(this._type, this._type.Imax);
                foo.AddPoints(i_old, this._type.Imax);
                foo.AddPoints(i_old - zero, this._type.Imax);
            }

            // Without ModifRestrictions, only the pickup current Ip is added as a second boundary.
            if (!Option.ModifRestrictions)
            {
                i_old = FunctionTcc_t(this._type, this._type.Ip);
                // If the time at Ip exceeds Tmax, the point is capped at Tmax. A second point just
                // below Tmax, with its computed current, is also added.
                if (this._type.Tmax >= i_old)
                {
                    foo.AddPoints(i_old, this._type.Ip);
                }
                else
                {
                    foo.AddPoints(this._type.Tmax, this._type.Ip);
                    foo.AddPoints(this._type.Tmax - zero, FunctionTcc_i(this._type, this._type.Tmax - zero));
                }

                foo.Sort();
                return foo;
            }

            // With ModifRestrictions, current is stepped up from Ip, using the step from
            // DescriptionSetting(0), until the time drops below Tmax or the current reaches Imax.
            i_cur = this._type.Ip;
            // Pickup at or below Ias adds a flat Tmax segment from Ip to the last current whose
            // time was not yet below Tmax.
            if (this._type.Ip <= this._type.Ias)
            {
                foo.AddPoints(this._type.Tmax, this._type.Ip);
                
                do
                {
                    i_cur += this._type.DescriptionSetting(0).Step;
                    i_old = FunctionTcc_t(this._type, i_cur);
                } 
                // The do-while tests at least one step. Example: Ip 1 and step 0.1 try 1.1, 1.2,
                // 1.3; if 1.3 is the first time below Tmax, the loop stops there.
                while (!(i_old < this._type.Tmax)
                       
                       &&
                       
                       !(i_cur >= this._type.Imax));

                // Steps back one step, to 1.2 in that example, so the added point keeps its time
                // at Tmax.
                i_cur -= this._type.DescriptionSetting(0).Step;
                foo.AddPoints(this._type.Tmax, i_cur);
            }
            else
            {

                do
                {
                    i_cur += this._type.DescriptionSetting(0).Step;
                    i_old = FunctionTcc_t(this._type, i_cur);
                } 
                while (!(i_old < this._type.Tmax) 
                       &&
                       
                       !(i_cur >= this._type.Imax));

                // Adds the crossing current with its own time, or at Tmax if the loop stopped at
                // Imax without crossing.
                if (i_old < this._type.Tmax)
                {
                    foo.AddPoints(i_old, i_cur);
                }
                else
                {
                    foo.AddPoints(this._type.Tmax, i_cur);
                }
            }

            foo.Sort();
            return foo;
        }

        /// <summary>
        /// Деление методом половинного деления
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="t">The t.</param>
        /// <returns>Попадание во временной интервал.</returns>
        private static double FunctionDivisionInHalfTCCi(ITCCCurve type, double t)
        {
            // Inverts time-to-current by bisection on [Ip, Imax], assuming time falls as current
            // rises. Accepts a current whose time is at or up to 0.08% above the target.
            float otn = 0.0008f;
            // Same sentinel value that TrimFunctionTcc_t returns for currents below Ip.
            double big = 3.4028234663852886E+38D;

            double l = type.Ip;
            double r = type.Imax;

            double ii = (l + r) / 2;
            double ti = FunctionTcc_t(type, ii);

            double foo = -big;
            // foo starts negative to force at least one iteration. The search also stops once the
            // interval is narrower than Zero_1.
            while (((foo > otn) || (foo < 0))
                   &&
                   r > l + Zero_1)
            {
                ii = (l + r) / 2;
                ti = FunctionTcc_t(type, ii);

                // Relative deviation of the trial time. Example: target 1 and trial 1.0005 give
                // 0.0005, which is within otn, so the search stops.
                foo = (ti - t) / t;
                // A sentinel time means the trial current is below pickup, so the left bound moves
                // up.
                if (ti == big)
                {
                    l = ii;
                }
                else
                {
                    if (ti == -big)
                    {
                        r = ii;
                    }

                    // A trial time above the target means the current is too small, so the left
                    // bound moves up. Otherwise the right bound moves down.
                    if (ti > t)
                    {
                        l = ii;
                    }
                    else
                    {
                        r = ii;
                    }
                }
            }

            // If no accepted current was found, the result is Ip when the last trial is within 0.1
            // of it, and the sentinel otherwise. An exit with a negative deviation returns the
            // last trial.
            if (foo > otn)
            {
                if (Math.Abs(ii - type.Ip) < 0.1)
                {
                    return type.Ip;
                }
                else
                {
                    return big;
                }
            }
            else
            {
                return ii;
            }
        }

        /// <summary>
        /// Находит значение тока в зависимости от времени
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="t">The t.</param>
        /// <returns></returns>
        public static double FunctionTcc_i(ITCCCurve type, double t)
        {
            // Under Halving, the curve's own inverse is replaced by bisection over FunctionTcc_t,
            // which also counts and applies Trim.
            _countfI++;
            if (Option.Halving)
            {
                return FunctionDivisionInHalfTCCi(type, t);
            }
            else
            {
                return type.FunctionTcc_i(t);
            }
        }

        /// <summary>
        /// Находит значение времени в зависимости от тока
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="i">The i.</param>
        /// <returns></returns>
        public static double FunctionTcc_t(ITCCCurve type, double i)
        {
            // Under Trim, the curve time is clamped by TrimFunctionTcc_t.
            _countfT++;
            if (Option.Trim)
            {             
                return TrimFunctionTcc_t(type, i);
            }
            else
            {
                return type.FunctionTcc_t(i);
            }
        }

        /// <summary>
        /// Trims the function TCC_t.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="i">The i.</param>
        /// <returns></returns>
        private static double TrimFunctionTcc_t(ITCCCurve type, double i)
        {
            double t_res = 0;

            // Currents from Ip through Ias give Tmax. Currents below Ip give the sentinel.
            if (i == type.Ias)
            {
                t_res = type.Tmax;
            }
            else
            {
                // Above Ias the curve time is clamped into [Tmin, Tmax], and then TmaxInv is
                // applied last as an upper bound.
                if (i >= type.Ip)
                {
                    if (i <= type.Ias)
                    {
                        t_res = type.Tmax;
                    }
                    else
                    {
                        t_res = type.FunctionTcc_t(i);
                        t_res = Math.Min(type.Tmax, t_res);
                        t_res = Math.Max(type.Tmin, t_res);

                        t_res = Math.Min(t_res, type.TmaxInv);
                    }
                }
                else
                {
                    if (i < type.Ip)
                    {
                        t_res = 3.4028234663852886E+38;
                    }
                }
            }

            return t_res;
        }

        /// <summary>
        /// Расчет модифицированного PointError
        /// </summary>
        /// <param name="isT2">if set to <c>true</c> [bool isT2].</param>
        /// <param name="t1">The t1.</param>
        /// <param name="i1">The i1.</param>
        /// <param name="t3">The t3.</param>
        /// <param name="i3">The i3.</param>
        /// <param name="countBreaks">The count breaks.</param>
        /// <returns>Абсолютные и относительные ошибки точек.</returns>
        private PointError ModifacationCalcPointError(bool isT2, double t1, double i1, double t3, double i3, int countBreaks)
        {
            double zI = 0;
            double zT = 0;
            double deI;
            double deT;
            // Slope of the chord from (i1, t1) to (i3, t3), as time lost per unit of current.
            double fT = (t1 - t3) / (i3 - i1);

            var ret = new PointError();
            // Samples countBreaks points of the curve between the two currents with
            // TabulatorErrors.LogSpace.
            Point[] foo = TabulatorErrors.LogSpace(this._type, i1, i3, countBreaks);

            // Looks for the first interior sample where the slope on its left exceeds the chord
            // slope and the slope on its right is below it, that is, where the curve runs parallel
            // to the chord.
            for (int i = 1; i < foo.Length - 1; i++)
            {
                zI = foo[i].I;
                zT = foo[i].T;

                deI = (foo[i - 1].T - foo[i].T) / (foo[i].I - foo[i - 1].I);
                deT = (foo[i].T - foo[i + 1].T) / (foo[i + 1].I - foo[i].I);
                // With isT2 true, only that sample is needed, because Tabulator64 uses its time as
                // the check point tt2.
                if (deI > fT)
                {
                    if (deT < fT)
                    {
                        ret.FuncPoint = foo[i];
                        if (isT2)
                        {
                            return ret;
                        }

                        // Chord time at the sample's current. The gap between the sample time and
                        // this value gives the relative (Res) and absolute (Abs) errors.
                        double t0 = t1 - ((zI - i1) * (t1 - t3)) / (i3 - i1);

                        if (Option.Halving)
                        {
                            ret.Res = (float)((zT - t0) / zT);
                            ret.Abs = (float)(zT - t0);
                        }
                        else
                        {
                            ret.Res = (zT - t0) / zT;
                            ret.Abs = zT - t0;
                        }

                        return ret;
                    }
                }
            }

            // If no sample qualifies, the last examined sample is returned with errors equal to
            // the current tolerances. Tabulator64's strict tests then neither refine nor enlarge,
            // so the chord is accepted.
            return new PointError(new Point(zT, zI), this._r, this._a);
        }

        /// <summary>
        /// Стандартный расчет PointError
        /// </summary>
        /// <param name="t1">The t1.</param>
        /// <param name="i1">The i1.</param>
        /// <param name="t2">The t2.</param>
        /// <param name="t3">The t3.</param>
        /// <param name="i3">The i3.</param>
        /// <returns>Абсолютная и относительная ошибки точки.</returns>
        private PointError CalcPointError(double t1, double i1, double t2, double t3, double i3)
        {
            double i1_2 = 0, ires2 = 0, ires = 0;
            double resI = 0, absI = 0;

            // Current on the chord at time t2. Example: (10, 2) to (1, 5) with t2 3.162 gives 2 +
            // (3 / −9) × (−6.838) ≈ 4.279.
            i1_2 = i1 + (((i3 - i1) / (t3 - t1)) * (t2 - t1));
            // Curve time at the interpolated current. Its difference from t2 gives the relative
            // and absolute errors.
            ires2 = FunctionTcc_t(this._type, i1_2);

            if (Option.Halving)
            {
                ires = (float)((t2 - ires2) / ires2);
                ires2 = (float)(t2 - ires2);
            }
            else
            {
                ires = (t2 - ires2) / ires2;
                ires2 = t2 - ires2;
            }

            resI = ires;

            absI = ires2;

            // The returned point carries the curve current at t2, which Tabulator64 stores when it
            // records a midpoint.
            return new PointError(new Point(t2, FunctionTcc_i(this._type, t2)), resI, absI);
        }

        /// <summary>
        /// Clears the fields.
        /// </summary>
        public void ClearFields()
        {
            // Restores the starting tolerances that Tabulator64 widens, and clears all arrays and
            // the static counters so the next run starts fresh.
            this._r = 0.0030;
            this._a = 0.0046;

            this._masTMax = null;
            this._masTMin = null;
            this._masKT = null;
            this._masFlag = null;

            this._tex = null;
            this._iex = null;

            _countfI = 0;
            _countfT = 0;
            _mainCyclCount = 0;
        }
    }
}
