/*
 * Runs the settings editor's commands: the column and band context menus, the toolbar buttons, and
 * the actions behind them on the shown recloser settings. InitGridContextMenu builds the menu
 * items, and each item carries a vContextMenuInfo in its Tag that the click handlers read back to
 * learn the command, the CM and the column or band. Value commands go through DT.Menu_SetValues
 * and then PostUpdateFilter. Which CMs are shown is kept in the repoCCBReclosers checked list, and
 * the checked ids are copied into beiReclosers. Cell commands go to the sub-editor of the selected
 * block when one is registered, and to the base editor otherwise.
 */
namespace OBDETO.UI.Base
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils.Localization;
    using DevExpress.Utils.Menu;
    using DevExpress.Utils.Paint;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList;
    using SpreadsheetGear;
    using OBDETO.AllDevices.Base;
    using OBDETO.Data.Nodes;
    using OBDETO.Data.UDDG;
    using OBDETO.Data;
    using OBDETO.Diagram.UI;
    using OBDETO.Diagram;
    using OBDETO.RC5.Enums;
    using OBDETO.RC5;
    using OBDETO.UI.Base;
    using OBDETO.UI.CYDENORXtraGrid;


    using MellaVan.Data;
    using MellaVan.Data.DAL;

    using CYDENOR.Common;
    using OBDETO.Localization;

    using T = Localization.T;


    using System.Xml.Schema;

    #endregion

    internal partial class ctrlSettingsEditor : ctrlBandGridSettingsEditor
    {
        /// <summary>
        /// Loads a settings export file picked by the user and applies it to the clicked column or
        /// band. It stops with an error box if the file has no data for the current object type
        /// DT.Wko. It also stops if the menu targets a block, the type is not DevHmi, and the file
        /// has no data for that block.
        /// </summary>
        private void ColumnMenu_Import_Click(object sender, EventArgs e)
        {
            // Closes any open in-place edit first, so no editor stays open over values this
            // command replaces.
            GView.CloseEditor();
            var menuItem = (DXMenuItem)sender;
            // The Tag holds the vContextMenuInfo that names the command, the CM and the target
            // column or band.
            var menuInfo = (vContextMenuInfo)menuItem.Tag;

            openFileDialog1.Title = T.Import_settings.Get(DTLang);
            openFileDialog1.Filter = T.SettingsExport_FileFilter.Get(DTLang);
            openFileDialog1.DefaultExt = "cmexp";
            // Clears the previous name so the dialog opens without a file preselected.
            openFileDialog1.FileName = null;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var fileName = openFileDialog1.FileName;
                var cmEx = frmCMSettingsImport.LoadExportFile(fileName, DTLang, this);
                // A null result ends the import without changing anything.
                if (cmEx == null)
                    return;

                if (!cmEx.DataTypes.Contains(DT.Wko))
                {
                    XtraMessageBox.Show(Helper.Fill(T.ImportFileDoesNotContainsNeedData_0_.Get(DTLang), T.GetWkoName(DT.Wko, DTLang)), T.Import_error.Get(DTLang),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The loaded export travels in menuInfo, so the remap step and Menu_SetValues can
                // reach it.
                menuInfo.Data = cmEx;
                if (menuInfo.Block != null && DT.Wko != eWellknownObjects.DevHmi && !DT.ImportDataExists(cmEx, menuInfo.Block))
                {
                    XtraMessageBox.Show(Helper.Fill(T.ImportFileDoesNotContainsNeedData_0_.Get(DTLang), menuInfo.Block.Name), T.Import_error.Get(DTLang),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A remap that throws shows its message, and then nothing is applied.
                try
                {
                    DT.RemapImportDataIfNeeded(cmEx, menuInfo);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, T.Import_error.Get(DTLang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DT.Menu_SetValues(menuInfo.MenuItemType, menuInfo);
                PostUpdateFilter();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared by the Default, Zero, UndoChange and DiffOnly items; menuInfo.MenuItemType tells
        /// DT.Menu_SetValues which one to apply.
        /// </summary>
        private void ColumnMenu_Common_Click(object sender, EventArgs e)
        {
            GView.CloseEditor();
            var menuItem = (DXMenuItem)sender;
            var menuInfo = (vContextMenuInfo)menuItem.Tag;

            DT.Menu_SetValues(menuInfo.MenuItemType, menuInfo);
            PostUpdateFilter();
        }
        /// <summary>
        /// Hides one CM's band by unchecking its item in repoCCBReclosers. If some items are
        /// already checked, the others keep their state. If none are checked, every other item
        /// becomes checked, so only the clicked CM drops out. Example: CMs 1, 2 and 3 with nothing
        /// checked; hiding 2 leaves 1 and 3 checked.
        /// </summary>
        private void ColumnMenu_Hide_Click(object sender, EventArgs e)
        {
            var menuItem = (DXMenuItem)sender;
            var menuInfo = (vContextMenuInfo)menuItem.Tag;

            var cmInfoId = menuInfo.CMInfo.Id;
            int[] visibleIds = GetVisibleCMInfoIds();
            foreach (CheckedListBoxItem chklbi in repoCCBReclosers.Items)
            {
                int lbiId = (int)chklbi.Value;
                if (lbiId == cmInfoId)
                    chklbi.CheckState = CheckState.Unchecked;
                else
                    chklbi.CheckState = visibleIds.Length > 0 
                        ? (visibleIds.Contains(lbiId) ? CheckState.Checked : CheckState.Unchecked)
                        : CheckState.Checked;
            }

            // Read again because the checks were just changed.
            visibleIds = GetVisibleCMInfoIds();
            if (visibleIds.Length > 0)
                beiReclosers.EditValue = visibleIds.Select(o => o.ToString()).Join(Helper.Fill("{0} ", repoCCBReclosers.SeparatorChar));

            // Restyles the filter editor for the new set and reapplies the filter to the grid.
            ActualizeCMFilterStyle(visibleIds);
            OnUpdateFilter();
        }

        /// <summary>
        /// Uploads settings only for a CM-kind data set whose recloser is online, and only when a
        /// session manager exists. Pending edits are saved first, so the upload dialog works on
        /// stored values. Then frmUploadSettings opens for that recloser's session, and on OK the
        /// prepared settings are uploaded. If the recloser has no session, only the save happens.
        /// </summary>
        private void UploadSettings(vCMInfo cm)
        {
            if (InitArgs != null && InitArgs.SessManager != null && cm.Recloser != null 
                && cm.Recloser.Online && cm.Data != null && cm.Data.Kind == eCMSettingsKinds.CM)
            {
                ISettingsSubEditor editor;
                // Pushes open edits into the data and returns an ISettingsSubEditor, which is
                // passed on to SaveChanges.
                PostUnsavedData(out editor);

                var changes = DT.GetChangesTree();
                if (changes.Count > 0)
                    SaveChanges(changes, editor);

                var cmSess = InitArgs.SessManager.GetSession(cm.Recloser.vId);
                if (cmSess != null)
                {
                    // The single-element array limits the dialog to the current object type.
                    var dlg = new frmUploadSettings(cm.Recloser, DT.Meta, DTLang, InitArgs.DevMode, InitArgs.BuildType, cmSess, new[] { DT.Wko });
                    if (dlg.ShowDialog() == DialogResult.OK)
                        cmSess.UploadPreparedSettings(cm.Recloser, DTLang);
                }
            }
        }

        private void ColumnMenu_UploadSettings_Click(object sender, EventArgs e)
        {
            var menuItem = (DXMenuItem)sender;
            var menuInfo = (vContextMenuInfo)menuItem.Tag;

            UploadSettings(menuInfo.CMInfo);
        }

        /// <summary>
        /// Fills a column menu (columnName set) or a band menu (columnName null). Items are
        /// inserted from the top at insertIndex, so they come before any items the base class
        /// already put in a column menu. The order is Copy, Paste, Export, Import, Default, Zero,
        /// UndoChange and, in dev mode, DiffOnly. Upload and Hide are appended at the end.
        /// </summary>
        private void InitGridContextMenu(GridViewColumnMenu menu, vCMInfo cmInfo, string columnName, string bandName, ctrlBandGridSettingsEditor sender)
        {
            menu.Items.BeginUpdate();
            // For band menus columnName is null, so the band name becomes the caption.
            menu.Caption = columnName ?? bandName;
            int insertIndex = 0;
            DXSubMenuItem subItem;

            subItem = GetColumnSubMenu(cmInfo, columnName, bandName, eCellMenuItem.Copy, ColumnMenu_Copy_Click);
            menu.Items.Insert(insertIndex++, subItem);

            var kind = cmInfo.Data.Kind;
            // Paste needs an editable kind (CM or Prepared) and something on the clipboard. It is
            // shown but disabled when the clipboard data belongs to a block other than the
            // selected one.
            if (kind.In(eCMSettingsKinds.CM, eCMSettingsKinds.Prepared) && ClipboardData != null)
            {
                var bliPaste = new DXMenuItem(ctrlBandGridSettingsEditor.GetContextMenuItemCaption(eCellMenuItem.Paste, DTLang));
                bliPaste.Image = ctrlBandGridSettingsEditor.GetContextMenuItemImage(eCellMenuItem.Paste);
                bliPaste.Click += ColumnMenu_Paste_Click;
                bliPaste.Tag = CreateContextMenuInfo(eCellMenuItem.Paste, null, cmInfo, columnName, bandName);
                if (ClipboardData.Block != null && this.SelectedBlock != ClipboardData.Block)
                {
                    bliPaste.Enabled = false;
                }

                menu.Items.Insert(insertIndex++, bliPaste);
            }

            // Export is offered on every band menu. On column menus it appears only when the menu
            // owner is not a sub-editor.
            if (!Helper.IsEmpty(bandName) || !(sender is ISettingsSubEditor))
            {
                subItem = GetColumnSubMenu(cmInfo, columnName, bandName, eCellMenuItem.Export, ColumnMenu_Export_Click);
                subItem.BeginGroup = true;
                menu.Items.Insert(insertIndex++, subItem);
            }
            // Import and value-changing commands exist only for the CM and Prepared kinds.
            if (cmInfo.Data.Kind.In(eCMSettingsKinds.CM, eCMSettingsKinds.Prepared))
            {
                subItem = GetColumnSubMenu(cmInfo, columnName, bandName, eCellMenuItem.Import, ColumnMenu_Import_Click);
                menu.Items.Insert(insertIndex++, subItem);

                subItem = GetColumnSubMenu(cmInfo, columnName, bandName, eCellMenuItem.Default, ColumnMenu_Common_Click);
                subItem.BeginGroup = true;
                menu.Items.Insert(insertIndex++, subItem);

                subItem = GetColumnSubMenu(cmInfo, columnName, bandName, eCellMenuItem.Zero, ColumnMenu_Common_Click);
                menu.Items.Insert(insertIndex++, subItem);

                subItem = GetColumnSubMenu(cmInfo, columnName, bandName, eCellMenuItem.UndoChange, ColumnMenu_Common_Click);
                menu.Items.Insert(insertIndex++, subItem);

                if (InitArgs.DevMode)
                {
                    subItem = GetColumnSubMenu(cmInfo, columnName, bandName, eCellMenuItem.DiffOnly, ColumnMenu_Common_Click);
                    menu.Items.Insert(insertIndex++, subItem);
                }
            }

            //Считываем уставки из устройства
            if (cmInfo.Data.Kind == eCMSettingsKinds.CM && bandName != null && columnName == null && bandName == CMInfoId_x_BandName[cmInfo.Id] && cmInfo.Recloser.Online)
            {
                // Upload appears only on a CM-kind CM's own band, not on a column or another band.
                // That band is the one CMInfoId_x_BandName maps to the CM id, and the recloser
                // must also be online.
                eCellMenuItem menuItemType = eCellMenuItem.UploadSettings;
                var uploadSettings = new DXMenuItem(ctrlBandGridSettingsEditor.GetContextMenuItemCaption(menuItemType, DTLang));
                uploadSettings.Image = ctrlBandGridSettingsEditor.GetContextMenuItemImage(menuItemType);
                uploadSettings.Click += ColumnMenu_UploadSettings_Click;
                uploadSettings.Tag = CreateContextMenuInfo(menuItemType, null, cmInfo, null, bandName);
                uploadSettings.BeginGroup = true;

                menu.Items.Add(uploadSettings);
                insertIndex++;
            }

            // Hide is offered only on a CM's own band and only when the editor holds more than one
            // CM.
            if (bandName != null && columnName == null && bandName == CMInfoId_x_BandName[cmInfo.Id] && DT.CMs.Count > 1)
            {
                var visibleIds = GetVisibleCMInfoIds();
                // Hide is left out when exactly one CM is checked, so the last visible CM cannot
                // be hidden.
                if (visibleIds.Length != 1)
                {
                    var bmiHide = new DXMenuItem(ctrlBandGridSettingsEditor.GetContextMenuItemCaption(eCellMenuItem.Hide, DTLang));
                    bmiHide.Image = ctrlBandGridSettingsEditor.GetContextMenuItemImage(eCellMenuItem.Hide);
                    bmiHide.Click += ColumnMenu_Hide_Click;
                    bmiHide.Tag = CreateContextMenuInfo(eCellMenuItem.Hide, null, cmInfo, null, bandName);
                    bmiHide.BeginGroup = true;
                    menu.Items.Add(bmiHide);
                }
            }
            // Closes the batch opened by BeginUpdate, so the menu is rebuilt once.
            menu.Items.EndUpdate();
        }

        /// <summary>
        /// Ignores right-clicks that are not on a column. Otherwise it lets the base build its menu
        /// and then, in any mode but view-only, puts the CM commands in front for the CM that owns
        /// the clicked field.
        /// </summary>
        internal override void ShowGridColumnContextMenu(ctrlBandGridSettingsEditor sender, BandedGridView gview, GridMenuEventArgs e)
        {
            if (e.HitInfo.Column == null)
                return;

            base.ShowGridColumnContextMenu(sender, gview, e);

            var menu = (GridViewColumnMenu)e.Menu;
            eStngsEditMode curMode = InitArgs.Mode;
            if (curMode != eStngsEditMode.settings_view)
            {
                string fieldName = e.HitInfo.Column.FieldName;
                var cm = sender.GetCMInfoByColumn(fieldName);
                if(cm!=null)
                    InitGridContextMenu(menu, cm, fieldName, null, sender);
            }

            // Inserted items can put a group separator first; it is cleared so the menu does not
            // start with a separator line.
            if (menu.Items.Count > 0 && menu.Items[0].BeginGroup)
                menu.Items[0].BeginGroup = false;
        }

        /// <summary>
        /// Replaces the band menu with a new one holding only the CM commands. Nothing happens in
        /// view-only mode, off a band, or on a band with no CM.
        /// </summary>
        internal override void ShowGridBandContextMenu(BandedGridView gview, GridMenuEventArgs e)
        {
            eStngsEditMode curMode = InitArgs.Mode;
            if (curMode == eStngsEditMode.settings_view)
                return;

            BandedGridHitInfo hitInfo = (BandedGridHitInfo)e.HitInfo;
            GridBand band = hitInfo.Band;
            if (band == null)
                return;

            var cm = GetCMInfoByBand(band);
            if (cm == null)
                return;

            GridViewColumnMenu menu = new GridViewColumnMenu(gview);
            InitGridContextMenu(menu, cm, null, band.Name, this);

            e.Menu = menu;
        }

        /// <summary>
        /// Sets which toolbar cell buttons are enabled for the given cell. All of them need the
        /// view to be focused (gview, or GView when none is given) and the cell to allow a context
        /// menu. Reset on integer and double cells needs a default value that differs from the
        /// current one; on other cells it needs only a non-default value. Undo needs a changed
        /// cell.
        /// </summary>
        internal override void CalcCellCommandsVisibility(vEditCell cell, BandedGridView gview = null)
        {
            var isFocusedView = (gview ?? GView).IsFocusedView;
            bool allowContextMenu = isFocusedView && ctrlBandGridSettingsEditor.CellAllowContextMenu(cell);
            if (allowContextMenu)
            {
                if (cell.Node.EditorTypeId.In((eEditorTypes?)eEditorTypes.IntEditor, (eEditorTypes?)eEditorTypes.DoubleEditor))
                    bbiResetToDefault.Enabled = cell.DefaultValue != null && !cell.IsDefault;
                else
                    bbiResetToDefault.Enabled = !cell.IsDefault;
            }
            else
                bbiResetToDefault.Enabled = false;

            bbiUndoChange.Enabled = allowContextMenu && cell.IsChanged;

            // Min and Max are always enabled for enum cells. For time-span and digital-list cells
            // both depend on cell.EditorConfig.TimeSpanEditor.MaxVal being set.
            if (allowContextMenu && cell.Node.EditorTypeId == eEditorTypes.EnumEditor)
            {
                bbiSetMax.Enabled = true;
                bbiSetMin.Enabled = true;
            }
            else if (allowContextMenu && cell.Node.EditorTypeId == eEditorTypes.TimeSpanEditor)
            {
                bbiSetMax.Enabled = cell.EditorConfig.TimeSpanEditor.MaxVal != null;
                bbiSetMin.Enabled = cell.EditorConfig.TimeSpanEditor.MaxVal != null;
            }
            else if (allowContextMenu && cell.Node.EditorTypeId == eEditorTypes.DigitalList)
            {
                bbiSetMax.Enabled = cell.EditorConfig.TimeSpanEditor.MaxVal != null;
                bbiSetMin.Enabled = cell.EditorConfig.TimeSpanEditor.MaxVal != null;
            }
            else
            {
                bbiSetMax.Enabled = false;
                bbiSetMin.Enabled = false;
            }

            // Documentation is enabled only when DT returns non-empty text for the cell.
            bbiDocumentation.Enabled = !DT.GetCellDocumentation(cell).IsEmpty();
        }

        /// <summary>
        /// Sends a cell command to the sub-editor registered under the selected block's id, or to
        /// the base editor when there is none.
        /// </summary>
        protected override void CellContextMenuClick(eCellMenuItem itemId)
        {
            var selBlock = this.SelectedBlock;
            if (selBlock != null && SubEditorBlockId_x_Editors.ContainsKey(selBlock.Id))
            {
                ISettingsSubEditor editor = SubEditorBlockId_x_Editors[selBlock.Id];
                editor.CellContextMenuClick(itemId);
            }
            else
                base.CellContextMenuClick(itemId);
        }

        /// <summary>
        /// Each toolbar button forwards one eCellMenuItem to CellContextMenuClick, so it follows
        /// the same sub-editor routing as the menu.
        /// </summary>
        private void bbiResetToDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            CellContextMenuClick(eCellMenuItem.Default);
        }

        private void bbiUndoChange_ItemClick(object sender, ItemClickEventArgs e)
        {
            CellContextMenuClick(eCellMenuItem.UndoChange);
        }

        private void bbiSetMax_ItemClick(object sender, ItemClickEventArgs e)
        {
            CellContextMenuClick(eCellMenuItem.SetToMax);
        }

        private void bbiSetMin_ItemClick(object sender, ItemClickEventArgs e)
        {
            CellContextMenuClick(eCellMenuItem.SetToMin);
        }

        /// <summary>
        /// Shows the selected block's documentation when the block tree has focus. Otherwise it
        /// asks for the focused cell's documentation through the command routing.
        /// </summary>
        private void bbiDocumentation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectedBlock == null || DT == null)
            {
                return;
            }
            if (tlBlocks.HasFocus)
            {
                string htm = DT.GetBlockDocumentation(SelectedBlock);
                ShowDocumentation(htm, eDevSeries.Undefined);
            }
            else
            {
                CellContextMenuClick(eCellMenuItem.Documentation);
            }
        }

        /// <summary>
        /// Does nothing while the toolbar is hidden; otherwise it saves after a Yes/No prompt, and
        /// the saved flag is not used.
        /// </summary>
        private void bbiSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!InitArgs.ToolbarVisible) { return; }
            bool saved;
            SaveChangesIfNeeded(out saved, MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Exports one CM: the first checked CM, or the first CM of DT when none is checked.
        /// Example: checked ids {4, 2} export CM 4. The success dialog appears only if the file
        /// exists after serialization.
        /// </summary>
        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!InitArgs.ToolbarVisible) { return; }

            vCMInfo cmInfo = null;
            int[] visIds = GetVisibleCMInfoIds();
            if (visIds.Length > 0)
            {
                cmInfo = DT.CMs.FirstOrDefault(o => o.Id == visIds[0]);
            }
            else
            {
                cmInfo = DT.CMs.FirstOrDefault();
            }
            if (cmInfo == null)
                return;

            saveFileDialog1.Title = T.Export_recloser_settings.Get(DTLang);
            saveFileDialog1.Filter = T.SettingsExport_FileFilter.Get(DTLang);
            saveFileDialog1.DefaultExt = "cmexp";
            saveFileDialog1.FileName = GetCMExportFilename(new vContextMenuInfo(eCellMenuItem.Export, null, cmInfo, null, null));
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                var cmEx = DT.Export(cmInfo);
                string fn = saveFileDialog1.FileName;
                Helper.Serialize(cmEx, fn);
                Cursor = Cursors.Default;

                if (File.Exists(fn))
                {
                    new dlgExportSuccess(fn, DTLang).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Exports to Excel under a default name built from the distinct recloser names of the
        /// checked CMs, or of all CMs if none is checked, plus the language and object type.
        /// Example: reclosers R1 and R2 give "(R1, R2).&lt;lang&gt;.&lt;type&gt;", with characters
        /// not allowed in paths replaced by '_'.
        /// </summary>
        private void bbiExportToExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!InitArgs.ToolbarVisible) { return; }

            saveFileDialog1.Filter = T.ExcelFileFilter.Get(DTLang);
            saveFileDialog1.DefaultExt = "xlsx";

            var visIds = GetVisibleCMInfoIds();
            if (visIds.IsEmpty())
            {
                visIds = DT.CMs.Select(o => o.Id).ToArray();
            }
            var recName = DT.CMs.Where(o => visIds.Contains(o.Id)).Select(o => o.Recloser.Name).Distinct().Join(", ");
            saveFileDialog1.FileName = Helper.Fill("({0}).{1}.{2}", recName, DTLang, DT.Wko).ReplaceInvalidPathChars('_');
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                string fn = saveFileDialog1.FileName;
                ExportToExcel(fn);
                Cursor = Cursors.Default;

                if (File.Exists(fn))
                {
                    new dlgExportSuccess(fn, DTLang).ShowDialog();
                }
            }
        }

        private void bbiImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            XtraMessageBox.Show("Under construction");
        }

        /// <summary>
        /// Applies the CMs that the history dialog adds or removes. On OK it updates the grid
        /// columns, the recloser checked list and its edit value, column spans, and every
        /// sub-editor, then refreshes the data and the diff rows. Removal always runs before
        /// addition.
        /// </summary>
        private void bbiHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new dlgHistory(DT);
            if (frm.ShowDialog() != DialogResult.OK)
                return;

            var cmsToAdd = frm.CMsToAdd;
            var cmsToRemove = frm.CMsToRemove;

            if (cmsToAdd != null || cmsToRemove != null)
            {
                // Batches all grid changes until EndUpdate below.
                gcGrid.BeginUpdate();

                if(cmsToRemove!=null)
                    CreateOrModifyColumns(cmsToRemove, eCMModifyType.Remove, UIS);
                if (cmsToAdd != null)
                    CreateOrModifyColumns(cmsToAdd, eCMModifyType.Add, UIS);

                repoCCBReclosers.BeginUpdate();
                if (cmsToRemove != null)
                {
                    // Each removed CM loses the list item whose Value equals its id. The loop
                    // breaks right after the removal because removing shifts the item indexes.
                    foreach (var cmInfo in cmsToRemove)
                    {
                        for (int curItemIndex = 0; curItemIndex < repoCCBReclosers.Items.Count; curItemIndex++)
                        {
                            CheckedListBoxItem item = repoCCBReclosers.Items[curItemIndex];
                            int i = (int)item.Value;
                            if (i == cmInfo.Id)
                            {
                                repoCCBReclosers.Items.Remove(item);
                                break;
                            }
                        }
                    }
                }

                var visibleIds = GetVisibleCMInfoIds();
                if (cmsToAdd != null)
                {
                    // Repository events are locked while items are added.
                    repoCCBReclosers.LockEvents();
                    foreach (var cmInfo in cmsToAdd)
                    {
                        var bandName = CMInfoId_x_BandName[cmInfo.Id];
                        var band = GView.Bands[bandName];
                        // New items take their caption from the CM's band when it exists, and from
                        // the recloser text otherwise.
                        var bandText = band != null ? band.GetTextCaption() : cmInfo.Recloser.ToString();
                        // New items are checked only when some items are already checked;
                        // otherwise they stay unchecked like the rest.
                        CheckState chkState = visibleIds != null && visibleIds.Length > 0 ? CheckState.Checked : CheckState.Unchecked;
                        repoCCBReclosers.Items.Add(cmInfo.Id, bandText, chkState, true);
                    }
                    repoCCBReclosers.UnLockEvents();
                }

                repoCCBReclosers.EndUpdate();

                visibleIds = GetVisibleCMInfoIds();
                if (visibleIds != null && visibleIds.Length > 0)
                    beiReclosers.EditValue = GetVisibleCMInfoIds().Select(o => o.ToString()).Join(Helper.Fill("{0} ", repoCCBReclosers.SeparatorChar));
                beiReclosers.Enabled = true;
                //Растягиваем колонки на несколько ячеек (colspan)
                if (DT.ColSpans != null && DT.ColSpans.Count > 0)
                {
                    // Column spans are applied again only when columns were added.
                    if (cmsToAdd != null)
                    {
                        foreach (var csp in DT.ColSpans)
                        {
                            bgvView.AddColSpan(csp.RowId, csp.ColNames);
                        }
                    }
                }

                GView.RefreshData();

                // Sub-editors get the same remove-then-add changes, so their columns match the
                // main grid.
                if (SubEditorBlockId_x_Editors.Count > 0)
                {
                    if (cmsToRemove != null)
                    {
                        foreach (var dictItem in SubEditorBlockId_x_Editors)
                        {
                            dictItem.Value.CreateOrModifyColumns(cmsToRemove, eCMModifyType.Remove);
                        }
                    }
                    if (cmsToAdd != null)
                    {
                        foreach (var dictItem in SubEditorBlockId_x_Editors)
                        {
                            dictItem.Value.CreateOrModifyColumns(cmsToAdd, eCMModifyType.Add);
                        }
                    }
                }

                gcGrid.EndUpdate();
                OnUpdateFilter();

                // Diff rows are recomputed after the grid batch ends and the filter is applied.
                RefreshDiffRowsIfNeeded();
            }
        }
    }
}
