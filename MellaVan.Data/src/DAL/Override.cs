using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.IO;

namespace MellaVan.Data.DAL
{
	/// <summary>
	/// Описывает переопределения для указанного атома данных (свойства или структуры)
	/// </summary>
	[Table]
	public class Override : IIdObj, IBinarySerializable
	{
		/// <summary>
		/// The path separator; GetParentPathLevel hardcodes the same character instead of using
		/// this constant.
		/// </summary>
		public const char PATH_DELIM = '.';

		/// <summary>
		/// Идентификатор переопределения
		/// </summary>
		[Column]
		public int Id { get; set; }
		/// <summary>
		/// Ссылка на свойство или структуру, которой принадлежит этот override.
		/// </summary>
		[Column]
		public int MemberId { get; set; }
		/// <summary>
		/// Путь к предку указанного свойства или структуры.
		/// Если NULL, переопределение применяется, когда не найдено переопределение с подходящим путём.
		/// </summary>
		[Column]
		[StringLength(200)]
		public string ParentPath { get; set; }
		/// <summary>
		/// Идентификатор выражения/условия, определяющего видимость пользователю данного пункта меню. Если NULL, видимость не ограничена
		/// </summary>
		[Column]
		public int? VisibleExprId { get; set; }
		/// <summary>
		/// Идентификатор выражения/условия, определяющего доступность пункта меню для редактирования. Если NULL, доступность не ограничена.
		/// </summary>
		[Column]
		public int? EnableExprId { get; set; }
		/// <summary>
		/// Идентификатор выражение/условия, определяющего EditorConfig
		/// </summary>
		[Column]
		public int? EditorExprId { get; set; }
		/// <summary>
		/// Идентификатор редактора, задающего единицы измерения а так же рендеринг в TreeView
		/// </summary>
		[Column]
		public int? EditorId { get; set; }
		/// <summary>
		/// Имя переменной IOS для хоста, его смещение или отладочное выражение
		/// </summary>
		[Column]
		[StringLength(100)]
		public string DS { get; set; }
		/// <summary>
		/// Перечисление, к которому относится указанный пункт из статьи конфигурации
		/// </summary>
		[Column]
		[StringLength(150)]
		public string DSEnum { get; set; }
		/// <summary>
		/// Пункт из статьи конфигурации для подстановки в enum DSEnum
		/// </summary>
		[Column]
		[StringLength(150)]
		public string DSEnumItem { get; set; }
		/// <summary>
		/// Имя переменной IOS для устройства, его смещение или отладочное выражение
		/// </summary>
		[Column]
		[StringLength(100)]
		public string DP { get; set; }

		/// <summary>
		/// Перечисление, к которому относится указанный пункт из статьи конфигурации
		/// </summary>
		[Column]
		[StringLength(150)]
		public string DPEnum { get; set; }
		/// <summary>
		/// Пункт из статьи конфигурации для подстановки в enum DPEnum
		/// </summary>
		[Column]
		[StringLength(150)]
		public string DPEnumItem { get; set; }
		/// <summary>
		/// Замена UDDGSignalId для указанного свойства на указанное значение
		/// </summary>
		[Column]
		public int? UDDGSignalId { get; set; }
		/// <summary>
		/// Замена OldPropId для указанного свойства на указанное значение
		/// </summary>
		[Column]
		public int? OldPropId { get; set; }
		/// <summary>
		/// Замена OldAlias для указанного свойства на указанное значение
		/// </summary>
		[Column]
		[StringLength(100)]
		public string OldAlias { get; set; }
		[XmlIgnore]
		public string Comments { get; set; }
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[XmlIgnore]
		public Expr VisibleExpr { get; set; }
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[XmlIgnore]
		public Expr EnableExpr { get; set; }
		[XmlIgnore]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Expr EditorExpr { get; set; }
		[XmlIgnore]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Editor EditorConfig { get; set; }

		/// <summary>
		/// Counts dots as the specificity of the path; a path with no dot still counts as 1, so it
		/// beats the 0 that CalcOverrides uses for "nothing found".
		/// </summary>
		private int GetParentPathLevel() {
			var res = 0;
			if (ParentPath != null)
				foreach (var c in ParentPath) {
					if (c == '.')
						++res;
				}
			return res == 0 ? 1 : res;
		}

		internal int ParentPathLevel { get; private set; }
		/// <summary>
		/// Must be called after ParentPath is set; until then ParentPathLevel is 0 and the override
		/// never wins in CalcOverrides.
		/// </summary>
		public void CalcParentPathLevel() => ParentPathLevel = GetParentPathLevel();

		/// <summary>
		/// The field order here is the record format and must match Deserialize exactly; the full
		/// flag is not used.
		/// </summary>
		public void Serialize(BinaryWriter writer, bool full) {
			writer.Write(Id);
			writer.Write(MemberId);

			writer.WriteNullable(ParentPath);
			writer.WriteNullable(VisibleExprId);
			writer.WriteNullable(EnableExprId);
			writer.WriteNullable(EditorExprId);
			writer.WriteNullable(EditorId);
			writer.WriteNullable(DS);
			writer.WriteNullable(DSEnum);
			writer.WriteNullable(DSEnumItem);
			writer.WriteNullable(DP);
			writer.WriteNullable(DPEnum);
			writer.WriteNullable(DPEnumItem);
			writer.WriteNullable(UDDGSignalId);
			writer.WriteNullable(OldPropId);
			writer.WriteNullable(OldAlias);
		}
		/// <summary>
		/// Only record version 2 and later is read; the branches for older versions, which stored
		/// DS and DP as integers, cannot be reached after the check above.
		/// </summary>
		public void Deserialize(BinaryReader reader, int recVer, bool full) {
			if (recVer < 2)
				throw new Exception("Unsupported recVer");

			Id = reader.ReadInt32();
			MemberId = reader.ReadInt32();

			ParentPath = reader.ReadNullableString();
			VisibleExprId = reader.ReadNullableInt32();
			EnableExprId = reader.ReadNullableInt32();
			EditorExprId = reader.ReadNullableInt32();
			EditorId = reader.ReadNullableInt32();

			if (recVer <= 1)
				DS = Convert.ToString(reader.ReadNullableInt32());
			else
				DS = reader.ReadNullableString();

			DSEnum = reader.ReadNullableString();
			DSEnumItem = reader.ReadNullableString();

			if (recVer <= 1)
				DP = Convert.ToString(reader.ReadNullableInt32());
			else
				DP = reader.ReadNullableString();

			DPEnum = reader.ReadNullableString();
			DPEnumItem = reader.ReadNullableString();

			UDDGSignalId = reader.ReadNullableInt32();
			OldPropId = reader.ReadNullableInt32();
			OldAlias = reader.ReadNullableString();
		}

		/// <summary>
		/// Version written with each record; raise it together with the reading code whenever the
		/// field layout changes.
		/// </summary>
		int IBinarySerializable.GetRecordObjVer() => 2;
	}
}
