/*
 * A mapped table row for one message entry. It links a message list to a required message
 * enumeration value and an optional info enumeration value, and carries an integer parameter and a
 * priority. Serialize writes these columns as a fixed binary record and Deserialize reads them
 * back in the same order, reporting record version 1.
 */
namespace MellaVan.Data.DAL
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data.SqlClient;
	using System.ComponentModel.DataAnnotations;
	using System.IO;
	using System.Xml.Serialization;
	using CYDENOR.Common;

	[Table]
	public class Msg: IIdObj, IBinarySerializable
	{
		[Column]
		public int Id { get; set; }
		[Column]
		public int MsgListId { get; set; }
		[Column]
		public Int32 MsgValId { get; set; }
		[Column]
		public Int32? InfoValId { get; set; }
		[Column]
		public Int32 Param { get; set; }
		[Column]
		public eMsgPriority Priority { get; set; }

		/// <summary>
		/// MsgVal and InfoVal are not columns, are left out of XML, and are not written by
		/// Serialize, so other code must fill them after a load.
		/// </summary>
		[XmlIgnore]
		public EnumVal MsgVal { get; set; }
		[XmlIgnore]
		public EnumVal InfoVal { get; set; }

		public void Serialize(System.IO.BinaryWriter writer, bool full)
		{
			writer.Write(this.Id);
			writer.Write(this.MsgListId);
			writer.Write(this.MsgValId);
			// The nullable write is paired with ReadNullableInt32 in Deserialize, and changing
			// either one misaligns every field after it.
			BinarySerializerHelper.WriteNullable(writer, this.InfoValId);
			writer.Write(this.Param);
			BinarySerializerHelper.WriteEnum(writer, this.Priority);
		}

		public void Deserialize(System.IO.BinaryReader reader, int recVer, bool full)
		{
			Id = reader.ReadInt32();
			MsgListId = reader.ReadInt32();
			MsgValId = reader.ReadInt32();
			InfoValId = BinarySerializerHelper.ReadNullableInt32(reader);
			Param = reader.ReadInt32();
			Priority = BinarySerializerHelper.ReadEnum<eMsgPriority>(reader);
		}

		int IBinarySerializable.GetRecordObjVer()
		{
			return 1;
		}
	}
}
