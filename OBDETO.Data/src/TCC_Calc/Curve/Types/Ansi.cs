/*
 * Evaluates the ANSI inverse-time curve t = Tm*(b + a/((i/Ias)^n - 1)) + Ta, and its inverse for
 * current, tangent and slope, in both double and float precision. Setting SubType loads the
 * coefficients a, b and n from static tables into both the double and the float fields. Every
 * other setting is also held twice. The indexer validates each write against the static limits and
 * writes both copies, and the global Option.Float flag chooses which copy the indexer reads.
 * Option.Halving makes the double time function use coefficients rounded to float.
 */
using System;
using System.Collections.Generic;
using OBDETO.Data.TCC_Calc.Att;
using OBDETO.Data.TCC_Calc.Definition;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator;

namespace OBDETO.Data.TCC_Calc.Curve.Types
{
    /// <summary>
    /// SubType must be assigned before the curve methods describe a real curve, because _a, _b and
    /// _n start at zero.
    /// </summary>
    [Types("Ansi")]
    class Ansi : ITCCCurve, IDerivative
    {
        #region Constants

        /// <summary>
        /// Member order gives the same numbers, 0 to 7, that the indexer and _listDescription use.
        /// </summary>
        public enum Setting
        {
            Ip,
            Ias,
            IasMax,
            Ta,
            Tm,
            Tmax,
            Tmin,
            TmaxInt
        }

        #endregion
        
        #region Private

        private string _currentSubType = null;
        
        public int cc;
        public int vv;
        
        /// <summary>
        /// Limits per setting, in indexer order; the indexer setter reads LowerLimit and UpperLimit
        /// from the entry at the same index.
        /// </summary>
        private static SettingParam[] _listDescription;

        /// <summary>
        /// Each setting has a double field and a float twin; the indexer setter writes both, while
        /// the float properties below write only the float one.
        /// </summary>
        private double _iP = 11.0;
        //пусковой ток
        private double _iAs = 10.0;
        //макс. ток
        private double _iAsMax = 16000.0;
        //выдержка времени
        private double _tM = 2.0;
        /// <summary>
        /// Time offset added to every computed time, and subtracted before inverting for current.
        /// </summary>
        private double _tA = 0;
        //макс. выдержка времени
        private double _tMax = 100.0;
        //мин. выдержка времени
        private double _tMin = 0.0;
        //выдержка времени при выведенных часовых пусках
        private double _tMaxInv = 120.0;

        //пусковой ток
        private float _iPf = 11.0f;
        //пусковой ток
        private float _iAsf = 10.0f;
        //макс. ток
        private float _iAsMaxf = 16000.0f;
        //выдержка времени
        private float _tMf = 2.0f;
        private float _tAf = 0.0f;
        //макс. выдержка времени
        private float _tMaxf = 100.0f;
        //мин. выдержка времени
        private float _tMinf = 0.0f;
        //выдержка времени при выведенных часовых пусках
        private float _tMaxInvf = 120.0f;

        #endregion

        #region Constructor

        static Ansi()
        {
            _listDescription = new SettingParam[] { 
            new SettingParam("Ip", 10, 0.01, 10, 1280 ), 
            new SettingParam("Ias", 10, 1, 10, 1280 ), 
            new SettingParam("IasMax", 16000, 0, 16000, 16000), 
            new SettingParam("Ta", 0, 0.01, 0, 2 ),
            new SettingParam("Tm", 1, 0.01, 0, 15),
            new SettingParam("Tmax", 100, 0.01, 1, 100),
            new SettingParam("Tmin", 0, 0.01, 0, 10),
            new SettingParam("TmaxInv", 120, 0, 120, 120)};
            // Keys are full subtype names, and each array is {a, b, n} in the order the SubType
            // setter reads it; the float table mirrors the double table key for key.
            _coeffType = new Dictionary<string, double[]>();
            _coeffType.Add("Ansi_EI", new double[] { 28.2, 0.1217, 2});
            _coeffType.Add("Ansi_VI", new double[] { 19.61, 0.491, 2});
            _coeffType.Add("Ansi_MI", new double[] { 0.0515, 0.114, 0.02 });
            _coeffTypeF = new Dictionary<string, float[]>();
            _coeffTypeF.Add("Ansi_EI", new float[] { 28.2f, 0.1217f, 2 });
            _coeffTypeF.Add("Ansi_VI", new float[] { 19.61f, 0.491f, 2 });
            _coeffTypeF.Add("Ansi_MI", new float[] { 0.0515f, 0.114f, 0.02f });
        }

