/*
 * Extends the DevExpress grid layout so that a registered group of adjacent columns in one row
 * draws as a single wide cell. AddCydenor stores a span under a row id and a list of column names.
 * During layout, CalcRowCellsDrawInfo passes each column's position to CalcRowCellDrawInfo. That
 * method finds the span through the row's DataRow id field, widens the cell of the span's first
 * column by the widths of the following matching columns, and gives the other span columns zero
 * width. CalcRowCellDrawInfoCore then draws the vertical divider only for cells outside a span or
 * for a span's first column. Spans must be added before layout runs to take effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using System.Data;
using OBDETO.UI.TELXtraGrid;

namespace OBDETO.UI.CYDENORXtraGrid
{
	public class CydenorGridViewInfo : GridViewInfo
	{
		/// <summary>
		/// Every span, in the order it was added. The private GetCydenorCell scans this list and
		/// returns the first match, so when spans overlap, the earliest one added wins.
		/// </summary>
		private List<ColSpanCell> CydenorCells { get; set; }
		/// <summary>
		/// Spans grouped by row id, filled by AddCydenor alongside CydenorCells.
		/// </summary>
		private Dictionary<int, List<ColSpanCell>> RowId_x_SpanCells { get; set; }

		public CydenorGridViewInfo(GridView gridView)
			: base(gridView)
		{
			CydenorCells = new List<ColSpanCell>();
			RowId_x_SpanCells = new Dictionary<int, List<ColSpanCell>>();
		}

		/// <summary>
		/// The cast holds only when this info was built for a CydenorGridView; otherwise it throws
		/// InvalidCastException.
		/// </summary>
		public new CydenorGridView View { get { return (CydenorGridView)base.View; } }

		/// <summary>
		/// Every name is resolved before anything is stored, so an unknown name throws and leaves
		/// both collections unchanged. The order of colNames defines the span: the first column
		/// carries the widened cell, and the rest are merged only if they follow it on screen in
		/// the same order. Adding the same row id again creates a second span rather than replacing
		/// the first.
		/// </summary>
		public void AddCydenor(int rowId, string[] colNames)
		{
			var cols = new List<GridColumn>();
			foreach (var colName in colNames)
			{
				var col = View.Columns[colName];
				if (col == null)
					throw new Exception("Column " + colName + " was not found in GridView");
				cols.Add(col);
			}

			var cydenorCell = new ColSpanCell(rowId, cols.ToArray());
			CydenorCells.Add(cydenorCell);

			List<ColSpanCell> rowIdSpans;
			if (!RowId_x_SpanCells.TryGetValue(rowId, out rowIdSpans))
			{
				rowIdSpans = new List<ColSpanCell>();
				RowId_x_SpanCells.Add(rowId, rowIdSpans);
			}
			rowIdSpans.Add(cydenorCell);
		}

		private ColSpanCell GetCydenorCell(int rowId, GridColumn column)
		{
			foreach (var cydenorCell in CydenorCells)
				if (cydenorCell.RowId == rowId && cydenorCell.IsMyColumn(column))
					return cydenorCell;
			return null;
		}

		/// <summary>
		/// Returns null for non-data cells and for rows not backed by a DataRow. It also returns
		/// null when the RowIdFieldName value is not a boxed int (for example DBNull or a long), so
		/// such rows never span.
		/// </summary>
		public ColSpanCell GetCydenorCell(GridCellInfo cell)
		{
			if (!cell.IsDataCell || cell.RowInfo.RowKey == null) return null;
			var dataRow = cell.RowInfo.RowKey as DataRow;
			if (dataRow == null) return null;
			var idValue = dataRow[View.RowIdFieldName];
			if (!(idValue is int)) return null;
			var rowId = (int)idValue;
			var cydenorCell = GetCydenorCell(rowId, cell.Column);
			return cydenorCell;
		}

		protected override void CalcRowCellsDrawInfo(GridDataRowInfo ri, GridColumnsInfo columnsInfo)
		{
			for (int i = 0; i < columnsInfo.Count; i++)
			{
				GridColumnInfoArgs ci = columnsInfo[i];
				if (ci.Type != GridColumnInfoType.Column && ci.Type != GridColumnInfoType.MoreButton)
				{
					ri.Cells.Add(GridCellInfo.EmptyCellInfo);
					continue;
				}
				GridCellInfo cell = CreateCellInfo(ri, ci);
				// Passes the next column (null for the last one) and this column's index, so the
				// overload can look ahead through columnsInfo.
				CalcRowCellDrawInfo(ri, ci, cell, (i + 1 >= columnsInfo.Count ? null : columnsInfo[i + 1]), false, columnsInfo, i);
				// Zero-width cells, such as the non-first columns of a span, are added as
				// EmptyCellInfo, which keeps ri.Cells aligned by index with columnsInfo.
				if (cell.Bounds.Width > 0)
					ri.Cells.Add(cell);
				else
					ri.Cells.Add(GridCellInfo.EmptyCellInfo);
			}
		}

		/// <summary>
		/// Example: a span A,B,C shown in the order A,B,C with widths 50,60,70. At A, the loop
		/// matches B at offset 1 and C at offset 2, so the width is 180. If the screen order is
		/// A,C,B, neither offset matches and A keeps 50. B and C get width 0 in both cases. The
		/// loop stops once the offset reaches the span length.
		/// </summary>
		protected void CalcRowCellDrawInfo(GridDataRowInfo ri, GridColumnInfoArgs ci,
			GridCellInfo cell, GridColumnInfoArgs nextColumn,
			bool calcEditInfo, GridColumnsInfo columnsInfo, int ciIdx)
		{
			cell.RowInfo = ri;

			var cydenorCell = GetCydenorCell(cell);

			int width = ci.Bounds.Width;
			// A null columnsInfo and ciIdx -1 come from the base-signature override, which knows
			// no neighbours, so any span is ignored and the cell keeps its own width.
			if (cydenorCell != null && columnsInfo != null && ciIdx >= 0)
			{
				if (object.ReferenceEquals(cydenorCell.FirstColumn, ci.Column))
				{
					for (int i = ciIdx + 1; i < columnsInfo.Count; i++)
					{
						var colIdx = i - ciIdx;
						if (colIdx >= cydenorCell.Columns.Length) break;

						if (object.ReferenceEquals(cydenorCell.Columns[colIdx], columnsInfo[i].Column))
							width += columnsInfo[i].Bounds.Width;
					}
				}
				else
					width = 0;
			}

			// The vertical position and height come from the column's band line layout: StartRow
			// and RowCount multiplied by the row line height.
			cell.Bounds = new Rectangle(ci.Bounds.Left,
				ri.Bounds.Top + ri.RowLineHeight * ci.Info.StartRow,
				width,
				ri.RowLineHeight * ci.Info.RowCount);
			cell.ColumnInfo = ci;
			if (ci.Type == GridColumnInfoType.Column)
				cell.CellValue = View.GetRowCellValue(ri.RowHandle, ci.Column);
			CalcRowCellDrawInfoCore(ri, ci, cell, nextColumn, calcEditInfo);
		}

		/// <summary>
		/// Routes base-class calls through the extended method without a column list, so spans are
		/// not applied on this path.
		/// </summary>
		protected override void CalcRowCellDrawInfo(GridDataRowInfo ri, GridColumnInfoArgs ci,
			GridCellInfo cell, GridColumnInfoArgs nextColumn, bool calcEditInfo)
		{
			CalcRowCellDrawInfo(ri, ci, cell, nextColumn, calcEditInfo, null, -1);
		}

		protected override void CalcRowCellDrawInfoCore(GridDataRowInfo ri, GridColumnInfoArgs ci,
			GridCellInfo cell, GridColumnInfoArgs nextColumn, bool calcEditInfo)
		{
			// Detail buttons appear only in the first cell of the first line of a non-special row.
			bool allowDetailButtons = (ci.Info.CellIndex == 0);
			bool showDetailButtons = false;
			if (ShowDetailButtons && !ri.IsSpecialRow && ci.Info.CellIndex == 0 && ci.Info.StartRow == 0)
			{
				showDetailButtons = true;
			}

			Rectangle cb = cell.Bounds;
			// Merged cells skip the indent clipping below.
			if (!(cell is GridMergedCellInfo))
			{
				if (allowDetailButtons)
				{
					// The first cell gives up the indent area at its left edge.
					cb.X += ri.IndentRect.Width;
					cb.Width -= ri.IndentRect.Width;
				}
				else
				{
					if (cb.Right < ri.IndentRect.Right)
					{
						// A cell lying wholly inside the indent is moved off-screen with a
						// negative size, and processing stops.
						cell.Bounds = new Rectangle(0, 0, -10, -10);
						return;
					}
					if (!HasFixedLeft || IsFixedLeft(ci))
					{
						if (cb.X < ri.IndentRect.Right)
						{
							cb.Width = cb.Right - ri.IndentRect.Right;
							cb.X = ri.IndentRect.Right;
							cell.Bounds = cb;
						}
					}
				}
			}

			// A width of zero or less is stored and processing stops. Non-first span columns,
			// which arrive with width 0, take this path.
			if (cb.Width < 1)
			{
				cell.Bounds = cb;
				return;
			}

			if (IsFixedRight(ci))
			{
				Rectangle fixedLine = UpdateFixedRange(new Rectangle(cell.Bounds.Left - View.FixedLineWidth, cb.Top, View.FixedLineWidth, cb.Height), ci);
				if (fixedLine.Width > 0) AddVCellLine(cell, fixedLine, PaintAppearance.FixedLine);
			}

			if (IsFixedLeft(ci))
			{
				AddVCellLine(cell, new Rectangle(cb.Right, cb.Top, View.FixedLineWidth, cb.Height), PaintAppearance.FixedLine);
			}
			else if (ci.Info.AllowRightBorder && View.OptionsView.ShowVertLines)
			{
				// No right divider is drawn when the next column is the fixed-right column,
				// because that column draws its own fixed line on its left side.
				if (nextColumn == null || nextColumn.Column == null || nextColumn.Column != FixedRightColumn)
				{
					Rectangle rc = UpdateFixedRange(new Rectangle(cb.Right - 1, cb.Top, 1, cb.Height), ci);
					if (rc.Width > 0)
					{
						var cydenorCell = GetCydenorCell(cell);
						// Inside a span, only the first column's widened cell draws the divider at
						// its right edge.
						if (cydenorCell == null || object.ReferenceEquals(cell.Column, cydenorCell.FirstColumn))
							AddVCellLine(cell, rc, PaintAppearance.VertLine);
					}
					// One pixel is reserved for the divider even when it is not drawn.
					cb.Width -= 1;
				}
			}

			if (View.OptionsView.ShowHorzLines && ci.Info.AllowBottomBorder)
			{
				Rectangle rc = UpdateFixedRange(new Rectangle(cb.Left, cb.Bottom - 1, cb.Width, 1), ci);
				if (rc.Width > 0)
				{
					// Under the bottom cells of an expanded master row with no preview, the line
					// uses the row's own appearance instead of HorzLine.
					if (ri.PreviewBounds.Height > 0 || !ri.MasterRowExpanded || !ci.Info.BottomColumn)
						AddHCellLine(cell, rc, PaintAppearance.HorzLine);
					else
						AddHCellLine(cell, rc, ri.Appearance);
				}
				cb.Height -= 1;
			}
			cell.CellValueRect = cb;
			if (showDetailButtons)
			{
				// Example: a DetailButtonSize width of 12 gives a 16-pixel strip. The value rect
				// shifts right by 16, and the button is inset 2 pixels on each side and centred
				// vertically.
				Rectangle bounds = cb;
				bounds.Width = DetailButtonSize.Width + 4;
				cell.CellValueRect.X = bounds.Right;
				cell.CellValueRect.Width -= bounds.Width;
				cell.CellButtonRect = bounds;
				cell.CellButtonRect.Inflate(-2, 0);
				cell.CellButtonRect.Y = bounds.Y + (bounds.Height - DetailButtonSize.Height) / 2;
				cell.CellButtonRect.Size = DetailButtonSize;
			}
			cell.Bounds = cb;
			if (ci.Column != null)
			{
				// Adds one pixel of padding around the value; edit info is built only when
				// requested.
				cell.CellValueRect.Inflate(-1, -1);
				if (calcEditInfo)
					CreateCellEditViewInfo(cell, calcEditInfo);
			}
		}
	}
}
