/*
 * Drives the settings editor's block tree and toolbar. It loads data on a background worker,
 * filters, sorts and styles tree nodes, and handles the recloser filter combo, the diff view
 * toggle and language switching. It also merges checked blocks and exports to Excel or ".cmexp"
 * files. Toolbar handlers change the filter state and then call tlBlocks.FilterNodes, whose
 * FilterNode handler decides each node's visibility. Context menu items carry a vContextMenuInfo
 * in their Tag, and ClipboardData passes that context from Copy to Paste. A close that arrives
 * during a load is parked in _closeWhenLoadStops and finished by RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Ionic.Zip;
using SpreadsheetGear;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Diagram;
using OBDETO.Diagram.UI;
using OBDETO.UI.CYDENORXtraGrid;
using OBDETO.AllDevices.Base;
using OBDETO.RC5.Enums;
using OBDETO.UI.Base;
using MellaVan.Data.DAL;
using OBDETO.Localization;
using MellaVan.Data;
using System.Xml.Serialization;

namespace OBDETO.UI.Base
{
    internal partial class ctrlSettingsEditor : ctrlBandGridSettingsEditor
    {
        /// <summary>
        /// Diff view is allowed when the recloser filter selects at least one id, or when it
        /// selects none and DT holds more than one CM. For example, an empty filter with a single
        /// CM gives false.
        /// </summary>
        private bool DiffViewEnabled()
        {
            int[] visibleCMIds = GetVisibleCMInfoIds();
            return !visibleCMIds.IsEmpty() || (visibleCMIds.IsEmpty() && DT.CMs.Count > 1);
        }

        /// <summary>
        /// Selection changes fire while the data is being bound, so the handler only reacts once DT
        /// reports that its data has been created.
        /// </summary>
        private void bsBlocks_CurrentChanged(object sender, EventArgs e)
        {
            if (DT != null && DT.DataCreated)
                OnSelectedBlockChanged();
        }

        /// <summary>
        /// Runs on the worker thread. The cancel flag is read only after LoadData_DoWork returns,
        /// so e.Cancel records whether a cancel was requested at any point during the load.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadData_DoWork();
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The pending close is checked first, so during a close neither the error dialog nor
        /// LoadData_Completed runs. A cancelled load with no pending close does nothing.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_closeWhenLoadStops != null)
            {
                // A close came while loading (OnFormClosing): it goes on now that the load has stopped.
                _closeWhenLoadStops.Close();
            }
            else if (e.Cancelled == true)
            {
            }
            else if (e.Error != null)
            {
                frmError.ShowError(e.Error.Message, e.Error);
            }
            else
            {
                LoadData_Completed();
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progress.EditValue = e.ProgressPercentage;
            string state = (e.UserState as string);
        }

        /// <summary>
        /// Each sub-editor is switched to the new language before the block tree is repainted.
        /// </summary>
        protected override void OnLanguageChanged(CYDENOR.Common.eLangs lang)
        {
            base.OnLanguageChanged(lang);
            foreach (KeyValuePair<Int32, ISettingsSubEditor> kv in SubEditorBlockId_x_Editors)
                kv.Value.OnLanguageChanged(lang);
            tlBlocks.Refresh();
        }

        /// <summary>
        /// A null edit value falls back to NATIVE. The controls are always relocalized, but the
        /// data is switched only when the toolbar is visible, the data exists and the language
        /// actually differs from DTLang.
        /// </summary>
        private void beiLang_EditValueChanged(object sender, EventArgs e)
        {
            eLangs lang = (beiLang.EditValue == null ? eLangs.NATIVE : (eLangs)beiLang.EditValue);
            LocalizeControls(lang);

            if (InitArgs.ToolbarVisible == false)
            {
                return;
            }

            if (DT != null && DT.DataCreated && DTLang != lang)
                OnLanguageChanged(lang);
        }

        /// <summary>
        /// Ignored while the toolbar is hidden. Otherwise the flag is pushed to every sub-editor,
        /// their rows are refreshed, and the main grid is invalidated so it repaints with the new
        /// setting.
        /// </summary>
        private void bciShowDSDP_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (InitArgs.ToolbarVisible == false)
            {
                return;
            }

            ShowDSDP = bciShowDSDP.Checked;

            foreach (KeyValuePair<Int32, ISettingsSubEditor> kv in SubEditorBlockId_x_Editors)
            {
                int blockId = kv.Key;
                ISettingsSubEditor sub = kv.Value;
                sub.ShowDSDP = ShowDSDP;
                sub.RefreshGridRows();
            }

            gcGrid.Invalidate();
        }

        /// <summary>
        /// Called after the filter changes. If the new filter makes diff view unavailable, the
        /// toggle is both disabled and unchecked. If it stays checked, the diff rows are recomputed
        /// (second argument true) and the tree is refiltered against the new DiffRowBlockIds.
        /// </summary>
        protected void RefreshDiffRowsIfNeeded()
        {
            bciDiffView.Enabled = DiffViewEnabled();
            if (bciDiffView.Enabled == false && bciDiffView.Checked == true)
                bciDiffView.Checked = false;

            if (bciDiffView.Checked == true)
            {
                DT.SetDiffViewMode(bciDiffView.Checked, true);
                tlBlocks.FilterNodes();
            }
        }

        /// <summary>
        /// The filter counts as active only when some, but not all, items are picked. For example,
        /// 2 of 5 gives a bold, highlighted editor with the clear button (Buttons[1]) shown, while
        /// 0 or 5 of 5 gives a gray italic look. Both fonts are created once and then kept in
        /// fields.
        /// </summary>
        private void ActualizeCMFilterStyle(int[] visibleCMIds)
        {
            bool notEmptyFilter = ((visibleCMIds.Length > 0) && (visibleCMIds.Length < repoCCBReclosers.Items.Count));
            repoCCBReclosers.Buttons[1].Visible = notEmptyFilter;

            if (notEmptyFilter)
            {
                repoCCBReclosers.Appearance.ForeColor = MyColors.ForeColor_Normal;
                repoCCBReclosers.Appearance.BackColor = MyColors.Info;
                if (Font_CMFilter_NotEmpty == null)
                    Font_CMFilter_NotEmpty = new Font(AppearanceObject.DefaultFont, System.Drawing.FontStyle.Bold);
                repoCCBReclosers.Appearance.Font = Font_CMFilter_NotEmpty;
            }
            else
            {
                repoCCBReclosers.Appearance.ForeColor = Color.Gray;
                repoCCBReclosers.Appearance.BackColor = Color.WhiteSmoke;
                if (Font_CMFilter_Empty == null)
                    Font_CMFilter_Empty = new Font(AppearanceObject.DefaultFont, System.Drawing.FontStyle.Italic);
                repoCCBReclosers.Appearance.Font = Font_CMFilter_Empty;
            }
        }

        /// <summary>
        /// The Delete and Glyph buttons clear the filter. The in-place editor is opened only so its
        /// value can be set to empty and then closed, which writes the value back to the bar item.
        /// </summary>
        private void repoCCBReclosers_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind.In(ButtonPredefines.Delete, ButtonPredefines.Glyph))
            {
                BarEditItemLink biLink = beiReclosers.Links[0] as BarEditItemLink;
                biLink.Focus();
                biLink.ShowEditor();
                (biLink.ActiveEditor as CheckedComboBoxEdit).SetEditValue("");
                biLink.CloseEditor();

                // The repository items are unchecked as well, because CustomDisplayText and the
                // filter style read their check states.
                for (int i = 0; i < repoCCBReclosers.Items.Count; i++)
                {
                    repoCCBReclosers.Items[i].CheckState = CheckState.Unchecked;
                }

                ActualizeCMFilterStyle(new int[0]);
                OnUpdateFilter();

                RefreshDiffRowsIfNeeded();
            }
        }

        /// <summary>
        /// A popup closed with Cancel leaves the filter unchanged. Otherwise the filter and diff
        /// rows are applied first, and the editor is opened, refreshed and closed so its caption is
        /// recomputed from the new check states.
        /// </summary>
        private void repoCCBReclosers_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (e.CloseMode != PopupCloseMode.Cancel)
            {
                OnUpdateFilter();
                RefreshDiffRowsIfNeeded();

                BarEditItemLink biLink = beiReclosers.Links[0] as BarEditItemLink;
                biLink.Focus();
                biLink.ShowEditor();
                (biLink.ActiveEditor as CheckedComboBoxEdit).Refresh();

                biLink.CloseEditor();

                ActualizeCMFilterStyle(GetVisibleCMInfoIds());
            }
        }

        /// <summary>
        /// All checked and none checked both read as "all". Otherwise the text is filled with the
        /// checked count, the total and the hidden count: 2 of 5 checked gives 2, 5, 3.
        /// </summary>
        private void repoCCBReclosers_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            int count = repoCCBReclosers.Items.Count;
            int count_checked = 0;

            foreach (CheckedListBoxItem item in repoCCBReclosers.Items)
            {
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    count_checked++;
            }
            if (count_checked == count || count_checked == 0)
                e.DisplayText = T.CMFilter_All.Get(DTLang) + " ...";
            else
                e.DisplayText = Helper.Fill(T.CMFilter_Hidden.Get(DTLang), count_checked, count, count - count_checked);
        }

        public void OnShown(object sender, EventArgs e)
        {
            if (InitArgs.SyncLoad)
            {
                //не надо грузить данные, когда форма запущена в контексте синхронизации
                return;
            }

            // Loading starts when the form is first shown, not when it is constructed.
            StartLoadData();
        }
        /// <summary>
        /// The form whose close waits for the background load to stop (see OnFormClosing).
        /// </summary>
        Form _closeWhenLoadStops;

        // внимание! метод не может выполнять что-то долго, т.к. он вызывается по пипу OnFormClosing
        public virtual void OnFormClosing(Form frm, FormClosingEventArgs e, bool askSave)
        {
            if (worker.IsBusy)
            {
                // Cancellation is only requested; worker_DoWork marks the result cancelled and
                // RunWorkerCompleted then skips LoadData_Completed. Until then the load still fills
                // DT, the grid and the sub-editors, so the form (disposed once closed) stays open and
                // RunWorkerCompleted closes it again.
                worker.CancelAsync();
                _closeWhenLoadStops = frm;
                e.Cancel = true;
                return;
            }

            // Only a user-initiated close with askSave prompts to save. Other close reasons skip
            // the prompt and close without asking.
            bool cancel = false;

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (askSave)
                    SaveChangesIfNeeded(out cancel, MessageBoxButtons.YesNoCancel);
            }

            // Cancel is set before cleanup, so a cancelled close leaves the timer and handlers
            // running.
            e.Cancel = cancel;

            if (!cancel)
            {
                // The timer, the CM event handlers and the form settings are released or saved
                // only on a close that actually proceeds.
                RefreshBandCaptionTimer.Stop();

                UnsubscribeCMEventHandlers();

                SaveFormSettings(frm);
            }
        }

        /// <summary>
        /// Pending grid edits are posted before DT recomputes the diff rows (second argument
        /// false), so an edit in progress is counted. The tree is then refiltered.
        /// </summary>
        private void bciDiffView_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DT != null)
            {
                ISettingsSubEditor trash;
                PostUnsavedData(out trash);
                DT.SetDiffViewMode(bciDiffView.Checked, false);
                tlBlocks.FilterNodes();
            }
        }

        /// <summary>
        /// Four columns hold per-block counts. They share blank-for-zero display, highlight styling
        /// and footer drawing, and a null column is not one of them.
        /// </summary>
        private bool IsCountColumn(DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            if (column != null)
            {
                return column.In(colChangesCount, colErrorsCount, colNotAsCMCount, colNotEditableErrorsCount);
            }

            return false;
        }

        /// <summary>
        /// Enter with no modifier toggles expansion of the focused node, but only when the tree
        /// itself has focus and the node has children.
        /// </summary>
        private void tlBlocks_KeyDown(object sender, KeyEventArgs e)
        {
            if (!tlBlocks.Focused)
            {
                return;
            }

            if (tlBlocks.FocusedNode != null)
            {
                if
                (e.KeyCode == Keys.Return && e.Control == false && e.Alt == false && e.Shift == false
                &&
                (tlBlocks.FocusedNode.HasChildren)
                )
                {
                    bool curState = tlBlocks.FocusedNode.Expanded;
                    tlBlocks.FocusedNode.Expanded = !curState;
                }
            }
        }

        /// <summary>
        /// A node stays visible only if its block is not hidden and is visible. When diff view is
        /// on, it must also be in DiffRowBlockIds, and when the search box has text, it must also
        /// match that text. Setting Handled replaces the built-in filter, and nodes without a
        /// vBlock are left to the default filter.
        /// </summary>
        private void tlBlocks_FilterNode(object sender, FilterNodeEventArgs e)
        {
            vBlock blk = tlBlocks.GetDataRecordByNode(e.Node) as vBlock;

            if (blk != null)
            {
                bool visible = (!blk.Hidden && blk.Visible);

                if (bciDiffView.Checked)
                    visible &= (blk.MatchBlockId(DT.DiffRowBlockIds));

                //in case of all blocks levels
                if (!(Helper.IsEmpty(beSearch.Text)))
                    visible &= blk.MatchPattern(beSearch.Text);

                e.Node.Visible = visible;

                e.Handled = true;
            }
        }

        private void tlBlocks_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (IsCountColumn(e.Column))
            {
                // The value is unboxed as an int, and any count of zero or below is shown as an
                // empty cell, so only positive counts stand out.
                int c = (int)e.Value;
                e.Value = (c > 0 ? c.ToString() : null);
            }
        }

        /// <summary>
        /// Positive counts get colors by column. The focused node gets contrasting colors so the
        /// text stays readable on the selection highlight, and colNotEditableErrorsCount keeps the
        /// default look. When checkboxes are shown, unchecked blocks have their name grayed and
        /// italicised.
        /// </summary>
        protected virtual void tlBlocks_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (IsCountColumn(e.Column))
            {
                int value = (int)e.Node.GetValue(e.Column);
                if (value > 0)
                {
                    bool activeNode = e.Node.TreeList.FocusedNode == e.Node;
                    if (e.Column == colChangesCount)
                    {
                        e.Appearance.ForeColor = activeNode ? Color.Yellow : Color.Black;
                        e.Appearance.BackColor = activeNode ? Color.Gray : Color.LightYellow;
                        e.Appearance.BackColor2 = activeNode ? Color.Black : Color.Yellow;
                    }
                    else if (e.Column == colErrorsCount)
                    {
                        e.Appearance.ForeColor = MyColors.Column_ErrorCount;
                        if (activeNode == true)
                            e.Appearance.BackColor = Color.LightPink;
                    }
                    else if (e.Column == colNotAsCMCount)
                    {
                        if (activeNode == true)
                            e.Appearance.ForeColor = Color.LightGreen;
                    }
                }
            }
            else if (e.Column == colName)
            {
                if (e.Node.TreeList.OptionsView.ShowCheckBoxes)
                {
                    if (e.Node.CheckState == CheckState.Unchecked)
                    {
                        e.Appearance.ForeColor = Color.LightGray;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                    }
                }
            }
        }

        /// <summary>
        /// Applies or undoes the import merge for the block and then recurses into its children, so
        /// a whole subtree follows its parent's check state. Source and target always come from
        /// DT.ImportSrc and DT.ImportDst.
        /// </summary>
        private void DoMergeBlockAfterCheck(vBlock block, bool _checked)
        {
            vCMExportInfo src = DT.ImportSrc;
            vCMInfo dst = DT.ImportDst;

            if (_checked == true)
                MergeWithImport(src, dst, block);
            else
                UndoMergeWithImport(src, dst, block);

            if (block.HasChildren)
            {
                foreach (vBlock ch in block.Childs)
                    DoMergeBlockAfterCheck(ch, _checked);
            }
        }

        /// <summary>
        /// The checked node is focused first. In merge mode, the block is found by the node's key
        /// field value, merged or unmerged with its subtree, and a filter update is posted. The
        /// check-state event is raised in every mode.
        /// </summary>
        private void tlBlocks_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.TreeList.OptionsView.ShowCheckBoxes && e.Node != null)
            {
                e.Node.TreeList.FocusedNode = e.Node;

                if (DT.IsMergeMode)
                {
                    int blockId = (int)e.Node.GetValue(e.Node.TreeList.KeyFieldName);
                    vBlock block = DT.Blocks.First(o => { return o.Id == blockId; });
                    DoMergeBlockAfterCheck(block, e.Node.Checked);

                    PostUpdateFilter();
                }

                RaiseBlockCheckStateChanged();
            }
        }

        /// <summary>
        /// Footer totals may arrive as, for example, "12,0", and the ",0" suffix is trimmed to give
        /// "12". A total of "0" or an empty one draws nothing. Others are drawn inset 2 px on each
        /// side, with a yellow gradient for the changes column. e.Text is cleared so the default
        /// text is not drawn over this.
        /// </summary>
        private void tlBlocks_CustomDrawFooterCell(object sender, CustomDrawFooterCellEventArgs e)
        {
            if (IsCountColumn(e.Column))
            {
                string text = e.Text;

                if (!(Helper.IsEmpty(text)))
                {
                    text = text.RemoveSuffix(",0");
                }

                if (text == "0" || Helper.IsEmpty(text))
                {
                    e.Handled = true;
                }
                else
                {
                    Rectangle r;
                    Rectangle rect = e.Bounds;
                    r = new Rectangle(rect.X + 2, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height);

                    if (e.Column == colChangesCount)
                    {
                        e.Cache.FillRectangle(e.Cache.GetGradientBrush(r, Color.LightYellow, Color.Yellow, System.Drawing.Drawing2D.LinearGradientMode.Horizontal), r);
                        e.Cache.DrawString(text, e.Column.AppearanceCell.Font, e.Cache.GetSolidBrush(Color.Black), r, e.Appearance.GetStringFormat());
                    }
                    else
                        e.Column.AppearanceCell.DrawString(e.Cache, text, r, e.Appearance.GetStringFormat());
                }
                e.Text = null;
            }
        }

        /// <summary>
        /// Only the name column is overridden, and only when both rows are blocks and sorting is
        /// active. The result comes from StringLogicalComparer applied to the block names.
        /// </summary>
        private void tlBlocks_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            if (e.Column == colName)
            {
                vBlock block1 = e.Column.TreeList.GetDataRecordByNode(e.Node1) as vBlock;
                vBlock block2 = e.Column.TreeList.GetDataRecordByNode(e.Node2) as vBlock;
                if (block1 != null && block2 != null)
                {
                    if (e.SortOrder == System.Windows.Forms.SortOrder.None)
                        return;

                    int result = StringLogicalComparer.Compare(block1.Name, block2.Name);
                    e.Result = result;
                }
            }
        }

        /// <summary>
        /// Tooltips appear only over name cells of block rows whose member has a description. The
        /// node Id is used as the tooltip key, so moving to another node shows a new tooltip. The
        /// title is in DT.Lang, with the native name added in parentheses when that language is not
        /// NATIVE.
        /// </summary>
        private void toolTipController_tree_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            TreeList tl = e.SelectedControl as TreeList;
            if (tl == null)
                return;

            TreeListHitInfo info = tl.CalcHitInfo(e.ControlMousePosition);
            if (info.HitInfoType == HitInfoType.Cell && info.Column == colName)
            {
                vBlock blk = tl.GetDataRecordByNode(info.Node) as vBlock;
                if (blk != null)
                {
                    StructMember blkMember = blk.Member;

                    object key = info.Node.Id.ToString();
                    if (blkMember != null && blkMember.Description != null)
                    {
                        string sTitle = DT.GetRowName(blkMember, DT.Lang);
                        if (DT.Lang != eLangs.NATIVE)
                            sTitle += Helper.Fill(" ({0})", DT.GetRowName(blkMember, eLangs.NATIVE));
                        string sDescription = blkMember.Description.GetByLang(DT.Lang);
                        
                        e.Info = new ToolTipControlInfo(key, sDescription, sTitle, DevExpress.Utils.ToolTipIconType.Information);
                    }
                }
            }
        }

        /// <summary>
        /// After refiltering, the tree is scrolled back to the top so the first matches are shown.
        /// </summary>
        private void beSearch_EditValueChanged(object sender, EventArgs e)
        {
            tlBlocks.FilterNodes();
            tlBlocks.TopVisibleNodeIndex = 0;
        }

        /// <summary>
        /// A virtual hook, so derived editors can supply their own exporter for the main sheet.
        /// </summary>
        protected virtual SettingsExcelExporterBase CreateExcelExporter(IWorksheet sheet)
        {
            return new SettingsExcelExporterBase(DT, sheet);
        }

        /// <summary>
        /// The first sheet is named after DT.Wko and filled from the main grid. Every sub-editor
        /// whose block is among the visible blocks adds a sheet named by the block alias.
        /// Sub-editor sheets always use the base exporter, not CreateExcelExporter.
        /// </summary>
        private void ExportToExcel(string path)
        {
            IWorkbook workbook = Factory.GetWorkbook();
            IWorksheet sheet = null;

            if (workbook.Worksheets.Count > 0)
                sheet = workbook.Worksheets[0];
            else
                sheet = workbook.Worksheets.Add();
            sheet.Name = DT.Wko.ToString();

            SettingsExcelExporterBase exp =
                CreateExcelExporter(sheet);
            exp.Export(GView);

            foreach (KeyValuePair<Int32, ISettingsSubEditor> kv in SubEditorBlockId_x_Editors)
            {
                int blockId = kv.Key;
                ISettingsSubEditor subeditor = kv.Value;

                vBlock blk = DT.VisibleBlocks.FirstOrDefault(o => { return o.Id == blockId; });
                if (blk != null)
                {
                    IWorksheet subsheet = workbook.Worksheets.Add();
                    subsheet.Name = blk.Alias;

                    SettingsExcelExporterBase subexp = new SettingsExcelExporterBase(subeditor.DT, subsheet);
                    subexp.Export(subeditor.GView);
                }
            }

            {
                // for backward compatibility create xls
                FileFormat fmt = FileFormat.Excel8;
                // The extension is compared in lower case, so ".XLSX" also selects the Open XML
                // format. Any other extension is saved in the older binary format.
                if (Path.GetExtension(path).ToLower() == ".xlsx")
                    fmt = FileFormat.OpenXMLWorkbook;
                // The first sheet is selected so the file opens on the main grid's sheet.
                workbook.Sheets[0].Select();
                workbook.SaveAs(path, fmt);
            }
        }

        /// <summary>
        /// The name is built from the caption, an optional "feeder - " prefix, a type extension and
        /// the context suffix, with invalid path characters replaced by '_' and ".cmexp" appended.
        /// For example, feeder "F1", caption "R5" and ProtectionSettings give "F1 - R5." +
        /// protection extension + suffix + ".cmexp".
        /// </summary>
        private string GetCMExportFilename(vContextMenuInfo cntx)
        {
            string filename = "";
            string sheetname = "";
            string rName = "";

            string name = cntx.CMInfo.GetCMCaption(DT.Wko, DTLang, false, DT.EditMode);
            // For last-read and history data the caption (a time) alone does not name the device, so
            // the recloser name is put in front.
            if (cntx.CMInfo.Data.Kind.In(eCMSettingsKinds.LastRead, eCMSettingsKinds.History))
                rName = Helper.Fill("{0} ({1})", cntx.CMInfo.Recloser.Name, name);
            else
                rName = name;

            // The feeder is looked up only in a known edit mode and when the recloser is attached
            // to a database. Otherwise the name starts with the recloser part alone.
            if (DT.EditMode != eStngsEditMode.Unknown)
            {
                if (cntx.CMInfo.Recloser.Db != null)
                {
                    FeederNode feeder = cntx.CMInfo.Recloser.GetFeeder();
                    if (feeder != null && !Helper.IsEmpty(feeder.Name))
                        sheetname = feeder.Name;
                }
            }

            if (Helper.IsEmpty(sheetname))
                filename = rName;
            else
                filename = Helper.Fill("{0} - {1}", sheetname, rName);

            switch (DT.Wko)
            {
                case eWellknownObjects.CommsSettings:
                    filename += "." + T.ExportFileExt_Comms.Get(DTLang);
                    break;
                case eWellknownObjects.ProtectionSettings:
                    filename += "." + T.ExportFileExt_Prot.Get(DTLang);
                    break;
                case eWellknownObjects.SystemSettings:
                    filename += "." + T.ExportFileExt_Sys.Get(DTLang);
                    break;
                case eWellknownObjects.UDDGSettings:
                    filename += "." + T.ExportFileExt_UDDG.Get(DTLang);
                    break;
                // Unlike the other cases, no dot is inserted before the energy meter extension.
                case eWellknownObjects.EnergyMeter:
                    filename += T.ExportFileExt_EnergyMeter.Get(DTLang);
                    break;
                default:
                    filename += "." + DT.Wko.ToString();
                    break;
            }

            string suffix = cntx.GetExportFileSuffix(DTLang);
            if (!Helper.IsEmpty(suffix))
            {
                filename += suffix;
            }
            filename = Helper.ReplaceInvalidPathChars(filename, '_');
            filename += ".cmexp";
            return filename;
        }

        protected virtual vContextMenuInfo CreateContextMenuInfo(eCellMenuItem itemType, vBlock block, vCMInfo cmInfo, string columnName, string bandName)
        {
            return new vContextMenuInfo(itemType, block, cmInfo, columnName, bandName);
        }

        /// <summary>
        /// Builds a submenu with one item for the selected block, when there is one, and an "All"
        /// item whose context has a null block. Both items share onClick and carry their context in
        /// Tag.
        /// </summary>
        private DXSubMenuItem GetColumnSubMenu(vCMInfo cmInfo, string columnName, string bandName, eCellMenuItem itemType, EventHandler onClick)
        {
            string caption = ctrlBandGridSettingsEditor.GetContextMenuItemCaption(itemType, DTLang) + "... ";

            DXSubMenuItem subMenu = new DXSubMenuItem(caption);

            subMenu.Image = ctrlBandGridSettingsEditor.GetContextMenuItemImage(itemType);
            DXMenuItem mi = null;
            if (SelectedBlock != null)
            {
                mi = new DXMenuItem(Helper.Fill("«{0}»", SelectedBlock.Name));
                mi.Click += new EventHandler(onClick);
                mi.Tag = CreateContextMenuInfo(itemType, SelectedBlock, cmInfo, columnName, bandName);

                subMenu.Items.Add(mi);
            }

            DXMenuItem itemAll = new DXMenuItem(T.All.Get(DTLang));
            itemAll.Click += new EventHandler(onClick);
            itemAll.Tag = CreateContextMenuInfo(itemType, null, cmInfo, columnName, bandName);
            subMenu.Items.Add(itemAll);

            // "All" is disabled when it would do nothing: for SetDefaults when the CM has no
            // visible, firmware-supported edited cell, and for InvalidSelect when it has no such
            // invalid cell.
            if (itemType == eCellMenuItem.SetDefaults)
            {
                if (!DT.GetCMCells(cmInfo.Id).Exists(delegate(vCell o) { return o.SupportedByFw && o.Visible && o is vEditCell && (o as vEditCell).IsChanged; }))
                {
                    itemAll.Enabled = false;
                }
            }
            else if (itemType == eCellMenuItem.InvalidSelect)
            {
                if (!DT.GetCMCells(cmInfo.Id).Exists(delegate(vCell o) { return o.SupportedByFw && o.Visible && o is vEditCell && !(o as vEditCell).IsValid; }))
                {
                    itemAll.Enabled = false;
                }
            }

            return subMenu;
        }

        /// <summary>
        /// Copy only records the clicked item's context. Values are read when Paste runs.
        /// </summary>
        private void ColumnMenu_Copy_Click(object sender, EventArgs e)
        {
            DXMenuItem item = (DXMenuItem)sender;
            ClipboardData = item.Tag as vContextMenuInfo;
        }

        private void ColumnMenu_Paste_Click(object sender, EventArgs e)
        {
            // The grid editor is closed before the clipboard check, so any in-progress edit is
            // committed before values can be overwritten.
            GView.CloseEditor();

            if (ClipboardData == null)
            {
                return;
            }

            DXMenuItem item = (DXMenuItem)sender;
            vContextMenuInfo src = ClipboardData;
            vContextMenuInfo dst = (item.Tag as vContextMenuInfo);

            // The target item's menu type decides what is copied from the source context to the
            // target.
            DT.Menu_SetValues(dst.MenuItemType, dst, src);
            PostUpdateFilter();
        }

        /// <summary>
        /// The CMExport is created with the UI firmware version for this CM, the metadata version
        /// and the CM's function configuration. Nodes are filled only if the user confirms the
        /// dialog.
        /// </summary>
        private void ColumnMenu_Export_Click(object sender, EventArgs e)
        {
            GView.CloseEditor();

            DXMenuItem item = (DXMenuItem)sender;
            vContextMenuInfo cntx = item.Tag as vContextMenuInfo;

            Version ver = DT.GetUIFwVer(cntx.CMInfo.Id);
            CMExport exp = new CMExport(cntx.CMInfo.Recloser, ver, DT.Meta.Version, cntx.CMInfo.FuncConf);

            // The export directory is used only the first time. Later exports open in whatever
            // folder the dialog last used.
            if (Helper.IsEmpty(saveFileDialog1.InitialDirectory))
                saveFileDialog1.InitialDirectory = PathService.ExportDir;

            saveFileDialog1.Filter = T.SettingsExport_FileFilter.Get(DTLang);
            saveFileDialog1.DefaultExt = "cmexp";
            saveFileDialog1.FileName = GetCMExportFilename(cntx);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                // The file holds only this editor's data type, with nodes built for the chosen CM
                // and menu context.
                exp.DataTypes = new eWellknownObjects[] { DT.Wko };
                exp.Nodes = DT.CreateExportNodes(cntx.CMInfo, cntx, null, false);
                Helper.Serialize(exp, saveFileDialog1.FileName);
                Cursor = Cursors.Default;
            }
        }
    }
}
