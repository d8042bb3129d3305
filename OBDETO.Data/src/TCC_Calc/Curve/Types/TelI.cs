/*
 * Models a time-current curve whose trip time falls from Tmax at the pickup current Ip to Tmin at
 * Imax, split into one, two or three power-law sections chosen by the subtype. Setting SubType
 * stores the section count and calls CalcCoeff, which fits an exponent and a multiplier for each
 * section; the indexer setter changes one setting and refits. FunctionTcc_t then picks the section
 * that contains the given current and evaluates it from those fitted values. Until a known subtype
 * is set the section count is zero, so nothing is fitted and FunctionTcc_t returns 0.
 */
using System;
using System.Collections.Generic;
using OBDETO.Data.TCC_Calc.Att;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator;

namespace OBDETO.Data.TCC_Calc.Curve.Types
{
    [Types("TelI")]
    public class CydenorI : ITCCCurve, IDerivative
    {
        /// <summary>
        ///     Перечень уставок тела кривой
        /// </summary>
        public enum eSettings
        {
            /// <summary>
            /// Each member's value is the index used by the indexer and by DescriptionSetting, so
            /// this order must match the order of _listDescription and the index switches.
            /// </summary>
            Ip = 0,
            Ias1,
            Ias2,
            Ias3,
            Imax,
            Tmax,
            Tmin,
            T1,
            T2,
            I1,
            I2,
            TmaxInv
        }

        private static readonly SettingParam[] _listDescription;
        private string _currentSubType;
        /// <summary>
        /// Number of curve sections, 1 to 3, taken from _coeffType when a known subtype is
        /// assigned; it stays 0 until then.
        /// </summary>
        private byte _sectCount;
        /// <summary>
        /// Exponents of the sections. Only CalcCoeff writes them, and they are valid for the
        /// section count that was current when it last ran.
        /// </summary>
        private double _n1;
        private double _n2;
        private double _n3;
        /// <summary>
        /// Multipliers of the sections, also written by CalcCoeff. Together with the fitted
        /// exponent, each one makes its section pass through its start and end points.
        /// </summary>
        private double _tM1coeff;
        private double _tM2coeff;
        private double _tM3coeff;
        /// <summary>
        /// Initial settings. In the three-section form the sections join at (Ip=11, Tmax=100),
        /// (I1=40, T1=8) and (I2=260, T2=1) and end at (Imax=16000, Tmin=0.05), with each Ias just
        /// below its section's start current.
        /// </summary>
        private double _Ip = 11d;
        private double _Tmax = 100d;
        private double _Imax = 16000d;
        private double _Tmin = 0.05;
        private double _I1 = 40.0;
        private double _I2 = 260.0;
        private double _T1 = 8.0;
        private double _T2 = 1.0;
        private double _Ias1 = 9.0;
        private double _Ias2 = 39.0;
        private double _Ias3 = 259.0;
        private double _TmaxInv = 120.0;
        /// <summary>
        /// Maps each accepted subtype name to its section count; only these keys pass the SubType
        /// setter.
        /// </summary>
        private static Dictionary<string, byte> _coeffType;

        static CydenorI()
        {
            // Entry k describes the setting whose eSettings value is k, and the indexer setter
            // reads its range limits from here. The defaults listed here are separate from the
            // field initializers, and nothing in this class copies them into the fields.
            _listDescription = new[]
			{
				new SettingParam("Ip", 10, 0.01, 0, 16000),
				new SettingParam("Ias1", 10, 0.01, 0, 16000),
				new SettingParam("Ias2", 30, 0.01, 0, 16000),
				new SettingParam("Ias3", 200, 0.01, 0, 16000),
				new SettingParam("IasMax", 16000, 0, 0, 16000),
				new SettingParam("Tmax", 10, 0.01, 0, 100),
				new SettingParam("Tmin", 0.05, 0.01, 0, 100),
				new SettingParam("Tm1", 3, 0.01, 0, 100),
				new SettingParam("Tm2", 0, 0.01, 0, 100),
				new SettingParam("Im1", 40, 0.1, 0, 16000),
				new SettingParam("Im2", 260, 0.1, 0, 16000),
				new SettingParam("TmaxInv", 120, 0, 120, 120)
			};
            _coeffType = new Dictionary<string, byte>
			{
				{
					"Tel_I_1s",
					1
				},
				{
					"Tel_I_2s",
					2
				},
				{
					"Tel_I_3s",
					3
				}
			};
        }

