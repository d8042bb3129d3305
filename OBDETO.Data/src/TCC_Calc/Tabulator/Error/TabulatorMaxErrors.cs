using System.Collections.Generic;
using System.Linq;
using OBDETO.Data.TCC_Calc.Curve;
using OBDETO.Data.TCC_Calc.Curve.Types;
using OBDETO.Data.TCC_Calc.Enum;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator.TabulatorFunction;

namespace OBDETO.Data.TCC_Calc.Tabulator.Error
{
    /// <summary>
    /// Tabulates every registered curve subtype with the KBRZA tabulator and collects, per current
    /// band, the worst relative error (index 0) and the worst absolute error (index 1) over all
    /// curves; the Type field of each entry names the curve it came from.
    /// </summary>
    internal class TabulatorMaxErrors
    {
        private const double Rel = 0.003;
        private const double Abs = 0.005;
        private readonly TabulatorOption _tabulatorOption;
        private readonly ErrorOption _errorOption;

        public TabulatorMaxErrors(TabulatorOption tabulatorOption, ErrorOption errorOption)
        {
            _tabulatorOption = tabulatorOption;
            _errorOption = errorOption;
        }

        /// <param name="isStandartCurve">include the standard curves (IEC, ANSI)</param>
        /// <param name="isCydenorI">include the CydenorI curves</param>
        /// <returns>band upper bound -> {worst relative, worst absolute}</returns>
        public Dictionary<int, TabError[]> Run(bool isStandartCurve, bool isCydenorI)
        {
            var result = new Dictionary<int, TabError[]>();
            var curves = new Curves().CurvesSubTypes.Values
                .Where(o => (o is CydenorI) ? isCydenorI : isStandartCurve);
            foreach (ITCCCurve curve in curves)
            {
                Point[] tcc = (new Tabulators()).Tabulator(_tabulatorOption, curve);
                List<PointError> errs = (new TabulatorErrors(_errorOption)).ErrorCalc(curve, tcc, Rel, Abs);
                var table = new TabulatorErrorsTable();
                table.Run(curve, errs, tcc);
                foreach (TabError row in table.GetTable())
                {
                    TabError[] max;
                    if (!result.TryGetValue(row.Bor, out max))
                    {
                        result.Add(row.Bor, new[] { row, row });
                        continue;
                    }
                    if (row.MaxRel.Res > max[0].MaxRel.Res) max[0] = row;
                    if (row.MaxAbs.Abs > max[1].MaxAbs.Abs) max[1] = row;
                }
            }
            return result;
        }
    }
}
