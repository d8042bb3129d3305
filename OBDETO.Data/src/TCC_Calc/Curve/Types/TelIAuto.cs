/*
 * Stores ten settings for a time-current curve t = Tm / (I/Ias − 1)^N + Ta and gives that curve
 * and its inverse. Settings can be read or written by name, or through an integer index that
 * follows the Setting enum. Writes through the index are checked against the range in
 * ListDescription and against the related settings. Field defaults are read from ListDescription
 * when an instance is created.
 */
using System;
using System.Collections.Generic;
using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc.Curve.Types
{
    [Serializable()]
    public class TelIAuto
    {
        #region Перечисления

        /// <summary>
        /// The enum order is the index into ListDescription and into the indexer, so both lists
        /// must keep the same order.
        /// </summary>
        public enum Setting
        {
            Ip,
            Imax,
            Tmin,
            Tmax,
            I1,
            I2,
            Tm,
            Ta,
            Ias,
            N
        }

        #endregion

        #region Поля

        private string _currentSubType = "TelI_Auto";
        /// <summary>
        /// Static fields are initialized before any instance exists, so reading ListDescription
        /// here is valid.
        /// </summary>
        private double _tM = ListDescription[(int)Setting.Tm].Default;
        private double _tA = ListDescription[(int)Setting.Ta].Default;
        private double _n = ListDescription[(int)Setting.N].Default;
        private double _iAs = ListDescription[(int)Setting.Ias].Default;
        private double _iP = ListDescription[(int)Setting.Ip].Default;
        private double _iMax = ListDescription[(int)Setting.Imax].Default;
        private double _tMin = ListDescription[(int)Setting.Tmin].Default;
        private double _tMax = ListDescription[(int)Setting.Tmax].Default;
        private double _i1 = ListDescription[(int)Setting.I1].Default;
        private double _i2 = ListDescription[(int)Setting.I2].Default;

        #endregion

        #region Отображение настроек в контролах

        /// <summary>
        /// The indexer reads each entry's Name, LowerLimit and UpperLimit, and the field
        /// initializers read Default.
        /// </summary>
        public static SettingParam[] ListDescription = new[]
        {
            new SettingParam("Ip", 100, 1, 10, 6000),
            new SettingParam("Imax", 3000, 1, 10, 6000),
            new SettingParam("Tmin", 0.05, 0.01, 0.000, 100.000),
            new SettingParam("Tmax", 10, 0.01, 0.01, 100.000),
            new SettingParam("I1", 500, 1, 10, 6000),
            new SettingParam("I2", 1000, 1, 10, 6000),
            new SettingParam("Tm", 5000, 0.001, 0.01, 1e+11),
            new SettingParam("Ta", 0, 0.001, 0.00, 100.000),
            new SettingParam("Ias", 10, 1, 1, 6000),
            new SettingParam("N", 0.05, 0.0001, 0, 100.000)
        };

        /// <summary>
        /// No bounds check: a number outside 0–9 throws IndexOutOfRangeException.
        /// </summary>
        public SettingParam DescriptionSetting(int numberSetting)
        {
            return ListDescription[numberSetting];
        }

        #endregion
        #region Конструкторы

        public TelIAuto()
        {
        }

        #endregion
        #region Свойства

        /// <summary>
        /// The property setters assign directly and skip all the checks that the indexer setter
        /// makes.
        /// </summary>
        public double Ip
        {
            get { return _iP; }
            set { _iP = value; }
        }

        public double Ias
        {
            get { return _iAs; }
            set { _iAs = value; }
        }

        public double Tmin
        {
            get { return _tMin; }
            set { _tMin = value; }
        }

        public double Tmax
        {
            get { return _tMax; }
            set { _tMax = value; }
        }

        public double Imax
        {
            get { return _iMax; }
            set { _iMax = value; }
        }

        public double TmaxInv
        {
            get { return 120; }
        }

        public string SubType
        {
            get { return _currentSubType; }
            // Ignores the value given and always stores "TelI_Auto".
            set { _currentSubType = "TelI_Auto"; }
        }

        public double I1
        {
            get { return _i1; }
            set { _i1 = value; }
        }

        public double I2
        {
            get { return _i2; }
            set { _i2 = value; }
        }

        public double N
        {
            get { return _n; }
            set { _n = value; }
        }

        public double Ta
        {
            get { return _tA; }
            set { _tA = value; }
        }

        public double Tm
        {
            get { return _tM; }
            set { _tM = value; }
        }
        #endregion

        #region ITCCCurve Members
        public List<String> SubTypes
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// With the defaults Ias=10, Tm=5000, Ta=0 and N=0.05, i=20 gives x=2 and (x−1)^N = 1, so t
        /// = 5000. At i = Ias the power is 0 and t is infinite; below Ias the fractional power of a
        /// negative number gives NaN.
        /// </summary>
        public double FunctionTcc_t(double i)
        {
            double x = i / _iAs;
            double degree = Math.Pow(x - 1, _n);
            double z = _tM / degree + _tA;
            return z;
        }

        /// <summary>
        /// With the defaults, t=5000 gives (5000/5000)^20 = 1, so i = 10·(1+1) = 20, which matches
        /// the forward example.
        /// </summary>
        public double FunctionTcc_i(double t)
        {
            // Inverts FunctionTcc_t by raising Tm/(t - Ta) to the power 1/N. When t ≤ Ta the result is NaN.
            return _iAs * (Math.Pow(_tM / (t - _tA), 1 / _n) + 1);
        }

        public double EquationTangent(double i, double iCurrent)
        {
            return 0;
        }
        
        /// <summary>
        /// The getter returns -1 for a number outside the enum.
        /// </summary>
        public double this[int numberSetting]
        {
            get
            {
                switch ((Setting)numberSetting)
                {
                    case Setting.Ip:
                        return _iP;
                    case Setting.Imax:
                        return _iMax;
                    case Setting.Tmin:
                        return _tMin;
                    case Setting.Tmax:
                        return _tMax;
                    case Setting.I1:
                        return _i1;
                    case Setting.I2:
                        return _i2;
                    case Setting.Tm:
                        return _tM;
                    case Setting.Ta:
                        return _tA;
                    case Setting.Ias:
                        return _iAs;
                    case Setting.N:
                        return _n;
                    default:
                        return -1;
                }
            }            
            set
            {
                // ListDescription is indexed before the switch, so an out-of-range number throws
                // here instead of returning -1 as the getter does.
                SettingParam settingDescription = ListDescription[numberSetting];
                double maxValue = settingDescription.UpperLimit;
                double minValue = settingDescription.LowerLimit;
                string name = settingDescription.Name;
                string excMessage = name + ": The value entered is not in the standard range: [" + minValue + "; " + maxValue + "]";

                // Written as a negated conjunction, so a NaN value is rejected as well.
                if (!(value >= minValue && value <= maxValue)) throw new Exception(excMessage);

                double f;

                // The cross-checks mean the order of writes matters. For example, raising I1 above
                // the current I2 needs I2, and possibly Imax, raised first. The checks only
                // compare against the current values of other settings; changing Tm, Ta, Ias or N
                // does not recheck earlier ones.
                switch ((Setting)numberSetting)
                {
                    case Setting.Ip:
                        // With the defaults, Ip=100 must stay at or below I1=500.
                        if (value > _i1)                       
                            throw new Exception("Ip > In1 {" + _i1 + "}");
                                                
                        _iP = value;
                        break;
                    case Setting.Imax:
                        if (value < _iP)
                            throw new Exception("Imax: The entered value is less than Imin {" + _iP + "}");

                        _iMax = value;
                        break;
                    case Setting.Tmin:
                        if (value >= _tMax)
                            throw new Exception("Tmin: The value entered is greater than or equal to Tmax {" + _tMax + "}");
                        
                        _tMin = value;
                        break;
                    case Setting.Tmax:
                        if (value <= _tMin)
                            throw new Exception("Tmax: The value entered is equal or less Tmin {" + _tMin + "}");
                        
                        _tMax = value;
                        break;
                    case Setting.I1:
                        // I1 must lie in [Ip, I2) and must not exceed Imax.
                        if (value < _iP || value >= _i2)                      
                            throw new Exception("In1 < Imin {" + _iP + "} or > In2 {" + _i2 + "}");

                        if (value > _iMax)
                            throw new Exception("In1 > Imax {" + _iMax + "}");

                        _i1 = value;
                        break;
                    case Setting.I2:
                        // I2 must lie in (I1, Imax]. The curve time there must also be at least
                        // Tmin: with the defaults, I2=1000 gives x=100, 99^0.05 ≈ 1.258 and t ≈
                        // 3974, which passes.
                        if (!(value > _i1 && value <= _iMax))                    
                            throw new Exception("In2 < In1 {" + _i1 + "} or > Imax {" + _iMax + "}");

                        f = FunctionTcc_t(value);
                        if (f < _tMin)                        
                            throw new Exception("The value of the function at the point In2 {" + f + "} is lower than Tmin {" + _tMin + "} n = {" + _n + "}");
                        
                        _i2 = value;
                        break;
                    // Tm and Ta get only the range check.
                    case Setting.Tm:
                        _tM = value;
                        break;
                    case Setting.Ta:
                        _tA = value;
                        break;
                    case Setting.Ias:
                        // Ias may not exceed I1.
                        if (_i1 < value)                       
                            throw new Exception("Ias: The value entered is greater I1 {" + _i1 + "}");

                        _iAs = value;
                        break;
                    case Setting.N:
                        if (value < 0)                       
                            throw new Exception("N: The entered value is less than 0");

                        _n = value;
                        break;
                }
            }
        }
        #endregion
       
        /// <summary>
        /// Lists all ten settings in one line.
        /// </summary>
        public override string ToString()
        {
            var s = "Ip: " + _iP +
                    ", Imax: " + _iMax +
                    ", Tmin: " + _tMin +
                    ", Tmax: " + _tMax +
                    ", I1: " + _i1 +
                    ", I2: " + _i2 +
                    ", Tm: " + _tM +
                    ", Ta: " + _tA +
                    ", Ias: " + _iAs +
                    ", N: " + _n;
            return s;
        }

        /// <summary>
        /// Copies the ten settings. SubType needs no copy, since it is fixed.
        /// </summary>
        public TelIAuto Clone()
        {
            var clone = new TelIAuto
            {
                _tM = _tM,
                _tA = _tA,
                _n = _n,
                _iAs = _iAs,
                _iP = _iP,
                _iMax = _iMax,
                _tMin = _tMin,
                _tMax = _tMax,
                _i1 = _i1,
                _i2 = _i2
            };
            return clone;
        }
    }
}
