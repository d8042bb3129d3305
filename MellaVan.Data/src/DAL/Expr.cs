using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using CYDENOR.Common;

namespace MellaVan.Data.DAL
{
	///<summary>Expr table entity.</summary>
	[Table]
	public class Expr: IIdObj, IBinarySerializable
	{
		#region Columns
		[Column]
		public int Id { get; set; }

		/// <summary>Kind of this Expr </summary>
		[Column]
		public eExprTypes ExprTypeId { get; set; }

		///<summary>The CondGroup component of the Expr.</summary>
		[Column]
		public int? CondGroupId { get; set; }

		///<summary>The BoolVal component of the Expr.</summary>
		[Column]
		public bool? BoolVal { get; set; }

		#endregion
		#region References

		///<summary>References the CondGroup.</summary>
		[XmlIgnore()]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public CondGroup ConditionGroup { get; set; }

		[TypeConverterAttribute(typeof(ListConverter))]
		[XmlIgnore()]
		public EditorVariant[] Variants { get; set; }
		#endregion

		///<summary>True if this Expr is a single constant boolean value.</summary>
		public bool IsConstant
		{
			get
			{
				// A constant needs the SingleValue kind, no loaded group and a BoolVal; a null
				// BoolVal makes it non-constant even when the other two checks pass.
				if(ExprTypeId == eExprTypes.SingleValue && ConditionGroup == null)
					return BoolVal.HasValue;
				return false;
			}
		}

		#region Serialization

		///<summary>Serializes the object to a stream writer.</summary>
		public void Serialize(BinaryWriter writer, bool full)
		{
			// Field order here must match Deserialize exactly (Id, kind, CondGroupId, BoolVal);
			// the stream carries no field tags, so reordering either side breaks reading.
			writer.Write(Id);
			writer.WriteEnum(ExprTypeId);

			writer.WriteNullable(CondGroupId);
			writer.WriteNullable(BoolVal);
		}

		///<summary>Deserializes an object from a stream reader.</summary>
		public void Deserialize(BinaryReader reader, int recVer, bool full)
		{
			Id = reader.ReadInt32();
			ExprTypeId = reader.ReadEnum<eExprTypes>();

			// Null CondGroupId and BoolVal come back as null; only the four column values are
			// restored, so ConditionGroup and Variants stay unset after reading.
			CondGroupId = reader.ReadNullableInt32();
			BoolVal = reader.ReadNullableBoolean();
		}

		///<summary>Returns the record version of the object for binary deserialization purposes.</summary>
		int IBinarySerializable.GetRecordObjVer() { return 1; }

		#endregion

		#region Construction

		/// <summary>
		/// Parameterless constructor used for deserialization and table mapping.
		/// </summary>
		public Expr()
		{
		}
		#endregion
	}
}
