/*
 * Builds and drives the right-click menus of the banded settings grid and the header menu buttons.
 * GView_ShowGridMenu decides for each menu type (row cell, column header, band) whether a menu may
 * open. For a cell it inserts the value items once per menu instance, then shows or hides each one
 * from the focused vEditCell's editor type and state. A click goes through
 * GridContextMenuItem_Click to CellContextMenuClick. That method either opens a documentation file
 * taken from a zip beside the executable, or computes a value and writes it to both the grid and
 * SetUserVal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data.DAL;
using T = OBDETO.Localization.T;

namespace OBDETO.UI.Base
{
	public partial class ctrlBandGridSettingsEditor : UserControl
	{
		/// <summary>
		/// Maps a menu item id to its 16-pixel icon; any id without a case here, such as
		/// GetRandomValue, gets null and the item shows no image.
		/// </summary>
		protected static Image GetContextMenuItemImage(eCellMenuItem itemId)
		{
			switch (itemId)
			{
				case eCellMenuItem.ResetToDefault:
					return Properties.Resources.restore_default_16;
				case eCellMenuItem.RestoreValue:
					return Properties.Resources.undo_16;
				case eCellMenuItem.SelectHigh:
					return Properties.Resources.high_16;
				case eCellMenuItem.SelectLow:
					return Properties.Resources.low_16;
				case eCellMenuItem.ShowDocumentation:
					return Properties.Resources.help_16;
				case eCellMenuItem.CopyPanel:
					return Properties.Resources.copy_16;
				case eCellMenuItem.PastePanel:
					return Properties.Resources.paste_16;
				case eCellMenuItem.ResolveErrors:
					return Properties.Resources.fix_errors_16;
				case eCellMenuItem.Import:
					return Properties.Resources.import_16;
				case eCellMenuItem.Export:
					return Properties.Resources.export_16;
				case eCellMenuItem.CheckAll:
					return Properties.Resources.check_all_16;
				case eCellMenuItem.UncheckAll:
					return Properties.Resources.uncheck_all_16;
				case eCellMenuItem.Download:
					return Properties.Resources.upload_16;
				default:
					return null;
			}
		}

		/// <summary>
		/// Computes the value a menu item writes into the cell. A null result means nothing to
		/// write, and CellContextMenuClick then does nothing. SelectHigh and SelectLow give a value
		/// only for Numeric, DateTime and TimeSpanEditor cells that have an EditorConfig; any other
		/// editor type falls through to null. Numeric limits come from the cell itself, not from
		/// EditorConfig.
		/// </summary>
		static object GetContextMenuItemValue(vEditCell cell, eCellMenuItem itemId)
		{
			switch (itemId)
			{
				case eCellMenuItem.ResetToDefault:
					return cell.DefaultValue;
				case eCellMenuItem.RestoreValue:
					return cell.BeforeEditValue;
				case eCellMenuItem.SelectHigh:
					if (cell.EditorConfig != null)
					{
						if (cell.Node.EditorTypeId == eEditorTypes.Numeric)
							return cell.NumericMaxVal;
						if (cell.Node.EditorTypeId == eEditorTypes.DateTime)
							return cell.EditorConfig.DateTimeEditor.MaxVal;
						if (cell.Node.EditorTypeId == eEditorTypes.TimeSpanEditor)
							return cell.EditorConfig.TimeSpanEditor.MaxVal;
					}
					break;
				case eCellMenuItem.SelectLow:
					if (cell.EditorConfig != null)
					{
						if (cell.Node.EditorTypeId == eEditorTypes.Numeric)
							return cell.NumericMinVal;
						if (cell.Node.EditorTypeId == eEditorTypes.DateTime)
							return cell.EditorConfig.DateTimeEditor.MinVal;
						if (cell.Node.EditorTypeId == eEditorTypes.TimeSpanEditor)
							return cell.EditorConfig.TimeSpanEditor.MinVal;
					}
					break;
				// These return boxed true and false rather than null, so CheckAll and UncheckAll
				// always lead to a write.
				case eCellMenuItem.CheckAll:
					return true;
				case eCellMenuItem.UncheckAll:
					return false;
				case eCellMenuItem.GetRandomValue:
					return cell.GetRandomValue();
			}
			return null;
		}

		/// <summary>
		/// Every condition must hold; a null cell yields false before any member is read.
		/// </summary>
		protected static bool CellAllowContextMenu(vEditCell cell)
		{
			return cell != null && cell.Enable && cell.CanShowEditor && cell.EditorConfig != null && cell.SupportedByFw &&  !cell.IsDSDPEmpty;
		}

		/// <summary>
		/// Sets Visible, and for ResetToDefault also Enabled, on each cell item found in the menu.
		/// An item missing from the menu is skipped through the null checks. GetRandomValue,
		/// CheckAll and UncheckAll are not created by CreateContextMenuItemsIfNeeded, so these
		/// branches only act when those items are already present.
		/// </summary>
		static void SetContextMenuItemVisibility(DXPopupMenu menu, vEditCell cell, IDT dt)
		{
			var cell_allow_context_menu = CellAllowContextMenu(cell);

			// val restore to default value
			var mitem = GetMenuItem(menu, eCellMenuItem.ResetToDefault);
			if (mitem != null)
			{
				// For BoolRadio, CheckBox and IPv4Editor cells the reset item appears only when a
				// default exists; for other types it always appears. It is greyed out when the
				// cell already holds its default.
				if (Helper.In(cell.Node.EditorTypeId, eEditorTypes.BoolRadio, eEditorTypes.CheckBox, eEditorTypes.IPv4Editor))
					mitem.Visible = cell.DefaultValue != null;
				else
					mitem.Visible = true;
				mitem.Enabled = cell_allow_context_menu && !cell.IsDefault;
			}
			
			// restore init value
			mitem = GetMenuItem(menu, eCellMenuItem.RestoreValue);
			// Unlike reset, restore is hidden rather than disabled when the cell is unchanged.
			if (mitem != null)
				mitem.Visible = cell_allow_context_menu && cell.IsChanged;

			// val equal to maximum
			mitem = GetMenuItem(menu, eCellMenuItem.SelectHigh);
			if (mitem != null)
			{
				// Numeric cells always offer the maximum. DateTime and TimeSpan cells offer it
				// only when their MaxVal is set, which matches the cases where
				// GetContextMenuItemValue returns a non-null value.
				if (cell.Node.EditorTypeId == eEditorTypes.Numeric)
					mitem.Visible = cell_allow_context_menu;
				else if (cell.Node.EditorTypeId == eEditorTypes.DateTime)
					mitem.Visible = cell_allow_context_menu && cell.EditorConfig.DateTimeEditor.MaxVal != null;
				else if (cell.Node.EditorTypeId == eEditorTypes.TimeSpanEditor)
					mitem.Visible = cell_allow_context_menu && cell.EditorConfig.TimeSpanEditor.MaxVal != null;
				else mitem.Visible = false;
			}

			// val equal to minimum
			mitem = GetMenuItem(menu, eCellMenuItem.SelectLow);
			if (mitem != null)
			{
				if (cell.Node.EditorTypeId == eEditorTypes.Numeric)
					mitem.Visible = cell_allow_context_menu;
				else if (cell.Node.EditorTypeId == eEditorTypes.DateTime)
					mitem.Visible =cell_allow_context_menu && cell.EditorConfig.DateTimeEditor.MinVal != null;
				else if (cell.Node.EditorTypeId == eEditorTypes.TimeSpanEditor)
					mitem.Visible = cell_allow_context_menu && cell.EditorConfig.TimeSpanEditor.MinVal != null;
				else mitem.Visible = false;
			}

			// random val
			mitem = GetMenuItem(menu, eCellMenuItem.GetRandomValue);
			if (mitem != null)
				mitem.Visible = cell_allow_context_menu;

			// Documentation
			mitem = GetMenuItem(menu, eCellMenuItem.ShowDocumentation);
			// With no data source the documentation item keeps its current visibility. Otherwise
			// it shows only when the archive exists and the cell names a documentation file.
			if (mitem != null && dt != null)
			{
				string doc_file_name = dt.GetCellDocumentation(cell);
				mitem.Visible = IsDocumentationExists && !doc_file_name.IsEmpty();
			}

			// CheckAll
			mitem = GetMenuItem(menu, eCellMenuItem.CheckAll);
			if (mitem != null)
			{
				// Check all and uncheck all apply only to StructArrayBoolColumn cells.
				if (cell.Node.EditorTypeId == eEditorTypes.StructArrayBoolColumn)
					mitem.Visible = cell_allow_context_menu;
				else mitem.Visible = false;
			}

			// UncheckAll
			mitem = GetMenuItem(menu, eCellMenuItem.UncheckAll);
			if (mitem != null)
			{
				if (cell.Node.EditorTypeId == eEditorTypes.StructArrayBoolColumn)
					mitem.Visible = cell_allow_context_menu;
				else mitem.Visible = false;
			}
		}

		/// <summary>
		/// Inserts the five core cell items at the top of the menu in a fixed order. Each starts
		/// hidden until SetContextMenuItemVisibility runs. An item already in the menu is skipped
		/// without advancing idx. For example, if SelectHigh already exists, ResetToDefault goes to
		/// index 0 and SelectLow to index 1. With clearAll set, the editor's own items are removed
		/// first.
		/// </summary>
		void CreateContextMenuItemsIfNeeded(DXPopupMenu menu, bool clearAll)
		{
			if (menu.Tag != null && menu.Tag is string && ((string)menu.Tag) == "Initialized")
				return;

			int idx = 0;
			if (clearAll)
				menu.Items.Clear();
			foreach (var id in new[] {eCellMenuItem.ResetToDefault, eCellMenuItem.SelectHigh, eCellMenuItem.SelectLow, eCellMenuItem.RestoreValue, eCellMenuItem.ShowDocumentation })
			{
				if (GetMenuItem(menu, id) == null)
				{
					var mitem = new DXMenuItem();
					mitem.Caption = GetContextMenuItemCaption(id, DT.Lang);
					mitem.Tag = id;
					mitem.Click += GridContextMenuItem_Click;
					mitem.Visible = false;
					mitem.Image = GetContextMenuItemImage(id);
					// Starts a separator group so documentation sits apart from the value items.
					mitem.BeginGroup = id == eCellMenuItem.ShowDocumentation;
					menu.Items.Insert(idx++, mitem);
				}
			}
			// The string marker makes this run once per menu instance; later calls return at once,
			// even with clearAll set.
			menu.Tag = "Initialized";
		}

		/// <summary>
		/// Finds the target cell from the focused column's FieldName and the focused DataRow; with
		/// no column or no cell, nothing happens.
		/// </summary>
		protected virtual void CellContextMenuClick(eCellMenuItem itemId)
		{
			if (GView.FocusedColumn == null)
			{
				return;
			}
			GridColumn focusedCol = GView.FocusedColumn;
			int row_handle = GView.FocusedRowHandle;
			DataRow focusedRow = GView.GetFocusedDataRow();
			vEditCell cell = DT.GetCell(focusedCol.FieldName, focusedRow);
			if (cell == null) return;

			if (itemId == eCellMenuItem.ShowDocumentation)
			{
				string doc_file_name = DT.GetCellDocumentation(cell);
				ShowDocumentation(doc_file_name, cell.Node.DevSeries);
				return;
			}

			object val = GetContextMenuItemValue(cell, itemId);
			if (val != null)
			{
				// The open in-place editor is closed before the value is written, so the new value
				// goes to the grid cell rather than into the editor. The row handle and column
				// were captured earlier, before this step.
				GView.CloseEditor();
				GView.SetFocusedValue(val);
				SetUserVal(cell, val, row_handle, focusedCol);
			}
		}

		void GridContextMenuItem_Click(object sender, EventArgs e)
		{
			var mitem = sender as DXMenuItem;
			// Only items whose Tag is an eCellMenuItem dispatch; the grid's or editor's own items
			// are ignored here.
			if (mitem != null && mitem.Tag is eCellMenuItem && GView.FocusedColumn != null)
			{
				eCellMenuItem itemId = (eCellMenuItem)mitem.Tag;
				CellContextMenuClick(itemId);
			}
		}

		protected void RepositoryEdit_BeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
		{
			// Spin and date editors have their built-in items cleared on first display, so only
			// the cell items remain. Other editors keep theirs, and the cell items are inserted
			// ahead of them.
			var init_all = sender is DevExpress.XtraEditors.SpinEdit || sender is DateEdit;

			CreateContextMenuItemsIfNeeded(e.Menu, init_all);
			if (GView.FocusedColumn != null)
			{
				var row = GView.GetFocusedDataRow();
				var focusedCell = DT.GetCell(GView.FocusedColumn.FieldName, row);
				SetContextMenuItemVisibility(e.Menu, focusedCell, DT);
			}
		}

		/// <summary>
		/// Reorders the separators of the standard column header menu and removes the
		/// customization, group/ungroup, filter editor and sort items that the column or view
		/// options forbid. Removals are first collected in a list, because removing from menu.Items
		/// while enumerating it would change the collection being iterated.
		/// </summary>
		internal virtual void ShowGridColumnContextMenu(ctrlBandGridSettingsEditor sender, BandedGridView gview, GridMenuEventArgs e)
		{
			if (e.HitInfo.Column == null)
			{
				return;
			}
			var menu = (GridViewColumnMenu)e.Menu;
			var remove_mitems = new List<DXMenuItem>();
			foreach (DXMenuItem mitem in menu.Items)
			{
				// Assumes every item in the column menu carries a GridStringId tag.
				var btn = (GridStringId)mitem.Tag;
				if (btn == GridStringId.MenuColumnBestFit)
					mitem.BeginGroup = true;
				else if (btn == GridStringId.MenuColumnRemoveColumn)
					mitem.BeginGroup = false;
				else if (btn == GridStringId.MenuColumnColumnCustomization)
				{
					mitem.Visible = false;
					remove_mitems.Add(mitem);
				}
				else if (btn.In(GridStringId.MenuColumnGroup, GridStringId.MenuColumnUnGroup))
				{
					if (menu.Column.OptionsColumn.AllowGroup == DefaultBoolean.False || !gview.OptionsCustomization.AllowGroup)
					{
						mitem.Visible = false;
					}
					// Group and ungroup are removed in every case; the Visible change above only
					// matters until the removal.
					remove_mitems.Add(mitem);
				}
				else if (btn == GridStringId.MenuColumnFilterEditor)
				{
					if (!menu.Column.OptionsFilter.AllowFilter || !gview.OptionsCustomization.AllowFilter)
					{
						mitem.Visible = false;
						remove_mitems.Add(mitem);
					}
				}
				else if (btn.In(GridStringId.MenuColumnSortAscending, GridStringId.MenuColumnSortDescending, GridStringId.MenuColumnClearSorting))
				{
					if (menu.Column.OptionsColumn.AllowSort == DefaultBoolean.False || !gview.OptionsCustomization.AllowSort)
					{
						mitem.Visible = false;
						remove_mitems.Add(mitem);
					}
				}
			}
			menu.Items.BeginUpdate();
			for (int i = 0; i < remove_mitems.Count; i++)
				menu.Items.Remove(remove_mitems[i]);
			menu.Items.EndUpdate();
		}

		/// <summary>
		/// Empty hook; derived editors may fill the band header menu.
		/// </summary>
		internal virtual void ShowGridBandContextMenu(BandedGridView gview, GridMenuEventArgs e)
		{
		}

		/// <summary>
		/// For a row menu, the menu is cancelled on separator columns, on rows without a DataRow,
		/// on system info block rows and on non-editable or unknown cells. Column menus are
		/// cancelled on separators and otherwise passed on. User menus with a band hit are
		/// cancelled on separator and info bands.
		/// </summary>
		void GView_ShowGridMenu(object sender, GridMenuEventArgs e)
		{
			var gview = sender as BandedGridView;
			if (e.MenuType == GridMenuType.Row && e.HitInfo != null && e.HitInfo.Column != null)
			{
				if (IsSeparatorColumn(e.HitInfo.Column))
				{
					e.Allow = false;
					return;
				}
				// Check sys block		
				var focusedRow = gview.GetDataRow(e.HitInfo.RowHandle);
				if (focusedRow == null || DT.IsSysInfoBlockRow(focusedRow))
				{
					e.Allow = false;
					return;
				}

				var focusedCell = DT.GetCell(e.HitInfo.Column.FieldName, focusedRow);
				if (focusedCell != null && !focusedCell.NotEditable)
				{
					// clearAll is false here, so the grid's own row menu items are kept below the
					// cell items.
					CreateContextMenuItemsIfNeeded(e.Menu, false);
					SetContextMenuItemVisibility(e.Menu, focusedCell, DT);
				}
				else
				{
					e.Allow = false;
				}
			}
			else if (e.MenuType == GridMenuType.Column)
			{
				if (IsSeparatorColumn(e.HitInfo.Column))
				{
					e.Allow = false;
					return;
				}
				ShowGridColumnContextMenu(this, gview, e);
			}
			else if (e.MenuType == GridMenuType.User)
			{
				var hi = (BandedGridHitInfo)e.HitInfo;
				if (hi.Band != null)
				{
					if (IsSeparatorBand(hi.Band) || IsInfoBand(hi.Band))
					{
						e.Allow = false;
						return;
					}
					ShowGridBandContextMenu(gview, e);
				}
			}
		}

		/// <summary>
		/// Returns null for a separator or missing column, a missing row or a system info block
		/// row. Otherwise it returns DT.GetCell's result, which may itself be null.
		/// </summary>
		protected vEditCell GetFocusedEditCell()
		{
			if (GView.FocusedColumn == null || IsSeparatorColumn(GView.FocusedColumn)) return null;
			DataRow focusedRow = GView.GetFocusedDataRow();
			if (focusedRow == null || DT.IsSysInfoBlockRow(focusedRow)) return null;
			var focusedCell = DT.GetCell(GView.FocusedColumn.FieldName, focusedRow);
			return focusedCell;
		}

		/// <summary>
		/// Empty hook, called on every focus change, possibly with a null cell.
		/// </summary>
		internal virtual void CalcCellCommandsVisibility(vEditCell cell, BandedGridView gview = null)
		{
		}

		void GView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			CalcCellCommandsVisibility(GetFocusedEditCell());
		}

		void GView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
			CalcCellCommandsVisibility(GetFocusedEditCell());
		}

		#region Documentation
		
		/// <summary>
		/// Only RC5 has an archive, named docs.RC5.zip in the executable's folder; any other series
		/// throws UnsupportedDevSeriesException.
		/// </summary>
		private static string GetDocZipPath(eDevSeries series)
		{
			string exe_dir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			
			string zip_dir = "";
			if (series == eDevSeries.RC5) zip_dir = "docs.RC5.zip";
			else throw new UnsupportedDevSeriesException(T.Documentation.Get(), series);

			string zip_file_name = System.IO.Path.Combine(exe_dir, zip_dir);
			return zip_file_name;
		}

		/// <summary>
		/// Checks for the RC5 archive on first read and caches the answer in
		/// fIsDocumentationExists. After that, the archive being added or deleted is not noticed.
		/// </summary>
		protected static bool IsDocumentationExists
		{
			get
			{
				if (!fIsDocumentationExists.HasValue)
				{
					string zip_file_name = GetDocZipPath(eDevSeries.RC5);
					fIsDocumentationExists = System.IO.File.Exists(zip_file_name);
				}
				return fIsDocumentationExists ?? false;
			}
		}

		/// <summary>
		/// Shows an error for an empty name or a missing archive. Otherwise it extracts the first
		/// entry whose name matches exactly into the temp folder under Docs plus the series name,
		/// overwriting any earlier copy, and opens it with the shell.
		/// </summary>
		protected void ShowDocumentation(string docFileName, eDevSeries devSeries)
		{
			if (docFileName.IsEmpty())
			{
				XtraMessageBox.Show(T.Documentation_file_is_empty.Get(DTLang), T.Documentation_error.Get(DTLang), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			// checking file exists
			var zip_file_name = GetDocZipPath(devSeries);
			if (!System.IO.File.Exists(zip_file_name))
			{
				XtraMessageBox.Show(T.ArchiveFileWasNotFound.Get(DTLang).Fill(zip_file_name), T.Documentation_error.Get(DTLang), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try
			{
				Cursor = Cursors.WaitCursor;
				var out_dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Docs");
				out_dir = System.IO.Path.Combine(out_dir, devSeries.ToString());
				// unzip
				using (var zip = new Ionic.Zip.ZipFile(zip_file_name))
				{
					foreach (var entry in zip.Entries)
					{
						if (entry.FileName == docFileName)
						{
							entry.Extract(out_dir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
							break;
						}
					}
				}
				// If no entry matched, an older extracted copy at this path would still pass the
				// check and be opened.
				var long_file_name = System.IO.Path.Combine(out_dir, docFileName);
				if (!System.IO.File.Exists(long_file_name))
				{
					XtraMessageBox.Show(T.FileWasNotFound.Get(DTLang).Fill(long_file_name), T.Documentation_error.Get(DTLang), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				System.Diagnostics.Process.Start(long_file_name);
			}
			catch (Exception ex)
			{
				frmError.ShowError(T.Documentation_error.Get(DTLang), ex);
			}
			finally
			{
				// Also runs on the early return above, so the wait cursor is always reset.
				Cursor = Cursors.Default;	
			}
		}

		#endregion Documentation

		#region Menu Buttons Helpers

		/// <summary>
		/// A column shows a menu button only when this flag is on and the column was registered
		/// through AddMenuButtonToColumn.
		/// </summary>
		protected bool ShowColumnMenuButton { get; set; }
		protected void AddMenuButtonToColumn(GridColumn col)
		{
			if (!ColumnsWithMenuButton.Contains(col)) ColumnsWithMenuButton.Add(col);
		}
		bool IsColumnMenuButtonVisible(GridColumn col)
		{
			return ShowColumnMenuButton && col != null && ColumnsWithMenuButton.Contains(col);
		}

		protected bool ShowBandMenuButton { get; set; }
		protected void AddMenuButtonToBand(GridBand band)
		{
			if (!BandsWithMenuButton.Contains(band)) BandsWithMenuButton.Add(band);
		}
		bool IsBandMenuButtonVisible(GridBand band)
		{
			return ShowBandMenuButton && band != null && BandsWithMenuButton.Contains(band);
		}

		/// <summary>
		/// A band never recorded in band_x_pressed counts as not pressed.
		/// </summary>
		bool IsBandMenuButtonPressed(GridBand band)
		{
			bool pressed = false;
			if (band_x_pressed.TryGetValue(band, out pressed))
				return pressed;
			return false;
		}

		/// <summary>
		/// Adds the band on its first use and overwrites its state afterwards, so each band has one
		/// entry.
		/// </summary>
		void SetBandMenuButton(GridBand band, bool pressed)
		{
			if (band_x_pressed.ContainsKey(band))
				band_x_pressed[band] = pressed;
			else band_x_pressed.Add(band, pressed);
		}

		bool IsColumnMenuButtonPressed(GridColumn col)
		{
			bool pressed = false;
			if (col_x_pressed.TryGetValue(col, out pressed))
				return pressed;
			return false;
		}

		void SetColumnMenuButton(GridColumn col, bool pressed)
		{
			if (col_x_pressed.ContainsKey(col))
				col_x_pressed[col] = pressed;
			else col_x_pressed.Add(col, pressed);
		}

		/// <summary>
		/// Takes the column's current header rectangle from the view's layout info, then narrows it
		/// to the button area.
		/// </summary>
		static Rectangle GetMenuButtonBounds(GridColumn col)
		{
			var vi = col.View.GetViewInfo() as BandedGridViewInfo;
			Rectangle bounds = vi.ColumnsInfo[col].Bounds;
			return GetMenuButtonBoundsByHeaderBounds(bounds);
		}

		static Rectangle GetMenuButtonBounds(GridBand band)
		{
			return GetMenuButtonBoundsByHeaderBounds(GetBandBounds(band));
		}

		/// <summary>
		/// True only when the hit lies in the column header panel and its point falls inside that
		/// column's button rectangle.
		/// </summary>
		bool IsMouseOverColumnMenuButton(BandedGridHitInfo hi)
		{
			if (hi.InColumnPanel)
			{
				var b = GetMenuButtonBounds(hi.Column);				
				if (b.Contains(hi.HitPoint))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Same test for band headers, using the band panel and the band's header bounds.
		/// </summary>
		bool IsMouseOverBandMenuButton(BandedGridHitInfo hi)
		{
			if (hi.InBandPanel)
			{
				var b = GetMenuButtonBounds(hi.Band);
				if (b.Contains(hi.HitPoint))
					return true;
			}
			return false;
		}
		#endregion Menu Buttons Helpers
	}
}
