using System;
using System.Collections.Generic;
using System.Linq;
//
using OBDETO.Data.TCC_Calc.Definition;
using OBDETO.Data.TCC_Calc.Tabulator.Error;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Enum;

namespace OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction
{
    /// <summary>
    /// Modification notes:
    /// Optimization of the number of nodes of the interpolation.
    /// In addition to the current approximation of the parameter error is taken into account 
    /// the relative and absolute deviation of the result.
    /// </summary>
    internal class TabulatorsStandatModif
    {
        /// <summary>
        /// Amount of tabulate value.
        /// </summary>
        private const int Npoint = 64;
        /// <summary>
        /// Errors under 0.85 times the bound count as comfortably inside it, which allows the step
        /// to widen.
        /// </summary>
        private const double Delta_rel = 0.85d;
        private const double Delta_abs = 0.85d;
        /// <summary>
        /// Zero_2 is the tolerance for time and current differences when detecting falling
        /// sections.
        /// </summary>
        private const double Zero_1 = 0.000001d;
        private const double Zero_2 = 0.000002d;
        /// <summary>
        /// Maximum value of the time sections range.
        /// Section max borders array.
        /// </summary>
        private double[] _masTMax;
        /// <summary>
        /// Minimum value of the time sections range.
        /// Section min borders array.
        /// </summary>
        private double[] _masTMin;
        /// <summary>
        /// Relative ranges array.
        /// </summary>
        private double[] _masKT;
        /// <summary>
        /// Array of identifiers sections.
        /// </summary>
        private double[] _masFlag;
        /// <summary>
        /// Value of dynamic time array.
        /// </summary>
        private List<double> _tex;
        /// <summary>
        /// Value of dynamic current array.
        /// </summary>
        private List<double> _iex;
        /// <summary>
        /// Number result of count action. 
        /// Debugging parameter.
        /// </summary>
        private int _countCycle;
        /// <summary>
        /// Number of points computed in the first cycle.
        /// </summary>
        private int _countFirst;

        public int CountCycle
        {
            get { return _countCycle; }
            set { _countCycle = value; }
        }


        public int CountFirst
        {
            get { return _countFirst; }
            set { _countFirst = value; }
        }
        private ITCCCurve _type;