        /// <summary>
        ///     Параметры и их начальные свойства
        /// </summary>
        public SettingParam DescriptionSetting(int numberSetting)
        {
            // A numberSetting outside 0..11 makes the array access throw IndexOutOfRangeException.
            return _listDescription[numberSetting];
        }

        /// <summary>
        ///     Количество широкодиапазонных токовых отсечек (ШТО)
        /// </summary>
        public byte SectCount
        {
            get
            {
                return _sectCount;
            }
        }

        /// <summary>
        ///     Уставка срабатывания защиты по перегрузке
        /// </summary>
        public double Ip
        {
            get
            {
                return _Ip;
            }
        }

        /// <summary>
        ///     Максимальная выдержка времени
        /// </summary>
        public double Tmax
        {
            get
            {
                return _Tmax;
            }
        }

        /// <summary>
        ///     Макимальный уставки
        /// </summary>
        public double Imax
        {
            get
            {
                return _Imax;
            }
        }

        /// <summary>
        ///     Минимальная выдержка времени
        /// </summary>
        public double Tmin
        {
            get
            {
                return _Tmin;
            }
        }

        /// <summary>
        ///     Уставка I1
        /// </summary>
        public double I1
        {
            get
            {
                return _I1;
            }
        }

        /// <summary>
        ///     Уставка I2
        /// </summary>
        public double I2
        {
            get
            {
                return _I2;
            }
        }

        /// <summary>
        ///     Выдержка времени Tm1
        /// </summary>
        public double T1
        {
            get
            {
                return _T1;
            }
        }

        /// <summary>
        ///     Выдержка времени Tm2
        /// </summary>
        public double T2
        {
            get
            {
                return _T2;
            }
        }

        /// <summary>
        ///     Уставка срабатывания первой ШТО
        /// </summary>
        public double Ias1
        {
            get
            {
                return _Ias1;
            }
        }

        /// <summary>
        ///     Уставка срабатывания второй ШТО
        /// </summary>
        public double Ias2
        {
            get
            {
                return _Ias2;
            }
        }

        /// <summary>
        ///     Уставка срабатывания третьей ШТО
        /// </summary>
        public double Ias3
        {
            get
            {
                return _Ias3;
            }
        }

        public double Ias
        {
            get
            {
                return 0d;
            }
        }

        /// <summary>
        ///     Выдержка времени для обратнозависимой части
        /// </summary>
        public double TmaxInv
        {
            get
            {
                return _TmaxInv;
            }
        }

        /// <summary>
        ///     Подтипы или тип действия в соответствии с характеристикой
        /// </summary>
        public string SubType
        {
            get
            {
                return _currentSubType;
            }
            set
            {
                // A null or unknown name is ignored, which leaves the previous subtype, section
                // count and coefficients in place.
                if (value != null && _coeffType.ContainsKey(value))
                {
                    _sectCount = _coeffType[value];
                    _currentSubType = value;
                    // The coefficients depend on the section count, so they are refitted right
                    // after it changes; otherwise FunctionTcc_t would use exponents fitted for the
                    // old count.
                    CalcCoeff();
                }
            }
        }

        /// <summary>
        ///     Список всех подтипов кривой
        /// </summary>
        public List<string> SubTypes
        {
            get
            {
                // Returns a fresh copy of the keys, so changing the returned list does not alter
                // the accepted subtypes.
                return new List<string>(_coeffType.Keys);
            }
        }

        /// <summary>
        ///     Значение функции для TCC_i
        /// </summary>
        /// <param name="t">Время срабатывания</param>
        /// <returns>Ток</returns>
        public double FunctionTcc_i(double t)
        {
            return 0d;
        }

