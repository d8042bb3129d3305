/*
 * Describes a numeric edit setting stored as a table row: a default value, a range with a step, an
 * optional fixed decimal count, a flag for an unbounded range and optional function ids for
 * computed bounds. The range getters substitute decimal.MinValue, decimal.MaxValue or null text
 * when the range is unknown. Scale (digits after the point) and Precision (total digits) come from
 * values cached by CacheScaleAndPrecision or are recomputed from the printed MinVal, MaxVal and
 * Step, with HardCodedScale overriding the derived digit count. ToString formats the setting, and
 * Serialize and Deserialize handle the columns in one fixed order under record version 4.
 */
namespace MellaVan.Data.DAL {
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Xml.Serialization;
	using System.Globalization;
	using System.IO;
	using CYDENOR.Common;

	[global::System.Data.Linq.Mapping.TableAttribute]
	public class NumericEdit : IIdObj, IBinarySerializable
	{
		
		private int _Id;
		
		private decimal _MinVal;
		
		private decimal _MaxVal;
		
		private decimal _Step;
		
		private decimal _DefaultVal;
		
		private System.Nullable<int> _Scale;

        private bool _RangeIsUnknown;

        private System.Nullable<int> _MinValFuncId;

        private System.Nullable<int> _MaxValFuncId;

        /// <summary>
        /// Set only by CacheScaleAndPrecision, and the property setters do not clear it. After
        /// MinVal, MaxVal or Step change, Scale and Precision can keep returning numbers computed
        /// from the old values until it is called again.
        /// </summary>
        [XmlIgnore]
        private System.Nullable<int> fCachedScale;