        /// <summary>
        /// Main function data conversion in Tcc.
        /// </summary>
        /// <param name="optionTabulator">Option function.</param>
        /// <param name="type">Equation type Tcc.</param>
        /// <returns>Converted data.</returns>
        public Point[] Tabulator(TabulatorOption optionTabulator, ITCCCurve type)
        {
            _type = type;
            PointRestrictions restriction = null;
            Point[] res = null;
            // The option flags are kept in shared static state. Every later calculation in this
            // class reads them, so they must be set before CalcRestrictionsTCC runs.
            Option.Trim = ((Byte)optionTabulator & (Byte)TabulatorOption.Trim) == (Byte)TabulatorOption.Trim;
            Option.Halving = ((Byte)optionTabulator & (Byte)TabulatorOption.Halving) == (Byte)TabulatorOption.Halving;
            Option.FastMath = ((Byte)optionTabulator & (Byte)TabulatorOption.FastMath) == (Byte)TabulatorOption.FastMath;
            Option.ModifRestrictions = ((Byte)optionTabulator & (Byte)TabulatorOption.ModifCalcRestrictions) == (Byte)TabulatorOption.ModifCalcRestrictions;
            Option.ModifError = ((Byte)optionTabulator & (Byte)TabulatorOption.ModifErrorCalc) == (Byte)TabulatorOption.ModifErrorCalc;
            restriction = CalcRestrictionsTCC();        //Calculate points ranges tabulation.
            _tex = restriction.T;                        //Specify local variable of the value T.
            _iex = restriction.I;                        //Specify local variable of the value I.
            res = Tabulator64(Npoint);                        //Count function tabulate given amount of data.
            return res;
        }
        /// <summary>
        /// Calculate function of data conversion for given amount of data.
        /// </summary>
        /// <param name="countTabular">Amount of tabulate value.</param>
        /// <returns>Converted data.</returns>
        private Point[] Tabulator64(int countTabular)
        {
            Point[] functionPoint = new Point[countTabular];
            PointError point = new PointError();
            int cHalving = 0;
            int countSections = CountSections();                //Number of monotone decreasing sections.
            if (countSections == -1) return null;                //Failure determined points

            #region No second TMin section.
            // No falling section was found, so the table is just the restriction points. Any
            // remaining rows repeat the last point, or with Trim off, the point at the minimum
            // time. This branch assumes there are at most countTabular restriction points.
            if (countSections == 0)                                    //Only one section. Monotonously decreasing.
            {
                int hwmTPoint = _tex.Count;                            //Count restrictions points.
                int index;
                for (index = 0; index < hwmTPoint; index++)        //All restriction points.
                {
                    if (Option.Trim)                            //Boundary.
                    {
                        functionPoint[index].T = _tex[index];    //Specify T point from restrictions.
                        functionPoint[index].I = _iex[index];    //Specify I point from restrictions.
                    }
                    else                                        //Trim-off.
                    {
                        functionPoint[index].T = _tex[index];    //Limit minimum time.
                        functionPoint[index].I = _type.FunctionTcc_i(_tex[index]);//Count AMP for Minimum breaking time.
                    }
                }
                //How not all points will be filled restrictions for the last point of the limits.
                for (int ii = hwmTPoint; ii < countTabular; ii++)    //Write remaining points.
                {
                    if (Option.Trim)                            //Boundary.
                    {
                        functionPoint[ii].T = _tex[hwmTPoint - 1];                 //Specify T point from restrictions.
                        functionPoint[ii].I = _iex[hwmTPoint - 1];                 //Specify I point from restrictions.
                    }
                    else                                        //Trim-off.
                    {
                        functionPoint[ii].T = MathTabulator.MinElem(_tex); //Limit minimum time.
                        functionPoint[ii].I = _type.FunctionTcc_i(MathTabulator.MinElem(_tex));//Count AMP for Minimum breaking time.
                    }

                }
                return functionPoint;
            }
            #endregion //No second TMin section.

            double[] countPoint = CountPointsForSection(countSections, countTabular);    //Count points for given section.
            int count = countTabular + 1;                                          //Initial value to start cycle.

            #region While > than array length.
            // Each pass tabulates the whole curve again from the restriction points. If a pass
            // produced countTabular or more rows, the loop runs again with looser _r and _a. So
            // the loop ends only once a pass fits the table with at least one row to spare, which
            // means the last row is never a point placed by this pass.
            while (count >= countTabular)
            {
                CountCycle++;
                #region Local area over the constant.
                count = -1;
                int k = -1;
                double rimp;
                int hwmPoint = _tex.Count;
                for (int ii = 0; ii < hwmPoint; ii++)
                {
                    count++;                                                 //Countcycle for section.
                    // count can run past the table during an over-budget pass. Rows beyond
                    // countTabular are only counted, not written, so that rimp can measure the
                    // overshoot.
                    if (count < countTabular)
                    {
                        functionPoint[count].I = _iex[ii];                 //Write restriction point.
                        functionPoint[count].T = _tex[ii];                 //Write restriction point.
                    }
                    #endregion //Local area over the constant.  
                    if (_masFlag[ii] == 1)                                   //Treatment section (second TMin section).
                    {
                        #region Coefficients tabular.
                        k++;                                                 //Count current section.
                        #region Counting one value for all computer mathematics.
                        double ktIt;
                        // ktIt starts as the section's time ratio Tmax/Tmin spread evenly over its
                        // share of points. Example: a ratio of 100 over 10 points gives
                        // 100^(1/10), about 1.585, as the first step ratio between neighbouring
                        // times.
                        ktIt = MathTabulator.Pow(Option.Halving ? (float)_masKT[k] : _masKT[k], Option.Halving ? (float)(1.0d / countPoint[k]) : 1.0d / countPoint[k]);
                        #endregion //Counting one value for all computer mathematics.
                        double t1 = _masTMax[k];                            //Section max border.
                        double t2 = 0d;                                    //Middle of section.
                        double t3 = t1 / ktIt;                              //Section min border.
                        double i1 = 0d;                                    //Current on section max border.
                        double i3 = 0d;                                    //Current on section min border.
                        double i2 = 0d;
                        #endregion //Coefficients tabular.

                        #region Modifications enhances the choice of the second point for the calculation.
                        if (Option.ModifError)
                        {
                            i1 = _type.FunctionTcc_i(t1);               //Current on section max border.                            
                            i3 = _type.FunctionTcc_i(t3);               //Current on section min border.
                            point = ModifacationCalcPointError(true, t1, i1, t3, i3, 50);
                            t2 = point.FuncPoint.T < _type.Tmax ? point.FuncPoint.T : _type.Tmax;
                        }
                        else
                        {
                            t2 = t1 / MathTabulator.Pow(ktIt, 0.5d);            //Counting point of middle section.
                        }
                        #endregion //Modifications enhances the choice of the second point for the calculation.

                        #region Variable setting.
                        double oldError;
                        oldError = oldError = double.NaN;
                        cHalving = 0;
                        int judge = 0;
                        int middleFunctionPointHasNotOverflowed = 1;
                        #endregion

                        while (middleFunctionPointHasNotOverflowed == 1)
                        {

                            i1 = _type.FunctionTcc_i(t1);           //Current on section max border.
                            i2 = 0d;
                            i3 = _type.FunctionTcc_i(t3);           //Current on section min border.

                            double res = 0d;                        //Result error.
                            double abs = 0d;                        //Absolute error.
                            bool skipLastPoint = false;             //Go straight to the next point.
                            #region Decide estimated error.
                            if (Option.ModifError)
                            {
                                point = ModifacationCalcPointError(false, t1, i1, t3, i3, 50);
                            }
                            else
                            {
                                point = CalcPointError(t1, i1, t2, t3, i3);
                            }
                            #endregion //Decide estimated error.
                            res = point.Res;
                            abs = point.Abs;

                            #region sec, abs < 0.003ms
                            // Here the interval is too wide: both the relative and the absolute
                            // error exceed their bounds. The interval ratio is then square-rooted,
                            // which halves the step on a log-time scale, and the same t1 is tried
                            // again. Once ktIt has shrunk to exactly 1, it can no longer shrink,
                            // and the point is accepted.
                            if (Math.Abs(res) > (Option.Halving ? (float)_r : _r))                //If error results on the border falls above 0.003.
                            {
                                if (Math.Abs(abs) > (Option.Halving ? (float)_a : _a)  //If absolute error falls above 0.003.
                                    && ktIt != 1)                        //If section interval can still be reduced.
                                {
                                    ktIt = MathTabulator.Pow(ktIt, 0.5d);//Correction interval section.             
                                    judge = 0;
                                    if (Option.Halving)
                                    {
                                        // An error exactly equal to the previous one means halving
                                        // no longer changes the result. cHalving marks this, so
                                        // the next widening step commits its middle point instead
                                        // of looping.
                                        if (Math.Abs(res) == oldError)
                                        {
                                            cHalving = 1;
                                        }
                                        oldError = Math.Abs((float)res);
                                        skipLastPoint = true;//skip to the next point.
                                    }
                                    else
                                    {
                                        oldError = Math.Abs(res);
                                        skipLastPoint = true;//skip to the next point.
                                    }
                                }
                            }
                            #endregion //sec, abs < 0.003ms
                            #region
                            // The error is well inside the bounds, under 0.85 times the limit. The
                            // interval ratio is raised to 1.5 to widen the step, at most 5 times
                            // in a row (judge). This stops once t3 has reached the section's
                            // minimum border.
                            if (!skipLastPoint &&
                                ((Math.Abs(res) < (Option.Halving ? (float)_r * (float)Delta_rel : _r * Delta_rel)) || //If error results
                                 ( Math.Abs(abs) < (Option.Halving ? (float)_a * (float)Delta_abs : _a * Delta_abs))))  //absolute error in lowering the reference falls below 0.00255
                            {

                                if (t3 != _masTMin[k] &&         //Not to be inferior to the low border section.
                                    judge < 5)          //Condition limit to start cycle.
                                {
                                    // The widened step has made the error worse than the previous
                                    // try, or Halving found the error unchanged from the last try.
                                    // The middle point t2 is then fixed as a table point and
                                    // becomes the new t1. This keeps the last good node before the
                                    // step grows too far.
                                    if (judge > 0 && !double.IsNaN(res))
                                    {
                                        if (Math.Abs(res) > oldError || cHalving > 0)
                                        {
                                            count++;                                    //Point number countcycle for section.   
                                            i2 = point.FuncPoint.I;                     //Write point Imax.
                                            if (count < countTabular)
                                            {
                                                functionPoint[count].I = i2;                 //Write restriction point.
                                                functionPoint[count].T = t2;                 //Write restriction point.
                                            }
                                            t3 = t2;                                    //Write low border point on min t.                                        
                                            i3 = i2;

                                            if (Option.ModifError)
                                            {                                                                                
                                                point = ModifacationCalcPointError(false, t1, i1, t3, i3, 50);
                                            }
                                            else
                                            {
                                                //Count point error.
                                                t2 = MathTabulator.Pow(t1 * t3, 0.5d);     //Count middle between low and low AMP on logarithmic scale.
                                                point = CalcPointError(t1, i1, t2, t3, i3);
                                            }
                                            if (Option.Halving)
                                            {
                                                cHalving = 0;
                                            }
                                            res = point.Res;
                                            abs = point.Abs;
                                            oldError = double.NaN;
                                            t1 = t3;
                                            skipLastPoint = true;
                                        }
                                    }
                                    if (!skipLastPoint)
                                    {
                                        ktIt = MathTabulator.Pow(ktIt, 1.5d);            //Change interval section while error results.
                                        judge++;
                                    }
                                    skipLastPoint = true;//skip to the next point.
                                }
                            }
                            #endregion

                            #region LastPointIsComputed
                            if (!skipLastPoint)
                            {
                                judge = 0;           //To zero judge element.                            
                                if (Option.Halving)
                                {
                                    cHalving = 0;
                                }
                                t1 = t3;             //Write new AMP max (low section).
                                // The section is finished only when t1 lands exactly on the
                                // clamped minimum border. For that reason t3 must be assigned
                                // _masTMin[k] itself and not a value computed to be equal to it.
                                if (t1 == _masTMin[k])//Last point.
                                {
                                    middleFunctionPointHasNotOverflowed = 0; //Stop operator BREAK
                                }
                                else
                                {
                                    count++;                                 //Point number countcycle for section.
                                    if (count < countTabular)
                                    {
                                        functionPoint[count].I = i3;         //Write point low border.
                                        functionPoint[count].T = t3;         //Write point low border.
                                    }
                                }
                            }
                            #endregion //LastPointIsComputed

                            #region NextPointIsComputed
                            t3 = t1 / ktIt;                           //Count point low border.
                            // t3 is clamped so a step never passes the section's minimum time.
                            // When t3 equals _masTMin[k] exactly, the exact comparison at the
                            // "Last point" check ends the section's loop.
                            if (t1 > _masTMin[k] && t3 < _masTMin[k])   //Not to be inferior to the low border section.
                            {
                                t3 = _masTMin[k];                       //If so, may be count Tmax for this section.
                                if (Option.ModifError)
                                {
                                    point = ModifacationCalcPointError(true, t1, i1, t3, i3, 50);

                                    t2 = point.FuncPoint.T < _type.Tmax ? point.FuncPoint.T : _type.Tmax;
                                }
                                else
                                {
                                    t2 = MathTabulator.Pow(t1 * _masTMin[k], 0.5d);//Count middle between low and max AMP on logarithmic scale.
                                }
                            }
                            else
                            {
                                if (Option.ModifError)
                                {
                                    point = ModifacationCalcPointError(false, t1, i1, t3, i3, 50);

                                    t2 = point.FuncPoint.T < _type.Tmax ? point.FuncPoint.T : _type.Tmax;
                                }
                                else
                                {
                                    t2 = t1 / MathTabulator.Pow(ktIt, 0.5d);    //Counting point of middle section.
                                }
                            }
                            #endregion //NextPointIsComputed 
                            //

                            #endregion //While > than array length.
                        }
                    }
                }

                if (count + 1 > countTabular)
                {
                    // Over budget, rimp is how many times more inner points this pass produced
                    // than the table had room for, counting only points beyond the restriction
                    // points. Example: 80 rows found with 4 restriction points and 64 rows gives
                    // (80-4)/(64-4) = 76/60, about 1.27. Raising _r and _a by this ratio makes the
                    // next pass place fewer points.
                    rimp = Option.Halving ? (float)((double)(count + 1 - hwmPoint) / (double)(countTabular - hwmPoint)) :  //Variables rimp- num.pointProportionality
                                    (double)(count + 1 - hwmPoint) / (double)(countTabular - hwmPoint);
                    if (Option.Halving)
                    {
                        double s;
                        // With Halving, each bound grows by at least 0.0005 per pass. This makes
                        // sure the loop keeps loosening even when rimp is only slightly above 1.
                        s = Math.Max((rimp - 1d) * _a, 0.0005);         //Count modification delta F
                        _a += s;
                        double d = Math.Max((rimp * rimp - 1d) * _r, 0.0005);
                        _r += d;
                    }
                    else
                    {
                        // Without Halving, the relative bound grows by rimp squared and the
                        // absolute bound by rimp. Example: rimp 1.27 multiplies _r by about 1.61
                        // and _a by 1.27.
                        _r *= MathTabulator.Pow(rimp, 2.0); //Count modification delta F
                        _a *= rimp;                     //Count modification delta deF
                    }
                    if (CountCycle == 1)
                    {
                        _countFirst = count + 1;
                    }
                }

            }
            // Unused rows repeat the last written point, so the table always holds exactly
            // countTabular entries.
            if (count + 1 < countTabular)
            {
                for (int f = count + 1; f < countTabular; f++)
                {
                    functionPoint[f].I = functionPoint[count].I;
                    functionPoint[f].T = functionPoint[count].T;
                }
            }
            Console.WriteLine("--------------------------------------");
            Console.WriteLine("The number of cycles " + CountCycle.ToString());
            Console.WriteLine("--------------------------------------");
            return functionPoint;
        }

