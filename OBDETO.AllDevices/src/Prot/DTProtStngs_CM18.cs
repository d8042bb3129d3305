/*
 * Builds the CM18 protection-settings grid from metadata and from each connected device's
 * settings. CreateBlocks loads the protection blocks and expands every struct-typed member into
 * nested sub-blocks. CreateOrModifyRows then walks Blocks and, for each block and member, calls
 * CreateOrModifyProtRow, which resolves a tree node for every device and column through
 * MapRowMemberOnTree. The Add and Recreate modes create cells, while Update refreshes cells that
 * already exist. Rows come from Blocks, so blocks have to be built first. SetUserVal stores TCC
 * library cells by library key and passes other edits to the base class.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.CM18;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data.TCC;

namespace OBDETO.AllDevices.Prot
{


    /// <summary>
    /// Protection grid for the CM18 series, where each group has a Side1 and a Side2 column, and
    /// side-1 cells can be merged with side-2 cells.
    /// </summary>
    internal sealed class DTProtStngs_CM18 : DTProtStngs, IProtDT
    {
        public DTProtStngs_CM18(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(rcs, meta, devMode, buildType, editMode)
        { }

        public override eDevSeries DevSeries
        {
            get { return eDevSeries.CM18; }
        }

        /// <summary>
        /// CM18 protection grids report no support for TCC tabulation.
        /// </summary>
        protected override bool SupportsTccTabulation
        {
            get { return false; }
        }
        /// <summary>
        /// Returns true as soon as any group (1 to 4) and either side maps the block's member onto
        /// a node that the export contains, and false only after all eight combinations miss. The
        /// cast requires the block to be a vProtBlock_CM18.
        /// </summary>
        internal override bool ImportDataExists(CMExport data, vBlock block)
        {
            var tree = GetProfileTree(data.RecloserType);
            for (int groupNo = 1; groupNo <= 4; groupNo++)
            {
                // isMinus 2 stands for the side-2 column, and 1 for side 1.
                for (int isMinus = 1; isMinus <= 2; isMinus++)
                {
                    var node = MapRowMemberOnTree(tree, groupNo, (vProtBlock_CM18)block, block.Member, isMinus == 2);
                    if (node != null)
                    {
                        if (data.NodeExists(node, true, true)) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Рекурсивное создание подблоков работает при совместимости Structs.Path с названиями (Alias), считываемых с устройства и записываемых в colSettings(sg\addi)
        /// </summary>
        private void CreateSubBlocks(vProtBlock_CM18 block, ref int maxId, CYDENOR.Common.eLangs lang)
        {
            // A member that is not a struct produces no sub-blocks. Its scalar members become rows
            // later in CreateOrModifyProtRow.
            if (!block.Member.IsTypeOfStruct) return;

            // Only struct members become sub-blocks, and the recursion goes depth-first through
            // nested structs.
            foreach (var s in block.Member.StructType.Members.Where(o => o.IsTypeOfStruct))
            {
                // maxId is passed by ref, so every level of the recursion shares one counter. If
                // the loaded maximum is 40, the first sub-block gets 41, its first child 42, and
                // so on, so no id collides with a loaded one.
                var subBlock = new vProtBlock_CM18(maxId += 1, s, lang, block);
                Blocks.Add(subBlock);

                CreateSubBlocks(subBlock, ref maxId, lang);
            }
        }

        protected override void CreateBlocks(CYDENOR.Common.eLangs lang)
        {
            CalcShowSideFilter();

            var loaded = vProtBlock_CM18.Load(Meta, lang);
            // The highest loaded id seeds the counter for generated sub-block ids.
            var maxId = loaded.Select(o => o.Id).Max();

            foreach (var block in loaded)
            {
                // TCC library blocks are added as they are, with no skip check and no sub-blocks.
                if (!block.Member.IsTCCLibs)
                {
                    // A skipped block is dropped together with all of its sub-blocks.
                    if (NeedSkipBlock(block)) continue;
                    CreateSubBlocks(block, ref maxId, lang);
                }

                // The sub-blocks were added inside CreateSubBlocks, so in Blocks the children come
                // before their parent block.
                Blocks.Add(block);
            }
        }

        /// <summary>
        /// Fills one grid row for rowMember across every device and column. The DataRow is created
        /// only once, on the first non-struct node, and all devices and columns share it.
        /// </summary>
        private void CreateOrModifyProtRow(StructMember rowMember, vProtBlock_CM18 block, IEnumerable<vCMInfo> cms, eCMModifyType mod, eLangs lang)
        {
            DataRow dr = null;
            int gRowId = -1; // RowIdMem(TREEID)
            // Hidden members appear only in developer mode.
            if (rowMember.Hidden && !this.DevMode) return;

            // [4126] 27.05.2020 Вначале пропускаем отфильтрованные блоки в великом списке подблоков
            if (rowMember.BuildTypeId.HasValue && rowMember.BuildTypeId != BuildType)
                return;

            // Each device can use a different profile tree, firmware version and column set, so
            // these are resolved per device.
            foreach (var cm in cms)
            {
                var rc = cm.Recloser;
                var eSettings = cm.Data;
                var tree = GetProfileTree(rc.RCType); // (PROFILE)

                var fwVer = GetUIFwVer(cm.Id); // (FIRMWARE)
                bool sideExists = HasSide2(cm);
                var colNames = GetCMColumns(cm.Id); // (SIDECOL)
                foreach (var colName in colNames)
                {
                    var isSide2Column = IsSideMinus(colName);
                    // The group number and the side come from the column name, and they choose
                    // which tree path MapRowMemberOnTree builds.
                    var groupNo = GetGroupNo(colName);
                    var node = MapRowMemberOnTree(tree, groupNo, block, rowMember, isSide2Column);
                    if (node != null && !NeedSkip(eSettings, node, fwVer)) // [0007551] невалидная карта (из-за этого получают первый препятствующий отображению атрибут... и ячейка так и остается невалидной - считывают карту и обновляют только SG1\common хотя нужно еще SG1\Side1
                    {
                        // A struct node gets a category cell and no data value. In Update mode
                        // nothing is done for it.
                        if (node.IsTypeOfStruct)
                        {
                            switch (mod)
                            {
                                case eCMModifyType.Add:
                                case eCMModifyType.Recreate:
                                    {
                                        var cell = new vProtCatCell(-1, cm.Id, block.Id, rc.RCType, fwVer, groupNo, isSide2Column, node, colName);
                                        AddCell(cell);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // A struct rowMember never gets a data row. Recreate makes a fresh
                            // row, while Add and Update fetch the existing row by block id and
                            // member.
                            if (dr == null && !rowMember.IsTypeOfStruct)
                            {
                                dr = mod == eCMModifyType.Recreate ? NewTableRow(block, rowMember, lang) : GetDataRow(block.Id, rowMember);
                                gRowId = (int)dr["RowId"];
                            }

                            string value = null;
                            object oValue = null;
                            object eValue = null;
                            // Writes the device value into the row's column and returns the
                            // display, original and effective values that the cell needs.
                            SetDataRowCellValue(eSettings, node, dr, colName, fwVer, out value, out oValue, out eValue);

                            // Add and Recreate build new edit cells. Update only reinitialises the
                            // cell already bound to this column.
                            if (mod != eCMModifyType.Update)
                            {
                                bool cellGreyAlways = IsCMCellsNotEditable(cm);
                                var cell = new vProtEditCell(gRowId, cm.Id, block.Id, rc.RCType, fwVer, groupNo, isSide2Column, node, colName, oValue, eValue, value, cellGreyAlways);

                                // Merging is considered only for a side-1 column on a device that
                                // actually has a side 2.
                                if (sideExists && !isSide2Column)
                                {
                                    // [0006242] 30.01.2020 Косметика (если групповые уставки - в 1-й колонке стереть общие)

                                    bool skipFirstSide1Column = false;

                                    // A block that belongs to a group but not to a side always
                                    // merges side 1 with side 2.
                                    if (block.InGroup && !block.InSide)
                                    {
                                        // Ig.SnS[...(SPLIT[Alias])Side]
                                        // Ig.SoF[...(SPLIT[Alias])Side]

                                        skipFirstSide1Column = true;
                                    }
                                    else if (block.InGroup && block.InSide)
                                    {
                                        //SG.Ig.Alias (Цвет не меняется)
                                        //SG.SnS.SnSGroup (Цвет меняется)
                                        //SG.TMS.Alias (Цвет не меняется)

                                        if (block.CommonPartAliases.Contains(node.Alias))
                                        {
                                            // Inside a group and a side, only aliases listed as
                                            // the common part are merged.
                                            skipFirstSide1Column = true;
                                        }
                                    }
                                    else if (!block.InGroup && block.InSide)
                                    {
                                        //SG.SnS.[...]Side.Alias (Цвет меняется)
                                        //SG.WrstOF.Alias (Цвет меняется)

                                        vProtBlock_CM18 split_block = block;
                                        if (split_block.Level > 0)
                                        {
                                            // Climbs the Parent links, at most six steps, looking
                                            // for the level-0 ancestor whose member defines the
                                            // split.
                                            for (int i = 0; i < 6 && split_block != null && split_block.Level > 0; split_block = split_block.Parent as vProtBlock_CM18, i++) ;
                                        }
                                        var splitTemplateNode = MapRowMemberOnTree(tree, groupNo, split_block, split_block.Member, true);
                                        // A missing split node counts as visible. The columns
                                        // merge only when the ancestor's side-2 part is hidden for
                                        // this device's settings, firmware and configuration.
                                        bool splittVisible = splitTemplateNode == null || tree.CalcNodeVisible(splitTemplateNode, eSettings, fwVer, cm.FuncConf, false);
                                        if (!splittVisible)
                                        {
                                            skipFirstSide1Column = true;
                                        }
                                    }

                                    if (skipFirstSide1Column)
                                    {
                                        // The span runs from this side-1 column to the first
                                        // side-2 column of the same group, so the merged cell
                                        // covers both sides.
                                        ColSpans.Add(new vColSpan(gRowId, new string[] { colName, colNames.First(o => GetGroupNo(o) == groupNo && IsSideMinus(o)) }));
                                    }
                                }

                                AddEditCell(cell);
                            }
                            else
                            {
                                var curCell = GetCell(colName, dr);
                                curCell.Reinitialize(eValue, oValue, false, IsCMCellsNotEditable(cm));
                            }
                        }
                    }
                }//end sidecol
            }//end cm
            // Only a row made by NewTableRow is appended, and only after all of its cells are
            // filled. Add and Update worked on a row fetched by GetDataRow.
            if (mod == eCMModifyType.Recreate && dr != null)
                Table.Rows.Add(dr);
        }

        /// <summary>
        /// System block rows come first. Then each non-TCC block contributes its own row, unless
        /// the block is hidden, followed by one row per member of its struct type.
        /// </summary>
        protected override void CreateOrModifyRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            CreateOrModifySysBlockRows(lang, cms, mod);

            foreach (vProtBlock_CM18 block in Blocks)
            {
                // skip params TCC
                if (!block.Member.IsTCCLibs)
                {
                    if (!block.Hidden)
                        CreateOrModifyProtRow(block.Member, block, cms, mod, lang);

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
        /// Builds a dotted path from the profile alias, the group and the side. For an unsplit
        /// block in group 2, side 1, the path is
        /// &lt;StructAlias&gt;.Prot.Group2.Side1.&lt;SubPath&gt;. A split block instead uses
        /// &lt;ParentAlias&gt;Side.&lt;Alias&gt;, or &lt;SubPath&gt;Side when it has no parent.
        /// </summary>
        private StructTreeNode MapRowMemberOnTree(StructTree profileTree, int groupNo, vProtBlock_CM18 block, StructMember rowMember, bool isSide2Column)
        {
            var grMask = "{0}.Prot.Group{1}".Fill(profileTree.StructAlias, groupNo);
            // "Side2" for split
            if (isSide2Column)
            {
                var mask = "";
                if (block.IsSplitted)
                {
                    if (block.Parent != null)
                        mask = "{0}.Side2.{1}Side.{2}".Fill(grMask, block.Parent.Alias, block.Alias);
                    else
                        mask = "{0}.Side2.{1}Side".Fill(grMask, block.SubPath);
                }
                else
                {
                    mask = "{0}.Side2.{1}".Fill(grMask, block.SubPath);
                }
                // A side-2 lookup has no fallback, so an unmatched path returns null.
                return MapRowMemberOnTree(mask, rowMember, block, profileTree);
            }
            else
            {
                var mask = "";
                if (block.IsSplitted)
                {
                    if (block.Parent != null)
                        mask = "{0}.Side1.{1}Side.{2}".Fill(grMask, block.Parent.Alias, block.Alias);
                    else
                        mask = "{0}.Side1.{1}Side".Fill(grMask, block.SubPath);
                }
                else
                {
                    mask = "{0}.Side1.{1}".Fill(grMask, block.SubPath);
                }

                var node = MapRowMemberOnTree(mask, rowMember, block, profileTree);
                // If side 1 has no match, the lookup falls back to the group-level path,
                // <group>.<SubPath>Common for split blocks or <group>.<SubPath> otherwise, which
                // holds the settings shared by both sides.
                if (node == null)
                {
                    // "Ig\Common" для каждой SGr
                    if (block.IsSplitted)
                    {
                        mask = "{0}.{1}Common".Fill(grMask, block.SubPath);
                    }
                    else
                    {
                        mask = "{0}.{1}".Fill(grMask, block.SubPath);
                    }
                    node = MapRowMemberOnTree(mask, rowMember, block, profileTree);
                }

                return node;
            }
        }

        /// <summary>
        /// TCC library cells accept either a TCCLibrary or its key string and store the key.
        /// CurveGraph cells always return false. All other cells go to the base implementation.
        /// </summary>
        public override bool SetUserVal(vEditCell cell, object val, eCellMenuItem? menuCommand)
        {
            if (cell.Node.IsTCCLibrary)
            {
                // For TCC editable cells
                TCCLibrary tcc = null;
                string tcc_key = null;
                if (val is TCCLibrary)
                {
                    tcc = (TCCLibrary)val;
                    tcc_key = tcc.UniqueKey;
                }
                else if (val is string)
                {
                    tcc_key = (string)val;
                    tcc = FindTCCLibrary(tcc_key, cell);
                }

                // When the key equals the current value, nothing is applied and the method returns
                // false.
                if (cell.ValueIsNull || (string)cell.Value != tcc_key)
                {
                    // A key that cannot be resolved is replaced by the default library only for
                    // the FixErrors and ResetToDefault commands.
                    if (tcc == null && menuCommand.HasValue && menuCommand.Value.In(eCellMenuItem.FixErrors, eCellMenuItem.ResetToDefault))
                    {
                        tcc = GetDefaultTCCLibrary(cell);
                        if (tcc != null) SetDataRowCellValue(cell, tcc.UniqueKey, false);
                    }

                    // If no library is found and no FixErrors or ResetToDefault default applies,
                    // tcc is null and the edit is rejected.
                    if (tcc == null) return false;
                    // The base result is ignored, and an applied TCC change always reports true.
                    base.SetUserVal(cell, tcc.UniqueKey, menuCommand);
                    return true;
                }
            }
            else if (cell.Node.Alias == "CurveGraph")
            {
            }
            else
            {
                return base.SetUserVal(cell, val, menuCommand);
            }

            return false;
        }

        public override bool HasSide2(vCMInfo cm)
        {
            // Returns false when the device, its recloser or its data is missing, and also when
            // the settings are not CM18 settings.
            if (cm == null || cm.Recloser == null || cm.Data == null) return false;
            var cm18 = cm.Data as CM18Settings;
            return cm18 != null && cm18.HasSide2;
        }


    }
}
