/*
 * Represents one row of a command-block table: the block type plus one required and two optional
 * command-description ids. The ids go through a fixed binary layout that Serialize and Deserialize
 * must share. The linked CmdDescr objects and DevSeries are ignored by XML, are not written to the
 * binary stream, and have to be filled in separately.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.IO;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace MellaVan.Data.DAL {
	[Table] public class CmdBlock : IIdObj, IBinarySerializable {

		[Column] public int Id { get; set; }
		[Column] public eCmdBlockTypes BlockTypeId { get; set; }
		[Column] public int MainCmdDescrId { get; set; }
		/// <summary>
		/// Null when the block has no first optional command; it is written with a nullable marker
		/// so the null survives a round trip.
		/// </summary>
		[Column] public int? Cmd1DescrId { get; set; }
		[Column] public int? Cmd2DescrId { get; set; }

		[XmlIgnore] public eDevSeries DevSeries { get; set; }
		/// <summary>
		/// ExpandableObjectConverter lets a property grid expand the linked description into its
		/// own fields.
		/// </summary>
		[XmlIgnore, TypeConverter( typeof( ExpandableObjectConverter ) )] public CmdDescr MainCmd { get; set; }
		[XmlIgnore, TypeConverter( typeof( ExpandableObjectConverter ) )] public CmdDescr Cmd1 { get; set; }
		[XmlIgnore, TypeConverter( typeof( ExpandableObjectConverter ) )] public CmdDescr Cmd2 { get; set; }

		/// <summary>
		/// The write order must match Deserialize exactly, because the stream carries no field
		/// names.
		/// </summary>
		public void Serialize( BinaryWriter writer, bool full ) {
			writer.Write( Id );
			BinarySerializerHelper.WriteEnum( writer, BlockTypeId );
			writer.Write( MainCmdDescrId );
			BinarySerializerHelper.WriteNullable( writer, Cmd1DescrId );
			BinarySerializerHelper.WriteNullable( writer, Cmd2DescrId );
		}

		/// <summary>
		/// recVer and full are not read, since version 1 is the only layout produced.
		/// </summary>
		public void Deserialize( BinaryReader reader, int recVer, bool full ) {
			Id = reader.ReadInt32();
			BlockTypeId = BinarySerializerHelper.ReadEnum<eCmdBlockTypes>( reader );
			MainCmdDescrId = reader.ReadInt32();
			Cmd1DescrId = BinarySerializerHelper.ReadNullableInt32( reader );
			Cmd2DescrId = BinarySerializerHelper.ReadNullableInt32( reader );
		}

		int IBinarySerializable.GetRecordObjVer() {
			return 1;
		}
	}
}
