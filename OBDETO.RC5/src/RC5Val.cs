/*
 * Holds one typed device value, addressed by a DS/DP pair, and stores it as an XML-serializable
 * string tagged with a variant type code. Writing Val re-parses the text into the typed As*
 * properties, so every constructor and setter goes through ValToStr and then Val. The UI side
 * reads values through GetUIVal or GetUIValFormat and writes them through SetUIValue or
 * CreateFromUIVal. For scaled integers a structure node supplies a decimal scale, which depends on
 * the firmware or settings version, and the raw integer is divided or multiplied by a power of
 * ten. Timespan nodes convert through the node's TimeSpanEdit instead.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.RC5
{
    [Serializable]
    public class RC5Val : ICMVal
    {
        /// <summary>
        /// Invariant culture, so parsing and formatting of floats and dates always use '.' as the
        /// decimal separator, whatever the thread culture.
        /// </summary>
        protected static IFormatProvider DefaultFormatProvider = CultureInfo.InvariantCulture;

        /// <summary>
        /// Any type code with the VT_ARRAY bit set makes the Val setter parse the text as a
        /// DateTime.
        /// </summary>
        public const eVARENUM VAR_DATETIME = (eVARENUM)(eVARENUM.VT_UI1 | eVARENUM.VT_ARRAY);

        /// <summary>
        /// Aliases of the TCC library slot members: the library key, its parameters and its MMI name.
        /// </summary>
        public const string UNIQUEKEY = "UniqueKey";
        public const string PARAMETERS = "Parameters";
        public const string MMINAME = "MMIName";

        public RC5Val()
        {
        }

        #region constrtuctors

        /// <summary>
        /// iVT is assigned before SetValue because the Val setter branches on VT to fill the typed
        /// properties; in the reverse order the value would be parsed under the previous type.
        /// </summary>
        private RC5Val(eVARENUM vt, object val)
        {
            iVT = (ushort)vt;
            SetValue(val);
        }

        internal RC5Val(int val) : this(eVARENUM.VT_I4, val)
        {
            
        }

        /// <summary>
        /// A bool is stored as VT_I4, with ValToStr turning true/false into "1"/"0".
        /// </summary>
        internal RC5Val(bool val) : this(eVARENUM.VT_I4, val)
        {
        }

        internal RC5Val(ushort val) : this(eVARENUM.VT_I4, val)
        {

        }

        /// <summary>
        /// Chains through the int constructor, so the value is typed VT_I4 before DS and DP are
        /// set.
        /// </summary>
        internal RC5Val(int ds, int dp, int val) : this(val)
        {
            DS = (ushort)ds;
            DP = (ushort)dp;
        }

        internal RC5Val(int ds, int dp, string val) : this(val)
        {
            DS = (ushort)ds;
            DP = (ushort)dp;
        }

        protected RC5Val(string val) : this(eVARENUM.VT_BSTR, val)
        {
        }

        protected RC5Val(float val) : this(eVARENUM.VT_R4, val)
        {
        }

        protected RC5Val(double val) : this(eVARENUM.VT_R8, val)
        {
        }

        #endregion constructors

        #region serializable fields

        [XmlAttribute("Ds")]
        public ushort DS { get; set; }
        [XmlAttribute("Dp")]
        public ushort DP { get; set; }
        [XmlAttribute("VT")]
        public ushort iVT { get; set; }
        [XmlIgnore]
        public eVARENUM VT {
            get { return (eVARENUM) iVT; }
        }

        /// <summary>
        /// The raw text that is serialized; the As* properties below are only derived from it.
        /// </summary>
        private string _Val;
        [XmlAttribute("Val")]
        public string Val { 
            get { return _Val; } 
            // For XML deserialization iVT must already hold the right type when this runs,
            // otherwise the text is parsed under the wrong type.
            set { 
                _Val = value;
                // A parse failure is caught, so Val keeps the raw text and the typed properties
                // keep whatever they held before the failing step.
                try {
                    // AsString always mirrors the raw text, whatever the type.
                    AsString = value;

                    // The array bit is tested before the switch, so array-flagged types never
                    // reach the switch cases.
                    if ((VT & eVARENUM.VT_ARRAY) != 0)
                    {
                        AsDateTime = DateTime.Parse(value, DefaultFormatProvider);
                    }
                    else
                    {
                        switch (VT)
                        {
                            case eVARENUM.VT_CY:
                            case eVARENUM.VT_DATE:
                            case eVARENUM.VT_BSTR:
                                // Currency, date and string types keep only AsString.
                                break;
                            case eVARENUM.VT_I4:
                                int i;
                                // Non-numeric text leaves AsInt and AsDword unchanged; a negative
                                // value such as -1 gives AsDword 4294967295.
                                if (int.TryParse(value, out i))
                                {
                                    AsInt = i;
                                    AsDword = (uint)i;
                                }
                                break;
                            case eVARENUM.VT_R4:
                                AsFloat = float.Parse(value, DefaultFormatProvider);
                                break;
                            case eVARENUM.VT_R8:
                                AsDouble = double.Parse(value, DefaultFormatProvider);
                                break;
                        }
                    }
                } catch(Exception) {}
            } 
        }

        #endregion fields

        #region real values

        [XmlIgnore]
        public uint AsDword { get; private set; }
        [XmlIgnore]
        public bool AsBool { get { return AsDword != 0; } }
        [XmlIgnore]
        public int AsInt { get; private set; }
        [XmlIgnore]
        public float AsFloat { get; private set; }
        [XmlIgnore]
        public double AsDouble  { get; private set; }
        [XmlIgnore]
        public string AsString { get; private set; }
        [XmlIgnore]
        public DateTime? AsDateTime { get; private set; }
        #endregion real values

        [XmlIgnore]
        protected internal Version StngsFwVer { get; private set; }

        public void SetStngsFwVer(Version ver)
        {
            StngsFwVer = ver;
        }

        /// <summary>
        /// Converts a CLR value into the canonical text stored in Val; numbers use the invariant
        /// culture so the setter can parse them back.
        /// </summary>
        protected string ValToStr(object val)
        {
            if (val is bool) {
                return ((bool) val) ? "1" : "0";
            }
            if (val is ushort)
            {
                ushort aval = (ushort)val;
                return aval.ToString();
            }
            if (val is uint)
            {
                uint aval = (uint)val;
                return aval.ToString();
            }
            if (val is int)
            {
                int aval = (int)val;
                return aval.ToString();
            }
            if (val is float)
            {
                float aval = (float)val;
                return aval.ToString(DefaultFormatProvider);
            }
            if (val is double)
            {
                double aval = (double)val;
                return aval.ToString(DefaultFormatProvider);
            }

            if (val is decimal)
            {
                var aval = (decimal) val;
                // A whole decimal is written as an int, e.g. 5.00m gives "5" while 5.25m gives
                // "5.25".
                if (aval - Math.Round(aval) == 0)
                {
                    var v = (int) aval;
                    return v.ToString();
                }
                return aval.ToString(DefaultFormatProvider);
            }

            if (val is DateTime)
            {
                // Dates are normalized to UTC and written with milliseconds and a trailing Z, e.g.
                // "2000-01-02T03:04:05.678Z".
                var aval = ((DateTime)val).ToUniversalTime();
                return aval.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffZ");
            }
            if (val is TimeSpan)
            {
                var aval = (TimeSpan)val;
                return aval.ToString();
            }
            if (val is string)
            {
                return (string)val;
            }

            // Null is accepted only for string-typed values, where it makes Val null; every other
            // type throws.
            if (val == null)
            {
                if (VT == eVARENUM.VT_BSTR) {
                    return null;
                }
                else
                {
                    throw new Exception(Helper.Fill("RCVal does not allow to set NULL-value. DS={0}, DP={1}, VT={2}", DS, DP, VT));
                }
            }
            
            throw new Exception(Helper.Fill("Unsupported value type={0}({1})", val, val != null ? (object) val.GetType() : null));
        }

        internal void SetValue(object val)
        {
            Val = ValToStr(val);
        }

        /// <summary>
        /// Returns the factor from raw integer to UI value, e.g. scale 2 gives 0.01.
        /// </summary>
        internal static double GetKfc(int scale)
        {
            var val = (double)(1.0 / Math.Pow(10, scale));
            return val;
        }

        /// <summary>
        /// Scales a raw integer for display, e.g. scale 2 and 1234 give 12.34; rounding to the
        /// scale removes floating-point noise such as 12.340000000000002.
        /// </summary>
        private static double IntToUIVal(int scale, int intVal)
        {
            if (scale <= 0)
            {
                throw new Exception("Scale for RCVal must be > 0");
            }

            var kfc = GetKfc(scale);

            var ret = Math.Round(intVal * kfc, scale);

            return ret;
        }

        /// <summary>
        /// Inverse of IntToUIVal, e.g. "12.34" with 0.01 gives 1234, rounded to nearest by
        /// Convert.ToInt32.
        /// </summary>
        protected static int UIValToInt(string val, double kfc)
        {
            var n = 0.0;
            // Text containing '.' is parsed invariantly; otherwise the current culture is used, so
            // "12,34" works where comma is the decimal separator.
            if (val.IndexOf('.') >= 0)
            {
                n = Convert.ToDouble(val, CultureInfo.InvariantCulture);
            }
            else
            {
                n = Convert.ToDouble(val);
            }
            return Convert.ToInt32(n / kfc);
        }

        /// <summary>
        /// Возвращает значение в UI-формате
        /// </summary>
        internal static object GetUIVal(RC5Val val, eEditorTypes editorType, int? scale)
        {
            // Picks the typed property by editor type; numeric VT_I4 with a positive scale becomes
            // a double, e.g. AsInt 1234 with scale 2 gives 12.34.
            switch (editorType)
            {
                case eEditorTypes.Boolean:
                    return val.AsInt;
                case eEditorTypes.Enum:
                    return val.AsInt;
                case eEditorTypes.DateTime:
                    return val.AsDateTime;
                case eEditorTypes.Datespan:
                    return val.AsInt;
                case eEditorTypes.XmlId:
                case eEditorTypes.String:
                case eEditorTypes.ceButtonEdit:
                    return val.AsString;
                case eEditorTypes.Boool:
                    return val.AsBool;
                case eEditorTypes.Numeric:
                    switch (val.VT)
                    {
                        case eVARENUM.VT_I4:
                            if (scale.HasValue &&
                                scale > 0)
                            {
                                var ret = IntToUIVal(scale.Value, val.AsInt);
                                return ret;
                            }
                            else 
                            {
                                return val.AsInt;        
                            }
                        case eVARENUM.VT_R4:
                            return val.AsFloat;
                        case eVARENUM.VT_R8:
                            return val.AsDouble;
                    }
                    break;
            }
            // Editor types not listed, and numeric values of other types, yield null.
            return null;
        }

        /// <summary>
        /// Return UI-format-string for value
        /// </summary>
        protected static UIValInfo GetUIValFormat(int scale, int intVal)
        {
            // Builds a fixed-point format with as many decimals as the scale, e.g. scale 3 gives
            // "F3".
            var format = Helper.Fill("F{0}", scale);
            var val = IntToUIVal(scale, intVal);

            return new UIValInfo (format, val);
        }

        private static int? GetNodeScale(StructTreeNode node, Version fwVer, Version stngsVer)
        {
            // Uses the settings firmware version when the node's scale depends on it and one is
            // set, otherwise the firmware version.
            var ver = node.IsScaleFwDependent
                ? (stngsVer ?? fwVer)
                : fwVer;
            return node.GetScale(ver);
        }
        private static TimeSpanEdit GetNodeTimeSpanEdit(StructTreeNode node, Version fwVer, Version stngsVer)
        {
            // Only Datespan nodes have time units; any other editor type returns null, which makes
            // SetUIValue skip the timespan branch.
            if (node.EditorTypeId == eEditorTypes.Datespan)
            {
                var ver = node.IsValUnitsFwDependent
                    ? (stngsVer ?? fwVer)
                    : fwVer;
                return node.GetTimeSpanValUnits(ver);
            }
            return null;
        }

        private int? GetNodeScale(StructTreeNode node, Version fwVer)
        {
            return GetNodeScale(node, fwVer, StngsFwVer);
        }
        private TimeSpanEdit GetNodeTimeSpanEdit(StructTreeNode node, Version fwVer)
        {
            return GetNodeTimeSpanEdit(node, fwVer, StngsFwVer);
        }

        /// <summary>
        /// Return UI-format info for Structure Node Info
        /// </summary>
        public virtual UIValInfo GetUIValFormat(StructTreeNode node, Version fwVer)
        {
            var scale = GetNodeScale(node, fwVer);

            if (VT == eVARENUM.VT_I4 && scale.HasValue && scale.Value > 0 ) {

                // For 16-bit nodes the low 16 bits are read as signed, e.g. Val "65535" becomes -1
                // before scaling.
                if (node.VT == (int)eVARENUM.VT_I2)
                {
                    var val = (short)AsDword;
                    return GetUIValFormat(scale.Value, val);
                }
                return GetUIValFormat(scale.Value, AsInt);
            }

            // A DateTime node uses the configured format only when EditorConfig is present;
            // otherwise it falls through to the generic "G" case below.
            if (node.EditorTypeId == eEditorTypes.DateTime
                && node.EditorConfig != null
                )
            {
                return new UIValInfo(node.EditorConfig.DateTimeEditor.Format, AsDateTime ?? DateTime.MinValue);
            }

            if (node.EditorTypeId == eEditorTypes.Datespan)
            {
                // Same version choice as GetNodeTimeSpanEdit: the settings version wins only when
                // the units depend on firmware.
                var tmeCfg = node.IsValUnitsFwDependent
                    ? node.GetTimeSpanValUnits(StngsFwVer ?? fwVer)
                    : node.GetTimeSpanValUnits(fwVer);
                // The stored integer is turned into a TimeSpan by the node's units, paired with
                // its display format.
                var ret = new UIValInfo(tmeCfg.Format, tmeCfg.AsTimeSpan(AsInt));
                return ret;
            }

            switch (node.EditorTypeId)
            {
                case eEditorTypes.Boolean:
                    return new UIValInfo("D", AsInt);
                case eEditorTypes.Enum:
                    // Enumeration values are shown as hexadecimal.
                    return new UIValInfo("X", AsInt);
                case eEditorTypes.DateTime:
                    return new UIValInfo("G", AsDateTime ?? DateTime.MinValue);
                case eEditorTypes.Datespan:
                    throw new Exception("TimeSpan-edit without EditorConfig");
                case eEditorTypes.XmlId:
                case eEditorTypes.String:
                case eEditorTypes.ceButtonEdit:
                    return new UIValInfo(null,AsString);
                case eEditorTypes.DateTimeOffset:
                    return new UIValInfo(null, AsString);
                case eEditorTypes.Byte:
                    return new UIValInfo(null, AsString);
                case eEditorTypes.UInt16:
                    return new UIValInfo(null, AsString);
                case eEditorTypes.Boool:
                    return new UIValInfo("D", AsInt != 0);
                case eEditorTypes.Numeric:
                    switch (VT)
                    {
                        case eVARENUM.VT_I4:
                            //#5998
                            var i = node.VT == (int)eVARENUM.VT_I2
                                ? (short)AsDword
                                : AsInt;
                            if (scale.HasValue &&
                                scale > 0)
                            {
                                var ret = GetUIValFormat(scale.Value, i);
                                return ret;
                            }
                            // An unscaled integer is shown as a plain decimal.
                            return new UIValInfo("D", i);
                        case eVARENUM.VT_R4:
                            return new UIValInfo("F4", AsFloat);
                        case eVARENUM.VT_R8:
                            return new UIValInfo("F4", AsDouble);
                    }
                    break;
            }

            // Unhandled editor types, and numeric values of other types, return null.
            return null;
        }


        /// <summary>
        /// Converts a UI value back into storage text; the branch order matters because a scaled
        /// VT_I4 takes precedence over the timespan conversion.
        /// </summary>
        void SetUIValue(object val, int? scale, TimeSpanEdit timespanCfg)
        {
            if (VT == eVARENUM.VT_I4 &&
                scale.HasValue &&
                scale > 0)
            {
                // E.g. 12.34 with scale 2 gives kfc 0.01 and a stored 1234; an int 5 gives 500.
                var kfc = GetKfc(scale.Value);

                var rcVal = 0;
                if (val is double)
                {
                    // double and float are rounded to nearest by Convert.ToInt32, while the
                    // decimal, int and uint casts below truncate toward zero.
                    rcVal = Convert.ToInt32((double)val / kfc);
                }
                else if (val is float)
                {
                    rcVal = Convert.ToInt32((float)val / kfc);
                }
                else if (val is decimal)
                {
                    rcVal = (int)((decimal)val / Convert.ToDecimal(kfc));
                }
                else if (val is int)
                {
                    rcVal = (int)((int)val / kfc);
                }
                else if (val is uint)
                {
                    rcVal = (int)((uint)val / kfc);
                }
                else if (val is string)
                {
                    rcVal = UIValToInt((string)val, kfc);
                }
                else
                {
                    throw new Exception(Helper.Fill("Unsupported value type {0} for RCVal", val));
                }
                // Storing an int keeps VT unchanged, since SetValue only rewrites Val.
                SetValue(rcVal);
            }
            else if (val is TimeSpan && timespanCfg != null)
            {
                // The TimeSpan is converted into the node's integer units.
                var ret = timespanCfg.AsInt((TimeSpan)val);
                SetValue(ret);
            }
            else if (VT == eVARENUM.VT_I4 &&
                     scale.HasValue &&
                     scale.Value == 0)
            {
                // #5577: Типы хранятся по формату VT_I4, а float - это внутренне конвертированной тип.
                //        Возможна такая ситуация: uint-value(RC5)->float(UI.Worker)->uint(UI.Worker)
                if (val is double || val is float || val is decimal)
                {
                    // An unscaled VT_I4 can come back from the UI as a float; e.g. 3.0f is
                    // converted to 3 so the stored text parses as an int.
                    var ret = Convert.ToInt32(val);
                    SetValue(ret);
                }
                else
                {
                    SetValue(val);    
                }
            }
            else
            {
                // Any other value is stored as-is by ValToStr under the current VT, e.g. a string
                // for VT_BSTR.
                SetValue(val);
            }
        }

        /// <summary>
        /// Set value in UI-format
        /// </summary>
        public void SetUIValue(object val, StructTreeNode node, Version fwVer)
        {
            // Scale and timespan units are resolved against this instance's settings firmware
            // version.
            var scale = GetNodeScale(node, fwVer);
            var timespanCfg = GetNodeTimeSpanEdit(node, fwVer);
            SetUIValue(val, scale, timespanCfg);
        }

        /// <summary>
        /// Builds a value from UI input; a known type code is applied before the conversion so
        /// scaling applies, otherwise the type is inferred from the CLR type of the input.
        /// </summary>
        internal static RC5Val CreateFromUIVal(object uiVal, int? vt, int? scale, TimeSpanEdit timespanCfg, int? ds, int? dp)
        {
            RC5Val val = null;
            if (vt.HasValue)
            {
                val = new RC5Val();
                val.iVT = (ushort)vt.Value;
            }
            else
            {
                val = RC5Val.Create(uiVal);
            }

            val.SetUIValue(uiVal, scale, timespanCfg);
            // DS and DP are assigned only when supplied; otherwise they remain as the constructor
            // left them.
            if (ds.HasValue)
            {
                val.DS = (ushort)ds.Value;
            }
            if (dp.HasValue)
            {
                val.DP = (ushort)dp.Value;
            }
            return val;
        }

        internal static RC5Val CreateFromUIVal(object uiVal, StructTreeNode node, Version fwVer, Version stngsVer)
        {
            // Takes the type and the last DS/DP from the node and resolves scale and units with
            // the explicit settings version, because there is no instance yet.
            return CreateFromUIVal(uiVal, node.VT, GetNodeScale(node, fwVer, stngsVer), GetNodeTimeSpanEdit(node, fwVer, stngsVer), node.iLastDS, node.iLastDP);
        }

        /// <summary>
        /// Infers the variant type from the CLR type; null and unlisted types throw.
        /// </summary>
        private static RC5Val Create(object val) {

            if (val == null) {
                throw new Exception("Try set null value for new RCVal");
            }
            if (val is bool) {
                return new RC5Val((bool) val);
            }
            if (val is ushort)
            {
                return new RC5Val((ushort)val);
            }
            if (val is int)
            {
                return new RC5Val((int)val);
            }
            if (val is float) {
                return new RC5Val((float) val);
            }
            if (val is double) {
                return new RC5Val((double) val);
            }
            // Whole decimals become VT_I4 and fractional ones VT_R8, e.g. 2.0m gives an int and
            // 2.5m a double.
            if (val is decimal) { 
                var aval = (decimal)val;
                if (aval - Math.Round(aval) == 0)
                {
                    return new RC5Val((int) aval);
                }
                else
                {
                    return new RC5Val((double)aval);
                }
            }

            if (val is string)
            {
                return new RC5Val((string) val);
            }

            throw new Exception(Helper.Fill("Unsupported value type={0}", val));
        }

        /// <summary>
        /// Creates a VT_I4 value at the given DS with DP fixed to 0.
        /// </summary>
        internal static RC5Val Create(int ds, int val)
        {
            var ret = new RC5Val(val)
            {
                DS = (ushort) ds, 
                DP = 0
            };
            return ret;
        }


        #region ToString

        /// <summary>
        /// E.g. "3.7=12 (VT_I4)".
        /// </summary>
        public override string ToString()
        {
            var ret = Helper.Fill("{0}.{1}={2} ({3})", DS, DP, Val, VT);
            return ret;
        }

        public string ToString2()
        {
            // Null or empty text is shown as "none".
            var ret = string.IsNullOrEmpty(Val) ? "none" : Val;
            return ret;
        }
        
        #endregion toStrings

        /// <summary>
        /// Клонирует объект.
        /// Все поля-значания-типов скопированы, ссылочные сылки - нет.
        /// 
        /// Не забудте обновить его, если добавите в класе поля-ссылки
        /// </summary>
        /// <returns></returns>
        public RC5Val Clone()
        {
            // Shallow copy: value-type properties and strings are duplicated, while StngsFwVer
            // refers to the same Version instance.
            var ret = (RC5Val)MemberwiseClone();
            return ret;
        }

        #region ICMVal implementation

        /// <summary>
        /// The interface exposes DS and DP as decimal text.
        /// </summary>
        string ICMVal.DS { get { return DS.ToString(); } }
        string ICMVal.DP { get { return DP.ToString(); } }

        #endregion
    }
}