        #endregion

        #region Implentation Interface

        /// <summary>
        /// The getter throws until a subtype has been assigned. A null assignment is ignored and
        /// leaves the previous subtype in place, and an unknown name throws without changing any
        /// coefficient.
        /// </summary>
        public string SubType 
        {
            get
            {
                if (_currentSubType != null) 
                    return this._currentSubType;
                throw new Exception("Wrong SubType");
            }
            set
            {
                if (value != null)
                {
                    if (_coeffType.ContainsKey(value))
                    {
                        float[] tempCoeff = _coeffTypeF[value];
                        _af = tempCoeff[0];
                        _bf = tempCoeff[1];
                        _nf = tempCoeff[2];

                        _currentSubType = value;

                        double[] tempCoeff2 = _coeffType[value];
                        _a = tempCoeff2[0];
                        _b = tempCoeff2[1];
                        _n = tempCoeff2[2];
                        _currentSubType = value;
                        
                    }else
                        throw new Exception("Ansi standard does not support subtype: " + value);
                }
            }
        }
        /// <summary>
        /// A new list on each call, so changing it does not touch the coefficient table.
        /// </summary>
        public List<string> SubTypes 
        { get { return new List<string>(_coeffType.Keys); } }
        /// <summary>
        /// Indexes the static array directly, so a number outside 0..7 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public SettingParam DescriptionSetting(int numberSetting) 
        { return Ansi._listDescription[numberSetting]; }
        /// <summary>
        /// These properties only read the double copies; the doubles change only through the
        /// indexer.
        /// </summary>
        public double Ip { get { return _iP; } }
        public double Ias { get { return _iAs; } }
        public double Imax { get { return _iAsMax; } }
        public double Tmax { get { return _tMax;} }
        public double Tmin { get { return _tMin; } }
        public double TmaxInv { get { return _tMaxInv; } }
        
        /// <summary>
        /// These setters skip range checks and do not update the double copies, so the indexer
        /// reads a different value depending on Option.Float.
        /// </summary>
        public float Ipf { get { return _iPf; } set { _iPf = value; } }
        public float Iasf { get { return _iAsf; } set { _iAsf = value; } }
        public float Imaxf { get { return _iAsMaxf; } set { _iAsMaxf = value; } }
        public float Tmaxf { get { return _tMaxf; } set { _tMaxf = value; } }
        public float Tminf { get { return _tMinf; } set { _tMinf = value; } }
        public float TmaxInvf { get { return _tMaxInvf; } set { _tMaxInvf = value; } }
        public float Tmf { get { return _tMf; } set { _tMf = value; } }
        public float Taf { get { return _tAf; } set { _tAf = value; } }

        #endregion

        #region Default Methods ITCCCurve

        /// <summary> 
        /// Find current 
        /// <param name="t" -- time> 
        /// </summary>
        public double FunctionTcc_i(double t) 
        { return _iAs * (double)MathTabulator.Pow(Math.Abs(_a / ((t - _tA) / _tM - _b) + 1.0 ), 1.0 / _n); }

