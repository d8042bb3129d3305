/*
 * Extends the DevExpress banded grid view with column spans. Callers register, per row id, groups
 * of columns that act as one cell, and other code can then ask which span a grid cell belongs to.
 * Spans are kept in a dictionary from row id to that row's list of ColSpanCell objects. The lookup
 * needs RowIdFieldName to be set and the row key to be a DataRow whose field of that name holds an
 * int; otherwise it returns null or the cast throws.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace OBDETO.UI.TELXtraGrid
{
    public class TelBandedGridView : BandedGridView
    {

        public TelBandedGridView()
            : this(null)
        {
        }

        public TelBandedGridView(DevExpress.XtraGrid.GridControl grid)
            : base(grid)
        {
            this.RowId_x_SpanCells = new Dictionary<int, List<ColSpanCell>>();
        }

        protected override string ViewName
        {
            get { return "TelBandedGridView"; }
        }

        private Dictionary<int, List<ColSpanCell>> RowId_x_SpanCells { get; set; }

        /// <summary>
        /// Every column name is resolved before anything is stored, so one unknown name throws and
        /// adds no span for the row. A span whose UniqueKey is already listed for the row is
        /// ignored, so registering the same span twice keeps a single entry.
        /// </summary>
        public void AddColSpan(int rowId, string[] colNames)
        {
            List<GridColumn> cols = new List<GridColumn>();
            foreach (string colName in colNames)
            {
                BandedGridColumn col = this.Columns[colName];
                if (col == null)
                    throw new Exception("Column " + colName + " was not found in BandedGridView");
                cols.Add(col);
            }
            ColSpanCell colSpan = new ColSpanCell(rowId, cols.ToArray());
            List<ColSpanCell> list;
            if (this.RowId_x_SpanCells.TryGetValue(rowId, out list))
            {
                if (!list.Exists(o => o.UniqueKey == colSpan.UniqueKey))
                    list.Add(colSpan);
            }
            else
            {
                list = new List<ColSpanCell>();
                list.Add(colSpan);
                this.RowId_x_SpanCells.Add(rowId, list);
            }
        }

        private ColSpanCell GetColSpanCell(int rowId, GridColumn column)
        {
            List<ColSpanCell> list;
            if (this.RowId_x_SpanCells.TryGetValue(rowId, out list))
            {
                // Returns the first span in registration order that claims the column, so where
                // spans overlap, the earlier one wins.
                foreach (ColSpanCell colSpanCell in list)
                {
                    if (colSpanCell.IsMyColumn(column))
                        return colSpanCell;
                }
            }
            return null;
        }

        public ColSpanCell GetTelCell(GridCellInfo cell)
        {
            // Non-data cells, rows without a key, and a view with no RowIdFieldName never match a
            // span.
            if (!cell.IsDataCell || cell.RowInfo.RowKey == null || this.RowIdFieldName == null)
                return null;
            int rowId = (int)((System.Data.DataRow)cell.RowInfo.RowKey)[RowIdFieldName];
            ColSpanCell colSpanCell = this.GetColSpanCell(rowId, cell.Column);
            return colSpanCell;
        }

        public string RowIdFieldName { get; set; }

        protected override void Dispose(bool disposing)
        {
            // Empties the span lists before the base view releases its own resources.
            if (disposing && this.RowId_x_SpanCells != null)
            {
                this.RowId_x_SpanCells.Clear();
            }
            base.Dispose(disposing);
        }

    }
}
