/*
 * Settings tree for communication settings, built on DTBase with the same constructor arguments.
 * When the edit mode is Recloser or RecloserCompare, the constructor also fills UDNames from the
 * first device info that holds recloser data. The overrides fix the root structure type and
 * well-known object, widen block filtering to include visible children of blocks with hidden
 * subblocks, and build a DTPPoints sub-tree for points-structure blocks.
 */
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.RC5;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.AllDevices.Comms;
using OBDETO.Data.UDDG;
using System.Xml.Serialization;
using OBDETO.Localization;

namespace OBDETO.AllDevices.Comms
{
	/// <summary>
	/// Дерево настроек связи
	/// </summary>
	internal abstract class DTCommsStngs : DTBase
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="cms">черные ящики</param>
		/// <param name="meta">метаданные</param>
		/// <param name="devMode">разработчик</param>
		/// <param name="buildType">тип сборки</param>
		/// <param name="editMode">режим редактирования</param>
		public DTCommsStngs(List<vCMInfo> cms, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
			: base(cms, meta, devMode, buildType, editMode)
		{
            // UD names are only looked up when at least one device info is passed in.
            if (cms.Count > 0)
            {
                if (editMode.In(eStngsEditMode.Recloser, eStngsEditMode.RecloserCompare))
                {
                    // Takes the first entry whose data is recloser-kind. If none matches, UDNames
                    // is not set here.
                    vCMInfo cm = cms.FirstOrDefault(o => o.Data != null && o.Data.Kind == eCMSettingsKinds.Recloser);
                    if (cm != null)
                        UDNames = cm.Data.GetUDNames(cm.Recloser); 
                }
            }
		}

		public override eSysStructs RootStructType
		{
			get { return (eSysStructs.CommsStngs); }
		}

		public override CYDENOR.Common.eWellknownObjects Wko
		{
			get { return (eWellknownObjects.CommsStngsRoot); }
		}

		/// <summary>
		/// С учетом того, что будет скрыто через веб сайт - фильтруем и всех потомков указанного блока
		/// </summary>
		/// <param name="selectedBlock"></param>
		/// <returns></returns>
		protected override int[] GetFilteredBlockIds(vBlock selectedBlock)
		{
			var result1 = base.GetFilteredBlockIds(selectedBlock);
			List<int> result = new List<int>(result1);
			// Visible children are added only when the selected block both contains hidden
			// subblocks and has children. Otherwise the base result is returned as it is.
			if (selectedBlock != null && selectedBlock.ContainsHiddenSubblocks && selectedBlock.HasChildren)
			{
				var childs = selectedBlock.GetChilds();
				result.AddRange(childs.Where(o => o.SelfVisible).Select(o => o.Id));
			}
			// Removes duplicates and sorts. For example, base ids {5, 3} plus child ids {3, 7}
			// give {3, 5, 7}.
			return result.Distinct().OrderBy(o => o).ToArray();
		}

		protected override SubDT CreateSubDT(vBlock block)
		{
			// Blocks whose member is a points structure get a DTPPoints sub-tree. Every other
			// block, and a null block, goes to the base implementation.
			if (block != null && block.Member.IsPointsStruct)
				return (new DTPPoints(this, block, Meta, DevMode, BuildType, EditMode));
			return base.CreateSubDT(block);
		}
	}
}
