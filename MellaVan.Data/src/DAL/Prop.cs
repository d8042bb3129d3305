/*
 * Stores a named setting as text together with the atom type it came from, mapped for LINQ to SQL
 * and binary serialization. The value constructor picks AtomType from the runtime type of the
 * value and converts it to ValStr. SetValue later converts by that stored AtomType, so a row's
 * type is fixed by its first value. Both paths reject null and any text longer than ValStr_MaxLen.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Globalization;
using CYDENOR.Common;

namespace MellaVan.Data.DAL
{
[Table(Name = "Prop")]
public class Prop: IIdObj, IBinarySerializable
{
	/// <summary>
	/// Shared by the length checks and by the StringLength attribute on ValStr, so the column limit
	/// and the code limit stay equal.
	/// </summary>
	private const int ValStr_MaxLen = 500;


	public Prop()
	{}

	public Prop(string alias, object value)
	{        
		if (value == null) throw new ArgumentNullException(nameof(value));
		Alias = alias;

		if (value is string)
		{
			ValStr = (string) value;
			AtomType = eAtomTypes.@string;
		}
		else if (value is DateTime)
		{
			// The round-trip "o" format with invariant culture keeps the text independent of the
			// machine's regional settings.
			ValStr = ((DateTime) value).ToString("o", CultureInfo.InvariantCulture);
			AtomType = eAtomTypes.datetime;
		}
		else if (value is decimal)
		{
			// Invariant culture gives a dot separator, so 1.5m is stored as "1.5" on every locale.
			ValStr = ((decimal) value).ToString(CultureInfo.InvariantCulture);
			AtomType = eAtomTypes.@decimal;
		}
		else if (value is int || value is uint)
		{
			ValStr = value.ToString();
			AtomType = eAtomTypes.@int;
		}
		else if (value is bool)
		{
			ValStr = ((bool) value).ToString(CultureInfo.InvariantCulture);
			AtomType = eAtomTypes.@bool;
		}
		else if (value is Enum)
		{
			// Enums are stored by Enum.ToString and typed only as @enum, without recording which
			// enum type they came from.
			ValStr = value.ToString();
			AtomType = eAtomTypes.@enum;
		}
		else
		{
			throw new Exception(Helper.Fill("Datatype {0} is not supported", value.GetType()));
		}

		if (ValStr.Length > ValStr_MaxLen)
			throw new Exception("ValStr is too long");
	}

	public void SetValue(object value)
	{
		if (value == null) throw new ArgumentNullException(nameof(value));

		// Casts follow the stored AtomType, so a value of another type throws
		// InvalidCastException, for example a boxed int 5 passed to a decimal property; the string
		// case accepts any object through ToString.
		switch (AtomType)
		{
			case eAtomTypes.@string:
				ValStr = value.ToString();
				break;

			case eAtomTypes.datetime:
				var dt = (DateTime) value;
				ValStr = dt.ToString("o", CultureInfo.InvariantCulture);
				break;

			case eAtomTypes.@decimal:
				var dec = (decimal) value;
				ValStr = dec.ToString(CultureInfo.InvariantCulture);
				break;

			case eAtomTypes.@int:
				ValStr = value.ToString();
				break;

			case eAtomTypes.@bool:
				var @bool = (bool) value;
				ValStr = @bool.ToString(CultureInfo.InvariantCulture);
				break;

			case eAtomTypes.@enum:
				ValStr = value.ToString();
				break;

			default:
				throw new Exception(Helper.Fill("Datatype {0} is not supported", value.GetType()));
		}

		if (ValStr.Length > ValStr_MaxLen)
			throw new Exception("ValStr is too long");
	}


	[Column]
	public int Id { get; set; }

	[StringLength(50), Column]
	public string Alias { get; set; }

	[Column(Name = "AtomTypeId")]
	public eAtomTypes AtomType { get; set; }

	[StringLength(ValStr_MaxLen), Column]
	public string ValStr { get; set; }


	/// <summary>
	/// The order must match Deserialize field for field.
	/// </summary>
	public void Serialize(System.IO.BinaryWriter writer, bool full)
	{
		writer.Write(Id);
		BinarySerializerHelper.WriteNullable(writer, Alias);
		BinarySerializerHelper.WriteEnum(writer, AtomType);
		BinarySerializerHelper.WriteNullable(writer, ValStr);
	}
			
	public void Deserialize(System.IO.BinaryReader reader, int recVer, bool full)
	{
		Id = reader.ReadInt32();
		Alias = BinarySerializerHelper.ReadNullableString(reader);
		AtomType = BinarySerializerHelper.ReadEnum<eAtomTypes>(reader);
		ValStr = BinarySerializerHelper.ReadNullableString(reader);
	}

	int IBinarySerializable.GetRecordObjVer()
	{
		return 1;
	}
}
}
