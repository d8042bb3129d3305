/*
 * Holds one CM15 data value, addressed by data set and data point. The value is stored as
 * invariant-culture text in Val with a type tag, and integer, double and date views are derived
 * from that text whenever Val is assigned. Typed constructors and Create turn CLR values into that
 * text through SetValue and ValToStr. GetValues and GetDPAValue map between these values and the
 * fields of attributed structures via CM15StructSerializer. GetUIVal and GetUIValFormat produce
 * display values chosen by a node's editor type and scale. SetUIValue and CreateFromUIVal scale
 * edited input back into stored form, so VT must be set before Val.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;
using OBDETO.CM15.Structs;
using MellaVan.Data.Dto;
using OBDETO.Data;

namespace OBDETO.CM15
{
    /// <summary>
    /// Значение данных из CM15
    /// </summary>
    [Serializable]
    public class CM15Val: ICMVal
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; the default type is INTEGER, so a value
        /// whose VT is never set parses its text as an integer.
        /// </summary>
        public CM15Val()
        {
            VT = eAtomTypes.INTEGER;
        }

        /// <summary>
        /// VT is assigned before SetValue because the Val setter picks its parse branch from VT.
        /// </summary>
        private CM15Val(eAtomTypes vt, object val) 
        {
            VT = vt;
            SetValue(val);
        }

        /// <summary>
        /// Same as above but also stores the address, with the int arguments cast to ushort.
        /// </summary>
        private CM15Val(eAtomTypes vt, object val, int ds, int dp)
        {
            VT = vt;
            SetValue(val);
            DS = (ushort)ds;
            DP = (ushort)dp;
        }

        internal CM15Val(string val) : this(eAtomTypes.STRING, val) 
        { }

        internal CM15Val(int val) : this(eAtomTypes.INTEGER, val)
        { }

        /// <summary>
        /// A uint above int.MaxValue is stored as its decimal text, and the Val setter falls back
        /// to uint parsing, e.g. 4294967295 gives AsInt -1 and AsDouble 4294967295.
        /// </summary>
        internal CM15Val(uint val): this(eAtomTypes.INTEGER, val)
        { }

        /// <summary>
        /// ValToStr writes a bool as INTEGER text "1" or "0", so AsBool reads it back through
        /// AsInt.
        /// </summary>
        internal CM15Val(bool val) : this(eAtomTypes.INTEGER, val)
        { }

        internal CM15Val(float val) : this(eAtomTypes.FLOAT, val)
        { }

        /// <summary>
        /// Float and double text is formatted with the invariant culture, so the decimal separator
        /// is a dot, matching the FLOAT parse in Val.
        /// </summary>
        internal CM15Val(double val) : this(eAtomTypes.FLOAT, val)
        { }

        /// <summary>
        /// For TIMESPAN only the text from TimeSpan.ToString is kept; the Val setter parses nothing
        /// for it, and AsTimeSpan parses it on each read.
        /// </summary>
        internal CM15Val(TimeSpan val) : this(eAtomTypes.TIMESPAN, val)
        { }

        internal CM15Val(int ds, int dp, int val) : this(eAtomTypes.INTEGER, val, ds, dp)
        { }

        internal CM15Val(int ds, int dp, string val) : this(eAtomTypes.STRING, val, ds, dp) 
        { }

        /// <summary>
        /// Dates are converted to UTC and stored as ISO text ending in Z, which the DATE branch of
        /// the Val setter parses back into AsDateTime.
        /// </summary>
        internal CM15Val(int ds, int dp, DateTime val) : this(eAtomTypes.DATE, val, ds, dp) 
        { }

        /// <summary>
        /// Data Set 
        /// </summary>
        [XmlAttribute("Ds")]
        public ushort DS { get; set; }

        /// <summary>
        /// Data Point
        /// </summary> 
        [XmlAttribute("Dp")]
        public ushort DP { get; set; }

        #region VT

        /// <summary>
        /// Variable Type
        /// </summary> 
        [DefaultValue(1)]
        [XmlAttribute("VT")]
        public ushort iVT { get; set; }

        /// <summary>
        /// Тип атома
        /// </summary>
        [XmlIgnore]
        public eAtomTypes VT
        {
            // VT is a typed view over iVT, which is the number XML serialization writes; any
            // ushort casts to an eAtomTypes value without error.
            get
            {
                return (eAtomTypes)iVT;
            }
            set
            {
                iVT = (ushort)value;
            }
        }
        #endregion VT

        /// <summary>
        /// Raw text behind Val, assigned only in the Val setter.
        /// </summary>
        private string _Val;

        /// <summary>
        /// Значение в строковом представлении
        /// </summary>
        [XmlAttribute("Val")]
        public string Val
        {
            get
            {
                return _Val;
            }
            set
            {
                // The raw text is stored before parsing, so Val and AsString hold the new text
                // even when the parse below throws.
                _Val = value;
                // Parse failures are swallowed; any typed view the failing branch did not reach
                // keeps whatever it held before.
                try
                {
                    this.AsString = value;

                    switch (VT)
                    {
                        case eAtomTypes.INTEGER:
                            {
                                int i;
                                uint u;
                                // The signed parse comes first, and uint is tried only for text
                                // outside int range, e.g. "3000000000" sets AsInt to -1294967296
                                // and AsDouble to 3000000000. Text that fits neither leaves both
                                // views unchanged.
                                if (int.TryParse(value, out i))
                                {
                                    AsInt = i;
                                    AsDouble = Convert.ToDouble(i);
                                }
                                else if (uint.TryParse(value, out u))
                                {
                                    AsInt = unchecked((int)u);
                                    AsDouble = Convert.ToDouble(u);
                                }
                                break;
                            }
                        case eAtomTypes.FLOAT:
                            {
                                double d;
                                // The invariant parse accepts sign, exponent, thousands separators
                                // and surrounding spaces, e.g. "1,234.5" gives 1234.5.
                                // Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5
                                // gives 4. A double beyond int range throws OverflowException,
                                // which is caught after AsDouble is already set.
                                if (double.TryParse(value, NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent | NumberStyles.AllowLeadingSign 
                                    | NumberStyles.AllowThousands | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, DefaultFormatProvider, out d))
                                {
                                    AsDouble = d;
                                    AsInt = Convert.ToInt32(d);
                                }
                                break;
                            }
                        case eAtomTypes.DATE:
                            {
                                // Bad or null text makes DateTime.Parse throw, and the catch
                                // absorbs it; ISO text ending in Z parses to a local-time value.
                                AsDateTime = DateTime.Parse(value, DefaultFormatProvider);
                                break;
                            }
                        // STRING, TIMESPAN and all other types get no parsed view here, so AsInt,
                        // AsDouble and AsDateTime are left as they were.
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Значение как Bool (Если значение как целое ненулевое)
        /// </summary>
        [XmlIgnore]
        public bool AsBool { get { return (AsInt != 0); } }

        /// <summary>
        /// Значение как целое
        /// </summary>
        [XmlIgnore]
        public int AsInt
        {
            // Written only by the Val setter, and zero until an INTEGER or FLOAT text has parsed.
            get;
            private set;
        }

        /// <summary>
        /// Значение как DWORD
        /// </summary>
        [XmlIgnore]
        public uint AsDword { get { return (uint)AsInt; } }

        /// <summary>
        /// Значение как число с плавающей точкой
        /// </summary>
        [XmlIgnore]
        public double AsDouble     {      get;      private set;      }

        /// <summary>
        /// Значение как строка
        /// </summary>
        [XmlIgnore]
        public string AsString
        {
            // Mirrors the last text given to Val, whatever the type.
            get;
            private set;
        }

        /// <summary>
        /// Значение как DateTime
        /// </summary>
        [XmlIgnore]
        public DateTime? AsDateTime
        {
            // Only the DATE branch of the Val setter assigns it, so for other types it stays null
            // unless set earlier.
            get;
            private set;
        }

        /// <summary>
        /// Значение как TimeSpan
        /// </summary>
        [XmlIgnore]
        public TimeSpan? AsTimeSpan
        {
            get
            {
                // Parsed afresh on every read and only for TIMESPAN values; text that
                // TimeSpan.Parse cannot read throws here instead of giving null.
                if (VT == eAtomTypes.TIMESPAN && this.Val != null)
                {
                    return TimeSpan.Parse(Val);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Версия ВП, для которой перечитан счетчик
        /// </summary>
        [XmlIgnore] internal protected Version StngsFwVer { get; private set; }

        /// <summary>
        /// StngsFwVer has a private setter, so this is how it is assigned; the CM15ValChange
        /// constructor copies it from its source value this way.
        /// </summary>
        public void SetStngsFwVer(Version ver)
        {
            StngsFwVer = ver;
        }

        /// <summary>
        /// Converts a CLR value to the stored text. Floats, doubles, decimals and dates are
        /// formatted with the invariant culture, so the Val setter can parse them back.
        /// </summary>
        protected string ValToStr(object val)
        {
            if (val is bool)
            {
                return ((bool)val) ? "1" : "0";
            }
            if (val is ushort)
            {
                var vv  = (ushort)val;
                return vv.ToString();
            }
            if (val is uint)
            {
                var vv = (uint)val;
                return vv.ToString();
            }
            if (val is int)
            {
                var vv = (int)val;
                return vv.ToString();
            }
            if (val is float)
            {
                var vv = (float)val;
                return vv.ToString(DefaultFormatProvider);
            }
            if (val is double)
            {
                var vv = (double)val;
                return vv.ToString(DefaultFormatProvider);
            }
            if (val is decimal)
            {
                decimal vv = (decimal)val;
                // A whole decimal is written as an int, e.g. 5.00m gives "5", and a fractional one
                // keeps invariant text, e.g. 2.50m gives "2.50". A whole decimal beyond int range
                // makes the cast throw OverflowException.
                if (vv - Math.Round(vv) == 0)
                {
                    var x = (int)vv;
                    return x.ToString();
                }
                var xx = vv.ToString(DefaultFormatProvider);
                return xx;
            }
            if (val is DateTime)
            {
                var vv = (DateTime)val;
                // Converting to UTC first makes the Z suffix true; a DateTime of Unspecified kind
                // is treated as local by ToUniversalTime.
                var x = vv.ToUniversalTime();
                return x.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffZ");
            }
            if (val is TimeSpan)
            {
                var vv = (TimeSpan)val;
                // Default TimeSpan text, e.g. "01:30:00", which AsTimeSpan reads back with
                // TimeSpan.Parse.
                var r = vv.ToString();
                return r;
            }

            if (val is string)
            {
                return (string)val;
            }

            // Null is accepted only for STRING values, giving a null Val; for any other type it
            // throws, naming DS, DP and VT.
            if (val == null)
            {
                if (VT == eAtomTypes.STRING) return null;
                throw new Exception(Helper.Fill("RCVal does not allow to set NULL-value. DS={0}, DP={1}, VT={2}", DS, DP, VT));
            }

            // Types not listed above, such as long or byte, are rejected; Create widens the small
            // integer types before they get here.
            throw new Exception(Helper.Fill("Unsupported value type={0}({1})", val, val?.GetType()));
        }

        /// <summary>
        /// Every typed assignment passes through here, so the Val setter refreshes the derived
        /// views each time.
        /// </summary>
        internal void SetValue(object val)
        {
            this.Val = ValToStr(val);
        }

        /// <summary>
        /// Turns a stored integer into a display number with scale decimal places, e.g. scale 2 and
        /// 1234 give 12.34. Rounding to scale places trims the binary error from multiplying by
        /// 0.01. A scale of zero or below throws.
        /// </summary>
        private static double IntToUIVal(int scale, int intVal)
        {
            if (scale <= 0)
            {
                throw new Exception("Scale for RCVal must be > 0");
            }

            var kfc = GetKfc(scale);
            var uiVal = Math.Round((intVal * kfc), scale);
            return uiVal;
        }

        /// <summary>
        /// Coefficient 10 to the power of minus scale, e.g. scale 3 gives 0.001.
        /// </summary>
        internal static double GetKfc(int scale)
        {
            double kfc = (double)(1 / Math.Pow(10, scale));
            return kfc;
        }

        /// <summary>
        /// Reverses the display scaling. Text containing a dot is parsed with the invariant culture
        /// and other text with the current culture, then it is divided by kfc and rounded half to
        /// even. For example, "12.34" with kfc 0.01 gives 1234. A result beyond int range throws
        /// OverflowException.
        /// </summary>
        protected static int UIValToInt(string val, double kfc)
        {
            double d = 0;
            if (val.IndexOf('.') >= 0)
            {
                d = Convert.ToDouble(val,  CultureInfo.InvariantCulture);
            }
            else
                d = Convert.ToDouble(val);

            var intVal = Convert.ToInt32(d / kfc);
            return intVal;
        }

        /// <summary>
        /// Boolean and date editors read their views; HEX, TimeSpan and Enum editors get the raw
        /// integer, and text editors get the string. A Numeric INTEGER with positive scale is
        /// divided down, e.g. 250 at scale 1 gives 25. XMLArchiveCombo, editor types not listed and
        /// Numeric with other atom types give null.
        /// </summary>
        internal static object GetUIVal( CM15Val val, eEditorTypes editorType, int? scale)
        {
            switch (editorType)
            {
                case eEditorTypes.Bool:
                    return val.AsBool;

                case eEditorTypes.DateTime:
                    return val.AsDateTime;

                case eEditorTypes.HEX:
                case eEditorTypes.TimeSpan:
                    return val.AsInt;

                case eEditorTypes.Default:
                case eEditorTypes.Password:
                case eEditorTypes.ceButtonEdit:
                    return val.AsString;

                case eEditorTypes.Enum:
                    return val.AsInt;

                case eEditorTypes.Numeric:
                    switch (val.VT)
                    {
                        case eAtomTypes.INTEGER:
                            if (scale != null && scale.Value > 0)
                            {
                                return IntToUIVal(scale.Value, val.AsInt);
                            }
                            else
                            {
                                return val.AsInt;
                            }

                        case eAtomTypes.FLOAT:
                            return val.AsDouble;
                    }
                    break;
                    
                case eEditorTypes.XMLArchiveCombo:
                    break;

            }

            return null;
        }

        /// <summary>
        /// Pairs the format "F" plus scale with the scaled value, e.g. scale 2 and 1234 give "F2"
        /// and 12.34.
        /// </summary>
        protected static UIValInfo GetUIValFormat(int scale, int intVal)
        {
            var valFormat = "F" + scale.ToString();
            var uiVal = IntToUIVal(scale, intVal);
            return new UIValInfo(valFormat, uiVal);
        } 


        /// <summary>
        /// Cases are checked in priority order: a positively scaled INTEGER first, whatever the
        /// editor, then a DateTime editor with config, then any TimeSpan editor, then the
        /// editor-type switch. A TimeSpan editor on a non-TIMESPAN atom throws. A null AsTimeSpan
        /// throws on .Value. Null is returned when nothing matches.
        /// </summary>
        public virtual UIValInfo GetUIValFormat(StructTreeNode node, Version fwVer)
        {
            var scale = node.GetScale(fwVer);
            if (VT == eAtomTypes.INTEGER && scale != null && scale.Value > 0)
            {
                return GetUIValFormat(scale.Value, AsInt);
            }

            // A missing date is shown as DateTime.MinValue rather than null.
            if (node.EditorTypeId == eEditorTypes.DateTime && node.EditorConfig != null)
            {
                var fmt = node.EditorConfig.DateTimeEditor.Format;
                return new UIValInfo(fmt, (AsDateTime != null) ? AsDateTime.Value : DateTime.MinValue);
            }

            if (node.EditorTypeId == eEditorTypes.TimeSpan)
            {
                var timeSpanValFormat = node.GetTimeSpanValFormat(fwVer);
                if (node.AtomTypeId == eAtomTypes.TIMESPAN)
                {
                    return new UIValInfo(timeSpanValFormat, AsTimeSpan.Value);
                }
                else
                {
                    throw new Exception(Helper.Fill("AtomType must be a 'TimeSpan', but '{1}' found, Node={0}", node, node.AtomTypeId));
                }
            }

            // A node with no editor type (the tariff schedule's, ICASettings.CASchedules) gives the text.
            switch (node.EditorTypeId ?? eEditorTypes.Default)
            {
                case eEditorTypes.Enum:
                    return new UIValInfo("D", AsInt);
                case eEditorTypes.HEX:
                    return new UIValInfo("X", AsInt);
                // A DateTime editor without EditorConfig reaches this case and uses the general
                // "G" format.
                case eEditorTypes.DateTime:
                    return new UIValInfo("G", AsDateTime.HasValue ? AsDateTime.Value : DateTime.MinValue);
                case eEditorTypes.TimeSpan:
                    throw new Exception("TimeSpan-edit without EditorConfig");
                case eEditorTypes.Default:
                case eEditorTypes.Password:
                case eEditorTypes.ceButtonEdit:
                case eEditorTypes.IpAddress:
                case eEditorTypes.Mask:
                case eEditorTypes.XMLArchiveCombo:
                    return new UIValInfo(null, this.AsString);
                case eEditorTypes.Bool:
                    // The Bool editor gets a bool derived from AsInt, although the format string
                    // given is "D".
                    return new UIValInfo("D", AsInt != 0);
                case eEditorTypes.Numeric:
                    switch (VT)
                    {
                        case eAtomTypes.INTEGER:
                            if (scale != null && scale.Value > 0)
                            {
                                return GetUIValFormat(scale.Value, AsInt);
                            }
                            else
                            {
                                return new UIValInfo("D", AsInt);
                            }
                        case eAtomTypes.FLOAT:
                            // Unscaled floats always use four decimals.
                            return new UIValInfo("F4", AsDouble);

                        case eAtomTypes.TIMESPAN:
                            // A TIMESPAN under a Numeric editor is shown as a whole count of the
                            // node's units. For example, 00:01:30 gives 90 with "s", and 2 with
                            // "min" because Convert rounds 1.5 to even. Other aliases, or no
                            // units, fall through to null.
                            var val = TimeSpan.Parse(this.Val);
                            if (node.Units != null)
                            {
                                uint? iVal = null;
                                switch (node.Units.Alias)
                                {
                                    case "min":
                                        iVal = Convert.ToUInt32(val.TotalMinutes);
                                        break;
                                    case "s":
                                        iVal = Convert.ToUInt32(val.TotalSeconds);
                                        break;
                                    case "ms":
                                        iVal = Convert.ToUInt32(val.TotalMilliseconds);
                                        break;
                                }

                                if (iVal != null)
                                {
                                    // The value's own type stays TIMESPAN; only the display
                                    // value is given in whole units.
                                    return new UIValInfo("D", iVal.Value);
                                }
                            }
                            break;
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// For a positively scaled INTEGER the UI number is divided by kfc back to the raw integer,
        /// e.g. 12.34 at scale 2 gives 1234. Double and float round through Convert.ToInt32, while
        /// the decimal, int and uint casts truncate, so 12.349m at scale 2 gives 1234.
        /// </summary>
        private void SetUIValue(object val, int? scale)
        {
            if (this.VT == eAtomTypes.INTEGER && scale != null && scale.Value > 0)
            {
                var kfc = GetKfc(scale.Value);

                int intVal = 0;
                if (val is double)
                {
                    intVal = Convert.ToInt32((double)val / kfc);
                }
                else if (val is float)
                {
                    intVal = Convert.ToInt32((float)val / kfc);
                }
                else if (val is decimal)
                {
                    intVal = (int)((decimal)val / Convert.ToDecimal(kfc));
                }
                else if (val is int)
                {
                    intVal = (int)((int)val / kfc);
                }
                else if (val is uint)
                {
                    intVal = (int)((uint)val  / kfc);
                }
                else if (val is string)
                {
                    intVal = UIValToInt((string)val, kfc);
                }
                else
                {
                    throw new Exception(Helper.Fill("Unsupported value type {0} for RCVal",  val));
                }

                this.SetValue(intVal);
            }
            else if (val is TimeSpan)
            {
                this.SetValue(val);                
            }
            else
            {
                // At scale exactly 0 a fractional value for an INTEGER is rounded half to even,
                // e.g. 2.5 gives 2. With no scale it is stored as its own text, which the INTEGER
                // parse leaves unparsed when it has a fraction.
                if (VT == eAtomTypes.INTEGER && scale != null && scale.Value == 0)
                {
                    if (val is double || val is float || val is decimal )
                    {
                        var d = Convert.ToInt32(val);
                        this.SetValue(d);
                        return;
                    }
                }

                this.SetValue(val);
            }
        }

        /// <summary>
        /// Looks up the node's scale for the given firmware version before converting.
        /// </summary>
        public void SetUIValue(object val, StructTreeNode node, Version fwVer)
        {
            SetUIValue(val, node.GetScale(fwVer));
        }       

        /// <summary>
        /// MENU and BOOLEAN atoms are stored as INTEGER. VT is set before SetUIValue because both
        /// the scaling branch and the Val parse depend on it. DS and DP are set afterwards and stay
        /// 0 when not given.
        /// </summary>
        internal static CM15Val CreateFromUIVal(object uiVal, eAtomTypes vt, int? scale, int? ds, int? dp)
        {
            CM15Val rcv = null;
            rcv = new CM15Val();

            if (vt == eAtomTypes.MENU)
            {
                rcv.VT = eAtomTypes.INTEGER;
            }
            else if (vt == eAtomTypes.BOOLEAN)
            {
                rcv.VT = eAtomTypes.INTEGER;
            }
            else
            {
                rcv.VT = vt;
            }

            rcv.SetUIValue(uiVal, scale);

            if (ds.HasValue)
            {
                rcv.DS = (ushort)ds.Value;
            }

            if (dp.HasValue)
            {
                rcv.DP = (ushort)dp.Value;
            }

            return rcv;
        }

        /// <summary>
        /// A type reported by the firmware wins. Integer, SignedInteger, TimeSpan, Enum and Boolean
        /// map to INTEGER, and Float maps to FLOAT. Any other firmware kind throws. Without one,
        /// the member's configured atom type is used.
        /// </summary>
        internal static eAtomTypes GetVT(StructMember m)
        {
            if (m.VT != null) //Прочитан из фирмваре
            {
                var v = (eVT)m.VT.Value;

                if (Helper.In(v, eVT.Integer, eVT.SignedInteger, eVT.TimeSpan,  eVT.Enum, eVT.Boolean ))
                {
                    return eAtomTypes.INTEGER;
                }
                if (v == eVT.Float )
                {
                    return eAtomTypes.FLOAT;
                }
                throw new Exception(Helper.Fill("Unsupported firmware VT={0}  for '{1}'", v, m));
            }

            return m.AtomTypeId;
        }

        internal static CM15Val CreateFromUIVal(object uiVal, StructTreeNode node, Version fwVer)
        {
            // The address comes from the node's last DS and DP; a missing one leaves 0.
            return CreateFromUIVal(uiVal, GetVT(node), node.GetScale(fwVer), node.iLastDS, node.iLastDP); 
        }

        #region ICMVal

        /// <summary>
        /// Explicit interface members expose the address as decimal text.
        /// </summary>
        string ICMVal.DS { get { return this.DS.ToString(); } }

        string ICMVal.DP { get { return this.DP.ToString(); } }

        #endregion ICMVal

        /// <summary>
        /// Invariant culture shared by the parsing and formatting that must round-trip through Val.
        /// </summary>
        protected static IFormatProvider DefaultFormatProvider = CultureInfo.InvariantCulture;

        /// <summary>
        /// Maps a CLR value to the matching typed constructor. Small integer types widen to int,
        /// decimal becomes a FLOAT double, and DateTime goes through the default constructor with
        /// VT set before SetValue. Null and unlisted types throw.
        /// </summary>
        internal static CM15Val Create(object val)
        {
            if (val == null)
            {
                throw new Exception("Try set null value for new RCVal");
            }
            if ( val is bool )
            {
                return new CM15Val((bool)val);
            }
            if (val is sbyte)
            {
                return new CM15Val(Convert.ToInt32((sbyte)val));
            }
            if (val is byte) 
            {
                return new CM15Val(Convert.ToInt32((byte)val));
            }
            if (val is short)
            {
                return new CM15Val(Convert.ToInt32((short)val));
            }
            if (val is ushort)
            {
                return new CM15Val(Convert.ToInt32((ushort)val));
            }
            if (val is int)
            {
                return new CM15Val((int)val);
            }
            if (val is uint)
            {
                return new CM15Val((uint)val);
            }
            if (val is float)
            {
                return new CM15Val((float)val);
            }
            if (val is double)
            {
                return new CM15Val((double)val);
            }
            if (val is decimal)
            {
                return new CM15Val((double)(decimal)val);
            }
            if (val is string)
            {
                return new CM15Val((string)val);
            }
            if (val is DateTime)
            {
                var rcv = new CM15Val();
                rcv.VT = eAtomTypes.DATE;
                rcv.SetValue(val);
                return rcv;
            }
            if (val is TimeSpan)
            {
                return new CM15Val((TimeSpan)val);
            }
            if (val is byte[])
            {
                // Bytes are decoded with Encoding.Default, and any text containing a NUL character
                // becomes an empty STRING.
                var str = System.Text.Encoding.Default.GetString((byte[])val);
                if (str.IndexOf('\0') >= 0)
                {
                    str = string.Empty;
                }
                return new CM15Val(str);
            }

            throw new Exception(Helper.Fill("Unsupported value type={0}", val));
        }

        internal static CM15Val Create(int ds, int val)
        {
            return new CM15Val(val) { DS = (ushort)ds, DP = 0 };
        }


        /// <summary>
        /// Привести значения DataPointAttribute-ов структуры к RCVал 
        /// </summary>
        /// <param name="obj">структура с DataPointAttribute-ами</param>
        /// <param name="dpaAttrs">DataPointAttribute-ы структуры (в том числе вложенных)</param>
        /// <returns></returns>
        internal static List<CM15Val> GetValues(ref object obj, Dictionary<string, DataPointAttribute> dpaAttrs)
        {
            var list = new List<CM15Val>(dpaAttrs.Count);
            // Converts every attributed field of the structure according to the attribute's VT.
            // Unix times become DATE values, HH:MM words become TIMESPAN, BCD passwords are
            // decoded from a uint, and Reserved fields are skipped. The result is sorted by DS
            // then DP, so output order does not follow attribute order.
            foreach (var v in CM15StructSerializer.GetDPAValues(ref obj, dpaAttrs.Values))
            {
                var dpa = v.Key;
                CM15Val rcv = null;

                if (dpa.VT == eVT.UnixDateTime)
                {
                    rcv = CM15Val.Create(CM15StructSerializer.GetLogRecTime((byte[])v.Value));
                }
                else if (dpa.VT == eVT.Reserved)  
                {
                    continue; //Поле зарезервированно
                }
                else if (dpa.VT == eVT.BCDPassword)
                {
                    // Only a uint is accepted for a BCD password; any other raw type throws,
                    // naming the value and VT.
                    if (v.Value is uint)
                    {
                        var passw = BCDPassword.FromDword((uint)v.Value);
                        rcv = CM15Val.Create(passw);
                    }
                    else
                    {
                        throw new Exception(Helper.Fill("Unknown data {0} for {1}", v.Value, dpa.VT));
                    }
                }
                else if (dpa.VT == eVT.TimeHHMM)
                {
                    // Convert.ToUInt16 throws OverflowException for raw values outside 0 to 65535.
                    var d = Convert.ToUInt16(v.Value);
                    TimeSpan ts = CM15StructSerializer.timeHHMM_to_TimeSpan(d);
                    rcv = CM15Val.Create(ts);
                }
                else
                    rcv = CM15Val.Create(v.Value);

                // The address comes from the attribute and replaces whatever Create set.
                rcv.DS = (ushort)dpa.DS;
                rcv.DP = (ushort)dpa.DP;
                list.Add(rcv);
            }

            return list.OrderBy(o => o.DS).ThenBy(o => o.DP).ToList();
        }

        internal object GetDPAValue(DataPointAttribute dpa)
        {
            // Inverse of GetValues for one field: special VTs are checked first, then the field's
            // CLR type. The date and time-span branches throw on .Value when the parsed view is
            // null.
            if (dpa.VT == eVT.UnixDateTime)
            {
                return CM15StructSerializer.ToLogRecTime(AsDateTime.Value);
            }
            if (dpa.VT == eVT.BCDPassword)
            {
                return BCDPassword.ToDword(AsString);
            }
            if (dpa.VT == eVT.TimeHHMM)
            {
                return CM15StructSerializer.timeHHMM_from_TimeSpan(AsTimeSpan.Value);
            }

            if (dpa.MemberType == typeof(bool))
            {
                return this.AsBool;
            }
            if (dpa.MemberType == typeof(sbyte))
            {
                return (sbyte)this.AsInt;
            }
            if (dpa.MemberType == typeof(byte))
            {
                return (byte)this.AsInt;
            }
            if (dpa.MemberType == typeof(short))
            {
                return (short)this.AsInt;
            }
            if (dpa.MemberType == typeof(ushort))
            {
                return (ushort)this.AsInt;
            }
            if (dpa.MemberType == typeof(int))
            {
                return this.AsInt;
            }
            if (dpa.MemberType == typeof(uint))
            {
                return this.AsDword;
            }
            if (dpa.MemberType == typeof(float))
            {
                return Convert.ToSingle(this.AsDouble);
            }
            if (dpa.MemberType == typeof(double))
            {
                return this.AsDouble;
            }
            if (dpa.MemberType == typeof(TimeSpan))
            {
                return this.AsTimeSpan.Value;
            }
            if (dpa.MemberType == typeof(string))
            {
                return this.AsString;
            }

            throw new Exception(Helper.Fill("Unsupported DPA member type ={0}", dpa.MemberType));
        }

        /// <summary>
        /// Debug text in the form DS.DP=Val (VT), e.g. "3.7=12 (INTEGER)".
        /// </summary>
        public override string ToString()
        {
            return Helper.Fill("{0}.{1}={2} ({3})", DS, DP, Val, VT);
        }

        public string ToString2()
        {
            // Null or empty text shows as "none".
            return !string.IsNullOrEmpty(Val) ? Val : "none";
        }

        public CM15Val Clone()
        {
            // A shallow copy that shares the StngsFwVer reference and does not re-parse Val.
            var t = (CM15Val)this.MemberwiseClone();
            return t;
        }
    }
}
