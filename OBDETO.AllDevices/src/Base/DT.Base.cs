/*
 * Builds and keeps a DataTable grid of device settings. Each non-struct member of each block,
 * taken from a root struct tree, becomes a row, and each loaded settings source (vCMInfo) gets its
 * own value column(s); an extra system row holds every source's display firmware version. Create
 * runs the build in a fixed order: blocks, columns, rows and cells, bindings, defaults, hardcoded
 * and function values, row differences, sub-tables, then block counts. AddCMs, UpdateCMs and
 * RemoveCMs repeat parts of that for a subset of sources. Every value edit funnels through SetVal,
 * which writes the settings object and cascades to dependent cells. Export, diff view, row
 * filtering and bulk menu actions read the same cell indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;
using OBDETO.Localization;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using OBDETO.Data.TCC;
using OBDETO.Data.Nodes;
using StructTree = OBDETO.Data.StructTree;

namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Abstract base. Subclasses supply the device series, the root struct and the data kind, and
    /// may override virtual steps such as CreateRecloserColumns, CreateSubDT, IsSysColumn,
    /// ExportRootLevel and RemapImportDataIfNeeded to add columns, sub-tables or import handling.
    /// </summary>
    internal abstract class DTBase : IDT, IDisposable
    {
        #region abstract props
        /// <summary>
        /// Picks the preloaded profile trees, the firmware version list in GetUIFwVersions and the
        /// firmware text produced by FwVerToString.
        /// </summary>
        public abstract eDevSeries DevSeries { get; }
        /// <summary>
        /// Struct type whose preloaded tree becomes RootStructTree in CreateBlocks; every block and
        /// row is built from that tree.
        /// </summary>
        public abstract eSysStructs RootStructType { get; }
        /// <summary>
        /// Data kind of this grid. It is written into exports as their only DataType, is required
        /// in ImportNodes, and the CMSettingsSample value changes editability, default filling and
        /// cell reinitialisation.
        /// </summary>
        public abstract eWellknownObjects Wko { get; }
        #endregion

        #region props
        /// <summary>
        /// Block id of the single system info row. Default filling, row visibility and row
        /// differences skip rows with this id, and the row filter always admits it, so the firmware
        /// row stays in view for every selected block.
        /// </summary>
        public const int SYSINFO_BLOCK_ID = -2;
        /// <summary>
        /// Stored in the Alias column of the firmware row; SetLang matches on it to re-translate
        /// that row's name.
        /// </summary>
        public const string SYS_MEMBER_ALIAS_FwVer = "FwVer";

        /// <summary>
        /// Only stores the arguments and allocates empty containers. No columns, rows or blocks
        /// exist until Create runs. VisibleCMInfoIds, SysInfoBlock, RootStructTree, UDNames and the
        /// sub-table list are not set here.
        /// </summary>
        public DTBase(List<vCMInfo> cms, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
        {
            Meta = meta;
            CMs = cms;
            EditMode = editMode;
            DevMode = devMode;
            BuildType = buildType;

            Table = new DataTable();
            Blocks = new List<vBlock>();
            Cells = new List<vCell>();
            RowId_x_ColNameHash_x_Cells = new Dictionary<int, Dictionary<int, vEditCell>>();
            CMInfoId_x_Cells = new Dictionary<int, List<vCell>>();
            BlockId_x_Cells = new Dictionary<int, List<vCell>>();
            CMInfoId_x_Columns = new Dictionary<int, List<string>>();
            CMInfoId_x_UIFwVer = new Dictionary<int, Version>();
            ColPrefix_x_CMColumns = new Dictionary<string, List<CMColumn>>();
            ColSpans = new List<vColSpan>();
            DiffRowBlockIds = new int[0];
        }

        /// <summary>
        /// Read for the firmware version list, struct documentation lookup and the metabase version
        /// stamped into exports.
        /// </summary>
        public Metabase Meta
        {
            get;
            protected set;
        }
        public bool DevMode
        {
            get;
            private set;
        }
        public eBuildTypes BuildType
        {
            get;
            private set;
        }
        /// <summary>
        /// Changed only by SetDiffViewMode. While true, GetRowFilter adds a condition that shows
        /// only rows flagged HasDiff plus the system row.
        /// </summary>
        public bool DiffViewMode
        {
            get;
            private set;
        }
        /// <summary>
        /// Set by Create and SetLang; later calls such as AddCMs and UpdateCMs reuse it for row
        /// names and messages.
        /// </summary>
        public eLangs Lang
        {
            get;
            protected set;
        }
        public eStngsEditMode EditMode
        {
            get;
            private set;
        }

        /// <summary>
        /// Order matters. IsMergeMode needs exactly two entries, ImportSrc is index 0, ImportDst is
        /// index 1, and ImportNodes always targets index 0.
        /// </summary>
        public List<vCMInfo> CMs
        {
            get;
            private set;
        }

        /// <summary>
        /// Columns are RowId (the primary key), the system columns from CreateSysColumns, and one
        /// or more columns per source named prefix.id.
        /// </summary>
        public DataTable Table
        {
            get;
            private set;
        }
        public List<vBlock> Blocks
        {
            get;
            private set;
        }
        /// <summary>
        /// Created in CreateOrModifySysBlockRows and kept outside Blocks, so block loops never
        /// visit it; SetLang renames it separately.
        /// </summary>
        public vBlock SysInfoBlock
        {
            get;
            private set;
        }
        /// <summary>
        /// Blocks that are Visible and not Hidden. Returns an empty array once Dispose has set
        /// Blocks to null.
        /// </summary>
        public virtual vBlock[] VisibleBlocks
        {
            get
            {
                return Blocks?.Where(o => o.Visible && !o.Hidden).ToArray() ?? new vBlock[0];
            }
        }
        /// <summary>
        /// Assigned by SetSelectedBlock only after the row filter for the block has been applied;
        /// ShowSelectedBlockRows reuses it to re-filter.
        /// </summary>
        public vBlock SelectedBlock
        {
            get;
            private set;
        }

        /// <summary>
        /// Ids of blocks that contain at least one row with differing values. SetDiffViewMode
        /// collects them from this table and every sub-table, and GetBlockDiffs only reports blocks
        /// listed here.
        /// </summary>
        public int[] DiffRowBlockIds
        {
            get;
            private set;
        }

        /// <summary>
        /// Horizontal spans over the firmware row, one per source that owns more than one column.
        /// RemoveCMs drops every span that touches a removed column.
        /// </summary>
        public List<vColSpan> ColSpans
        {
            get;
            private set;
        }

        /// <summary>
        /// Set only through SetVisibleCMs. When empty, every source counts as visible; otherwise
        /// row visibility, visible cells, column visibility and row differences consider only the
        /// listed sources.
        /// </summary>
        public int[] VisibleCMInfoIds
        {
            get;
            private set;
        }

        /// <summary>
        /// Only ever switched on, by CalcUnitsAndCodeColumnsVisibility, as soon as one row has
        /// units; nothing in this class switches it back off.
        /// </summary>
        public bool UnitsVisible
        {
            get;
            protected set;
        }
        public bool DesignationVisible
        {
            get;
            protected set;
        }
        #endregion

        #region events
        public event EventHandler OnChangesCountChanged;
        /// <summary>
        /// Sends a null sender, while RaiseTotalCountsChanged below sends this instance.
        /// </summary>
        public void RaiseChangesCountChanged()
        {
            if (OnChangesCountChanged != null)
            {
                OnChangesCountChanged(null, EventArgs.Empty);
            }
        }
        public event EventHandler OnTotalCountsChanged;
        public void RaiseTotalCountsChanged()
        {
            if (OnTotalCountsChanged != null)
            {
                OnTotalCountsChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region data
        /// <summary>
        /// Merge mode means import merging with exactly two sources: the import source at index 0
        /// and the destination at index 1.
        /// </summary>
        public bool IsMergeMode
        {
            get
            {
                return EditMode == eStngsEditMode.MergeWithImport && CMs != null && CMs.Count == 2;
            }
        }

        /// <summary>
        /// Maps a column prefix such as Value to the column that every source has under that
        /// prefix. RowHasDifferentValues and GetRowDiffCells compare the cells that share a prefix
        /// across sources.
        /// </summary>
        protected Dictionary<string, List<CMColumn>> ColPrefix_x_CMColumns
        {
            get;
            private set;
        }

        /// <summary>
        /// Row id to (column name hash code to edit cell). Only edit cells are indexed here, by
        /// AddEditCell. GetCell and SetDefaults look cells up by the hash of the column name, never
        /// by the name itself.
        /// </summary>
        protected readonly Dictionary<int, Dictionary<int, vEditCell>> RowId_x_ColNameHash_x_Cells;
        /// <summary>
        /// Every cell of this table, including the struct placeholder cells with RowId -1 that
        /// never get a table row.
        /// </summary>
        protected List<vCell> Cells
        {
            get;
            private set;
        }
        protected Dictionary<int, List<vCell>> CMInfoId_x_Cells
        {
            get;
            private set;
        }
        protected Dictionary<int, List<vCell>> BlockId_x_Cells
        {
            get;
            private set;
        }
        /// <summary>
        /// Keyed from zero: GetRowName looks up signal number n under key n - 1.
        /// </summary>
        protected Dictionary<int, string> UDNames
        {
            get;
            set;
        }
        /// <summary>
        /// Display firmware version per source. It is first filled from the source's own FwVersion
        /// in CreateOrModifyColumns and changed later only through SetUIFwVer.
        /// </summary>
        private Dictionary<int, Version> CMInfoId_x_UIFwVer
        {
            get;
            set;
        }
        /// <summary>
        /// Direct casts: a missing column or a DBNull value throws. The same holds for
        /// GetRowBlockId and RowHasDiff below.
        /// </summary>
        public int GetRowId(DataRow row)
        {
            int result = (int)row["RowId"];
            return result;
        }
        public int GetRowBlockId(DataRow row)
        {
            int result = (int)row["BlockId"];
            return result;
        }
        public bool RowHasDiff(DataRow row)
        {
            bool res = (bool)row["HasDiff"];
            return res;
        }
        /// <summary>
        /// Uses the dictionary indexer, so it throws KeyNotFoundException for a source with no
        /// version yet, such as one removed by RemoveCMs.
        /// </summary>
        public Version GetUIFwVer(int cmInfoId)
        {
            Version v = CMInfoId_x_UIFwVer[cmInfoId];
            return v;
        }
        public string FwVerToString(Version ver)
        {
            var result = RecloserHelper.FwVerToString(DevSeries, ver, DevMode);
            return result;
        }
        /// <summary>
        /// Pushes the new version into every cell of the source. It recomputes bindings only for
        /// firmware-dependent nodes, recomputes function values (or, failing that, hardcoded
        /// values) for edit cells, and revalidates selector cells. The same change is then
        /// forwarded to each sub-table.
        /// </summary>
        protected virtual void OnUIFwVerChanged(int cmInfoId, Version oldVal, Version newVal)
        {
            var cells = GetCMCells(cmInfoId);
            if (cells != null)
            {
                var cmInfo = GetCMInfo(cmInfoId);
                var tree = GetProfileTree(cmInfo.Recloser.RCType);
                foreach (var cell in cells)
                {
                    cell.SetFwVer(newVal);
                    if (cell.Node != null && cell.Node.IsFwDependent)
                    {
                        cell.CalcBindings(tree, cmInfo.Data, cmInfo.FuncConf);
                    }
                    if (cell is vEditCell)
                    {
                        var ecell = (vEditCell)cell;
                        if (ecell.HasFunctions)
                        {
                            ecell.CalcFuncVals(tree, cmInfo.Data);
                        }
                        else if (ecell.HasHardcode)
                        {
                            ecell.CalcHardcode(tree, cmInfo.Data);
                        }
                        if (ecell.Node != null && ecell.Node.EditorTypeId == eEditorTypes.Selector)
                        {
                            ecell.ReValidate();
                        }
                    }
                }
            }

            // The sub-table list stays null until CreateSubDTs finds a block that needs one, hence
            // the emptiness check before every use.
            if (_subDTs.IsNotEmpty())
            {
                _subDTs.ForEach(o => o.OnUIFwVerChanged(cmInfoId, oldVal, newVal));
            }
        }
        /// <summary>
        /// The first call for a source only records the version and notifies nobody. A later call
        /// with a different version refreshes the source's cells and recounts all blocks. Version
        /// overloads != by value, so passing an equal version does nothing.
        /// </summary>
        public void SetUIFwVer(int cmInfoId, Version ver)
        {
            if (!CMInfoId_x_UIFwVer.ContainsKey(cmInfoId))
            {
                CMInfoId_x_UIFwVer.Add(cmInfoId, ver);
            }
            else if (CMInfoId_x_UIFwVer[cmInfoId] != ver)
            {
                var oldVer = CMInfoId_x_UIFwVer[cmInfoId];
                CMInfoId_x_UIFwVer[cmInfoId] = ver;
                OnUIFwVerChanged(cmInfoId, oldVer, ver);
                CalсBlocksVisibilityAndCounts();
            }
        }
        /// <summary>
        /// Set in CreateBlocks. Row building and GetProfileMemberPath read it, so they must run
        /// after CreateBlocks.
        /// </summary>
        protected StructTree RootStructTree
        {
            get;
            set;
        }
        protected IEnumerable<SubDT> SubDTs
        {
            get { return _subDTs; }
        }

        /// <summary>
        /// Returns null rather than an empty array when there are no sub-tables.
        /// </summary>
        public IDT[] SubDTs2
        {
            get
            {
                if (_subDTs.IsNotEmpty())
                {
                    return _subDTs.Select(o => (IDT)o).ToArray();
                }
                else
                {
                    return null;
                }
            }
        }

        private List<SubDT> _subDTs;
        private Dictionary<int, List<string>> CMInfoId_x_Columns
        {
            get;
            set;
        }
        /// <summary>
        /// Set as the last step of Create and used to reject a second Create.
        /// ResetDependentCellValueIfNeeded does nothing until it is set, so dependency resets are
        /// skipped during the initial build.
        /// </summary>
        public bool DataCreated
        {
            get;
            protected set;
        }


        /// <summary>
        /// Settings tree for one recloser type. Its root struct can differ from RootStructTree,
        /// which is why paths are remapped through GetProfileMemberPath.
        /// </summary>
        public virtual StructTree GetProfileTree(int rcType)
        {
            var result = StructTreeCache.GetPreloadedStngsTree(rcType, DevSeries);
            return result;
        }
        /// <summary>
        /// The path of the block tree with its root struct named as the profile root's member of
        /// that struct. Unchanged when the profile names the member after the struct or has none.
        /// </summary>
        internal string GetProfileMemberPath(StructTree tree, string path)
        {
            var rootAlias = RootStructTree.StructAlias;
            if (path == null || !(path == rootAlias || path.StartsWith(rootAlias + "."))
                || tree.Nodes.Any(o => o.Path == tree.StructAlias && o.Alias == rootAlias))
            {
                return path;
            }
            var member = tree.Nodes.FirstOrDefault(o => o.Path == tree.StructAlias && o.IsTypeOfStruct && o.StructType.Alias == rootAlias);
            // Example: root alias R, and the profile root has member S of struct type R. R.X has R
            // (length 1) cut off, leaving .X, and becomes S.X. A path starting R2 is left alone,
            // because only R itself or R. counts as a match.
            return member == null ? path : member.Alias + path.Substring(rootAlias.Length);
        }
        /// <summary>
        /// The base returns null, meaning no warnings; subclasses may return messages for the
        /// selected blocks.
        /// </summary>
        public virtual string[] GetUploadSettingsWarnings(string[] selectedBlockAliases)
        {
            return null;
        }
        /// <summary>
        /// Linear scan over all rows comparing RowId; returns null when no row matches.
        /// </summary>
        private DataRow GetDataRow(int rowId)
        {
            foreach (DataRow dr in Table.Rows)
            {
                if ((int)dr["RowId"] == rowId)
                {
                    return dr;
                }
            }
            return null;
        }
        protected DataRow GetDataRow(vCell cell)
        {
            if (cell != null)
            {
                return GetDataRow(cell.RowId);
            }
            return null;
        }
        /// <summary>
        /// Null is stored as DBNull, so readers such as GetDisplayValue only meet DBNull for empty
        /// values.
        /// </summary>
        protected void SetDataRowValue(vEditCell cell, DataRow row, object value)
        {
            object dynVal = value ?? DBNull.Value;
            row[cell.ColumnName] = dynVal;
        }
        /// <summary>
        /// Throws a localised exception naming the cell when its RowId has no row.
        /// </summary>
        public void SetDataRowValue(vEditCell cell, object value)
        {
            var row = GetDataRow(cell);

            if (row != null)
            {
                SetDataRowValue(cell, row, value);
            }
            else
            {
                throw new Exception(T.DataRow_for_cell__0__was_not_found.Get(Lang).Fill(cell));
            }
        }
        /// <summary>
        /// Reads the source's value for the node at the given firmware version. When the value and
        /// its UI form exist, the UI value goes into the row and out as both value and initial
        /// value, together with its format. If the value is an ICMValChange, the initial value is
        /// taken from CMUIValue instead, so the two can differ. With no settings or no value, the
        /// row is untouched and all outputs stay null.
        /// </summary>
        protected void SetDataRowCellValue(ICMSettings settings, StructTreeNode n, DataRow row, string columnName, Version fwVer, out string formatString, out object initialValue, out object value)
        {
            formatString = null;
            initialValue = null;
            value = null;
            var cmVal = settings == null ? null : settings.GetVal(n, fwVer);
            if (cmVal != null)
            {
                var valInfo = cmVal.GetUIValFormat(n, fwVer);
                if (valInfo != null)
                {
                    row[columnName] = valInfo.Value;
                    value = valInfo.Value;
                    formatString = valInfo.Format;
                    initialValue = valInfo.Value;
                }

                var cmValChanged = cmVal as ICMValChange;
                if (cmValChanged != null)
                {
                    initialValue = cmValChanged.CMUIValue;
                }
            }
        }
        /// <summary>
        /// Goes through SetVal, so the settings object and dependent cells are updated before the
        /// row gets the resulting value. Returns false only when the row is missing.
        /// </summary>
        protected bool SetDataRowCellValue(vEditCell cell, ICMSettings settings, CMFuncConf funcConf, DataRow row, object value, bool userInput)
        {
            if (row != null)
            {
                var fv = SetVal(cell, value, userInput, settings, funcConf, null);
                SetDataRowValue(cell, row, fv);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses the cell's own source settings and function configuration and the row found by the
        /// cell's RowId.
        /// </summary>
        protected bool SetDataRowCellValue(vEditCell cell, object value, bool userInput)
        {
            var cmInfo = GetCMInfo(cell.CMInfoId);
            var result = SetDataRowCellValue(cell, cmInfo.Data, cmInfo.FuncConf, GetDataRow(cell), value, userInput);
            return result;
        }
        public bool IsSysInfoBlockRow(DataRow row)
        {
            if (row == null)
            {
                return false;
            }
            var blockId = (int)row["BlockId"];
            bool blockIsSys = (blockId == SYSINFO_BLOCK_ID);
            return blockIsSys;
        }
        /// <summary>
        /// Returns the first source whose registered columns include the name, or null for system
        /// columns and unknown names.
        /// </summary>
        public vCMInfo GetCMInfoByColumnName(string columnName)
        {
            foreach (var cm in CMs)
            {
                var cols = GetCMColumns(cm.Id);
                if (cols != null && cols.Contains(columnName))
                {
                    return cm;
                }
            }
            return null;
        }
        /// <summary>
        /// These columns count as structural. GetDisplayValue returns their raw contents instead of
        /// looking for a cell.
        /// </summary>
        public virtual bool IsSysColumn(string columnName)
        {
            if (columnName != null)
            {
                return columnName.In(new string[] { "Name", "Units", "Designation", "RowId", "RowVisible", "Member", "BlockId", "HasDiff" });
            }
            return false;
        }
        public virtual bool IsCustomColumn(string columnName)
        {
            return false;
        }

        /// <summary>
        /// Only export data (CMExport) can cause a skip. A node is kept when the export contains
        /// it, or when it is a plain member that the firmware version does not support. Struct
        /// nodes and supported members that the export lacks are skipped. Any other settings kind
        /// skips nothing.
        /// </summary>
        protected bool NeedSkip(ICMSettings settings, StructTreeNode node, Version fwVer)
        {
            if (settings is CMExport)
            {
                bool e = ((CMExport)settings).NodeExists(node, false, true);
                if (e)
                {
                    return false;
                }
                else if (!node.IsTypeOfStruct && !node.IsSupported(fwVer))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// A block restricted to another build type is always skipped. In merge mode, a block is
        /// also skipped when the import source's data has nothing for it.
        /// </summary>
        protected bool NeedSkipBlock(vBlock block)
        {
            if (block.BuildType != null && block.BuildType != BuildType)
            {
                return true;
            }

            if (IsMergeMode)
            {
                if (!ImportDataExists(ImportSrc.ExportData, block))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Fills the row's value column first, then builds the edit cell from the same value,
        /// initial value and format. Whether the cell is locked comes from IsCMCellsNotEditable for
        /// the whole source.
        /// </summary>
        protected virtual vEditCell CreateEditCell(StructTreeNode n, DataRow row, string columnName, int blockId, ICMSettings settings, vCMInfo cm, Version fwVer, StructTree tree)
        {
            string formatString;
            object initialValue;
            object value;
            this.SetDataRowCellValue(settings, n, row, columnName, fwVer, out formatString, out initialValue, out value);

            bool cellNotEditable = IsCMCellsNotEditable(cm);

            var rowId = (int)row["RowId"];
            var result = new vEditCell(rowId, cm.Id, blockId, cm.Recloser.RCType, fwVer, n,
                columnName, initialValue, value, formatString, cellNotEditable);

            return result;
        }
        /// <summary>
        /// Requires an edit cell already registered for this row and column; it rereads the value
        /// into the row and reinitialises that existing cell instead of creating one.
        /// </summary>
        protected virtual void UpdateEditCell(StructTreeNode n, DataRow row, string columnName, int blockId, ICMSettings settings, vCMInfo cm, Version fwVer, StructTree tree)
        {
            string formatString;
            object initialValue;
            object value;
            this.SetDataRowCellValue(settings, n, row, columnName, fwVer, out formatString, out initialValue, out value);

            vEditCell cell = this.GetCell(columnName, row);
            cell.Reinitialize(value, initialValue, Wko == eWellknownObjects.CMSettingsSample, IsCMCellsNotEditable(cm));
        }

        /// <summary>
        /// Compares Member by reference, so only the same StructMember instance that built the row
        /// will find it; CreateOrModifyRow passes nodes from the same RootStructTree used at
        /// creation.
        /// </summary>
        protected DataRow GetDataRow(int blockId, StructMember member)
        {
            foreach (DataRow dr in Table.Rows)
            {
                if ((int)dr["BlockId"] == blockId && dr["Member"] == (object)member)
                {
                    return dr;
                }
            }
            return null;
        }
        /// <summary>
        /// Stops scanning as soon as both flags are on. Units and Designation columns that are
        /// empty on every row leave their flags as they were.
        /// </summary>
        protected virtual void CalcUnitsAndCodeColumnsVisibility()
        {
            foreach (DataRow r in Table.Rows)
            {
                if (!UnitsVisible && r["Units"] != DBNull.Value)
                {
                    UnitsVisible = true;
                }
                if (!DesignationVisible && r["Designation"] != DBNull.Value)
                {
                    DesignationVisible = true;
                }
                if (UnitsVisible && DesignationVisible)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// A row node yields at most one table row. Struct nodes get no row, only placeholder
        /// cells. For each source, the node is re-resolved in that source's profile tree, and
        /// sources whose data lacks it (per NeedSkip) get no cell. Create builds a new row, while
        /// Add and Update reuse the existing one found by block and member. In Create mode the row
        /// is attached only after every source's cell has been built.
        /// </summary>
        protected virtual void CreateOrModifyRow(vBlock block, StructTreeNode rowNode, eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            DataRow newrow = null;
            // Hidden nodes appear only in DevMode, and nodes restricted to another build type
            // never appear.
            if (rowNode.Hidden && !DevMode)
            {
                return;
            }
            if (rowNode.BuildTypeId != null && rowNode.BuildTypeId != BuildType)
            {
                return;
            }

            if (!rowNode.IsTypeOfStruct)
            {
                // NewTableRow numbers the row from the current row count. Each row is attached
                // before the next one is made, so ids run consecutively: the system row is 0, the
                // first member row 1, and so on.
                newrow = mod == eCMModifyType.Create ? NewTableRow(block, rowNode, lang) : GetDataRow(block.Id, rowNode);
            }

            foreach (var cm in cms)
            {
                var recloser = cm.Recloser;
                var data = cm.Data;
                var tree = GetProfileTree(recloser.RCType);
                var fwVer = GetUIFwVer(cm.Id);
                var columnName = GetColumnName("Value", cm.Id);

                // The profile tree may be rooted at a different struct than the block tree; its
                // alias is then put in front so the node path resolves inside that tree, and the
                // block root is taken under the name the profile gives it (CM18: Sys for
                // CM18_SysStngsStruct).
                string fullPath = tree.StructAlias == RootStructTree.StructAlias ? rowNode.Path : "{0}.{1}".Fill(tree.StructAlias, GetProfileMemberPath(tree, rowNode.Path));
                // Example: same root struct, rowNode.Path A.B and alias C give A.B.C. An empty
                // path, possible only when the roots match, gives just the alias.
                if (fullPath.IsEmpty())
                {
                    fullPath = rowNode.Alias;
                }
                else
                {
                    fullPath = "{0}.{1}".Fill(fullPath, rowNode.Alias);
                }
                var node = tree.GetNodeByFullPath(fullPath);

                if (node != null)
                {
                    if (this.NeedSkip(data, node, fwVer))
                    {
                        continue;
                    }

                    // Struct nodes get a value-less vCell with RowId -1 in Create and Add. These
                    // cells serve as parents and dependency targets in CalcCellBindings; Update
                    // leaves the existing ones alone.
                    if (node.IsTypeOfStruct)
                    {
                        if (mod.In(new eCMModifyType[] { eCMModifyType.Create, eCMModifyType.Add }))
                        {
                            var cellEnt = new vCell(-1, cm.Id, block.Id, recloser.RCType, fwVer, node, columnName);
                            AddCell(cellEnt);
                        }
                    }
                    else
                    {
                        // Update rereads the value into the existing cell; Create and Add register
                        // a new edit cell in all indexes.
                        if (mod == eCMModifyType.Update)
                        {
                            UpdateEditCell(node, newrow, columnName, block.Id, data, cm, fwVer, tree);
                        }
                        else
                        {
                            var cell = CreateEditCell(node, newrow, columnName, block.Id, data, cm, fwVer, tree);
                            AddEditCell(cell);
                        }
                    }
                }
            }

            if (mod == eCMModifyType.Create && newrow != null)
            {
                this.Table.Rows.Add(newrow);
            }
        }
        /// <summary>
        /// The system row is handled first, so in Create it takes RowId 0. Points and TCC library
        /// blocks are left to sub-tables. A top-level block also gets a row for its own node; every
        /// block gets rows for the direct children of its node in RootStructTree.
        /// </summary>
        protected virtual void CreateOrModifyRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            this.CreateOrModifySysBlockRows(lang, cms, mod);

            foreach (var block in Blocks)
            {
                if (!block.Member.IsPointsStruct && !block.Member.IsTCCLibs)
                {
                    var rootNode = block.Member as StructTreeNode;
                    if (block.Level == 0)
                    {
                        CreateOrModifyRow(block, rootNode, lang, cms, mod);
                    }
                    var subNodes = this.RootStructTree.GetChilds(rootNode);
                    foreach (var n in subNodes)
                    {
                        CreateOrModifyRow(block, n, lang, cms, mod);
                    }
                }
            }
            CalcUnitsAndCodeColumnsVisibility();
        }
        /// <summary>
        /// Looks only at this table's own block cells, not a sub-table's, so a block served by a
        /// sub-table is flagged from whatever cells this table holds for it.
        /// </summary>
        protected void SetBlockFlags()
        {
            if (Blocks != null)
            {
                foreach (var block in Blocks)
                {
                    var cells = GetBlockCells(block.Id);
                    block.HasEditCells = cells != null && cells.Exists(o => o is vEditCell);
                }
            }
        }

        #endregion

        #region functions

        /// <summary>
        /// The order matters. CreateBlocks sets RootStructTree, which rows need. Columns register
        /// each source's firmware version, which rows read. Cells must exist before bindings link
        /// dependents. Defaults and hardcoded or function values come before row differences, which
        /// compare the final values. Sub-tables are built before the counts, because counting reads
        /// their cells.
        /// </summary>
        public virtual void Create(eLangs lang)
        {
            if (DataCreated)
            {
                throw new Exception(T.Data_already_created.Get(lang));
            }

            Lang = lang;
            var mod = eCMModifyType.Create;

            CreateBlocks(lang);
            CreateOrModifyColumns(CMs, mod);

            // BeginLoadData and EndLoadData bracket the bulk fill, suspending DataTable
            // notifications, index upkeep and constraint checks until the end.
            this.Table.BeginLoadData();
            CreateOrModifyRows(lang, CMs, mod);
            CalcCellBindings(CMs, mod);

            SetDefaults(lang, CMs);
            CalcHardcodeAndFuncVals(CMs);

            CalcRowDifferents();

            this.Table.EndLoadData();

            CreateSubDTs(lang);

            CalсBlocksVisibilityAndCounts();
            SetBlockFlags();

            this.DataCreated = true;
        }
        /// <summary>
        /// Runs the Create steps for the new sources only. They join CMs after their cells and
        /// values exist, so lookups through GetCMInfo do not find them during those steps, while
        /// row differences, sub-tables and counts do include them.
        /// </summary>
        public virtual void AddCMs(IEnumerable<vCMInfo> cms)
        {
            var mod = eCMModifyType.Add;

            CreateOrModifyColumns(cms, mod);

            this.Table.BeginLoadData();
            CreateOrModifyRows(Lang, cms, mod);
            CalcCellBindings(cms, mod);

            SetDefaults(Lang, cms);
            CalcHardcodeAndFuncVals(cms);

            this.CMs.AddRange(cms);

            CalcRowDifferents();

            this.Table.EndLoadData();

            if (_subDTs.IsNotEmpty())
            {
                foreach (SubDT o in _subDTs)
                {
                    o.AddCMs(cms);
                }
            }

            CalсBlocksVisibilityAndCounts();
        }
        /// <summary>
        /// New firmware versions are pushed first, which may already refresh cells through
        /// OnUIFwVerChanged. Rows are then reread in Update mode, which assumes the sources'
        /// columns and cells already exist, and bindings are recomputed without rebuilding
        /// dependency links.
        /// </summary>
        public virtual void UpdateCMs(IEnumerable<vCMInfo> cms)
        {
            var mod = eCMModifyType.Update;
            foreach (var cm in cms)
            {
                SetUIFwVer(cm.Id, cm.FwVersion);
            }

            this.Table.BeginLoadData();
            CreateOrModifyRows(Lang, cms, mod);
            CalcCellBindings(cms, mod);

            SetDefaults(Lang, cms);
            CalcHardcodeAndFuncVals(cms);

            CalcRowDifferents();

            this.Table.EndLoadData();

            if (_subDTs.IsNotEmpty())
            {
                foreach (SubDT o in _subDTs)
                {
                    o.UpdateCMs(cms);
                }
            }

            CalсBlocksVisibilityAndCounts();
        }
        /// <summary>
        /// Strips each source's columns, spans and cells from every index and drops its version and
        /// column entries. Table rows stay, because they belong to members, not sources.
        /// GetCMColumns is read before CMInfoId_x_Columns loses the entry, so that removal must
        /// stay after the column loop.
        /// </summary>
        public void RemoveCMs(IEnumerable<vCMInfo> cms)
        {
            foreach (var kvp in ColPrefix_x_CMColumns)
            {
                foreach (var cm in cms)
                {
                    kvp.Value.RemoveAll(o => o.CMInfoId == cm.Id);
                }
            }
            Table.BeginLoadData();
            {
                foreach (var cm in cms)
                {
                    var colNames = GetCMColumns(cm.Id);
                    foreach (var colName in colNames)
                    {
                        // The edit cell index is keyed by the column name's hash in every row, so
                        // the hash is taken once and removed from each row's map.
                        var hashCode = colName.GetHashCode();
                        Table.Columns.Remove(colName);
                        foreach (var kvp in RowId_x_ColNameHash_x_Cells)
                        {
                            var rowId = kvp.Key;
                            var cols = kvp.Value;
                            if (cols.ContainsKey(hashCode))
                            {
                                cols.Remove(hashCode);
                            }
                        }

                        ColSpans.RemoveAll(o => o.ColNames.Contains(colName));
                    }

                    foreach (var kvp in BlockId_x_Cells)
                    {
                        var blockId = kvp.Key;
                        var cls = kvp.Value;
                        cls.RemoveAll(o => o.CMInfoId == cm.Id);
                    }
                    CMInfoId_x_Cells.Remove(cm.Id);
                    Cells.RemoveAll(o => o.CMInfoId == cm.Id);

                    CMInfoId_x_UIFwVer.Remove(cm.Id);
                    CMInfoId_x_Columns.Remove(cm.Id);
                }
                // Removal uses Contains on the passed sequence, so the same vCMInfo instances, or
                // equal ones, must be passed in.
                CMs.RemoveAll(o => cms.Contains(o));

                CalcRowDifferents();
                Table.EndLoadData();

                if (_subDTs.IsNotEmpty())
                {
                    foreach (SubDT o in _subDTs)
                    {
                        o.RemoveCMs(cms);
                    }
                }

                CalсBlocksVisibilityAndCounts();
            }
        }
        /// <summary>
        /// Example: prefix Value and source 5 give Value.5.
        /// </summary>
        internal static string GetColumnName(string namePrefix, int cmInfoId)
        {
            return "{0}.{1}".Fill(namePrefix, cmInfoId);
        }
        private int GetColumnIdx(string columnName)
        {
            int columnIdx = Table.Columns.IndexOf(columnName);
            if (columnIdx < 0)
            {
                throw new Exception(T.Can_t_find_column___0__.Get(Lang).Fill(columnName));
            }
            return columnIdx;
        }
        /// <summary>
        /// Returns null for a null row or an absent cell. Outside merge mode,
        /// GetColNameHash_x_Cells throws for a row with no edit cells, such as the system row,
        /// before the column is even checked.
        /// </summary>
        public vEditCell GetCell(string columnName, DataRow dr)
        {
            if (dr == null)
            {
                return null;
            }
            int rowId = (int)dr["RowId"];
            int colHash = columnName.GetHashCode();
            vEditCell res = null;
            var rowCells = GetColNameHash_x_Cells(rowId);
            if (rowCells != null && rowCells.TryGetValue(colHash, out res))
            {
                return res;
            }
            return null;
        }
        public List<string> GetCMColumns(int cmInfoId)
        {
            List<string> lst = null;
            if (CMInfoId_x_Columns.TryGetValue(cmInfoId, out lst))
            {
                return lst;
            }
            return null;
        }
        /// <summary>
        /// With no source filter this uses the first loaded source, so it needs CMs to be
        /// non-empty.
        /// </summary>
        public List<string> GetFirstVisibleCMColumns()
        {
            if (VisibleCMInfoIds.IsEmpty())
            {
                return GetCMColumns(CMs[0].Id);
            }
            else
            {
                return GetCMColumns(VisibleCMInfoIds[0]);
            }
        }
        public List<vCell> GetCMCells(int cmInfoId)
        {
            List<vCell> lst = null;
            if (CMInfoId_x_Cells.TryGetValue(cmInfoId, out lst))
            {
                return lst;
            }
            return null;
        }
        protected List<vCell> GetBlockCells(int blockId)
        {
            List<vCell> lst = null;
            if (BlockId_x_Cells.TryGetValue(blockId, out lst))
            {
                return lst;
            }
            return null;
        }
        /// <summary>
        /// A block served by a sub-table returns that sub-table's cells; otherwise this table's
        /// list for the block id, or null if the block has none.
        /// </summary>
        public virtual List<vCell> GetBlockCells(vBlock block)
        {
            var subdt = _subDTs.IsNotEmpty() ? _subDTs.FirstOrDefault(o => o.Block.Id == block.Id) : null;
            if (subdt != null)
            {
                return subdt.Cells;
            }
            else
            {
                return GetBlockCells(block.Id);
            }
        }
        /// <summary>
        /// With no source filter, the same list instance is returned; otherwise a new filtered list
        /// is returned.
        /// </summary>
        public virtual List<vCell> GetBlockVisibleCells(vBlock block)
        {
            List<vCell> cells = GetBlockCells(block);
            if (cells == null)
            {
                return null;
            }
            if (VisibleCMInfoIds.IsEmpty())
            {
                return cells;
            }
            else
            {
                var result = cells.Where(o => VisibleCMInfoIds.Contains(o.CMInfoId)).ToList();
                return result;
            }
        }
        /// <summary>
        /// Empty in the base. Menu_SetValues calls it for every affected block that is not a TCC
        /// library block.
        /// </summary>
        public virtual void CalcBlockTotals(vBlock block)
        {
        }

        /// <summary>
        /// Only RC5Edit sources are counted. Each source gets one BlockCounts that accumulates
        /// across all blocks, sub-table blocks included, since GetBlockCells(block) reads sub-table
        /// cells.
        /// </summary>
        private Dictionary<int, BlockCounts> GetCMCounts()
        {
            Dictionary<int, BlockCounts> result = new Dictionary<int, BlockCounts>();
            var srcIds = CMs.Where(o => o.Data.Kind == eCMSettingsKinds.RC5Edit).Select(o => o.Id).ToArray();
            foreach (var block in this.Blocks)
            {
                var cells = GetBlockCells(block);
                if (cells != null)
                {
                    var groups = cells.GroupBy(o => o.CMInfoId);
                    foreach (var g in groups)
                    {
                        var cmInfoId = g.Key;
                        if (srcIds.Contains(cmInfoId))
                        {
                            BlockCounts counts = null;
                            if (!result.TryGetValue(cmInfoId, out counts))
                            {
                                counts = new BlockCounts();
                                result.Add(cmInfoId, counts);
                            }
                            var enumerables = g.AsEnumerable();
                            counts.CalcCounts(block, enumerables);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Pushes change, error, difference and locked-error counts to each source's recloser. Only
        /// one Save is issued: on the FDb of the first source whose SetCounts returned true and
        /// which has an FDb.
        /// </summary>
        public void ActualizeCMSettingCounts()
        {
            var counts = GetCMCounts();
            IFeederDatabase fdb = null;
            foreach (var kvp in counts)
            {
                int cmInfoId = kvp.Key;
                BlockCounts cnt = kvp.Value;
                vCMInfo cm = CMs.FirstOrDefault(o => o.Id == cmInfoId);
                if (cm != null && cm.Recloser.SetCounts(Wko, cnt.Changes, cnt.Errors, cnt.DifferFromCM, cnt.NotEditableErrors))
                {
                    if (fdb == null && cm.Recloser.FDb != null)
                    {
                        fdb = cm.Recloser.FDb;
                    }
                }
            }
            if (fdb != null)
            {
                fdb.Save();
            }
        }

        internal virtual bool ImportDataExists(CMExport data, vBlock block)
        {
            // The export holds the profile's nodes: the block is looked up there under the name the
            // profile gives its root (Sys for SysStngs), else by its own path.
            var tree = GetProfileTree(data.RecloserType);
            // Example: profile root alias P, with the block path mapped to S.X, looks up P.S.X.
            // When that node is missing, the block's own member is checked instead, with the third
            // argument false.
            var node = tree.GetNodeByFullPath("{0}.{1}".Fill(tree.StructAlias, GetProfileMemberPath(tree, (block.Member as StructTreeNode).FullPath)));
            bool exists = data.NodeExists(node ?? block.Member as StructTreeNode, true, node != null);
            return exists;
        }

        /// <summary>
        /// Candidate nodes are struct-typed, not PPoint, not the tree root, and hidden only in
        /// DevMode. Levels are walked from lowest to highest so that a parent block exists before
        /// its children are considered.
        /// </summary>
        protected virtual void CreateBlocks(eLangs lang)
        {
            this.RootStructTree = StructTreeCache.GetPreloded(RootStructType, DevSeries);
            var rootNodes = this.RootStructTree.Nodes.Where(o =>
                o.IsTypeOfStruct
                && !o.StructType.IsPPoint
                    && (o.ParentNodeId != null)
                        && (!o.Hidden || (o.Hidden && DevMode))
            ).ToArray();
            var minLevel = rootNodes.Select(o => o.Level).Min();
            var maxLevel = rootNodes.Select(o => o.Level).Max();
            for (int level = minLevel; level <= maxLevel; level++)
            {
                foreach (var n in rootNodes.Where(o => o.Level == level))
                {
                    vBlock parentBlock = this.Blocks.FirstOrDefault(o => o.Id == n.ParentNodeId);
                    // A top-level node always becomes a block. A deeper node becomes one only if
                    // its parent node did; for example, a level-2 node with ParentNodeId 7 needs
                    // block 7 to exist. Skipping a block therefore drops its whole subtree.
                    if (level <= minLevel || parentBlock != null)
                    {
                        var block = new vBlock(n.NodeId, n, lang, parentBlock, -1, -1);
                        if (!NeedSkipBlock(block))
                        {
                            Blocks.Add(block);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The column type defaults to object. The name is registered both under the source id, for
        /// removal and lookup, and under the prefix, for cross-source comparison.
        /// </summary>
        protected DataColumn AddRecloserColumn(string columnNamePrefix, int cmInfoId, Type dataType = null)
        {
            var colName = GetColumnName(columnNamePrefix, cmInfoId);
            var column = Table.Columns.Add(colName, dataType == null ? typeof(object) : dataType);

            CMInfoId_x_Columns.AddItemById(colName, cmInfoId);

            ColPrefix_x_CMColumns.AddItemById(new CMColumn(cmInfoId, colName), columnNamePrefix);
            return column;
        }
        /// <summary>
        /// The base gives each source a single Value column. Subclasses that add more columns also
        /// cause a firmware row span for that source.
        /// </summary>
        protected virtual void CreateRecloserColumns(vCMInfo cm)
        {
            AddRecloserColumn("Value", cm.Id);
        }
        /// <summary>
        /// RowId is the primary key, so ids must be unique; NewTableRow derives them from the row
        /// count.
        /// </summary>
        protected virtual void CreateSysColumns()
        {
            var idcol = this.Table.Columns.Add("RowId", typeof(int));
            this.Table.PrimaryKey = new DataColumn[] { idcol };
            this.Table.Columns.Add("RowVisible", typeof(bool));
            this.Table.Columns.Add("BlockId", typeof(int));
            this.Table.Columns.Add("BlockName", typeof(string));
            this.Table.Columns.Add("Member", typeof(StructMember));
            this.Table.Columns.Add("HasDiff", typeof(bool));
            this.Table.Columns.Add("Alias");
            this.Table.Columns.Add("Name");
            this.Table.Columns.Add("Units");
            this.Table.Columns.Add("Designation");
        }

        /// <summary>
        /// System columns are created only once, in Create. Every pass records each source's
        /// firmware version before its columns, because row building reads that version.
        /// </summary>
        protected void CreateOrModifyColumns(IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            if (mod == eCMModifyType.Create)
            {
                CreateSysColumns();
            }
            foreach (var cm in cms)
            {
                SetUIFwVer(cm.Id, cm.FwVersion);
                CreateRecloserColumns(cm);
            }
        }
        /// <summary>
        /// In Create, this builds the one system row with the firmware label and alias; in other
        /// modes it finds that row by SYSINFO_BLOCK_ID. Each source's first column holds its
        /// display Version object, which GetDisplayValue later formats.
        /// </summary>
        protected virtual void CreateOrModifySysBlockRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            DataRow newrow = null;
            if (mod == eCMModifyType.Create)
            {
                this.SysInfoBlock = new vBlock(SYSINFO_BLOCK_ID, new Translation(T.SysInfo), lang);
                newrow = NewTableRow(SysInfoBlock, null, lang);
                newrow["Name"] = T.Firmware_v.Get(lang);
                newrow["Alias"] = SYS_MEMBER_ALIAS_FwVer;
                this.Table.Rows.Add(newrow);
            }
            else
            {
                foreach (DataRow row in Table.Rows)
                {
                    if ((int)row["BlockId"] == SYSINFO_BLOCK_ID)
                    {
                        newrow = row;
                        break;
                    }
                }
            }
            int rowId = (int)newrow["RowId"];
            foreach (var cm in cms)
            {
                var recloser = cm.Recloser;
                var colNames = GetCMColumns(cm.Id);
                var version = GetUIFwVer(cm.Id);
                newrow[colNames[0]] = version;
                if (mod.In(eCMModifyType.Create, eCMModifyType.Add) && colNames.Count > 1)
                {
                    ColSpans.Add(new vColSpan(rowId, colNames.ToArray()));
                }
            }
        }
        /// <summary>
        /// Example: NameEN UD3.User defined signal 3 contains the marker. The text before the first
        /// dot, UD3, loses its UD prefix to give 3, which is looked up as UDNames[2]. An entry 3.
        /// Pump has 3. stripped case-insensitively, giving T.UD.Get(lang) followed by 3.Pump. Empty
        /// entries, entries containing UDSignal, or a failed parse fall back to the member's own
        /// name.
        /// </summary>
        public virtual string GetRowName(StructMember member, eLangs lang)
        {
            const string UD_NAME_EN_MARKER = ".User defined signal ";
            if (member != null)
            {
                if (this.UDNames != null && member.NameEN != null && member.NameEN.Contains(UD_NAME_EN_MARKER))
                {
                    int pointIdx = member.NameEN.IndexOf('.');
                    if (pointIdx > 0)
                    {
                        var prefix = member.NameEN.Substring(0, pointIdx).RemovePrefix(@"UD");
                        int udn = -1;
                        if (int.TryParse(prefix, out udn))
                        {
                            string val = null;
                            if (UDNames.TryGetValue(udn - 1, out val) && !val.IsEmpty() && !val.Contains("UDSignal"))
                            {
                                var udnPrefix = "{0}.".Fill(udn);
                                return "{0}{1}.{2}".Fill(T.UD.Get(lang), udn, val.RemovePrefixI(udnPrefix).Trim());
                            }
                        }
                    }
                }
                return member.Name.GetByLang(lang);
            }
            return null;
        }
        /// <summary>
        /// The row is not attached here; the caller adds it. RowId is the row count at call time.
        /// Units holds the member's Units object here, while SetLang later writes its translated
        /// name. An empty Designation is stored as null.
        /// </summary>
        protected virtual DataRow NewTableRow(vBlock block, StructMember member, eLangs lang)
        {
            DataRow newrow = this.Table.NewRow();
            newrow["RowId"] = this.Table.Rows.Count;
            newrow["RowVisible"] = true;
            newrow["BlockId"] = block.Id;
            newrow["BlockName"] = block.Name;
            newrow["HasDiff"] = false;
            newrow["Member"] = member;
            newrow["Name"] = GetRowName(member, lang);
            newrow["Units"] = member == null ? null : member.Units;
            newrow["Designation"] = member != null && !member.Designation.IsEmpty() ? member.Designation : null;
            return newrow;
        }
        /// <summary>
        /// A row with no edit cells throws outside merge mode. In merge mode it returns null,
        /// because nodes missing from the import data may leave rows without cells.
        /// </summary>
        protected virtual Dictionary<int, vEditCell> GetColNameHash_x_Cells(int rowId)
        {
            Dictionary<int, vEditCell> result = null;
            if (this.RowId_x_ColNameHash_x_Cells.TryGetValue(rowId, out result))
            {
                return result;
            }
            if (EditMode != eStngsEditMode.MergeWithImport)
            {
                throw new Exception("ColNameHash_x_Cells for rowId={0} not exists".Fill(rowId));
            }
            return null;
        }
        /// <summary>
        /// Every cell, placeholder or editable, goes into the flat list and into the per-source and
        /// per-block lists.
        /// </summary>
        protected void AddCell(vCell cell)
        {
            Cells.Add(cell);
            CMInfoId_x_Cells.AddItemById(cell, cell.CMInfoId);
            BlockId_x_Cells.AddItemById(cell, cell.BlockId);
        }
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so a row cannot hold two edit cells whose
        /// column names hash alike.
        /// </summary>
        protected void AddEditCell(vEditCell cell)
        {
            AddCell(cell);
            int colNameHash = cell.ColumnName.GetHashCode();
            Dictionary<int, vEditCell> colc = null;
            if (!RowId_x_ColNameHash_x_Cells.TryGetValue(cell.RowId, out colc))
            {
                colc = new Dictionary<int, vEditCell>();
                RowId_x_ColNameHash_x_Cells.Add(cell.RowId, colc);
            }
            colc.Add(colNameHash, cell);
        }
        /// <summary>
        /// For each source, nodes are mapped to cells (the first cell per NodeId wins, placeholders
        /// included). In Create and Add, each cell gets its dependent cells from the tree's node
        /// dependencies and its parent cell from ParentNodeId. Update keeps the links already made.
        /// Every cell then recomputes its bindings, which later SetVal cascades rely on.
        /// </summary>
        protected virtual void CalcCellBindings(IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            foreach (var cm in cms)
            {
                var tree = GetProfileTree(cm.Recloser.RCType);
                var cells = GetCMCells(cm.Id);
                var dict = new Dictionary<int, vCell>();
                foreach (var c in cells)
                {
                    if (!dict.ContainsKey(c.Node.NodeId))
                    {
                        dict.Add(c.Node.NodeId, c);
                    }
                }
                foreach (var cell in cells)
                {
                    if (mod != eCMModifyType.Update)
                    {
                        var deps = tree.GetNodeDependencies(cell.Node);
                        if (deps.Length > 0)
                        {
                            foreach (StructTreeNode d in deps)
                            {
                                vCell dcell = null;
                                if (dict.TryGetValue(d.NodeId, out dcell))
                                {
                                    cell.AddDependent(dcell);
                                }
                            }
                        }

                        vCell parentCell = null;
                        if (cell.Node.ParentNodeId != null)
                        {
                            if (dict.TryGetValue(cell.Node.ParentNodeId.Value, out parentCell))
                            {
                                cell.Parent = parentCell;
                            }
                        }
                    }
                    cell.CalcBindings(tree, cm.Data, cm.FuncConf);
                }
            }
        }
        /// <summary>
        /// Function values take precedence: a cell with both functions and hardcode gets only its
        /// function values computed.
        /// </summary>
        private void CalcHardcodeAndFuncVals(IEnumerable<vCMInfo> cms)
        {
            foreach (var cm in cms)
            {
                var tree = GetProfileTree(cm.Recloser.RCType);
                var cells = GetCMCells(cm.Id);
                foreach (var cell in cells)
                {
                    if (cell is vEditCell)
                    {
                        var ecell = cell as vEditCell;
                        if (ecell.HasFunctions)
                        {
                            ecell.CalcFuncVals(tree, cm.Data);
                        }
                        else if (ecell.HasHardcode)
                        {
                            ecell.CalcHardcode(tree, cm.Data);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Skipped entirely for the sample data kind and for reclosers with read-only settings.
        /// Otherwise each writable edit cell without a default takes one from its editor
        /// configuration. A cell needing an automatic value in the current EditMode then has
        /// DefaultInitialValue pushed through SetVal as non-user input, and the returned value is
        /// written into the row.
        /// </summary>
        protected void SetDefaults(eLangs lang, IEnumerable<vCMInfo> cms)
        {
            foreach (var cm in cms)
            {
                var recloser = cm.Recloser;
                bool inEditWko = Wko == eWellknownObjects.CMSettingsSample || recloser.ReadonlySettings;
                if (!inEditWko)
                {
                    var colNames = GetCMColumns(cm.Id);
                    foreach (DataRow row in Table.Rows)
                    {
                        if (this.IsSysInfoBlockRow(row))
                        {
                            continue;
                        }
                        var rowId = (int)row["RowId"];
                        var rowCls = GetColNameHash_x_Cells(rowId);
                        if (rowCls != null)
                        {
                            foreach (var c in colNames)
                            {
                                var colHash = c.GetHashCode();
                                vEditCell cec = null;
                                if (rowCls.TryGetValue(colHash, out cec) && cec != null)
                                {
                                    if (cec.DefaultValue == null && cec.EditorConfig != null && !cec.Node.Readonly)
                                    {
                                        var defv = cec.EditorConfig.GetDefaultValue();
                                        if (defv != null)
                                        {
                                            cec.SetDefaultValue(defv);
                                        }
                                    }
                                    if (cec.IsNeedSetAutoValue(EditMode))
                                    {
                                        var fv = SetVal(cec, cec.DefaultInitialValue, false, cm.Data, cm.FuncConf, null);
                                        object dynVal = fv ?? DBNull.Value;
                                        row[c] = dynVal;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        protected virtual SubDT CreateSubDT(vBlock block)
        {
            return null;
        }

        /// <summary>
        /// Each sub-table is fully created with the language before it joins the list, which is
        /// allocated on first use.
        /// </summary>
        private void CreateSubDTs(eLangs lang)
        {
            foreach (var block in Blocks)
            {
                var subdt = CreateSubDT(block);
                if (subdt != null)
                {
                    if (_subDTs == null)
                    {
                        _subDTs = new List<SubDT>();
                    }
                    subdt.Create(lang);
                    _subDTs.Add(subdt);
                }
            }
        }
        /// <summary>
        /// Does nothing before DataCreated. Function or hardcoded cells are recomputed and, with
        /// skipHardcoded (the default), left at that. Other writable cells that have both an editor
        /// and a default are reset to the default when they became invalid or their node is marked
        /// DependentReset. The reset goes through SetVal with the shared chain so cycles stop.
        /// </summary>
        private void ResetDependentCellValueIfNeeded(vEditCell cell, ICMSettings settings, CMFuncConf funcConf, List<string> cellIdChain, StructTree tree, bool skipHardcoded = true)
        {
            if (DataCreated)
            {
                if (cell.HasFunctions)
                {
                    cell.CalcFuncVals(tree, settings);
                    if (skipHardcoded)
                    {
                        return;
                    }
                }
                else if (cell.HasHardcode)
                {
                    cell.CalcHardcode(tree, settings);
                    if (skipHardcoded)
                    {
                        return;
                    }
                }
                if (cell.EditorConfig != null && cell.DefaultValue != null && !cell.Node.Readonly)
                {
                    if (!cell.IsValid || cell.Node.DependentReset)
                    {
                        var row = GetDataRow(cell);
                        if (row != null)
                        {
                            var v = SetVal(cell, cell.DefaultValue, false, settings, funcConf, cellIdChain);
                            object dynVal = v ?? DBNull.Value;
                            row[cell.ColumnName] = dynVal;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// If the cell's id is already in the chain, val is returned untouched, without writing
        /// settings or visiting dependents; this ends cascades that loop back. Example: A depends
        /// on B and B on A. A joins the chain, B is processed and joins it, and B's attempt to
        /// reset A returns at once.
        /// </summary>
        protected object SetVal(vEditCell cell, object val, bool userInput, ICMSettings settings, CMFuncConf funcConf, List<string> cellIdChain)
        {
            if (cellIdChain != null && cellIdChain.Contains(cell.Id))
            {
                if (cell.HasHardcode)
                {
                    return val;
                }
                else if (cell.HasFunctions)
                {
                    return val;
                }
                else
                {
                    return val;
                }
            }
            object result = null;
            // Settings are written first. For auto-value cells, the result is the UI value the
            // settings report back, not val, and it may be null if they report nothing.
            settings.SetVal(cell.Node, cell.FwVer, val, userInput);
            if (cell.IsNeedSetAutoValue(EditMode))
            {
                var cmVal = settings.GetVal(cell.Node, cell.FwVer);
                if (cmVal != null)
                {
                    var valInfo = cmVal.GetUIValFormat(cell.Node, cell.FwVer);
                    if (valInfo != null)
                    {
                        result = valInfo.Value;
                        cell.SetAutoValue(valInfo.Value, valInfo.Format, settings.Kind == eCMSettingsKinds.SrcFile);
                    }
                }
            }
            else
            {
                cell.SetValue(val, userInput);
                result = val;
            }

            // One chain is shared by the whole cascade, so each cell is processed at most once per
            // edit; every dependent rebinds before it is considered for a reset.
            if (cell.DependentCells != null)
            {
                if (cellIdChain == null)
                {
                    cellIdChain = new List<string>();
                }
                cellIdChain.Add(cell.Id);

                StructTree tree = GetProfileTree(cell.RCType);
                foreach (var dcell in cell.DependentCells)
                {
                    dcell.CalcBindings(tree, settings, funcConf);
                    if (dcell is vEditCell)
                    {
                        ResetDependentCellValueIfNeeded(dcell as vEditCell, settings, funcConf, cellIdChain, tree);
                    }
                }
            }
            return result;
        }
        private vCMInfo GetCMInfo(int cmInfoId)
        {
            return CMs.FirstOrDefault(o => o.Id == cmInfoId);
        }
        public vCMInfo GetCellCMInfo(vCell cell)
        {
            return GetCMInfo(cell.CMInfoId);
        }
        private ICMSettings GetSettings(int cmInfoId)
        {
            var cm = GetCMInfo(cmInfoId);
            if (cm != null)
            {
                return cm.Data;
            }
            return null;
        }
        public ICMSettings GetCellSettings(vCell cell)
        {
            var cm = GetCellCMInfo(cell);
            if (cm != null)
            {
                return cm.Data;
            }
            return null;
        }
        /// <summary>
        /// The base writes only the settings and cells, not the DataRow, and always returns false;
        /// SetUserValEx writes the row first and ignores this result.
        /// </summary>
        public virtual bool SetUserVal(vEditCell cell, object val, eCellMenuItem? menuCommand = null)
        {
            var cm = GetCMInfo(cell.CMInfoId);
            SetVal(cell, val, true, cm.Data, cm.FuncConf, null);
            return false;
        }
        protected virtual bool IsCellBandVisible(vEditCell cell)
        {
            var result = VisibleCMInfoIds.IsEmpty() || VisibleCMInfoIds.Contains(cell.CMInfoId);
            return result;
        }
        /// <summary>
        /// A row is visible when any of its edit cells is supported by the firmware, visible, and
        /// belongs to a visible source. The system row is skipped and keeps the true set in
        /// NewTableRow.
        /// </summary>
        protected void CalcRowVisible()
        {
            foreach (DataRow row in Table.Rows)
            {
                if (IsSysInfoBlockRow(row))
                {
                    continue;
                }
                var rowId = (int)row["RowId"];
                var rowCls = GetColNameHash_x_Cells(rowId);
                bool rowIsVisible = false;
                if (rowCls != null)
                {
                    foreach (var kvp in rowCls)
                    {
                        var ecell = kvp.Value;
                        if (ecell.SupportedByFw && ecell.Visible && IsCellBandVisible(ecell))
                        {
                            rowIsVisible = true;
                            break;
                        }
                    }
                }
                row["RowVisible"] = rowIsVisible;
            }
        }
        /// <summary>
        /// Blocks are walked from deepest level to shallowest. The first pass uses only visible
        /// sources' cells for self visibility, changes and errors; the second pass computes totals
        /// over all cells. Each event fires only if some block reported a change. When the changed
        /// cell has dependents and its block holds hidden sub-blocks, the current filter is
        /// reapplied.
        /// </summary>
        public virtual void CalсBlocksVisibilityAndCounts(vEditCell changedCell = null)
        {
            bool filteredCellsChanged = false;
            foreach (var block in this.Blocks.OrderByDescending(o => o.Level).ToArray())
            {
                var cells = this.GetBlockVisibleCells(block);
                if (cells != null)
                {
                    block.SelfVisible = cells.Exists(o => o.Visible && o.SupportedByFw);
                    filteredCellsChanged = block.CalcChangesAndDifferFromCM(cells) || filteredCellsChanged;
                    block.CalcErrorsCount(cells);
                }
            }
            CalcRowVisible();
            if (_subDTs.IsNotEmpty())
            {
                foreach (SubDT o in _subDTs)
                {
                    o.CalcRowVisible();
                    o.ShowSelectedBlockRows();
                }
            }

            bool totalCountsChanged = false;
            foreach (var block in this.Blocks.OrderByDescending(o => o.Level))
            {
                var cells = GetBlockCells(block);
                totalCountsChanged = block.CalcTotalCounts(cells) || totalCountsChanged;
            }
            if (totalCountsChanged)
            {
                RaiseTotalCountsChanged();
            }

            if (filteredCellsChanged)
            {
                RaiseChangesCountChanged();
            }

            if (changedCell != null && changedCell.DependentCells != null && SelectedBlock != null)
            {
                var vb = Blocks.FirstOrDefault(o => o.Id == changedCell.BlockId);
                if (vb != null && vb.ContainsHiddenSubblocks)
                {
                    this.ShowSelectedBlockRows();
                }
            }
        }

        /// <summary>
        /// Example: selected block 12 at level 2 with parents 5 (SelfVisible) and 3 (not) gives
        /// [-2, 5, 12]. With no selection only the system block id remains, so just the system row
        /// passes the filter.
        /// </summary>
        protected virtual int[] GetFilteredBlockIds(vBlock selectedBlock)
        {
            List<int> ids = new List<int>();
            if (selectedBlock != null)
            {
                ids.Add(selectedBlock.Id);
            }

            ids.Add(SYSINFO_BLOCK_ID);

            if (selectedBlock != null && selectedBlock.Level > 0)
            {
                var parents = selectedBlock.GetParents();
                if (parents != null && parents.Count > 0)
                {
                    ids.AddRange(parents.Where(o => o.SelfVisible).Select(o => o.Id));
                }
            }

            var result = ids.Distinct().OrderBy(o => o).ToArray();
            return result;
        }
        /// <summary>
        /// Example: BlockId with [-2, 5, 12] gives ( BlockId IN (-2, 5, 12) ); an empty array gives
        /// null, so no block condition is added.
        /// </summary>
        protected static string GetIN(string colName, int[] values)
        {
            if (values.IsEmpty())
            {
                return null;
            }
            var inEx = values.Select(o => o.ToString()).Join(", ");
            var result = "( {0} IN ({1}) )".Fill(colName, inEx);
            return result;
        }
        /// <summary>
        /// Conditions are joined with AND by ShowBlockRows, for example ( BlockId IN (-2, 5) ) AND
        /// (RowVisible = true) AND (HasDiff = true OR BlockId = -2); the last part keeps the system
        /// row in diff view.
        /// </summary>
        protected virtual List<string> GetRowFilter(vBlock selectedBlock)
        {
            var blockIds = GetFilteredBlockIds(selectedBlock);
            List<string> flts = new List<string>();
            var blockIdFlt = GetIN("BlockId", blockIds);
            if (!blockIdFlt.IsEmpty())
            {
                flts.Add(blockIdFlt);
            }
            flts.Add("({0} = true)".Fill("RowVisible"));

            if (DiffViewMode)
            {
                flts.Add("({0} = true OR {1} = {2})".Fill("HasDiff", "BlockId", DTBase.SYSINFO_BLOCK_ID));
            }
            return flts;
        }
        protected void ShowBlockRows(vBlock block)
        {
            if (Table == null)
            {
                return;
            }
            var flts = GetRowFilter(block);
            var filter = flts.Join(" AND ");
            // Assigning RowFilter makes the DataView re-evaluate all rows, so it is set only when
            // the text actually differs.
            if (Table.DefaultView.RowFilter != filter)
            {
                Table.DefaultView.RowFilter = filter;
            }
        }
        public virtual void ShowSelectedBlockRows()
        {
            ShowBlockRows(SelectedBlock);
        }
        /// <summary>
        /// A null block is ignored, so the selection cannot be cleared through this method.
        /// </summary>
        public virtual void SetSelectedBlock(vBlock block)
        {
            if (Table == null || block == null)
            {
                return;
            }
            ShowBlockRows(block);
            SelectedBlock = block;
        }
        /// <summary>
        /// Produces a flat list. For each editable RC5Edit source with pending changes, it holds a
        /// header entry with no node, then every collected ancestor at level 2 or deeper in the
        /// order found, then the changes themselves. Only visible, firmware-supported, changed
        /// cells count. A cell not found in this table or any sub-table throws outside merge mode.
        /// </summary>
        public virtual List<vChange> GetChangesTree()
        {
            var langUI = Lang;
            List<vChange> changes = new List<vChange>();
            int minChangeLevel = 2;
            foreach (var cm in CMs)
            {
                var recloser = cm.Recloser;
                var data = cm.Data;
                if (!recloser.ReadonlySettings && data.Kind == eCMSettingsKinds.RC5Edit)
                {
                    var tree = GetProfileTree(recloser.RCType);
                    var changesArr = data.GetChanges(true);
                    if (changesArr.Length > 0)
                    {
                        var fwVer = GetUIFwVer(cm.Id);
                        var cmCells = this.CMInfoId_x_Cells[cm.Id];
                        var cmChanges = new List<vChange>();
                        var chain = new List<StructTreeNode>();
                        foreach (var ch in changesArr)
                        {
                            var fullPath = StructTreeNode.GetFullPath(ch.Path, ch.Alias);

                            var node = tree.GetNodeByFullPath(fullPath);
                            if (node != null)
                            {
                                var cell = cmCells.FirstOrDefault(o => object.ReferenceEquals(o.Node, node)) as vEditCell;
                                if (cell == null && _subDTs.IsNotEmpty())
                                {
                                    foreach (var subdt in _subDTs)
                                    {
                                        var subdtCells = subdt.GetCMCells(cm.Id);
                                        if (subdtCells != null)
                                        {
                                            cell = subdtCells.FirstOrDefault(o => object.ReferenceEquals(o.Node, node)) as vEditCell;
                                            if (cell != null)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (cell == null)
                                {
                                    if (EditMode != eStngsEditMode.MergeWithImport)
                                    {
                                        throw new Exception(T.Cell_for_node___0___was_not_found.Get(langUI).Fill(node));
                                    }
                                }
                                else
                                {
                                    if (cell.SupportedByFw && cell.IsChanged && cell.Visible)
                                    {
                                        var chg = new vChange(cm, node, cell, ch, langUI, minChangeLevel, this);
                                        cmChanges.Add(chg);
                                        var parent = tree.GetParent(node);
                                        // Climbing stops at the first ancestor already collected,
                                        // since everything above it was collected too.
                                        while (parent != null && !chain.Contains(parent))
                                        {
                                            chain.Add(parent);
                                            parent = tree.GetParent(parent);
                                        }
                                    }
                                }
                            }
                        }
                        if (cmChanges.Count > 0)
                        {
                            changes.Add(new vChange(cm, null, null, null, langUI, minChangeLevel, null));
                            foreach (var p in chain)
                            {
                                if (p.Level >= minChangeLevel)
                                {
                                    var chg = new vChange(cm, p, null, null, langUI, minChangeLevel, null);
                                    changes.Add(chg);
                                }
                            }
                            changes.AddRange(cmChanges);
                        }
                    }
                }
            }
            return changes;
        }

        /// <summary>
        /// Each source saves only the entries carrying a value change; header and ancestor entries
        /// have none. Every listed cell then commits, and all counts are recomputed.
        /// </summary>
        public void SaveChanges(List<vChange> changes)
        {
            foreach (var cm in CMs)
            {
                var diffs = changes.Where(o => o.CMInfoId == cm.Id && o.ValChange != null).Select(o => o.ValChange).ToArray();
                cm.Data.SaveChanges(cm.Recloser, diffs);
            }

            foreach (var change in changes)
            {
                if (change.Cell != null)
                {
                    change.Cell.CommitChange();
                }
            }

            CalсBlocksVisibilityAndCounts();
        }
        protected virtual CMExportNode CreateExportNode(vCell cell, eLangs lang)
        {
            var nd = new CMExportNode(cell.Node, lang);
            if (cell is vEditCell)
            {
                vEditCell editc = (vEditCell)cell;
                nd.Val = editc.ValueToExportStr();
                nd.Text = editc.GetDisplayText(lang, this);
            }
            return nd;
        }
        /// <summary>
        /// Recursive. It returns null for an invisible block, a block outside blockIds, or a block
        /// with no visible cells, in which case its children are not visited from here. With
        /// skipNotSaved, edit cells holding unsaved changes are left out. Ancestors of exported
        /// cells collect in the shared parentNodes, and child results are merged without duplicate
        /// ids.
        /// </summary>
        private List<CMExportNode> ExportBlock(vBlock block, int cmInfoId, StructTree tree, List<StructTreeNode> parentNodes, eLangs lang, vContextMenuInfo src, int[] blockIds, bool skipNotSaved)
        {
            if (block == null || !block.Visible)
            {
                return null;
            }

            if (blockIds != null && !blockIds.Contains(block.Id))
            {
                return null;
            }

            var colls = GetBlockVisibleCells(block);
            if (colls == null || colls.Count == 0)
            {
                return null;
            }

            colls = colls.Where(o => o.CMInfoId == cmInfoId).ToList();

            var result = new List<CMExportNode>();
            foreach (vCell cell in colls)
            {
                if (cell.SupportedByFw && cell.Visible && cell.Node != null)
                {
                    if (!skipNotSaved || !(cell is vEditCell) || !(cell as vEditCell).IsChanged)
                    {
                        if (src == null || src.IsCellSuitable(cell))
                        {
                            var nd = CreateExportNode(cell, lang);
                            if (nd != null)
                            {
                                result.Add(nd);

                                var parent = tree.GetParent(cell.Node);
                                while (parent != null && !parentNodes.Contains(parent))
                                {
                                    parentNodes.Add(parent);
                                    parent = tree.GetParent(parent);
                                }
                            }
                        }
                    }
                }
            }
            if (block.HasChildren)
            {
                foreach (var child in block.Childs)
                {
                    var childLines = ExportBlock(child, cmInfoId, tree, parentNodes, lang, src, blockIds, skipNotSaved);
                    if (childLines != null && childLines.Count > 0)
                    {
                        foreach (var p in childLines)
                        {
                            if (!result.Exists(o => o.Id == p.Id))
                            {
                                result.Add(p);
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// With no context block, every block at the lowest level is used, ordered by member
        /// Position; otherwise only the context block.
        /// </summary>
        private IEnumerable<vBlock> GetExportRootBlocks(vContextMenuInfo src)
        {
            IEnumerable<vBlock> blocks = null;
            if (src == null || src.Block == null)
            {
                var minLevel = Blocks.Min(o => o.Level);
                blocks = Blocks.Where(o => o.Level == minLevel).OrderBy(o => o.Member.Position);
            }
            else
            {
                blocks = new vBlock[] { src.Block };
            }
            return blocks;
        }
        /// <summary>
        /// Walks by index because nodes grows during the loop, so newly added ancestors are
        /// examined too. Nodes referenced by a visibility expression, but not yet collected or
        /// exported, are added as export nodes when their cell is supported, visible and suitable
        /// for the context.
        /// </summary>
        private void ExportRefNodes(vCMInfo cm, StructTree tree, List<StructTreeNode> nodes, List<CMExportNode> result, eLangs lang, vContextMenuInfo src)
        {
            var cells = GetCMCells(cm.Id);
            for (int i = 0; i < nodes.Count; i++)
            {
                var node = nodes[i];
                if (node.HasVisibleExpr)
                {
                    var refnodes = new List<StructTreeNode>();
                    tree.GetNodeRefs(node, node.VisibleExpr.ConditionGroup, refnodes);
                    if (refnodes.Count > 0)
                    {
                        foreach (var refnode in refnodes)
                        {
                            if (!nodes.Contains(refnode))
                            {
                                if (!result.Exists(o => o.Id == refnode.NodeId))
                                {
                                    var cell = cells.FirstOrDefault(o => object.ReferenceEquals(o.Node, refnode));
                                    if (cell != null && cell.SupportedByFw && cell.Visible && (src == null || src.IsCellSuitable(cell)))
                                    {
                                        var nd = this.CreateExportNode(cell, lang);
                                        if (nd != null)
                                        {
                                            result.Add(nd);

                                            var parent = tree.GetParent(cell.Node);
                                            while (parent != null && !nodes.Contains(parent))
                                            {
                                                nodes.Add(parent);
                                                parent = tree.GetParent(parent);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ancestors below this level are not added to exports as grouping nodes.
        /// </summary>
        protected virtual int ExportRootLevel
        {
            get { return 1; }
        }

        /// <summary>
        /// Always uses English. Cell nodes come from the root blocks, then referenced nodes for a
        /// context export, then grouping nodes for ancestors at or above ExportRootLevel that are
        /// not already present. Nodes whose parent is absent become roots, ordered by Position, and
        /// each builds its subtree from the flat list. With skipNotSaved, groups left without
        /// children are removed.
        /// </summary>
        public virtual CMExportNode[] CreateExportNodes(vCMInfo cm, vContextMenuInfo src = null, int[] blockIds = null, bool skipNotSaved = false)
        {
            List<CMExportNode> result = new List<CMExportNode>();
            List<StructTreeNode> parentNodes = new List<StructTreeNode>();
            var tree = GetProfileTree(cm.Recloser.RCType);
            eLangs lang = eLangs.EN;
            var blocks = GetExportRootBlocks(src);
            foreach (var block in blocks)
            {
                var lines = this.ExportBlock(block, cm.Id, tree, parentNodes, lang, src, blockIds, skipNotSaved);
                if (lines != null && lines.Count > 0)
                {
                    result.AddRange(lines);
                }
            }
            if (src != null && src.Block != null && parentNodes.Count > 0)
            {
                ExportRefNodes(cm, tree, parentNodes, result, lang, src);
            }
            var ids = result.Select(o => o.Id).ToArray();
            var rootLevel = this.ExportRootLevel;
            foreach (var n in parentNodes)
            {
                if (n.Level >= rootLevel)
                {
                    if (!ids.Contains(n.NodeId))
                    {
                        result.Add(new CMExportNode(n, lang));
                    }
                }
            }
            ids = result.Select(o => o.Id).ToArray();
            var nds = result.Where(o => o.ParentId == null || !ids.Contains(o.ParentId.Value)).OrderBy(o => o.Position).ToArray();
            foreach (var n in nds)
            {
                n.ComposeChildren(result);
            }
            if (skipNotSaved)
            {
                foreach (var n in nds)
                {
                    n.RemoveChildless();
                }
            }
            return nds;
        }
        /// <summary>
        /// Stamps the export with the display firmware version, the metabase version, the source's
        /// function configuration and this grid's data kind.
        /// </summary>
        public CMExport Export(vCMInfo cm)
        {
            CMExportNode[] lines = CreateExportNodes(cm);
            var fwver = GetUIFwVer(cm.Id);
            var stngsExp = new CMExport(cm.Recloser, fwver, Meta.Version, cm.FuncConf) { DataTypes = new eWellknownObjects[] { Wko }, Nodes = lines };
            return stngsExp;
        }
        /// <summary>
        /// Rejects data not marked with this grid's data kind. It then applies the imported values
        /// to the first source, through the Import menu action over all blocks, after the optional
        /// remapping step.
        /// </summary>
        public void ImportNodes(CMExport import)
        {
            if (import.DataTypes == null || !import.DataTypes.Contains(this.Wko))
            {
                throw new Exception("Imported data of type {0} was not found".Fill(this.Wko));
            }

            vContextMenuInfo dst = new vContextMenuInfo(eCellMenuItem.Import, null, CMs[0], null, null);
            RemapImportDataIfNeeded(import, dst);
            dst.Data = import;
            Menu_SetValues(dst.MenuItemType, dst);
        }
        /// <summary>
        /// Example: metabase versions 1.0 and 2.0 plus a source on 3.1 give [null, 3.1, 2.0, 1.0].
        /// Sources' versions missing from the metabase are added, nulls are dropped before sorting
        /// newest first, and a single null is put at the front.
        /// </summary>
        public Version[] GetUIFwVersions()
        {
            var orderedVersions = Meta.FWVersions.Where(o => o.DevSeriesId == DevSeries).
                    Select(o => o.Version).ToList();
            Version[] cmVers = CMs.Select(o => o.FwVersion).ToArray();
            foreach (var v in cmVers)
            {
                if (!orderedVersions.Contains(v))
                {
                    orderedVersions.Add(v);
                }
            }
            if (orderedVersions.Contains(null))
            {
                orderedVersions.Remove(null);
            }

            orderedVersions = orderedVersions.OrderByDescending(o => o).ToList();
            orderedVersions.Insert(0, null);
            return orderedVersions.ToArray();
        }

        /// <summary>
        /// For value columns of member rows, date and checkbox cells return their raw Value, while
        /// every other cell returns its display text. An empty value shows as the NULL text in
        /// value columns and as null in system columns or the system row. Versions in the system
        /// row are formatted by FwVerToString.
        /// </summary>
        public object GetDisplayValue(string columnName, DataRow dr)
        {
            if (columnName.IsEmpty())
            {
                return null;
            }
            object result = dr[columnName];
            bool sys = IsSysInfoBlockRow(dr);
            bool isSysCol = this.IsSysColumn(columnName);
            if (!isSysCol && !sys)
            {
                var ecell = GetCell(columnName, dr);
                if (ecell != null)
                {
                    if (ecell.Node.EditorTypeId.In(new eEditorTypes?[] { eEditorTypes.Date, eEditorTypes.CheckBox }))
                    {
                        result = ecell.Value;
                    }
                    else
                    {
                        return ecell.GetDisplayText(Lang, this);
                    }
                }
            }
            if (result == null || DBNull.Value.Equals(result))
            {
                if (!isSysCol && !sys)
                {
                    return T.NULL.Get(Lang);
                }
                else
                {
                    return null;
                }
            }
            if (sys)
            {
                if (result is Version)
                {
                    result = FwVerToString(result as Version);
                }
            }
            return result;
        }
        /// <summary>
        /// Locked when the data kind is the sample kind, the recloser's settings are read-only, the
        /// source kind is neither RC5Edit nor SrcFile, or the grid is in merge-import mode.
        /// Example: the sample data kind gives true whatever the source.
        /// </summary>
        public bool IsCMCellsNotEditable(vCMInfo cm)
        {
            bool notEditWko = Wko != eWellknownObjects.CMSettingsSample;
            bool recloserIsReadonly = cm.Recloser.ReadonlySettings;
            bool notEditCMKind = cm.Data.Kind.In(eCMSettingsKinds.RC5Edit, eCMSettingsKinds.SrcFile) ? EditMode == eStngsEditMode.MergeWithImport : true;
            var result = !notEditWko || recloserIsReadonly || notEditCMKind;
            return result;
        }

        protected virtual bool IsColumnVisible(CMColumn col)
        {
            if (VisibleCMInfoIds.IsEmpty())
            {
                return true;
            }
            else
            {
                return VisibleCMInfoIds.Contains(col.CMInfoId);
            }
        }
        /// <summary>
        /// For each column prefix, it looks only at visible sources' cells that are supported, have
        /// DS and DP, and are visible. A mismatch with the previous such cell returns true. A
        /// prefix with exactly one qualifying cell also returns true; that includes a node
        /// supported by only one of two sources, and a single loaded or visible source.
        /// </summary>
        protected bool RowHasDifferentValues(DataRow dr)
        {
            foreach (var kvp in ColPrefix_x_CMColumns)
            {
                var cmColInfos = kvp.Value;
                vEditCell one = null;
                bool oneIsSet = false;
                int nonEmpty = 0;
                foreach (var cmColInfo in cmColInfos)
                {
                    if (IsColumnVisible(cmColInfo))
                    {
                        var cell = GetCell(cmColInfo.ColumnName, dr);
                        if (cell != null && cell.SupportedByFw && !cell.IsDSDPEmpty && cell.Visible)
                        {
                            if (oneIsSet && cell.IsValueNotEquals(one))
                            {
                                return true;
                            }
                            else
                            {
                                one = cell;
                                if (!oneIsSet)
                                {
                                    oneIsSet = true;
                                }
                            }
                            nonEmpty++;
                        }
                    }
                }
                if (nonEmpty == 1)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Rewrites HasDiff on every member row and returns the distinct block ids with
        /// differences. Only SetDiffViewMode keeps that list.
        /// </summary>
        protected virtual int[] CalcRowDifferents()
        {
            List<int> diffBlockIds = new List<int>();
            foreach (DataRow r in Table.Rows)
            {
                if (IsSysInfoBlockRow(r))
                {
                    continue;
                }
                bool hasDif = RowHasDifferentValues(r);
                r["HasDiff"] = hasDif;
                if (hasDif)
                {
                    int blockId = (int)r["BlockId"];
                    diffBlockIds.AddIfNotExists<int>(blockId);
                }
            }
            return diffBlockIds.ToArray();
        }

        /// <summary>
        /// Unlike RowHasDifferentValues, this ignores the visible-source filter and needs at least
        /// two cells under a prefix. It reports the prefix when any cell is unsupported, lacks DS
        /// and DP, or is invisible, or when the cells hold two or more distinct values, compared by
        /// object equality. Returns null when nothing differs.
        /// </summary>
        public IDictionary<string, vEditCell[]> GetRowDiffCells(DataRow dr)
        {
            Dictionary<string, vEditCell[]> result = new Dictionary<string, vEditCell[]>();
            foreach (var kvp in ColPrefix_x_CMColumns)
            {
                var columnNamePrefix = kvp.Key;
                var cmColInfos = kvp.Value;
                vEditCell[] cells = cmColInfos.Select(o => GetCell(o.ColumnName, dr)).Where(o => o != null).ToArray();
                if (cells.Length >= 2)
                {
                    if (cells.Any(o => !o.SupportedByFw || o.IsDSDPEmpty || !o.Visible))
                    {
                        result.Add(columnNamePrefix, cells);
                    }
                    else
                    {
                        var valCount = cells.Select(o => o.Value).Distinct().Count();
                        if (valCount >= 2)
                        {
                            result.Add(columnNamePrefix, cells);
                        }
                    }
                }
            }
            if (result.Count <= 0)
            {
                return null;
            }
            return result;
        }
        /// <summary>
        /// Relies on DiffRowBlockIds being current, which GetDiffs ensures by forcing a diff view
        /// refresh.
        /// </summary>
        internal ValueDiffInfo[] GetBlockDiffs(vBlock block)
        {
            List<ValueDiffInfo> result = new List<ValueDiffInfo>();
            if (block.Visible && DiffRowBlockIds.Contains(block.Id))
            {
                foreach (DataRow r in Table.Rows)
                {
                    if (RowHasDiff(r) && GetRowBlockId(r) == block.Id)
                    {
                        var diffCells = GetRowDiffCells(r);
                        if (diffCells != null && diffCells.Count > 0)
                        {
                            foreach (var diffCellKvp in diffCells)
                            {
                                var diffCell = diffCellKvp.Value;
                                if (diffCell.IsNotEmpty())
                                {
                                    result.Add(new ValueDiffInfo(diffCellKvp.Key, diffCell, GetRowId(r), block, Wko, Lang));
                                }
                            }
                        }
                    }
                }
            }
            return result.ToArray();
        }
        /// <summary>
        /// Forces diff view to refresh DiffRowBlockIds and row flags, then restores the previous
        /// mode, refreshing again. Points and TCC library blocks are read from their sub-table;
        /// Single throws unless exactly one sub-table belongs to such a block.
        /// </summary>
        public ValueDiffInfo[] GetDiffs()
        {
            List<ValueDiffInfo> result = new List<ValueDiffInfo>();
            var oldDiffViewMode = DiffViewMode;
            if (!DiffViewMode)
            {
                SetDiffViewMode(true, true);
            }

            foreach (var block in Blocks)
            {
                if (block.Member.IsPointsStruct || block.Member.IsTCCLibs)
                {
                    var dt = SubDTs.Single(o => o.Block == block);
                    result.AddRange(dt.GetBlockDiffs(block));
                }
                else
                {
                    result.AddRange(GetBlockDiffs(block));
                }
            }

            if (!oldDiffViewMode)
            {
                SetDiffViewMode(false, true);
            }
            return result.ToArray();
        }
        /// <summary>
        /// With force, the refresh runs even when the mode is unchanged. Row differences are
        /// recomputed here and in every sub-table, the block id list is rebuilt, and the current
        /// block's filter is reapplied.
        /// </summary>
        public void SetDiffViewMode(bool mode, bool force)
        {
            if (DiffViewMode != mode || force)
            {
                DiffViewMode = mode;
                List<int> ids = new List<int>();
                ids.AddRange(CalcRowDifferents());

                if (_subDTs.IsNotEmpty())
                {
                    foreach (SubDT o in _subDTs)
                    {
                        o.SetDiffViewMode(DiffViewMode, force);
                        ids.AddRange(o.DiffRowBlockIds);
                    }
                }
                DiffRowBlockIds = ids.Distinct().ToArray();
                ShowSelectedBlockRows();
            }
        }
        /// <summary>
        /// Only stores the ids; visibility, counts and the row filter change only when they are
        /// next recalculated.
        /// </summary>
        public void SetVisibleCMs(int[] cmInfoIds)
        {
            VisibleCMInfoIds = cmInfoIds;
        }
        /// <summary>
        /// Uses the documentation file of the node's own struct type, or else the one of its parent
        /// node's struct type in the cell's profile tree.
        /// </summary>
        public string GetCellDocumentation(vEditCell cell)
        {
            if (cell == null)
            {
                return null;
            }
            string docFile = null;
            if (cell.Node.StructType != null)
            {
                docFile = cell.Node.StructType.DocFile;
            }
            if (docFile.IsEmpty())
            {
                var tree = GetProfileTree(cell.RCType);
                if (tree != null)
                {
                    var parentNode = tree.GetParent(cell.Node);
                    if (parentNode != null)
                    {
                        if (parentNode.StructType != null)
                        {
                            docFile = parentNode.StructType.DocFile;
                        }
                    }
                }
            }
            return docFile;
        }
        public string GetBlockDocumentation(vBlock block)
        {
            if (block == null)
            {
                return null;
            }
            if (!block.StructTypeAlias.IsEmpty())
            {
                var blockStructType = Meta.Structs.FirstOrDefault(o => o.Alias == block.StructTypeAlias);
                if (blockStructType != null)
                {
                    return blockStructType.DocFile;
                }
            }
            return null;
        }
        /// <summary>
        /// Rejects null unless the cell allows it. The row is written first, which throws when the
        /// cell has no row, and then the settings and dependents follow; returns true once both
        /// were done.
        /// </summary>
        public bool SetUserValEx(vEditCell cell, object value, eCellMenuItem? menuCommand = null)
        {
            if (cell == null)
            {
                return false;
            }

            if (value == null && !cell.AllowNull)
            {
                return false;
            }

            SetDataRowValue(cell, value);
            this.SetUserVal(cell, value, menuCommand);
            return true;
        }
        /// <summary>
        /// Matches the source row's cell by the source column name, or by the destination's column
        /// name when the source gives none.
        /// </summary>
        protected virtual vEditCell GetPasteSourceCell(vEditCell[] srcRowCells, vEditCell dstCell, vContextMenuInfo src)
        {
            string columnName = src.ColumnName.IsEmpty() ? dstCell.ColumnName : src.ColumnName;
            vEditCell res = srcRowCells.FirstOrDefault(o => o.ColumnName == columnName);
            return res;
        }
        protected virtual bool CellResetToDefault(vEditCell edcell)
        {
            if (edcell.Visible && (this.SetUserValEx(edcell, edcell.DefaultValue, eCellMenuItem.ResetToDefault)))
            {
                return true;
            }
            return false;
        }
        protected virtual bool CellUndoChange(vEditCell edcell)
        {
            if (edcell.Visible && edcell.IsChanged && (this.SetUserValEx(edcell, edcell.BeforeEditValue, eCellMenuItem.UndoChange)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A single source cell is used whatever its column. The source must differ from the
        /// destination and be visible and supported by the firmware.
        /// </summary>
        protected virtual bool CellPaste(vEditCell edcell, vEditCell[] srcRowCells, vContextMenuInfo src)
        {
            vEditCell srCell = srcRowCells.Length == 1 ? srcRowCells[0] : GetPasteSourceCell(srcRowCells, edcell, src);
            if (srCell != null && srCell != edcell && srCell.Visible && srCell.SupportedByFw && (this.SetUserValEx(edcell, srCell.Value, eCellMenuItem.Paste)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts only the listed actions. It acts on the destination source's cells in this block
        /// (narrowed to one column when given), ordered by row and then column name, and counts
        /// only successful sets. Paste first groups the source's edit cells by row, and Import
        /// reads values from dst.Data at the destination's display firmware version.
        /// </summary>
        private int Menu_SetBlockCellValues(vBlock block, eCellMenuItem valType, vContextMenuInfo dst, vContextMenuInfo src)
        {
            int result = 0;
            if (!(valType == eCellMenuItem.ResetToDefault || valType == eCellMenuItem.UndoChange || valType == eCellMenuItem.Paste || valType == eCellMenuItem.FixErrors || valType == eCellMenuItem.Import || valType == eCellMenuItem.EnableAll || valType == eCellMenuItem.DisableAll || valType == eCellMenuItem.Randomize))
            {
                throw new Exception(T.Unsupported_value_type__0_.Get(Lang).Fill(valType));
            }

            var cells = this.GetBlockCells(block);
            if (cells == null || cells.Count == 0)
            {
                return result;
            }
            var selectedCells = cells.Where(o => o.CMInfoId == dst.CMInfo.Id);
            if (!dst.ColumnName.IsEmpty())
            {
                selectedCells = selectedCells.Where(o => o.ColumnName == dst.ColumnName);
            }
            selectedCells = selectedCells.OrderBy(o => o.RowId).ThenBy(o => o.ColumnName).ToArray();

            Dictionary<int, vEditCell[]> dict = null;
            var settings = (ICMSettings)null;
            var fwVer = (Version)null;

            if (valType == eCellMenuItem.Paste)
            {
                dict = new Dictionary<int, vEditCell[]>();
                var csls = GetBlockCells(block).Where(o => o is vEditCell && o.CMInfoId == src.CMInfo.Id).Select(o => (vEditCell)o);
                foreach (var grp in csls.GroupBy(o => o.RowId))
                {
                    dict.Add(grp.Key, grp.ToArray());
                }
            }
            if (valType == eCellMenuItem.Import)
            {
                settings = dst.Data as ICMSettings;
                fwVer = GetUIFwVer(dst.CMInfo.Id);
            }

            foreach (var cell in selectedCells)
            {
                if ((cell is vEditCell) && cell.SupportedByFw)
                {
                    var edCell = (vEditCell)cell;

                    // Merge mode only needs a cell to be able to show its selector editor;
                    // otherwise the full editor must be available.
                    if (EditMode == eStngsEditMode.MergeWithImport)
                    {
                        if (!edCell.CanShowEditorForSelector)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (!edCell.CanShowEditor)
                        {
                            continue;
                        }
                    }

                    if (dst.IsCellSuitable(edCell))
                    {
                        if (valType == eCellMenuItem.ResetToDefault)
                        {
                            if (CellResetToDefault(edCell))
                            {
                                result++;
                            }
                        }
                        else if (valType == eCellMenuItem.UndoChange)
                        {
                            if (CellUndoChange(edCell))
                            {
                                result++;
                            }
                        }
                        else if (valType == eCellMenuItem.FixErrors)
                        {
                            if (edCell.Visible && !edCell.IsValid && (this.SetUserValEx(edCell, edCell.DefaultValue, valType)))
                            {
                                result++;
                            }
                        }
                        else if (valType == eCellMenuItem.Paste)
                        {
                            vEditCell[] selectedRowCells = null;
                            if (dict.TryGetValue(cell.RowId, out selectedRowCells))
                            {
                                if (CellPaste(edCell, selectedRowCells, src))
                                {
                                    result++;
                                }
                            }
                        }
                        else if (valType == eCellMenuItem.Import)
                        {
                            var cmVal = settings.GetVal(edCell.Node, fwVer);
                            if (cmVal != null)
                            {
                                var valInfo = cmVal.GetUIValFormat(edCell.Node, fwVer);
                                if (valInfo != null)
                                {
                                    if (this.SetUserValEx(edCell, valInfo.Value, valType))
                                    {
                                        result++;
                                    }
                                }
                            }
                        }
                        else if (valType == eCellMenuItem.EnableAll)
                        {
                            if (edCell.Visible)
                            {
                                var edtype = edCell.Node.EditorTypeId;
                                if (edtype == eEditorTypes.CheckBox)
                                {
                                    if (this.SetUserValEx(edCell, true, valType))
                                    {
                                        result++;
                                    }
                                }
                            }
                        }
                        else if (valType == eCellMenuItem.DisableAll)
                        {
                            if (edCell.Visible)
                            {
                                var edtype = edCell.Node.EditorTypeId;
                                if (edtype == eEditorTypes.CheckBox)
                                {
                                    if (this.SetUserValEx(edCell, false, valType))
                                    {
                                        result++;
                                    }
                                }
                            }
                        }
                        else if (valType == eCellMenuItem.Randomize)
                        {
                            if (edCell.Visible && edCell.Enable)
                            {
                                var v = edCell.GetRandomValue();
                                if (v != null)
                                {
                                    if (this.SetUserValEx(edCell, v, valType))
                                    {
                                        result++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Acts on the destination block (or else the source block) with all its descendants, or on
        /// every block when neither exists; merge mode drops skipped blocks. TCC library blocks are
        /// handled by their sub-tables in a first pass, points blocks by theirs in a second pass
        /// together with ordinary blocks. When anything changed, block changes, errors and totals
        /// and the row differences are recomputed.
        /// </summary>
        public int Menu_SetValues(eCellMenuItem valType, vContextMenuInfo dst, vContextMenuInfo src = null)
        {
            int result = 0;
            List<vBlock> blocks = null;
            vBlock dstBlock = dst.Block;
            if (dstBlock == null && src != null)
            {
                dstBlock = src.Block;
            }
            if (dstBlock != null)
            {
                blocks = new List<vBlock>();
                blocks.Add(dstBlock);
                if (dstBlock.HasChildren)
                {
                    blocks.AddRange(dstBlock.GetChilds());
                }
            }
            else
            {
                blocks = Blocks;
            }

            if (this.IsMergeMode)
            {
                blocks = blocks.Where(o => !NeedSkipBlock(o)).ToList();
            }

            blocks = blocks.OrderBy(o => o.Level).ToList();
            this.Table.BeginLoadData();

            foreach (var block in blocks)
            {
                if (block.Member.IsTCCLibs && this.SubDTs.IsNotEmpty())
                {
                    var subdt = this.SubDTs.FirstOrDefault(o => o.Block.Id == block.Id);
                    if (subdt != null)
                    {
                        int resCnt = subdt.Menu_SetBlockCellValues(block, valType, dst, src);
                        if (resCnt > 0)
                        {
                            subdt.CalcRowDifferents();
                            result += resCnt;
                        }
                    }
                }
            }
            foreach (var block in blocks)
            {
                int resCnt = 0;
                if (block.Member.IsPointsStruct)
                {
                    if (this.SubDTs.IsNotEmpty())
                    {
                        var subdt = this.SubDTs.FirstOrDefault(o => o.Block.Id == block.Id);
                        if (subdt != null)
                        {
                            resCnt = subdt.Menu_SetBlockCellValues(subdt.Block, valType, dst, src);
                            if (resCnt > 0)
                            {
                                subdt.CalcConflicts();
                                subdt.CalcRowDifferents();
                            }
                        }
                    }
                }
                else if (!block.Member.IsTCCLibs)
                {
                    resCnt = this.Menu_SetBlockCellValues(block, valType, dst, src);
                }
                result += resCnt;
            }

            this.Table.EndLoadData();

            if (result > 0)
            {
                bool changesCountChanged = false;
                foreach (var block in blocks)
                {
                    var cells = this.GetBlockVisibleCells(block);
                    changesCountChanged = block.CalcChangesAndDifferFromCM(cells) || changesCountChanged;
                    block.CalcErrorsCount(cells);
                    if (!block.Member.IsTCCLibs)
                    {
                        this.CalcBlockTotals(block);
                    }
                }
                CalcRowDifferents();
                if (changesCountChanged)
                {
                    RaiseChangesCountChanged();
                }
            }

            return result;
        }

        #region import
        /// <summary>
        /// True when any visible block reports pending changes.
        /// </summary>
        public virtual bool IsNeedSave()
        {
            var result = Array.Exists(VisibleBlocks, o => o.ChangesCount > 0);
            return result;
        }

        /// <summary>
        /// The cast throws if the first source in merge mode is not an export source.
        /// </summary>
        internal vCMExportInfo ImportSrc
        {
            get
            {
                if (IsMergeMode)
                {
                    return (vCMExportInfo)CMs[0];
                }
                else
                {
                    return null;
                }
            }
        }
        internal vCMInfo ImportDst
        {
            get
            {
                if (IsMergeMode)
                {
                    return CMs[1];
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Does nothing in the base; ImportNodes calls it before applying imported values.
        /// </summary>
        internal virtual void RemapImportDataIfNeeded(CMExport data, vContextMenuInfo dst)
        {
        }
        #endregion

        #region GetUploadWarnMsg
        /// <summary>
        /// Appends a message only when there is a previous value to compare, from the last settings
        /// or curVal. The node is the first whose Path contains subPath and whose last DS and DP
        /// match. Enum values become names, and other values their UI text. When the text differs,
        /// the line shows parent name, node name, the old value (or none when absent) and the new
        /// value, wrapped in colour tags.
        /// </summary>
        protected static void AddWarnMsg(List<string> result, StructTree tree, ICMSettings lastSettings, ICMSettings newSettings, string subPath, string ds, string dp, Version fwVer, eLangs lang, string curVal = null)
        {
            if (lastSettings == null && curVal == null)
            {
                return;
            }

            var node = tree.Nodes.FirstOrDefault(o => o.Path != null && o.Path.Contains(subPath) && o.LastDS == ds && o.LastDP == dp);
            if (node != null)
            {
                var newVal = newSettings.GetVal(node, fwVer);
                if (newVal != null)
                {
                    string newValStr = null;
                    if (node.EnumType != null)
                    {
                        newValStr = node.EnumType.GetValueName(newVal.AsInt, lang);
                    }
                    else
                    {
                        newValStr = Convert.ToString(newVal.GetUIValFormat(node, fwVer).Value);
                    }

                    if (lastSettings != null)
                    {
                        var curntVal = lastSettings.GetVal(node, fwVer);
                        if (curntVal != null)
                        {
                            if (node.EnumType != null)
                            {
                                curVal = node.EnumType.GetValueName(curntVal.AsInt, lang);
                            }
                            else
                            {
                                curVal = Convert.ToString(curntVal.GetUIValFormat(node, fwVer).Value);
                            }
                        }
                    }
                    if (newValStr != curVal)
                    {
                        var parent = tree.GetParent(node);
                        var pname = parent == null ? "" : parent.Name.GetByLang(lang);

                        result.Add("<color=green>{0}->{1}</color>: [<color=gray>{2}</color>] => [<color=blue>{3}</color>]".Fill(pname, node.Name.GetByLang(lang), curVal ?? "none", newValStr));
                    }
                }
            }
        }
        /// <summary>
        /// Converts DS and DP to their decimal text and uses the string overload.
        /// </summary>
        protected static void AddWarnMsg(List<string> result, StructTree tree, ICMSettings lastSettings, ICMSettings newSettings, string subPath, int ds, int dp, Version fwVer, eLangs lang, string curVal = null)
        {
            AddWarnMsg(result, tree, lastSettings, newSettings, subPath, ds.ToString(), dp.ToString(), fwVer, lang, curVal);
        }
        #endregion GetUploadWarnMsg

        /// <summary>
        /// Returns false when nothing changed. Otherwise it saves, commits and then pushes fresh
        /// counts to the reclosers and their database.
        /// </summary>
        public bool SaveChanges()
        {
            var changes = GetChangesTree();
            if (changes.Count == 0)
            {
                return false;
            }
            SaveChanges(changes);
            ActualizeCMSettingCounts();

            return true;
        }
        /// <summary>
        /// Does nothing when the language is unchanged. Otherwise it renames blocks, rewrites
        /// member rows' names and unit names, renames the firmware row by its alias, and refreshes
        /// every row's block name.
        /// </summary>
        public virtual void SetLang(eLangs lang)
        {
            if (Lang == lang)
            {
                return;
            }
            Lang = lang;
            Blocks.ForEach(o => o.SetLang(lang));
            if (SysInfoBlock != null)
            {
                SysInfoBlock.SetLang(lang);
            }
            foreach (DataRow row in Table.Rows)
            {
                StructMember mbr = row["Member"] as StructMember;
                if (mbr != null)
                {
                    row["Name"] = this.GetRowName(mbr, lang);
                    if (mbr.Units != null)
                    {
                        row["Units"] = mbr.Units.Name.GetByLang(lang);
                    }
                }
                int blockId = (int)row["BlockId"];
                if (blockId == SYSINFO_BLOCK_ID)
                {
                    var alias = row["Alias"] as string;
                    if (alias == SYS_MEMBER_ALIAS_FwVer)
                    {
                        row["Name"] = T.Firmware_v.Get(lang);
                    }
                    row["BlockName"] = SysInfoBlock.Name;
                }
                else
                {
                    var block = Blocks.FirstOrDefault(o => o.Id == blockId);
                    if (block != null)
                    {
                        row["BlockName"] = block.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the first source's cells, including sub-table cells, and keeps nodes of
        /// firmware-supported edit cells that have DS and DP; it needs CMs to be non-empty.
        /// </summary>
        public List<StructTreeNode> GetNodesSupportedByFw()
        {
            var cells = new List<vCell>();
            var firstCMInfoId = CMs.First().Id;
            cells.AddRange(this.GetCMCells(firstCMInfoId));
            if (this.SubDTs.IsNotEmpty())
            {
                foreach (var dt in this.SubDTs)
                {
                    cells.AddRange(dt.GetCMCells(firstCMInfoId) ?? new List<vCell>());
                }
            }
            List<StructTreeNode> res = new List<StructTreeNode>();
            foreach (var cell in cells)
            {
                if (cell.SupportedByFw && cell.Node != null && cell is vEditCell)
                {
                    var ecell = (vEditCell)cell;
                    if (!ecell.IsDSDPEmpty)
                    {
                        res.Add(ecell.Node);
                    }
                }
            }
            return res;
        }


        /// <summary>
        /// Tries the shared library cache, then the cell's own settings. In merge mode it then
        /// tries the first export source; otherwise it tries each source in order until one has the
        /// library. A null key returns null.
        /// </summary>
        protected TCCLibrary FindTCCLibrary(string libKey, vEditCell cell)
        {
            TCCLibrary lib = null;
            if (libKey != null && !TCCLibraryManager.Cached.TryGetValue(libKey, out lib))
            {
                var settings = this.GetCellSettings(cell);
                lib = settings.GetTCCLib(libKey);
                if (lib == null)
                {
                    if (this.EditMode == eStngsEditMode.MergeWithImport)
                    {
                        var import = CMs.FirstOrDefault(o => o.Data is CMExport);
                        if (import != null)
                        {
                            lib = import.Data.GetTCCLib(libKey);
                        }
                    }
                    else
                    {
                        foreach (var src in CMs)
                        {
                            lib = src.Data.GetTCCLib(libKey);
                            if (lib != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return lib;
        }
        #region dispose
        /// <summary>
        /// Releases references and empties the indexes, then disposes the table, every block and
        /// every sub-table; VisibleBlocks returns an empty array afterwards because Blocks is null.
        /// </summary>
        public virtual void Dispose()
        {
            this.Meta = null;
            this.CMs = null;
            if (this.Table != null)
            {
                Table.Dispose();
                this.Table = null;
            }
            this.BlockId_x_Cells.Clear();
            this.CMInfoId_x_Cells.Clear();
            this.RowId_x_ColNameHash_x_Cells.Clear();
            this.Cells.Clear();
            if (Blocks != null)
            {
                Blocks.ForEach(o => o.Dispose());
                Blocks.Clear();
                Blocks = null;
            }
            this.ColSpans.Clear();
            if (_subDTs != null)
            {
                _subDTs.ForEach(o => o.Dispose());
                _subDTs.Clear();
                _subDTs = null;
            }
        }
        #endregion
        #endregion
    }
}
