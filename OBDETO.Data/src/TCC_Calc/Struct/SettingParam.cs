/*
 * Holds one named numeric setting with a current value, a default, a step and lower and upper
 * limits. The setters accept any value without checks against the limits or the step.
 */
using System;

namespace OBDETO.Data.TCC_Calc.Struct
{
    /// <summary>
    /// Параметры элемента
    /// </summary>
    public class SettingParam : ICloneable
    {
        private string _name;
        private double _value;
        private double _step;
        private double _upperLimit;
        private double _lowerLimit;
        private double _default;

        /// <summary>
        /// Only the name and value are set here, so the default, the step and both limits start at
        /// zero.
        /// </summary>
        public SettingParam(string name, double value)
        {
            _name = name;
            _value = value;
        }

        /// <summary>
        /// The value is not set here and stays zero until it is assigned.
        /// </summary>
        public SettingParam(string name, double defaultValue, double step, double lowerLimit, double upperLimit)
        {
            _name = name;
            _default = defaultValue;
            _step = step;
            _upperLimit = upperLimit;
            _lowerLimit = lowerLimit;
        }

        public string Name
        {
            get { return _name; }
        }

        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public double Step
        {
            get
            {
                return _step;
            }
            set
            {
                _step = value;
            }
        }

        public double UpperLimit
        {
            get
            {
                return _upperLimit;
            }
            set
            {
                _upperLimit = value;
            }
        }

        public double LowerLimit
        {
            get
            {
                return _lowerLimit;
            }
            set
            {
                _lowerLimit = value;
            }
        }

        public double Default
        {
            get
            {
                return _default;
            }
            set
            {
                _default = value;
            }
        }
        
        /// <summary>
        /// The clone is built with the limits constructor, so it copies the name, default, step and
        /// limits, but its Value is zero.
        /// </summary>
        public object Clone()
        {
            return new SettingParam(_name, _default, _step, _lowerLimit, _upperLimit);
        }

        public override string ToString()
        {
            // Prints the default rather than the current value, for example "Ip: 1; {0.5 - 10,
            // 0.1} ". The name must be non-null.
            return _name.ToString()+ ": " + _default.ToString() + "; {"+ _lowerLimit.ToString() + " - " + _upperLimit.ToString() + ", " + _step.ToString() + "} ";
        }
    }
}