        /// <summary>
        /// Find time
        /// <param name="i" -- current>
        /// </summary>
        public double FunctionTcc_t(double i)
        {
            // At or below Ias, (i/Ias)^n - 1 is zero or negative, so no trip time is returned.
            // Example with Ansi_EI (a=28.2, b=0.1217, n=2), Tm=2, Ta=0 and i=2*Ias: 2^2-1=3,
            // 28.2/3=9.4, plus 0.1217 gives 9.5217, and times 2 that is 19.0434 s.
            if (i <= (double)_iAs) 
                return Double.PositiveInfinity;
            // Rounds a, b and n to float, so the double path uses the same coefficient values as
            // the float path.
            if (Option.Halving) {
                return _tM * ((float)_b + (float)_a / (MathTabulator.Pow(i / _iAs, (float)_n) - 1.0)) + _tA;
            }
            return _tM * (_b + _a / (MathTabulator.Pow(i / _iAs, _n) - 1.0)) + _tA;
        }

        /// <summary>
        /// Find tangent
        /// <param name="i" -- current ></param>
        /// <param name="iCurrent" -- current>
        /// </summary>
        public double EquationTangent(double i, double iCurrent)
        {
            // The time is clamped to [Tmin, Tmax], but the slope below belongs to the unclamped
            // curve, so the line is a true tangent only where the curve lies inside that band.
            double fT = FunctionTcc_t(i);
            fT = Math.Min(fT, _tMax);
            fT = Math.Max(fT, _tMin);

            //Вычисляем производную
            double dder = -_tM * _a * _n * 
                MathTabulator.Pow(i, _n - 1) * 
                MathTabulator.Pow(1 / _iAs, _n) / 
                MathTabulator.Pow(MathTabulator.Pow(i / _iAs, _n) - 1, 2);

            // A first-order line through (i, fT), evaluated at iCurrent.
            return fT + dder * (iCurrent - i);
        }

        /// <summary>
        /// The same slope as in EquationTangent in another arrangement: temp1*temp3*i equals
        /// (i/Ias)^n, so the denominator is ((i/Ias)^n - 1)^2. The b and Ta terms are constants and
        /// drop out.
        /// </summary>
        public double Derivative_t(double i)
        {
            double dfT;
            double temp1 = MathTabulator.Pow(_iAs, -_n);
            double temp2 = _tM * _a;
            double temp3 = MathTabulator.Pow(i, _n - 1);
            dfT = temp1 * temp3 * i - 1;
            dfT *= dfT;
            dfT = -temp2 * temp1 * _n * temp3 / dfT;

            return dfT;
        }
        #endregion

        #region DefaultMethod
        /// <summary> 
        /// Find current 
        /// <param name="t" -- time> 
        /// </summary>
        public float FunctionTcc_i(float t) 
        {
            // At or before Ta the inverse has no positive time to work with, so a fixed current of
            // 160000 is returned.
            if (t - _tAf <= 0) return 160000.0f;
            // Solving t = Tm*(b + a/((i/Ias)^n - 1)) + Ta for i gives Ias*(a/((t-Ta)/Tm - b) +
            // 1)^(1/n); Math.Abs keeps the base non-negative for Pow.
            return _iAsf * MathTabulator.Pow(Math.Abs(_af / ((t - _tAf) / _tMf - _bf) + 1f), 1f / _nf); 
        }

        /// <summary>
        /// Find time
        /// <param name="i" -- current>
        /// </summary>
        public float FunctionTcc_t(float i)
        {
            // The float mirror of the double FunctionTcc_t, with the same Ias cut-off and the same
            // Halving branch.
            if (i <= (float)_iAsf) return Single.PositiveInfinity;
            if (Option.Halving)
            {
                return _tMf * ((float)_bf + (float)_af / (MathTabulator.Pow((float)i / (float)_iAsf, (float)_nf) - 1f)) + _tAf;
            }
            return _tMf * (_bf + _af / (MathTabulator.Pow(i / _iAsf, _nf) - 1.0f)) + _tAf;
        }

