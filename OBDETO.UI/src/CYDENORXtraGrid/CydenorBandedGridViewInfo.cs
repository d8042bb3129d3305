/*
 * Lays out the cells of each data row in a banded grid where one cell can span several columns.
 * For every column info entry the row gets one cell: a column matching a ColSpanCell's FirstColumn
 * is widened by the widths of the span's other visible columns, and the span's remaining columns
 * get zero width and are stored as empty cells. The core method then trims the bounds for the row
 * indent, adds fixed, vertical and horizontal grid lines, and reserves a detail button area. The
 * registrator ties the "CydenorBandedGridView" name to this view and this view info.
 */
using System;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Drawing;
using OBDETO.UI.TELXtraGrid;

namespace OBDETO.UI.CYDENORXtraGrid
{
    public class CydenorBandedGridViewInfo : BandedGridViewInfo
    {
        public CydenorBandedGridViewInfo(BandedGridView gridView)
            : base(gridView)
        { }

        /// <summary>
        /// Exposes the base view as CydenorBandedGridView; the cast throws if the view is of
        /// another type.
        /// </summary>
        public new CydenorBandedGridView View { get { return (CydenorBandedGridView)base.View; } }

        /// <summary>
        /// Adds exactly one entry to ri.Cells per column info, so cell positions stay aligned with
        /// column positions.
        /// </summary>
        protected override void CalcRowCellsDrawInfo(GridDataRowInfo ri, GridColumnsInfo columnsInfo)
        {
            for (int i = 0; i < columnsInfo.Count; i++)
            {
                GridColumnInfoArgs ci = columnsInfo[i];
                // Band headers and other non-column entries get the shared empty cell as a
                // placeholder.
                if (ci.Type != GridColumnInfoType.Column && ci.Type != GridColumnInfoType.SeparatorColumn)
                {
                    ri.Cells.Add(GridCellInfo.EmptyCellInfo);
                    continue;
                }
                GridCellInfo cell = CreateCellInfo(ri, ci);
                // Passes the column list and index so that span widths can be summed; the last
                // column has no next column.
                CalcRowCellDrawInfo(ri, ci, cell, i + 1 >= columnsInfo.Count ? null : columnsInfo[i + 1], false, columnsInfo, i);
                // Spanned continuation columns (width 0) and cells hidden behind the indent (width
                // -10) end up as empty cells.
                if (cell.Bounds.Width > 0)
                {
                    ri.Cells.Add(cell);
                    continue;
                }
                ri.Cells.Add(GridCellInfo.EmptyCellInfo);
            }
        }

        /// <summary>
        /// Only computes spans when columnsInfo is given and ciIdx is non-negative; the
        /// base-signature override below passes null and -1, so cells it lays out keep their own
        /// column width.
        /// </summary>
        protected void CalcRowCellDrawInfo(GridDataRowInfo ri, GridColumnInfoArgs ci, GridCellInfo cell, GridColumnInfoArgs nextColumn, bool calcEditInfo, GridColumnsInfo columnsInfo, int ciIdx)
        {
            cell.RowInfo = ri;
            ColSpanCell tc = View.GetCydenorCell(cell);
            int width = ci.Bounds.Width;
            if (tc != null && columnsInfo != null && ciIdx >= 0)
            {
                // Example: a span over A, B and C with visible widths 50, 40 and 30 gives A a
                // width of 120, while B and C get 0.
                if (object.ReferenceEquals(tc.FirstColumn, ci.Column))
                {
                    for (int i = 1; i < tc.Columns.Length; i++)
                    {
                        GridColumn c2 = tc.Columns[i];
                        GridColumnInfoArgs ci2 = columnsInfo[c2];
                        // Hidden columns and columns without layout info add nothing to the span
                        // width.
                        if (ci2 != null && c2.Visible)
                            width += ci2.Bounds.Width;
                    }
                }
                else
                {
                    width = 0;
                }
            }
            // Vertical placement uses the banded layout: the start row and row count are
            // multiplied by the row line height.
            cell.Bounds = new Rectangle(ci.Bounds.Left,
                  ri.Bounds.Top + ri.RowLineHeight * ci.Info.StartRow, width,
                  ri.RowLineHeight * ci.Info.RowCount);
            cell.ColumnInfo = ci;
            if (ci.Type == GridColumnInfoType.Column)
            {
                // Separator columns get no cell value.
                cell.CellValue = View.GetRowCellValue(ri.RowHandle, ci.Column);
            }
            CalcRowCellDrawInfoCore(ri, ci, cell, nextColumn, calcEditInfo);
        }

        protected override void CalcRowCellDrawInfo(GridDataRowInfo ri, GridColumnInfoArgs ci, GridCellInfo cell, GridColumnInfoArgs nextColumn, bool calcEditInfo)
        {
            CalcRowCellDrawInfo(ri, ci, cell, nextColumn, calcEditInfo, null, -1);
        }