        /// <summary>
        ///     Значение функции для TCC_t
        /// </summary>
        /// <param name="i">Ток</param>
        /// <returns>Время срабатывания функции</returns>
        public double FunctionTcc_t(double i)
        {
            // Each section has the form t = tM / (i/Ias - 1)^n + c, where c is the section's end
            // time scaled by Ias over the section's start current. This constant term is what lets
            // the fitted section hit both of its end points exactly.
            switch (SectCount)
            {
                case 1:
                    // The single section is evaluated for any current, with no range check. With
                    // the defaults, CalcCoeff gives n1 of about 1.035, and i = Ip = 11 returns
                    // exactly Tmax = 100 while i = Imax = 16000 returns Tmin = 0.05.
                    return _tM1coeff / MathTabulator.Pow(i / _Ias1 - 1, _n1) + _Tmin * _Ias1 / _Ip;
                case 2:
                    // Both ends of each range are included, so at i = I1 the first section wins.
                    // Both sections give T1 there, so the curve has no step.
                    if (i >= _Ip && i <= _I1)
                    {
                        return _tM1coeff / MathTabulator.Pow(i / _Ias1 - 1, _n1) + _T1 * _Ias1 / _Ip;
                    }
                    if (i >= _I1 && i <= _Imax)
                    {
                        return _tM2coeff / MathTabulator.Pow(i / _Ias2 - 1, _n2) + _Tmin * _Ias2 / _I1;
                    }
                    // Currents below Ip or above Imax match no range and fall through to the final
                    // return of 0.
                    break;
                case 3:
                    if (i >= _Ip && i <= _I1)
                    {
                        return _tM1coeff / MathTabulator.Pow(i / _Ias1 - 1, _n1) + _T1 * _Ias1 / _Ip;
                    }
                    // At I2 the second section returns T2 and the third starts from T2, so all
                    // three pieces join without a step.
                    if (i >= _I1 && i <= _I2)
                    {
                        return _tM2coeff / MathTabulator.Pow(i / _Ias2 - 1, _n2) + _T2 * _Ias2 / _I1;
                    }
                    if (i >= _I2 && i <= _Imax)
                    {
                        return _tM3coeff / MathTabulator.Pow(i / _Ias3 - 1, _n3) + _Tmin * _Ias3 / _I2;
                    }
                    break;
            }
            return 0d;
        }

        /// <summary>
        ///     Уравнение касательной к точке на участке, где не существует производная
        /// </summary>
        public double EquationTangent(double i, double iCurrent)
        {
            return 0d;
        }

        /// <summary>
        ///     Вычисление коээфициентов
        /// </summary>
        private void CalcCoeff()
        {
            // Each case fits a section running from (start current, start time) to (end current,
            // end time). The exponent n is chosen so that (Istart - Ias)/(Iend - Ias) raised to n
            // equals (Tend - c)/(Tstart - c), where c = Tend*Ias/Istart, and the multiplier then
            // makes t(Istart) equal Tstart. A section count of 0 matches no case and leaves every
            // coefficient unchanged.
            switch (SectCount)
            {
                case 1:
                    // For finite results both log arguments must be positive and the divisor's
                    // argument must differ from 1. This holds with the defaults: Ias1 = 9 < Ip =
                    // 11 < Imax, and Tmax*Ip = 1100 exceeds Tmin*Ias1 = 0.45.
                    _n1 = Math.Log((_Tmin * _Ip - _Tmin * _Ias1) / (_Tmax * _Ip - _Tmin * _Ias1)) / Math.Log((_Ip - _Ias1) / (_Imax - _Ias1));
                    _tM1coeff = (_Tmax - _Tmin * _Ias1 / _Ip) * MathTabulator.Pow(_Ip / _Ias1 - 1, _n1);
                    break;
                case 2:
                    // Two sections: the first runs from (Ip, Tmax) to (I1, T1) and the second from
                    // (I1, T1) to (Imax, Tmin).
                    _n1 = Math.Log((_T1 * _Ip - _T1 * _Ias1) / (_Tmax * _Ip - _T1 * _Ias1)) / Math.Log((_Ip - _Ias1) / (_I1 - _Ias1));
                    _tM1coeff = (_Tmax - _T1 * _Ias1 / _Ip) * MathTabulator.Pow(_Ip / _Ias1 - 1, _n1);
                    _n2 = Math.Log((_Tmin * _I1 - _Tmin * _Ias2) / (_T1 * _I1 - _Tmin * _Ias2)) / Math.Log((_I1 - _Ias2) / (_Imax - _Ias2));
                    _tM2coeff = (_T1 - _Tmin * _Ias2 / _I1) * MathTabulator.Pow(_I1 / _Ias2 - 1, _n2);
                    break;
                case 3:
                    // Three sections meet at (I1, T1) and (I2, T2); each pair of lines follows the
                    // two-section pattern with its own Ias.
                    _n1 = Math.Log((_T1 * _Ip - _T1 * _Ias1) / (_Tmax * _Ip - _T1 * _Ias1)) / Math.Log((_Ip - _Ias1) / (_I1 - _Ias1));
                    _tM1coeff = (_Tmax - _T1 * _Ias1 / _Ip) * MathTabulator.Pow(_Ip / _Ias1 - 1, _n1);
                    _n2 = Math.Log((_T2 * _I1 - _T2 * _Ias2) / (_T1 * _I1 - _T2 * _Ias2)) / Math.Log((_I1 - _Ias2) / (_I2 - _Ias2));
                    _tM2coeff = (_T1 - _T2 * _Ias2 / _I1) * MathTabulator.Pow(_I1 / _Ias2 - 1, _n2);
                    _n3 = Math.Log((_Tmin * _I2 - _Tmin * _Ias3) / (_T2 * _I2 - _Tmin * _Ias3)) / Math.Log((_I2 - _Ias3) / (_Imax - _Ias3));
                    _tM3coeff = (_T2 - _Tmin * _Ias3 / _I2) * MathTabulator.Pow(_I2 / _Ias3 - 1, _n3);
                    break;
            }
        }

