/*
 * Turns a time-current curve into an array of tabulated points, using the algorithm chosen by an
 * eTabulators value. For test runs it also writes the points, their computed error points and an
 * error table through a shared Print instance. The public Tabulate converts the internal points
 * into TCCPoint values. Test tabulates, picks a report name, then hands off to Print. The static
 * _err field is reassigned on every ReadFile or Print call, so all callers share it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.Data.TCC_Calc.Curve;
using OBDETO.Data.TCC_Calc.Enum;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction;
using OBDETO.Data.TCC;
using OBDETO.Data.TCC_Calc.Test;
using OBDETO.Data.TCC_Calc.Tabulator.Error;
using OBDETO.Data.TCC_Calc.Curve.Types;

namespace OBDETO.Data.TCC_Calc
{
    public class TabulationFactory
    {
        /// <summary>
        /// Shared by every static method here; it is built with a null argument.
        /// </summary>
        static Print _print = new Print(null);
        /// <summary>
        /// Replaced with a new TabulatorErrors on each ReadFile or Print call, so it holds the
        /// error options of the most recent call.
        /// </summary>
        static TabulatorErrors _err;

        /// <summary>
        /// Reads points from a file and checks their errors against the curve using the relative
        /// and absolute tolerances. Results are reported under the fixed label "InputFile".
        /// </summary>
        private static void ReadFile(string fileName, ITCCCurve type, ErrorOption errorOption, double rel, double abs)
        {
            Point[] p = Read.ReadFile(fileName);
            _err = new TabulatorErrors(errorOption);
            List<PointError> errs = _err.ErrorCalc(type, p, rel, abs);
            // A null result skips all error output. An empty list is still printed.
            if (errs != null)
            {
                _print.PrintInFileErr(type.SubType, "InputFile", errs);
                TabulatorErrorsTable tt = new TabulatorErrorsTable();
                tt.Run(type, errs, p);
                _print.PrintErrorTab(type.SubType, "InputFile", tt.GetTable());
            }
        }

        /// <summary>
        /// Writes the tabulated points under printName first, then reports errors the same way
        /// ReadFile does.
        /// </summary>
        private static void Print(string printName, ITCCCurve type, Point[] funcTab, TabulatorOption tabulatorOption, ErrorOption errorOption, double rel, double abs)
        {
            _print.PrintInFileTab(type.SubType, printName, funcTab);
            _err = new TabulatorErrors(errorOption);
            List<PointError> errs = _err.ErrorCalc(type, funcTab, rel, abs);
            if (errs != null)
            {
                _print.PrintInFileErr(type.SubType, printName, errs);
                TabulatorErrorsTable tt = new TabulatorErrorsTable();
                tt.Run(type, errs, funcTab);
                _print.PrintErrorTab(type.SubType, printName, tt.GetTable());
            }
        }

        /// <summary>
        /// Builds the report label for an option combination. Default and the modification flags
        /// without Trim, Halving or FastMath all map to "No trim". Any unlisted combination yields
        /// an empty string.
        /// </summary>
        private static string ToString(TabulatorOption options)
        {
            switch (options)
            {
                case TabulatorOption.Default:
                case TabulatorOption.ModifErrorCalc:
                case TabulatorOption.ModifCalcRestrictions:
                case TabulatorOption.ModifErrorCalc | TabulatorOption.ModifCalcRestrictions:
                    return "No trim";
                case TabulatorOption.Trim:
                    return "With trim";
                case TabulatorOption.Halving:
                    return "Деление пополам без обрезки";
                case TabulatorOption.Halving_Trim:
                    return "Деление пополам с обрезкой";
                case TabulatorOption.Halving_Trim_ModificationCalcError:
                    return "Деление пополам с обрезкой + модификация погрешности";
                case TabulatorOption.Halving_Trim_ModificationCalcRestrictions:
                    return "Деление пополам с обрезкой + модификация поиска особых точек";
                case TabulatorOption.Halving_Trim_ModificationCalcRestrictions_Error:
                    return "Деление пополам с обрезкой + модификация поиска особых точек и погрешности";
                case TabulatorOption.FastMath:
                    return "Быстрая математика без обрезкой";
                case TabulatorOption.Trim | TabulatorOption.FastMath:
                    return "Быстрая математика c обрезкой";
                case TabulatorOption.Halving | TabulatorOption.FastMath:
                    return "Деление пополам, быстрая математика без обрезкой";
                case TabulatorOption.FastMath_Halving_Trim:
                    return "Деление пополам, быстрая математика c обрезкой";
                default:
                    return "";
            }
        }

        

        /// <summary>
        /// Runs the max-error test with the given options and prints its table under "Global",
        /// using a separate Print instance.
        /// </summary>
        internal static void TabulatorMaxError(TabulatorOption tabulatrOption, ErrorOption errorOption, bool isStandartCurve, bool isCydenorI)
        {
            var tabtest = new TabulatorMaxErrors(tabulatrOption, errorOption);
            var _printT = new Print(null);
            _printT.PrintGlobalTab("Global", tabtest.Run(isStandartCurve, isCydenorI));
        }

        #region Tabulators

        /// <summary>
        /// Fractal_v1_StandardCurves and Fractal_v1_CydenorI share one branch, where the curve's
        /// runtime type picks the algorithm: a CydenorI curve uses v3 and any other curve uses v2.
        /// The two Cpp_Mosh variants return T/I pairs that are projected into Point(T, I). Only
        /// KBRZA, KBRZA_Modification and MethodOfTangents receive tabulatorOption. Any other value
        /// throws.
        /// </summary>
        internal static Point[] Tabulate(ITCCCurve curve, eTabulators tabulatorType, TabulatorOption tabulatorOption)
        {
            switch (tabulatorType)
            {
                case eTabulators.Fractal_v1:
                    return (new TabulatorsFractal(curve)).Tabulator();
                case eTabulators.Fractal_v1_StandardCurves:
                case eTabulators.Fractal_v1_CydenorI:
                    if (curve is CydenorI)
                        return (new TabulatorsFractal_v3()).Tabulator(curve);
                    return (new TabulatorsFractal_v2()).Tabulator(curve);
                case eTabulators.Fractal_v2_Cpp:
                    return (new TabulatorFractalCpp()).Tabulator(curve);
                case eTabulators.Fractal_v3_Cpp_Mosh:
                    return (from o in (new TabulatorFractalCpp_v2()).Tabulator(curve) select new Point(o.T, o.I)).ToArray();
                case eTabulators.Fractal_v3_Cpp_Mosh_Modification:
                    return (from o in (new TabulatorFractalCpp_v3()).Tabulator(curve) select new Point(o.T, o.I)).ToArray();
                case eTabulators.KBRZA:
                    return (new Tabulators()).Tabulator(tabulatorOption, curve);
                case eTabulators.KBRZA_Modification:
                    return (new TabulatorsStandatModif()).Tabulator(tabulatorOption, curve);
                case eTabulators.MethodDescent:
                    return (new TabulatorMethodDescent()).Tabulator(curve);                 // Метод спуска
                case eTabulators.MethodOfTangents:
                    return (new TabulatorsNoLimitPoints()).Tabulator(tabulatorOption, curve).ToArray(); // Метод касательных                
                default:
                    throw new Exception("Not supported tabulator: " + tabulatorType);
            }
        }
        public static TCCPoint[] Tabulate(ITCCCurve curve, eTabulators tabulatorType)
        {
            var p = Tabulate(curve, tabulatorType, default(TabulatorOption));
            var p2 = (from o in p select new TCCPoint(o.I, (Double.IsNaN(o.T) ? 0 : o.T), false, null)).ToArray();
            return p2;
        }
        internal static Point[] Test(ITCCCurve curve, eTabulators tabulatorType, TabulatorOption tabulatorOptions, ErrorOption errorOption, double rel, double abs)
        {

            #region Tabulate

            var t = Tabulate(curve, tabulatorType, tabulatorOptions);

            #endregion

            #region Print && Errors

            String name = tabulatorType.ToString();

            // For the shared fractal branch, the name is recomputed from the curve type so that it
            // matches the algorithm Tabulate actually ran. Those points are written once here and
            // again inside Print.
            if (tabulatorType == eTabulators.Fractal_v1_StandardCurves || tabulatorType == eTabulators.Fractal_v1_CydenorI)
            {
                if (curve is CydenorI)
                    name = "Fractal_v1_CydenorI";
                else
                    name = "Fractal_v1_StandardCurves";
                _print.PrintInFileTab(curve.SubType, name, t);
            }
            else if (tabulatorType == eTabulators.MethodOfTangents)
                name = ToString(tabulatorOptions);
            Print(name, curve, t, tabulatorOptions, errorOption, rel, abs);

            #endregion

            return t;
        }

        #endregion

    }
}
