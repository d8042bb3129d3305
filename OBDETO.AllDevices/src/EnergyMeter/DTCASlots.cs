/*
 * Builds an editable grid of tariff-schedule slots for one block of energy-meter settings, with
 * one row per member of the block's struct and one column per member of the slot struct for each
 * schedule kind. Create, AddCMs and UpdateCMs all run one pipeline: columns, then rows and cells
 * filled from each CM's CASchedules, then bindings, defaults, conflicts, row differences and block
 * visibility. Each cell refers to a struct node in the CM's profile tree, found through the parent
 * settings grid. The slot methods act on all cells that share a slot node, a CM and a schedule
 * kind, and write edits back into that CM's CASchedules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using MellaVan.Base.Extensions;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.EnergyMeter
{
    /// <summary>
    /// Slot grid bound to a single block; the block's alias fixes which schedule item type the grid
    /// shows.
    /// </summary>
    sealed class DTCASlots : SubDT
    {
        /// <summary>
        /// Struct node of the block; each of its members becomes one row, and a member's index in
        /// the list is used as the slot position.
        /// </summary>
        readonly StructTreeNode _relativeBlockNode;
        /// <summary>
        /// Item type used in every CASchedules query this grid makes.
        /// </summary>
        public readonly eCATariffScheduleItem SlotItemType;
        /// <summary>
        /// Type of the first struct-typed member of the block struct; its members become the
        /// columns of the grid.
        /// </summary>
        readonly StructType _slotStruct;
        readonly Dictionary<StructTree, Dictionary<int, StructTreeNode>> _tree_x_ActiveScheduleNodes;

        public DTCASlots(IDT parentDT, vBlock block, Metabase meta, bool devMode,
            eBuildTypes buildType, eStngsEditMode editMode)
            : base(parentDT, block, meta, devMode, buildType, editMode)
        {
            // block.Member must be a StructTreeNode, or this cast throws.
            _relativeBlockNode = (StructTreeNode)block.Member;

            if (Helper.IsEmpty(_relativeBlockNode.StructType.Members))
            {
                throw new Exception(Helper.Fill("Struct {0} must has atleast one member for template", _relativeBlockNode.StructType));
            }
            // LINQ First throws InvalidOperationException when no member is struct-typed, so a
            // block with only plain members cannot be built.
            _slotStruct = _relativeBlockNode.StructType.Members.
                First(o => o.IsTypeOfStruct).StructType;

            UnitsVisible = false;
            DesignationVisible = false;

            // An alias outside the four known schedule blocks throws here, so construction fails.
            SlotItemType = GetItemType(Block.Alias);

            // Null switches CalcConflicts off for this grid.
            UniqueMembers = null;
        }

        public DTEnergyMeterStngs ParentDT
        {
            // Gives null when the parent grid is of another type; GetProfileTree, GetRowName and
            // the row builder call members on it.
            get { return ((IDT)base.ParentDT) as DTEnergyMeterStngs; }
        }

        public override vBlock[] VisibleBlocks
        {
            get
            {
                // Only the grid's own block can be visible; a missing or hidden block yields an
                // empty array.
                if (Block != null && Block.Visible)
                {
                    return new[] { Block };
                }
                return new vBlock[0];
            }
        }

        /// <summary>
        /// Aliases whose values must differ between rows of one CM; null means no uniqueness check.
        /// </summary>
        public string[] UniqueMembers { get; private set; }

        internal bool IsMember_Name(string alias)
        {
            // True only for the alias "Name"; null gives false.
            return alias != null && alias.In("Name", "Name", "Name");
        }

        internal bool IsMember_Commands(string alias)
        {
            // True only for "Commands"; that member's cell holds the id used to find a slot's
            // schedule item.
            return alias != null && alias.In("Commands", "Commands", "Commands", "Commands");
        }

        internal bool IsMember_DaySingleTariff(string alias)
        {
            // True for the aliases Tariff1 to Tariff4; null gives false.
            return alias != null && alias.In("Tariff1", "Tariff2", "Tariff3", "Tariff4");
        }

        public StructMember GetSlotStructMember(string alias)
        {
            // A missing alias throws, and the message names the slot struct's DevSeriesId and
            // alias, so callers never get null.
            StructMember @ret = _slotStruct.Members.FirstOrDefault(o => o.Alias == alias);
            if (@ret == null)
            {
                throw new Exception(Helper.Fill("Slot struct member={0}.{1}.{2} not found",
                    _slotStruct.DevSeriesId, _slotStruct.Alias, alias));
            }
            return @ret;
        }

        public override StructTree GetProfileTree(int rcType)
        {
            return ParentDT.GetProfileTree(rcType);
        }

        /// <summary>
        /// Returns this grid's cells only when asked for its own block; a null block or another
        /// block id gives null.
        /// </summary>
        public override List<vCell> GetBlockCells(vBlock block)
        {
            if (block.IsNull() || block.Id != Block.Id)
            {
                return null;
            }
            return Cells;
        }

        static string GetColumnPrefix(eCATariffScheduleKind kind, string memberAlias)
        {
            // Example: Passive with alias "Start" gives "Passive.Start".
            return Helper.Fill("{0}.{1}", kind, memberAlias);
        }

        public eCATariffScheduleKind GetColumnScheduleKind(string columnName)
        {
            if (columnName == null)
            {
                throw new ArgumentNullException("columnName");
            }

            // Text before the first dot is parsed as the kind: "Active.Start.7" gives Active. No
            // dot, or a dot at position 0, throws, and Enum.Parse throws ArgumentException for a
            // prefix that is not a kind name.
            int pos = columnName.IndexOf('.');
            if (pos > 0)
            {
                string str = columnName.Substring(0, pos);
                return (eCATariffScheduleKind)Enum.Parse(typeof(eCATariffScheduleKind), str);
            }
            throw new Exception(Helper.Fill("Unknown column '{0}' schedule kind", columnName));
        }

        public string GetColumnMemberAlias(string columnName)
        {
            if (columnName == null)
            {
                throw new ArgumentNullException("columnName");
            }

            // The name must split into exactly three parts: "Passive.Start.7" gives "Start", while
            // the two-part prefix "Passive.Start" throws.
            string[] toks = columnName.Split('.');
            if (toks.Length == 3)
            {
                return toks[1];
            }
            throw new Exception(Helper.Fill("Incorrect column '{0}' name format", columnName));
        }

        static eCATariffScheduleItem GetItemType(string blockAlias)
        {
            // Maps the block alias to the item type: daily to DayType, weekly to WeekType,
            // seasonal to YearType, special days to SpecType.
            switch (blockAlias)
            {
                case "DailySchedules":
                    return eCATariffScheduleItem.DayType;
                case "WeeklySchedules":
                    return eCATariffScheduleItem.WeekType;
                case "SeasonalSchedules":
                    return eCATariffScheduleItem.YearType;
                case "SpecialDays":
                    return eCATariffScheduleItem.SpecType;
            }
            throw new Exception(Helper.Fill("Unknown item type for block '{0}'", blockAlias));
        }

        /// <summary>
        /// Adds one column per slot-struct member in Position order, first for Passive and then,
        /// only when the CM has an active schedule, for Active; cm.Data must implement ICASettings
        /// or the cast throws.
        /// </summary>
        protected override void CreateRecloserColumns(vCMInfo cm)
        {
            foreach (StructMember member in _slotStruct.Members.OrderBy(o => o.Position))
            {
                AddRecloserColumn(GetColumnPrefix(eCATariffScheduleKind.Passive, member.Alias), cm.Id);
            }

            var casettings = ((ICASettings)cm.Data);
            if (casettings.HasActiveSchedule)
            {
                foreach (StructMember member in _slotStruct.Members.OrderBy(o => o.Position))
                {
                    AddRecloserColumn(GetColumnPrefix(eCATariffScheduleKind.Active, member.Alias), cm.Id);
                }
            }
        }

        /// <summary>
        /// For slot cells the source cell is the one with the same member alias and kind; the kind
        /// comes from the context menu when it sets one, otherwise from the destination cell.
        /// </summary>
        protected override vEditCell GetPasteSourceCell(vEditCell[] srcRowCells, vEditCell dstCell, vContextMenuInfo src)
        {
            if (dstCell is vCASlotEditCell)
            {
                var kind = ((vCATariffScheduleContextMenuInfo)src).ScheduleKind ?? ((vCASlotEditCell)dstCell).ScheduleKind;
                return srcRowCells.FirstOrDefault(o => ((StructMember)o.Node).Alias == ((StructMember)dstCell.Node).Alias
                    && ((vCASlotEditCell)o).ScheduleKind == kind); ;
            }
            return base.GetPasteSourceCell(srcRowCells, dstCell, src);
        }

        #region Create/Add/Update

        /// <summary>
        /// Shared pipeline of Create, AddCMs and UpdateCMs; each later step depends on the cells
        /// the earlier steps make.
        /// </summary>
        void CreateAddModifyCMs(IEnumerable<vCMInfo> cms, eLangs lang, eCMModifyType mod)
        {
            // Columns are made only for new CMs; an update only refreshes each CM's UI firmware
            // version, which the row builder reads through GetUIFwVer.
            if (mod.In(eCMModifyType.Create, eCMModifyType.Add))
            {
                this.CreateOrModifyColumns(cms, mod);
            }
            else if (mod == eCMModifyType.Update)
            {
                foreach (vCMInfo cm in cms)
                {
                    base.SetUIFwVer(cm.Id, cm.FwVersion);
                }
            }

            // BeginLoadData suspends DataTable notifications, index upkeep and constraints while
            // rows load; EndLoadData restores them and throws if a constraint is broken.
            Table.BeginLoadData();
            {
                CreateOrModifyRows(lang, cms, mod);

                // Bindings need the cells the rows just made, and conflicts and differences are
                // worked out from values after defaults are set.
                this.CalcCellBindings(cms, mod);
                this.SetDefaults(lang, cms);
                this.CalcConflicts();
                this.CalcRowDifferents();
            }
            Table.EndLoadData();

            // Visibility and counts are recalculated after the load has ended, from the finished
            // rows.
            CalсBlocksVisibilityAndCounts(null);
        }

        public override void Create(eLangs lang)
        {
            // Create may run only once; later CMs go through AddCMs or UpdateCMs.
            if (DataCreated)
            {
                throw new Exception(T.Data_already_created.Get(lang));
            }
            // Lang is stored before the pipeline, and AddCMs and UpdateCMs reuse it.
            Lang = lang;

            this.CreateAddModifyCMs(CMs, lang, eCMModifyType.Create);

            SetBlockFlags();
            DataCreated = true;
        }

        public override void AddCMs(IEnumerable<vCMInfo> cms)
        {
            // Uses the language stored by Create.
            this.CreateAddModifyCMs(cms, Lang, eCMModifyType.Add);
        }

        public override void UpdateCMs(IEnumerable<vCMInfo> cms)
        {
            // Refreshes values in the existing rows and cells; no columns or cells are added.
            this.CreateAddModifyCMs(cms, Lang, eCMModifyType.Update);
        }

        public override string GetRowName(StructMember member, eLangs lang)
        {
            return ParentDT.GetRowName(member, lang);
        }

        protected override Dictionary<int, vEditCell> GetColNameHash_x_Cells(int rowId)
        {
            Dictionary<int, vEditCell> @ret;
            // Returns null rather than throwing when no cells are recorded for the row.
            if (RowId_x_ColNameHash_x_Cells.TryGetValue(rowId, out @ret))
            {
                return @ret;
            }
            return null;
        }

        /// <summary>
        /// For each shown member, Create makes a row and the other modes fetch the existing one;
        /// then each CM with CA schedules gets cells. With GetMaxPosition returning 3, rows 0 to 3
        /// get value cells, row 4 gets one dummy cell spanning the kind's columns, and rows from 5
        /// on get no cells for that CM.
        /// </summary>
        protected override void CreateOrModifyRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            int itemIndex = 0;
            foreach (StructMember member in _relativeBlockNode.StructType.Members)
            {
                // Hidden members are shown only in dev mode; the index still advances so later
                // rows keep their positions.
                if (member.Hidden && !DevMode)
                {
                    ++itemIndex;
                    continue;
                }
                // Members tied to another build type are skipped in the same way.
                if (member.BuildTypeId.HasValue && member.BuildTypeId != this.BuildType)
                {
                    ++itemIndex;
                    continue;
                }

                DataRow row = (mod == eCMModifyType.Create) ? NewTableRow(Block, member, lang) : GetDataRow(Block.Id, member);
                int rowId = (int)row["RowId"];

                foreach (vCMInfo cm in cms)
                {
                    RecloserNode recloser = cm.Recloser;
                    ICMSettings cmstngs = cm.Data;
                    ICASettings casettings = cmstngs as ICASettings;
                    // CMs without CA settings or schedules leave the row's cells empty.
                    if (casettings.NotNull() && casettings.CASchedules.NotNull())
                    {
                        StructTree profile = GetProfileTree(recloser.RCType);
                        Version cmFwVer = GetUIFwVer(cm.Id);

                        int maxCount = casettings.CASchedules.GetMaxPosition(SlotItemType);
                        bool ise = IsCMCellsNotEditable(cm);

                        if (itemIndex <= maxCount + 1)
                        {
                            foreach (eCATariffScheduleKind kind in Kinds)
                            {
                                // Active cells are skipped when the CM has no active schedule,
                                // matching the columns that CreateRecloserColumns made for it.
                                if (kind == eCATariffScheduleKind.Active && !cm.Data.As<ICASettings>().HasActiveSchedule)
                                    continue; //Активные расписаний нет даже в изменяемом КА

                                string nodePath = null;
                                // Passive cells map the block's full path into the profile; active
                                // cells use the block path with PassiveTariffSchedule replaced by
                                // ActiveTariffSchedule and then append the block alias.
                                if (kind == eCATariffScheduleKind.Passive)
                                {
                                    nodePath = Helper.Fill("{0}.{1}", profile.StructAlias, ParentDT.GetProfileMemberPath(profile, _relativeBlockNode.FullPath));
                                }
                                else if (kind == eCATariffScheduleKind.Active)
                                {
                                    nodePath = Helper.Fill("{0}.{1}.{2}", profile.StructAlias, ParentDT.GetProfileMemberPath(profile, _relativeBlockNode.Path.Replace("PassiveTariffSchedule", "ActiveTariffSchedule")), _relativeBlockNode.Alias);
                                }

                                // Single throws unless exactly one child of the block node has
                                // this member's alias.
                                StructTreeNode[] nodes = profile.GetChilds(profile.GetNodeByFullPath(nodePath), true).ToArray();
                                StructTreeNode relativeSlotNode = nodes.Single(o => o.As<StructMember>().Alias == member.Alias);

                                List<string> cmColumns = this.GetCMColumns(cm.Id);
                                // Every column of the CM must start with a kind name, or
                                // GetColumnScheduleKind throws.
                                string[] kindColumns = cmColumns.Where(o => GetColumnScheduleKind(o) == kind).ToArray();

                                // The row just past the last used position gets a single
                                // placeholder cell instead of value cells.
                                if (itemIndex == maxCount + 1)
                                {
                                    if (kind == eCATariffScheduleKind.Passive)
                                    {
                                        // The placeholder is added only for file-based settings on
                                        // Create or Add, and never in the factory-defaults wizard
                                        // or in merge-with-import mode.
                                        if (mod.In(eCMModifyType.Add, eCMModifyType.Create) && cmstngs.Kind == eCMSettingsKinds.File
                                            && !this.EditMode.In(eStngsEditMode.FactoryDefaultsWizard, eStngsEditMode.MergeWithImport))
                                        {
                                            // The first column of the kind carries the
                                            // placeholder; this throws if the kind has no columns.
                                            string colName = kindColumns[0];
                                            string memberAlias = GetColumnMemberAlias(colName);
                                            string relativePath = Helper.Fill("{0}.{1}.{2}", relativeSlotNode.Path, relativeSlotNode.As<StructMember>().Alias, memberAlias);
                                            StructTreeNode relativeSlotMemberNode = profile.GetNodeByFullPath(relativePath);

                                            row[colName] = DBNull.Value;

                                            vCADummySlotEditCell dummyCell = new vCADummySlotEditCell(rowId, cm.Id, Block.Id,
                                                recloser.RCType, cmFwVer, relativeSlotMemberNode, relativeSlotNode, colName, ise);

                                            AddEditCell(dummyCell);

                                            // A row has at most one vColSpan; an existing one
                                            // gains this kind's columns, so the placeholder spans
                                            // all of them.
                                            var colSpan = this.ColSpans.FirstOrDefault(o => o.RowId == rowId);
                                            if (colSpan == null)
                                            {
                                                this.ColSpans.Add(new vColSpan(rowId, kindColumns));
                                            }
                                            else
                                            {
                                                colSpan.AddColNames(kindColumns);
                                            }
                                        }
                                    }
                                    // Skips value cells for both kinds at the placeholder index.
                                    continue;
                                }

                                foreach (string columnName in kindColumns)
                                {
                                    string memberAlias = GetColumnMemberAlias(columnName);

                                    string relativePath = Helper.Fill("{0}.{1}.{2}", relativeSlotNode.Path, relativeSlotNode.As<StructMember>().Alias, memberAlias);
                                    StructTreeNode relativeSlotMemberNode = profile.GetNodeByFullPath(relativePath);
                                    // Columns with no matching profile node, or skipped for the
                                    // settings and firmware version by NeedSkip, get no cell.
                                    if (relativeSlotMemberNode.IsNull() || NeedSkip(cmstngs, relativeSlotMemberNode, cmFwVer))
                                    {
                                        continue;
                                    }

                                    // The format passed to the cell comes from the editor type:
                                    // the configured format for date-time editors, "D" for boolean
                                    // editors, and none for numeric, combo and text editors.
                                    string dateTimeFormat = null;
                                    if (relativeSlotMemberNode.EditorTypeId == eEditorTypes.DateTimeEditor && relativeSlotMemberNode.EditorConfig.NotNull())
                                    {
                                        dateTimeFormat = relativeSlotMemberNode.EditorConfig.DateTimeEditor.Format;
                                    }
                                    else if (relativeSlotMemberNode.EditorTypeId == eEditorTypes.NumericEditor)
                                    {
                                        dateTimeFormat = null;
                                    }
                                    else if (relativeSlotMemberNode.EditorTypeId == eEditorTypes.BooleanEditor)
                                    {
                                        dateTimeFormat = "D";
                                    }
                                    else if (relativeSlotMemberNode.EditorTypeId == eEditorTypes.ComboEditor || relativeSlotMemberNode.EditorTypeId == eEditorTypes.Text)
                                    {
                                        dateTimeFormat = null;
                                    }
                                    else
                                    {
                                        // Every slot member must use one of these editors;
                                        // any other editor type stops building the whole grid.
                                        throw new Exception(Helper.Fill("Unknown editorType={0}", relativeSlotMemberNode.EditorTypeId));
                                    }

                                    //В колонках могут быть сокращенные значения д, н, п. И внутреннее представление.
                                    //Краткий вид нам в данном случае не нужен, внутренний нам тоже не нужен.
                                    var uiVal = casettings.CASchedules.GetUIVal(kind, SlotItemType, memberAlias, itemIndex, lang);
                                    // A DataRow stores a missing value as DBNull.Value, so a null
                                    // value is turned into DBNull.
                                    row[columnName] = (object)uiVal.Value ?? DBNull.Value;

                                    // Create and Add build new slot cells from the schedule value;
                                    // Update finds the existing cell by column and row and
                                    // refreshes its value and editability.
                                    if (mod.In(eCMModifyType.Create, eCMModifyType.Add))
                                    {
                                        vCASlotEditCell cell = new vCASlotEditCell(rowId, cm.Id, Block.Id, recloser.RCType, cmFwVer, kind,
                                            relativeSlotMemberNode, relativeSlotNode, columnName, uiVal.CMValue, uiVal.Value, dateTimeFormat, ise, uiVal.IsValid);

                                        this.AddEditCell(cell);
                                    }
                                    else if (mod == eCMModifyType.Update)
                                    {
                                        vEditCell cell = this.GetCell(columnName, row);
                                        cell.Reinitialize(uiVal.Value, uiVal.CMValue, false, this.IsCMCellsNotEditable(cm));
                                    }
                                }
                            }
                        }
                    }
                }

                // Only new rows are added to the table; in the other modes the row is already
                // there.
                if (mod == eCMModifyType.Create)
                {
                    Table.Rows.Add(row);
                }
                // itemIndex counts every member, including those skipped by the hidden and
                // build-type filters, so slot positions match struct positions.
                ++itemIndex;
            }
        }

        /// <summary>
        /// For each CM with cells, Create and Add link dependents and parents; every mode then
        /// recomputes bindings against the CM's rule tree and data.
        /// </summary>
        protected override void CalcCellBindings(IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            foreach (vCMInfo cm in cms)
            {
                StructTree ruleTree = this.GetProfileTree(cm.Recloser.RCType);
                var cmCells = this.GetCMCells(cm.Id);
                if (cmCells.NotNull())
                {
                    var commonCells = this.ParentDT.GetCMCells(cm.Id).ToList();
                    // ToDictionary throws when two cells share a NodeId.
                    var commonNodeId_x_Cell = commonCells.ToDictionary(o => o.Node.NodeId);
                    var thisNodeId_x_Cell = cmCells.ToDictionary(o => o.Node.NodeId);

                    foreach (vCell cell in cmCells)
                    {
                        if (mod != eCMModifyType.Update)
                        {
                            // Every dependency in the rule tree must have a cell in this grid, or
                            // the build stops with an exception.
                            StructTreeNode[] deps = ruleTree.GetNodeDependencies(cell.Node);
                            if (deps.Length > 0)
                            {
                                foreach (StructTreeNode depsNode in deps)
                                {
                                    vCell depsCell = null;
                                    if (!thisNodeId_x_Cell.TryGetValue(depsNode.NodeId, out depsCell))
                                    {
                                        throw new Exception(Helper.Fill(T.dependent_cell_for_node___0___was_not_found.Get(Lang), depsNode));
                                    }
                                    cell.AddDependent(depsCell);
                                }
                            }

                            // The rule-tree node at the cell node's Path supplies a ParentNodeId,
                            // and the parent grid's cell for that id becomes this cell's parent,
                            // when there is one.
                            StructTreeNode parentNode = ruleTree.GetNodeByFullPath(cell.Node.Path);

                            if (parentNode.NotNull())
                            {
                                vCell parentCell = null;
                                if (parentNode.ParentNodeId.HasValue && commonNodeId_x_Cell.TryGetValue(parentNode.ParentNodeId.Value, out parentCell))
                                {
                                    cell.Parent = parentCell;
                                }
                            }
                        }

                        cell.CalcBindings(ruleTree, cm.Data, cm.FuncConf);

                        if (cell is vEditCell)
                        {
                            vEditCell editCell = cell as vEditCell;
                            if (editCell.HasFunctions)
                            {
                                // A slot cell referring to functions or hardcoded values stops the
                                // build.
                                throw new Exception("Slot cannot contains function references");
                            }
                            if (editCell.HasHardcode)
                            {
                                throw new Exception("Slot cannot contains hardcode references");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each CM and each unique alias, a cell conflicts when it is enabled, visible and
        /// supported by firmware and another row holds the same integer value; the return value
        /// counts only cells whose flag changed. Example: rows 1, 2 and 3 with values 5, 5 and 7
        /// flag rows 1 and 2 only.
        /// </summary>
        public override int CalcConflicts()
        {
            int changeCount = 0;
            if (UniqueMembers != null)
            {
                foreach (var kvp in this.CMInfoId_x_Cells)
                {
                    int cmInfoId = kvp.Key;
                    var cells = kvp.Value;

                    foreach (string ukAlias in UniqueMembers)
                    {
                        vEditCell[] editors = cells.Where(o => ((StructMember)o.Node).Alias == ukAlias).Select(o => (vEditCell)o).ToArray();
                        Dictionary<int, int> rowId_x_Value = new Dictionary<int, int>();
                        foreach (vEditCell editor in editors)
                        {
                            if (editor.Enable && editor.Visible && editor.SupportedByFw)
                            {
                                // Add throws if two cells with this alias share a RowId.
                                rowId_x_Value.Add(editor.RowId, Convert.ToInt32(editor.Value));
                            }
                        }

                        for (int i = 0; i < editors.Length; i++)
                        {
                            vEditCell editor = editors[i];
                            bool hasConflict = false;

                            // Disabled, hidden or unsupported cells never conflict, so an earlier
                            // flag on them is cleared.
                            if (!editor.Enable || !editor.Visible || !editor.SupportedByFw)
                            {
                                hasConflict = false;
                            }
                            else
                            {
                                int value = Convert.ToInt32(editor.Value);
                                foreach (var kvpVal in rowId_x_Value)
                                {
                                    if (kvpVal.Key != editor.RowId)
                                    {
                                        if (value == kvpVal.Value)
                                        {
                                            hasConflict = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (editor.HasConflict != hasConflict)
                            {
                                editor.HasConflict = hasConflict;
                                ++changeCount;
                            }
                        }
                    }
                }
            }
            return changeCount;
        }

        #endregion

        #region Rows

        public override void ShowSelectedBlockRows()
        {
            this.ShowBlockRows(Block);
        }

        /// <summary>
        /// Keeps only visible rows; in diff view mode rows must also have a difference.
        /// </summary>
        protected override List<string> GetRowFilter(vBlock selectedBlock)
        {
            List<string> @ret = new List<string>();
            @ret.Add(Helper.Fill("({0} = true)", "RowVisible"));
            if (this.DiffViewMode)
            {
                @ret.Add(Helper.Fill("({0} = true)", "HasDiff"));
            }
            return @ret;
        }
        #endregion

        #region Slot methods

        /// <summary>
        /// Collects the cells of one slot: those in the same block with the same slot node, CM and
        /// schedule kind. A null cell gives an empty array.
        /// </summary>
        public vCASlotEditCell[] GetSlotCells(vCASlotEditCell cell)
        {
            List<vCASlotEditCell> ret = new List<vCASlotEditCell>();
            vCASlotEditCell cslotCell = cell;
            if (cell.NotNull())
            {
                var cells = this.GetBlockCells(cell.BlockId);
                if (cells.NotNull())
                {
                    foreach (var c in cells)
                    {
                        vCASlotEditCell slotCell = c as vCASlotEditCell;
                        if (slotCell.NotNull())
                        {
                            if (slotCell.SlotNode == cslotCell.SlotNode &&
                                slotCell.CMInfoId == cslotCell.CMInfoId &&
                                slotCell.ScheduleKind == cslotCell.ScheduleKind)
                            {
                                ret.Add(slotCell);
                            }
                        }
                    }
                }
            }
            return ret.ToArray();
        }

        vSlotEditCell GetSlotIdCell(vCASlotEditCell target)
        {
            // Single throws unless the slot has exactly one Commands cell.
            return GetSlotCells(target).Single(o => IsMember_Commands(((StructMember)o.Node).Alias));
        }

        /// <summary>
        /// Clears every member of the slot except Commands, which identifies the slot, and takes its
        /// item out of the schedule.
        /// </summary>
        public void EraseSlot(vCASlotEditCell cell)
        {
            // The item is read before the cells are cleared, because GetSlotItem finds it through
            // the Commands cell's value.
            var item = GetSlotItem(cell);
            if (item != null)
            {
                GetCellCMInfo(cell).Data.As<ICASettings>().CASchedules.Erase(item);
            }
            foreach (var member in GetSlotCells(cell))
            {
                // The Commands cell keeps its value while every other member of the slot is set to
                // an empty string.
                if (!IsMember_Commands(((StructMember)member.Node).Alias))
                {
                    this.SetUserValEx(member, string.Empty);
                }
            }
        }

        public ICATariffScheduleItem GetSlotItem(vCASlotEditCell cell)
        {
            // A Commands cell with a null value means no item, so null is returned.
            vSlotEditCell slotIdCell = GetSlotIdCell(cell);
            if (slotIdCell.NotNull() && !slotIdCell.ValueIsNull)
            {
                // The Commands value must be a boxed int, or this cast throws.
                int id = (int)slotIdCell.Value;
                vCMInfo cm = GetCellCMInfo(cell);
                return ((ICASettings)cm.Data).CASchedules.GetSlotItem(this.SlotItemType, id);
            }
            return null;
        }

        public int GetSlotCount(vCASlotEditCell cell)
        {
            vCMInfo cm = this.GetCellCMInfo(cell);
            // Counts slots in use from the CM's schedules, while GetMaxSlotCount asks the CM's
            // settings for the limit.
            return cm.Data.As<ICASettings>().CASchedules.GetSlotCount(SlotItemType);
        }

        public int GetMaxSlotCount(vCASlotEditCell cell)
        {
            vCMInfo cm = this.GetCellCMInfo(cell);
            return ((ICASettings)cm.Data).GetMaxSlotCount(SlotItemType);
        }

        /// <summary>
        /// Stores the item in the CM's schedules, then each cell of the target slot reloads its
        /// shown text from the schedules at the item's position and records it as the user's value.
        /// A null item does nothing.
        /// </summary>
        public void AcceptChangesFrom(ICATariffScheduleItem item, vCASlotEditCell target)
        {
            if (item.NotNull())
            {
                vCMInfo cm = this.GetCellCMInfo(target);

                var casettings = cm.Data.As<ICASettings>();
                var caschedules = casettings.CASchedules;
                caschedules.SetValue(item);

                foreach (vCASlotEditCell slotEditor in GetSlotCells(target))
                {
                    //Схлопнутое описание слота после редактирования в окне ввода ДРЗ+
                    var uiVal = caschedules.GetUIVal(slotEditor.ScheduleKind, item.ItemType, ((StructMember)slotEditor.Node).Alias, item.Position, this.Lang);
                    slotEditor.SetValue(uiVal);

                    this.SetUserValEx(slotEditor, slotEditor.Value);
                }
            }
        }

        /// <summary>
        /// After the base change, every slot cell of every CM reloads its text in the new language
        /// from the schedules at its slot node's Position, which must have a value.
        /// </summary>
        public override void SetLang(eLangs lang)
        {
            base.SetLang(lang);

            foreach (var cmInfo in this.CMs)
            {
                var cells = this.GetCMCells(cmInfo.Id);
                if (cells.NotNull())
                {
                    var casettings = cmInfo.Data.As<ICASettings>();
                    var caschedules = casettings.CASchedules;

                    foreach (var slotCell in cells.Cast<vCASlotEditCell>())
                    {
                        //Схлопнутое описание слота после изменения языка вывода
                        var uiVal = caschedules.GetUIVal(slotCell.ScheduleKind, this.SlotItemType, ((StructMember)slotCell.Node).Alias, ((StructMember)slotCell.SlotNode).Position.Value, lang);
                        slotCell.SetValue(uiVal);
                        this.SetUserValEx(slotCell, slotCell.Value);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Passive first, then Active: the order in which the row builder visits the kinds for each
        /// row.
        /// </summary>
        static eCATariffScheduleKind[] Kinds = new[] { eCATariffScheduleKind.Passive, eCATariffScheduleKind.Active };
    }
}