        [XmlIgnore]
        private System.Nullable<int> fCachedPrecision;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute]
		public decimal MinVal
		{
			get
			{
				return this._MinVal;
			}
			set
			{
				if ((this._MinVal != value))
				{
					this._MinVal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute]
		public decimal MaxVal
		{
			get
			{
				return this._MaxVal;
			}
			set
			{
				if ((this._MaxVal != value))
				{
					this._MaxVal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute]
		public decimal Step
		{
			get
			{
				return this._Step;
			}
			set
			{
				if ((this._Step != value))
				{
					this._Step = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute]
		public decimal DefaultVal
		{
			get
			{
				return this._DefaultVal;
			}
			set
			{
				if ((this._DefaultVal != value))
				{
					this._DefaultVal = value;
				}
			}
		}
		
		/// <summary>
		/// Stored in the Scale column. When set, it takes precedence over the digit count derived
		/// from the values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Scale")]
		public System.Nullable<int> HardCodedScale
		{
			get
			{
				return this._Scale;
			}
			set
			{
				if ((this._Scale != value))
				{
					this._Scale = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="RangeIsUnknown")]
        public bool RangeIsUnknown
        {
            get
            {
                return this._RangeIsUnknown;
            }
            set
            {
                if ((this._RangeIsUnknown != value))
                {
                    this._RangeIsUnknown = value;
                }
            }
        }

        #region Associations

        /// <summary>
        /// Ids of functions that compute the bounds. The matching MinValFunc and MaxValFunc objects
        /// are not serialized and can be set only from inside this assembly.
        /// </summary>
        [Column]
        public int? MinValFuncId
        {
            get { return this._MinValFuncId; }
            set
            {
                if (this._MinValFuncId != value)
                {
                    this._MinValFuncId = value;
                }
            }
        }

        [Column]
        public int? MaxValFuncId
        {
            get { return this._MaxValFuncId; }
            set
            {
                if (this._MaxValFuncId != value)
                {
                    this._MaxValFuncId = value;
                }
            }
        }

        [XmlIgnore]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Func MinValFunc { get; internal set; }

        [XmlIgnore]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Func MaxValFunc { get; internal set; }

        #endregion

        public decimal GetMaxVal()
        {
            return RangeIsUnknown ? decimal.MaxValue : MaxVal;
        }

        /// <summary>
        /// Returns null instead of text when the range is unknown, whereas GetMaxVal returns
        /// decimal.MaxValue.
        /// </summary>
        internal string GetMaxValStr()
        {
            return RangeIsUnknown ? null : Helper.ToString2(MaxVal);
        }

        public decimal GetMinVal()
        {
            return RangeIsUnknown ? decimal.MinValue : MinVal;
        }

        internal string GetMinValStr()
        {
            return RangeIsUnknown ? null : Helper.ToString2(MinVal);
        }

        /// <summary>
        /// Counts the characters after the first '.' in Helper.ToString2's text, or returns 0 when
        /// there is none; the text 0.25 gives 4 - 1 - 1 = 2.
        /// </summary>
        private static int GetDigsAfterComa(decimal val)
        {
            var str = Helper.ToString2(val);
            var pointPos = str.IndexOf('.');
            if (pointPos < 0) return 0;
            return str.Length - pointPos - 1;
        }

        /// <summary>
        /// Example: if min, max and step print as 0, 100 and 0.5, the digit counts are 0, 0 and 1,
        /// so the scale is 1.
        /// </summary>
        public static int GetScale(decimal min, decimal max, decimal step)
        {
            var digits = new int[] { GetDigsAfterComa(min), GetDigsAfterComa(max), GetDigsAfterComa(step) };
            return digits.Max();
        }

        public void CacheScaleAndPrecision()
        {
            fCachedScale = GetScale(MinVal, MaxVal, Step);
            fCachedPrecision = GetPrecision(MinVal, MaxVal, Step, HardCodedScale);
        }

        [XmlIgnore]
        public int Scale
        {
            get
            {
                if (HardCodedScale.HasValue) return HardCodedScale.Value;
                if (fCachedScale.HasValue) return fCachedScale.Value;
                return GetScale(MinVal, MaxVal, Step);
            }
        }

        /// <summary>
        /// Only the integer part of max is measured, as the length of its text before '.', to which
        /// the scale is added. With max printed as 100 and a scale of 1, this gives 3 + 1 = 4.
        /// </summary>
        public static int GetPrecision(decimal min, decimal max, decimal step, int? hardcodedScale)
        {
            var intPart = Helper.ToString2(max).Split(new char[] { '.' }).First();
            return intPart.Length + (hardcodedScale ?? GetScale(min, max, step));
        }

        /// <summary>
        /// An unknown range assumes 6 integer digits: the result is 6 without a hard-coded scale
        /// and 6 + 2 = 8 with HardCodedScale 2. The cache is not consulted in that case.
        /// </summary>
        [XmlIgnore]
        public int Precision
        {
            get
            {
                if (RangeIsUnknown)
                {
                    return HardCodedScale.HasValue ? 6 + HardCodedScale.Value : 6;
                }
                if (fCachedPrecision.HasValue) return fCachedPrecision.Value;
                return GetPrecision(MinVal, MaxVal, Step, HardCodedScale);
            }
        }

        /// <summary>
        /// Derives the unknown-range flag for records read before version 2 by treating a range of
        /// 0 to 0 as unknown.
        /// </summary>
        internal bool CalcRangeIsUnknownOld()
        {
            return MinVal == MaxVal && MinVal == 0m;
        }

        /// <summary>
        /// An unbounded range prints as (∞;∞), followed by ±step when Step is nonzero. Otherwise
        /// the text is default/[min;max] ±step, where a bound backed by a function object prints
        /// that function's body instead of the number.
        /// </summary>
        public string ToString(IEnumerable<StructType> structs, StructMember @for)
        {
            string ret;
            if (RangeIsUnknown)
            {
                ret = Step != 0m
                    ? Helper.Fill("(∞;∞) ±{0}", Helper.ToString2(Step))
                    : "(∞;∞)";
            }
            else
            {
                ret = Helper.Fill("{0}/[{1};{2}] ±{3}",
                    Helper.ToString2(DefaultVal),
                    MinValFunc != null ? MinValFunc.BodyToString(structs, @for) : Helper.ToString2(MinVal),
                    MaxValFunc != null ? MaxValFunc.BodyToString(structs, @for) : Helper.ToString2(MaxVal),
                    Helper.ToString2(Step));
            }
            if (HardCodedScale.HasValue)
            {
                // Expresses the scale as a factor: HardCodedScale 3 gives 1 / 10^3 = 0.001.
                double kfc = 1d / Math.Pow(10d, HardCodedScale.Value);
                ret += Helper.Fill(", kfc={0}", kfc.ToString(CultureInfo.InvariantCulture));
            }
            return ret;
        }

        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <summary>
        /// Shallow copy: the MinValFunc and MaxValFunc references are shared with the original, and
        /// the cached scale and precision are copied as they are.
        /// </summary>
        public NumericEdit Clone()
        {
            return (NumericEdit)this.MemberwiseClone();
        }

        /// <summary>
        /// The field order here must match Deserialize. Nullable values go through WriteNullable
        /// and are read back with ReadNullableInt32.
        /// </summary>
        public void Serialize(BinaryWriter writer, bool full)
        {
            writer.Write(Id);
            writer.Write(MinVal);
            writer.Write(MaxVal);
            writer.Write(Step);
            writer.Write(DefaultVal);
            writer.WriteNullable(HardCodedScale);
            writer.Write(RangeIsUnknown);
            writer.WriteNullable(MinValFuncId);
            writer.WriteNullable(MaxValFuncId);
        }

        public void Deserialize(BinaryReader reader, int recVer, bool full)
        {
            Id = reader.ReadInt32();
            MinVal = reader.ReadDecimal();
            MaxVal = reader.ReadDecimal();
            Step = reader.ReadDecimal();
            DefaultVal = reader.ReadDecimal();
            HardCodedScale = reader.ReadNullableInt32();
            // Version 1 records have no flag, so it is derived from the range. Records below
            // version 4 carry no function ids, so those properties are left unchanged.
            if (recVer >= 2) RangeIsUnknown = reader.ReadBoolean();
            else RangeIsUnknown = CalcRangeIsUnknownOld();
            if (recVer >= 4)
            {
                MinValFuncId = reader.ReadNullableInt32();
                MaxValFuncId = reader.ReadNullableInt32();
            }
        }
        int IBinarySerializable.GetRecordObjVer() { return 4; }
	}
}
