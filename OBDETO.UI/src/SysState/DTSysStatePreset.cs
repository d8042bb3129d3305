/*
 * Marks which struct-member rows of the settings table belong to a preset and shows only the rows
 * that are both visible and in it. The node path list comes in through the constructor and can be
 * replaced later by ApplyNodeFilter. Row creation and ApplyNodeFilter set the boolean InPreset
 * system column with the same test, so rows marked either way agree. An empty path list puts no
 * row in the preset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CYDENOR.Common;

using OBDETO.AllDevices.Base;
using OBDETO.Data;

using MellaVan.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;

namespace OBDETO.UI.SysState
{
    internal abstract class DTSysStatePreset : DTBase
    {
        public DTSysStatePreset(
            string[] nodePaths,
            List<vCMInfo> rcs,
            Metabase meta,
            bool devMode,
            eBuildTypes buildType,
            eStngsEditMode editMode
            )
            : base(rcs, meta, devMode, buildType, editMode)
        {
            NodeFilter = nodePaths;

            // The cached flag is tested before NodeFilter.Contains, both here and in
            // ApplyNodeFilter.
            NodeFilterIsEmpty = Helper.IsEmpty(nodePaths);
        }

        protected string[] NodeFilter { get; private set; }

        protected bool NodeFilterIsEmpty { get; private set; }

        #region SysColumns

        const string COL_RowInPreset = "InPreset";

        public override bool IsSysColumn(string columnName)
        {
            // A null name is rejected before the base check runs.
            if(columnName == null)
                return false;

            return (base.IsSysColumn(columnName) || columnName == COL_RowInPreset);
        }

        protected override void CreateSysColumns()
        {
            base.CreateSysColumns();

            Table.Columns.Add(COL_RowInPreset, typeof(bool));
        }

        protected override DataRow NewTableRow(vBlock block, StructMember member, eLangs lang)
        {
            var row = base.NewTableRow(block, member, lang);

            var treeNode = member as StructTreeNode;
            
            // For example, with filter {"A.B"}, only the row whose tree node has FullPath "A.B"
            // gets true. Members that are not tree nodes always get false.
            row[COL_RowInPreset] = (!NodeFilterIsEmpty && treeNode != null && NodeFilter.Contains(treeNode.FullPath));

            return row;
        }

        #endregion

        #region ReadOnly

        public override void ShowSelectedBlockRows()
        {
            // GetRowFilter ignores the block, so the visibility and preset conditions alone decide
            // which rows appear.
            ShowBlockRows(null);
        }

        protected override List<string> GetRowFilter(vBlock selectedBlock)
        {
            // Yields "(RowVisible = true)" and "(InPreset = true)", so a row must pass both.
            return new List<string>() { Helper.Fill("({0} = true)", "RowVisible"), Helper.Fill("({0} = true)", COL_RowInPreset) };
        }

        #endregion

        #region Создание/Модификация  системных блоков

        protected override void CreateOrModifySysBlockRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
        }

        #endregion

        #region Обновление/Фильтрация

        /// <summary>
        /// Применяет фильтр узлов шаблона, изменяет:
        ///  - свойства шаблона NodeFilter, NodeFilterIsEmpty
        ///  - данные таблицы (столбец "InPreset" для каждого блока)
        ///  - видимость столбцов таблицы с единицами измерения и кодом завода
        /// </summary>
        /// <param name="nodePaths"></param>
        public void ApplyNodeFilter(string[] nodePaths)
        {
            NodeFilter = nodePaths;
            NodeFilterIsEmpty = Helper.IsEmpty(nodePaths);

            // Load mode stays on while many cells change, and ends only after CalcRowDifferents.
            Table.BeginLoadData();

            StructTreeNode treeNode;
            List<StructTreeNode> childs;
            DataRow row;

            foreach(vBlock block in Blocks)
            {
                treeNode = block.Member as StructTreeNode;

                var level = block.Level;

                childs = RootStructTree.GetChilds(treeNode, true);

                foreach(var child in childs)
                {
                    // Struct-typed children are skipped, as are children with no row in this
                    // block.
                    if(child.IsTypeOfStruct)
                        continue;

                    row = GetDataRow(block.Id, child);

                    if(row == null)
                        continue;

                    row[COL_RowInPreset] = (!NodeFilterIsEmpty && NodeFilter.Contains(child.FullPath));
                }
            }

            CalcRowDifferents();

            Table.EndLoadData();


            // Runs after loading ends, once every InPreset value is final.
            CalcUnitsAndCodeColumnsVisibility();
        }
        #endregion
    }
}
