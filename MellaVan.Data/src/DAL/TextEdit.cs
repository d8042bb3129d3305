/*
 * Stores a text field's length bounds, mask and default value as a mapped table row, and writes
 * and reads it as binary in a fixed order: Id, MaxLen, MinLen, then Mask and DefaultVal as
 * nullable strings. Serialize and Deserialize must keep the same order.
 */
using System.IO;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using CYDENOR.Common;
namespace MellaVan.Data.DAL
{
	[Table]
	public class TextEdit : IIdObj, IBinarySerializable
	{
		[Column]
		public int Id { get; set; }

		[Column]
		public int MaxLen { get; set; }

		[Column]
		public int MinLen { get; set; }

		[Column]
		[StringLength(100)]
		public string Mask { get; set; }

		[Column]
		[StringLength(200)]
		public string DefaultVal { get; set; }

		public override string ToString()
		{
			// A null default prints as NULL and any other value is put in quotes; the minimum
			// length comes before the maximum.
			string str = Helper.Fill("{0}/ len=[{1};{2}]",
				DefaultVal == null ? "NULL" : "\"" + DefaultVal + "\"", MinLen, MaxLen);
			if (Helper.IsNotEmpty(Mask))
				str += Helper.Fill(" mask=\"{0}\"", Mask);
			return str;
		}

		/// <summary>
		/// The copy is shallow, but every field is an int or an immutable string, so the clone does
		/// not share mutable state.
		/// </summary>
		public TextEdit Clone() { return (TextEdit)MemberwiseClone(); }

		public void Serialize(BinaryWriter writer, bool full)
		{
			writer.Write(Id);
			writer.Write(MaxLen);
			writer.Write(MinLen);
			BinarySerializerHelper.WriteNullable(writer, Mask);
			BinarySerializerHelper.WriteNullable(writer, DefaultVal);
		}

		public void Deserialize(BinaryReader reader, int recVer, bool full)
		{
			Id = reader.ReadInt32();
			MaxLen = reader.ReadInt32();
			MinLen = reader.ReadInt32();
			// Version 1 records hold an extra nullable string before Mask, which is read and
			// discarded so Mask and DefaultVal line up.
			if (recVer == 1)
				BinarySerializerHelper.ReadNullableString(reader);
			Mask = BinarySerializerHelper.ReadNullableString(reader);
			DefaultVal = BinarySerializerHelper.ReadNullableString(reader);
		}

		/// <summary>
		/// Version 2 matches the layout Serialize writes, which has no extra string.
		/// </summary>
		int IBinarySerializable.GetRecordObjVer() { return 2; }
	}
}
