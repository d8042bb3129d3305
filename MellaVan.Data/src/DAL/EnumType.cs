/*
 * Describes a named enumeration with its list of EnumVal entries. Values can be looked up by
 * number or alias through caches built on first use. When NonUniqueValues is set, numeric lookup
 * goes through a ComboEdit's items. SetValues or the full constructor must run first, because
 * lookups throw while the list is null. It can also remap old numeric values through a conversion
 * table. Only the row columns are serialized; the values are loaded separately.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace MellaVan.Data.DAL {
	[Table( Name = "Enum" )] public class EnumType : NamedObj, IIdObj, IBinarySerializable {
		public EnumType() { }

		/// <summary>
		/// Always creates the list, so lookups work even when vals is null.
		/// </summary>
		public EnumType( eDevSeries? series, string alias, Translation name, Translation descr = null, IEnumerable<EnumVal> vals = null ) {
			DevSeriesId = series;
			Alias = alias;
			Name = name;
			Description = descr;
			_values = new List<EnumVal>();
			if ( vals != null )
				SetValues( vals );
		}

		private List<EnumVal> _values;

		/// <summary>
		/// Indexed by an old value; each entry holds the value it converts to.
		/// </summary>
		private int[] _convertionTab;

		/// <summary>
		/// Built lazily by numeric GetValue. SetValues discards it and AddValue extends it.
		/// </summary>
		private Dictionary<int, EnumVal> _valCache;

		/// <summary>
		/// Rebuilt whenever its count differs from the value list, so values appended by AddValue
		/// are still found by alias.
		/// </summary>
		private Dictionary<string, EnumVal> _aliasCache;

		[Column] public int Id { get; set; }

		[Column, StringLength( 100 )] public string Alias { get; set; }
		[Column] public eDevSeries? DevSeriesId { get; set; }
		[Column] public int? NameTranslId { get; set; }
		[Column] public int? DescrTranslId { get; set; }
		[Column] public bool NonUniqueValues { get; set; }

		[XmlIgnore] public IEnumerable<EnumVal> Values { get { return _values; } }

		/// <summary>
		/// Returns the smallest FWMin among values that have one, or null when none do.
		/// </summary>
		public Version FWMin {
			get {
				if ( _values == null ) return null;
				Version[] minv = _values.Where( o => o.FWMin != null ).Select( o => o.FWMin ).ToArray();
				if ( minv.Length == 0 )
					return null;
				return minv.Min();
			}
		}

		[XmlIgnore]
		public Boolean Sys { get; set; }

		[XmlIgnore]
		public int RefCount { get; internal set; }

		/// <summary>
		/// The NonUniqueValues check must come before building the cache, because ToDictionary
		/// throws on duplicate keys.
		/// </summary>
		private EnumVal GetValue( int val, bool throwEcxp = true ) {
			if ( _values == null )
				throw new Exception( Helper.Fill( "Values of enum '{0}' was not initialized", this ) );
			if ( NonUniqueValues )
				throw new Exception( Helper.Fill( "enum '{0}' has non unique values", this ) );

			if ( _valCache == null )
				_valCache = _values.ToDictionary( o => o.Value );

			EnumVal rv = null;
			if ( _valCache.TryGetValue( val, out rv ) )
				return rv;

			if ( throwEcxp )
				throw new Exception( Helper.Fill( "value {0} in enum '{1}' was not found", val, this ) );
			return null;
		}

		/// <summary>
		/// Unique enums resolve against their own values. Non-unique ones need the combobox to
		/// decide which entry a number means, and fail or return null without it.
		/// </summary>
		public EnumVal GetValue( int val, bool throwEcxp = true, ComboEdit combobox = null ) {
			if ( !NonUniqueValues )
				return GetValue( val, throwEcxp );
			if ( combobox == null ) {
				if ( throwEcxp )
					throw new ArgumentNullException( "combobox" );
				return null;
			}

			ComboEditItem ies = combobox.Items.FirstOrDefault( o => o.Value == val );
			if ( ies == null ) {
				if ( throwEcxp )
					throw new Exception( Helper.Fill( "value {0} in enumset '{1}' was not found", val, combobox.GetEnumSet() ) );
				return null;
			}
			return ies.EnumValue;
		}

		/// <summary>
		/// Never throws for a missing value; it returns null instead.
		/// </summary>
		public string GetValueName( int val, eLangs lang, ComboEdit combobox = null ) {
			EnumVal ev = GetValue( val, false, combobox );
			if ( ev != null && ev.Name != null )
				return ev.Name.GetByLang( lang, false );
			return null;
		}

		public EnumVal GetValue( string valAlias, bool throwEcxp = true ) {
			if ( _values == null )
				throw new Exception( Helper.Fill( "Values of enum '{0}' was not initialized", this ) );
			if ( _aliasCache == null ||
				_aliasCache.Count != _values.Count )
				_aliasCache = _values.ToDictionary( o => o.Alias );

			EnumVal rv = null;
			if ( _aliasCache.TryGetValue( valAlias, out rv ) )
				return rv;

			if ( throwEcxp )
				throw new Exception( Helper.Fill( "value '{0}' in enum '{1}' was not found", valAlias, this ) );
			return null;
		}

		/// <summary>
		/// True only for exactly two values, one equal to 0 and one of 1 or more. For example {0,1}
		/// and {0,5} qualify, while {0,0} and {1,2} do not.
		/// </summary>
		static bool CanConvertToBoolean( EnumType @enum ) {
			return @enum._values != null && @enum._values.Count == 2 && @enum._values.Exists( o => o.Value == 0 ) && @enum._values.Exists( o => o.Value >= 1 );
		}

		[XmlIgnore]
		public bool IsBoolean { get; private set; }

		/// <summary>
		/// Runs only from SetValues, so values added later through AddValue do not update
		/// IsBoolean.
		/// </summary>
		private void CalcIsBoolean() {
			IsBoolean = CanConvertToBoolean( this );
		}

		public void SetConvertionTable( int[] tbl ) {
			_convertionTab = tbl;
		}

		public bool HasValConverter {
			get { return _convertionTab != null; }
		}

		/// <summary>
		/// Call only when HasValConverter is true. An out-of-range value comes back negated: with a
		/// table of length 3, an input of 5 returns -5.
		/// </summary>
		public int ConvertValue( int oldVal ) {
			if ( oldVal >= 0 && oldVal < _convertionTab.Length )
				return _convertionTab[oldVal];
			return -oldVal;
		}

		public void SetValues( IEnumerable<EnumVal> values ) {
			if ( _values != null )
				_values.Clear();
			else
				_values = new List<EnumVal>();

			_values.AddRange( values );

			//обнулим кэши значений
			if ( _aliasCache != null ) _aliasCache.Clear();
			_valCache = null;

			CalcIsBoolean();
		}

		public void AddValue( EnumVal value ) {
			if ( _values == null )
				_values = new List<EnumVal>();
			_values.Add( value );
			// Dictionary.Add throws if another entry already uses the same value.
			if ( _valCache != null )
				_valCache.Add( value.Value, value );
		}

		public override string ToString() {
			return !Helper.IsEmpty( Alias ) ? Alias : base.ToString(); ;
		}

		public void Serialize( BinaryWriter writer, bool full ) {
			writer.Write( Id );
			BinarySerializerHelper.WriteNullable( writer, Alias );
			BinarySerializerHelper.WriteNullableEnum( writer, DevSeriesId );
			BinarySerializerHelper.WriteNullable( writer, NameTranslId );
			BinarySerializerHelper.WriteNullable( writer, DescrTranslId );
			writer.Write( NonUniqueValues );
		}

		public void Deserialize( BinaryReader reader, int recVer, bool full ) {
			Id = reader.ReadInt32();
			Alias = BinarySerializerHelper.ReadNullableString( reader );
			DevSeriesId = BinarySerializerHelper.ReadNullableEnum<eDevSeries>( reader );
			NameTranslId = BinarySerializerHelper.ReadNullableInt32( reader );
			DescrTranslId = BinarySerializerHelper.ReadNullableInt32( reader );
			// Version 1 records stop before this flag, so they keep the default false.
			if ( recVer >= 2 )
				NonUniqueValues = reader.ReadBoolean();
		}

		int IBinarySerializable.GetRecordObjVer() {
			return 2;
		}
	}
}
