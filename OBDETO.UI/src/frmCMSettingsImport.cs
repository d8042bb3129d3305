/*
 * Shows the contents of a settings export file in up to four settings editor tabs plus a file info
 * tab, and lets the user choose which blocks to take. The form is made through CreateSelector,
 * which has no destination recloser, or CreateMerger, which passes one; merge mode is on only when
 * that recloser's settings load. Each editor raises DataLoaded, OnDataLoaded marks its uiinfo, and
 * ctrlEditor_BlockCheckStateChanged recounts checked blocks over all loaded tabs to restyle tab
 * headers and enable OK. On OK, merge mode saves the editors' changes; with a recloser but no
 * loaded settings, a BackgroundWorker imports the whole file; otherwise the dialog closes and the
 * caller reads GetResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OBDETO.UI.Base;
using OBDETO.Data;
using MellaVan.Data;
using DevExpress.XtraEditors.Controls;
using OBDETO.Localization;
using OBDETO.AllDevices.Base;
using T = OBDETO.Localization.T;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraLayout.Utils;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using OBDETO.AllDevices;

namespace OBDETO.UI
{
    /// <summary>
    /// Editor for merging configurations.
    /// </summary>
    public partial class frmCMSettingsImport : Form
    {
        #region PRIV FIELDS

        /// <summary>
        /// Wraps the imported file with info id 1; every editor uses it as the source when merging
        /// and building export nodes.
        /// </summary>
        readonly vCMExportInfo SrcCM;
        readonly RecloserNode DstRecloser;
        /// <summary>
        /// Set only when the destination recloser's settings load; its presence alone defines
        /// MergeMode.
        /// </summary>
        readonly vCMInfo DstCM;
        readonly string Path;
        readonly CMExport Data;
        readonly Metabase Meta;
        readonly eLangs Lang;
        readonly bool DevMode;
        readonly eBuildTypes BuildType;
        /// <summary>
        /// When set, only the editor of this kind is initialized and made visible.
        /// </summary>
        readonly eWellknownObjects? SelectedWko;
        /// <summary>
        /// Set as the constructor's last step so page changes raised while pages are hidden during
        /// construction are ignored by tabsStngs_SelectedPageChanged.
        /// </summary>
        readonly bool Initialized;
        /// <summary>
        /// Maps each settings kind to its editor, page and load flag; built once in the constructor
        /// and walked by most methods below.
        /// </summary>
        readonly Dictionary<eWellknownObjects, uiinfo> Ctrls;
        readonly Font TabHeaderFont_Normal;
        readonly Font TabHeaderFont_Inactive;
        readonly Color TabHeaderForeColor_Inactive = Color.Gray;
        /// <summary>
        /// Total checked blocks over loaded editors, recomputed by
        /// ctrlEditor_BlockCheckStateChanged and read by OK_Allowed.
        /// </summary>
        int checkedCount;

        #endregion PRIV FIELDS

        #region CTOR

        /// <summary>
        /// CTOR 
        /// </summary>
        private frmCMSettingsImport() {
            InitializeComponent();

            // OK stays disabled until a DataLoaded event recomputes OK_Allowed.
            lciProgress.Visibility = LayoutVisibility.Never;
            bOK.Enabled = false;
        }

        private frmCMSettingsImport(CMExport data, string path, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, eWellknownObjects? wko, RecloserNode dstRecloser) : this() {
            Data = data;
            Path = path;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;
            BuildType = buildType;
            SelectedWko = wko;
            DstRecloser = dstRecloser;

            bePath.Text = path;
            teCreationTime.Text = data.CreationTime.ToString();
            teDeviceSeries.Text = data.DevSeries.ToString();
            // Optional file fields are hidden when empty; the format version row shows only for
            // values above zero.
            lciMetabaseVer.Visibility = Helper.IsEmpty(data.MetabaseVerStr) ? LayoutVisibility.Never : LayoutVisibility.Always;
            teMetabaseVer.Text = data.MetabaseVerStr;
            lciExporterVer.Visibility = Helper.IsEmpty(data.ExporterVerStr) ? LayoutVisibility.Never : LayoutVisibility.Always;
            teExportedVer.Text = data.ExporterVerStr;
            lciFormatVer.Visibility = data.FormatVer > 0 ? LayoutVisibility.Always : LayoutVisibility.Never;
            teFormatVer.Text = data.FormatVer.ToString();
            teRecloserName.Text = data.RecloserName;
            lciFeederName.Visibility = Helper.IsEmpty(data.FeederName) ? LayoutVisibility.Never : LayoutVisibility.Always;
            teFeederName.Text = data.FeederName;
            lciFirmwareVer.Visibility = Helper.IsEmpty(data.FirmwareVerStr) ? LayoutVisibility.Never : LayoutVisibility.Always;
            teFirmwareVer.Text = data.FirmwareVerStr;

            // Must be built before LocalizeControls, which sets the page captions from this map.
            Ctrls = new Dictionary<eWellknownObjects, uiinfo> {
                {eWellknownObjects.Settings_System, new uiinfo(ctrlSysEditor1, tpSys, eWellknownObjects.Settings_System) }, 
                {eWellknownObjects.Settings_Protection, new uiinfo(ctrlProtEditor1, tpProt, eWellknownObjects.Settings_Protection) }, 
                {eWellknownObjects.Settings_Communication, new uiinfo(ctrlCommsEditor1, tpComms, eWellknownObjects.Settings_Communication) }, 
                {eWellknownObjects.UDDG, new uiinfo(ctrlUDDGEditor1, tpUDDG, eWellknownObjects.UDDG) }, 
            };

            LocalizeControls(lang);

            // Both header fonts are kept so tabs can switch between normal and dimmed italic as
            // blocks are checked or unchecked.
            TabHeaderFont_Normal = tpSys.Appearance.Header.Font;
            TabHeaderFont_Inactive = new Font(TabHeaderFont_Normal, FontStyle.Italic);

            // The editors receive this list through the init args: the file as id 1 and, when
            // present, the destination as id 2.
            var dummyInfoSource = new List<vCMInfo>();
            SrcCM = new vCMExportInfo(1, Data); dummyInfoSource.Add(SrcCM); // source is always 1
            // If LoadSettings returns null, DstCM stays null, so the form is not in merge mode
            // even though DstRecloser is set, and OK then runs the background import.
            if (dstRecloser != null) {
                var dstStngs = RecloserHelper.LoadSettings(dstRecloser, eCMSettingsKinds.CM, null);
                if (dstStngs != null) {
                    var dstConf = dstRecloser.LoadCMFuncConf(eCMSettingsKinds.CM);
                    DstCM = new vCMInfo(2, dstRecloser, dstStngs, RecloserHelper.GetFwVer(dstRecloser), dstConf);
                    dummyInfoSource.Add(DstCM);
                }
            }

            // Select and Clear stay hidden until an editor finishes loading, and
            // ToggleSelectButtons shows them only in merge mode.
            lciSelectAll.ContentVisible = false;
            lciUnselectAll.ContentVisible = false;


            // Every settings page starts hidden; InitEditor reveals those whose kind the file
            // holds. In merge mode headers start dimmed because nothing is counted as checked yet.
            foreach (XtraTabPage page in tabsStngs.TabPages) {
                if (page != tpInfo) {
                    page.Appearance.Header.ForeColor = MergeMode
                        ? TabHeaderForeColor_Inactive
                        : SystemColors.WindowText;
                    page.Appearance.Header.Font = MergeMode
                        ? TabHeaderFont_Inactive
                        : TabHeaderFont_Normal;
                    page.PageVisible = false;
                }
            }

            // The same init args object is shared by all four editors.
            eStngsEditMode mode = eStngsEditMode.Import;
            var args = new SettingsEditorInitArgs(mode, null, dummyInfoSource, Meta, Lang, false, false, DevMode, BuildType, null);
            InitEditor(eWellknownObjects.Settings_System, args, ctrlSysEditor1_DataLoaded);
            InitEditor(eWellknownObjects.Settings_Protection, args, ctrlProtEditor1_DataLoaded);
            InitEditor(eWellknownObjects.Settings_Communication, args, ctrlCommsEditor1_DataLoaded);
            InitEditor(eWellknownObjects.UDDG, args, ctrlUDDGEditor1_DataLoaded);

            Initialized = true;
        }

        /// <summary>
        /// No destination recloser is passed, so OK just closes the dialog with OK and the caller
        /// builds the chosen subset with GetResult; this overload takes its settings and kind
        /// filter from the IDT.
        /// </summary>
        public static frmCMSettingsImport CreateSelector(CMExport data, string path, IDT dt) {
            return new frmCMSettingsImport(data, path, dt.Meta, dt.Lang, dt.DevMode, dt.BuildType, dt.Wko, null);
        }
        /// <summary>
        /// Same as above, but the kind filter is a required value, so only that one editor is ever
        /// initialized.
        /// </summary>
        public static frmCMSettingsImport CreateSelector(CMExport data, string path, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, eWellknownObjects wko) {
            return new frmCMSettingsImport(data, path, meta,  lang, devMode, buildType, wko, null);
        }

        /// <summary>
        /// Passing a recloser and no kind filter makes every kind in the file eligible and enables
        /// merge mode when the recloser's settings load.
        /// </summary>
        public static frmCMSettingsImport CreateMerger(CMExport data, string path, RecloserNode dstRecloser, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType) {
            return new frmCMSettingsImport(data, path, meta,  lang, devMode, buildType, null, dstRecloser);
        }

        #endregion CTOR

        #region PRIV PROPS

        bool MergeMode { get { return DstCM != null; } }

        #endregion PRIV PROPS

        #region PRIV METH

        /// <summary>
        /// Skips kinds excluded by SelectedWko and kinds the file does not hold; the DataLoaded
        /// handler is attached only after Init.
        /// </summary>
        void InitEditor(eWellknownObjects wko, SettingsEditorInitArgs args, EventHandler onDataLoaded) {
            if (SelectedWko != null && SelectedWko != wko) {
                return;
            }

            if (Data.DataTypes.Contains(wko)) {
                var ui = Ctrls[wko];
                ui.Editor.Init(args, this, false);
                
                ui.Editor.DataLoaded += new EventHandler(onDataLoaded);
                ui.Page.PageVisible = true;
            }
        }

        /// <summary>
        /// Linear search over Ctrls; tpInfo is not in the map and would throw, so callers exclude
        /// it first.
        /// </summary>
        eWellknownObjects GetPageWko(XtraTabPage page) {
            foreach (var kvp in Ctrls) {
                if (kvp.Value.Page == page) {
                    return kvp.Key;
                }
            }
            throw new Exception(Helper.Fill("Not supported tabPage={0}", page));
        }

        /// <summary>
        /// Does nothing until the page's editor has loaded. After checking or unchecking every
        /// block, the editor is merged again with source and destination, and the recount updates
        /// headers and OK.
        /// </summary>
        void ToggleSelectedPageBlocks(bool check) {
            var page = tabsStngs.SelectedTabPage;
            if (page == null || page == tpInfo) {
                return;
            }

            var wko = GetPageWko(page);
            var ui = Ctrls[wko];
            if (ui.DataLoaded) {
                Cursor = Cursors.WaitCursor;
                if (check) {
                    ui.Editor.CheckAllBlocks();
                } else {
                    ui.Editor.UncheckAllBlocks();
                }
                ui.Editor.MergeWithImport(SrcCM, DstCM);
                ctrlEditor_BlockCheckStateChanged(null, null);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Outside merge mode every block is checked by default so the whole file is selected; in
        /// merge mode the blocks keep the state the editor loaded with.
        /// </summary>
        void OnDataLoaded(eWellknownObjects wko) {
            var ui = Ctrls[wko];
            ui.DataLoaded = true;
            if (!MergeMode) {
                ui.Editor.CheckAllBlocks();
            }

            ctrlEditor_BlockCheckStateChanged(null, null);
            
            ToggleSelectButtons(true);
        }

        void ctrlSysEditor1_DataLoaded(object sender, EventArgs e) {
            OnDataLoaded(eWellknownObjects.Settings_System);
        }
        void ctrlProtEditor1_DataLoaded(object sender, EventArgs e) {
            OnDataLoaded(eWellknownObjects.Settings_Protection);
        }
        void ctrlCommsEditor1_DataLoaded(object sender, EventArgs e) {
            OnDataLoaded(eWellknownObjects.Settings_Communication);
        }
        void ctrlUDDGEditor1_DataLoaded(object sender, EventArgs e) {
            OnDataLoaded(eWellknownObjects.UDDG);
        }

        /// <summary>
        /// Opens Explorer with the import file selected; nothing happens if the file no longer
        /// exists.
        /// </summary>
        void bePath_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (File.Exists(Path)) {
                Process.Start("explorer.exe", Helper.Fill("/select, \"{0}\"", Path));
            }
        }

        /// <summary>
        /// The buttons can be shown and enabled only in merge mode, whatever is passed.
        /// </summary>
        void ToggleSelectButtons(bool visible) {
            lciSelectAll.ContentVisible = visible && MergeMode;
            lciUnselectAll.ContentVisible = visible && MergeMode;
            bSelectAll.Enabled = visible && MergeMode;
            bUnselectAll.Enabled = visible && MergeMode;
        }

        /// <summary>
        /// Until an editor has raised DataLoaded, selecting its page forwards OnShown to it; after
        /// that, selecting the page only shows the select buttons again.
        /// </summary>
        void tabsStngs_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
            if (!Initialized) {
                return;
            }

            if (e.Page == tpInfo) {
                ToggleSelectButtons(false);
                return;
            }

            var wko = GetPageWko(e.Page);
            var ui = Ctrls[wko];
            if (!ui.DataLoaded) {
                ui.Editor.OnShown(this, EventArgs.Empty);
            } else {
                ToggleSelectButtons(true);
            }
        }

        void bSelectAll_Click(object sender, EventArgs e) {
            ToggleSelectedPageBlocks(true);
        }

        void bUnselectAll_Click(object sender, EventArgs e) {
            ToggleSelectedPageBlocks(false);
        }

        /// <summary>
        /// Headers of loaded pages are dimmed in merge mode when none of their blocks are checked.
        /// Example in merge mode: system has 3 checked, protection 0, communication not loaded,
        /// giving a total of 3 with only the protection header dimmed and communication left as it
        /// was.
        /// </summary>
        void ctrlEditor_BlockCheckStateChanged(object sender, EventArgs e) {
            int squareCheckedCount = 0;
            foreach (var kvp in Ctrls) {
                var ui = kvp.Value;
                if (ui.DataLoaded) {
                    var cnt = ui.Editor.GetCheckedBlockIds().Length;

                    if (cnt > 0 || !MergeMode) {
                        ui.Page.Appearance.Header.ForeColor = SystemColors.WindowText;
                        ui.Page.Appearance.Header.Font = TabHeaderFont_Normal;
                    } else {
                        ui.Page.Appearance.Header.ForeColor = TabHeaderForeColor_Inactive;
                        ui.Page.Appearance.Header.Font = TabHeaderFont_Inactive;
                    }
                    squareCheckedCount += cnt;
                }
            }

            checkedCount = squareCheckedCount;
            bOK.Enabled = OK_Allowed;
        }

        /// <summary>
        /// Selects the first visible page. If it is already selected no change event fires, so the
        /// handler is called directly to start that editor.
        /// </summary>
        void frmCMExportViewer_Shown(object sender, EventArgs e) {
            foreach (XtraTabPage page in tabsStngs.TabPages) {
                if (page.PageVisible) {
                    if (tabsStngs.SelectedTabPage == page) {
                        tabsStngs_SelectedPageChanged(tabsStngs, new TabPageChangedEventArgs(null, page));
                    } else {
                        tabsStngs.SelectedTabPage = page;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// On run by both (merger, selector) modes.
        /// </summary>
        /// <returns></returns>
        internal CMExport GetResult() {
            // Copies the file, then replaces its nodes and data kinds with what the loaded editors
            // produce; unloaded editors and kinds that yield no nodes are left out of the result.
            var res = new CMExport(Data);
            var resTypes = new List<eWellknownObjects>();
            var resNodes = new List<CMExportNode>();
            foreach (var kvp in Ctrls) {
                var ui = kvp.Value;
                if (ui.DataLoaded) {
                    var exportNodes = ui.Editor.CreateExportNodes(SrcCM);
                    if (exportNodes != null && exportNodes.Length > 0) {
                        resNodes.AddRange(exportNodes);
                        resTypes.Add(kvp.Key);
                    }
                }
            }
            res.Nodes = resNodes.ToArray();
            res.DataTypes = resTypes.ToArray();
            return res;
        }

        #endregion PRIV METH

        #region Common meth's

        /// <summary>
        /// Files over 2097152 bytes (2 MiB) are refused with a message; both that case and a failed
        /// deserialization return null, and the cursor is reset on each path.
        /// </summary>
        public static CMExport LoadExportFile(string path, eLangs lang, Control frm) {
            var fi = new FileInfo(path);
            if (fi.Length > 2097152L) {
                XtraMessageBox.Show(Localization.T.The_selected_file_is_too_large.Get(lang),
                        Localization.T.Import_error.Get(lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                try {
                    frm.Cursor = Cursors.WaitCursor;
                    var res = Helper.DeserializeFromFile<CMExport>(path);
                    frm.Cursor = Cursors.Default;
                    return res;
                } catch(Exception ex) {
                    frm.Cursor = Cursors.Default;
                    frmError.ShowError(T.Error_loading_import_file.Get(lang), ex);
                }
            }
            return null;
        }

        #endregion Common meth's

        #region Background export thread

        /// <summary>
        /// Runs on the worker thread; the worker is passed on so the import can report progress,
        /// which arrives through worker_ProgressChanged.
        /// </summary>
        void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            var worker = sender as System.ComponentModel.BackgroundWorker;
            OBDETO.AllDevices.DTFactory.ImportSettings(DstRecloser, Data, Meta, Lang, DevMode, BuildType, worker);
        }

        /// <summary>
        /// Raised on the UI thread, so the progress bar can be set directly.
        /// </summary>
        void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            progressBarControl1.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Setting DialogResult closes the modal form: OK on success, Cancel after showing the
        /// error.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            ToggleControls(false);

            if (e.Error != null) {
                frmError.ShowError(Localization.T.Import_error.Get(Lang), e.Error);
                DialogResult = DialogResult.Cancel;
            } else {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion Background export thread

        #region Private props

        /// <summary>
        /// Merge and selector modes need at least one checked block. With a recloser but no loaded destination
        /// settings, the file must hold all four kinds.
        /// </summary>
        bool OK_Allowed {
            get {
                // Example: no recloser and 2 checked blocks returns true here; a recloser whose
                // settings did not load fails this test whatever the count and falls to the check
                // below.
                if ((MergeMode || DstRecloser == null) && checkedCount > 0) {
                    return true;
                }
                if (!MergeMode && DstRecloser != null) { //selector mode
                    // A file with no data kinds listed never enables OK in this case.
                    if (Data.DataTypes != null) {
                        var dts = Data.DataTypes;
                        if (dts.Contains(eWellknownObjects.Settings_System) &&
                            dts.Contains(eWellknownObjects.Settings_Protection) &&
                            dts.Contains(eWellknownObjects.Settings_Communication) &&
                            dts.Contains(eWellknownObjects.UDDG)) {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        #endregion Private props

        #region Private meth's

        /// <summary>
        /// While loading, the progress row shows and OK, select buttons and all editors are
        /// disabled; afterwards OK follows OK_Allowed and the select buttons return only in merge
        /// mode.
        /// </summary>
        void ToggleControls(bool loading) {
            lciProgress.Visibility = loading ? LayoutVisibility.Always : LayoutVisibility.Never;
            bOK.Enabled = !loading && OK_Allowed;
            bSelectAll.Enabled = !loading && MergeMode;
            bUnselectAll.Enabled = !loading && MergeMode;
            foreach (var kvp in Ctrls) {
                uiinfo ui = kvp.Value;
                ui.Editor.Enabled = !loading;
            }
        }

        /// <summary>
        /// Only editors that have loaded data are asked to save.
        /// </summary>
        void Save() {
            Cursor = Cursors.WaitCursor;
            foreach (var kvp in Ctrls) {
                uiinfo ui = kvp.Value;
                if (ui.DataLoaded) {
                    ui.Editor.SaveChanges();
                }
            }
            Cursor = Cursors.Default;
        }



        /// <summary>
        /// Three paths: merge mode saves and closes with OK; a recloser without loaded settings
        /// starts the background import and returns, leaving worker_RunWorkerCompleted to set the
        /// result; with no recloser the dialog simply closes with OK.
        /// </summary>
        void bOK_Click(object sender, EventArgs e) {
            if (MergeMode) {
                Save();
            } else if (DstRecloser != null) {
                progressBarControl1.EditValue = 0;
                ToggleControls(true);
                worker.RunWorkerAsync();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The title adds the file name to the localized caption, and the recloser type name is
        /// looked up in the metabase only when both it and the file are present.
        /// </summary>
        void LocalizeControls(eLangs lang) {
            Text = Localization.T.Import_settings.Get(lang) +
                Helper.Fill(" - [{0}]", System.IO.Path.GetFileName(Path));

            foreach (var kvp in Ctrls) {
                kvp.Value.Page.Text = Localization.T.GetWkoName(kvp.Key, lang);
            }

            if (Meta != null && Data != null) {
                teRecloserType.Text = Meta.GetSysEnumValName(Data.DevSeries, eSysEnums.RecloserType, Data.RecloserType, lang);
            }

            tpInfo.Text = Localization.T.FileInfo.Get(lang);


            bSelectAll.Text = Localization.T.SelectAll.Get(lang);
            bUnselectAll.Text = Localization.T.UnSelectAll.Get(lang);
            bCancel.Text = Localization.T.Cancel.Get(lang);
            bOK.Text = Localization.T.OK.Get(lang);

            lciPath.Text = Localization.T.File_path.Get(lang);
            lciCreationTime.Text = Localization.T.Creaton_time.Get(lang);
            lciDevSeries.Text = Localization.T.Device_series.Get(lang);
            lciRecloserType.Text = Localization.T.Recloser_type.Get(lang);
            lciMetabaseVer.Text = Localization.T.Metabase_version.Get(lang);
            lciExporterVer.Text = Localization.T.Exporter_version.Get(lang);
            lciFormatVer.Text = Localization.T.Format_version.Get(lang);
            lcgDataSource.Text = Localization.T.Exported_from.Get(lang);
            lciRecloserName.Text = Localization.T.Recloser_name.Get(lang);
            lciFirmwareVer.Text = Localization.T.Firmware_version.Get(lang);
            lciFeederName.Text = Localization.T.Feeder_name.Get(lang);
        }

        #endregion Private meth's

        /// <summary>
        /// Ties each settings kind to its editor and tab page; DataLoaded is set by OnDataLoaded
        /// and nothing here resets it.
        /// </summary>
        private class uiinfo
        {
            public readonly eWellknownObjects Wko;
            public readonly ctrlSettingsEditor Editor;
            public readonly XtraTabPage Page;

            public uiinfo(ctrlSettingsEditor editor, XtraTabPage page, eWellknownObjects wko) {
                Editor = editor;
                Page = page;
                Wko = wko;
            }

            public bool DataLoaded { get; set; }
        }
    }
}