        /// <summary>
        ///     Доступ к параметрам кривой
        /// </summary>
        public double this[int numberSetting]
        {
            get
            {
                // Maps an index to its field following eSettings. The nested switches behave like
                // one flat switch over 0..11, and any other index returns -1.
                int num = numberSetting;
                switch (num)
                {
                    case 1:
                        return _Ias1;
                    case 2:
                        return _Ias2;
                    case 3:
                        return _Ias3;
                    case 4:
                        return _Imax;
                    default:
                        switch (num)
                        {
                            case 9:
                                return _I1;
                            case 10:
                                return _I2;
                            default:
                                switch (num)
                                {
                                    case 0:
                                        return _Ip;
                                    case 7:
                                        return _T1;
                                    case 8:
                                        return _T2;
                                    case 5:
                                        return _Tmax;
                                    case 11:
                                        return _TmaxInv;
                                    case 6:
                                        return _Tmin;
                                }
                                break;
                        }
                        break;
                }
                return -1d;
            }
            set
            {
                // Indexing the description table throws for an index outside 0..11, before
                // anything is stored.
                SettingParam descriptionSetting = _listDescription[numberSetting];
                double upperLimit = descriptionSetting.UpperLimit;
                double lowerLimit = descriptionSetting.LowerLimit;
                string.Concat(new object[]
				{
					descriptionSetting.Name,
					": The value entered is not in the valid range: [",
					lowerLimit,
					"; ",
					upperLimit,
					"]"
				});
                // A value outside the description's limits is dropped: no field changes and no
                // exception is raised.
                if (value >= lowerLimit && value <= upperLimit)
                {
                    int num = numberSetting;
                    switch (num)
                    {
                        case 0:
                            _Ip = value;
                            break;
                        case 1:
                            _Ias1 = value;
                            break;
                        case 2:
                            _Ias2 = value;
                            break;
                        case 3:
                            _Ias3 = value;
                            break;
                        case 4:
                            _Imax = value;
                            break;
                        default:
                            switch (num)
                            {
                                case 9:
                                    _I1 = value;
                                    break;
                                case 10:
                                    _I2 = value;
                                    break;
                                default:
                                    switch (num)
                                    {
                                        case 7:
                                            _T1 = value;
                                            break;
                                        case 8:
                                            _T2 = value;
                                            break;
                                        default:
                                            switch (num)
                                            {
                                                case 11:
                                                    _TmaxInv = value;
                                                    break;
                                                default:
                                                    switch (num)
                                                    {
                                                        case 5:
                                                            _Tmax = value;
                                                            break;
                                                        case 6:
                                                            _Tmin = value;
                                                            break;
                                                    }
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                            }
                            break;
                    }
                }
                // Runs on every assignment, even when the value was rejected, so the fitted
                // coefficients follow the stored settings. With a section count of 0 it changes
                // nothing.
                CalcCoeff();
            }
        }

        public override string ToString()
        {
            // _currentSubType is null until a known subtype is set, and string concatenation
            // renders it as empty.
            return "Tel I: " + _currentSubType + " Ip: " + _Ip.ToString() + " Imax: " + _Imax.ToString() + " Ias1: " + _Ias1.ToString() + " Ias2: " + _Ias2.ToString() + " Ias3: " + _Ias3.ToString() + " T1: " + _T1.ToString() + " T2: " + _T2.ToString() + " I1: " + _I1.ToString() + " I2: " + _I2.ToString() + " Tmax: " + _Tmax.ToString() + " Tmin: " + _Tmin.ToString();
        }

        public double Derivative_t(double i)
        {
            throw new NotImplementedException("The Derivative_t method is not implemented.");
        }
    }
}
