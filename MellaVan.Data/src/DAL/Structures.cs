/*
 * Defines two mapped table rows: a condition that compares one structure member with a single
 * stored value, and a command description that links a command member to an optional system state
 * member. Both write their column fields to a binary record in a fixed order and report record
 * version 1. The navigation properties (Member, EnumValue, CmdMember, SysStateMember) are neither
 * columns nor serialized, so other code must attach them. Cond needs Member to be attached before
 * its text form can be built.
 */
namespace MellaVan.Data.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data.SqlClient;
	using System.ComponentModel.DataAnnotations;
	using System.IO;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using CYDENOR.Common;

	[Table]
	public class Cond: IIdObj, IBinarySerializable
	{
		[Column]
		public int Id { get; set; }
		[Column]
		public int CondGroupId { get; set; }
		[Column]
		public eCondOperators OperatorId { get; set; }
		[Column]
		public int StructMemberId { get; set; }
		[Column]
		public bool? BoolVal { get; set; }
		[Column]
		public decimal? DecimalVal { get; set; }
		[Column]
		public int? IntVal { get; set; }
		[Column]
		public int? EnumValId { get; set; }

		[XmlIgnore()]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public StructMember Member { get; set; }
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[XmlIgnore()]
		public EnumVal EnumValue { get; set; }

		//Получить строковое представление оператора сравнения
		private string GetOperatorString()
		{
			// Only Equals and NotEqual have symbols; any other operator throws, which makes
			// ToString fail for that condition.
			switch (this.OperatorId)
			{
				case eCondOperators.Equals:
					return "=";
				case eCondOperators.NotEqual:
					return "≠";
				default:
					throw new Exception(Helper.Fill("Unknown operator {0}", this.OperatorId));
			}
		}

		//Получить строковое представление значения, с которым сравнивается поле
		private string GetValueString()
		{
			// The first non-null value wins in the order bool, int, decimal, enum, so a bool takes
			// precedence if several are set. The enum case also needs the loaded EnumValue, and it
			// is quoted through that value's ToString. If nothing is set, it throws.
			if (this.BoolVal != null)
			{
				return this.BoolVal.Value.ToString();
			}
			else if (this.IntVal != null)
				return this.IntVal.Value.ToString();
			else if (this.DecimalVal != null)
				return this.DecimalVal.Value.ToString();
			else if (this.EnumValId != null && this.EnumValue != null)
				return Helper.Fill("'{0}'", this.EnumValue);
			else
				throw new Exception("Comparison value not set");
		}

		//Получить представление члена структуры, в случае, если структура
		//является вложенной
		public string GetMemberName(IEnumerable<StructType> structs, StructMember @for)
		{
			string memName = "";
			// Member must already be attached. A non-empty Designation is preferred over Alias.
			if (Helper.IsNotEmpty(this.Member.Designation))
				memName = this.Member.Designation;
			else
				memName = this.Member.Alias;

			if (structs != null)
			{
				// Finds the struct that owns the member. If it is the struct of @for, the name
				// stays unqualified; otherwise it is prefixed with the struct alias. If no struct
				// matches, the name is returned as is.
				StructType structType = structs.FirstOrDefault(o => o.Id == this.Member.StructId);
				if (structType != null)
				{
					if (@for != null && structType.Id == @for.StructId)
						return memName;
					else
					{
						return Helper.Fill("{0}.{1}", structType.Alias, memName);
					}
				}
			}

			return memName;
		}

		public string ToString(IEnumerable<StructType> structs, StructMember @for)
		{
			// Without an attached Member this falls back to the default object text.
			if (this.Member != null)
			{
				string memName = "";
				if (structs != null)
				{
					memName = GetMemberName(structs, @for);
				}

				// With structs null, memName stays empty and the text starts with a space.
				// Example: Designation "Speed" in struct "Motor", Equals, IntVal 5, Units "rpm",
				// and @for in another struct give "Motor.Speed = 5 (rpm)".
				string str = memName + Helper.Fill(" {0} {1}{2}", GetOperatorString(), GetValueString(),
					this.Member.Units == null ? null : Helper.Fill(" ({0})", this.Member.Units),
					this.Member.Alias);
				return str;
			}
			else
			{
				return base.ToString();
			}
		}

		/// <summary>
		/// Because structs is null here, the result carries no member name, only the operator,
		/// value and units.
		/// </summary>
		public override string ToString()
		{
			return ToString(null, null);
		}
		#region IBinarySerializable Members

		/// <summary>
		/// The write order must match Deserialize field for field, with the enum and the nullable
		/// helpers paired with their readers.
		/// </summary>
		public void Serialize(System.IO.BinaryWriter writer, bool full)
		{
			writer.Write(this.Id);
			writer.Write(this.CondGroupId);
			BinarySerializerHelper.WriteEnum(writer, this.OperatorId);
			writer.Write(this.StructMemberId);
			BinarySerializerHelper.WriteNullable(writer, this.BoolVal);
			BinarySerializerHelper.WriteNullable(writer, this.DecimalVal);
			BinarySerializerHelper.WriteNullable(writer, this.IntVal);
			BinarySerializerHelper.WriteNullable(writer, this.EnumValId);
		}

		public void Deserialize(System.IO.BinaryReader reader, int recVer, bool full)
		{
			this.Id = reader.ReadInt32();
			this.CondGroupId = reader.ReadInt32();
			this.OperatorId = BinarySerializerHelper.ReadEnum<eCondOperators>(reader);
			this.StructMemberId = reader.ReadInt32();
			this.BoolVal = BinarySerializerHelper.ReadNullableBoolean(reader);
			this.DecimalVal = BinarySerializerHelper.ReadNullableDecimal(reader);
			this.IntVal = BinarySerializerHelper.ReadNullableInt32(reader);
			this.EnumValId = BinarySerializerHelper.ReadNullableInt32(reader);
		}

		int IBinarySerializable.GetRecordObjVer()
		{
			return 1;
		}

		#endregion
	}

	[Table]
	public class CmdDescr: IIdObj, IBinarySerializable
	{
		[Column]
		public int Id { get; set; }
		[Column]
		public int CmdMemberId { get; set; }
		/// <summary>
		/// The system state member is optional, so it goes through the nullable helpers, unlike
		/// CmdMemberId.
		/// </summary>
		[Column]
		public Int32? SysStateMemberId { get; set; }

		[TypeConverter(typeof(ExpandableObjectConverter))]
		[XmlIgnore]
		public StructMember CmdMember { get; set; }
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[XmlIgnore]
		public StructMember SysStateMember { get; set; }

		#region IBinarySerializable Members

		public void Serialize(System.IO.BinaryWriter writer, bool full)
		{
			writer.Write(this.Id);
			writer.Write(this.CmdMemberId);
			BinarySerializerHelper.WriteNullable(writer, this.SysStateMemberId);
		}

		public void Deserialize(System.IO.BinaryReader reader, int recVer, bool full)
		{
			this.Id = reader.ReadInt32();
			this.CmdMemberId = reader.ReadInt32();
			this.SysStateMemberId = BinarySerializerHelper.ReadNullableInt32(reader);
		}

		int IBinarySerializable.GetRecordObjVer()
		{
			return 1;
		}

		#endregion
	}
}
