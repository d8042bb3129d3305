/*
 * Holds one software package record, mapped for LINQ to SQL and copied to and from a binary stream
 * field by field. Serialize and Deserialize must keep the same order: two plain integers followed
 * by four nullable strings.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace MellaVan.Data.DAL
{
[Table]
public class SoftPack: IIdObj, IBinarySerializable
{
	[Column]
	public int Id { get; set; }

	[Column] // ссылка на основное ПО (список сообщений для этого ПО)
	public int MainSoftId { get; set; } 

	/// <summary>
	/// The property name differs from the column name, so the Column attribute maps it to
	/// FormatVersion.
	/// </summary>
	[Column(Name="FormatVersion"), StringLength(20)]
	public string FormatVersionStr { get; set; } 

	[StringLength(100), Column]
	public string CMType{ get; set; } // Parent central module. null = пустое не указано - цМ нет

	[StringLength(50), Column]
	public string HWVersion{ get; set; } 

	[StringLength(100), Column]
	public string Tags{ get; set; } 

	public void Serialize(System.IO.BinaryWriter writer, bool full)
	{
		writer.Write(Id);
		writer.Write(MainSoftId);
		// Each string field is written with WriteNullable and read back with ReadNullableString in
		// Deserialize, in this same position.
		BinarySerializerHelper.WriteNullable(writer, FormatVersionStr);
		BinarySerializerHelper.WriteNullable(writer, CMType);
		BinarySerializerHelper.WriteNullable(writer, HWVersion);
		BinarySerializerHelper.WriteNullable(writer, Tags);
	}
			
	public void Deserialize(System.IO.BinaryReader reader, int recVer, bool full)
	{
		Id = reader.ReadInt32();
		MainSoftId = reader.ReadInt32();
		FormatVersionStr = BinarySerializerHelper.ReadNullableString(reader);
		CMType = BinarySerializerHelper.ReadNullableString(reader);
		HWVersion = BinarySerializerHelper.ReadNullableString(reader);
		Tags = BinarySerializerHelper.ReadNullableString(reader);
	}

	int IBinarySerializable.GetRecordObjVer()
	{
		return 1;
	}
};
}
