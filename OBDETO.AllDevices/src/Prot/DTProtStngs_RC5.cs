/*
 * Builds and edits the RC5 protection settings table. CreateBlocks loads the RC5 blocks for the
 * recloser types present and expands struct members into nested sub-blocks. CreateOrModifyRows
 * then walks the blocks and fills or refreshes one data row per member across all device columns.
 * Each column name carries a protection group and a side, and MapRowMemberOnTree turns block,
 * group, side and recloser type into a path under the profile tree's Prot.GroupN. Ring reclosers
 * use Side1 and Side2 paths, with a Common fallback for side 1, and some side-1 cells span their
 * side-2 partner. SetUserVal routes each edit by node kind and keeps dependent TCC library,
 * tabulated TELI and paired ring-side cells in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using OBDETO.Localization;
using OBDETO.RC5.Enums;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.Prot
{
    /// <summary>
    /// Таблица (набор COM-объектов) данных МТЗ, с сохранением на сервере и чтением с устройства.
    /// </summary>
    internal sealed class DTProtStngs_RC5 : DTProtStngs, IProtDT
    {
        public DTProtStngs_RC5(List<vCMInfo> rcs,
            Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(rcs, meta, devMode, buildType, editMode)
        {
        }

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.RC5; }
        }

        /// <summary>
        /// Tries the four protection groups and, for a ring recloser, both sides, returning true at
        /// the first mapped node for this block's member found in the export. Example: a ring
        /// export is probed at up to eight places, Group1 Side1, Group1 Side2 and so on through
        /// Group4 Side2; a radial one at four.
        /// </summary>
        internal override bool ImportDataExists(CMExport data, vBlock block)
        {
            StructTree profileTree = GetProfileTree(data.RecloserType);

            for (int group = 1; group <= 4; group++)
            {
                eRC5RecloserType rcType = (eRC5RecloserType)data.RecloserType;
                // A ring recloser has two sides, and the second is mapped by passing true for
                // isSide2Column; any other type has one side.
                int sidesCount = rcType == eRC5RecloserType.Ring ? 2 : 1;

                for (int i = 1; i <= sidesCount; i++)
                {
                    StructTreeNode blockNode = MapRowMemberOnTree(rcType, profileTree, group, (vProtBlock_RC5)block, block.Member, i == 2);
                    if (blockNode != null && data.NodeExists(blockNode, true, true))
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Создает подструктуры для текущего блока.
        /// </summary>
        private void CreateSubBlocks(vProtBlock_RC5 block, ref int maxId, eLangs lang)
        {
            // Only a struct member can contain nested structs, so a leaf block gets no sub-blocks.
            if (!block.Member.IsTypeOfStruct) return;

            foreach (StructMember member in block.Member.StructType.Members.Where(o => o.IsTypeOfStruct))
            {
                // maxId is raised before use, so each sub-block takes an id above every loaded id
                // and every sub-block made before it. Recursion then expands the sub-block's own
                // struct members depth first, with the enclosing block passed in as parent.
                var subBlock = new vProtBlock_RC5(maxId = maxId + 1, member, lang, block);
                Blocks.Add(subBlock);
                CreateSubBlocks(subBlock, ref maxId, lang);
            }
        }
        //Создание и заполнение таблицы
        protected override void CreateBlocks(eLangs lang)
        {
            CalcShowSideFilter();
            bool hasRadial = CMs.Exists(o => o.Recloser.RCType == (int)eRC5RecloserType.Radial);
            bool hasRing = CMs.Exists(o => o.Recloser.RCType == (int)eRC5RecloserType.Ring);

            var rows = vProtBlock_RC5.Load(Meta, lang, hasRing, hasRadial);
            // Sub-block ids start above this maximum so they cannot collide with loaded block ids.
            int maxId = rows.Select(o => o.Id).Max();
            foreach (vProtBlock_RC5 row in rows)
            {
                // TCC library blocks are added as loaded, with no skip check and no sub-blocks.
                // Other blocks may be dropped by NeedSkipBlock. Their sub-blocks are added to the
                // list before the block itself.
                if (!row.Member.IsTCCLibs)
                {
                    if (NeedSkipBlock(row)) continue;
                    CreateSubBlocks(row, ref maxId, lang);
                }
                Blocks.Add(row);
            }
        }
        /// <summary>
        /// Создает или обновляет строки таблицы с данными, полученными с устройства, или определенными пользователем.
        /// </summary>
        private void CreateOrModifyProtRow(StructMember rowMember, vProtBlock_RC5 block, IEnumerable<vCMInfo> cms, eCMModifyType mod, eLangs lang)
        {
            DataRow toAdd = null;
            int rowId = -1;

            // Hidden members appear only in developer mode, and a member tied to a build type
            // appears only in that build.
            if (rowMember.Hidden && !DevMode)
                return;
            if (rowMember.BuildTypeId != null && rowMember.BuildTypeId != BuildType)
                return;

            foreach (vCMInfo ci in cms)
            {
                RecloserNode rec = ci.Recloser;
                ICMSettings cmStngs = ci.Data;
                StructTree profileTree = GetProfileTree(rec.RCType);

                Version uiFw = GetUIFwVer(ci.Id);
                eRC5RecloserType rcType = (eRC5RecloserType)rec.RCType;
                // A device whose recloser type this block does not apply to contributes no cells
                // to the row.
                if((rcType == eRC5RecloserType.Radial && !block.InRadial)|| (rcType == eRC5RecloserType.Ring && !block.InRing))
                    continue;

                List<string> cmColumns = GetCMColumns(ci.Id);
                foreach (string columnName in cmColumns)
                {
                    // The column name yields both the group number and the side, and the two
                    // together decide where the value is looked up in the profile tree.
                    bool isSide2Column = IsSideMinus(columnName);
                    int groupNo = GetGroupNo(columnName);
                    StructTreeNode treeNode = MapRowMemberOnTree(rcType, profileTree, groupNo, block, rowMember, isSide2Column);
                    // A column with no matching node, or one NeedSkip rejects for this device's
                    // settings and UI firmware version, is left without a cell.
                    if (treeNode == null || NeedSkip(cmStngs, treeNode, uiFw))
                        continue;

                    // Struct nodes become category cells and hold no value in the data row, made
                    // on Create and on Update.
                    if (treeNode.IsTypeOfStruct == true)
                    {
                        if (mod.In(eCMModifyType.Create, eCMModifyType.Update))
                        {
                            var cell = new vProtCatCell(-1, ci.Id, block.Id, (int)rcType, uiFw, groupNo, isSide2Column, treeNode, columnName);
                            AddCell(cell);
                        }
                    }
                    else
                    {
                        // One data row serves all devices and columns of this member. It is made
                        // at the first value column: new on Create, otherwise fetched by block id
                        // and member. A struct member gets no data row.
                        if (toAdd == null && rowMember.IsTypeOfStruct == false)
                        {
                            toAdd = mod == eCMModifyType.Create ? NewTableRow(block, rowMember, lang) : GetDataRow(block.Id, rowMember);
                            rowId = (int) toAdd["RowId"];
                        }

                        string dbValue;
                        object val;
                        object defVal;
                        // Writes this device's value into the row's column and hands back the
                        // database value, the value and its default through the out parameters for
                        // the cell.
                        SetDataRowCellValue(cmStngs, treeNode, toAdd, columnName, uiFw, out dbValue, out val, out defVal);

                        // Any mode other than Update builds a new edit cell. Update only
                        // reinitializes the existing cell of this column with the new value and
                        // default and recomputes whether the device's cells can be edited.
                        if (mod != eCMModifyType.Update)
                        {
                            bool cmCellsNotEditable = IsCMCellsNotEditable(ci);
                            // For new vCell in table row
                            var cell = new vProtEditCell(rowId, ci.Id, block.Id, (int)rcType, uiFw, groupNo, isSide2Column, treeNode, columnName,
                                     val, defVal, dbValue, cmCellsNotEditable);
                            // On a ring recloser a side-1 cell may span into the side-2 column of
                            // the same group. It always does for a block that is ring-common but
                            // not per side. For a block that is both, it spans only for aliases in
                            // CommonPartAliases. Example: the side-1 column of group 2 is joined
                            // with the first column whose group is 2 and which IsSideMinus
                            // accepts.
                            if (rcType == eRC5RecloserType.Ring && !isSide2Column)
                            {
                                bool needCreatePart = false;
                                if (block.InRingCommon && !block.InRingSide)
                                    needCreatePart = true;
                                else if (block.InRingCommon && block.InRingSide && block.CommonPartAliases.Contains(treeNode.Alias))
                                    needCreatePart = true;

                                if (needCreatePart)
                                    ColSpans.Add(new vColSpan(rowId, new[] { columnName, cmColumns.First(o => GetGroupNo(o) == groupNo && (IsSideMinus(o))) }));
                            }
                            AddEditCell(cell);
                        }
                        else
                        {
                            vEditCell cell = GetCell(columnName, toAdd);
                            cell.Reinitialize(defVal, val, false, IsCMCellsNotEditable(ci));
                        }
                    }
                }
            }
            // The row is appended to the table only on Create, and only if at least one value
            // column produced it.
            if (mod == eCMModifyType.Create && toAdd != null)
            {
                Table.Rows.Add(toAdd);
            }
        }
        protected override void CreateOrModifyRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            // System block rows come first. Each block that is not a TCC library then gets a row
            // for its own member unless the block is hidden, plus one row for each member of its
            // struct type.
            CreateOrModifySysBlockRows(lang, cms, mod);

            foreach (vProtBlock_RC5 block in Blocks)
            {
                if (block.Member.IsTCCLibs)
                    continue;

                if (!block.Hidden)
                {
                    //Заполнение строк основными группами.
                    CreateOrModifyProtRow(block.Member, block, cms, mod, lang);
                }

                foreach (StructMember rowMember in block.Member.StructType.Members)
                {
                    //Заполнение ячеек подгруппами, если они есть.
                    CreateOrModifyProtRow(rowMember, block, cms, mod, lang);
                }
            }

            UnitsVisible = true;
            DesignationVisible = true;
        }

        /// <summary>
        /// Определяет конкретное расположение профильной настройки в дереве структуры,
        /// согласно фактическому типу рекловера и группе.
        /// </summary>
        private StructTreeNode MapRowMemberOnTree(eRC5RecloserType rcType, StructTree profileTree, int groupNo, vProtBlock_RC5 block, StructMember rowMember, bool isSide2Column)
        {
            // Every path starts at the profile's Prot.GroupN. A block that does not apply to the
            // recloser type yields null. Example: a radial block with SubPath X in group 3, under
            // profile alias P, maps from P.Prot.Group3.X.
            string itemPath = Helper.Fill("{0}.Prot.Group{1}", profileTree.StructAlias, groupNo);
            if (rcType == eRC5RecloserType.Radial && block.InRadial)
            {
                itemPath = Helper.Fill(@"{0}.{1}", itemPath, block.SubPath);
                return MapRowMemberOnTree(itemPath, rowMember, block, profileTree);
            }

            else if (rcType == eRC5RecloserType.Ring && block.InRing)
            {
                string subPath;
                // Side-2 columns map only under Side2. A split block puts the Side suffix after
                // its parent's alias and then adds its own alias, or after its own SubPath when it
                // has no parent. Example: split block B under parent A, group 1, gives
                // P.Prot.Group1.Side2.ASide.B.
                if (isSide2Column)
                {
                    subPath = "";
                    if (block.IsSplitted)
                    {
                        if (block.Parent != null)
                            subPath = Helper.Fill("{0}.Side2.{1}Side.{2}", itemPath, block.Parent.Alias, block.Alias);
                        else
                            subPath = Helper.Fill("{0}.Side2.{1}Side", itemPath, block.SubPath);
                    }
                    else
                        subPath = Helper.Fill("{0}.Side2.{1}", itemPath, block.SubPath);
                    return MapRowMemberOnTree(subPath, rowMember, block, profileTree);
                }

                subPath = "";
                if (block.IsSplitted)
                {
                    if (block.Parent != null)
                        subPath = Helper.Fill("{0}.Side1.{1}Side.{2}", itemPath, block.Parent.Alias, block.Alias);
                    else
                        subPath = Helper.Fill("{0}.Side1.{1}Side", itemPath, block.SubPath);
                }
                else
                    subPath = Helper.Fill("{0}.Side1.{1}", itemPath, block.SubPath);

                // Side-1 columns try Side1 first. If no node is found there, the setting is sought
                // among the shared ring settings, under SubPath plus Common for a split block, or
                // under plain SubPath otherwise.
                var treeNode = MapRowMemberOnTree(subPath, rowMember, block, profileTree);
                if (treeNode == null)
                {
                    if (block.IsSplitted)
                        subPath = Helper.Fill("{0}.{1}Common", itemPath, block.SubPath);
                    else
                        subPath = Helper.Fill("{0}.{1}", itemPath, block.SubPath);

                    treeNode = MapRowMemberOnTree(subPath, rowMember, block, profileTree);
                }
                return treeNode;
            }

            return null;
        }

        /// <summary>
        /// Returns whether the edit took effect. The branch is chosen by node kind: TCC type, TCC
        /// library reference, a path ending in TELI, or any other setting.
        /// </summary>
        public override bool SetUserVal(vEditCell cell, object val, eCellMenuItem? menuCommand)
        {
            if (cell.Node.IsTCCType)
            {
                base.SetUserVal(cell, val, menuCommand);
                if (cell.DependentCells != null)
                {
                    vEditCell cell2 = cell.DependentCells.Find(o => o.Node.IsTCCLibrary) as vEditCell;
                    if (cell2 != null)
                    {
                        //Библиотеку связанную с данной настройкой лучше не хранить в ячейке
                        //КА, тип ТТХ библиотеки вообще не хранится в КА. Для корректного вывода
                        //таблиц сравнения (в Диаграмме настроек) лучше сравнивать связанные с
                        //настройками ТТХ библиотеки, а не uniqueKey библиотек связанных с
                        //настройками.
                        eTCCTypes tccType = (eTCCTypes)Convert.ToInt32(val);
                        // A cached preset library of the chosen TCC type must be registered in the
                        // device's library table before the dependent library cell takes its key.
                        // If there is no free slot, the no-empty-slots error is thrown.
                        var lib = TCCLibraryManager.Cached.Values.FirstOrDefault(o => o.StorageType == eTCCStorages.Preset && o.Type == tccType);
                        if (lib != null && TccLibsDT != null)
                        {
                            if (TccLibsDT.AddLibraryIfNeeded(lib, cell2.CMInfoId, cell2))
                                base.SetUserVal(cell2, lib.UniqueKey, menuCommand);
                            else
                                throw new Exception(T.NoEmptySlotsError.Get(Lang, false));
                        }
                        // The dependent cell's row value is set either to the library key or to
                        // null when no preset exists. On success, library references for the
                        // device are recalculated. Without a library table this throws unless
                        // merge mode is on.
                        if (SetDataRowCellValue(cell2, lib == null ? null : lib.UniqueKey, false))
                        {
                            if (TccLibsDT != null)
                                TccLibsDT.CalcReferences(cell.CMInfoId);
                            else if(!IsMergeMode)
                                throw new NullReferenceException("TccLibsDT");
                            return true;
                        }
                    }
                }
            }
            else if (cell.Node.IsTCCLibrary)
            {
                TCCLibrary newLib = null;
                string uniqueKey = null;
                // The value may be a library object or its unique key; any other value leaves both
                // null and the edit is rejected.
                if (val is TCCLibrary)
                {
                    newLib = (TCCLibrary)val;
                    uniqueKey = newLib.UniqueKey;
                }
                else if (val is string)
                {
                    uniqueKey = (string)val;
                    newLib = FindTCCLibrary(uniqueKey, cell);
                }
                // Nothing changes when the cell already holds this key. If no library was found,
                // the Fix errors and Reset to default commands substitute the cell's default
                // library.
                if (cell.ValueIsNull || (string)cell.Value != uniqueKey)
                {
                    if (newLib == null && menuCommand != null)
                    {
                        if (menuCommand.In(eCellMenuItem.FixErrors, eCellMenuItem.ResetToDefault))
                        {
                            newLib = GetDefaultTCCLibrary(cell);
                            if (newLib != null)
                                SetDataRowCellValue(cell, newLib.UniqueKey, false);
                        }
                    }
                    // When newLib is still null here, the edit is rejected.
                    if (newLib == null) return false;
                    // The library is registered for the device before the cell takes its key, and
                    // references are then recalculated. A full table raises the no-empty-slots
                    // error.
                    if (TccLibsDT.AddLibraryIfNeeded(newLib, cell.CMInfoId, cell))
                    {
                        base.SetUserVal(cell, newLib.UniqueKey, menuCommand);
                        TccLibsDT.CalcReferences(cell.CMInfoId);
                        return true;
                    }
                    else throw new Exception(T.NoEmptySlotsError.Get(Lang, false));
                }
            }
            else if (cell.Node.Path.EndsWith(".TELI"))
            {
                base.SetUserVal(cell, val, menuCommand);
                if (cell.DependentCells != null)
                {
                    vEditCell cell2 = cell.DependentCells.Find(o => o.Node.Alias == "TabulatedTELI") as vEditCell;
                    if (cell2 != null)
                    {
                        // A TELI edit marks the dependent TabulatedTELI cell with the retabulate
                        // prefix followed by the current time.
                        string calcSignal = Helper.Fill("{0}.{1}", NEED_RETABULATE_PREFIX, DateTime.Now);
                        if (SetDataRowCellValue(cell2, calcSignal, false))
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                // For ring protection edit cells on AROC or SEC paths, the selected block decides
                // which related modes SyncSidesAROC_SEC also copies to the other side. The results
                // are OR-ed, so the call reports success if any step applied.
                if (cell.RCType == (int)eRC5RecloserType.Ring &&
                    (cell is vProtEditCell) && //Только на устройстве синхронизируется одинаковые настройки для обоих сторон
                    (cell.Node.Path.EndsWith(".AROC") || cell.Node.Path.EndsWith(".SEC")))
                {
                    //В ИСМ синхронизируем только настройки функций АВР, АРН из-за особенностей.
                    bool setResult = base.SetUserVal(cell, val, menuCommand);

                    var cell2 = (vProtEditCell)cell;
                    if (SelectedBlock != null && SelectedBlock.Alias == "AROC")
                    {
                        setResult = setResult | SyncSidesAROC_SEC(cell2, val, "ZSCMode", 2);
                        setResult = setResult | SyncSidesAROC_SEC(cell2, val, "IncludeSEFMode", -1);
                    }
                    else if (SelectedBlock != null && SelectedBlock.Alias == "SEC")
                        setResult = setResult | SyncSidesAROC_SEC(cell2, val, "OperatingMode", 1);

                    return setResult;
                }
                // The curve graph setting is not edited through this method.
                if (cell.Node.Alias == "CurveGraph")
                    return false;

                return base.SetUserVal(cell, val, menuCommand);
            }
            // Reached when a TCC or TELI edit had no dependent cell to update or that update
            // failed, or when a library key was unchanged. False is returned even if the base call
            // already set the value.
            return false;
        }

    }
}
