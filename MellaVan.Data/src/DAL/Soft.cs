/*
 * Describes one software item, such as a firmware build or a document: its type, device series,
 * class code, file name, version text, status and build date. Version text can be turned into an
 * int or a Version. An identity key comes from whichever naming field is set. Attached object
 * versions are kept together with a cached summary string. The binary layout writes the long text
 * fields only in full mode and skips a legacy field when reading older records.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace MellaVan.Data.DAL {
	[Table] public class Soft : IIdObj, IBinarySerializable {
		[Column] public int Id { get; set; }
		[Column, StringLength( 100 )] public string Name { get; set; }
		[Column] public eSoftTypes TypeId { get; set; }
		[Column] public eDevSeries DevSeriesId { get; set; }
		[Column, StringLength( 150 )] public string ClsCode { get; set; }
		[Column, StringLength( 150 )] public string Filename { get; set; }
		[Column( Name = "Version" ), StringLength( 50 )] public string VersionStr { get; set; }
		[Column] public eSoftStatus StatusId { get; set; }
		[Column] public DateTime BuildDate { get; set; }
		[Column, StringLength( 50 )] public string Langs { get; set; }
		[Column, StringLength( 100 )] public string Functionality { get; set; }
		[Column, StringLength( 4000 ), FullTableOnly] public string Comments { get; set; }
		[Column, StringLength( 500 ), FullTableOnly] public string DocVers { get; set; }
		[Column, StringLength( 500 )] public string Hardware { get; set; }
		[Column, StringLength( 50 )] public string FileHash { get; set; }

		/// <summary>
		/// Neither this nor ObjVers is serialized; both live only in memory.
		/// </summary>
		[XmlIgnore] public int XlsRowIdx { get; set; }

		[XmlIgnore] public ObjVer[] ObjVers {
			get { return _objVers; }
			// The setter is the only place the summary string is rebuilt, so changing an element
			// inside the array leaves ObjVersStr stale.
			set { _objVers = value; _objVersStr = ComposeObjVerString( value ); }
		}
		[XmlIgnore] public string ObjVersStr { get { return _objVersStr; } }

		ObjVer[] _objVers;
		string _objVersStr;

		/// <summary>
		/// Listed members map to fixed text; any other member falls back to its enum name.
		/// </summary>
		static string GetWkoAcronim( eWellknownObjects wko ) {
			switch ( wko ) {
				case eWellknownObjects.EV: return "EV";
				case eWellknownObjects.CM: return "CM";
				case eWellknownObjects.CO: return "CO";
				case eWellknownObjects.FP: return "FP";
				case eWellknownObjects.LP: return "LP";
				case eWellknownObjects.ML: return "ML";
				case eWellknownObjects.OSC: return "OSC";
				case eWellknownObjects.EMEL: return "EMEL";
				case eWellknownObjects.SS: return "SS";
				case eWellknownObjects.Comms: return "Comms";
				case eWellknownObjects.Prot: return "Prot";
				case eWellknownObjects.Sys: return "Sys";
				case eWellknownObjects.Uddg: return "Uddg";
				case eWellknownObjects.EngM: return "EngM";
			}
			return wko.ToString();
		}

		/// <summary>
		/// Gives "acronym=version" pairs joined by commas, such as "EV=&lt;ver&gt;,CM=&lt;ver&gt;",
		/// with the trailing comma removed. An empty or null array gives null.
		/// </summary>
		static string ComposeObjVerString( ObjVer[] vers ) {
			if ( vers != null && !vers.IsEmpty() ) {
				var sb = new StringBuilder();
				foreach ( var v in vers )
					sb.AppendFormat( "{0}={1},", GetWkoAcronim( v.WkoId ), v.Version );
				var s = sb.ToString();
				s = s.RemoveSuffix( "," );
				return s;
			}
			return null;
		}

		/// <summary>
		/// New text goes on a new line, and the total is cut to its first 2000 characters. A
		/// 1990-character comment plus a 20-character addition keeps only 2000.
		/// </summary>
		public void AddComment( string comment ) {
			if ( comment.IsEmpty() ) return;
			if ( Comments.IsEmpty() )
				Comments = comment;
			else
				Comments += "\n" + comment;
			if ( Comments != null && Comments.Length > 2000 )
				Comments = Comments.Substring( 0, 2000 );
		}

		/// <summary>
		/// Precedence is ClsCode, then "TypeId_Name", then a documentation file name beginning with
		/// "FS-CS_Document" with its ".bpd" suffix removed. Otherwise it is null.
		/// </summary>
		public string UniqueKey {
			get {
				if ( ClsCode.IsNotEmpty() )
					return ClsCode;
				if ( Name.IsNotEmpty() )
					return Helper.Fill( "{0}_{1}", TypeId, Name );
				if ( TypeId == eSoftTypes.Documentation && Filename.IsNotEmpty() && Filename.StartsWithI( "FS-CS_Document" ) )
					return Filename.RemoveSuffixI( ".bpd" );
				return null;
			}
		}

		/// <summary>
		/// Series7 gives "&lt;ClsCode&gt;.bin" and Series8 gives "&lt;ClsCode&gt;.tar". Every other
		/// series throws.
		/// </summary>
		public string GetAssemblyFilename( eDevSeries series ) {
			if ( series == eDevSeries.Series7 )
				return Helper.Fill( "{0}.bin", ClsCode );
			if ( series == eDevSeries.Series8 )
				return Helper.Fill( "{0}.tar", ClsCode );
			throw new Exception( "UnsupportedDevSeries" );
		}

		/// <summary>
		/// Parses only the leading digits: "12b3" gives 12. If the text starts with a non-digit,
		/// the prefix is empty and Int32.Parse throws. Empty text gives -1.
		/// </summary>
		public int VersionStrAsInt() {
			if ( VersionStr.IsNotEmpty() ) {
				string s = VersionStr;
				for ( int i = 0; i < VersionStr.Length; i++ )
					if ( !Char.IsDigit( VersionStr[i] ) ) {
						s = VersionStr.Substring( 0, i );
						break;
					}
				return Int32.Parse( s );
			}
			return -1;
		}

		public Version VersionStrAsObj() {
			if ( VersionStr.IsNotEmpty() ) {
				var sb = new StringBuilder();
				for ( int i = 0; i < VersionStr.Length; i++ ) {
					char ch = VersionStr[i];
					if ( Char.IsDigit( ch ) || ch == '.' )
						sb.Append( ch );
				}
				string s = sb.ToString();
				if ( s.IsNotEmpty() ) {
					var vs = s.Split( "." );
					int v1 = 0, v2 = 0, v3 = 0, v4 = 0;
					if ( vs.Length >= 1 && vs[0].Length > 0 ) v1 = int.Parse( vs[0] );
					if ( vs.Length >= 2 && vs[1].Length > 0 ) v2 = int.Parse( vs[1] );
					if ( vs.Length >= 3 && vs[2].Length > 0 ) v3 = int.Parse( vs[2] );
					if ( vs.Length >= 4 && vs[3].Length > 0 ) v4 = int.Parse( vs[3] );
					return new Version( v1, v2, v3, v4 );
				}
			}
			return null;
		}

		protected ObjVer[] CloneObjVers() {
			if ( ObjVers != null )
				return ObjVers.Select( o => o.Clone() ).ToArray();
			return null;
		}

		/// <summary>
		/// MemberwiseClone copies references, so the ObjVers array is cloned element by element.
		/// Assigning through the setter also rebuilds the summary string.
		/// </summary>
		public Soft Clone() {
			var rv = (Soft)MemberwiseClone();
			rv.ObjVers = CloneObjVers();

			return rv;
		}

		public override string ToString() {
			string name = Name;
			if ( name.IsEmpty() )
				name = ClsCode;
			if ( name.IsEmpty() )
				name = Filename;
			return Helper.Fill( "{0}-{1}", TypeId, name );
		}

		/// <summary>
		/// Comments and DocVers, marked FullTableOnly, are written only when full is set. The
		/// reader must be called with the same flag.
		/// </summary>
		public void Serialize( BinaryWriter writer, bool full ) {
			writer.Write( Id );
			BinarySerializerHelper.WriteNullable( writer, Name );
			BinarySerializerHelper.WriteEnum( writer, TypeId );
			BinarySerializerHelper.WriteEnum( writer, DevSeriesId );
			BinarySerializerHelper.WriteNullable( writer, ClsCode );
			BinarySerializerHelper.WriteNullable( writer, Filename );
			BinarySerializerHelper.WriteNullable( writer, VersionStr );
			BinarySerializerHelper.WriteEnum( writer, StatusId );
			BinarySerializerHelper.Write( writer, BuildDate );
			BinarySerializerHelper.WriteNullable( writer, Langs );
			BinarySerializerHelper.WriteNullable( writer, Functionality );
			BinarySerializerHelper.WriteNullable( writer, Hardware );
			BinarySerializerHelper.WriteNullable( writer, FileHash );
			if ( full ) {
				BinarySerializerHelper.WriteNullable( writer, Comments );
				BinarySerializerHelper.WriteNullable( writer, DocVers );
			}
		}

		public void Deserialize( BinaryReader reader, int recVer, bool full ) {
			Id = reader.ReadInt32();
			Name = BinarySerializerHelper.ReadNullableString( reader );
			TypeId = BinarySerializerHelper.ReadEnum<eSoftTypes>( reader );
			DevSeriesId = BinarySerializerHelper.ReadEnum<eDevSeries>( reader );
			ClsCode = BinarySerializerHelper.ReadNullableString( reader );
			Filename = BinarySerializerHelper.ReadNullableString( reader );
			VersionStr = BinarySerializerHelper.ReadNullableString( reader );
			StatusId = BinarySerializerHelper.ReadEnum<eSoftStatus>( reader );
			// Records up to version 1 had an extra Int32 before BuildDate, which is read and
			// discarded.
			if ( recVer <= 1 )
				reader.ReadInt32();
			BuildDate = BinarySerializerHelper.ReadDateTime( reader );
			Langs = BinarySerializerHelper.ReadNullableString( reader );
			Functionality = BinarySerializerHelper.ReadNullableString( reader );
			Hardware = BinarySerializerHelper.ReadNullableString( reader );
			FileHash = BinarySerializerHelper.ReadNullableString( reader );
			if ( full ) {
				Comments = BinarySerializerHelper.ReadNullableString( reader );
				DocVers = BinarySerializerHelper.ReadNullableString( reader );
			}
		}

		int IBinarySerializable.GetRecordObjVer() {
			return 2;
		}
	}
}