        /// <summary>
        /// Count number points for correct tabulate sections.
        /// </summary>
        /// <param name="countSections">Count number monotone decreasing sections.</param>
        /// <param name="countTabular">Amount of tabulate value.</param>
        /// <returns>Array of amount points by every section.</returns>
        private double[] CountPointsForSection(int countSections, int countTabular)
        {
            int countPointT = _tex.Count;                                              //Amount of restrictions points.
            // If there are as many restriction points as table rows, this is zero. The per-section
            // step exponents 1/countPoint then become infinite.
            double countRestPoint = countTabular - countPointT;                        //Remainder of tabular points.
            double[] countPoint = new double[countSections];                          //Amount points by every section.

            if (countSections == 1)
            {
                countPoint[0] = countRestPoint;                                         //Write all points for the single part.
            }
            else
            {
                int section;
                for (section = 0; section < countSections; section++)
                {
                    if (section < countSections - 1)
                    {
                        // Each section except the last gets a share of the free rows proportional
                        // to its time ratio, rounded. The last section takes whatever remains, so
                        // the shares always add up to countTabular minus the restriction points.
                        countPoint[section] = Math.Round(countRestPoint * _masKT[section] / MathTabulator.SunElem(section, _masKT));// Remainder of tabular points *(ratio of value section / sum ratio all section)
                        
                        countRestPoint -= countPoint[section];
                    } 
                    else
                    {
                            countPoint[section] = countRestPoint;                   //Last section get remainder of tabular points.
                    }
                }
            }
            return countPoint;
        }

