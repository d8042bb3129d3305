/*
 * Abstract table of UDDG shape-group slot settings; concrete subclasses supply DevSeries.
 * CreateBlocks builds blocks from a preloaded struct tree, and CreateEditCell makes a
 * vUddgSlotEditCell for each member. For XmlData cells, the circuit XML is parsed, validated
 * against the cell's firmware and drawn as a thumbnail, which is cached by circuit hash and
 * firmware version. A user edit to XmlData also writes the new circuit hash into the Hash cell of
 * the same block and CM. Changes of language or firmware, and Dispose, clear or refresh the
 * thumbnails. Export and import select schemes by matching a block node's iLastDS to a scheme Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using CYDENOR.Common;
using OBDETO.AllDevices.Base;

using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Localization;

using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

using OBDETO.Diagram.Advanced;


namespace OBDETO.AllDevices.UDDG {

    internal abstract class DTUddgStngs : DTBase {

        /// <summary>
        /// System column that marks a row hidden; NewTableRow sets it to true for XmlData member
        /// rows.
        /// </summary>
        private const string COL_IsHidden = "IsHidden";
        /// <summary>
        /// Fallback group that GetGroupNames returns when no cell holds a non-empty GroupName.
        /// </summary>
        public const string DEFAULT_GROUP = "Default";

        /// <summary>
        /// May be null; in that case circuits are still validated but no thumbnails are made.
        /// </summary>
        private readonly IReadOnlyShapeTypeCollection ShapeTypes;


        public DTUddgStngs(List<vCMInfo> cms, IReadOnlyShapeTypeCollection shapeTypes, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode) : base (cms, meta, devMode, buildType, editMode) {
            this.ShapeTypes = shapeTypes;
        }


        public override eSysStructs RootStructType {
            get { return eSysStructs.UDDGShapesGroup; }
        }
        public override eWellknownObjects Wko {
            get { return eWellknownObjects.Slot; }
        }


        /// <summary>
        /// The key is built from the circuit Hash and the firmware version, so the same circuit
        /// validated under two firmware versions gets two separate cached images.
        /// </summary>
        private static string GetThumbCacheKey(UDDGCircuit circuit, Version fwVer) {
            return Helper.Fill("{0}.{1}", circuit.Hash, fwVer);
        }

        /// <summary>
        /// Thumbnails owned by this table and keyed by GetThumbCacheKey; ClearThumbnailCache
        /// disposes them.
        /// </summary>
        private Dictionary<string, Image> DiagramHash_x_Thumbnail = new Dictionary<string, Image>();
        /// <summary>
        /// A cache hit returns the stored image at once. Otherwise the circuit is converted to
        /// shapes, the shapes are validated, and the result is rendered as PNG. A circuit that
        /// yields no shapes returns null and is not cached, so it is rebuilt on every call.
        /// </summary>
        private Image CreateThumbnail(UDDGCircuit circuit, IReadOnlyShapeTypeCollection shapeTypes, CMminInfo cmInfo, Metabase meta) {
            Image img = null;
            var key = GetThumbCacheKey(circuit, cmInfo.FwVer);
            if (this.DiagramHash_x_Thumbnail.TryGetValue(key, out img)) {
                return img;
            }
            var shapes = UDDGShapeFactory.CircuitToShapes(circuit, shapeTypes, cmInfo.DevSeries, this.Meta, this.Lang);
            if (shapes.Count > 0) {
                UDDGShapeFactory.ValidateShapes(shapes, cmInfo, meta);
                img = UDDGShapeFactory.CreateImage(OBDETO.Diagram.ImageFileFormat.Png, shapes);
                DiagramHash_x_Thumbnail.Add(key, img);
            }
            return img;
        }


        protected override void CreateSysColumns() {
            base.CreateSysColumns();
            this.Table.Columns.Add(COL_IsHidden, typeof(bool));
        }

        protected override DataRow NewTableRow(vBlock block, StructMember member, eLangs lang) {
            var row = base.NewTableRow(block, member, lang);
            // A null member gets false; only rows whose member alias is XmlData are hidden.
            row[COL_IsHidden] = member != null && Helper.In(member.Alias, new[] { "XmlData" });

            return row;
        }

        /// <summary>
        /// A null circuit clears the cell, passing a null image and null errors. When no CM is
        /// passed, it is looked up from the cell. CMminInfo takes the cell's FwVer rather than a
        /// CM-level version, so validation and the thumbnail key follow the firmware chosen for
        /// that cell.
        /// </summary>
        private void SetCellCircuit(vUddgSlotEditCell cell, UDDGCircuit circuit, vCMInfo cm) {
            Image img = null;
            string[] circuitErrors = null;
            if (circuit != null) {
                if (cm == null) {
                    cm = this.GetCellCMInfo(cell);
                }
                var cmInfo = new CMminInfo(cm.Recloser, cell.FwVer, cm.FuncConf);
                circuitErrors = UDDGShapeFactory.ValidateCircuitAndGetErrors(circuit, cmInfo, this.Meta, this.Lang);
                if (ShapeTypes != null) {
                    img = this.CreateThumbnail(circuit, ShapeTypes, cmInfo, this.Meta);
                }
            }
            cell.SetCircuitData(img, circuit, circuitErrors);
        }

        protected override vEditCell CreateEditCell(StructTreeNode n, DataRow row, string columnName, int blockId, ICMSettings settings, vCMInfo cm, Version fwVer, StructTree tree) {
            string cmError;
            object cmValue;
            object value;
            // Fills the row cell and returns the CM-side value, the current value and any CM error
            // through the out parameters.
            SetDataRowCellValue(settings, n, row, columnName, fwVer, out cmError, out cmValue, out value);

            var readOnly = IsCMCellsNotEditable(cm);
            var rowId = (int)row["RowId"];

            // The parent node is passed to the cell as its slot node, which is used for the
            // firmware support check.
            var par = tree.GetParent(n);

            OBDETO.Data.UDDG.UDDGCircuit circuit;
            string hash = null;
            // The hash comes from the CM-side XML. It stays null when the member is not XmlData,
            // the value is not a string, or the XML does not parse.
            if (n.Alias == "XmlData" && cmValue is string) {
                circuit = OBDETO.Data.UDDG.UDDGCircuit.FromXml(cmValue as string);
                if (circuit != null) {
                    hash = circuit.Hash;
                }
            }

            var cell = new vUddgSlotEditCell(rowId, cm.Id, blockId, cm.Recloser.RCType, fwVer, n, par, columnName, cmValue, hash, value, cmError, readOnly);
            // The thumbnail and errors are built from the cell's current Value, which can differ
            // from cmValue.
            if (n.Alias == "XmlData" && cell.Value is string) {
                var circuit2 = OBDETO.Data.UDDG.UDDGCircuit.FromXml(cell.Value as string);
                SetCellCircuit(cell, circuit2, cm);
            }
            return cell;
        }

        protected override void UpdateEditCell(StructTreeNode n, DataRow row, string columnName, int blockId, ICMSettings settings, vCMInfo cm, Version fwVer, StructTree tree) {
            base.UpdateEditCell(n, row, columnName, blockId, settings, cm, fwVer, tree);
            // After the base refresh, the XmlData cell is parsed again and re-rendered so its
            // image and errors match the refreshed value.
            if (n.Alias == "XmlData") {
                var cell = GetCell(columnName, row) as vUddgSlotEditCell;
                var circuit = UDDGCircuit.FromXml(cell.Value as string);
                this.SetCellCircuit(cell, circuit, cm);
            }
        }

        internal override bool ImportDataExists(CMExport data, vBlock block) {
            return data.FindUddgScheme(block.Member as StructTreeNode) != null;
        }

        protected override void CreateBlocks(eLangs lang) {
            // Loads the tree for the UDDG shapes-group root struct type and this table's device
            // series.
            this.RootStructTree = StructTreeCache.GetPreloded(this.RootStructType, this.DevSeries);

            // Keeps struct nodes that are not PPoints and are not the root. Hidden nodes are kept
            // only in developer mode.
            var topNodes = this.RootStructTree.Nodes.Where(o => o.IsTypeOfStruct && !o.StructType.IsPPoint &&
                    o.ParentNodeId != null && //we not need root node
                    (!o.Hidden || (o.Hidden && this.DevMode))
                    ).ToArray();


            if (topNodes.Length > 0) {
                var minLevel = topNodes.Select(o => o.Level).Min();
                var maxLevel = topNodes.Select(o => o.Level).Max();
                // Levels are walked in ascending order so a parent's block is already in Blocks
                // when its children look it up. A child whose parent was skipped or not selected
                // gets a null parentBlock.
                for (var level = minLevel; level <= maxLevel; level++) {
                    foreach (var n in topNodes.Where(o => o.Level == level)) {
                        var parentBlock = this.Blocks.FirstOrDefault(o => o.Id == n.ParentNodeId);
                        var block = new vUddgBlock(n.NodeId, n, lang, parentBlock, this.EditMode);
                        if (!this.NeedSkipBlock(block)) {
                            this.Blocks.Add(block);
                        }
                    }
                }
            }
        }


        protected override int[] CalcRowDifferents() {
            var block_ids = base.CalcRowDifferents();
            // The base returns the ids of blocks that differ. In those blocks the Commands row is
            // also flagged HasDiff.
            if (block_ids.Length > 0) { //to speed increase
                foreach (var row in Table.Rows.Cast<DataRow>()) {
                    var m = row["Member"] as StructMember;
                    if (m != null && m.Alias == "Commands" && block_ids.Contains((int)row["BlockId"])) {
                        row["HasDiff"] = true;
                    }
                }
            }

            return block_ids;
        }


        /// <summary>
        /// Returns an empty array instead of null when the block has no cells.
        /// </summary>
        public vUddgSlotEditCell[] GetSlotCells(int blockId, int cmInfoId) {
            var cells = this.GetBlockCells(blockId);
            if (cells != null) {
                return cells
                    .Where(o => o.CMInfoId == cmInfoId && o is vUddgSlotEditCell)
                    .Select(o => (vUddgSlotEditCell)o)
                    .ToArray();
            } else {
                return new vUddgSlotEditCell[0];
            }
        }

        public vUddgSlotEditCell[] GetSlotCells(vCell cell) {
            return this.GetSlotCells(cell.BlockId, cell.CMInfoId);
        }

        public override bool SetUserVal(vEditCell cell, object val, eCellMenuItem? menuCommand) {
            // XmlData accepts either XML text or a UDDGCircuit and derives the other form. Any
            // other value, including null, leaves both xml and circuit null, which erases the
            // slot.
            if (cell.Node.Alias == "XmlData") {
                string xml = null; UDDGCircuit circuit = null;
                if (val is string) {
                    xml = (string)val;
                    circuit = UDDGCircuit.FromXml(xml);
                } else if (val is UDDGCircuit) {
                    circuit = (UDDGCircuit)val;
                    xml = circuit.ToXml();
                }

                // The Hash cell is updated before the XmlData cell: it receives the new circuit
                // hash, or null when there is no circuit.
                var slotCell = Array.Find(GetSlotCells(cell), o => o.Node.Alias == "Hash"); //for some deletion or exceptions hash-cell may not be exist
                if (slotCell != null) {
                    var hash = circuit != null ? circuit.Hash : null;
                    SetDataRowValue(slotCell, hash);
                    base.SetUserVal(slotCell, hash, menuCommand);
                }

                // The image and errors are refreshed before the XML is written to the row and
                // passed to the base.
                SetCellCircuit((vUddgSlotEditCell)cell, circuit, null);
                SetDataRowValue(cell, xml);
                base.SetUserVal(cell, xml, menuCommand);

                return true;
            }

            // Direct edits to Hash are refused; it changes only through the XmlData branch above.
            if (cell.Node.Alias == "Hash") {
                return false;
            }

            return base.SetUserVal(cell, val, menuCommand);
        }

        protected override void OnUIFwVerChanged(int cmInfoId, Version oldVal, Version newVal) {
            base.OnUIFwVerChanged(cmInfoId, oldVal, newVal);

            // Validation and the thumbnail key both depend on the firmware version, so every
            // XmlData cell of that CM is re-parsed and redrawn.
            var cells = this.GetCMCells(cmInfoId);
            if (cells == null) { return; }

            foreach (var cell in cells) {
                if (cell is vUddgSlotEditCell && cell.Node.Alias == "XmlData") {
                    var slot = (vUddgSlotEditCell)cell;
                    var circuit = OBDETO.Data.UDDG.UDDGCircuit.FromXml(slot.Value as string);
                    this.SetCellCircuit(slot, circuit, null);
                }
            }
        }

        protected override List<string> GetRowFilter(vBlock selectedBlock) {
            var filter = base.GetRowFilter(selectedBlock);
            return filter;
        }


        /// <summary>
        /// Returns the scheme whose Id equals the node's iLastDS. Returns null when the block or
        /// data is missing, there are no schemes, the member is not a StructTreeNode, or iLastDS is
        /// null.
        /// </summary>
        private static UDDGSchema GetBlockScheme(vBlock block, UDDGData data) {
            if (block == null || data == null || Helper.IsEmpty(data.Schemes)) { return null; }
            var node = block.Member as StructTreeNode;
            if (node != null) {
                if (node.iLastDS != null) {
                    return data.Schemes.FirstOrDefault(o => o.Id == node.iLastDS.Value);
                }
            }
            return null;
        }
        public override CMExportNode[] CreateExportNodes(vCMInfo cm, vContextMenuInfo src = null, int[] blockIds = null, bool skipNotSaved = false) {
            // The export node starts with all of the CM's UDDG data; the branches below narrow its
            // Schemes.
            var exNode = new CMUddgExportNode() { Alias = "UDDG", Atom = eAtomTypes.Undefined, Data = cm.Data.GetUDDG() };

            // A right-click export keeps only that block's scheme, or none. A blockIds list keeps
            // the schemes of the listed blocks. With neither, every scheme is kept.
            if (src != null && src.Block != null) { //right click export
                var sc = GetBlockScheme(src.Block, exNode.Data);
                if (sc != null) {
                    exNode.Data.Schemes = new[] { sc };
                } else {
                    exNode.Data.Schemes = new UDDGSchema[0];
                }
            } else if (blockIds != null) {
                var ss = new List<UDDGSchema>();
                foreach (var block in this.Blocks) {
                    if (blockIds.Contains(block.Id)) {
                        var sc = GetBlockScheme(block, exNode.Data);
                        if (sc != null) {
                            ss.Add(sc);
                        }
                    }
                }

                exNode.Data.Schemes = ss.ToArray();
            }

            return new[] { exNode };
        }

        internal override void RemapImportDataIfNeeded(CMExport data, vContextMenuInfo dst) {
            if (dst.Block != null) {
                var dstNode = (StructTreeNode)dst.Block.Member;
                // If the target node is missing from the import data, a file with exactly one
                // scheme is retargeted by setting that scheme's Id to the target's iLastDS and
                // clearing the data cache. Any other file raises a localized error.
                if (!data.NodeExists(dstNode, false, true)) {
                    var uddg = ((ICMSettings)data).GetUDDG(); //for shared options
                    if (uddg != null && uddg.Schemes != null && uddg.Schemes.Length == 1) {
                        var sc = uddg.Schemes[0];
                        sc.Id = (byte)dstNode.iLastDS.Value;
                        data.ClearCache();
                    } else {
                        throw new Exception(Helper.Fill(T.ImportFileDoesNotContainsNeedData_0_.Get(this.Lang), dstNode.Name.GetByLang(this.Lang)));
                    }
                }
            }
        }


        public void EraseSlot(vEditCell cell) {
            // Name and GroupName go back to DefaultInitialValue and XmlData to null. Other slot
            // cells are left unchanged.
            foreach (var slotCell in this.GetSlotCells(cell)) {
                //difference with "this.SetUserValEx(null, cell)" - after setting value - validations for required cells will be  returned false and red color will shown
                if (Helper.In(slotCell.Node.Alias, new[] { "Name", "GroupName" })) {
                    this.SetUserValEx(slotCell, slotCell.DefaultInitialValue);
                } else if (Helper.In(slotCell.Node.Alias, new[] { "XmlData" })) {
                    this.SetUserValEx(slotCell, null);
                }
            }
        }

        public void SetSlotData(UDDGSample sample, vUddgSlotEditCell cell) {
            foreach (var slotCell in this.GetSlotCells(cell)) {
                switch (slotCell.Node.Alias) {
                    case "Name":
                        // The sample's name is applied only when the current name is default, null
                        // or empty, and only if the cell's block is found as a vUddgBlock.
                        if (sample.Name != null && (slotCell.IsDefault || slotCell.ValueIsNull == true || Helper.IsEmpty(slotCell.Value as String))) {
                            var block = this.Blocks.FirstOrDefault(o => o.Id == cell.BlockId) as vUddgBlock;
                            if (block != null) {
                                var strVal = sample.Name.GetByLang(this.Lang);
                                this.SetUserValEx(slotCell, strVal);
                            }
                        }
                        break;
                    case "GroupName":
                        // GroupName is filled with DefaultValue only when it is empty, so an
                        // existing group is kept.
                        if (slotCell.IsDefault || slotCell.ValueIsNull == true || Helper.IsEmpty(slotCell.Value as String)) { //some empty string
                            this.SetUserValEx(slotCell, slotCell.DefaultValue);
                        }
                        break;
                    case "XmlData":
                        // The circuit is passed as an object; SetUserVal turns it into XML and
                        // updates the Hash cell.
                        if (sample.Circuit != null) {
                            this.SetUserValEx(slotCell, sample.Circuit);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Variant for a bare circuit. An empty Name falls back to DefaultValue, GroupName is not
        /// touched, and a null circuit leaves XmlData unchanged.
        /// </summary>
        public void SetSlotData2(UDDGCircuit circuit, vUddgSlotEditCell cell) {
            foreach (var slotCell in this.GetSlotCells(cell)) {
                switch (slotCell.Node.Alias) {
                    case "Name":
                        if (slotCell.ValueIsNull == true || Helper.IsEmpty(slotCell.Value as String)) {
                            this.SetUserValEx(slotCell, slotCell.DefaultValue);
                        }
                        break;
                    case "XmlData":
                        if (circuit != null) {
                            this.SetUserValEx(slotCell, circuit);
                        }
                        break;
                }
            }
        }

        public string[] GetGroupNames() {
            // Collects the non-empty GroupName values of all slot cells, removes duplicates and
            // sorts them. For example, "B", "A", "A" and "" give A, B.
            var groups = this.Cells.Where(o => o is vUddgSlotEditCell && o.Node.Alias == "GroupName" && ((vUddgSlotEditCell)o).Value != null).Select(o => ((vUddgSlotEditCell)o).Value as string).Where(o => !Helper.IsEmpty(o)).Distinct().OrderBy(o => o).ToArray();
            if (groups.Length == 0) {
                groups = new[] { DEFAULT_GROUP };
            }
            return groups;
        }


        /// <summary>
        /// Shapes are generated in this.Lang, so cached thumbnails are dropped and every XmlData
        /// cell is redrawn when ShapeTypes is available.
        /// </summary>
        public override void SetLang(eLangs lang) {
            base.SetLang(lang);

            ClearThumbnailCache();
            if (ShapeTypes != null) {
                var xmlCells = this.Cells.Where(o => o is vUddgSlotEditCell && o.Node.Alias == "XmlData");
                foreach (vUddgSlotEditCell c in xmlCells) {
                    var circuit = OBDETO.Data.UDDG.UDDGCircuit.FromXml(c.Value as string);
                    SetCellCircuit(c, circuit, null);
                }
            }
        }

        private void ClearThumbnailCache() {
            // Each cached image is disposed before the dictionary is cleared.
            foreach (var img in this.DiagramHash_x_Thumbnail) {
                img.Value.Dispose();
            }
            this.DiagramHash_x_Thumbnail.Clear();
        }

        public override void Dispose() {
            // The thumbnail cache is released before base disposal.
            this.ClearThumbnailCache();
            base.Dispose();
        }
    }
}
