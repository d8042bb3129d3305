/*
 * Builds the RC5 protection-setting blocks from the metabase and tracks, for each block, element
 * counts per group and per side. Load takes the child structures chosen by the ring and radial
 * flags and merges members whose structure aliases end in "Common" or "Side" into one entry under
 * the stripped alias. It then creates one top-level block per structured entry, records which
 * schemes reference it, appends a TCC libraries block, and orders the result by the SmartSettings
 * enum. Child blocks inherit scheme flags from their parent, and CalcTotalCounts rebuilds both
 * count maps from cells and reports whether either changed.
 */
namespace OBDETO.AllDevices.Prot
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using CYDENOR.Common;
	using MellaVan.Data.DAL;
	using MellaVan.Data.Dto;
	using MellaVan.Data;
	using OBDETO.AllDevices.Base;

	/// <summary>Блок настроек защиты для RC5 из метабазы</summary>
	internal sealed class vProtBlock_RC5 : vBlock, IProtBlock
	{
		#region Ctor

		public vProtBlock_RC5(int id, StructMember member, eLangs lang, vProtBlock_RC5 parent = null)
			: base(id, member, lang, parent, -1, -1)
		{
			// Alias is the member alias with "Common" and then "Side" passed through RemoveSuffix,
			// so it matches the merged entry key Load builds from structure aliases the same way.
			this.Alias = Helper.RemoveSuffix(Helper.RemoveSuffix(member.Alias, "Common"), "Side");
			this.SubPath = member.Alias;

			// A child block gets a dotted SubPath and the parent's scheme flags. CommonPartAliases
			// is assigned by reference, so parent and child share one list.
			if (parent != null)
			{
				this.SubPath = Helper.Fill("{0}.{1}", parent.SubPath, this.Member.Alias);
				this.InRingCommon = parent.InRingCommon;
				this.InRingSide = parent.InRingSide;
				this.InRadial = parent.InRadial;
				this.CommonPartAliases = parent.CommonPartAliases;
			}

			// Both maps start empty, so the first CalcTotalCounts that produces any entry reports
			// a change.
			this.GroupNo_x_Counts = new Dictionary<int, BlockCounts>();
			this.SideNo_x_Counts = new Dictionary<int, BlockCounts>();
		}
		#endregion

		/// <summary>
		/// Элемент в кольцевой схеме
		/// </summary>
		public bool InRing { get { return this.InRingCommon || this.InRingSide; } }
		/// <summary>
		/// Элемент в кольцевой схеме общих частей
		/// </summary>
		public bool InRingCommon { get; private set; }
		/// <summary>
		/// Элемент в кольцевой схеме сторон
		/// </summary>
		public bool InRingSide { get; private set; }
		/// <summary>
		/// Элемент в радиальной схеме
		/// </summary>
		public bool InRadial { get; private set; }
		/// <summary>
		/// Элемент одновременно в обеих схемах
		/// </summary>
		public bool IsSplitted { get { return this.InRingCommon && this.InRingSide; } }
		/// <summary>
		/// Список псевдонимов элементов, относящихся к общей части
		/// </summary>
		public List<string> CommonPartAliases { get; private set; }

		/// <summary>
		/// Псевдоним пути
		/// </summary>
		public string SubPath { get; private set; }
		/// <summary>
		/// Количество элементов
		/// </summary>
		public Dictionary<int, BlockCounts> GroupNo_x_Counts { get; private set; }
		/// <summary>
		/// Keyed by IProtCell.SideNo, which vProtCatCell reports as 1 or 2.
		/// </summary>
		public Dictionary<int, BlockCounts> SideNo_x_Counts { get; private set; }

		/// <summary>
		/// Расчет интегрального количества элементов
		/// </summary>
		/// <param name="cells"></param>
		/// <returns>TRUE - количество изменилось</returns>
		public override bool CalcTotalCounts(List<vCell> cells)
		{
			var result = false;
			// A null list returns false and leaves both count maps as they were.
			if (cells != null)
			{
				// Группы
				var groupNo_x_cells = new Dictionary<int, List<vCell>>();
				foreach (var cell in cells)
				{
					// Cells that do not implement IProtCell are left out of the counts.
					var protCell = cell as IProtCell;
					if (protCell != null)
						groupNo_x_cells.AddItemById(cell, protCell.GroupNo);
				}
				var totalGroupCounts = new Dictionary<int, BlockCounts>();
				BlockCounts.CalcCounts(this, groupNo_x_cells, totalGroupCounts);
				// SequenceEqual compares key/value pairs in enumeration order, so the result
				// depends on order and on how BlockCounts defines equality.
				if (!totalGroupCounts.SequenceEqual(this.GroupNo_x_Counts))
				{
					this.GroupNo_x_Counts = totalGroupCounts;
					result = true;
				}

				// Стороны
				groupNo_x_cells = new Dictionary<int, List<vCell>>();
				foreach (var cell in cells)
				{
					var protCell = cell as IProtCell;
					if (protCell != null)
						groupNo_x_cells.AddItemById(cell, protCell.SideNo);
				}
				totalGroupCounts = new Dictionary<int, BlockCounts>();
				BlockCounts.CalcCounts(this, groupNo_x_cells, totalGroupCounts);
				if (!totalGroupCounts.SequenceEqual(this.SideNo_x_Counts))
				{
					this.SideNo_x_Counts = totalGroupCounts;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Метаструктуры: Ring, RingCommon и RingSide
		/// </summary>
		/// <param name="meta">Метабаза</param>
		/// <param name="lang">Текущий язык локализации</param>
		/// <param name="hasRing">Наличие кольцевой схемы</param>
		/// <param name="hasRadial">Наличие радиальной схемы</param>
		/// <returns>Список параметров структуры</returns>
		public static List<vProtBlock_RC5> Load(Metabase meta, eLangs lang, bool hasRing, bool hasRadial)
		{
			// Структура вторичного контроллера
			var resCommon = meta.GetSysStruct(eSysStructs.ResCommon, eDevSeries.BE1, true);
			// Структура уставок
			var resSetts = meta.GetSysStruct(eSysStructs.ResSetts, eDevSeries.BE1, true);
			// Частота и модуль тока
			var resRingSide = meta.GetSysStruct(eSysStructs.ResRingSide, eDevSeries.BE1, true);

			// Only radial adds resCommon, and only ring adds resSetts and resRingSide. If both
			// flags are false, no members are collected and only the TCC block can be produced.
			var childStucts = new List<StructType>();
			if (hasRadial) childStucts.Add(resCommon);
			if (hasRing)
			{
				childStucts.Add(resSetts);
				childStucts.Add(resRingSide);
			}

			// The first member added under an alias wins, so earlier structures in childStucts
			// take precedence for a given alias.
			var aliasOrdered = new Dictionary<string, StructMember>();
			foreach (var str in childStucts)
				foreach (var member in str.Members.OrderBy(o => o.Position ?? 0))
				{
					// Элементы встроенных структур оставляем как есть
					if (member.StructType != null)
					{
						// A member whose structure is ResRingSide itself is dropped instead of
						// merged.
						if (member.StructType.Alias == Metabase.GetAlias(eSysStructs.ResRingSide))
							continue;

						if (member.StructType.Alias.EndsWith("Common") ||
							member.StructType.Alias.EndsWith("Side"))
						{
							// Объединение структур, например resRingSettsSide + resRingSetts
							var commonAlias = Helper.RemoveSuffix(Helper.RemoveSuffix(member.StructType.Alias, "Common"), "Side");
							// An existing resCommon member that points at the merged structure is
							// reused. Otherwise a member with Id -1 is synthesized, and its
							// StructType lookup with First throws if the metabase has no structure
							// with that alias.
							var splittedMember = resCommon.Members.Where(o => o.StructType != null && o.StructType.Alias == commonAlias).FirstOrDefault();
							if (splittedMember == null)
							{
								splittedMember = new StructMember()
								{
									Id = -1,
									StructId = -1,
									AtomTypeId = member.AtomTypeId,
									BuildTypeId = member.BuildTypeId,
									Hidden = member.Hidden,
									Readonly = member.Readonly,

									Alias = Helper.RemoveSuffix(Helper.RemoveSuffix(member.Alias,
										"Common"),
										"Side"),
									StructType = meta.Structs.First(o => o.Alias == commonAlias),
									StructTypeId = member.StructType.Id,
									Name = member.Name,
									NameTranslId = member.NameTranslId,
									Description = member.Description,
									DescrTranslId = member.DescrTranslId,
									Position = member.Position,
								};
								splittedMember.CopyFwCondition(member);
							}
							if (!aliasOrdered.ContainsKey(splittedMember.Alias))
								aliasOrdered.Add(splittedMember.Alias, splittedMember);
						}
						else
						{
							// Все остальное копируем полностью
							if (!aliasOrdered.ContainsKey(member.Alias))
								aliasOrdered.Add(member.Alias, member);
						}
					}
					else
					{
						// Все остальное копируем полностью
						if (!aliasOrdered.ContainsKey(member.Alias))
							aliasOrdered.Add(member.Alias, member);
					}
				}

			// Создаем структуры
			var result = new List<vProtBlock_RC5>();
			var lastId = 1;
			foreach (var ao in aliasOrdered)
			{
				var member = ao.Value;
				// Members without a structure were collected above but never become blocks.
				if (member.StructType == null)
					continue;
				var newBlock = new vProtBlock_RC5(lastId++, member, lang, null);

				// Наличие ссылок на подструктуру в кольцевой схеме и/или в радиальной
				if (resCommon.Members.Exists(o => o.Alias == newBlock.Alias))
					newBlock.InRadial = true;
				// Each flag is set when a member alias, after the matching suffix is stripped,
				// equals the block Alias.
				if (resSetts.Members.Exists(o => Helper.RemoveSuffix(o.Alias, "Common") == newBlock.Alias))
					newBlock.InRingCommon = true;
				if (resRingSide.Members.Exists(o => Helper.RemoveSuffix(o.Alias, "Side") == newBlock.Alias))
					newBlock.InRingSide = true;

				// Only blocks in both ring parts get CommonPartAliases. For other top-level blocks
				// the list stays null.
				if (newBlock.IsSplitted)
				{
					var existsMember = resSetts.Members.Where(o => Helper.RemoveSuffix(o.Alias, "Common") == newBlock.Alias).FirstOrDefault();
					if (existsMember != null && existsMember.StructType != null)
					{
						// Самый верхний псевдоним из пути
						newBlock.CommonPartAliases = existsMember.StructType.Members.Select(o => o.Alias).ToList();
					}
				}

				result.Add(newBlock);
			}

			// Встроенная структура настройки для выбора TCC
			var tccLibsStruct = meta.GetSysStruct(eSysStructs.ResRingLibs, eDevSeries.BE1, true);
			var ring = meta.GetSysStruct(eSysStructs.Ring, eDevSeries.BE1, true);
			// Only the first member flagged IsTCCLibs is used. Its block is marked radial and
			// ring-common whatever hasRing and hasRadial say.
			var tccLibsStructMebmber = tccLibsStruct.Members.FirstOrDefault(o => o.IsTCCLibs);
			if (tccLibsStructMebmber != null)
			{
				var newBlock = new vProtBlock_RC5(lastId++, tccLibsStructMebmber, lang, null);
				newBlock.InRadial = true;
				newBlock.InRingCommon = true;
				result.Add(newBlock);
			}

			// Упорядочивание как в системном перечислении
			var resultOrdered = new List<vProtBlock_RC5>();
			// Each enum value pulls the first block with the same Alias, so enum order decides the
			// front of the list.
			foreach (var ev in meta.GetSysEnum(null, eSysEnums.SmartSettings).Values)
			{
				var ordered = result.FirstOrDefault(o => o.Alias == ev.Alias);
				if (ordered != null)
					resultOrdered.Add(ordered);
			}

			// Blocks not named by the enum are appended afterwards in their build order.
			var remainder = result.Where(o => !resultOrdered.Contains(o)).ToArray();
			if (remainder.Length > 0) resultOrdered.AddRange(remainder);

			return resultOrdered;
		}

		/// <summary>
		/// Строковое представление
		/// </summary>
		/// <returns>Строка с логическим номером</returns>
		public override string ToString()
		{
			// Labels depend on the flags. A radial block in both ring parts gets "Radial" and then
			// "RingSplitted", and a block in only one ring part gets "RingCommon" or "RingSide".
			var str = Helper.Fill("{0} {1}", this.Name, this.InRadial ? "Radial" : "");
			if (this.IsSplitted)
				str += " RingSplitted";
			else if (this.InRingCommon && !this.InRingSide)
				str += " RingCommon";
			else if (!this.InRingCommon && this.InRingSide)
				str += " RingSide";

			// Nested blocks are shown as "ParentName->" followed by their own text.
			if (this.Parent != null) str = this.Parent.Name + "->" + str;
			return str;
		}
	}
}
