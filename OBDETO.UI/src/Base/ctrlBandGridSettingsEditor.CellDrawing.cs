/*
 * Custom-paints and localizes the cells of a banded settings grid. Each DrawCell_ method handles
 * one kind of editor cell. Some only set e.DisplayText from the cell's own formatting helpers and
 * let the grid paint the text. Others fill the background and draw an image, marker or editor
 * painter themselves, then set e.Handled so the grid's default drawing is skipped. The checkbox
 * and push-button paths call DrawCellFocusedRectIfNeeded after their background fill, and
 * LocalizeControls rewrites the fixed column captions and the band captions listed in
 * CMInfoId_x_BandName.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;
using System.Collections.Generic;

namespace OBDETO.UI.Base {
	public partial class ctrlBandGridSettingsEditor : UserControl {

    internal virtual void LocalizeControls(eLangs lang) {
        // Keys are column field names; a column absent from GView, or not a BandedGridColumn,
        // yields null and is skipped.
        foreach (var kvp in new Dictionary<string, TDict>() { { "BlockId", T.BlockId }, { "BlockName", T.Block }, { "Name", T.Name}, { "Designation", T.Designation}, { "Units" , T.Units} }) {
            BandedGridColumn col = GView.Columns[kvp.Key] as BandedGridColumn;
            if (col != null)
                col.Caption = kvp.Value.Get(lang, false);
        }
        // Each entry maps a CM id to a band name; a band whose CM is not found in DT.CMs keeps its
        // current caption.
        foreach (var pair in CMInfoId_x_BandName) {
            var band = GView.Bands[pair.Value];
            var cm = DT.CMs.FirstOrDefault(o => o.Id == pair.Key);
            if (cm != null) {
                band.Caption = GetRecloserBandCaption(cm, lang);
            }
        }
    }


    #region Dispose
    protected override void Dispose(bool disposing) {
      if (disposing) {
        // DT is nulled after disposal, so a repeated Dispose call does not dispose it again.
        if (DT != null) {
          DT.Dispose();
          DT = null;
        }

        band_x_pressed.Clear();
        col_x_pressed.Clear();
      }
      base.Dispose(disposing);
    }
    #endregion

    protected void DrawCellFocusedRectIfNeeded(GridView gview, RowCellCustomDrawEventArgs e) {
      if(e.Cell is GridCellInfo) {
        GridCellInfo cellinfo = (GridCellInfo)e.Cell;
        // The cell must be both focused and selected, and the rectangle is drawn only when the
        // view uses RowFocus style.
        bool focused = ((cellinfo.State & GridRowCellState.Focused) != 0 && (cellinfo.State & GridRowCellState.Selected) != 0);
        if(focused && gview.FocusRectStyle == DrawFocusRectStyle.RowFocus) {
          DevExpress.Utils.AppearanceObject appearance = cellinfo.Appearance;
          // The cell's own fore and back colours are passed so the rectangle contrasts with the
          // fill drawn just before.
          e.Cache.Paint.DrawFocusRectangle(e.Graphics, cellinfo.Bounds, appearance.GetForeColor(), appearance.GetBackColor());
        }
      }
    }

    private void DrawCell_Checkbox(GridView gview, vEditCell cell, RowCellCustomDrawEventArgs e) {
      var enable = cell.Enable;
      var img_checked = enable ? Properties.Resources.checked_16 : Properties.Resources.checked_16_disabled;
      var img_unchecked = enable ? Properties.Resources.unchecked_16 : Properties.Resources.unchecked_16_disabled;

      // With an editor config, the bold image marks the state that differs from the default:
      // DefaultVal true makes unchecked bold, false makes checked bold.
      if(cell.EditorConfig != null) {
        if(cell.EditorConfig.CheckEditor.DefaultVal) {
          img_checked = enable ? Properties.Resources.checked_16 : Properties.Resources.checked_16_disabled;
          img_unchecked = enable ? Properties.Resources.unchecked_bold_16 : Properties.Resources.unchecked_bold_16_disabled;
        } else {
          img_checked = enable ? Properties.Resources.checked_bold_16 : Properties.Resources.checked_bold_16_disabled;
          img_unchecked = enable ? Properties.Resources.unchecked_16 : Properties.Resources.unchecked_16_disabled;
        }
      }
      // --- Priamo fillujem cez RowCellCustomDrawEventArgs ---
      if(e.Appearance.BackColor != Color.White) {
        // The fill comes first so the focus rectangle and image are drawn on top of it.
        e.Cache.FillRectangle(e.Appearance.BackColor, e.Bounds);
      }
     

      DrawCellFocusedRectIfNeeded(gview,e);


      // CellValue is converted to bool: RC5 check boxes hold 0/1 as an int (RC5Val), the others a bool.
      var img = System.Convert.ToBoolean(e.CellValue) ? img_checked : img_unchecked;

      // Odd widths shift the image one pixel right: width 21 with a 16 px image gives (21-16)/2 +
      // 1 = 3, width 20 gives 2.
      int mod2 = (e.Bounds.Width % 2 == 0 ? 0 : 1);
      var offset = ((e.Bounds.Width - img.Width)/ 2) + mod2;
      var x = e.Bounds.Location.X + offset;
      var y = e.Bounds.Location.Y + ((e.Bounds.Height - img.Height) / 2);

      e.Graphics.DrawImageUnscaled(img, x, y);

      // Without this the grid would also draw its own editor and text over the image.
      e.Handled = true;
    }

    private void DrawCell_SpinEdit(vEditCell cell, RowCellCustomDrawEventArgs e) {
      e.DisplayText = cell.GetSpinEditText(e.CellValue);
    }

    private void DrawCell_Combobox(vEditCell cell, RowCellCustomDrawEventArgs e) {
      e.DisplayText = cell.GetComboBoxText(DT.Lang, e.CellValue);
    }
      
    private void DrawCell_DateTime(vEditCell cell, RowCellCustomDrawEventArgs e) {
      e.DisplayText = cell.GetDateTimeText(e.CellValue);
    }

    private void DrawCell_TimeSpan(vEditCell cell, RowCellCustomDrawEventArgs e) {
      e.DisplayText = cell.GetTimeSpanText(e.CellValue);
    }

    private void DrawCell_HexEdit(vEditCell cell, RowCellCustomDrawEventArgs e) {
      e.DisplayText = cell.GetHexText(e.CellValue);
    }

    private void DrawCell_Pushbutton(GridView gview, vEditCell edCell, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
      // --- Priamo fillujem cez RowCellCustomDrawEventArgs ---
      if(e.Appearance.BackColor != Color.White) {
        e.Cache.FillRectangle(e.Appearance.BackColor, e.Bounds);
      }


      // The red fill is inset one pixel, leaving a thin frame of the background colour around it.
      if(!edCell.IsValid) {
        var borders = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
        e.Cache.FillRectangle(Color.Red, borders);
      }

      DrawCellFocusedRectIfNeeded(gview, e);

      // The button is inset two pixels, so on an invalid cell a one-pixel red frame stays visible
      // around it.
      var rect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
      // The view info and painter are shared across cells, so they are configured for this cell
      // and recalculated at these bounds before each paint.
      ConfigurePushbuttonEdit(edCell);

      var view = PushbuttonEditViewInfo;
      var painter = PushbuttonEditPainter;

      view.Bounds = rect;
      view.CalcViewInfo(e.Graphics);

      DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs info = new ControlGraphicsInfoArgs(view, e.Cache, rect);
      painter.Draw(info);
      e.Handled = true;
    }

    void DrawCell_ButtonEdit(GridView gview, vEditCell edCell, RowCellCustomDrawEventArgs e) {
      // Only the TCCLibrary alias gets custom text; other button edits keep the grid's default
      // text, and Handled is not set.
      if(edCell.Node.Alias == "TCCLibrary") {
        e.DisplayText = edCell.GetButtonEditDisplayText(e.CellValue, DT, DTLang);
      }
    }

    private void DrawCell_NotSupportedByFw(vEditCell cell, RowCellCustomDrawEventArgs e) {
      // Without a node or FWMin nothing is painted, yet Handled is still set, so the cell is left
      // blank.
      if(cell.Node != null && cell.Node.FWMin != null) {
        e.Cache.FillRectangle(e.Cache.GetSolidBrush(MyColors.ViewEmptyColor), e.Bounds);

        var x = e.Bounds.Location.X + 1; var y = e.Bounds.Location.Y + 1;
        // The marker is a right triangle with 5 px legs in the top-left corner, starting one pixel
        // inside the cell.
        var points = new Point[] { new Point(x, y), new Point(x + 5, y), new Point(x, y + 5) };

        e.Graphics.FillPolygon(e.Cache.GetSolidBrush(Color.PaleVioletRed), points);
      }
      e.Handled = true;
    }

    private void DrawCell_NoDSDP(vEditCell cell, RowCellCustomDrawEventArgs e) {
      e.Cache.FillRectangle(MyColors.ViewEmptyColor, e.Bounds);

      var x = e.Bounds.Location.X + 1; var y = e.Bounds.Location.Y + 1;
      var points = new Point[] { new Point(x, y), new Point(x + 5, y), new Point(x, y + 5) };

      // Same corner marker as the firmware case, but black instead of PaleVioletRed, and drawn
      // whether or not the cell has a node.
      e.Graphics.FillPolygon(e.Cache.GetSolidBrush(Color.Black), points);

      e.Handled = true;
    }

    private void DrawCell_BandSeparator(RowCellCustomDrawEventArgs e) {
      Rectangle rect = e.Bounds;
      // Inflate(0, 1) grows the rectangle one pixel above and below, so the fill reaches past the
      // cell's top and bottom edges.
      rect.Inflate(0, 1);
      e.Cache.FillRectangle(MyColors.ViewEmptyColor, rect);
      e.Handled = true;
    }
		}
}
