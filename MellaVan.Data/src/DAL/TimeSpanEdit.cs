/*
 * Holds the limits, default and display format of a time-span editor. Values are stored as strings
 * and parsed into TimeSpan on every access. The ValUnits alias ("ms", "s", "min", "h") converts
 * between TimeSpan and an integer count of those units. Only the ids and strings are serialized;
 * the Units object must be linked after loading.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.IO;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace MellaVan.Data.DAL {
	[Table] public class TimeSpanEdit : IIdObj, IBinarySerializable {
		[Column] public int Id { get; set; }
		[Column( Name = "MinVal" ), StringLength( 50 )] public string sMinVal { get; set; }
		[Column( Name = "MaxVal" ), StringLength( 50 )] public string sMaxVal { get; set; }
		[Column( Name = "DefaultVal" ), StringLength( 50 )] public string sDefaultVal { get; set; }
		[Column] public int ValUnitsId { get; set; }
		[Column, StringLength( 50 )] public string Format { get; set; }

		/// <summary>
		/// TimeSpan.Parse throws when the stored string is null or invalid, and so does everything
		/// built on these getters, such as AllowNegative and ToString.
		/// </summary>
		[XmlIgnore] public TimeSpan MinVal { get { return TimeSpan.Parse( sMinVal ); } set { sMinVal = value.ToString(); } }
		[XmlIgnore] public TimeSpan MaxVal { get { return TimeSpan.Parse( sMaxVal ); } set { sMaxVal = value.ToString(); } }
		[XmlIgnore] public TimeSpan DefaultVal { get { return TimeSpan.Parse( sDefaultVal ); } set { sDefaultVal = value.ToString(); } }
		[XmlIgnore] public Units ValUnits { get; internal set; }
		
		[XmlIgnore] public bool AllowNegative {
			get { return MinVal.Ticks < 0 || MaxVal.Ticks < 0; }
		}
		/// <summary>
		/// True only when both limits are empty in the same way, either both null or both "".
		/// </summary>
		public bool RangeIsUnknown { get { return sMinVal == sMaxVal && sMinVal.IsEmpty(); } }

		/// <summary>
		/// Unrecognised or null units give TimeSpan.MinValue.
		/// </summary>
		static TimeSpan IntToTimeSpan( int val, string units ) {
			switch ( units ) {
				case "ms":
					return TimeSpan.FromMilliseconds( val );
				case "s":
					return TimeSpan.FromSeconds( val );
				case "min":
					return TimeSpan.FromMinutes( val );
				case "h":
					return TimeSpan.FromHours( val );
			}
			return TimeSpan.MinValue;
		}

		/// <summary>
		/// Casting truncates toward zero: 90 seconds in "min" gives 1. Unrecognised units give 0.
		/// </summary>
		static int TimeSpanToInt( TimeSpan val, string units ) {
			switch ( units ) {
				case "ms":
					return (int)val.TotalMilliseconds;
				case "s":
					return (int)val.TotalSeconds;
				case "min":
					return (int)val.TotalMinutes;
				case "h":
					return (int)val.TotalHours;
			}
			return 0;
		}

		/// <summary>
		/// Seconds per unit. "ms" and unrecognised units give 0.
		/// </summary>
		static int GetKfc( string units ) {
			switch ( units ) { 
				case "s":
					return 1;
				case "min":
					return 1 * 60;
				case "h":
					return 1 * 60 * 60;
			}
			return 0;
		}

		//самый честный формат - TimeSpan.ToString(). Но можно использовать и указывая, к примеру, H:mm:ss
		static string TimeSpanToString( TimeSpan val, string format, bool allowNegative ) {
			if ( format.IsEmpty() ) return val.ToString();
			var s = format.Replace( "-", "{0}" ).Replace( "HH", "{1:00}" ).Replace( "H", "{1:0}" ).Replace( "mm", "{2:00}" ).Replace( "m", "{2:0}" ).Replace( "ss", "{3:00}" ).Replace( "ff", "{4:00}" );
			return Helper.Fill( s, val.Ticks < 0 ? "-" : allowNegative ? "+" : "", Math.Abs( val.Hours ), Math.Abs( val.Minutes ), Math.Abs( val.Seconds ), Math.Abs( val.Milliseconds ) );
		}

		public int GetKfc() {
			return GetKfc( ValUnits == null ? null : ValUnits.Alias );
		}

		public TimeSpan AsTimeSpan( int value ) {
			return IntToTimeSpan( value, ValUnits == null ? null : ValUnits.Alias );
		}

		public int AsInt( TimeSpan value ) {
			return TimeSpanToInt( value, ValUnits == null ? null : ValUnits.Alias );
		}

		public string AsString( TimeSpan value ) {
			return TimeSpanToString( value, Format, AllowNegative );
		}

		/// <summary>
		/// Text that cannot be parsed gives 0, which is also what a zero span gives.
		/// </summary>
		public int TimespanStringAsInt( string str ) {
			TimeSpan ts;
			if ( TimeSpan.TryParse( str, out ts ) )
				return AsInt( ts );
			return 0;
		}
		public override string ToString() {
			// Uses ValUnits.Alias directly, so ValUnits must be linked before this is called.
			return Helper.Fill( "{0}/[{1};{2}] ({3})", AsString( DefaultVal ), AsString( MinVal ), AsString( MaxVal ), ValUnits.Alias );
		}

		/// <summary>
		/// Shallow copy: the clone shares the same ValUnits object.
		/// </summary>
		public TimeSpanEdit Clone() {
			return (TimeSpanEdit)MemberwiseClone();
		}

		/// <summary>
		/// ValUnits itself is not written; only ValUnitsId is, and the reader restores only the id.
		/// </summary>
		public void Serialize( BinaryWriter writer, bool full ) {
			writer.Write( Id );
			BinarySerializerHelper.WriteNullable( writer, sMinVal );
			BinarySerializerHelper.WriteNullable( writer, sMaxVal );
			BinarySerializerHelper.WriteNullable( writer, sDefaultVal );
			writer.Write( ValUnitsId );
			BinarySerializerHelper.WriteNullable( writer, Format );
		}

		public void Deserialize( BinaryReader reader, int recVer, bool full ) {
			Id = reader.ReadInt32();
			sMinVal = BinarySerializerHelper.ReadNullableString( reader );
			sMaxVal = BinarySerializerHelper.ReadNullableString( reader );
			sDefaultVal = BinarySerializerHelper.ReadNullableString( reader );
			ValUnitsId = reader.ReadInt32();
			Format = BinarySerializerHelper.ReadNullableString( reader );
		}

		int IBinarySerializable.GetRecordObjVer() {
			return 1;
		}
	}
}
