namespace MellaVan.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data.SqlClient;
	using System.Reflection;
	using System.Globalization;
	using System.ComponentModel.DataAnnotations;
	using System.Xml.Serialization;
	using CYDENOR.Common;
	using MellaVan.Data;
	using MellaVan.Data.DAL;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Класс, генерирующий SQL-скрипт, который полностью воссоздает содержимое
	/// базы MellaVan.
	/// </summary>
	internal class SQLHelper
	{
		//Префикс, обозначающий, что в строковом 
		//значении поля SQL-запроса нужно указать
		//не строку в одинарных кавычках, а буквальный текст,
		//например имя функции, возвращающей значение.
		//Например, datepart(year, getdate()).
		//Перефикс указывается, в выражении, генерирующем имя
		//поля как строку, например:
		//  new NameVal(fac => Fill("{0}{1}", CODE_PREFIX, "datepart(year, getdate())")
		//При таком определении поля по имени, будет сгенерирован INSERT:
		//  INSERT XXX (YYY) VALUES (datepart(year, getdate()))
		private const string CODE_PREFIX = "@$";

		private static string GetCode(string expr)
		{
			return Helper.Fill("{0}{1}", CODE_PREFIX, expr);
		}

		/// <summary>
		/// A value starting with "@@" passes through as-is, as does one starting with CODE_PREFIX
		/// with the prefix cut off; any other value becomes an N'...' literal with each single
		/// quote doubled, so "O'Neil" gives N'O''Neil'.
		/// </summary>
		private static string StringValToSQL(string val)
		{
			if (val.StartsWith("@@"))
				return Helper.Fill("{0}", val);
			else if (val.StartsWith(CODE_PREFIX))
				return Helper.Fill("{0}", val.Substring(CODE_PREFIX.Length));
			else
				return Helper.Fill("N'{0}'", val.Replace("'", "''"));
		}

		/// <summary>
		/// Decimal and Single use the current culture's ToString, so a decimal comma is replaced by
		/// a point, e.g. "1,5" becomes 1.5; other types fall back to a quoted N'...' of their
		/// ToString.
		/// </summary>
		private static string ValueToSQL(object val)
		{
			//Представление данных от поля класса для SQL
			if (val == null)
				return "NULL";
			else if (val is Int32 || val is Int32?)
				return val.ToString();
			else if (val is bool || val is bool?)
				return ((bool)val) ? "1" : "0";
			else if (val is Decimal || val is Decimal? || val is Single || val is Single?)
				return val.ToString().Replace(',', '.');
			else if (val is DateTime || val is DateTime?)
				return Helper.Fill("'{0}'", ((DateTime)val).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture));
			else if (val is string)
				return SQLHelper.StringValToSQL((string)val);
			else
				return Helper.Fill("N'{0}'", val);
		}

		/// <summary>
		/// Values are listed in the same dictionary order as the keys, so column names and values
		/// line up; more than four values put VALUES on a new line.
		/// </summary>
		private static void INSERT(StringBuilder sb, string tableName, Dictionary<string, Object> nameVals,
			bool identityInsert)
		{
			List<string> vals = new List<string>();
			foreach (var pair in nameVals)
			{
				vals.Add(ValueToSQL(pair.Value));
			}
			string f = Helper.Join(nameVals.Keys.Select(o => o), ", ");

			string s = Helper.Fill("INSERT INTO {0} ({1}) {2} VALUES ({3});", tableName, f, 
				vals.Count > 4 ? "\r\n" : "", 
				Helper.Join(vals, ", "));
			if (identityInsert)
			{
				using (new SQLBlock(sb, tableName, identityInsert, false))
				{
					sb.AppendLine(s);
				}
			}
			else
			{
				sb.AppendLine(s);
			}
		}

		/// <summary>
		/// The key column is left out of SET and used in WHERE; nameVals must contain keyFieldName,
		/// or the indexer throws KeyNotFoundException.
		/// </summary>
		private static string UPDATE(string tableName, Dictionary<string, Object> nameVals, string keyFieldName = "Id")
		{
			string sets = Helper.Join(nameVals.Where(o => o.Key != keyFieldName)
				.Select(pair => Helper.Fill("{0} = {1}", pair.Key, ValueToSQL(pair.Value))), ", ");
			string s = Helper.Fill("UPDATE {0} \r\n   SET {1} \r\n    WHERE {2} = {3};\r\n",
				tableName, sets, keyFieldName, ValueToSQL(nameVals[keyFieldName]));
			return s;
		}

		//В MS SQL-Server 2005 явная вставка идентификаторов (idenitify_insert)
		//не сбросает значение автонумератора. Нужно перед последующей
		//вставкой значений сбросить нумератор - выполнить команду DBCC CHECKIDENT
		private static string ResetIdentity(string tblName)
		{
			// RESEED to 0 followed by GO as a batch separator, so the script must be run by a tool
			// that understands GO.
			string s = Helper.Fill("DBCC CHECKIDENT ('{0}', RESEED, 0);\r\nGO\r\n", tblName);
			return s;
		}

		/// <summary>
		/// Builds an identifier from a display name, e.g. "low-battery level" becomes
		/// "LowBatteryLevel"; the four sign names are mapped explicitly because the general rule
		/// would strip them to underscores and then to an empty string.
		/// </summary>
		public static string GetAlias(string str)
		{
			if (str == "Source +")
				return "SourcePlus";
			else if (str == "+")
				return "Plus";
			else if (str == "Source -")
				return "SourceMinus";
			else if (str == "-")
				return "Minus";
			else
			{
				//Ставим пробелы вместо тире.
				string s = str.Trim().Replace('-', ' ');
				
				//Каждое слово начинаем с заглавной буквы, остальные буквы, делаем
				//строчными
				TextInfo tx = new CultureInfo("en-US", false).TextInfo;
				// A fixed en-US culture keeps the result independent of the machine's culture.
				s = tx.ToTitleCase(s);
				//Удаляем пробелы
				s = s.Replace(" ", "");
				//Меняем все символы, отличные от латинских букв и цифр, подчерком. 
				s = Regex.Replace(s, "[^a-zA-Z0-9_]", "_");

				//Удаляем повторения подчерков
				s = Regex.Replace(s, "_+", "_");

				//Удаляем по краям подчерки (если есть)
				s = s.Trim('_');

				return s;
			}
		}

		//Метод, генерирующий SQL-скрипт для таблиц перечисляемых типов
		private static void AppendEnumSQL(
			StringBuilder sb,
			Type enumType,
			string tableName, 
			bool identityInsert = false
			)
		{
			// Enum tables are written as one block, and the inner INSERT is called without its own
			// block so blocks are not nested.
			using (new SQLBlock(sb, tableName, identityInsert, true))
			{
				foreach (Object x in Enum.GetValues(enumType))
				{
					Dictionary<string, Object> row = new Dictionary<string, object>()
					{
						{ "Id", (int)x }, 
						{ "Name", x.ToString() }
					};
					INSERT(sb, tableName, row, false);
				}
			}
		}

		private static void AppendHr(StringBuilder sb, string msg)
		{
			sb.AppendLine();
			sb.AppendLine(";-----------------------------------------------------------");			
			sb.AppendLine(Helper.Fill("PRINT N'{0}';", msg));
			sb.AppendLine();
		}

		/// <summary>
		/// Each enum type is written to the table for its values, in the dictionary's insertion
		/// order.
		/// </summary>
		internal static void AppendScalarsSQL(StringBuilder sb)
		{
			//Пары "тип перечисления - таблица в вершине иерархии этого типа"
			Dictionary<Type, string> scalars = new Dictionary<Type, string>()
			{
				{ typeof(eAtomTypes), "dbo.AtomType" },
				{ typeof(eEditorTypes), "dbo.EditorType" },
				{ typeof(eExprTypes), "dbo.ExprType" },
				{ typeof(eCondGroupTypes), "dbo.CondGroupType" },
				{ typeof(eCondOperators), "dbo.CondOperator" },
				{ typeof(eDevSeries), "dbo.DevSeries" },
				{ typeof(eCmdBlockTypes), "dbo.CmdBlockType" },
				{ typeof(eBuildTypes), "dbo.BuildType" },
				{ typeof(eSoftTypes), "dbo.SoftType" },
				{ typeof(eSoftStatus), "dbo.SoftStatus" },
				{ typeof(eStdFunc), "dbo.StdFuncType" },
				{ typeof(eFuncArgType), "dbo.FuncArgType" }
			};

			//Загрузка перечисляемых типов
			foreach (var pair in scalars)
			{
				AppendHr(sb, pair.Value);
				AppendEnumSQL(sb, pair.Key, pair.Value);
			}
		}

		/// <summary>
		/// Every [Column] property is written, under its mapped name if one is set; each string
		/// column must carry [StringLength] so that too-long values fail here, during generation,
		/// rather than when the script runs.
		/// </summary>
		internal static void AppendSQL<T>(StringBuilder sb, IEnumerable<T> items)
			where T : class, IIdObj
		{
			//Получаем соответствие полей и их alias'ов в таблице базы данных
			Dictionary<PropertyInfo, string> names = new Dictionary<PropertyInfo, string>();
			Dictionary<PropertyInfo, int> lengths = new Dictionary<PropertyInfo, int>();
			foreach (PropertyInfo prop in typeof(T).GetProperties())
			{
				ColumnAttribute colAttr =
					prop.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;
				if (colAttr != null)
				{
					names.Add(prop, colAttr.Name ?? prop.Name);
					if (prop.PropertyType == typeof(string))
					{
						StringLengthAttribute str_len_attr =
							prop.GetCustomAttributes(typeof(StringLengthAttribute), true).FirstOrDefault() as StringLengthAttribute;
						if (str_len_attr != null)
							lengths.Add(prop, str_len_attr.MaximumLength);
						else
							throw new Exception(Helper.Fill("Property {0} of class {1} must be market with [StringLength] attribute",
								prop.Name, typeof(T).Name));
					}
				}
		  }

			TableAttribute attrTable =
				typeof(T).GetCustomAttributes(typeof(TableAttribute), false).FirstOrDefault() as TableAttribute;
			if (attrTable == null)
				throw new Exception(Helper.Fill("Class {0} must be market with [Table] attribute", typeof(T).Name));

			string tableName = Helper.Fill("dbo.{0}", attrTable.Name ?? typeof(T).Name);
			SQLHelper.AppendHr(sb, tableName);
			using (new SQLBlock(sb, tableName, true, true))
			{
				// Rows are emitted in ascending Id order so the generated script is deterministic.
				foreach (T item in items.OrderBy(o => o.Id))
				{
					Dictionary<string, Object> nameVals = new Dictionary<string, object>();
					foreach (var prop_name in names)
					{
						object val = prop_name.Key.GetValue(item, null);
						//Если значение поля - перечисление, записываем целочисленное
						//значение
						if (val is Enum)
							nameVals.Add(prop_name.Value, (int)val);
						else
						{
							//Если значение не равно null и это строка - проверяем длину строки
							if (val != null && prop_name.Key.PropertyType == typeof(string))
							{
								int max = lengths[prop_name.Key];
								string str = val as string;
								// Length over the declared maximum aborts the whole script
								// generation with the column and class named.
								if (str.Length > max)
									throw new Exception(Helper.Fill("The length of the field \"{0}\" is {1} characters (class \"{2}\"). " +
										"Maximum allowable length is {3}", prop_name.Value, str.Length, typeof(T).Name, max));
							}

							nameVals.Add(prop_name.Value, val);
						}
					}
					INSERT(sb, tableName, nameVals, false);
				}
			}
		}
	}
}
