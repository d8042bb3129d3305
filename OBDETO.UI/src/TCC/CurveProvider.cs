/*
 * Models a TELI time-current curve. The constructor reads twelve setting values from a TCCRow
 * under the block alias. The two public methods pass those values to TCCLibraryTELI to get either
 * the time for a given current or the points of the whole curve. Both paths share one cached
 * TELICalcset: GetTimeByI builds it on first use, while GetPoints overwrites it with the calcset
 * produced while computing the points, so later time lookups reuse that one.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraCharts;

using OBDETO.Data.TCC;

namespace OBDETO.UI.TCC
{
    /// <summary>
    /// Common contract for a curve: the alias that names its settings block in a TCCRow, a time
    /// lookup for a given current, and the points of the whole curve.
    /// </summary>
    abstract class vCurveBase
    {
        public abstract string BlockAlias { get; }
        public abstract double GetTimeByI(double I);
        public abstract List<TCCPoint> GetPoints();
    }

    class vCurve_TELI : vCurveBase
    {
        private TELICalcset _calcset = null;

        public vCurve_TELI(TCCRow row)
        {
            // Every setting below comes from this one block. Convert turns each stored object into
            // a number, so a value that cannot convert throws here rather than during a later
            // lookup.
            string blockAlias = BlockAlias;

            NumOfSects = Convert.ToInt32(row.GetValue(blockAlias, "NumberOfSections", true));
            Ip = Convert.ToDouble(row.GetValue(blockAlias, "Ip", true));
            Tmax = Convert.ToDouble(row.GetValue(blockAlias, "Tmax", true));
            I1 = Convert.ToDouble(row.GetValue(blockAlias, "I1", true));
            T1 = Convert.ToDouble(row.GetValue(blockAlias, "T1", true));
            I2 = Convert.ToDouble(row.GetValue(blockAlias, "I2", true));
            T2 = Convert.ToDouble(row.GetValue(blockAlias, "T2", true));
            Imax = Convert.ToDouble(row.GetValue(blockAlias, "Imax", true));
            Tmin = Convert.ToDouble(row.GetValue(blockAlias, "Tmin", true));
            Ias1 = Convert.ToDouble(row.GetValue(blockAlias, "Ias1", true));
            Ias2 = Convert.ToDouble(row.GetValue(blockAlias, "Ias2", true));
            Ias3 = Convert.ToDouble(row.GetValue(blockAlias, "Ias3", true));
        }

        #region /* Override */

        public override string BlockAlias { get { return "TELI"; } }

        #endregion

        #region /* Properties */

        public int NumOfSects { get; private set; }
        public double Ip { get; private set; }
        public double Tmax { get; private set; }
        public double I1 { get; private set; }
        public double T1 { get; private set; }
        public double I2 { get; private set; }
        public double T2 { get; private set; }
        public double Imax { get; private set; }
        public double Tmin { get; private set; }
        public double Ias1 { get; private set; }
        public double Ias2 { get; private set; }
        public double Ias3 { get; private set; }

        private TELICalcset Calcset
        {
            get
            {
                // Built once from the values set in the constructor. Those values have private
                // setters and are set only there, so the cached calcset matches them until
                // GetPoints replaces it.
                if (_calcset == null)
                {
                    _calcset = TELICalcset.Create(NumOfSects, Ip, Tmax, I1, T1, I2, T2, Imax, Tmin, Ias1, Ias2, Ias3);
                }
                return _calcset;
            }
        }

        #endregion

        #region /* Public methods */

        public override double GetTimeByI(double I)
        {
            double time = TCCLibraryTELI.GetTimeByI(I, Tmin, Tmax, Calcset);
            return time;
        }

        public override List<TCCPoint> GetPoints()
        {
            TELICalcset calcset = null;
            List<TCCPoint> points = TCCLibraryTELI.GetPoints(false, NumOfSects, Ip, Tmax, I1, T1, I2, T2, Imax, Tmin, Ias1, Ias2, Ias3, out calcset);
            // Keeps the calcset computed alongside the points, so GetTimeByI then uses that
            // calcset instead of building its own.
            _calcset = calcset;
            return points;
        }

        #endregion
    }

}
