/*
 * Describes a time-current curve for the block aliased TELA, built from one TCCRow. The
 * constructor reads Ip, Tmin, Tmax and CoordinateWithFuseTCC from that row under the alias.
 * GetTimeByI evaluates the curve for a current, and GetPoints returns its four corner points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.Data.TCC;
using OBDETO.Data.TCC;
using OBDETO.RC5.Enums;
using OBDETO.Data;
using OBDETO.Data.UDDG;

namespace OBDETO.UI.TCC
{
    internal class vCurve_TELA : vCurveBase
    {
        public vCurve_TELA(TCCRow row)
        {
            string al = this.BlockAlias;
            this.Ip = Convert.ToDouble(row.GetValue(al, "Ip", true));
            this.Tmin = Convert.ToDouble(row.GetValue(al, "Tmin", true));
            this.Tmax = Convert.ToDouble(row.GetValue(al, "Tmax", true));
            this.CoordinateWithFuseTCC = Convert.ToBoolean(row.GetValue(al, "CoordinateWithFuseTCC", true));        
        }

        public double Ip { get; private set; }
        public double Tmin { get; private set; }
        public double Tmax { get; private set; }
        public bool CoordinateWithFuseTCC { get; private set; }

        #region методы
        public override string BlockAlias
        {
            get
            {
                return "TELA";
            }
        }

        private double GetTByITELAInv(double I)
        {
            double T = double.NegativeInfinity;
            return T;
        }  

        /// <summary>
        /// Above 6000 the result is NegativeInfinity, and below Ip it is PositiveInfinity. From Ip
        /// up, the NegativeInfinity from GetTByITELAInv is clamped into Tmin..Tmax, which gives
        /// Tmin (Tmin 0.1, Tmax 2 gives 0.1).
        /// </summary>
        public override double GetTimeByI(double I)
        {
            double valueY = double.NegativeInfinity;
            if (I <= 6000)
            {
                valueY = double.PositiveInfinity;
                double timeValue = GetTByITELAInv(I);
                if (I >= Ip)
                    valueY = Math.Min(Math.Max(timeValue, Tmin), Tmax);
            }
            return valueY;
        }    

        public override List<TCCPoint> GetPoints()
        {
            // The points run down the vertical at Ip from 120 to Tmin, then flat to the 6000
            // cutoff; only the two Ip corners are flagged and labelled.
            List<TCCPoint> points = new List<TCCPoint>()
                {
                   new TCCPoint(Ip, 120, false, null),   
                   new TCCPoint(Ip, Tmax, true, "Ip,Tmax"),
                   new TCCPoint(Ip, Tmin, true, "Ip,Tmin"),                 
                   new TCCPoint(6000, Tmin, false, null)
                };
            return points;
        }
        #endregion
    }
}