        /// <summary>
        /// Calculation of limits on the restrictions of the function TCC.
        /// </summary>
        /// <returns>Array of limits of function TCC.</returns>
        private PointRestrictions CalcRestrictionsTCC()
        {
            PointRestrictions restriction = new PointRestrictions();                          //Array of limits of function TCC

            #region Limit on minimum time.
            double i_Tmin = FunctionTcc_t(_type, _type.Imax);                         //Count time for maximum current.
            double Imax_Tmin = _type.FunctionTcc_i(_type.Tmin);                       //Count current for minimum breaking time.
            // If the curve is already clamped to Tmin at Imax, two points are stored at Tmin: one
            // at Imax and one at the current where the curve reaches Tmin. This gives a flat
            // segment at the short-time end.
            if (_type.Tmin == i_Tmin)                                       //If time of section equally min AMP  .
            {
                restriction.AddPoints(_type.Tmin, _type.Imax);
                restriction.AddPoints(_type.Tmin, Imax_Tmin);
            }
            else
            {
                restriction.AddPoints(i_Tmin, _type.Imax);                                           //Write limit.
            }
            #endregion //Limit on minimum time.

            #region Limit on maximum time.
            double i_Tmax = FunctionTcc_t(_type, _type.Ip);                             //Count time for initial pickup current.
            double Imax_Tmax = _type.FunctionTcc_i(_type.Tmax);                       //Count current for maximum breaking time.
            // The curve reaches Tmax at a current above the pickup current. So two points are
            // stored at Tmax, one at Ip and one at that current, giving a flat segment at the
            // long-time end.
            if (Imax_Tmax > _type.Ip)                                         //If breaking time less AMP initial pickup.
            {
                restriction.AddPoints(_type.Tmax, _type.Ip);
                restriction.AddPoints(_type.Tmax, Imax_Tmax);
            }
            else
            {
                restriction.AddPoints(i_Tmax, _type.Ip);                                          //Write limit.
            }
            #endregion //Limit on maximum time.

            // Tabulator64 and CountSections expect the restriction points to be in order of
            // falling time.
            restriction.Sort();                                               //Down date array on Time.
            return restriction;
        }
        /// <summary>
        /// Calculate time value by current.
        /// </summary>
        /// <param name="i">Current A</param>
        /// <param name="type">Equation type Тcc.</param>
        /// <returns>Time value ms.</returns>
        public static double FunctionTcc_t(ITCCCurve type, double i)
        {
            double t = 0.0d;
            //At the current in the relay, the values of the operating current
            if (i > type.Ias)
            {
                t = type.FunctionTcc_t(i);
            }
            else
            {
                t = double.PositiveInfinity;
            }

            // The result is clamped to the range [Tmin, Tmax] and then capped by TmaxInv. Because
            // the TmaxInv cap is applied last, it wins when TmaxInv is below Tmin.
            t = Math.Min(type.Tmax, t);
            t = Math.Max(type.Tmin, t);
            t = Math.Min(t, type.TmaxInv);
            return t;
        }
        /// <summary>
        /// Count number monotone increasing sections.
        /// </summary>
        /// <returns>Number monotone increasing sections.</returns>
        private int CountSections()
        {
            int countSection = 0;                                       //AMP Return
            int countPointT = _tex.Count;                                   //Amount of restrictions points.

            // Fewer than two restriction points cannot form a section. -1 tells Tabulator64 to
            // return null.
            if (countPointT < 2)                                         //if time value less 2.
                return -1;                                              //Failure acceptable.

            _masTMax = new double[countPointT];                         //Initial array value.
            _masTMin = new double[countPointT];                         //Initial array value.
            _masKT = new double[countPointT];                         //Initial array value.
            _masFlag = new double[countPointT];                         //Initial array value.

            int section;
            for (section = 0; section < countPointT - 1; section++)
            {
                // A pair of neighbouring restriction points opens a section only when time falls
                // and current rises by more than Zero_2. The flag is stored at the index of the
                // upper point, which is where Tabulator64 starts placing that section's points.
                if (_tex[section + 1] + (Option.Halving ? (float)Zero_2 : Zero_2) < _tex[section])    //If next value is lower than the previous.
                {
                    if (_type.FunctionTcc_i(_tex[section + 1]) - (Option.Halving ? (float)Zero_2 : Zero_2)
                        > _type.FunctionTcc_i(_tex[section]))//If next AMP biger then previous AMP.
                    {
                        _masTMax[countSection] = _tex[section];             //Count maximum time.
                        _masTMin[countSection] = _tex[section + 1];         //Count minimum time.
                        // The ratio of the section's max to min time is always greater than 1
                        // here, because the time falls by more than Zero_2 within the section.
                        _masKT[countSection] = _masTMax[countSection] / _masTMin[countSection];//Count ratio section.
                        _masFlag[section] = 1;                              //Set sign second TMin section.
                        countSection++;                                     //Next section.
                    }
                }
            }
            return countSection;                  //Number monotone increasing sections.
        }