        /// <summary>
        /// Turns cell.Bounds into the final cell, value and button rectangles, plus the line list.
        /// Setting an empty or negative width here makes the caller drop the cell.
        /// </summary>
        protected override void CalcRowCellDrawInfoCore(GridDataRowInfo ri, GridColumnInfoArgs ci, GridCellInfo cell, GridColumnInfoArgs nextColumn, bool calcEditInfo)
        {
            bool firstCell = ci.Info.CellIndex == 0;
            bool drawDetailButton = false;
            if (ShowDetailButtons && !ri.IsSpecialRow && ci.Info.CellIndex == 0 && ci.Info.StartRow == 0)
            {
                drawDetailButton = true;
            }
            Rectangle r = cell.Bounds;
            if (!(cell is GridMergedCellInfo))
            {
                if (firstCell)
                {
                    // Only the first cell of a row gives up the indent width to the group indent.
                    r.X += ri.IndentRect.Width; r.Width -= ri.IndentRect.Width;
                }
                else
                {
                    if (r.Right < ri.IndentRect.Right)
                    {
                        // A cell that lies fully inside the indent gets width -10 so that it is
                        // not added.
                        cell.Bounds = new Rectangle(0, 0, -10, -10); return;
                    }
                    if (!HasFixedLeft || IsFixedLeft(ci))
                        if (r.X < ri.IndentRect.Right)
                        {
                            r.Width = r.Right - ri.IndentRect.Right;
                            r.X = ri.IndentRect.Right;
                            cell.Bounds = r;
                        }
                }
            }
            // A cell left with no width gets no lines and no value rectangle.
            if (r.Width < 1)
            {
                cell.Bounds = r;
                return;
            }
            if (IsFixedRight(ci))
            {
                // left line
                Rectangle lineR = UpdateFixedRange(new Rectangle(cell.Bounds.Left - View.FixedLineWidth, r.Top, View.FixedLineWidth, r.Height), ci);
                if (lineR.Width > 0) AddVCellLine(cell, lineR, PaintAppearance.FixedLine);
            }
            if (IsFixedLeft(ci))
            {
                // right line
                AddVCellLine(cell, new Rectangle(r.Right, r.Top, View.FixedLineWidth, r.Height), PaintAppearance.FixedLine);
            }
            else if (ci.Info.AllowRightBorder && View.OptionsView.ShowVertLines)
            {
                // The vertical line is skipped when the next column is the fixed-right column,
                // which draws its own left line.
                if (nextColumn == null || nextColumn.Column == null || nextColumn.Column != FixedRightColumn)
                {
                    var rR = UpdateFixedRange(new Rectangle(r.Right - 1, r.Top, 1, r.Height), ci);
                    if (rR.Width > 0)
                    {
                        ColSpanCell tc = View.GetCydenorCell(cell);
                        // Within a span, only the first column draws the right border;
                        // continuation columns would otherwise draw lines inside the merged cell.
                        if (tc == null || object.ReferenceEquals(cell.Column, tc.FirstColumn))
                            AddVCellLine(cell, rR, PaintAppearance.VertLine);
                    }
                    // The one-pixel border strip is taken from the content area whether or not the
                    // line is actually added.
                    r.Width -= 1;
                }
            }
            if (View.OptionsView.ShowHorzLines && ci.Info.AllowBottomBorder)
            {
                var rB = UpdateFixedRange(new Rectangle(r.Left, r.Bottom - 1, r.Width, 1), ci);
                if (rB.Width > 0)
                {
                    if (ri.PreviewBounds.Height > 0 || !ri.MasterRowExpanded || !ci.Info.BottomColumn)
                    {
                        // Columns whose names start with "sepRC" get a bottom line in the Empty
                        // appearance instead of the horizontal line colour.
                        if (ci.Column != null && ci.Column.Name.StartsWith("sepRC"))
                        {
                            AddHCellLine(cell, rB, PaintAppearance.Empty);
                        }
                        else
                        {
                            AddHCellLine(cell, rB, PaintAppearance.HorzLine);
                        }
                    }
                    else
                    {
                        // Under an expanded master row, the bottom line of the bottom column uses
                        // the row's own appearance.
                        AddHCellLine(cell, rB, ri.Appearance);
                    }
                }
                r.Height -= 1;
            }
            cell.CellValueRect = r;
            if (drawDetailButton)
            {
                // Example: with a detail button width of 16, a 20-pixel strip is cut from the left
                // of the value rectangle. The button is then sized to the button size and centred
                // vertically in that strip.
                Rectangle rect = r; rect.Width = DetailButtonSize.Width + 4;
                cell.CellValueRect.X = rect.Right; cell.CellValueRect.Width -= rect.Width;
                cell.CellButtonRect = rect;
                cell.CellButtonRect.Inflate(-2, 0);
                cell.CellButtonRect.Y = rect.Y + (rect.Height - DetailButtonSize.Height) / 2;
                cell.CellButtonRect.Size = DetailButtonSize;
            }
            cell.Bounds = r;
            if (ci.Column != null)
            {
                // Cells bound to a column get a one-pixel inset on the value rectangle; an edit
                // view info is built only when calcEditInfo is true.
                cell.CellValueRect.Inflate(-1, -1);
                if (calcEditInfo)
                    CreateCellEditViewInfo(cell, calcEditInfo);
            }
        }
    }
    /// <summary>
    /// Registers the view name so that the grid can create the view and its view info.
    /// </summary>
    public class CydenorBandedGridInfoRegistrator : BandedGridInfoRegistrator
    {
        public override string ViewName { get { return "CydenorBandedGridView"; } }

        public override DevExpress.XtraGrid.Views.Base.BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
        {
            return new CydenorBandedGridView(grid);
        }

        public override DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo CreateViewInfo(DevExpress.XtraGrid.Views.Base.BaseView view)
        {
            // A view that is not a CydenorBandedGridView is passed on as null here.
            return new CydenorBandedGridViewInfo(view as CydenorBandedGridView);
        }
    }
}