        /// <summary>
        /// Find tangent
        /// <param name="i" -- current ></param>
        /// <param name="iCurrent" -- current>
        /// </summary>
        public float EquationTangent(float i, float iCurrent) 
        {
            // The float mirror of the double tangent: clamped time, unclamped slope.
            float fT = FunctionTcc_t(i);
            fT = Math.Min(fT, _tMaxf);
            fT = Math.Max(fT, _tMinf);

            //Вычисляем производную
            float dder = -_tMf * _af * _nf * 
                MathTabulator.Pow(i, _nf - 1) * 
                MathTabulator.Pow(1 / _iAsf, _nf) / 
                MathTabulator.Pow(MathTabulator.Pow(i / _iAsf, _nf) - 1, 2);

            return fT + dder * (iCurrent - i);
        }
        #endregion
        /// <param name="numberSetting">0 - Ip, 1 - Ias, 2 - IasMax, 3 - Ta, 4 - Tm, 5 - Tmax, 6 - Tmin, 7 - TmaxInv</param>
        public double this[int numberSetting]
        {
            get
            {
                // Option.Float picks the copy that is returned, and a float value is widened to
                // double; an unknown number returns -1.0 instead of throwing.
                switch (numberSetting)
                {
                    case 1:
                        return Option.Float ? _iAsf : _iAs;
                    case 2:
                        return Option.Float ? _iAsMaxf : _iAsMax;
                    case 0:
                        return Option.Float ? _iPf : _iP;
                    case 3:
                        return Option.Float ? _tAf : _tA;
                    case 4:
                        return Option.Float ? _tMf : _tM;
                    case 5:
                        return Option.Float ? _tMaxf : _tMax;
                    case 7:
                        return Option.Float ? _tMaxInvf : _tMaxInv;
                    case 6:
                        return Option.Float ? _tMinf : _tMin;
                    default:
                        return -1.0;
                }
            }
            set {
                // An index outside 0..7 throws here, before any range check.
                SettingParam sp = Ansi._listDescription[numberSetting];
                double UL = sp.UpperLimit;
                double LL = sp.LowerLimit;
                string message = "The value entered is not in the standard range: [" + LL + "; " + UL + "]";
                // Beyond the static limits, Tmax and Tmin are checked against each other's current
                // double values; with Tmin at 3, setting Tmax to 2 throws, and so does setting
                // Tmin above Tmax.
                if (value >= LL && value <= UL)
                {
                    switch (numberSetting)
                    {
                        case 1:
                            _iAsf = (float)value;
                            _iAs = (double)value;
                            break;
                        case 2:
                            _iAsMaxf = (float)value;
                            _iAsMax = (double)value;
                            break;
                        case 0:
                            _iPf = (float)value;
                            _iP = (double)value;
                            break;
                        case 3:
                            _tAf = (float)value;
                            _tA = (double)value;
                            break;
                        case 4:
                            _tMf = (float)value;
                            _tM = (double)value;
                            break;
                        case 5:
                            if (value < _tMin) throw new Exception("The entered value is less than the minimum");
                            _tMaxf = (float)value;
                            _tMax = (double)value;
                            break;
                        case 7:
                            _tMaxInv = (float)value;
                            _tMaxInv = (double)value;
                            break;
                        case 6:
                            if (value > _tMax) throw new Exception("The value entered is greater than the maximum");
                            _tMinf = (float)value;
                            _tMin = (double)value;
                            break;
                    }
                }
                else throw new Exception(message);
            }
        }
        /// <summary>
        /// Reports only the double copies, so values changed through the float properties do not
        /// appear.
        /// </summary>
        public override string ToString()
        {
            return "Ansi: " + _currentSubType +
                " Ip: " + _iP.ToString() +
                " IscMax: " + _iAsMax.ToString() +
                " Ias: " + _iAs.ToString() +
                " Ta: " + _tA.ToString() +
                " Tm: " + _tM.ToString() +
                " Tmax: " + _tMax.ToString() +
                " Tmin: " + _tMin.ToString() +
                " TMaxInv: " + _tMaxInv.ToString();
        }

        #region Coefficient

        /// <summary>
        /// Coefficient tables shared by all instances, plus this instance's copies of the active
        /// subtype's a, b and n.
        /// </summary>
        private static Dictionary<string, double[]> _coeffType;
        private double _n;
        private double _b;
        private double _a;


        private static Dictionary<string, float[]> _coeffTypeF;
        private float _nf;
        private float _bf;
        private float _af;

        #endregion
    }
}
