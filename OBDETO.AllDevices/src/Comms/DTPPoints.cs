/*
 * Builds and maintains a settings grid for one point set: one row per member of the point-set
 * struct, and for each controller (CM) one column per member of the point struct. Create, AddCMs
 * and UpdateCMs all go through CreateAddModifyCMs. It fills or refreshes rows and cells in one
 * bulk load, then wires cell bindings, defaults, conflict flags and row differences. Each
 * controller's cell values are read from its profile tree by paths built from the point-set node.
 * AddCMs and UpdateCMs reuse the language stored by Create, so Create is expected to run first.
 * CalcConflicts and SetUserVal keep the unique-key values of a controller's points from repeating.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data.Nodes;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;
using OBDETO.Data;

namespace OBDETO.AllDevices.Comms
{
    /// <summary>
    /// A child grid under ParentDT with a single block. Row names and profile trees come from the
    /// parent, and point cells link to the parent's struct cells.
    /// </summary>
    sealed class DTPPoints : SubDT
    {
        #region Construction

        public DTPPoints(IDT parentDT, vBlock block, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(parentDT, block, meta, devMode, buildType, editMode)
        {
            // The block's member must be a StructTreeNode, otherwise the cast throws.
            PointsetNode = (StructTreeNode)block.Member;
            // The first struct-typed member of the point set gives the layout of every point row;
            // First throws if the point set has no struct-typed member.
            PointStruct = PointsetNode.StructType.Members.First(o => o.IsTypeOfStruct).StructType;

            // Shown only when at least one point-set member has units; the same rule applies to
            // designation on the next line.
            UnitsVisible = PointsetNode.StructType.Members.Exists(o => o.Units != null);
            DesignationVisible = PointsetNode.StructType.Members.Exists(o => o.Designation != null);

            // May be null, in which case CalcConflicts checks nothing; SetUserVal takes element 0
            // as the index key.
            UniqueKeyAliases = Metabase.GetPointStructUniqueMemberAliases(PointStruct.Alias);
        }

        #endregion Construction

        #region Properties

        public override vBlock[] VisibleBlocks
        {
            get
            {
                // The grid exposes its one block only while it is visible, else an empty array.
                if (Block != null && Block.Visible)
                    return new vBlock[] { Block };

                return new vBlock[0];
            }
        }

        StructTreeNode PointsetNode { get; set; }

        internal StructType PointStruct { get; private set; }

        public string[] UniqueKeyAliases { get; private set; }

        #endregion Properties

        #region DT Abstract Overrides

        /// <summary>
        /// Adds one column per point-struct member for this controller, in Position order, which is
        /// the order rows later fill.
        /// </summary>
        protected override void CreateRecloserColumns(vCMInfo cm)
        {
            foreach (StructMember o in PointStruct.Members.OrderBy(o => o.Position))
                AddRecloserColumn(o.Alias, cm.Id, o.GetValType());
        }

        public override StructTree GetProfileTree(int rcType)
        {
            return ParentDT.GetProfileTree(rcType);
        }

        public override List<vCell> GetBlockCells(vBlock block)
        {
            // Cells are returned only for this grid's own block; any other or null block gets
            // null.
            if (block == null || block.Id != Block.Id)
                return null;

            return Cells;
        }

        /// <summary>
        /// Create and Add first add columns because CreateOrModifyRows writes into per-controller
        /// columns. Update instead records each controller's new firmware version, which
        /// CreateOrModifyRows reads back through GetUIFwVer.
        /// </summary>
        void CreateAddModifyCMs(IEnumerable<vCMInfo> cms, eLangs lang, eCMModifyType mod)
        {
            if (mod.In(eCMModifyType.Create, eCMModifyType.Add))
                CreateOrModifyColumns(cms, mod);

            else if (mod == eCMModifyType.Update)
                foreach (vCMInfo o in cms)
                    SetUIFwVer(o.Id, o.FwVersion);

            // Row and cell work runs between BeginLoadData and EndLoadData, so the DataTable
            // suspends notifications, index upkeep and constraints during the bulk changes.
            Table.BeginLoadData();

            CreateOrModifyRows(lang, cms, mod);
            CalcCellBindings(cms, mod);
            SetDefaults(lang, cms);

            // Conflicts and row differences are computed only after every cell has its value,
            // binding and default.
            CalcConflicts();
            CalcRowDifferents();

            Table.EndLoadData();

            // Block visibility and counts are recalculated once the table load has ended.
            CalсBlocksVisibilityAndCounts(null);
        }

        public override void Create(eLangs lang)
        {
            // A second Create on the same grid throws with a localized message.
            if (DataCreated)
                throw new Exception(T.Data_already_created.Get(lang));

            // Stored so that later AddCMs and UpdateCMs calls build rows in the same language.
            this.Lang = lang;

            CreateAddModifyCMs(CMs, lang, eCMModifyType.Create);

            SetBlockFlags();

            DataCreated = true;
        }

        public override void AddCMs(IEnumerable<vCMInfo> cms)
        {
            CreateAddModifyCMs(cms, Lang, eCMModifyType.Add);
        }

        public override void UpdateCMs(IEnumerable<vCMInfo> cms)
        {
            CreateAddModifyCMs(cms, Lang, eCMModifyType.Update);
        }

        #endregion DT Abstract Overrides

        #region DT Coverridables Overrides

        public override String GetRowName(StructMember member, eLangs lang)
        {
            return ParentDT.GetRowName(member, lang);
        }

        /// <summary>
        /// Rows follow point-set member Position order. Hidden members are dropped outside DevMode,
        /// and members tied to another build type are dropped. For each controller the member's
        /// struct is found in its profile, and one cell per point-struct member present there is
        /// created or refreshed.
        /// </summary>
        protected override void CreateOrModifyRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            DataRow row; int rowId;
            RecloserNode rec;
            ICMSettings set;
            StructTree sys;
            Version fwVer;
            String stngsPath; StructTreeNode stngsNode;
            List<StructTreeNode> stngsNodes;
            StructTreeNode stngsSctruct;
            String pointPath; StructTreeNode pointNode;
            String columnName, userVal; object val, userValUId;

            foreach (StructMember member in PointsetNode.StructType.Members.OrderBy(o => o.Position))
            {
                if (member.Hidden && !DevMode)
                    continue;

                if (member.BuildTypeId.HasValue && member.BuildTypeId != BuildType)
                    continue;

                // Create makes a fresh row; Add and Update look up the row made earlier for this
                // block and member, so the member set must match the one Create used.
                row = mod == eCMModifyType.Create ? NewTableRow(Block, member, lang) : GetDataRow(Block.Id, member);
                rowId = (int)row["RowId"];

                foreach (vCMInfo cm in cms)
                {
                    rec = cm.Recloser;
                    set = cm.Data;
                    sys = GetProfileTree(rec.RCType);
                    fwVer = GetUIFwVer(cm.Id);

                    // The node is first sought under "<root>.Comms.<path without Comms.>.<alias>";
                    // if the profile lacks it, under the point set path with its table root named
                    // as the profile names it (Comms for CommsStngs).
                    stngsPath = Helper.Fill("{0}.Comms.{1}.{2}", sys.StructAlias, Helper.RemovePrefix(PointsetNode.Path, "Comms."), PointsetNode.Alias);
                    stngsNode = sys.GetNodeByFullPath(stngsPath);

                    if (stngsNode == null)
                    {
                        stngsPath = Helper.Fill("{0}.{1}.{2}", sys.StructAlias, ((DTBase)ParentDT).GetProfileMemberPath(sys, PointsetNode.Path), PointsetNode.Alias);
                        stngsNode = sys.GetNodeByFullPath(stngsPath);
                    }

                    // Ищем структуру регистра на объекте
                    stngsNodes = sys.GetChilds(stngsNode, true);
                    // Null when the controller profile has no struct for this member; that
                    // controller then gets no cells in this row.
                    stngsSctruct = stngsNodes.Where(o => o.Alias == member.Alias).FirstOrDefault();
                    // This controller then gets no cells in this row, while other controllers
                    // still can.
                    if (stngsSctruct == null)
                        continue;

                    // обходим все вложенные мемберы и ищем описанные для данной структуры
                    foreach (StructMember pMember in PointStruct.Members.OrderBy(o => o.Position))
                    {
                        // Path of one point field, e.g. struct path "R.Comms.P" with alias "Pt1"
                        // and member "Cmd" gives "R.Comms.P.Pt1.Cmd".
                        pointPath = Helper.Fill("{0}.{1}.{2}", stngsSctruct.Path, stngsSctruct.Alias, pMember.Alias);
                        pointNode = sys.GetNodeByFullPath(pointPath);

                        // A point member absent from this controller's profile gets no cell.
                        if (pointNode == null)
                            continue;

                        // Fields for which NeedSkip returns true for this controller's settings,
                        // node and firmware version also get no cell.
                        if (NeedSkip(set, pointNode, fwVer))
                            continue;

                        // Column name from the point member alias and controller id, the same pair
                        // CreateRecloserColumns passes to AddRecloserColumn.
                        columnName = DTBase.GetColumnName(pMember.Alias, cm.Id);
                        // Writes the value into the row and returns the user value, value and its
                        // uid for building or refreshing the cell.
                        SetDataRowCellValue(set, pointNode, row, columnName, fwVer, out userVal, out val, out userValUId);

                        // Create and Add build new edit cells; Update only reinitialises the cell
                        // already in that column and row, so it relies on cells from an earlier
                        // Create or Add.
                        if (mod.In(eCMModifyType.Create, eCMModifyType.Add))
                        {
                            Boolean notEditable = IsCMCellsNotEditable(cm);

                            vPPointEditCell cell = new vPPointEditCell(rowId, cm.Id, Block.Id, rec.RCType, fwVer, pointNode, stngsSctruct, columnName, val, userValUId, userVal, notEditable);
                            AddEditCell(cell);
                        }
                        else if (mod == eCMModifyType.Update)
                        {
                            var cell = GetCell(columnName, row);
                            cell.Reinitialize(userValUId, val, false, IsCMCellsNotEditable(cm));
                        }
                    }
                }

                // The new row joins the table only after every controller's cells for it are
                // filled.
                if (mod == eCMModifyType.Create)
                    Table.Rows.Add(row);
            }
        }

        /// <summary>
        /// For each controller, links its point cells to the cells they depend on and to their
        /// parent struct cell in ParentDT, then computes bindings. Linking happens only outside
        /// Update; bindings are recomputed in every mode.
        /// </summary>
        protected override void CalcCellBindings(IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            foreach (vCMInfo cmInfo in cms)
            {
                StructTree sys = GetProfileTree(cmInfo.Recloser.RCType);
                List<vCell> cmCells = GetCMCells(cmInfo.Id);

                if (cmCells != null)
                {
                    List<vCell> structCells = ParentDT.GetCMCells(cmInfo.Id);
                    // Lookup of the parent grid's cells for this controller by node id;
                    // ToDictionary throws if two share a node id.
                    Dictionary<int, vCell> dsn_x_structCell = structCells.ToDictionary(o => o.Node.NodeId);

                    Dictionary<int, vCell> nodeId_x_vCell = cmCells.ToDictionary(o => o.Node.NodeId);

                    foreach (vCell cell in cmCells)
                    {
                        // выбираем ноды из которых "СПИСЫВАЕМ" зависимости только в режиме редактирования
                        // и при подключении авто опроса которые будут добавлять строки на лету. В режиме Create список пустой
                        if (mod != eCMModifyType.Update)
                        {
                            // ищем зависимости: по описанию мембера находим StructTreeNode
                            // и длы этого нода в sys выбираем ноды от которых он зависит,
                            // ищем эти ноды по айдишнику среди всердоступных ячеек и добавляем в список зависимых
                            StructTreeNode[] cellDependsOn = sys.GetNodeDependencies(cell.Node);
                            // Every dependency must be one of this controller's cells in this
                            // grid; a missing one throws with a localized message naming the node.
                            if (cellDependsOn.Length > 0)
                            {
                                foreach (StructTreeNode depNode in cellDependsOn)
                                {
                                    vCell depCell = null;
                                    if (!nodeId_x_vCell.TryGetValue(depNode.NodeId, out depCell))
                                        throw new Exception(Helper.Fill(T.dependent_cell_for_node___0___was_not_found.Get(Lang), depNode));

                                    cell.AddDependent(depCell);
                                }
                            }

                            // Привязка к родительской структуре
                            StructTreeNode sysStngsStruct = sys.GetNodeByFullPath(cell.Node.Path);

                            // Если это структура - ищем ее в родительских 
                            if (sysStngsStruct != null)
                            {
                                vCell parent = null;
                                // The parent link is set only when the node has a parent id and
                                // the parent grid holds a cell for it.
                                if (sysStngsStruct.ParentNodeId != null)
                                {
                                    if (dsn_x_structCell.TryGetValue(sysStngsStruct.ParentNodeId.Value, out parent))
                                        cell.Parent = parent;
                                }
                            }
                        }

                        // Runs for every cell, including in Update where dependencies and parents
                        // are not relinked.
                        cell.CalcBindings(sys, cmInfo.Data, cmInfo.FuncConf);

                        // Пункт в ПП не может содержать функцию и хардкод
                        if (cell is vEditCell)
                        {
                            vEditCell dtCell = cell as vEditCell;
                            // Either kind of reference makes the whole build throw.
                            if (dtCell.HasFunctions)
                                throw new Exception("PPoint cannot contains function references");

                            if (dtCell.HasHardcode)
                                throw new Exception("PPoint cannot contains hardcode references");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per controller and per unique-key alias, a cell conflicts when another row's cell has
        /// the same integer value. Only enabled, visible, firmware-supported cells take part. The
        /// return value counts cells whose flag changed, not cells in conflict.
        /// </summary>
        public override int CalcConflicts()
        {
            int conflicts = 0;

            if (UniqueKeyAliases != null)
            {
                foreach (KeyValuePair<int, List<vCell>> kvp in CMInfoId_x_Cells)
                {
                    foreach (string ukAlias in UniqueKeyAliases)
                    {
                        List<vCell> cmCellsOfStruct = kvp.Value;
                        // Every cell with a unique-key alias must be a vEditCell, otherwise the
                        // cast throws.
                        List<vEditCell> cells = cmCellsOfStruct.Where(o => o.Node.Alias == ukAlias).Select(o => (vEditCell)o).ToList();

                        // храним в словаре состояние пар RowId-Value для только OBDETO.Visible && Enable && SupportedByFw ячеек
                        // чтобы при проверке нового конфликта сравнивать его старое состояние без учета обновляемой ячейки
                        Dictionary<int, int> cells_RowId_x_Value = new Dictionary<int, int>();
                        foreach (vEditCell cell in cells)
                        {
                            if (cell.Enable && cell.Visible && cell.SupportedByFw)
                                cells_RowId_x_Value.Add(cell.RowId, System.Convert.ToInt32(cell.Value));
                        }

                        // Example: rows 1, 2 and 3 holding 5, 5 and 7 flag rows 1 and 2 and leave
                        // row 3 clear.
                        for (int i = 0; i < cells.Count; i++)
                        {
                            vEditCell cell = cells[i];

                            Boolean hasConflict = false;
                            // Disabled, hidden or unsupported cells are never in conflict, so any
                            // earlier flag on them is cleared.
                            if (!cell.Enable || !cell.Visible || !cell.SupportedByFw)
                                hasConflict = false;
                            else
                            {
                                int cellValue = System.Convert.ToInt32(cell.Value);
                                foreach (KeyValuePair<int, int> rowKeyVal in cells_RowId_x_Value)
                                {
                                    if (rowKeyVal.Key != cell.RowId && cellValue == rowKeyVal.Value)
                                    {
                                        hasConflict = true;
                                        break;
                                    }
                                }

                                // 0, 1, 2 - это предопределенные значения для любого стенда и контроллера, поэтому проверка на конфликты в данных для Cmd не нужна
                                if (ukAlias == "Cmd")
                                {
                                    // For Cmd, only the duplicates 0, 1 and 2 are exempt; any
                                    // other repeated value still conflicts.
                                    if (hasConflict && cellValue.In(0, 1, 2))
                                        hasConflict = false;
                                }
                            }

                            // The counter grows only when the flag actually changes.
                            if (cell.HasConflict != hasConflict)
                            {
                                cell.HasConflict = hasConflict;
                                conflicts++;
                            }
                        }
                    }
                }
            }

            return conflicts;
        }

        public override void ShowSelectedBlockRows()
        {
            ShowBlockRows(Block);
        }

        /// <summary>
        /// Visible rows only, and in diff view mode only rows with differences too.
        /// </summary>
        protected override List<string> GetRowFilter(vBlock selectedBlock)
        {
            List<string> filter = new List<string>();
            filter.Add(Helper.Fill("({0} = true)", DTCols.ROW_VISIBLE));

            if (DiffViewMode)
                filter.Add(Helper.Fill("({0} = true)", DTCols.HAS_DIFF));

            return filter;
        }

        /// <summary>
        /// Paste pairs cells across rows by node alias.
        /// </summary>
        protected override vEditCell GetPasteSourceCell(vEditCell[] srcRowCells, vEditCell dstCell, vContextMenuInfo src)
        {
            return srcRowCells.FirstOrDefault(o => o.Node.Alias == dstCell.Node.Alias);
        }

        /// <summary>
        /// After the base setter, a Boolean written to a Mode cell by direct edit or Enable All /
        /// Disable All moves the same row's index cell. Here the index cell is the one carrying the
        /// first unique-key alias. The base result is returned unchanged.
        /// </summary>
        public override bool SetUserVal(vEditCell cell, Object val, Nullable<eCellMenuItem> menuCommand)
        {
            Boolean res = base.SetUserVal(cell, val, menuCommand);
            if (!menuCommand.HasValue || menuCommand.In(eCellMenuItem.EnableAll, eCellMenuItem.DisableAll))
            {
                if (cell.Node.Alias.In("Mode", "Mode", "Mode", "Mode") && val is Boolean)
                {
                    List<vCell> allPointsetCells = CMInfoId_x_Cells[cell.CMInfoId];
                    string indexCellAlias = UniqueKeyAliases[0];
                    // Needs UniqueKeyAliases with at least one entry and an index cell in this
                    // row, otherwise indexing or First throws.
                    vPPointEditCell indexCell = (vPPointEditCell)allPointsetCells.First(o => o.Node.Alias == indexCellAlias && o.RowId == cell.RowId);

                    bool newVal_indexCellVisibilityNeedChange = (bool)val;
                    NumericEdit conf = indexCell.EditorConfig.NumericEditor;
                    int defaultValue = Convert.ToInt32(conf.DefaultVal);
                    int maxIndex = Convert.ToInt32(conf.MaxVal);
                    int minIndex = Convert.ToInt32(conf.MinVal);
                    // A null index counts as the editor minimum.
                    int indexCell_currentValueIndex = !indexCell.ValueIsNull ? Convert.ToInt32(indexCell.Value) : minIndex;
                    // Indexes held by this controller's other enabled, self-visible, supported,
                    // non-null index cells, sorted ascending.
                    int[] otherVisiblePointIndexes = allPointsetCells
                        .Where(o => o.Node.Alias == indexCellAlias && o is vPPointEditCell && o.SupportedByFw && o.SelfVisible && o.Enable && o != indexCell)
                        .Select(o => (vPPointEditCell)o)
                        .Where(o => o.ValueIsNull == false)
                        .Select(o => Convert.ToInt32(o.Value))
                        .OrderBy(o => o)
                        .ToArray();

                    // Enabling a point whose index is taken picks the lowest free index from the
                    // minimum below the highest used, else highest used + 1. With min 1 and max
                    // 10, used [1,2,4] gives 3 and used [1,2,3] gives 4. Disabling resets a
                    // non-default index to the default.
                    if (newVal_indexCellVisibilityNeedChange && otherVisiblePointIndexes.Contains(indexCell_currentValueIndex))
                    {
                        int maxUsedPointIndex = otherVisiblePointIndexes.Max();
                        int nextFreeIndex = maxUsedPointIndex + 1;
                        for (int i = minIndex; i < maxUsedPointIndex && i < maxIndex; i++)
                        {
                            if (!otherVisiblePointIndexes.Contains(i))
                            {
                                nextFreeIndex = i;
                                break;
                            }
                        }
                        SetUserValEx(indexCell, nextFreeIndex, menuCommand);
                    }
                    else if (!newVal_indexCellVisibilityNeedChange && indexCell_currentValueIndex != defaultValue)
                        SetUserValEx(indexCell, defaultValue, menuCommand);
                }
            }

            return res;
        }

        #endregion DT Overrides
    }
}
