/*
 * Builds and edits the protection-settings grid for CM15 devices, with one column per device,
 * group and side. CreateBlocks loads blocks from the metabase and expands nested struct members
 * into extra sub-blocks. CreateOrModifyRows then walks those blocks and, through
 * CreateOrModifyProtRow, maps each member onto each device's profile tree with MapRowMemberOnTree
 * to fill cells, category cells and column spans. The same row path serves creating the grid,
 * adding devices and updating values, chosen by the modify type. SetUserVal adds side effects when
 * a TCC type, TCC library or TELI cell changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;

namespace OBDETO.AllDevices.Prot
{
    internal sealed class DTProtStngs_CM15 : DTProtStngs, IProtDT
    {
        public DTProtStngs_CM15(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(rcs, meta, devMode, buildType, editMode)
        {
        }

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.CM15; }
        }


        /// <summary>
        /// Reports whether the import holds a value for this block's member in any of protection
        /// groups 1 to 4. It checks the side-2 path too only when the exported device's series,
        /// type and firmware give it a second side, and it stops at the first node found.
        /// </summary>
        internal override bool ImportDataExists(CMExport data, vBlock block)
        {
            var profileTree = GetProfileTree(data.RecloserType);
            eCMFunctionality cmFunctionality = RecloserHelper.GetFunctionality(data.DevSeries, data.RecloserType);
            bool isSide2 = RecloserHelper.HasSide2(data.DevSeries, cmFunctionality, data.FirmwareVer);
            for (int groupNo = 1; groupNo <= 4; groupNo++)
            {
                for (int sideNo = 1; sideNo <= (isSide2 ? 2 : 1); sideNo++)
                {
                    var n = MapRowMemberOnTree(profileTree, groupNo, (vProtBlock_CM15)block, block.Member, (sideNo == 2));
                    if (n != null && data.NodeExists(n, true))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works depth first, adding one sub-block for each struct-typed member of the block's
        /// struct, each with the next id above maxId, so generated ids stay above every loaded id.
        /// A sub-block is added before its own children, and non-struct members get no block.
        /// </summary>
        private void CreateSubBlocks(vProtBlock_CM15 block, ref int maxId, eLangs lang)
        {
            if (!block.Member.IsTypeOfStruct) return;
            foreach (var memberStruct in block.Member.StructType.Members.Where(o => o.IsTypeOfStruct))
            {
                // maxId is passed by ref so ids keep rising across siblings and every recursion
                // level; for example, with a loaded maximum of 40, the first two sub-blocks get 41
                // and 42.
                var subBlock = new vProtBlock_CM15(maxId = ++maxId, memberStruct, lang, block);
                Blocks.Add(subBlock);
                CreateSubBlocks(subBlock, ref maxId, lang);
            }
        }

        protected override void CreateBlocks(eLangs lang)
        {
            CalcShowSideFilter();
            var blocks = vProtBlock_CM15.Load(Meta, lang);
            // Max throws if Load returns no blocks; the value seeds the ids of the generated
            // sub-blocks.
            var maxId = blocks.Select(o => o.Id).Max();
            foreach (var blockFromMeta in blocks)
            {
                // TCC library blocks are kept as loaded: they are never filtered by NeedSkipBlock
                // and never expanded.
                if (!blockFromMeta.Member.IsTCCLibs)
                {
                    if (NeedSkipBlock(blockFromMeta)) continue;
                    // Sub-blocks are added before the block they came from, so in Blocks a
                    // top-level block follows all of its descendants.
                    CreateSubBlocks(blockFromMeta, ref maxId, lang);
                }
                Blocks.Add(blockFromMeta);
            }
        }

        /// <summary>
        /// Fills one grid row for a member across all given devices and all their columns. With the
        /// default modify type a new row is built and appended to Table at the end; with any other
        /// type the existing row is fetched. Update only reinitializes existing cells, while the
        /// other types also create edit cells and spans. Struct nodes give category cells instead
        /// of row values.
        /// </summary>
        private void CreateOrModifyProtRow(StructMember rowMember, vProtBlock_CM15 block, IEnumerable<vCMInfo> cms, eCMModifyType mod, eLangs lang)
        {
            DataRow row = null;
            int rowId = -1;
            // Hidden members appear only in developer mode, and members tied to a build type
            // appear only in that build.
            if (rowMember.Hidden && !DevMode) 
                return;
            
            if (rowMember.BuildTypeId != null)
            {
                if (rowMember.BuildTypeId != BuildType)
                    return;
            }

            foreach (var cm in cms)
            {
                var rc = cm.Recloser;
                ICMSettings settings = cm.Data;
                var profileTree = GetProfileTree(rc.RCType);
                Version uiFwVer = GetUIFwVer(cm.Id);
                bool hasSystemSide2 = RecloserHelper.HasSide2(rc);

                // Each column belongs to one group and one side; IsSideMinus marks the side-2
                // column, which is mapped through the Side2 path.
                var columns = GetCMColumns(cm.Id);
                foreach (string columnName in columns)
                {
                    bool isSystemColumn = IsSideMinus(columnName);
                    int groupNo = GetGroupNo(columnName);
                    var n = MapRowMemberOnTree(profileTree, groupNo, block, rowMember, isSystemColumn);
                    if (n == null)
                        continue;
                    if (NeedSkip(settings, n, uiFwVer))
                        continue;

                    // строки и ячейки Catergory==1
                    if (n.IsTypeOfStruct)
                    {
                        // вставляем только при создании
                        if (mod.In(eCMModifyType.Add, default(eCMModifyType)))
                        {
                            // Row id -1 is used because struct nodes get no data row; the column
                            // is skipped after this.
                            vProtCatCell cellCat = new vProtCatCell(-1, cm.Id, block.Id, rc.RCType, uiFwVer, groupNo, isSystemColumn, n, columnName);
                            AddCell(cellCat);
                        }
                        continue;
                    }

                    // строки и ячейки не Catergory==1
                    if (row == null && !rowMember.IsTypeOfStruct)
                    {
                        // The row is made or found once, on the first column that maps to a value
                        // node, and is then shared by every later column and device, so all
                        // devices' values land in the same row.
                        row = (mod == default(eCMModifyType)) ? NewTableRow(block, rowMember, lang) : GetDataRow(block.Id, rowMember);
                        rowId = (int)row["RowId"];
                    }

                    string uiNullVal = null;
                    object initialNativeValue, initialUIValue;
                    // Writes the node's value into this row and column and returns the raw and UI
                    // initial values and the UI text for null, which the new or reinitialized cell
                    // keeps.
                    SetDataRowCellValue(settings, n, row, columnName, uiFwVer, out uiNullVal, out initialNativeValue, out initialUIValue);
                    if (mod != eCMModifyType.Update)
                    {
                        bool particularCellNotEditable = IsCMCellsNotEditable(cm);
                        vProtEditCell cell = new vProtEditCell(rowId, cm.Id, block.Id, rc.RCType, uiFwVer, groupNo, isSystemColumn, n, columnName, initialNativeValue, initialUIValue, uiNullVal, particularCellNotEditable);
                        // A side-1 cell of a device with a second side may merge with the side-2
                        // column of the same group. In common ring blocks without a side part
                        // every member merges; in ring blocks with a side part only aliases of the
                        // common part merge.
                        if (hasSystemSide2 && !isSystemColumn)
                        {
                            bool finishGroup = false;
                            if (block.InRingCommon && !block.InRingSide)
                            {   // Все столбцы
                                finishGroup = true;
                            }
                            else if (block.InRingCommon && block.InRingSide && block.CommonPartAliases.Contains(n.Alias)) 
                            {   // Для RING блоков объединяем только общую часть
                                finishGroup = true;
                            }
                            if (finishGroup)
                            {
                                // First throws if the device has no side-2 column for that group.
                                ColSpans.Add(new vColSpan(rowId, new string[] { columnName, columns
                                    .Where(o => GetGroupNo(o) == groupNo && IsSideMinus(o)).First() }));
                            }
                        }
                        
                        AddEditCell(cell);
                    }
                    else
                    {
                        // In Update mode the cell made earlier for this column and row is reset to
                        // the new values instead of being recreated.
                        var editCell = GetCell(columnName, row);
                        editCell.Reinitialize(initialUIValue, initialNativeValue, false, IsCMCellsNotEditable(cm));
                    }
                }
            }

            // The row is appended only in creation mode, and only if some column produced one.
            if (mod == default(eCMModifyType) && row != null)
                Table.Rows.Add(row);
        }

        /// <summary>
        /// System block rows come first. Then, for each non-TCC block, its own header row (unless
        /// hidden) is followed by one row per direct member. The typed foreach casts each block, so
        /// every entry in Blocks must be a vProtBlock_CM15.
        /// </summary>
        protected override void CreateOrModifyRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            CreateOrModifySysBlockRows(lang, cms, mod);

            foreach (vProtBlock_CM15 block in Blocks)
            {
                if (!block.Member.IsTCCLibs)
                {
                    if (!block.Hidden)
                    {
                        CreateOrModifyProtRow(block.Member, block, cms, mod, lang);
                    }

                    // direct children rows
                    foreach (var rowMember in block.Member.StructType.Members)
                    {
                        CreateOrModifyProtRow(rowMember, block, cms, mod, lang);
                    }
                }
            }

            UnitsVisible = true;
            DesignationVisible = true;
        }

        /// <summary>
        /// Builds the tree prefix for a block in a group and side, then looks the member up under
        /// it. For profile alias A, group 2 and an unsplit block with sub-path S, side 1 tries
        /// A.Prot.Group2.Side1.S and falls back to A.Prot.Group2.S. A split block tries
        /// A.Prot.Group2.Side1.SSide and falls back to A.Prot.Group2.SCommon, or, as a child with
        /// parent alias P and alias B, tries A.Prot.Group2.Side1.PSide.B. Side 2 uses the same
        /// forms with Side2 and has no fallback.
        /// </summary>
        private StructTreeNode MapRowMemberOnTree(StructTree profileTree, int groupNo, vProtBlock_CM15 block, StructMember rowMember, bool isSide2Column)
        {
            string groupPath = "{0}.Prot.Group{1}".Fill(profileTree.StructAlias, groupNo);
            if (isSide2Column)
            {
                string prefixProt = "";
                if (block.IsSplitted)
                {
                    if (block.Parent != null)
                        prefixProt = "{0}.Side2.{1}Side.{2}".Fill(groupPath, block.Parent.Alias, block.Alias);
                    else
                        prefixProt = "{0}.Side2.{1}Side".Fill(groupPath, block.SubPath);
                }
                else
                {
                    prefixProt = "{0}.Side2.{1}".Fill(groupPath, block.SubPath);
                }
                return MapRowMemberOnTree(prefixProt, rowMember, block, profileTree);
            }
            else
            {
                string prefixProt = "";
                if (block.IsSplitted)
                {
                    if (block.Parent != null)
                        prefixProt = "{0}.Side1.{1}Side.{2}".Fill(groupPath, block.Parent.Alias, block.Alias);
                    else
                        prefixProt = "{0}.Side1.{1}Side".Fill(groupPath, block.SubPath);
                }
                else
                {
                    prefixProt = "{0}.Side1.{1}".Fill(groupPath, block.SubPath);
                }
                StructTreeNode n = MapRowMemberOnTree(prefixProt, rowMember, block, profileTree);
                if (n == null)
                {
                    if (block.IsSplitted)
                        prefixProt = "{0}.{1}Common".Fill(groupPath, block.SubPath);
                    else
                        prefixProt = "{0}.{1}".Fill(groupPath, block.SubPath);
                    n = MapRowMemberOnTree(prefixProt, rowMember, block, profileTree);
                }
                return n;
            }
        }

        /// <summary>
        /// Returns true only when a dependent cell was also rewritten or a TCC library value
        /// changed. The other special cases return false even after the base has stored the value,
        /// and ordinary cells return the base result.
        /// </summary>
        public override bool SetUserVal(vEditCell cell, object val, eCellMenuItem? menuCommand)
        {
            if (cell.Node.IsTCCType)
            {
                base.SetUserVal(cell, val, menuCommand);
                // В прот. блоке есть поле TCC Library, при смене типа меняем библиотеку
                if (cell.DependentCells != null)
                {
                    var tccLibCell = cell.DependentCells.Find(o => o.Node.IsTCCLibrary) as vEditCell;
                    if (tccLibCell != null)
                    {
                        // The library currently set, resolved from its key; null if none is found.
                        TCCLibrary lib = FindTCCLibrary(tccLibCell.Value as string, tccLibCell);
                        eTCCTypes newTccType = (eTCCTypes)Convert.ToInt32(val);
                        // A dependent library is swapped only when the new type is the user or
                        // library type and the current library is missing or of another type; for
                        // example, switching to the library type while a user-type library is set
                        // replaces it.
                        if (newTccType.In(eTCCTypes.TCCUser, eTCCTypes.TCCLibrary)
                            && (lib == null || newTccType != lib.Type))
                        {
                            // Each of the two types maps to one fixed cache key; if the cache has
                            // no entry for it, the library cell is set to null.
                            string libUK = (newTccType == eTCCTypes.TCCLibrary) ? "49531193434c7210e20631a628513c07" : "21ceda4702edcad93a506dcce9097738";
                            TCCLibrary newLib = null;
                            TCCLibraryManager.Cached.TryGetValue(libUK, out newLib);
                            if (SetDataRowCellValue(tccLibCell, (newLib == null) ? null : newLib.UniqueKey, false))
                                return true;
                        }
                    }
                }
            }
            else if (cell.Node.IsTCCLibrary)
            {
                TCCLibrary tcc = null;
                string tccKey = null;
                // The value may arrive as a library object or as its key; any other type leaves
                // both null.
                if (val is TCCLibrary) { tcc = (TCCLibrary)val; tccKey = tcc.UniqueKey; }
                else if (val is string) { tccKey = (string)val; tcc = FindTCCLibrary(tccKey, cell); }

                // tcc can still be null here when neither menu command applies; the given key is
                // then written as is.
                if (cell.ValueIsNull || (string)cell.Value != tccKey)
                {
                    // Repair and reset commands fall back to the cell's default library when the
                    // given key resolves to none, and that default is also written to the row
                    // before the base call.
                    if (tcc == null && menuCommand != null
                        && menuCommand.In(eCellMenuItem.FixErrors, eCellMenuItem.ResetToDefault))
                    {
                        tcc = GetDefaultTCCLibrary(cell);
                        if (tcc != null) SetDataRowCellValue(cell, tcc.UniqueKey, false);
                    }
                    base.SetUserVal(cell, (tcc == null) ? tccKey : tcc.UniqueKey, menuCommand);
                    return true;
                }
            }
            else if (cell.Node.Path.EndsWith(".TELI"))
            {
                base.SetUserVal(cell, val, menuCommand);
                if (cell.DependentCells != null)
                {
                    var tabulatedTELICell = cell.DependentCells.Find(o => o.Node.Alias == "TabulatedTELI") as vEditCell;
                    if (tabulatedTELICell != null)
                    {
                        // Marks the tabulated TELI cell as needing retabulation; the current time
                        // makes the marker differ on every change.
                        string stormyVal = "{0}.{1}".Fill(NEED_RETABULATE_PREFIX, DateTime.Now);
                        if (SetDataRowCellValue(tabulatedTELICell, stormyVal, false))
                            return true;
                    }
                }
            }
            else if (cell.Node.Alias == "CurveGraph")
            {
                //   Фейковая ячейка, не использующаяся
            }
            else
            {
                return base.SetUserVal(cell, val, menuCommand);
            }
            return false;
        }
    }
}
