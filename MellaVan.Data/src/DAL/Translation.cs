/*
 * Holds one phrase in six languages as separate nullable columns, mapped for LINQ to SQL and
 * binary serialization. Texts are set per language by SetText or the constructors and read by
 * GetByLang, which can fall back to EN. Merge copies non-null texts from another instance without
 * clearing ours. UniqueKey, IsNotEmpty and Multiline summarize all six columns at once.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Design;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using CYDENOR.Common;

namespace MellaVan.Data.DAL
{
[Table]
public class Translation: IIdObj, IBinarySerializable
{
	public Translation()
	{
	}

	public Translation(string en, string ru = null, string pl = null, string pt = null, string es = null, string cn = null)
	{
		EN = en;
		RU = ru;
		PL = pl;
		PT = pt;
		ES = es;
		CN = cn;
	}

	public Translation(TDict t)
	{    
		EN = t.Get(eLangs.EN, strict: true);
		RU = t.Get(eLangs.RU, strict: true);
		PL = t.Get(eLangs.PL, strict: true);
		PT = t.Get(eLangs.PT, strict: true);
		ES = t.Get(eLangs.ES, strict: true);
		CN = t.Get(eLangs.CN, strict: true);
	}

	public Translation(string text, eLangs lang)
	{
		SetText(text, lang);
	}

	[Column]
	public int Id { get; set; }

	/// <summary>
	/// Follows the ShouldSerialize naming pattern, so Id is left out when it is zero or negative.
	/// </summary>
	public bool ShouldSerializeId()
	{
		return Id > 0;
	}


	[Column, StringLength(1000)]
	public string EN { get; set; }

	[Column, StringLength(1000)]
	public string RU { get; set; }

	[Column, StringLength(1000)]
	public string PL { get; set; }

	[Column, StringLength(1000)]
	public string PT { get; set; }
	
	[Column, StringLength(1000)]
	public string ES { get; set; }

	[Column, StringLength(1000)]
	public string CN { get; set; }
	

	public string GetByLang(eLangs lang, bool strict = false)
	{
		// A language outside the switch keeps this empty string, which non-strict mode then
		// replaces with EN.
		string str = "";
		switch (lang)
		{
			case eLangs.EN: str = EN;
				break;
			case eLangs.RU: str = RU;
				break;
			case eLangs.PL: str = PL;
				break;
			case eLangs.PT: str = PT;
				break;
			case eLangs.ES: str = ES;
				break;
			case eLangs.CN: str = CN;
				break;
		}

		// Example: when RU is null, GetByLang(RU) returns EN, while GetByLang(RU, strict: true)
		// returns null.
		if (!strict && Helper.IsEmpty(str))
			return EN; // немножко схитрим - проверяем основной язык. под раздачу попадает ASCII, но это не страшно
		return str;
	}

	public string GetFirstNonEmpty()
	{
		// Only null is skipped, so an empty EN string is returned even if RU has text.
		return EN ?? RU ?? PL ?? PT ?? ES ?? CN;
	}

	public void SetText(string text, eLangs lang)
	{
		switch (lang)
		{
			case eLangs.EN: EN = text;
				break;
			case eLangs.RU: RU = text;
				break;
			case eLangs.PL: PL = text;
				break;
			case eLangs.PT: PT = text;
				break;
			case eLangs.ES: ES = text;
				break;
			case eLangs.CN: CN = text;
				break;
		}
	}


	private static char[] LineSep_Chars = {'\r', '\n'};

	public void Merge(Translation src, eLangs? lang)
	{
		if (src == null)
			return;

		if (lang != null)
		{
			// Strict reads avoid the EN fallback, so only the chosen language is compared and
			// copied.
			var srcTranslation = src.GetByLang(lang.Value, strict: true);
			var ourLang = GetByLang(lang.Value, strict: true);
			// A null source text never erases ours, and equal texts are skipped.
			if (srcTranslation != null && srcTranslation != ourLang)
				SetText(srcTranslation, lang.Value);
		}
		else // Нужно мержить все фразы
		{
			if (src.EN != null && src.EN != EN)
				EN = src.EN;

			if (src.RU != null && src.RU != RU)
				RU = src.RU;

			if (src.PL != null && src.PL != PL)
				PL = src.PL;

			if (src.PT != null && src.PT != PT)
				PT = src.PT;

			if (src.ES != null && src.ES != ES)
				ES = src.ES;

			if (src.CN != null && src.CN != CN)
				CN = src.CN;
		}
	}

	public bool IsNotEmpty
	{
		get
		{
			return !Helper.IsEmpty(EN) || !Helper.IsEmpty(RU) || !Helper.IsEmpty(PL) || !Helper.IsEmpty(PT) || !Helper.IsEmpty(ES)
				|| !Helper.IsEmpty(CN);
		}
	}

	public bool IsEmpty => !IsNotEmpty;

	private static bool IsMultiline(string str)
	{
		if (Helper.IsEmpty(str))
			return false;
		// A single CR or LF anywhere counts, so both Windows and Unix line endings make the text
		// multiline.
		return str.IndexOfAny(LineSep_Chars) >= 0;
	}

	public bool Multiline
	{
		get
		{
			return IsMultiline(EN) || IsMultiline(RU) || IsMultiline(PL) || IsMultiline(PT) || IsMultiline(ES) || IsMultiline(CN);
		}
	}

	public string UniqueKey
	{
		get
		{
			// Nulls become the literal NULL so they differ from empty strings; for example, EN
			// "Hi" with all other languages null gives "Hi.NULL.NULL.NULL.NULL.NULL".
			var str = Helper.Fill("{0}.{1}.{2}.{3}.{4}.{5}", (EN ?? "NULL"), (RU ?? "NULL"), (PL ?? "NULL"), (PT ?? "NULL"), (ES ?? "NULL"), (CN ?? "NULL"));
			return str;
		}
	}


	public Translation Clone()
	{
		// MemberwiseClone copies Id as well; the strings are shared, but since strings are
		// immutable, later edits to either copy do not affect the other.
		var cl = (Translation)MemberwiseClone();
		return cl;
	}

	public void Assign(Translation from, bool withId = false)
	{
		// Id is kept by default, so an existing row can take another row's texts without changing
		// its identity.
		if (withId)
			Id = from.Id;
		
		EN = from.EN;
		RU = from.RU;
		PL = from.PL;
		PT = from.PT;
		ES = from.ES;
		CN = from.CN;
	}

	public override string ToString()
	{
		return EN;
	}


	public void Serialize(System.IO.BinaryWriter writer, bool full)
	{
		// Writes Id, then the six languages in the order EN, RU, PL, PT, ES, CN; Deserialize reads
		// them back in the same order.
		writer.Write(Id);
		BinarySerializerHelper.WriteNullable(writer, EN);
		BinarySerializerHelper.WriteNullable(writer, RU);
		BinarySerializerHelper.WriteNullable(writer, PL);
		BinarySerializerHelper.WriteNullable(writer, PT);
		BinarySerializerHelper.WriteNullable(writer, ES);
		BinarySerializerHelper.WriteNullable(writer, CN);
	}
			

	public void Deserialize(System.IO.BinaryReader reader, int recVer, bool full)
	{
		Id = reader.ReadInt32();
		EN = BinarySerializerHelper.ReadNullableString(reader);
		RU = BinarySerializerHelper.ReadNullableString(reader);
		PL = BinarySerializerHelper.ReadNullableString(reader);
		PT = BinarySerializerHelper.ReadNullableString(reader);
		ES = BinarySerializerHelper.ReadNullableString(reader);
		CN = BinarySerializerHelper.ReadNullableString(reader);
	}

	int IBinarySerializable.GetRecordObjVer()
	{
		return 1;
	}
}
}
