using System;
using System.Linq;
using System.Collections.Generic;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using System.Xml.Serialization;

namespace OBDETO.Data
{
	/// <summary>
	/// Кэш для FP LogRecord
	/// </summary>
	public abstract class FPLogRecCache : LogRecCache
	{
		/// <summary>
		/// Maps a status field alias to the enum values of its "pst_" members; built once in the
		/// constructor and only read afterwards.
		/// </summary>
		private Dictionary<string, int[]> _protActiveTable;  // <полe, Интервалы pst_> - единица вычисление составного статуса защит

		/// <summary>
		/// Ассоциация статусов и защит всей структуры
		/// </summary>
		/// <remarks>
		/// Алиас полей статусов -> Алиасы защит
		/// </remarks>
		protected abstract Dictionary<string, string[]> GetAssoc();

		/// <summary>
		/// GetAssoc is called from this constructor, so an override runs before the derived
		/// constructor body and must not depend on derived fields.
		/// </summary>
		public FPLogRecCache(IEnumerable<StructMember> colMembers, int rcType, Version fwVer, eLangs lang, bool devMode, eBuildTypes buildType, TimeSpan? baseUtcOffset)
			: base(colMembers, rcType, fwVer, lang, devMode, buildType, baseUtcOffset)
		{
			_protActiveTable = new Dictionary<string, int[]>();

			StructMember mem;
			List<int> ary;
			EnumVal ev;
			foreach (var pair in GetAssoc())
			{
				// Associations whose status field is absent from the columns, or is not an enum,
				// are skipped silently.
				mem = colMembers.FirstOrDefault(o => o.Alias == pair.Key);
				if (mem != null && mem.EnumType != null)
				{
					ary = new List<int>();
					foreach (string item in pair.Value)
					{
						// Protection aliases with no matching "pst_" enum member are dropped; a
						// field keeps an entry only if at least one matched.
						ev = mem.EnumType.GetValue("pst_" + item, false);
						if (ev != null)
							ary.Add(ev.Value);
					}
					// Add throws on a duplicate alias, so GetAssoc must not return the same status
					// field twice.
					if (ary.Count > 0)
						this._protActiveTable.Add(mem.Alias, ary.ToArray());
				}
			}
		}

		/// <summary>
		/// Returns true only when the node's field is in the table and the state is none of its
		/// "pst_" values; unknown fields always give false.
		/// </summary>
		public bool CalcProtActive(StructTreeNode node, int state)
		{
			int[] intervals = null;
			if (this._protActiveTable.TryGetValue(node.Alias, out intervals))
			{
				if (!intervals.Contains(state))
					return true;
			}

			return false;
		}
	}

	public abstract class FirmwarePackBase
	{
		/// <summary>
		/// Each type holds one string; repeated errors for that type are joined with new lines.
		/// </summary>
		private readonly Dictionary<eSoftTypes, string> _compatErrs = new Dictionary<eSoftTypes, string>();
		private readonly Dictionary<eSoftTypes, string> _criticalCompatErrs = new Dictionary<eSoftTypes, string>();

		#region Abstract

		public abstract bool IsCompatibleWith(eSoftTypes type);

		public abstract string GetVersion(eSoftTypes type);

		public abstract eSoftTypes[] GetSupportedTypes();

		#endregion Abstract

		/// <summary>
		/// [CONST] Основной путь к Сведения о прошивке
		/// </summary>
		public string Path { get; protected set; }

		/// <summary>
		/// [CONST] Имя файла с версией прошивки
		/// </summary>
		public string Filename { get; protected set; }

		/// <summary>
		/// [CONST] Название пака
		/// </summary>
		public string Name { get; protected set; }

		/// <summary>
		/// [CONST] Дата сборки пака
		/// </summary>
		public DateTime Date { get; protected set; }

		/// <summary>
		/// [CONST] Версия пака
		/// </summary>
		public Version Version { get; protected set; }

		/// <summary>
		/// [CONST] Статус пака
		/// </summary>
		public eSoftStatus? Status { get; protected set; }

		/// <summary>
		/// Данная прошивка совместима со структурой
		/// </summary>
		[XmlIgnore]
		public bool IsCompatible { get; set; }

		/// <summary>
		/// Тип обновления
		/// </summary>
		[XmlIgnore]
		public eUpdateTypes? UpdateType { get; protected set; }

		/// <summary>
		/// [CONST] Ошибки совместимости с устройством
		/// </summary>
		[XmlIgnore]
		public IDictionary<eSoftTypes, string> CompatibilityErrors { get { return _compatErrs; } }

		/// <summary>
		/// Есть ошибки совместимости с устройством
		/// </summary>
		[XmlIgnore]
		public bool HasCompatibilityErrors { get { return _compatErrs.Count > 0; } }

		/// <summary>
		/// Есть критические ошибки совместимости с устройством
		/// </summary>
		[XmlIgnore]
		public bool HasCriticalCompatibilityErrors { get { return _criticalCompatErrs.Count > 0; } }

		/// <summary>
		/// [CONST] Критические ошибки совместимости с устройством
		/// </summary>
		[XmlIgnore]
		public IDictionary<eSoftTypes, string> CriticalCompatibilityErrors { get { return _criticalCompatErrs; } }

		protected FirmwarePackBase() { }

		/// <summary>
		/// Очистка ошибок сравнения с устройством
		/// </summary>
		public void ClearCompatibilityErrors()
		{
			_compatErrs.Clear();
			_criticalCompatErrs.Clear();
		}

		/// <summary>
		/// Добавдение ошибки совместимости с устройством
		/// </summary>
		protected void AddCompatibilityError(eSoftTypes type, string err, bool addprefix = true)
		{
			string strOld = null;
			if (addprefix)
				err = string.Format("<color=gray>{0}</color> --- {1}", type, err);
			if (_compatErrs.TryGetValue(type, out strOld))
				_compatErrs[type] = strOld + Environment.NewLine + err;
			else
				_compatErrs[type] = err;
		}

		/// <summary>
		/// Добавдение критических ошибки совместимости с устройством
		/// </summary>
		protected void AddCriticalCompatibilityError(eSoftTypes type, string err)
		{
			// Only the latest critical error per type is kept here, while the general list
			// accumulates every one.
			_criticalCompatErrs[type] = err;
			AddCompatibilityError(type, err);
		}

		/// <summary>
		/// Compares only Major and Minor, so 2.3.0 equals 2.3.9; a zero Major never counts as
		/// equal, even against itself.
		/// </summary>
		protected static bool IsVerEquals(Version a, Version b)
		{
			return (a.Major == b.Major) && (a.Minor == b.Minor) && (a.Major > 0);
		}

		/// <summary>
		/// Получить версии
		/// </summary>
		public Dictionary<eSoftTypes, string> GetVersions()
		{
			var ret = new Dictionary<eSoftTypes, string>();
			foreach (var item in GetSupportedTypes())
			{
				string val = GetVersion(item);
				// Types with a null or empty version are left out of the result.
				if (!string.IsNullOrEmpty(val))
					ret.Add(item, val);
			}
			return ret;
		}
	}
}
