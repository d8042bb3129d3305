/*
 * Holds one device data-point value, addressed by DS and DP, as the text in Val together with an
 * atom type VT. Values come in either through the Val property, as XmlSerializer does, or through
 * SetValue, which first formats them with ValToStr. The Val setter then reparses the text into the
 * cached AsInt, AsDouble and AsDateTime views according to VT, so VT must already be final when a
 * value is written. The static helpers translate between this stored form and what an editor
 * shows. An atLong with a positive scale holds an integer that the UI shows divided by 10^scale,
 * and UI input is multiplied back before it is stored.
 */
namespace OBDETO.CM18
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Globalization;

    using CYDENOR.Common;
    using OBDETO.Data;
    using MellaVan.Data;
    using MellaVan.Data.DAL;
    using MellaVan.Data.Dto;

    [Serializable]
    public class CM18Val : ICMVal
    {
        /// <summary>
        /// Invariant culture keeps '.' as the decimal point in the stored text and in float
        /// parsing, whatever the machine culture is.
        /// </summary>
        protected static IFormatProvider DefaultFormatProvider = CultureInfo.InvariantCulture;

        public CM18Val()
        {
            // XmlSerializer uses this constructor, so a document with no VT attribute leaves the
            // value as atLong.
            VT = eAtomTypes.atLong;
        }

        private CM18Val(eAtomTypes vt, object val)
        {
            // VT is assigned before SetValue because the Val setter reads VT to choose which views
            // to parse.
            VT = vt;
            SetValue(val);
        }

        // Helper funcs
        internal CM18Val(string val)
            : this(eAtomTypes.atString, val) { }

        internal CM18Val(int val)
            : this(eAtomTypes.atLong, val) { }

        /// <summary>
        /// A uint above int.MaxValue is stored as its decimal text. The Val setter then fills AsInt
        /// through its uint fallback, so AsInt goes negative while AsDword gives back the original
        /// value.
        /// </summary>
        internal CM18Val(uint val)
            : this(eAtomTypes.atLong, val) { }

        /// <summary>
        /// A bool is stored as atLong text "1" or "0", which is how AsBool later reads true or
        /// false.
        /// </summary>
        internal CM18Val(bool val)
            : this(eAtomTypes.atLong, val) { }

        internal CM18Val(float val)
            : this(eAtomTypes.atLfloat, val) { }

        internal CM18Val(double val)
            : this(eAtomTypes.atLfloat, val) { }

        internal CM18Val(TimeSpan val)
            : this(eAtomTypes.atTimeSpan, val) { }

        /// <summary>
        /// DS and DP are assigned after the value, which does not matter because the conversion
        /// never reads them.
        /// </summary>
        internal CM18Val(string ds, string dp, int val)
            : this(val)
        {
            this.DS = ds;
            this.DP = dp;
        }

        internal CM18Val(string ds, string dp, string val)
            : this(val)
        {
            this.DS = ds;
            this.DP = dp;
        }

        #region XML Serialized
        [XmlAttribute("Ds")]
        public string DS { get; set; }
        [XmlAttribute("Dp")]
        public string DP { get; set; }

        /// <summary>
        /// Holds the numeric code of VT, so the XML carries a number and not an enum name.
        /// </summary>
        [XmlAttribute("VT"), DefaultValue(1)]
        public ushort iVT { get; set; }

        [XmlIgnore]
        public eAtomTypes VT
        {
            // The cast is not checked, so any ushort read from XML becomes a VT, including codes
            // the enum does not name.
            get { return (eAtomTypes)iVT; }
            set { iVT = (ushort)value; }
        }

        // in sets old versions (v<2.8.8) val is of specified type
        // in sets new versions (v>=2.8.8) val has only string type
        private string _Val;
        [XmlAttribute("Val")]
        public string Val
        {
            get { return this._Val; }
            set
            {
                _Val = value;
                // Any exception from parsing is swallowed. AsString is already updated by then,
                // but the typed view that failed keeps its previous value.
                try
                {
                    this.AsString = value; // must always be set
                    switch (this.VT)
                    {
                        case eAtomTypes.Enum: // enum values are stored as their integer value
                        case eAtomTypes.atLong:
                            // preserve '0001'
                            int dw = 0;
                            uint udw = 0;
                            // Example: "0001" gives AsInt 1 and AsDouble 1.0, while AsString and
                            // Val keep "0001".
                            if (int.TryParse(value, out dw))
                            {
                                this.AsInt = dw;
                                this.AsDouble = Convert.ToDouble(dw);
                            }
                            else if (uint.TryParse(value, out udw))
                            {
                                // Example: "4294967295" fails int.TryParse but passes
                                // uint.TryParse, giving AsInt -1 through the unchecked cast and
                                // AsDouble 4294967295.
                                this.AsInt = unchecked((int)udw);
                                this.AsDouble = Convert.ToDouble(udw);
                            }
                            break;
                        case eAtomTypes.atLfloat:
                            double lf = 0;
                            // These styles accept text such as " -1,234.5e1 " but not currency
                            // symbols or parentheses.
                            if (Double.TryParse(value, (NumberStyles.AllowLeadingWhite
                                | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign
                                | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent), CM18Val.DefaultFormatProvider, out lf))
                            {
                                this.AsDouble = lf;
                                // Convert.ToInt32 rounds to the nearest integer, with halves going
                                // to the even one, so "2.5" gives AsInt 2 and "3.5" gives 4. A
                                // value beyond the int range throws here, after AsDouble has
                                // already been set.
                                this.AsInt = Convert.ToInt32(lf);
                            }
                            break;
                        // rest do on demand
                        case eAtomTypes.atDate:
                            // A null or unparsable date throws, and the catch below leaves
                            // AsDateTime unchanged.
                            this.AsDateTime = DateTime.Parse(value, CM18Val.DefaultFormatProvider);
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
       #endregion XML Serializaed

        [XmlIgnore]
        public bool AsBool { get { return this.AsInt != 0; } }

        [XmlIgnore]
        public int AsInt { get; private set; }

        /// <summary>
        /// Reinterprets the bits of AsInt, so AsInt -1 reads as 4294967295.
        /// </summary>
        [XmlIgnore]
        public uint AsDword { get { return (uint)AsInt; } }

        [XmlIgnore]
        public double AsDouble { get; private set; }

        [XmlIgnore]
        public string AsString { get; private set; }

        [XmlIgnore]
        public DateTime? AsDateTime { get; private set; }

        /// <summary>
        /// Parsed from Val on every read instead of being cached. Any VT other than atTimeSpan, or
        /// a null Val, gives null.
        /// </summary>
        [XmlIgnore]
        public TimeSpan? AsTimeSpan
        {
            get
            {
                if (VT == eAtomTypes.atTimeSpan && Val != null)
                {
                    return TimeSpan.Parse(Val);
                }
                else
                {
                    return null;
                }
            }
        }

        #region Convert values
        /// <summary>
        /// Turns a CLR value into the invariant text form kept in Val. The typed views are rebuilt
        /// from that text later, by the Val setter.
        /// </summary>
        protected string ValToStr(object val)
        {
            // if vt!=val type then do conversion of val in correspond to VT
            // usally in Update()
            // all back conversions do in Get...()

            if (val is bool)
            {
                // Booleans use "1" and "0" so that the atLong parse in the Val setter can read
                // them back.
                return (bool)val ? "1" : "0";
            }
            if (val is UInt16)
            {
                UInt16 ui = (UInt16)val;
                return ui.ToString();
            }
            if (val is UInt32)
            {
                UInt32 ui = (UInt32)val;
                return ui.ToString();
            }
            if (val is Int32)
            {
                Int32 i = (Int32)val;
                return i.ToString();
            }
            if (val is Single)
            {
                Single s = (Single)val;
                return s.ToString(CM18Val.DefaultFormatProvider);
            }
            if (val is Double)
            {
                Double d = (Double)val;
                return d.ToString(CM18Val.DefaultFormatProvider);
            }
            if (val is Decimal)
            {
                Decimal dec = (Decimal)val;
                // A whole decimal drops its fraction. For example, 5.00m gives "5" while 5.25m
                // gives "5.25". The Int32 cast throws for whole values outside the int range.
                if (dec - Math.Round(dec) == default(Decimal))
                {
                    return ((Int32)dec).ToString();
                }
                return dec.ToString(CM18Val.DefaultFormatProvider);
            }
            if (val is DateTime)
            {
                // Dates are converted to UTC and written as ISO text with milliseconds and a
                // trailing Z, for example "2000-01-02T03:04:05.000Z".
                DateTime dt = ((DateTime)val).ToUniversalTime();
                return dt.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffZ");
            }
            if (val is TimeSpan)
            {
                TimeSpan ts = (TimeSpan)val;
                return ts.ToString();
            }            
            if (val is string)
            {
                return (string)val;
            }
            // Null is accepted only for atString, where Val becomes null. For every other type it
            // throws with DS, DP and VT in the message.
            if (val == null)
            {
                if (VT == eAtomTypes.atString)
                {
                    return null;
                }
                throw new Exception(Helper.Fill("RCVal does not allow to set NULL-value. DS={0}, DP={1}, VT={2}", this.DS, this.DP, this.VT));
            }
            // Types not listed above throw, for example a long or a byte passed in directly.
            // Create widens small integers before they reach this method.
            throw new Exception(Helper.Fill("Unsupported value type={0}({1})", val, val == null ? null : val.GetType()));
        }

        
        /// <summary>
        /// Every programmatic write goes through here, so Val and its typed views stay consistent
        /// with each other.
        /// </summary>
        internal void SetValue(object val)
        {
            this.Val = ValToStr(val);
        }

        #endregion

        #region Work with Tcc UI format

        /// <summary>
        /// Scale is a count of decimal places. Example: scale 2 gives 0.01, and scale 0 gives 1.0.
        /// </summary>
        internal static double GetKfc(int scale)
        {
            double Kfc = (double)(1.0 / Math.Pow(10.0, scale));
            return Kfc;
        }

        /// <summary>
        /// Example: scale 2 and intVal 1234 give 1234 × 0.01, rounded to 2 places, which is 12.34.
        /// Callers check that scale is positive before calling.
        /// </summary>
        private static double IntToUIVal(int scale, int intVal)
        {
            if (scale <= 0)
            {
                throw new Exception("Scale for RCVal must be > 0");
            }
            double Kfc = GetKfc(scale);
            double val = Math.Round(intVal * Kfc, scale);
            return val;
        }

        protected static Int32 UIValToInt(string val, double kfc)
        {
            // IEEE 754 - 0.1
            double dVal = 0;
            // Text containing '.' is parsed with the invariant culture. Other text uses the
            // current culture, so a comma decimal separator is accepted wherever that culture uses
            // one.
            if(val.IndexOf('.') >= 0)
            {
                dVal = Convert.ToDouble(val, CultureInfo.InvariantCulture);
            }
            else
            {
                dVal = Convert.ToDouble(val);
            }
            // Convert.ToInt32 rounds to the nearest integer, so binary error such as 12.34 / 0.01
            // coming out as 1233.9999 still gives 1234.
            return Convert.ToInt32(dVal / kfc);
        }

        /// <summary>
        /// used in s2/s3
        /// </summary>
        internal static Object GetUIVal(CM18Val val, eEditorTypes editorType, int? scale)
        {
            // Returns the raw boxed value an editor works with. Only Edit_SmartDouble applies the
            // scale.
            switch (editorType)
            {
                case eEditorTypes.Edit_Int:
                    return val.AsInt;
                case eEditorTypes.Edit_Hex:
                    return val.AsInt;
                case eEditorTypes.Edit_DateTime:
                    return val.AsDateTime;
                case eEditorTypes.Edit_TimeSpan:
                    return val.AsInt;
                case eEditorTypes.Edit_Double:
                case eEditorTypes.Edit_String:
                    return val.AsString;
                case eEditorTypes.Edit_Check:
                    return val.AsBool;
                case eEditorTypes.Edit_SmartDouble:
                    switch (val.VT)
                    {
                        case eAtomTypes.atLong:
                            // Example: AsInt 1500 with scale 3 returns the double 1.5. With no
                            // scale, or scale 0, the integer is returned as it is.
                            if (scale.HasValue && scale.Value > 0)
                            {
                                return IntToUIVal(scale.Value, val.AsInt);
                            }
                            return val.AsInt;
                        case eAtomTypes.atLfloat:
                            return val.AsDouble;
                        default:
                            return null;
                    }
                default:
                    return null;
            }
        }


        /// <summary>
        /// Example: scale 3 and intVal 12345 give format "F3" and value 12.345. A scale of 0 or
        /// less throws, because IntToUIVal rejects it.
        /// </summary>
        protected static UIValInfo GetUIValFormat(int scale, int intVal)
        {
            string format = "F" + scale.ToString();
            double dVal = IntToUIVal(scale, intVal);
            return new UIValInfo(format, dVal);
        }

        /// <summary>
        /// Returns the display format string and the value for a node's editor. It returns null
        /// when the node has no editor type or an unhandled one.
        /// </summary>
        public virtual UIValInfo GetUIValFormat(StructTreeNode node, Version fwVer)
        {
            int? scale = node.GetScale(fwVer);

            // This check runs before any editor type is looked at, so a scaled atLong is always
            // shown as a fixed-point number, whatever editor the node names.
            if (VT == eAtomTypes.atLong && scale.HasValue && scale.Value > 0)//for Tcc shift
            {
                return GetUIValFormat(scale.Value, this.AsInt);
            }

            // EditorTypeId is nullable, so the equality test with an enum value is false when it
            // is null. The later switch returns null when no editor type is set.
            if (node.EditorTypeId == eEditorTypes.Edit_DateTime && node.EditorTypeId.HasValue && node.EditorConfig != null)
            {
                // The format comes from the node's editor configuration. A missing date is shown
                // as DateTime.MinValue.
                string format = node.EditorConfig.DateTimeEditor.Format;
                return new UIValInfo(format, this.AsDateTime.HasValue ? this.AsDateTime.Value : DateTime.MinValue);
            }
            else if(node.EditorTypeId == eEditorTypes.Edit_TimeSpan && node.EditorTypeId.HasValue)
            {
                string format = node.GetTimeSpanValFormat(fwVer);
                // The node's own atom type is checked, not VT. AsTimeSpan.Value still needs this
                // value's VT to be atTimeSpan and Val to be non-null.
                if (node.AtomTypeId == eAtomTypes.atTimeSpan)
                {
                    return new UIValInfo(format, this.AsTimeSpan.Value);
                }
                else
                {
                    throw new Exception(Helper.Fill("AtomType must be a 'TimeSpan', but '{1}' found, Node={0}",
                        node, node.AtomTypeId));
                }
            }
            // Reached only when the scaled atLong and configured editor cases above did not apply.
            // The Edit_DateTime case here therefore covers nodes with no EditorConfig.
            switch (node.EditorTypeId)
            {
                case eEditorTypes.Edit_Int:
                    return new UIValInfo("D", this.AsInt);
                case eEditorTypes.Edit_Hex:
                    return new UIValInfo("X", this.AsInt);
                case eEditorTypes.Edit_DateTime:
                    return new UIValInfo("G", this.AsDateTime.HasValue ? this.AsDateTime.Value : DateTime.MinValue);
                case eEditorTypes.Edit_TimeSpan:
                    throw new Exception("TimeSpan-edit without EditorConfig");
                case eEditorTypes.Edit_Double:
                case eEditorTypes.Edit_String:
                case eEditorTypes.ByteHexEditor:
                case eEditorTypes.GuidLinkEditor:
                case eEditorTypes.CheckBoxMask:
                    // These editors get the stored text unchanged, with no format string.
                    return new UIValInfo(null, this.AsString);
                case eEditorTypes.Edit_Check:
                    return new UIValInfo("D", (this.AsInt != 0));
                case eEditorTypes.Edit_SmartDouble:
                    switch (this.VT)
                    {
                        case eAtomTypes.atLong:
                            if (scale.HasValue && scale.Value > 0)
                            {
                                return GetUIValFormat(scale.Value, this.AsInt);
                            }
                            return new UIValInfo("D", this.AsInt);
                        case eAtomTypes.atLfloat:
                            // Float values are shown with four decimal places.
                            return new UIValInfo("F4", this.AsDouble);
                        default:
                            return null;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts a value typed into the UI back to the stored form before writing it through
        /// SetValue. VT must be set first, because it decides whether scaling applies.
        /// </summary>
        private void SetUIValue(object val, int? scale)
        {
            // Example: scale 2 and input 12.34 store 1234, so Val becomes "1234".
            if (VT == eAtomTypes.atLong && scale.HasValue && scale.Value > 0)
            {
                double kfc = GetKfc(scale.Value);
                Int32 intVal = 0;
                if (val is Double)
                {
                    // The double and float branches round to the nearest integer. The Int32 and
                    // UInt32 branches below cast the quotient and so cut off any fraction.
                    intVal = Convert.ToInt32((double)val / kfc);
                }
                else if (val is Single)
                {
                    intVal = Convert.ToInt32((Single)val / kfc);
                }
                else if(val is Decimal)
                {
                    // The decimal division is exact, and the Int32 cast truncates toward zero.
                    intVal = (Int32)((Decimal)val / Convert.ToDecimal(kfc));
                }
                else if (val is Int32)
                {
                    intVal = (Int32)((Int32)val / kfc);
                }
                else if (val is UInt32)
                {
                    intVal = (Int32)((UInt32)val / kfc);
                }
                else if (val is String)
                {
                    // String input goes through UIValToInt, with its own culture handling, before
                    // it is scaled.
                    intVal = UIValToInt((String)val, kfc);
                }
                else
                {
                    throw new Exception(Helper.Fill("Unsupported value type {0} for RCVal", val));
                }
                SetValue(intVal);
            }
            else if (val is TimeSpan)
            {
                SetValue(val);
            }
            else
            {
                // With scale exactly 0, floating input is rounded to an int, so 2.6 is stored as
                // "3". With no scale at all, it is stored as its text, and the atLong parse fills
                // AsInt only when that text is a whole number.
                if (VT == eAtomTypes.atLong && scale.HasValue && scale.Value == 0)
                {
                    if (val is double || val is float || val is decimal)
                    {
                        Int32 intVal = Convert.ToInt32(val);
                        SetValue(intVal);
                    }
                    else
                    {
                        SetValue(val);
                    }
                }
                else
                {
                    SetValue(val);
                }
            }
        }

        /// <summary>
        /// The node supplies the scale for the given firmware version.
        /// </summary>
        public void SetUIValue(object val, StructTreeNode node, Version fwVer)
        {
            SetUIValue(val, node.GetScale(fwVer));
        }

        /// <summary>
        /// Used for transaction purpose
        ///  Returns RCVal
        ///  Пользователь ввел значение в виде uiVal (ушли минуты в округление до целых, например). 
        ///  Надо получить из него intVal и прикрутить корректный scale.
        /// </summary>
        internal static CM18Val CreateFromUIVal(object uiVal, eAtomTypes vt, int? scale, string ds, string dp)
        {
            CM18Val oVal = null;
            oVal = new CM18Val();

            // Relay-state and bool values are kept as atLong, the same mapping GetVT applies. All
            // other types keep vt.
            if (vt == eAtomTypes.atRelaystate)
            {
                oVal.VT = eAtomTypes.atLong;
            }
            else if (vt == eAtomTypes.atBool)
            {
                oVal.VT = eAtomTypes.atLong;
            }
            else if (vt == eAtomTypes.atTimeSpan)
            {
                oVal.VT = vt;
            }
            else
            {
                oVal.VT = vt;
            }

            // The value is written only after VT is set, because SetUIValue depends on VT.
            oVal.SetUIValue(uiVal, scale);

            oVal.DS = ds;
            oVal.DP = dp;

            return oVal;
        }

        internal static eAtomTypes GetVT(StructMember m)
        {
            if (Helper.In(m.AtomTypeId, new eAtomTypes[] { eAtomTypes.atRelaystate, eAtomTypes.atBool, eAtomTypes.atLong }))
            {
                return eAtomTypes.atLong;
            }
            else
            {
                return m.AtomTypeId;
            }
        }

        /// <summary>
        /// GetVT has already mapped the node's type, so the remapping inside the other overload
        /// leaves it unchanged.
        /// </summary>
        internal static CM18Val CreateFromUIVal(object uiVal, StructTreeNode node, Version fwVer)
        {
            return CreateFromUIVal(uiVal, GetVT(node), node.GetScale(fwVer), node.LastDS, node.LastDP);
        }

        /// <summary>
        /// Picks the constructor from the CLR type. Small integers are widened to int, so they
        /// become atLong, and a decimal becomes a double stored as atLfloat.
        /// </summary>
        internal static CM18Val Create(object val)
        {
            if (val == null)
            {
                throw new Exception("Try set null value for new RCVal");
            }
            if (val is bool)
            {
                return new CM18Val((bool)val);
            }
            else if (val is sbyte)
            {
                return new CM18Val(Convert.ToInt32((sbyte)val));
            }
            else if (val is byte)
            {
                return new CM18Val(Convert.ToInt32((byte)val));
            }
            else if (val is short)
            {
                return new CM18Val(Convert.ToInt32((short)val));
            }
            else if (val is ushort)
            {
                return new CM18Val(Convert.ToInt32((ushort)val));
            }
            else if (val is Int32)
            {
                return new CM18Val((Int32)val);
            }
            else if (val is UInt32)
            {
                return new CM18Val((UInt32)val);
            }
            else if (val is Single)
            {
                return new CM18Val((Single)val);
            }
            else if (val is Double)
            {
                return new CM18Val((Double)val);
            }
            else if (val is Decimal)
            {
                return new CM18Val((Double)(Decimal)val);
            }
            else if (val is String)
            {
                return new CM18Val((String)val);
            }
            else if (val is DateTime)
            {
                // The date is written only after VT is atDate, so the Val setter parses
                // AsDateTime.
                CM18Val oVal = new CM18Val();
                oVal.VT = eAtomTypes.atDate;
                oVal.SetValue(val);
                return oVal;
            }
            else if (val is TimeSpan)
            {
                return new CM18Val((TimeSpan)val);
            }
            else
            {
                throw new Exception(Helper.Fill("Unsupported value type={0}", val));
            }
        }

        /// <summary>
        /// Creates an atLong value addressed by DS only, with DP left null.
        /// </summary>
        internal static CM18Val Create(string ds, int val)
        {
            return new CM18Val(val) { DS = ds, DP = null};
        }
        
        #endregion Work with Tcc UI format

        /// <summary>
        /// Example output: "Ds1.Dp1=5 (atLong)".
        /// </summary>
        public override string ToString()
        {
            return Helper.Fill("{0}.{1}={2} ({3})", this.DS, this.DP, this.Val, this.VT);
        }

        /// <summary>
        /// Returns "none" when Val is null or empty.
        /// </summary>
        public string ToString2()
        {
           return !String.IsNullOrEmpty(this.Val) ? this.Val : "none";
        }

        #region ICloneable Members

        /// <summary>
        /// Every instance field is a string or a value type, so the shallow copy shares nothing
        /// that can change.
        /// </summary>
        public CM18Val Clone()
        {
            return (CM18Val)MemberwiseClone();
        }
        #endregion ICloneable Members
    }
}
