/*
 * Models one step of a phasor-based test sequence: phase currents, two voltage sets suffixed p and
 * m, frequency, command and end condition, plus values derived from them. Main phasors start with
 * double.MinValue in both magnitude and angle, which marks them as not entered. Reads through the
 * Actual helpers then walk back along the chain of steps linked by SetPrevious, and fall back to
 * fixed defaults. Recalc reads those resolved values, stores sequence components as calculated
 * phasors, and keeps power factors and angle differences in private fields. Clone returns a
 * separate step cut off from its chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;

namespace OBDETO.RC5.VALVIZO
{
    public class SimTest
    {
        /// <summary>
        /// Code relies on this order: SetDefaultValues loops over Ia..Ic and Uap..Ucm as ranges,
        /// and GetActualMag tests Ia..Ic as a range, so adding members inside those spans changes
        /// what they cover.
        /// </summary>
        public enum eVal {Ia, Ib, Ic, In, Uap, Ubp, Ucp, Uam, Ubm, Ucm, I1, I2, U1p, U2p, U1m, U2m, Unp, Unm, Freq, Time, AU1, An, PFa, PFb, PFc, PF3Ph, Unknown}
        /// <summary>
        /// _phasors has keys only for the members of this array and the next one; GetPhasor and
        /// SetPhasor throw for any other eVal, such as Freq or Unknown.
        /// </summary>
        public static readonly eVal[] MainPhasorTypes = { eVal.Ia, eVal.Ib, eVal.Ic, eVal.In, eVal.Uap, eVal.Ubp, eVal.Ucp, eVal.Uam, eVal.Ubm, eVal.Ucm };
        private static readonly eVal[] CalculatedPhasorTypes = { eVal.I1, eVal.I2, eVal.U1p, eVal.U2p, eVal.U1m, eVal.U2m, eVal.Unp, eVal.Unm };

        /// <summary>
        /// Time is capped at this value on both set and get, so setting 700 stores 655.35.
        /// </summary>
        const double MAX_TIME = 655.35;

        private Dictionary<eVal, Phasor> _phasors;
        private SimTest _previous;
        private double _time;

        private double _AU1;
        private double _An;
        private double _PFa;
        private double _PFb;
        private double _PFc;
        private double _PF3Ph;

        /// <summary>
        /// Main phasors and Freq get the double.MinValue marker so that they inherit from earlier
        /// steps. EndCond 3 makes UseTime true.
        /// </summary>
        public SimTest()
        {
            _phasors = new  Dictionary<eVal, Phasor>();
            foreach (var type in MainPhasorTypes)
                _phasors.Add(type, new Phasor(double.MinValue, double.MinValue));
            foreach (var type in CalculatedPhasorTypes)
                _phasors.Add(type, new Phasor());

            Freq = double.MinValue;
            Command = 0;
            EndCond = 3;
            _time = 0;
        }

        #region Public Props

        public int Num { get; set; }
        public int Command { get; set; }
        public int EndCond { get; set; }

        public bool UseTime { get { return EndCond == 3; } }
        public double Time 
        { 
            get { return Math.Min(_time, MAX_TIME); }
            set { _time = Math.Min(value, MAX_TIME); } 
        }

        public double Freq { get; set; }
        /// <summary>
        /// Returns the nearest frequency that has been set, looking first at this step and then
        /// back through earlier steps, and returns 0 if no step in the chain has one. The setter
        /// writes Freq, so it changes only this step.
        /// </summary>
        public double ActualFreq
        {
            get 
            {
                if (Freq != double.MinValue)
                    return Freq;

                for (var t = _previous; t != null; t = t._previous)
                {
                    if (t.Freq != double.MinValue)
                        return t.Freq;
                }

                return 0;
            }
            set { Freq = value; }
        }

        /// <summary>
        /// Each getter resolves magnitude and angle separately, so a step may set only a magnitude
        /// and still inherit its angle. Each setter writes this step's own stored phasor in place.
        /// </summary>
        public double IaMag { get { return GetActualMag(eVal.Ia); } set { GetPhasor(eVal.Ia).Mag = value; } }
        public double IaAngle { get { return GetActualAngle(eVal.Ia); } set { GetPhasor(eVal.Ia).Angle = value; } }
        public double IbMag { get { return GetActualMag(eVal.Ib); } set { GetPhasor(eVal.Ib).Mag = value; } }
        public double IbAngle { get { return GetActualAngle(eVal.Ib); } set { GetPhasor(eVal.Ib).Angle = value; } }
        public double IcMag { get { return GetActualMag(eVal.Ic); } set { GetPhasor(eVal.Ic).Mag = value; } }
        public double IcAngle { get { return GetActualAngle(eVal.Ic); } set { GetPhasor(eVal.Ic).Angle = value; } }
        public double InMag { get { return GetActualMag(eVal.In); } set { GetPhasor(eVal.In).Mag = value; } }
        public double InAngle { get { return GetActualAngle(eVal.In); } set { GetPhasor(eVal.In).Angle = value; } }

        public double UapMag { get { return GetActualMag(eVal.Uap); } set { GetPhasor(eVal.Uap).Mag = value; } }
        public double UapAngle { get { return GetActualAngle(eVal.Uap); } set { GetPhasor(eVal.Uap).Angle = value; } }
        public double UbpMag { get { return GetActualMag(eVal.Ubp); } set { GetPhasor(eVal.Ubp).Mag = value; } }
        public double UbpAngle { get { return GetActualAngle(eVal.Ubp); } set { GetPhasor(eVal.Ubp).Angle = value; } }
        public double UcpMag { get { return GetActualMag(eVal.Ucp); } set { GetPhasor(eVal.Ucp).Mag = value; } }
        public double UcpAngle { get { return GetActualAngle(eVal.Ucp); } set { GetPhasor(eVal.Ucp).Angle = value; } }
        public double UamMag { get { return GetActualMag(eVal.Uam); } set { GetPhasor(eVal.Uam).Mag = value; } }
        public double UamAngle { get { return GetActualAngle(eVal.Uam); } set { GetPhasor(eVal.Uam).Angle = value; } }
        public double UbmMag { get { return GetActualMag(eVal.Ubm); } set { GetPhasor(eVal.Ubm).Mag = value; } }
        public double UbmAngle { get { return GetActualAngle(eVal.Ubm); } set { GetPhasor(eVal.Ubm).Angle = value; } }
        public double UcmMag { get { return GetActualMag(eVal.Ucm); } set { GetPhasor(eVal.Ucm).Mag = value; } }
        public double UcmAngle { get { return GetActualAngle(eVal.Ucm); } set { GetPhasor(eVal.Ucm).Angle = value; } }

        /// <summary>
        /// These hold what Recalc last stored on this step; each Recalc overwrites them.
        /// </summary>
        public double I1Mag { get { return GetActualMag(eVal.I1); } set { GetPhasor(eVal.I1).Mag = value; } }
        public double I1Angle { get { return GetActualAngle(eVal.I1); } set { GetPhasor(eVal.I1).Angle = value; } }
        public double I2Mag { get { return GetActualMag(eVal.I2); } set { GetPhasor(eVal.I2).Mag = value; } }
        public double I2Angle { get { return GetActualAngle(eVal.I2); } set { GetPhasor(eVal.I2).Angle = value; } }
        public double U1pMag { get { return GetActualMag(eVal.U1p); } set { GetPhasor(eVal.U1p).Mag = value; } }
        public double U1pAngle { get { return GetActualAngle(eVal.U1p); } set { GetPhasor(eVal.U1p).Angle = value; } }
        public double U2pMag { get { return GetActualMag(eVal.U2p); } set { GetPhasor(eVal.U2p).Mag = value; } }
        public double U2pAngle { get { return GetActualAngle(eVal.U2p); } set { GetPhasor(eVal.U2p).Angle = value; } }
        public double U1mMag { get { return GetActualMag(eVal.U1m); } set { GetPhasor(eVal.U1m).Mag = value; } }
        public double U1mAngle { get { return GetActualAngle(eVal.U1m); } set { GetPhasor(eVal.U1m).Angle = value; } }
        public double U2mMag { get { return GetActualMag(eVal.U2m); } set { GetPhasor(eVal.U2m).Mag = value; } }
        public double U2mAngle { get { return GetActualAngle(eVal.U2m); } set { GetPhasor(eVal.U2m).Angle = value; } }
        public double UnpMag { get { return GetActualMag(eVal.Unp); } set { GetPhasor(eVal.Unp).Mag = value; } }
        public double UnpAngle { get { return GetActualAngle(eVal.Unp); } set { GetPhasor(eVal.Unp).Angle = value; } }
        public double UnmMag { get { return GetActualMag(eVal.Unm); } set { GetPhasor(eVal.Unm).Mag = value; } }
        public double UnmAngle { get { return GetActualAngle(eVal.Unm); } set { GetPhasor(eVal.Unm).Angle = value; } }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Returns the stored instance, not a copy, so changing it changes this step.
        /// </summary>
        public Phasor GetPhasor(eVal type)
        {
            if (_phasors.ContainsKey(type))
                return _phasors[type];

            throw new Exception(Helper.Fill("Unknown phasor type '{0}'", type));
        }

        /// <summary>
        /// Stores a clone, so later changes to the caller's phasor do not reach this step.
        /// </summary>
        public void SetPhasor(eVal type, Phasor value)
        {
            if (_phasors.ContainsKey(type))
                _phasors[type] = value.Clone();
            else
                throw new Exception(Helper.Fill("Unknown phasor type '{0}'", type));
        }

        /// <summary>
        /// prev is held by reference, so later edits to prev still change what this step inherits.
        /// </summary>
        public void SetPrevious(SimTest prev)
        {
            _previous = prev;
        }

        /// <summary>
        /// Writes concrete values over the markers, so this step stops inheriting from earlier
        /// ones. Currents get 500 at 0, -120 and 120, In gets zero, all six voltages get 6.2 at the
        /// same three angles, and frequency gets 50.
        /// </summary>
        public void SetDefaultValues()
        {
            for (eVal type = eVal.Ia; type <= eVal.Ic; type++)
            {
                var phasor = GetPhasor(type);

                phasor.Mag = 500;
                phasor.Angle = (type == eVal.Ia) ? 0 : (type == eVal.Ib) ? -120 : 120;
            }
            
            var phaseN = GetPhasor(eVal.In);
            phaseN.Mag = 0;
            phaseN.Angle = 0;

            for (eVal type = eVal.Uap; type <= eVal.Ucm; type++)
            {
                var phasor = GetPhasor(type);

                phasor.Mag = 6.2;
                phasor.Angle = (type == eVal.Uap || type == eVal.Uam) ? 0 : (type == eVal.Ubp || type == eVal.Ubm) ? -120 : 120;
            }

            Freq = 50;
            Command = 0;
            EndCond = 3;
            _time = 0;
        }

        #endregion

        #region PhasorHelper

        /// <summary>
        /// Builds a new phasor, so changes to the result do not touch stored values.
        /// </summary>
        private Phasor GetActualPhasor(eVal type)
        {
            var mag = GetActualMag(type);
            var angle = GetActualAngle(type);

            return new Phasor(mag, angle);
        }

        /// <summary>
        /// Lookup order is this step, then each earlier step nearest first, then defaults: 500 for
        /// Ia to Ic, 0 for In and 6.2 for every other type. Example: if only the second of three
        /// chained steps set UbpMag to 7, the third step reads 7.
        /// </summary>
        private double GetActualMag(eVal phasorType)
        {
            var val = GetPhasor(phasorType);

            if (val == null)
                throw new Exception(string.Format("Phasor for {0} is null", phasorType));

            if (val.Mag != double.MinValue)
                return val.Mag;
            
            for (var test = _previous; test != null; test = test._previous)
            {
                var prevVal = test.GetPhasor(phasorType);
                if (prevVal.Mag != double.MinValue)
                    return prevVal.Mag;
            }

            if (phasorType >= eVal.Ia && phasorType <= eVal.Ic)
                return 500;

            if (phasorType == eVal.In)
                return 0;

            return 6.2;   //Uphase
        }

        /// <summary>
        /// Uses the same order as GetActualMag. The final defaults are 0, -120 and 120 for the a, b
        /// and c phases of the currents and of both voltage sets, and 0 for In and for the
        /// calculated types.
        /// </summary>
        private double GetActualAngle(eVal phasorType)
        {
            var val = GetPhasor(phasorType);

            if (val == null)
                throw new Exception(string.Format("Phasor for {0} is null", phasorType));

            if (val.Angle != double.MinValue)
                return val.Angle;

            for (var test = _previous; test != null; test = test._previous)
            {
                var prevVal = test.GetPhasor(phasorType);
                if (prevVal.Angle != double.MinValue)
                    return prevVal.Angle;
            }

            switch (phasorType)
            {
                case eVal.Ia: return 0;
                case eVal.Ib: return -120;
                case eVal.Ic: return 120;
                case eVal.Uap:
                case eVal.Uam: return 0;
                case eVal.Ubp:
                case eVal.Ubm: return -120;
                case eVal.Ucp:
                case eVal.Ucm: return 120;
            }

            return 0;
        }

        //magnitude deg phasor to radian
        private static double DegreeToRadian(double angle)
        {
            return (Math.PI * angle) / 180.0;
        }

        //phasor angle radian to deg
        private static double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }

        //Power Factor from P Q
        private static double CalcPF(double P, double Q)
        {
            //P = |S|*cosPhi => cosPhi = P/|S|; cosPhi = P / (SQRT(P^2+Q^2))
            var res = P / Math.Sqrt(P * P + Q * Q);
            // When P and Q are both 0 the division gives NaN, which is reported as 0. Example: P 3
            // and Q 4 give 3 / 5 = 0.6; a negative P keeps its sign.
            if (double.IsNaN(res))
                return 0;
            return res;
        }

        //power factor - činiteľ výkonu
        private static double CalcPF(Phasor I, Phasor U, out double P, out double Q)
        {
            // I = Ieff; I = |I|e^jIf
            // U = Ueff; U = |U|e^jUf
            // Ueff = |Ueff| | Ueff = U/SQRT(2)
            // Ieff = |Ieff| | Ieff = I/SQRT(2)
            // S=IU' = |I|* e^jIf * |U| * e^-jUf = |I|*|U|*e^ j(If-Uf)
            // |S| = |I||U|
            // Uf - If = fi
            // S=|S|*e^jfi = =|I|*|U|*e^j(fi) = |I|*|U|*(cosfi + -j + sinfi)
            // cosfi = Re(S)/ |S| | Re(S) = P
            // cosfi = P/ (|S|)
            // netreba - polovička
            //Ipopa = |I| * cos(fi)
            //Ipadla = |I| * sin(fi)

            double phi = DegreeToRadian(U.Angle - I.Angle);

            // phi is the voltage angle minus the current angle. Example: U 6.2 at 0 and I 500 at
            // -30 give phi 30 degrees, P about 2684.7, Q 1550 and a factor of about 0.866. The out
            // values let Recalc add up three-phase P and Q.
            P = (U.Mag * I.Mag) * Math.Cos(phi);
            Q = (U.Mag * I.Mag) * Math.Sin(phi);

            return CalcPF(P, Q);
        }

        //symetrical components positive, negative
        private static Phasor CalcSeq(Phasor Pha, Phasor Phb, Phasor Phc, bool posSeq)
        {
            //phasor Ph1
            double phA = DegreeToRadian(Pha.Angle);
            // Rotates B by 120 and C by 240 degrees for the positive sequence, or by 240 and 120
            // for the negative, then sums the three and divides by 3. Example: currents of 500 at
            // 0, -120 and 120 give a positive sequence of 500 at 0. They give a negative sequence
            // of magnitude 0, since rotated B and C land at 120 and 240 and cancel A.
            double phAx = Pha.Mag * Math.Cos(phA);
            double phAy = Pha.Mag * Math.Sin(phA);

            double angleB = Phb.Angle + ((posSeq) ? 120 : 240);

            if (angleB >= 360)
                angleB -= 360;

            // phasor Ph2
            double phB = DegreeToRadian(angleB);
            double phBx = Phb.Mag * Math.Cos(phB);
            double phBy = Phb.Mag * Math.Sin(phB);

            //phasor Ph3
            double angleC = Phc.Angle + ((posSeq) ? 240 : 120);
            double phC = DegreeToRadian(angleC);
            if (angleC >= 360)
                angleC -= 360;
            double phCx = Phc.Mag * Math.Cos(phC);
            double phCy = Phc.Mag * Math.Sin(phC);

            double x = phAx + phBx + phCx;
            double y = phAy + phBy + phCy;

            Phasor zeroPhasor = new Phasor();
            zeroPhasor.Mag = (Math.Sqrt(x * x + y * y)) / 3;
            // Atan2 gives an angle between -180 and 180 degrees, and 0 when the sum is zero.
            zeroPhasor.Angle = RadianToDegree(Math.Atan2(y, x));

            return zeroPhasor;
        }

        //zero-seqence of phasors
        private static Phasor CalcZeroSeq(Phasor Pha, Phasor Phb, Phasor Phc, bool divMag3 = true)
        {
            // Plain vector sum of the three phasors. Recalc always passes divMag3 false, so its
            // magnitude is the full sum rather than a third. A balanced set sums to magnitude 0.
            double phA = DegreeToRadian(Pha.Angle);
            double phAx = Pha.Mag * Math.Cos(phA);
            double phAy = Pha.Mag * Math.Sin(phA);

            double phB = DegreeToRadian(Phb.Angle);
            double phBx = Phb.Mag * Math.Cos(phB);
            double phBy = Phb.Mag * Math.Sin(phB);

            double phC = DegreeToRadian(Phc.Angle);
            double phCx = Phc.Mag * Math.Cos(phC);
            double phCy = Phc.Mag * Math.Sin(phC);

            double x = phAx + phBx + phCx;
            double y = phAy + phBy + phCy;

            Phasor zeroPhasor = new Phasor();
            zeroPhasor.Mag = Math.Sqrt(x * x + y * y);
            if (divMag3)
                zeroPhasor.Mag /= 3;
            zeroPhasor.Angle = RadianToDegree(Math.Atan2(y, x));

            return zeroPhasor;
        }

        /// <summary>
        /// Wraps the difference into -180..180. Example: 170 minus -170 is 340, which is returned
        /// as -20.
        /// </summary>
        private static double CalcAngleDiff(Phasor ph1, Phasor ph2)
        {
            double diff = ph1.Angle - ph2.Angle;
            if (diff > 180)
                diff -= 360;
            else if (diff < -180)
                diff += 360;

            return diff;
        }

        # endregion

        /// <summary>
        /// Resolves every main phasor first. With countedIn, In is computed from the phase currents
        /// and stored; otherwise the entered or inherited In is used. Sequence components are then
        /// stored as the calculated phasors.
        /// </summary>
        public void Recalc(bool countedIn)
        {
            var ia = GetActualPhasor(eVal.Ia);
            var ib = GetActualPhasor(eVal.Ib);
            var ic = GetActualPhasor(eVal.Ic);

            var uap = GetActualPhasor(eVal.Uap);
            var ubp = GetActualPhasor(eVal.Ubp);
            var ucp = GetActualPhasor(eVal.Ucp);
            var uam = GetActualPhasor(eVal.Uam);
            var ubm = GetActualPhasor(eVal.Ubm);
            var ucm = GetActualPhasor(eVal.Ucm);

            Phasor In;
            if (countedIn)
            {
                In = CalcZeroSeq(ia, ib, ic, false);
                SetPhasor(eVal.In, In);
            }
            else
                In = GetActualPhasor(eVal.In);

            SetPhasor(eVal.I1, CalcSeq(ia, ib, ic, true));
            SetPhasor(eVal.I2, CalcSeq(ia, ib, ic, false));

            SetPhasor(eVal.U1p, CalcSeq(uap, ubp, ucp, true));
            SetPhasor(eVal.U2p, CalcSeq(uap, ubp, ucp, false));

            SetPhasor(eVal.U1m, CalcSeq(uam, ubm, ucm, true));
            SetPhasor(eVal.U2m, CalcSeq(uam, ubm, ucm, false));

            SetPhasor(eVal.Unp, CalcZeroSeq(uap, ubp, ucp, false));
            SetPhasor(eVal.Unm, CalcZeroSeq(uam, ubm, ucm, false));

            double P, Q;
            double Ptot = 0, Qtot = 0;

            // Each phase pairs its current with the matching p voltage. P and Q from every call
            // are summed, so the three-phase factor comes from total power rather than from
            // averaging the rounded phase factors.
            _PFa = Math.Round(CalcPF(ia, uap, out P, out Q), 2);
            Ptot += P; Qtot += Q;

            _PFb = Math.Round(CalcPF(ib, ubp, out P, out Q), 2);
            Ptot += P; Qtot += Q;

            _PFc = Math.Round(CalcPF(ic, ucp, out P, out Q), 2);
            Ptot += P; Qtot += Q;

            // The three-phase factor is rounded to 2 places, like the per-phase factors.
            _PF3Ph = Math.Round(CalcPF(Ptot, Qtot), 2);

            // Reads U1p and U1m back from the dictionary, so it must follow the SetPhasor calls
            // above. Both angle differences are rounded to whole degrees.
            _AU1 = Math.Round(CalcAngleDiff(GetPhasor(eVal.U1p), GetPhasor(eVal.U1m)), 0);
            _An = Math.Round(CalcAngleDiff(GetPhasor(eVal.Unp), In), 0);
        }

        /// <summary>
        /// With _previous cleared, any entry still holding the marker falls straight to its default
        /// in the copy; call SetPrevious on the copy to keep inheriting. Num, Freq, Command and the
        /// computed factors come across through MemberwiseClone.
        /// </summary>
        public SimTest Clone()
        {
            // MemberwiseClone shares the phasor dictionary with the source, so the copy gets its
            // own dictionary before SetPhasor below replaces each phasor with a clone.
            var result = (SimTest)MemberwiseClone();
            result._phasors = new Dictionary<eVal, Phasor>(_phasors);

            foreach (var type in MainPhasorTypes)
                result.SetPhasor(type, GetPhasor(type).Clone());
            foreach (var type in CalculatedPhasorTypes)
                result.SetPhasor(type, GetPhasor(type).Clone());

            result._previous = null;

            return result;
        }
    }
}
