/*
 * Describes one message list row mapped for LINQ to SQL and copied to and from a binary stream,
 * and finds its messages by message code. Only the mapped columns are persisted. Messages, MsgEnum
 * and InfoEnum are kept out of XML and have internal setters, so they are filled elsewhere.
 * GetMessage builds a dictionary keyed by code from Messages on its first call and reuses it on
 * later calls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace MellaVan.Data.DAL
{
[Table]
public class MsgList: NamedObj, IIdObj, IBinarySerializable
{
	/// <summary>
	/// Built lazily by GetMessage and kept for the life of the object; it is keyed by each
	/// message's MsgVal, not by the Msg id.
	/// </summary>
	private Dictionary<int, Msg> Cache; // кэшированные значения 

	[Column]
	public int Id { get; set; } 

	[StringLength(100), Column]
	public string Alias { get; set; } // поиск по ID без тоски и печали


	[Column]
	public eDevSeries DevSeriesId { get; set; }


	[Column]
	public int NameTranslId { get; set; } 

	[Column]
	public int? DescrTranslId { get; set; } 


	[Column]
	public int MsgEnumId { get; set; } 

	[Column]
	public int? InfoEnumId { get; set; } 



	[XmlIgnore, TypeConverter(typeof(ListConverter))]
	public List<Msg> Messages { get; internal set; }

	[XmlIgnore]
	public EnumType MsgEnum { get; internal set; }

	[XmlIgnore]
	public EnumType InfoEnum { get; internal set; }


	public Msg GetMessage(int msgId)  // message code, not id
	{
		// конфигурируем словарик подходящий для быстрого поиска
		if (Cache == null)
		{
			// ToDictionary throws if Messages is null or if two messages share a MsgVal.
			Cache = Messages.ToDictionary(o => o.MsgVal.Value);
		}

		Msg v = null;
		// TryGetValue leaves v null when no message has that code, so callers get null rather than
		// an exception.
		Cache.TryGetValue(msgId, out v);
		return v;
	}


	public void Serialize(System.IO.BinaryWriter writer, bool full)
	{
		// Fields are written by position, and Deserialize reads them back in this same order, so
		// any change must be made in both methods.
		writer.Write(Id);
		BinarySerializerHelper.WriteNullable(writer, Alias);
		BinarySerializerHelper.WriteEnum(writer, DevSeriesId);
		writer.Write(NameTranslId);
		BinarySerializerHelper.WriteNullable(writer, DescrTranslId);
		writer.Write(MsgEnumId);
		BinarySerializerHelper.WriteNullable(writer, InfoEnumId);
	}
			
	public void Deserialize(System.IO.BinaryReader reader, int recVer, bool full)
	{
		Id = reader.ReadInt32();
		Alias = BinarySerializerHelper.ReadNullableString(reader);
		DevSeriesId = BinarySerializerHelper.ReadEnum<eDevSeries>(reader);
		NameTranslId = reader.ReadInt32();
		DescrTranslId = BinarySerializerHelper.ReadNullableInt32(reader);
		MsgEnumId = reader.ReadInt32();
		InfoEnumId = BinarySerializerHelper.ReadNullableInt32(reader);
	}

	int IBinarySerializable.GetRecordObjVer()
	{
		return 1;
	}
}
}