        /// <summary>
        /// Refinement point error for second diapason.
        /// </summary>
        /// <param name="isT2">second point count depends on the distance between points t1 and t3, 
        /// but it can increase the absolute error size</param>
        /// <param name="t1">T1 initial time.</param>
        /// <param name="i1">I2 initail error of the point on time.</param>
        /// <param name="t3">T3 initial time.</param>
        /// <param name="i3">I3 initail error of the point on time.</param>
        /// <param name="countBreaks">Number of intervals between the two points in the calculation.</param>
        /// <returns>
        /// Calculation results Error on the second half of t2 and Modification of it i2
        /// </returns>
        private PointError ModifacationCalcPointError(bool isT2, double t1, double i1, double t3, double i3, int countBreaks)
        {
            PointError pointError = new PointError();                           //Instance structure.
            double breaksError = 0d;
            double breaksTimes = 0d;
            // avgK is the chord slope, the drop in time per amp, between the two ends of the
            // interval. The chosen split point is the first log-spaced sample where the local
            // slope crosses from steeper than the chord to flatter than it.
            double avgK = (t1 - t3) / (i3 - i1);
            //Improved calculation error.
            Point[] functionPoint = TabulatorErrors.LogSpace(_type, i1, i3, countBreaks);

            for (int i = 1; i < functionPoint.Length - 1; i++)
            {
                breaksError = functionPoint[i].I;                           //New error on the second half.
                breaksTimes = functionPoint[i].T;                           //New time on the second half.
                double k1 = (functionPoint[i - 1].T - functionPoint[i].T) /
                    (functionPoint[i].I - functionPoint[i - 1].I);
                double k2 = (functionPoint[i].T - functionPoint[i + 1].T) /
                    (functionPoint[i + 1].I - functionPoint[i].I);

                if (k1 > avgK && k2 < avgK)
                {
                    pointError.FuncPoint = functionPoint[i];
                    if (isT2)
                    {
                        // When only the split point is needed, this returns without Res and Abs
                        // being set.
                        return pointError;
                    }
                    //Count error result.
                    double approxIt2 = t1 - (breaksError - i1) * (t1 - t3) / (i3 - i1); //Approximation on segment.
                    //Count error result.
                    if (Option.Halving)
                    {
                        pointError.Res = (float)((breaksTimes - approxIt2) / breaksTimes);                   //Error on the second half.
                        pointError.Abs = (float)(breaksTimes - approxIt2);
                    }
                    else
                    {
                        pointError.Res = (breaksTimes - approxIt2) / breaksTimes;                   //Error on the second half.
                        pointError.Abs = (breaksTimes - approxIt2);
                    }
                    return pointError;
                }
            }
            // No sample crossed the chord slope. The last inner sample is returned with errors
            // equal to the current bounds, so the caller treats the step as right at the limit.
            return new PointError(new Point(breaksTimes, breaksError), _r, _a);
        }
        /// <summary>
        /// Calculate error and approximate t2.
        /// </summary>
        /// <param name="t1">T1 time.</param>
        /// <param name="i1">I1 error.</param>
        /// <param name="t2">T2 initial time.</param>
        /// <param name="t3">T3 time.</param>
        /// <param name="i3">I3 error.</param>
        /// <returns>Error.</returns>
        private PointError CalcPointError(double t1, double i1, double t2, double t3, double i3)
        {
            //---------------
            // Count new error.
            double approxI = i1 + (i3 - i1) / (t3 - t1) * (t2 - t1);                                               //approximation of the current in the logarithmic scale.
            double approxTmax = FunctionTcc_t(_type, approxI);                  //Count Trips from Trips and Ias approximation.

            double res, abs;                                           //Error on the second half.
            if (Option.Halving)
            {
                res = (Option.Halving ? (float)((t2 - approxTmax) / approxTmax) : (t2 - approxTmax) / approxTmax);                       //Error on the second half.
                abs = (Option.Halving ? (float)(t2 - approxTmax) : (t2 - approxTmax));
                // Under Halving, a small absolute error is checked again at the geometric-mean
                // current. The larger of the two absolute errors is kept.
                if (Math.Abs(abs) < 3 * _a)
                {
                    double newI = Math.Sqrt(i1 * i3);                           //Count new AMP.
                    double approxIt3 = t3 + (t3 - t1) / (i3 - i1) * (newI - i3);     //Approximation on segment t3(i2) and calc error.
                    double newApproxTmax = FunctionTcc_t(_type, newI);              //Count trip from trip and ias approximation.
                    double newAbs = (Option.Halving ? (float)(newApproxTmax - approxIt3) : (newApproxTmax - approxIt3));
                    if (Math.Abs(abs) < Math.Abs(newAbs))
                    {
                        abs = newAbs;
                    }
                }
            }
            else
            {                                                                  //Error on the second half.
                res = (t2 - approxTmax) / approxTmax;                       //Error on the second half.
                abs = t2 - approxTmax;
            }

            //-------------------
            return new PointError(new Point(t2, _type.FunctionTcc_i(t2)), res, abs);
        }

        /// <summary>
        /// Clear object fields.
        /// </summary>
        public void ClearFields()
        {
            // The error bounds are loosened during Tabulator64 and not reset there. This method
            // must be called between runs, or a later table would start from the loosened bounds.
            _r = 0.003d;
            _a = 0.003d;
            _countCycle = 0;
            _countFirst = 0;
            //--
            _masTMax = null;
            _masTMin = null;
            _masKT = null;
            _masFlag = null;
            _tex = null;
            _iex = null;
        }
        /// <summary>
        /// Error variable definition Value relative. 
        /// </summary>
        private double _r = 0.003d;
        /// <summary>
        /// Error variable definition Value absolute.
        /// </summary>
        private double _a = 0.003d;
    }
}
