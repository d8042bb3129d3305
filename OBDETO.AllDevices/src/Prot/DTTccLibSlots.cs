/*
 * Builds and edits a table of library slots for one protection block: one row per member of the
 * block's struct type, and for each device (vCMInfo) one column per member of the slot struct.
 * Create, AddCMs and UpdateCMs all run through CreateAddModifyCMs, which builds rows and edit
 * cells, counts references to each slot's library and fills in missing slot names. A per-device
 * cache holds the parent table's library-reference cells (nodes with IsTCCLibrary); reference
 * counts, slot erasing and library insertion read it. The cells sharing a device and RowId form
 * one slot, told apart by the node aliases UniqueKey, MMIName, Parameters and RefCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.TCC;
using MellaVan.Data;
using CYDENOR.Common;
using OBDETO.Localization;

namespace OBDETO.AllDevices.Prot
{
    /// <summary>
    /// A sub-table of a parent table: profile trees, library-reference cells and type cells are all
    /// taken from ParentDT.
    /// </summary>
    internal sealed class DTTccLibSlots : SubDT
    {
        /// <summary>
        /// Keyed by device id. Filled on Create or Add, emptied for a device on Remove and cleared
        /// in Dispose. Dictionary.Add throws if the same device is added twice.
        /// </summary>
        private Dictionary<int, vProtEditCell[]> CMInfoId_x_TCCLibraryCells = new Dictionary<int, vProtEditCell[]>();

        public DTTccLibSlots(IDT parentDT, vBlock block, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(parentDT, block, meta, devMode, buildType, editMode)
        {
            // The slot struct is the first member of the block's struct type that is itself a
            // struct; First throws if there is none. Its members name the per-device columns and
            // the child nodes of every row's node.
            SlotStruct = Block.Member.StructType.Members.First(o => o.IsTypeOfStruct).StructType;
        }

        public override vBlock[] VisibleBlocks
        {
            get 
            {
                // Only this table's own block is exposed, and only while it is visible; otherwise
                // an empty array, never null.
                if (Block != null && Block.Visible)
                    return new vBlock[] { Block };
                else
                    return new vBlock[0];
            }
        }

        internal StructType SlotStruct { get; private set; }

        public override bool IsCustomColumn(string columnName)
        {
            // Only the "Commands" column added on Create counts as custom; a null name gives
            // false.
            return columnName != null && columnName.In("Commands");
        }

        protected override void CreateRecloserColumns(vCMInfo cm)
        {
            // Adds one column per slot struct member for this device, in Position order, typed by
            // the member's value type.
            foreach (var sMember in SlotStruct.Members.OrderBy(o=>o.Position))
            {
                AddRecloserColumn(sMember.Alias, cm.Id, sMember.GetValType());
            }
        }

        public override StructTree GetProfileTree(int rcType)
        {
            // Trees come from the parent, so slot node paths resolve against the same trees as the
            // parent's settings.
            return ParentDT.GetProfileTree(rcType);
        }

        public override List<vCell> GetBlockCells(vBlock block)
        {
            // Any block other than this table's own, or null, yields null rather than an empty
            // list.
            if (block == null || block.Id != Block.Id)
                return null;
            return Cells;
        }

        private void CreateAddModifyCMs(IEnumerable<vCMInfo> cms, eLangs lang, eCMModifyType mod)
        {
            // Columns must exist before rows are filled. Update keeps the columns and only
            // refreshes the stored user firmware version, which CreateOrModifyRows reads back
            // through GetUIFwVer.
            if (mod.In(eCMModifyType.Create, eCMModifyType.Add))
                CreateOrModifyColumns(cms, mod);            
            else if (mod == eCMModifyType.Update)
            {
                //Обновляем пользовательскую версию firmware
                foreach (var cm in cms)
                    SetUIFwVer(cm.Id, cm.FwVersion);
            }
            // Row and cell building runs between BeginLoadData and EndLoadData; reference counts
            // and slot repair read the cells that CreateOrModifyRows creates, so they must follow
            // it.
            Table.BeginLoadData();
            // добавляем строки макета настройки, заполняем ячейки текущими значениями параметров, добавляем их в словарь Node_x_EditCell 
            CreateOrModifyRows(lang, cms, mod);
            // создаем обратные ссылки на ячейки, от которых зависят видимость и допустимость значений текущей ячейки                  
            CalcCellBindings(cms, mod);
            //устанавливаем в ячейки стандартные для класса ComboFirstValIsDefault значения 
            SetDefaults(lang, cms);
            //Подсчитам количество ссылок на каждую используемую ТСС библиотеку
            CalcReferences(cms);
            // Runs after CalcReferences and fills in slot names that are empty although a key is
            // set.
            FixSlotErrors(cms);
            // Вычисляем, у каких строк есть различия с другим подключением (является ли строка строкой-источником или целью различий) 
            CalcRowDifferents();
            Table.EndLoadData();
            //проверяем видимость блокирующих параметров и количество видимых записей между верхним и нижним блоком 
            CalсBlocksVisibilityAndCounts();
        }        

        public override void Create(eLangs lang)
        {
            // A second call throws. The language stored here is the one AddCMs and UpdateCMs pass
            // on later.
            if (DataCreated) 
                throw new Exception(T.Data_already_created.Get(lang));
            Lang = lang; 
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

        protected override void CreateOrModifyRows(eLangs lang, IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            if (mod.In(eCMModifyType.Create, eCMModifyType.Add))
            {
                // The "Commands" column is added once, only on Create.
                if (mod == eCMModifyType.Create)
                    Table.Columns.Add("Commands", typeof(string));
                foreach (var cm in cms)
                {
                    // Setting cells that reference a library are cached per device at creation or add;
                    // reference counts and slot lookups read this cache, not the parent table.
                    var tccLibraryCells = ParentDT.GetCMCells(cm.Id).Where(o => o.Node.IsTCCLibrary).Cast<vProtEditCell>().ToArray();
                    // Each device's cached cells are taken once, at the moment of Create or Add;
                    // later changes to which parent cells reference a library are seen through
                    // their current Value, not by rebuilding this array.
                    CMInfoId_x_TCCLibraryCells.Add(cm.Id, tccLibraryCells);
                }
            }
            else if (mod == eCMModifyType.Remove)
                foreach (var cm in cms)
                {
                    // Remove only drops the cache entry; a missing id is ignored.
                    if (CMInfoId_x_TCCLibraryCells.ContainsKey(cm.Id))
                       CMInfoId_x_TCCLibraryCells.Remove(cm.Id);
                }

            // One row per member of the block's struct, in Position order; hidden members appear
            // only in dev mode, and members bound to another build type are skipped.
            foreach (var m in Block.Member.StructType.Members.OrderBy(o => o.Position))
            {
                if (m.Hidden && !DevMode) continue; //убираем технологические свойства
                if (m.BuildTypeId != null && m.BuildTypeId != BuildType) continue; //убираем свойства, которые не для данного BuildType
                // Create makes a new row; Add and Update find the existing row of this block and
                // member.
                var dr = mod == eCMModifyType.Create ? NewTableRow(Block, m, lang) : GetDataRow(Block.Id, m);
                int rowId = (int)dr["RowId"];
                foreach (var ci in cms)
                {
                    var rc = ci.Recloser;
                    var cm = ci.Data;
                    var tree = GetProfileTree(rc.RCType);
                    var uiverCM = GetUIFwVer(ci.Id);
                    // Получаем ветку в зависимости от RCType конкретного РУ и свойства строки                   
                    var nodeFullPath = Helper.Fill("{0}.Prot.{1}.{2}", tree.StructAlias, Block.Member.Alias, m.Alias);
                    var node = tree.GetNodeByFullPath(nodeFullPath);

                    foreach(var sMember in SlotStruct.Members.OrderBy(o => o.Position))
                    {
                        // The slot node path is the row node's Path and Alias followed by the slot
                        // member alias.
                        var nodeSlotFullPath = Helper.Fill("{0}.{1}.{2}", node.Path, node.Alias, sMember.Alias);
                        var nodeSlot = tree.GetNodeByFullPath(nodeSlotFullPath);
                        // Slot members that a device's tree lacks get no cell, so the alias
                        // lookups later in this class may find nothing for that device.
                        if (nodeSlot == null) continue;
                        var columnName = DTBase.GetColumnName(sMember.Alias, ci.Id);

                        object userVal;
                        object val;
                        string columnConf;
                        // Writes the device's current value into the row and returns the column
                        // config, user value and value that the cell is built from.
                        SetDataRowCellValue(cm, nodeSlot, dr, columnName, uiverCM, out columnConf, out userVal, out val);

                        if (mod.In(eCMModifyType.Create, eCMModifyType.Add))
                        {                        
                            var notEditable = IsCMCellsNotEditable(ci);
                            // Create and Add make a new slot cell and register it; Update below
                            // reinitialises the cell already in that row and column.
                            var edCell = new vTccLibSlotEditCell(rowId, ci.Id, Block.Id, rc.RCType, uiverCM, nodeSlot, node, columnName, userVal, val, columnConf, notEditable);
                            AddEditCell(edCell);
                        }
                        else if (mod == eCMModifyType.Update)
                        {
                            var cell = GetCell(columnName, dr);
                            cell.Reinitialize(val, userVal, false, IsCMCellsNotEditable(ci));
                        }
                    }
                }
                // The new row joins the table only after every device's cells for it have been
                // filled.
                if (mod == eCMModifyType.Create)
                    Table.Rows.Add(dr);
            }
        }       

        /// <summary>
        /// Slot cells get no bindings to other cells; the empty override keeps the base computation
        /// from running here.
        /// </summary>
        protected override void CalcCellBindings(IEnumerable<vCMInfo> cms, eCMModifyType mod)
        {
            
        }       

        public override void ShowSelectedBlockRows()
        {
            // There is one block only, so the selected block's rows are always this block's rows.
            ShowBlockRows(Block);
        }

        protected override List<string> GetRowFilter(vBlock selectedBlock)
        {
            // The filter ignores the selected block: visible rows only, and in diff view only rows
            // that have a difference.
            var list = new List<string>();
            list.Add(Helper.Fill("({0} = true)", "RowVisible"));
            if (DiffViewMode)
                list.Add(Helper.Fill("({0} = true)", "HasDiff"));
            return list;
        }

        /// <summary>
        /// Returns the cached parent cells whose value is the string libKey. Null when the device
        /// has no cache entry, an empty array when nothing matches.
        /// </summary>
        private vProtEditCell[] GetTCCLibraryRefs(string libKey, int cmInfoId)
        {
            vProtEditCell[] tccLibraryCells = null;
            vProtEditCell[] res = null;
            if (CMInfoId_x_TCCLibraryCells.TryGetValue(cmInfoId, out tccLibraryCells))
                res = tccLibraryCells.Where(o => o.Value is string && (string)o.Value == libKey).ToArray();
            return res;
        }

        private vTccLibSlotEditCell[] GetSlotCells(int cmInfoId, int rowId)
        {
            // Every cell a device has in one row belongs to the same slot; the Cast expects all of
            // them to be slot cells.
            return GetCMCells(cmInfoId).Where(o => o.RowId == rowId).Cast<vTccLibSlotEditCell>().ToArray();         
        }

        private vTccLibSlotEditCell[] GetSlotCells(vTccLibSlotEditCell cell)
        {
            return GetSlotCells(cell.CMInfoId, cell.RowId);
        }

        internal vProtEditCell[] GetSlotRefs(vTccLibSlotEditCell cell)
        {
            // The slot's library is named by its UniqueKey cell; with no such cell or an empty key
            // there are no references and null is returned.
            var keyCell = GetSlotCells(cell).FirstOrDefault(o => o.Node.Alias == "UniqueKey");
            if (keyCell != null && !keyCell.ValueIsNull)
            {
                var libKey = (string)keyCell.Value;
                return GetTCCLibraryRefs(libKey, keyCell.CMInfoId);
            }
            else
                return null;
        }        

        internal Dictionary<vProtEditCell, vProtEditCell> GetTCCTypeCell_x_TCCLibraryCell(vProtEditCell[] tccLibraryCells)
        {
            if (tccLibraryCells != null && tccLibraryCells.Length > 0)
            {
                var dict = new Dictionary<vProtEditCell, vProtEditCell>();
                // Type cells are read for the device of the first input cell, so all input cells
                // are expected to share that device.
                var tccTypeCells = ParentDT.GetCMCells(tccLibraryCells[0].CMInfoId).Where(o => o.Node.IsTCCType).ToArray();
                foreach (var tccLibCell in tccLibraryCells)
                {
                    var c = tccLibCell;
                    // A library cell's type cell is the one whose DependentCells contain it; when
                    // none does, the value stored for that key is null.
                    var val = tccTypeCells.FirstOrDefault(o => o.DependentCells != null && o.DependentCells.Contains(c)) as vProtEditCell;
                    // Dictionary.Add throws if the input array repeats a cell.
                    dict.Add(tccLibCell, val);
                }
                return dict;
            }
            // Null and empty input both give null, not an empty dictionary.
            return null;
        }

        private void CalcReferences(IEnumerable<vCMInfo> cms)
        {
            // For each row and device, writes into the RefCount cell the number of parent settings
            // using the slot's library and their paths.
            foreach (var dr in Table.Rows.Cast<DataRow>())
            {
                int rowId = (int)dr["RowId"];
                foreach (var ci in cms)
                {
                    //Обработка RefCount                    
                    var dcells = GetSlotCells(ci.Id, rowId);
                    var refCountCell = dcells.FirstOrDefault(o => o.Node.Alias == "RefCount");
                    var keyCell = dcells.FirstOrDefault(o => o.Node.Alias == "UniqueKey");
                    if (refCountCell == null) continue;
                    string userVal = null;
                    if (keyCell != null && !keyCell.ValueIsNull)
                    {
                        string libKey = (string)keyCell.Value;
                        var tccLibCells = GetTCCLibraryRefs(libKey, ci.Id);
                        // A device without a cache entry gives null here and counts as zero
                        // references.
                        var cnt = tccLibCells == null ? 0 : tccLibCells.Count();
                        if (cnt > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            // The text is the count on the first line, then one path per line;
                            // AppendLine ends each with Environment.NewLine.
                            sb.AppendLine(cnt.ToString());
                            foreach (var tlc in tccLibCells)
                            {
                                var refPath = tlc.Node.Path;
                                refPath = Helper.RemoveSuffix(refPath, ".Lib");
                                var pos = refPath.IndexOf(".Prot.");
                                if (pos > 0)
                                    refPath = refPath.Substring(pos + ".Prot.".Length);
                                sb.AppendLine(refPath);
                            }
                            userVal = sb.ToString();
                        }
                    }
                    // With no key or no references userVal stays null, which clears the count.
                    SetDataRowCellValue(refCountCell, ci.Data, ci.FuncConf, dr, userVal, false);                    
                }
            }
        }

        internal void CalcReferences(int cmInfoId)
        {
            // Recomputes the counts for one device only, e.g. after a paste changed one of its
            // slots.
            CalcReferences(CMs.Where(o => o.Id == cmInfoId));
        }

        internal void CalcSlotErrors(int cmInfoId)
        {
            FixSlotErrors(CMs.Where(o => o.Id == cmInfoId));
        }

        private bool AssignLibraryToSlot(TCCLibrary lib, vTccLibSlotEditCell[] slotCells, bool userInput)
        {
            // An empty slot, or a slot whose row cannot be found, is left unchanged and gives
            // false.
            if (slotCells.Length == 0) return false;
            var dr = GetDataRow(slotCells[0]);
            var cmInfo = GetCellCMInfo(slotCells[0]);
            if (dr == null) return false; 
            foreach (var c in slotCells)
            {
                // Writes the library's key, name and parameter text. RefCount is cleared, so
                // callers recompute it with CalcReferences, as CellPaste does. Cells with other
                // aliases are not touched.
                if (c.Node.Alias == "UniqueKey")
                    SetDataRowCellValue(c, cmInfo.Data, cmInfo.FuncConf, dr, lib.UniqueKey, userInput);
                else if (c.Node.Alias == "MMIName")
                    SetDataRowCellValue(c, cmInfo.Data, cmInfo.FuncConf, dr, lib.MMIName, userInput);
                else if (c.Node.Alias == "Parameters")
                    SetDataRowCellValue(c, cmInfo.Data, cmInfo.FuncConf, dr, lib.ParamsToString(false), userInput);
                else if (c.Node.Alias == "RefCount")
                    SetDataRowCellValue(c, cmInfo.Data, cmInfo.FuncConf, dr, null, userInput);
            }
            return true;
        }

        internal bool AssignLibraryToSlot(TCCLibrary lib, vTccLibSlotEditCell cell, bool userInput)
        {
            return AssignLibraryToSlot(lib, GetSlotCells(cell), userInput);
        }

        internal StructMember GetLibrarySlotMember(int cmInfoId, string libKey)
        {
            // Finds the first slot of the device holding libKey and returns the struct member
            // stored in its row's "Member" column, or null.
            var libCellKeys = GetCMCells(cmInfoId).Where(o => o.Node.Alias == "UniqueKey").Cast<vTccLibSlotEditCell>();
            var libCellKey = libCellKeys.FirstOrDefault(o => !o.ValueIsNull && (string)o.Value == libKey);
            if (libCellKey != null)
            {
                var row = GetDataRow(libCellKey);
                if (row != null)
                    return row["Member"] as StructMember;
            }
            return null;
        }

        internal bool AddLibraryIfNeeded(TCCLibrary lib, int cmInfoId, vEditCell tccLibraryCell)
        {
            /*Ситуация: Дабавили библиотеку в сеттинге-источнике
             Нужно при запаюсте из микроскоы вставить библиотек в сеттинге-цели таким образом:
             1. Ищем такую либу в сеттинге-цели по ключу (при равенстве в обоих сеттингах ничего не делаем)
             2. Ищем уже использованный слот. Если такой слот существует, то испольузем его 
             3. Иначе ищем енеиспольузем слот, использованный в Если такой слот существует, то испольузем его   
            */

            string libKey = lib.UniqueKey;
            // The query is lazy and read again on every use below, so each step sees the current
            // slot values.
            var libCellKeys = GetCMCells(cmInfoId).Where(o => o.Node.Alias == "UniqueKey").Cast<vTccLibSlotEditCell>();
            var libCellKey = libCellKeys.FirstOrDefault(o => !o.ValueIsNull && (string)o.Value == libKey);
            // The library is already in a slot of this device: nothing changes and true is
            // returned.
            bool exist = libCellKey != null;
            //Либа есть в сеттинге-цели
            if (exist)
                return true;
            //Ищем библиотеку, которую уже использовал этот тип устройства
            vTccLibSlotEditCell dstCell = null;
            // First choice: a used slot whose library is referenced only by the given parent cell,
            // so that cell's old library is replaced in place.
            foreach (var libCell in libCellKeys.Where(o => !o.ValueIsNull))
            {
                var tccLibraryCells = GetTCCLibraryRefs((string)libCell.Value, cmInfoId);
                if (tccLibraryCells != null && tccLibraryCells.Count() == 1 && tccLibraryCells.Single() == tccLibraryCell)
                {
                    dstCell = libCell;
                    break;
                }
            }
            var emptyLibCell = libCellKeys.FirstOrDefault(o => o.ValueIsNull);
            if (dstCell == null)
            {
                // Second choice: the last used slot, if nothing references its library and no
                // empty slot comes before it. E.g. rows 1 (unreferenced key) and 2 (empty) pick
                // row 1; rows 1 (empty) and 2 (unreferenced key) fall through to empty row 1.
                var lastNoEmptyCell = libCellKeys.Where(o => !o.ValueIsNull).LastOrDefault();
                if (lastNoEmptyCell != null)
                {
                    var tccLibraryCells = GetTCCLibraryRefs((string)lastNoEmptyCell.Value, cmInfoId);
                    if (tccLibraryCells.IsEmpty() && (emptyLibCell == null || emptyLibCell.RowId > lastNoEmptyCell.RowId))
                        dstCell = lastNoEmptyCell;
                }
            }
            if (dstCell == null) 
                dstCell = emptyLibCell;
            // No reusable and no empty slot: the library is not added and false is returned.
            if (dstCell == null) 
                return false;
            var cells = GetCMCells(cmInfoId).Where(o => o.RowId == dstCell.RowId).Cast<vTccLibSlotEditCell>().ToArray();
            // The chosen slot is written as non-user input.
            return AssignLibraryToSlot(lib, cells, false);
        }

        /// <summary>
        /// Clears every cell of the slot as user input. Before that, each parent type cell that
        /// owns a setting referencing the slot's library is reset to its editor default through
        /// IProtDT, so those settings no longer point at the erased library.
        /// </summary>
        internal bool EraseSlot(vTccLibSlotEditCell cell)
        {
            if (cell == null) return false;
            var cmInfo = GetCellCMInfo(cell);
            var dr = GetDataRow(cell);
            if (dr == null) return false;
            var slotdCells = GetSlotCells(cell);
            foreach (var c in slotdCells)
            {
                if (c.Node.Alias == "UniqueKey" && !c.ValueIsNull)
                {
                    var libKey = (string)c.Value;
                    // очищаем ссылку из устройства
                    var tccLibraryCells = GetTCCLibraryRefs(libKey, c.CMInfoId);                    
                    if (tccLibraryCells != null && tccLibraryCells.Length > 0)
                    {
                        var tccTypeCells = ParentDT.GetCMCells(cell.CMInfoId).Where(o => o.Node.IsTCCType).ToArray();                      
                        foreach (var tccLibCell in tccLibraryCells)
                        {
                            var val = tccTypeCells.FirstOrDefault(o => o.DependentCells != null && o.DependentCells.Contains(tccLibCell)) as vEditCell;
                            if (val != null)                            
                                ((IProtDT)ParentDT).SetTCCType(val, (int)val.EditorConfig.GetDefaultValue(), false, false);                            
                        }
                    }
                }                
                // The invalid-name flag is dropped as well, since an empty slot has no name to be
                // wrong.
                c.InvalidMMIName = false;
                SetDataRowCellValue(c, cmInfo.Data, cmInfo.FuncConf, dr, null, true);
            }
            return true;
        }    

        protected override bool CellResetToDefault(vEditCell edcell)
        {
            // Reset on a visible name cell erases the whole slot; reset on any other slot cell
            // does nothing and gives false.
            if (edcell.Visible && edcell.Node.Alias == "MMIName")
            {
                var cell = edcell as vTccLibSlotEditCell;
                return EraseSlot(cell);
            }
            return false;
        }

        protected override bool CellUndoChange(vEditCell edcell)
        {
            if (edcell.Visible && edcell.IsChanged)
            {
                bool changed = false;
                // Undo on the name cell restores every cell of the slot to its value before
                // editing; the result is true if any cell changed.
                if (edcell.Node.Alias == "MMIName")
                {
                    var slotCells = GetSlotCells(edcell as vTccLibSlotEditCell);
                    foreach (var slotCell in slotCells)
                        changed |= SetUserValEx(slotCell, slotCell.BeforeEditValue, eCellMenuItem.UndoChange);
                }
                return changed;
            }
            return false;
        }

        protected override bool CellPaste(vEditCell edcell, vEditCell[] srcRowCells, vContextMenuInfo src)
        {
            if (edcell.Node.Alias == "MMIName")
            {
                var srcKeyCell = srcRowCells.FirstOrDefault(o => o.Node.Alias == "UniqueKey");
                // The source row's key cell must be visible, supported by the firmware and not the
                // target cell itself; the library is then looked up by its key.
                if (srcKeyCell != null && srcKeyCell != edcell && srcKeyCell.Visible && srcKeyCell.SupportedByFw)
                {
                    var lib = FindTCCLibrary(srcKeyCell.Value as string, srcKeyCell);
                    if (lib != null && AssignLibraryToSlot(lib, edcell as vTccLibSlotEditCell, true))
                    {
                        // Assignment clears RefCount, so the device's counts are recomputed right
                        // away.
                        CalcReferences(edcell.CMInfoId);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Repairs slots that have a key but no name: the name is taken from the library found by
        /// the key, or, when no library is found, the name cell is marked invalid and revalidated.
        /// </summary>
        private void FixSlotErrors(IEnumerable<vCMInfo> cms)
        {
            foreach (var dr in Table.Rows.Cast<DataRow>())
            {
                int rowId = (int)dr["RowId"];
                foreach (var ci in cms)
                {
                    var dcells = GetSlotCells(ci.Id, rowId);
                    var keyCell = dcells.FirstOrDefault(o => o.Node.Alias == "UniqueKey");
                    var mmiNameCell = dcells.FirstOrDefault(o => o.Node.Alias == "MMIName");
                    if (keyCell == null || mmiNameCell == null) continue;
                    var key = keyCell.Value as string;
                    var mmiName = mmiNameCell.Value as string;

                    //На случай некорректного сохранения данных
                    if (Helper.IsEmpty(mmiName) && !Helper.IsEmpty(key))
                    {
                        var lib = FindTCCLibrary(key, keyCell);
                        if (lib != null)
                            SetDataRowCellValue(mmiNameCell, lib.MMIName, false);
                        else
                        {
                            mmiNameCell.InvalidMMIName = true;
                            mmiNameCell.ReValidate();
                        }
                    }
                }
            }
        }

        protected override vEditCell GetPasteSourceCell(vEditCell[] srcRowCells, vEditCell dstCell, vContextMenuInfo src)
        {
            // Source and target cells are paired by node alias, so each slot field pastes into the
            // same field.
            return srcRowCells.FirstOrDefault(o => o.Node.Alias == dstCell.Node.Alias);
        }

        public override void Dispose()
        {
            // The cache is cleared before the base class releases the rest.
            CMInfoId_x_TCCLibraryCells.Clear();
            base.Dispose();
        }
    }    
}
