/*
 * Keeps a settings editor grid in step with recloser devices and persists its layout. Entries of
 * `DT.CMs` are picked by settings kind. When a device reports new data, the matching entry is
 * reloaded and pushed back through `UpdateCMs`, and band captions are refreshed on the main grid
 * and on every sub-editor. Device handlers are attached per CM by `SubscribeCMEventHandlers` and
 * detached by `UnsubscribeCMEventHandlers`, which walks `DT.CMs`, so detaching has to happen while
 * `DT` still holds those CMs. The rest builds the form title, handles checking and sorting in the
 * block tree, merges imported values into a CM block by block, and loads or saves window, tree and
 * band layout in a UI settings object chosen by the edit mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Win;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.CYDENORXtraGrid;
using OBDETO.UI.UIS;

namespace OBDETO.UI.Base
{
    internal partial class ctrlSettingsEditor : ctrlBandGridSettingsEditor
    {
        private void bbiUploadSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the first CM holding current Settings data is uploaded; if there is none, the
            // click does nothing.
            vCMInfo cm = DT.CMs.FirstOrDefault(
                o => o.Data != null && o.Data.Kind == eCMSettingsKinds.Settings);     
            if (cm != null)
                UploadSettings(cm);
        }

        /// <summary>
        /// Refreshes the caption on this grid first and then on each sub-editor, so that all of
        /// them show the same state for the CM.
        /// </summary>
        private void RefreshRecloserBandCaption2(vCMInfo cm)
        {
            RefreshRecloserBandCaption(cm);
            foreach (KeyValuePair<int, ISettingsSubEditor> o in SubEditorBlockId_x_Editors)
            {
                o.Value.RefreshRecloserBandCaption(cm);
            }
        }

        /// <summary>
        /// A null argument leaves the grid untouched. The changes are applied between BeginUpdate
        /// and EndUpdate so the grid repaints once for the whole batch.
        /// </summary>
        internal void UpdateCMs(IEnumerable<vCMInfo> cms)
        {
            if (cms == null) 
                return;
            gcGrid.BeginUpdate();
            DT.UpdateCMs(cms);
            // The column with not-editable error counts is shown only while at least one CM has
            // cells that are not editable.
            var notEditableErrorsExists = DT.CMs.Exists(o => DT.IsCMCellsNotEditable(o));
            colNotEditableErrorsCount.Visible = notEditableErrorsExists;
            int[] cmInfoIds = GetVisibleCMInfoIds();                  
            // When no CM is visible, beiReclosers keeps its previous value; otherwise it becomes
            // the visible CM ids joined by the separator character plus a space.
            if (cmInfoIds != null && cmInfoIds.Length > 0)
            {
                beiReclosers.EditValue = Helper.Join(
                    GetVisibleCMInfoIds().Select(o => o.ToString()),
                    Helper.Fill("{0} ", repoCCBReclosers.SeparatorChar));
            }            
            GView.RefreshData();
            gcGrid.EndUpdate();
            // Filtering and the diff rows are re-evaluated only after EndUpdate, so they work on
            // the updated data; the cursor is then set back to the default.
            OnUpdateFilter();
            RefreshDiffRowsIfNeeded();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Finds the CM of the given kind for the recloser, reloads its data and refreshes that
        /// single CM in the grid; it returns quietly while DT or its data is not ready.
        /// </summary>
        private void RefreshCM(RecloserNode recloser, eCMSettingsKinds kind)
        {
            try
            {
                if (DT == null || DT.CMs == null || !DT.DataCreated)
                    return;
                string vId = null;
                // Outside SettingsRegistration, the Last column is matched through an id composed
                // from the negated recloser Id, for example Id 12 gives Compose_vId(-12), rather
                // than through the recloser's own vId.
                if (kind == eCMSettingsKinds.Last && DT.Wko != eWellknownObjects.SettingsRegistration)
                {
                    vId = recloser.Compose_vId(-recloser.Id);
                }
                else
                {
                    vId = recloser.vId;
                }
                vCMInfo cm = DT.CMs.FirstOrDefault(o =>
                                                   o.Data != null && o.Data.Kind == kind && o.Recloser.vId == vId);
                if (cm != null)
                {                
                    ICMSettings csre = null;
                    // In SettingsRegistration mode the data comes from the recloser's
                    // LastSysState, and it is loaded only for the Last kind when that state is
                    // missing; in other modes the settings of this kind are loaded for the current
                    // Wko.
                    if (DT.Wko == eWellknownObjects.SettingsRegistration)
                    {
                        csre = cm.Recloser.LastSysState as ICMSettings;
                        if (csre == null && kind == eCMSettingsKinds.Last)
                            csre = RecloserHelper.LoadLastSysState(cm.Recloser) as ICMSettings;
                    }
                    else
                    {
                        csre = RecloserHelper.LoadSettings(cm.Recloser, kind, DT.Wko) as ICMSettings;
                    }
                    // If nothing could be loaded, the CM keeps its old data and the grid is not
                    // touched.
                    if (csre != null)
                    {
                        // New data is set before the captions are refreshed and before UpdateCMs
                        // runs with a one-element array, so only this CM is re-applied to DT.
                        cm.SetData(csre);
                        RefreshRecloserBandCaption2(cm);
                        UpdateCMs(new vCMInfo[] { cm });
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog and not rethrown, because this runs from device
                // events and from a toolbar click.
                frmError.ShowError("Error RefreshCM", ex);
            }
        }

        /// <summary>
        /// Events for another Wko, or for kinds other than Settings and Last, are ignored.
        /// </summary>
        private void Recloser_DataReceive(CMDataReceiveEventArgs e)
        {
            if (DT != null && e.Wko == DT.Wko)
            {
                if (e.Kind.In(eCMSettingsKinds.Settings, eCMSettingsKinds.Last))
                {
                    RefreshCM(e.Sender, e.Kind);
                }
            }
        }

        private void Recloser_OnlineChanged(CMOnlineChangedEventArgs e)
        {
            // Acts only in Recloser mode once the data exists. The upload button is shown and
            // enabled only for a settings Wko while the reporting recloser is online, and a change
            // from any subscribed recloser toggles it.
            if (DT != null && DT.DataCreated && InitArgs.Mode == eStngsEditMode.Recloser)
            {
                bool visible = DT.Wko.IsStngs() && e.Value;
                bbiUploadSettings.Visibility = visible
                                            ? DevExpress.XtraBars.BarItemVisibility.Always
                                            : DevExpress.XtraBars.BarItemVisibility.Never;
                bbiUploadSettings.Enabled = visible;                                   
                var cmInfo = DT.CMs.FirstOrDefault(o => o.Recloser != null && o.Recloser.vId == e.Sender.vId);
                if (cmInfo != null)
                {
                    RefreshRecloserBandCaption2(cmInfo);                    
                }         
            }
        }

        /// <summary>
        /// Mirrors the command block to beiLoading. A BlockState change toggles visibility from
        /// Loading, and an Info change sets the caption; for these names the block must also
        /// implement ICmdBlock or IDataCmdBlock, or the cast throws.
        /// </summary>
        private void StngsCmdBlock_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ISettingsCmdBlock o = sender as ISettingsCmdBlock;
            if (o != null)
            {
                if (e.PropertyName == "BlockState")
                {
                    beiLoading.Visibility = ((ICmdBlock)o).Loading
                                             ? DevExpress.XtraBars.BarItemVisibility.Always
                                             : DevExpress.XtraBars.BarItemVisibility.Never;
                }
                else if (e.PropertyName == "Info")
                {
                    beiLoading.Caption = ((IDataCmdBlock)o).Info;
                }
            }
        }

        /// <summary>
        /// DataReceive is attached for Settings and Last CMs, and OnlineChanged plus the command
        /// block's PropertyChanged only for Settings CMs. A recloser with both a Settings and a
        /// Last CM gets DataReceive once per CM.
        /// </summary>
        private void SubscribeCMEventHandlers(IEnumerable<vCMInfo> cms)
        {
            foreach (vCMInfo o in cms)
            {
                if (o.Recloser != null && o.Data != null)
                {
                    eCMSettingsKinds kind = o.Data.Kind;
                    if (kind.In(eCMSettingsKinds.Settings, eCMSettingsKinds.Last))
                    {
                        o.Recloser.DataReceive += Recloser_DataReceive;
                    }
                    if (o.Data.Kind == eCMSettingsKinds.Settings)
                    {
                        o.Recloser.OnlineChanged += Recloser_OnlineChanged;
                        // Only the command block of the current Wko is observed.
                        var cmdBlk = o.Recloser.GetSettingsCmdBlock(DT.Wko) as INotifyPropertyChanged;
                        if (cmdBlk != null)
                            cmdBlk.PropertyChanged += StngsCmdBlock_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Detaches from every command block of each recloser, not only the one for the current
        /// Wko; removing a handler that was never added has no effect in .NET.
        /// </summary>
        protected void UnsubscribeCMEventHandlers()
        {
            if (DT != null)
            {
                foreach (vCMInfo o in DT.CMs)
                {
                    if (o.Recloser != null)
                    {
                        o.Recloser.DataReceive -= Recloser_DataReceive;
                        o.Recloser.OnlineChanged -= Recloser_OnlineChanged;
                        foreach (ISettingsCmdBlock cmdBlk in o.Recloser.SettingsCmdBlocks)
                        {
                            if (cmdBlk is INotifyPropertyChanged)
                                ((INotifyPropertyChanged)cmdBlk).PropertyChanged -= StngsCmdBlock_PropertyChanged;
                        }
                    }
                }
            }
        }

        private void bbiRefreshLastRead_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The query is materialized with ToArray, so the loop works on a fixed set while each
            // RefreshCM call runs UpdateCMs.
            vCMInfo[] cms = (
                from o in DT.CMs
                where o.Data != null && o.Data.Kind == eCMSettingsKinds.Last
                select o).ToArray();
            foreach (var cm in cms)
            {
                RefreshCM(cm.Recloser, cm.Data.Kind);    
            }    
        }

        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
        }

        private void ActualizeClearSortingVisibility()
        {
            // The clear-sorting item is shown only while the block tree has at least one sorted
            // column.
            lciClearSorting.Visibility = tlBlocks.SortedColumnCount > 0
                                       ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                       : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;    
        }

        private void tlBlocks_EndSorting(object sender, EventArgs e)
        {
            ActualizeClearSortingVisibility();
        }

        private void bClearSorting_Click(object sender, EventArgs e)
        {
            tlBlocks.ClearSorting();
            // After the sort is cleared, the data source is refreshed so the nodes return to their
            // unsorted order.
            tlBlocks.RefreshDataSource();
            ActualizeClearSortingVisibility();    
        }

        /// <summary>
        /// Builds the window title from the edit mode and the editor name in the given language,
        /// and throws when InitArgs is not set.
        /// </summary>
        private string GetFormHeader(eLangs lang)
        {
            if (InitArgs == null)
                throw new NullReferenceException("InitArgs");
            var editorName = GetEditorName(lang);
            switch (InitArgs.Mode)
            {
                case eStngsEditMode.Recloser:
                    {
                        // CM
                        var cm = InitArgs.CMs.FirstOrDefault(o => o.Data != null && o.Data.Kind == eCMSettingsKinds.Settings);
                        if (cm == null)
                            cm = InitArgs.CMs.FirstOrDefault(o => o.Data != null && o.Data.Kind == eCMSettingsKinds.Last);
                        if (cm == null)
                            cm = InitArgs.CMs.FirstOrDefault(o => o.Data != null && o.Data.Kind == eCMSettingsKinds.Default);
                        var feeder = cm.Recloser.GetFeeder();
                        if (feeder != null)
                            return Helper.Fill("[{0} -> {1}] - {2}", feeder.Name, cm.Recloser.Name, editorName);
                        else
                            return Helper.Fill("[{0}] - {1}", cm.Recloser.Name, editorName);
                    }
                case eStngsEditMode.Feeder:
                    {
                        // Uses the feeder of the first CM and shows "?" when there is none; First
                        // throws if CMs is empty.
                        var cm = InitArgs.CMs.First();
                        RecloserNode recloser = cm.Recloser;
                        var feeder = recloser.GetFeeder();
                        return Helper.Fill("[{0}] - {1}",
                            feeder == null ? "?" : feeder.Name, editorName);
                    }
                case eStngsEditMode.Folder:
                    return Helper.Fill("[{0}] - {1}",
                        InitArgs.Folder == null ? "?" : InitArgs.Folder.Name, editorName);
                case eStngsEditMode.Fast:
                    return editorName;
                case eStngsEditMode.Compare:
                    {
                        // Each recloser name appears once even when it has several CMs, for
                        // example "[R1, R2] - name (comparison text)", where the last part is the
                        // localized word in lower case.
                        var rns = InitArgs.CMs.Select(o => o.Recloser.Name).Distinct();
                        string rnsStr = Helper.Join(rns, ", ");
                        return Helper.Fill("[{0}] - {1} ({2})", rnsStr, editorName, T.Comparison.Get(lang, false).ToLower());
                    }
                default:
                    return editorName;
            }
        }

        public void CheckAllBlocks()
        {
            tlBlocks.CheckAll();
        }

        public void UncheckAllBlocks()
        {
            tlBlocks.UncheckAll();
        }

        internal int[] GetCheckedBlockIds()
        {
            var checkedIds = new List<int>();
            // Collects the ids of the checked nodes in the block tree into the list.
            tlBlocks.GetCheckedNodes<int>(tlBlocks.Nodes, checkedIds, false);
            return checkedIds.ToArray();
        }

        private vBlock[] GetCheckedBlocks()
        {
            var checkedIds = new List<int>();
            tlBlocks.GetCheckedNodes<int>(tlBlocks.Nodes, checkedIds, true);
            // Maps the checked ids back to vBlock rows, which requires bsBlocks to be bound to a
            // List<vBlock>.
            var checkedRows = (bsBlocks.DataSource as List<vBlock>).Where(o => checkedIds.Contains(o.Id)).ToArray();
            return checkedRows;
        }

        internal CMExportNode[] CreateExportNodes(vCMInfo cm)
        {                        
            int[] checkedBlockIds = null;
            // Only Import mode limits the export to the checked blocks; every other mode passes
            // null for the block ids.
            if (InitArgs.Mode == eStngsEditMode.Import)
                checkedBlockIds = GetCheckedBlockIds();
            var res = DT.CreateExportNodes(cm, null, checkedBlockIds, false);
            return res; 
        }

        /// <summary>
        /// Goes through the same path as the grid's context menu. A MergeOut description of the
        /// imported CM is built, and the destination's MergeIn action is applied with it as the
        /// source, for one block.
        /// </summary>
        protected virtual void MergeWithImport(vCMExportInfo srcCM, vCMInfo dstCM, vBlock block)
        {
            vContextMenuInfo src = CreateContextMenuInfo(eCellMenuItem.MergeOutCMBranch, block, srcCM, null, null);

            vContextMenuInfo dst = CreateContextMenuInfo(eCellMenuItem.MergeInCMBranch, block, dstCM, null, null);         
            DT.Menu_SetValues(dst.MenuItemType, dst, src);    
        }

        private void UndoMergeWithImport(vCMExportInfo srcCM, vCMInfo dstCM, vBlock block)
        {
            // Removes the block's values from the destination through the RemoveValues menu
            // action, with no source.
            vContextMenuInfo dst = CreateContextMenuInfo(eCellMenuItem.RemoveValues_CMBranch, block, dstCM, null, null);            
            DT.Menu_SetValues(dst.MenuItemType, dst, null);       
        }

        /// <summary>
        /// Merges the import into the checked blocks. With no blocks checked, every block in
        /// DT.Blocks has its values removed from dstCM, so unchecking all undoes the merge; a null
        /// destination does nothing.
        /// </summary>
        internal void MergeWithImport(vCMExportInfo srcCM, vCMInfo dstCM)
        {
            if (dstCM == null)
                return;
            vBlock[] checkedBlocks = GetCheckedBlocks();
            if (checkedBlocks.Length > 0)
            {                
                foreach (vBlock block in checkedBlocks)
                {
                    MergeWithImport(srcCM, dstCM, block);
                }
            }
            else
            {
                foreach (vBlock block in DT.Blocks)                
                {
                    UndoMergeWithImport(srcCM, dstCM, block);
                }
            }                   
            // The filter update is posted after all blocks are processed, not after each one.
            PostUpdateFilter();
        }

        internal bool SaveChanges()
        {
            return DT.SaveChanges();
        }

        private void bciExtendedToolTips_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            bool extToolTips = bciExtendedToolTips.Checked;
            // The setting is stored on this editor and pushed to each sub-editor, so all grids
            // show tooltips the same way.
            ShowExtendedToolTips = extToolTips;

            foreach (KeyValuePair<int, ISettingsSubEditor> o in SubEditorBlockId_x_Editors)
            {
                o.Value.ShowExtendedToolTips = extToolTips;
            }
        }

        internal void SubEditors_SetVisibleCMs(int[] cmInfoIds)
        {
            // Passes the same id array to each sub-editor.
            foreach (ISettingsSubEditor o in SubEditorBlockId_x_Editors.Values)
            {
                o.SetVisibleCMs(cmInfoIds);
            }
        }

        #region [Band Captions]

        /// <summary>
        /// On each tick, only the captions of Last CMs are refreshed, and only once DT and its CMs
        /// exist.
        /// </summary>
        private void RefreshBandCaptionsTimer_Tick(object sender, EventArgs e)
        {
            if (DT != null && DT.DataCreated && DT.CMs != null)
            {
                foreach (vCMInfo cm in DT.CMs)
                {              
                    if (cm.Data != null && cm.Data.Kind == eCMSettingsKinds.Last)
                    {                        
                        RefreshRecloserBandCaption2(cm);    
                    }
                }
            }            
        }

        #endregion

        #region [LoadFormSettings, SaveFormSettings, CreateFormSettings]

        /// <summary>
        /// Picks the Settings CM, or else the Last CM, and reads the stored editor settings from
        /// the UI object of its recloser, feeder or folder, depending on the mode. Other modes, or
        /// no such CM, return null. The lambdas read o.Data without a null check, so every CM needs
        /// data.
        /// </summary>
        protected virtual UisEditorForm LoadFormSettings(System.Windows.Forms.Form frm)
        {
            UisEditorForm settings = null;
            vCMInfo cm = InitArgs.CMs.FirstOrDefault(o => o.Data.Kind == eCMSettingsKinds.Settings);
            if (cm == null)
                cm = InitArgs.CMs.FirstOrDefault(o => o.Data.Kind == eCMSettingsKinds.Last);
            if (cm != null)
            {
                switch (InitArgs.Mode)
                {
                    case eStngsEditMode.Recloser:
                    case eStngsEditMode.Import:
                        {
                            var ui = UiHelper.GetUI(cm.Recloser) as CMUISettings;
                            if (ui != null)
                                settings = ui.GetEditor(this);
                            break;
                        }
                    case eStngsEditMode.Feeder:
                        var feeder = cm.Recloser.GetFeeder();
                        if (feeder != null)
                        {
                            var ui = UiHelper.GetUI(feeder) as FeederUISettings;
                            if (ui != null)
                                settings = ui.GetEditor(this);
                        }
                        break;
                    case eStngsEditMode.Folder:
                        if (InitArgs.Folder != null)
                        {
                            var ui = UiHelper.GetUI(InitArgs.Folder) as FolderUISettings;
                            if (ui != null)
                                settings = ui.GetEditor(this);
                        }
                        break;
                }
            }
            // Saved window state is applied only when settings, a form and a stored window all
            // exist.
            if (settings != null && frm != null && settings.Wnd != null)                            
                settings.Wnd.Apply(frm);
            return settings;
        }

        /// <summary>
        /// Captures the window, the tree state and the splitter position for SaveFormSettings.
        /// </summary>
        private UisEditorForm CreateFormSettings(System.Windows.Forms.Form frm)
        {
            UisEditorForm res = CreateFormSettings();
            res.Wnd = UisForm.Create(frm);
            res.SaveTree(tlBlocks);
            res.TreeWidth = this.splitterItem1.X;
            int[] idsVisibleCMs = this.GetVisibleCMInfoIds();
            // Visible CMs are stored only in Feeder and Folder modes with more than one CM, and as
            // recloser vIds rather than grid ids, skipping empty vIds.
            if (DT.CMs.Count > 1 && idsVisibleCMs.Length > 0)
            {
                if (InitArgs.Mode.In(eStngsEditMode.Feeder, eStngsEditMode.Folder))
                {
                    res.VisibleCMs = new List<string>();                    
                    foreach (int cmId in idsVisibleCMs)
                    {
                        vCMInfo cm = DT.CMs.FirstOrDefault(o => o.Id == cmId);
                        if (cm != null && cm.Recloser != null)
                        {
                            if (!Helper.IsEmpty(cm.Recloser.vId))
                                res.VisibleCMs.Add(cm.Recloser.vId);
                        }
                    }  
                }                
            }
            // Stores the width of the first visible Settings band and of the first visible Last or
            // History band, and stops once both are found; each CM id must have a band name in
            // CMInfoId_x_BandName.
            if (InitArgs.Mode.In(eStngsEditMode.Recloser, eStngsEditMode.Feeder, eStngsEditMode.Folder))
            {
                foreach (vCMInfo o in DT.CMs)
                {
                    if (res.CMBand_Current_Width != null && res.CMBand_LastRead_Width != null)                    
                        break;
                    var band = GView.Bands[CMInfoId_x_BandName[o.Id]];
                    if (band.Visible)
                    {
                        if (o.Data.Kind == eCMSettingsKinds.Settings)
                        {
                            if (res.CMBand_Current_Width == null)
                                res.CMBand_Current_Width = band.Width;
                        }
                        else if (o.Data.Kind.In(eCMSettingsKinds.Last, eCMSettingsKinds.History))
                        {
                            if (res.CMBand_LastRead_Width == null)
                                res.CMBand_LastRead_Width = band.Width;
                        }                        
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Writes the layout into the UI object chosen the same way as in LoadFormSettings,
        /// persists it, and then lets each sub-editor save its own settings.
        /// </summary>
        internal void SaveFormSettings(System.Windows.Forms.Form frm)
        {            
            // Any exception is swallowed so saving never fails for the caller, but an error skips
            // the remaining steps, including the sub-editor saves.
            try
            {
                vCMInfo cm = InitArgs.CMs.FirstOrDefault(o => o.Data.Kind == eCMSettingsKinds.Settings);
                if (cm == null)
                    cm = InitArgs.CMs.FirstOrDefault(o => o.Data.Kind == eCMSettingsKinds.Last);
                if (cm != null)
                {
                    switch (InitArgs.Mode)
                    {
                        case eStngsEditMode.Recloser:
                        case eStngsEditMode.Import:
                            {
                                UiHelper.GetUI(cm.Recloser).SetEditor(this, CreateFormSettings(frm));
                                UiHelper.SaveUI(cm.Recloser);
                                break;
                            }
                        case eStngsEditMode.Feeder:
                            var feeder = cm.Recloser.GetFeeder();
                            if (feeder != null)
                            {
                                UiHelper.GetUI(feeder).SetEditor(this, CreateFormSettings(frm));
                                UiHelper.SaveUI(feeder);
                            }
                            break;
                        case eStngsEditMode.Folder:
                            if (InitArgs.Folder != null)
                            {
                                UiHelper.GetUI(InitArgs.Folder).SetEditor(this, CreateFormSettings(frm));
                                UiHelper.SaveUI(InitArgs.Folder);
                            }
                            break;
                    }
                }     
            
                foreach (KeyValuePair<int, ISettingsSubEditor> o in SubEditorBlockId_x_Editors)
                {
                    o.Value.SaveSettings();
                }
            }
            catch (Exception)
            {                
            }
        }

        #endregion
    }
}
