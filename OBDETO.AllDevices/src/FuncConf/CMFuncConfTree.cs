using System;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.Localization;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.FuncConf
{
	/// <summary>
	/// Список функциональных схем
	/// </summary>
	public class CMFuncConfTree : SamplesTree
	{
		#region [Properties]

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="lang">язык всех джоб</param>
		public CMFuncConfTree(eLangs lang)
			: base(lang)
		{
		}

		/// <summary>
		/// Fixed Id of the "my circuits" folder; it is the same in every file, so the folder can be
		/// found again after a reload.
		/// </summary>
		const string MY_CIRCUITS_NODE_ID = "d097afcc-fc29-4cef-bc6c-5aaa221c527d";
		
		#endregion
		#region [MyRegion]

		/// <summary>
		/// Ищет каталог "Job Designs"
		/// </summary>
		public override bool IsMySamplesFolder(SamplesTreeNode node)
		{
			bool result = node is SamplesFolder && node.Id == MY_CIRCUITS_NODE_ID;
			return (result);
		}

		/// <summary>
		/// Можно создавать папку в данном контексте?
		/// </summary>
		public override bool CanCreateFolder(SamplesTreeNode selectedNode)
		{
			// A folder may be created inside the selection or, failing that, beside it in the
			// selection's parent.
			if (CanContainsFolder(selectedNode))
				return (true);

			if (selectedNode == null)
				return (false);

			return (CanContainsFolder(GetParent(selectedNode)));
		}

		/// <summary>
		/// Можно создавать семпл в данном контексте?
		/// </summary>
		public override bool CanCreateSample(SamplesTreeNode selectedNode)
		{
			if (CanContainsSample(selectedNode))
				return (true);

			if (selectedNode == null)
				return (false);

			return (CanContainsSample(GetParent(selectedNode)));
		}

		/// <summary>
		/// Можно ли вставить в указанную папку
		/// </summary>
		/// <param name="parent">куда вставить</param>
		/// <param name="node">текущая нода</param>
		/// <returns>да/нет</returns>
		protected override bool CanContains(SamplesTreeNode parent, SamplesTreeNode node)
		{
			// Only folders and CMFuncConfPreset nodes can be placed; any other kind is refused.
			if (node is SamplesFolder)
				return (CanContainsFolder(parent));
			if (node is CMFuncConfPreset)
				return (CanContainsSample(parent));
			return (false);
		}

		/// <summary>
		/// Можно ли в родителя для указанной ноды (если указанная нода не наследник, то берем родителя)?
		/// </summary>
		protected override bool CanPasteToParent(SamplesTreeNode to)
		{
			// Same-kind target (folder onto folder, preset onto preset) means the paste is allowed
			// into the target's parent.
			if (this.ClipboardNode is SamplesFolder && to is SamplesFolder ||
				this.ClipboardNode is CMFuncConfPreset && to is CMFuncConfPreset)
				return (true);
			return (false);
		}

		/// <summary>
		/// Можно ли вставить в указанную вершину?
		/// </summary>
		public override bool CanPasteTo(SamplesTreeNode to)
		{
			// A folder cannot be pasted into itself.
			if (this.ClipboardNode == to && this.ClipboardNode is SamplesFolder)
				return (false);
			if (ClipboardNode is CMFuncConfPreset && to is SamplesFolder ||
				this.ClipboardNode is SamplesFolder && to is SamplesFolder)
				return (true);
			return (false);
		}

		/// <summary>
		/// Новый семпл
		/// </summary>
		public override SamplesTreeNode NewSample(string namePattern, SamplesFolder parent)
		{
			if (!CanContainsSample(parent))
				throw new Exception(Helper.Fill(T._0_can_not_contains_samples.Get(Lang, false), parent));

			// New presets in this tree are always created for the MC2 series.
			var result = new CMFuncConfPreset(eDevSeries.MC2);
			CreateNode(result, parent, namePattern);
			return (result);
		}

		/// <summary>
		/// Создает копию указанной схемы
		/// </summary>
		/// <param name="src">источник</param>
		/// <param name="parent">куда вставить</param>
		/// <returns>новых шаг</returns>
		public CMFuncConfPreset NewFuncConf(CMFuncConfPreset src, SamplesFolder parent)
		{
			if (!CanContainsSample(parent))
				throw new Exception(Helper.Fill(T._0_can_not_contains_samples.Get(Lang, false), parent));

			var result = src.Clone2();
			CreateNode(result, parent, null);
			return (result);
		}

		/// <summary>
		/// Делает копию вершины, вставляет в указанную папку (при необходимости меняет родителя), если то папка - делает копию всех детей
		/// </summary>
		/// <param name="src">копируемая нода</param>
		/// <param name="to">куда вставить нода</param>
		/// <returns></returns>
		protected override SamplesTreeNode CopyNode(SamplesTreeNode src, SamplesTreeNode to)
		{
			SamplesTreeNode result = null;
			if (src is CMFuncConfPreset)
			{
				// The target is cast to SamplesFolder, so a non-folder target becomes null and the
				// preset is placed at the top level.
				result = NewFuncConf(src as CMFuncConfPreset, to as SamplesFolder);
			}
			else if (src is SamplesFolder)
			{
				result = NewFolder(src as SamplesFolder, to);
			}
			result.ReadOnly = false;
			if (result != null)
			{
				// обработка дочерних вершин
				this.CopyChilds(src, result);
			}
			return (result);
		}

		/// <summary>
		/// Получить каталог "Job Designs", если необходимо - он может быть создан
		/// </summary>
		/// <returns>каталог</returns>
		public SamplesFolder GetMyCircuitsFolder(bool createIfNotExists = false)
		{
			SamplesFolder result = null;
			if (this.Nodes != null)
			{
				// The folder is found by its fixed Id, not by its name.
				result = this.Nodes.FirstOrDefault(o => o is SamplesFolder && o.Id == MY_CIRCUITS_NODE_ID) as SamplesFolder;
			}
			if (result == null)
			{
				if (createIfNotExists)
				{
					// The folder keeps the fixed Id instead of a generated one, so later lookups
					// find it.
					result = new SamplesFolder()
						{
							Id = MY_CIRCUITS_NODE_ID,
							ParentId = null,
							Name = new Translation(T.MyCircuitsFolder)
						};
					result.ActualizeNodeName(this.Lang);
					this.AddNode(result);
				}
			}
			return (result);
		}

		/// <summary>
		/// Открытая схема?
		/// </summary>
		public override bool IsSample(SamplesTreeNode node)
		{
			return (node is CMFuncConfPreset);
		}

		#endregion
	}
}
