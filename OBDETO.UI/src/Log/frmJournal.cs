/*
 * A log viewer form that loads the journal of one device, or the merged journals of many devices
 * under a feeder or folder node, into a banded grid. The grid can be filtered by date range,
 * device type, firmware and device selection. Loading, appending new records and exporting all run
 * on one background worker. A LoadArgs object carries a single-device loader, a multi-device
 * loader or an exporter; StartVisualLoading hides or freezes the grid and disables the toolbar,
 * and the completion handler rebuilds columns and bands from the returned table. For an online
 * single device, a 500 ms timer compares the journal file length with the last read offset and
 * starts a delta read. Filter changes go through RefreshData, which is muted while the constructor
 * restores saved settings; settings are written back on closing.
 */
using DevExpress.Data;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data.Nodes;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI.UIS;
using MellaVan.Data.DAL;
using MellaVan.Data;
using TEL = CYDENOR;

namespace OBDETO.UI.Log
{
    /// <summary>
    ///  Журнал.
    /// </summary>
    public partial class frmJournal : LocalizedForm
    {
        /// <summary>
        /// Describes the work for one worker run. StartVisualLoading, worker_DoWork,
        /// EndVisualLoading and the completion handler each test the properties in turn. The
        /// callers shown set only one of them per run.
        /// </summary>
        private class LoadArgs
        {
            /// <summary>
            /// Loader for the invocation device. When it is a delta read, it appends rows to an
            /// existing table (DeltaTable) instead of returning a new Result.
            /// </summary>
            public SingleCMJournalLoader Data { get; set; }

            /// <summary>
            /// Loader used when the form was opened on a node that is not a device; it combines the
            /// journals of the selected or all descendant devices.
            /// </summary>
            public MultiCMJournalLoader DataEx { get; set; }

            /// <summary>
            /// Writes the bound table to the file chosen in bbiExport_ItemClick; its ResultPath is
            /// checked after the run to decide whether to show the success dialog.
            /// </summary>
            public JournalExporter Export { get; set; }
        }

        /// <summary>
        /// Used by LoadSettings when no valid saved range exists. It equals the Month value that
        /// the range combo's Delete button resets to, which is why ActualizeDateRangeButtons hides
        /// that button for Month.
        /// </summary>
        private const eDateRange DEFAULT_DATE_RANGE = eDateRange.Month;
        /// <summary>
        /// Key of the system band's toggler in _bandAlias_x_bci; the toggler is only created in dev
        /// mode.
        /// </summary>
        private const string SYS_BAND_Alias = "System";

        private readonly Metabase Meta;
        private readonly bool DevMode;
        private readonly eBuildTypes BuildType;
        /// <summary>
        /// A RecloserNode here selects single-device mode; any other node selects multi-device mode
        /// over its RecloserNode descendants.
        /// </summary>
        private readonly BaseNode InvocationNode;
        public readonly eWellknownObjects LogType;
        /// <summary>
        /// Set only in single-device mode when the device has command blocks; it is passed on when
        /// clearing journal read info in bbiEraseAll_ItemClick.
        /// </summary>
        private readonly ILogCmdBlock Block;
        /// <summary>
        /// Filled only in multi-device mode and stays null for a single device, so
        /// ActualizeRecloserFilter and LoadSettings touch it only when the device filter is visible
        /// or the node is not a device.
        /// </summary>
        private readonly RecloserNode[] AllReclosers;

        /// <summary>
        /// Devices picked in the device filter dialog. A null or empty value means RefreshData
        /// loads all of AllReclosers.
        /// </summary>
        private RecloserNode[] SelectedReclosers { get; set; }

        /// <summary>
        /// Position in the journal file already read, compared with FileInfo.Length by the timer.
        /// Null makes the next tick do a full load; bbiEraseAll_ItemClick resets it.
        /// </summary>
        private long? DeltaReadLastOffset = null;
        /// <summary>
        /// Bounds of the Period range. Either may be null, and ActualizeDateRangeButtons then shows
        /// that end as open (∞).
        /// </summary>
        private DateTime? StartDate = null;
        private DateTime? EndDate = null;
        /// <summary>
        /// Checked by beiDateRange_EditValueChanged and set only around the timer restart in
        /// worker_RunWorkerCompleted.
        /// </summary>
        private bool suspendDateRangeEvent = false;
        /// <summary>
        /// True while the constructor fills the selectors and applies settings, so their change
        /// events do not start loads early. The timer also skips polling while it is set.
        /// </summary>
        private bool suspendRefreshData = false;
        /// <summary>
        /// Kept because RunWorkerCompletedEventArgs.Result throws when DoWork failed; the
        /// completion handler then uses this copy to restore the UI.
        /// </summary>
        private LoadArgs runningArgs = null;

        /// <summary>
        /// Fonts are created on first use and reused for every later paint or filter update.
        /// </summary>
        private Font Font_CMFilter_Empty = null;
        private Font Font_CMFilter_NotEmpty = null;
        private Font Font_RowIndicator = null;
        private Font Font_Attention = null;

        /// <summary>
        /// Maps a band alias to the toolbar check item that shows or hides that band. An item is
        /// created once per alias and only hidden, never removed, when a later table lacks the
        /// band.
        /// </summary>
        private Dictionary<string, BarCheckItem> _bandAlias_x_bci = new Dictionary<string, BarCheckItem>();
        /// <summary>
        /// Width in pixels of the bar painted at the right edge of each scrolling band.
        /// </summary>
        private int separatorWidth = 2;
        private Brush bandSepBrush = new SolidBrush(Color.FromArgb(255, 140, 116, 100));
        /// <summary>
        /// Set while togglers are rebuilt or synced from a band drag, so
        /// bciBandToggler_CheckedChanged does not change the grid.
        /// </summary>
        private bool _suspendBandTogglers = false;

        /// <summary>
        /// These two flags break the loop between bciGroupByFault_CheckedChanged, which regroups
        /// the grid, and gvLog_EndGrouping, which sets the check box from the grouping.
        /// </summary>
        private bool suspendEndGrouping = false;
        private bool suspendGroupByFaultId_CheckedChanged = false;

        /// <summary>
        /// Creates the controls and wires editor events that the designer does not wire. It is only
        /// reached through the public constructor, which then fills the node-specific state.
        /// </summary>
        private frmJournal()
        {
            InitializeComponent();
            LocalizeControls(this.Lang);

            beiProgress.Visibility = BarItemVisibility.Never;
            bciPinWindow.Visibility = BarItemVisibility.Never;
            bciPinWindow_CheckedChanged(null, null);

            // No range is selected yet, so this hides the range Delete button and the interval box
            // until settings are loaded.
            ActualizeDateRangeButtons();
            CreateInitialProgressBar();

            repoShowOsc.ButtonClick += repoShowOsc_ButtonClick;
            this.repoICBDateRange.ButtonClick += repoICB_DateRange_ButtonClick;
            this.repoICBDateRange.EditValueChanging += repoICBDateRange_EditValueChanging;
            this.repoInterval.ButtonClick += repoInterval_ButtonClick;
        }

        /// <summary>
        /// Sets up the form for one node and journal type; it throws ArgumentNullException for a
        /// null node. The toolbar is shaped by the journal type first. The selectors are then
        /// filled and the saved settings applied with suspendRefreshData set, so setting their
        /// values starts no load. The first load comes from frm_Load.
        /// </summary>
        public frmJournal(BaseNode invocationNode, eWellknownObjects logType, Metabase meta, bool devMode, eBuildTypes buildType)
            : this()
        {
            if (invocationNode == null) { throw new ArgumentNullException("invocationNode"); }

            this.InvocationNode = invocationNode;
            this.LogType = logType;
            this.Meta = meta;
            this.DevMode = devMode;
            this.BuildType = buildType;

            // Manual refresh appears only in dev mode; the graph button appears only for the four
            // journal types listed here.
            bbiRefresh.Visibility = (devMode ? BarItemVisibility.Always : BarItemVisibility.Never);
            bbiGraph.Visibility = (logType == eWellknownObjects.JournalFaults || logType == eWellknownObjects.JournalTelemetry || logType == eWellknownObjects.JournalARMTM || logType == eWellknownObjects.JournalKGBTM ? BarItemVisibility.Always : BarItemVisibility.Never);

            // Only event and chart journals are editable, so their Osc and Chart button cells can
            // be clicked. ConfigureColumns keeps every other column read-only.
            this.gvLog.OptionsBehavior.Editable = logType == eWellknownObjects.JournalEvents || logType == eWellknownObjects.JournalCharts;
            
            // Sets the icon and column auto-width per journal type. Event and chart journals also
            // switch to whole-row selection.
            if (logType == eWellknownObjects.JournalFaults)
            {
                this.Icon = OBDETO.UI.Properties.Resources.faultprofile;
                this.gvLog.OptionsView.ColumnAutoWidth = false;
            }
            else if (logType == eWellknownObjects.JournalChanges)
            {
                this.Icon = OBDETO.UI.Properties.Resources.changelog;
                this.gvLog.OptionsView.ColumnAutoWidth = true;
            }
            else if (logType == eWellknownObjects.JournalTelemetry)
            {
                this.Icon = OBDETO.UI.Properties.Resources.loadprofile;
                this.gvLog.OptionsView.ColumnAutoWidth = false;
            }
            else if (logType == eWellknownObjects.JournalCommands)
            {
                this.Icon = OBDETO.UI.Properties.Resources.commslog;
                this.gvLog.OptionsView.ColumnAutoWidth = false;
            }
            else if (logType == eWellknownObjects.JournalEvents)
            {
                this.Icon = OBDETO.UI.Properties.Resources.eventlog;
                this.gvLog.OptionsView.ColumnAutoWidth = true;
                this.gvLog.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            }
            else if (logType == eWellknownObjects.JournalDI)
            {
                this.Icon = OBDETO.UI.Properties.Resources.malfunctionlog;
                this.gvLog.OptionsView.ColumnAutoWidth = false;
            }
            else if (logType == eWellknownObjects.JournalCharts)
            {
                this.gvLog.OptionsView.ColumnAutoWidth = true;
                this.gvLog.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            }
            else if (logType == eWellknownObjects.JournalRET || logType == eWellknownObjects.JournalADC
                || logType == eWellknownObjects.JournalARMTM || logType == eWellknownObjects.JournalKGBTM)
            {
                this.ShowIcon = false;
            }

            this.suspendRefreshData = true;
            // Single-device mode hides the device filter and fills the device type and firmware
            // selectors. Multi-device mode hides erase, autoscroll and those selectors instead,
            // and collects all descendant devices for the filter.
            var rec = this.Recloser;
            if (rec != null)
            {
                this.beiReclosers.Visibility = BarItemVisibility.Never;
                if (rec.HasCmdBlocks) { this.Block = rec.GetLogCmdBlock(logType); }
                InitRecloserTypeSelector(rec);
                InitFwVerSelector(rec);
            }
            else
            {
                this.bbiEraseAll.Enabled = false;
                this.bbiEraseAll.Visibility = BarItemVisibility.Never;
                this.bciScrollToLastLine.Enabled = false;
                this.bciScrollToLastLine.Visibility = BarItemVisibility.Never;
                this.beiRecloserType.Enabled = false;
                this.beiRecloserType.Visibility = BarItemVisibility.Never;
                this.beiFwVer.Enabled = false;
                this.beiFwVer.Visibility = BarItemVisibility.Never;
                this.beiReclosers.Visibility = BarItemVisibility.Always;
                this.AllReclosers = InvocationNode.GetChilds(true).Where(o => o is RecloserNode).Select(o => o as RecloserNode).ToArray();
            }

            // Fault grouping is offered only for the fault journal.
            this.bciGroupByFault.Visibility = (logType == eWellknownObjects.JournalFaults ? BarItemVisibility.Always : BarItemVisibility.Never);

            // The range items must exist before LoadSettings writes the saved range into
            // beiDateRange.
            InitDateRangeSelector();
            LoadSettings();

            // Loads are allowed again; frm_Load then starts the first one.
            this.suspendRefreshData = false;

            SetHeaderText();
        }

        /// <summary>
        /// Each of these returns null when the invocation node is of another type. Recloser != null
        /// is how the code tells single-device mode from multi-device mode.
        /// </summary>
        private RecloserNode Recloser { get { return InvocationNode as RecloserNode; } }

        private FeederNode Feeder { get { return InvocationNode as FeederNode; } }

        private FolderNode Folder { get { return InvocationNode as FolderNode; } }

        public string InvocationNode_vId { get { return InvocationNode != null ? InvocationNode.vId : null; } }

        /// <summary>
        /// Returns null when the combo holds no eDateRange value. Setting it raises
        /// EditValueChanged and therefore a reload unless muted.
        /// </summary>
        private eDateRange? DateRange 
        {
            get
            {
                if (beiDateRange.EditValue is eDateRange) { return (eDateRange)beiDateRange.EditValue; }
                return null;
            }

            set { beiDateRange.EditValue = value; }
        }

        /// <summary>
        /// Numeric device type from the combo. It throws in multi-device mode, so callers read it
        /// only when Recloser is set.
        /// </summary>
        private int RecloserType { get { if (Recloser != null) { return Convert.ToInt32(this.beiRecloserType.EditValue); } throw new Exception("Recloser is null"); } }

        /// <summary>
        /// A null result means the "all firmware" item is selected. It throws in multi-device mode.
        /// </summary>
        private Version FwVer
        {
            get 
            {
                if (Recloser != null) { return this.beiFwVer.EditValue as Version; }
                throw new Exception("Recloser is null"); 
            }
        }

        /// <summary>
        /// Fills the device type combo from the series' system enum with captions in the current
        /// language, then selects the device's own type. The combo is shown and enabled only in dev
        /// mode.
        /// </summary>
        private void InitRecloserTypeSelector(RecloserNode recloser)
        {
            var sys_RCTypes = Meta.GetSysEnum(recloser.Series, eSysEnums.RCTypes);

            var rct = repoICBRecloserType;
            rct.Items.BeginUpdate();
            foreach (var ecVal in sys_RCTypes.Values)
            {
                var item = new ImageComboBoxItem(ecVal.Name.GetByLang(this.Lang, false), ecVal.Value);
                rct.Items.Add(item);
            }
            rct.Items.EndUpdate();

            this.beiRecloserType.EditValue = recloser.RCType;
            this.beiRecloserType.Enabled = this.DevMode;
            this.beiRecloserType.Visibility = (this.DevMode ? BarItemVisibility.Always : BarItemVisibility.Never);

        }

        /// <summary>
        /// Получить список версий  прошивок для устройства, которое записывает этого журнала. Сортировка по убыванию. Первый в списке NULL - "Все прошивки".
        /// </summary>
        private static Version[] GetFwVersions(Metabase meta, RecloserNode recloser)
        {
            // Starts from the versions the metabase lists for the device's series. The device's
            // own version is added if missing so that it can always be selected.
            var data = meta.FWVersions.Where(o => o.DevSeriesId == recloser.Series).Select(o => o.Version).ToList();

            var fwVers = new Version[] { RecloserHelper.GetFwVer(recloser) };
            foreach (var ver in fwVers) { if (!data.Contains(ver)) { data.Add(ver); } }
            // Removes a null (for example, a device without a known version) before sorting; a
            // single null is then put back at the front as the "all" entry. For example, {1.2,
            // 2.0} plus a device at 1.5 gives {null, 2.0, 1.5, 1.2}.
            if (data.Contains(null)) { data.Remove(null); }

            data = data.OrderByDescending(o => o).ToList();
            data.Insert(0, null);

            return data.ToArray();
        }

        /// <summary>
        /// Adds one item per version. The leading null item gets no description here. The device's
        /// own version is preselected, and the combo is shown and enabled only in dev mode.
        /// </summary>
        private void InitFwVerSelector(RecloserNode recloser)
        {
            var data = GetFwVersions(this.Meta, recloser);

            var fw = repoICBFwVer;
            fw.Items.BeginUpdate();
            foreach (var ver in data)
            {
                var item = new ImageComboBoxItem(ver);
                // The version text depends on the series and on dev mode.
                if (ver != null) { item.Description = RecloserHelper.FwVerToString(recloser.Series, ver, this.DevMode); }
                fw.Items.Add(item);
            }
            fw.Items.EndUpdate();

            this.beiFwVer.EditValue = RecloserHelper.GetFwVer(recloser);
            this.beiFwVer.Enabled = this.DevMode;
            this.beiFwVer.Visibility = (this.DevMode ? BarItemVisibility.Always : BarItemVisibility.Never);
        }

        /// <summary>
        /// Rebuilds the range combo with seven fixed values in this order. Captions come from the
        /// metabase DateRanges system enum in the current language.
        /// </summary>
        private void InitDateRangeSelector()
        {
            var coll = this.repoICBDateRange.Items;
            coll.BeginUpdate(); 
            coll.Clear();

            var dr = new[] { eDateRange.Day, eDateRange.Week, eDateRange.Month, eDateRange.Quarter, eDateRange.Year, eDateRange.Period, eDateRange.DontUse };
            foreach (var item in dr)
            {
                var caption = Meta.GetSysEnumValName(null, eSysEnums.DateRanges, (int)item, this.Lang, true);

                var icbItem = new ImageComboBoxItem(caption, item);
                coll.Add(icbItem);
            }

            coll.EndUpdate();
        }

        /// <summary>
        /// Returns null when there is no metabase, which leaves the title and export name without a
        /// journal name.
        /// </summary>
        private string GetLogName() { return Meta == null ? null : Meta.GetLogName(LogType, this.Lang); }

        /// <summary>
        /// The title reads "node name - journal name"; T.S502 is used only when there is no node.
        /// </summary>
        private void SetHeaderText()
        {
            string text = null;

            if (InvocationNode != null) { text = Helper.Fill("{0} - {1}", InvocationNode.Name, GetLogName()); }
            this.Text = text ?? T.S502.Get(Lang);
        }

        /// <summary>
        /// Joins the node name, the device id (single-device mode only) and the journal name with
        /// dots, then replaces characters invalid in paths. For example, node "Feeder 1" with
        /// journal "Events" gives "Feeder 1.Events".
        /// </summary>
        private string GetExportFilename()
        {
            var result = "";
            if (InvocationNode != null)
            {
                result += InvocationNode.Name;
                if (Recloser != null && Recloser.DeviceId != null) 
                { result += Helper.Fill(".{0}", Recloser.DeviceId); }
            }

            result += Helper.Fill(".{0}", GetLogName());
            result = Helper.ReplaceInvalidPathChars(result);

            return result;
        }

        /// <summary>
        /// The Delete button (index 1) appears only for a selected range other than Month, and the
        /// interval box only for Period. A start date with no end reads "[start ; ∞)"; no start and
        /// no end reads "(∞ ; ∞)".
        /// </summary>
        private void ActualizeDateRangeButtons()
        {
            repoICBDateRange.Buttons[1].Visible = DateRange.HasValue && DateRange.Value != eDateRange.Month;
            if (DateRange == eDateRange.Period)
            {
                beiInterval.EditValue = Helper.Fill("{0} ; {1}"
                    , !StartDate.HasValue ? "(∞" : "[" + StartDate.Value.ToShortDateString(), !EndDate.HasValue ? "∞)" : EndDate.Value.ToShortDateString() + "]");

                beiInterval.Visibility = BarItemVisibility.Always;
            }
            else
            {
                beiInterval.EditValue = null;
                beiInterval.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Acts only in multi-device mode, where the filter is visible. Selecting none or all
        /// devices counts as no filter: the box shows gray italic "All ..." as null text and hides
        /// its clear button. Otherwise the text passes the selected, total and hidden counts to the
        /// format in bold on an info background; for example, 3 of 10 gives 3, 10, 7.
        /// </summary>
        private void ActualizeRecloserFilter()
        {
            if (beiReclosers.Visibility == BarItemVisibility.Always)
            {
                var reclosersSelected = (SelectedReclosers == null ? 0 : SelectedReclosers.Length);
                var totalReclosersCount = AllReclosers.Length;

                var r = this.repoReclosers;
                if (reclosersSelected == totalReclosersCount || reclosersSelected == 0) 
                {
                    r.Buttons[1].Visible = false;
                    r.NullText = T.CMFilter_All.Get(Lang) + " ...";
                    beiReclosers.EditValue = null;
                    r.Appearance.ForeColor = Color.Gray;
                    r.Appearance.BackColor = Color.WhiteSmoke;

                    if (Font_CMFilter_Empty == null) { Font_CMFilter_Empty = new Font(AppearanceObject.DefaultFont, FontStyle.Italic); }
                    r.Appearance.Font = Font_CMFilter_Empty;
                }
                else 
                {
                    r.Buttons[1].Visible = true;
                    beiReclosers.EditValue = Helper.Fill(T.CMFilter_Hidden.Get(Lang), reclosersSelected, totalReclosersCount, totalReclosersCount - reclosersSelected);
                    r.Appearance.ForeColor = MyColors.ForeColor_Normal;
                    r.Appearance.BackColor = MyColors.Info;

                    if (Font_CMFilter_NotEmpty == null) { Font_CMFilter_NotEmpty = new Font(AppearanceObject.DefaultFont, FontStyle.Bold); }
                    r.Appearance.Font = Font_CMFilter_NotEmpty;
                }
            }
        }

        /// <summary>
        /// A null column is ignored, so callers can name columns a journal may lack. Visibility is
        /// changed only when a value is given.
        /// </summary>
        private static void ConfigureCol(GridColumn col, int width, bool fixedWidth, bool? visible = null)
        {
            if (col != null)
            {
                col.Width = width;
                col.OptionsColumn.FixedWidth = fixedWidth;
                if (visible.HasValue) { col.Visible = visible.Value; }
            }
        }

        /// <summary>
        /// Tunes columns that any journal may carry. It runs after ConfigureColumns in
        /// PopulateColumnsAndBands, so visibility set here overrides what that method set for these
        /// columns.
        /// </summary>
        private static void ConfigureSysColumns(BandedGridView gview, DataTable dt, BaseNode invocationNode, eWellknownObjects logType, eLangs lang, bool devMode)
        {
            var col = gview.Columns["DateTime"];
            if (col != null)
            {
                col.DisplayFormat.FormatType = FormatType.DateTime;
                var formatString = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                // Telemetry-type journals show time to the second with a narrower minimum width;
                // all other journals show milliseconds.
                switch (logType)
                {
                    case eWellknownObjects.JournalTelemetry:
                    case eWellknownObjects.JournalARMTM:
                    case eWellknownObjects.JournalKGBTM:
                    formatString += " HH:mm:ss";
                    col.MinWidth = 110;
                    break;

                    default:
                    formatString += " HH:mm:ss.fff";
                    col.MinWidth = 140;
                    break;
                }

                col.DisplayFormat.FormatString = formatString;
                // In multi-device mode, rows from several devices are merged, so time is sorted
                // ascending. Single-device tables keep their loaded order.
                if (!(invocationNode is RecloserNode)) { col.SortOrder = ColumnSortOrder.Ascending; }
            }

            // The feeder column shows feeder names under a folder. Under a single feeder it would
            // hold the same value in every row, so it is hidden.
            if (invocationNode is FolderNode || invocationNode is FeederNode)
            {
                col = gview.Columns["FdrId"];
                if (col != null) 
                {
                    if (invocationNode is FolderNode)
                    {
                        ConfigureCol(col, 60, false, true);
                        BaseNode[] feeders = invocationNode.GetChilds(true).Where(o => o is FeederNode).ToArray();
                        col.ColumnEdit = CreateRepositoryEditor(gview, feeders);
                    }
                    else { ConfigureCol(col, 60, false, false); }
                }
            }

            // Shows the names of all descendant devices instead of raw device ids.
            col = gview.Columns["CMId"];
            if (col != null)
            {
                ConfigureCol(col, 40, false, true);
                col.ColumnEdit = CreateRepositoryEditor(gview, invocationNode.GetChilds(true).Where(o => o is RecloserNode));
            }

            // For columns given devMode, the column is visible only in dev mode. Calls without a
            // visibility argument keep what ConfigureColumns set.
            ConfigureCol(gview.Columns["Id"], 60, true, devMode);
            ConfigureCol(gview.Columns["RowId"], 20, false, false);
            ConfigureCol(gview.Columns["Gn"], 60, true, devMode);
            ConfigureCol(gview.Columns["Priority"], 35, true, false);
            ConfigureCol(gview.Columns["SessId"], 35, true, false);
            ConfigureCol(gview.Columns["ObjVer"], 35, true);
            ConfigureCol(gview.Columns["HasError"], 40, true, devMode);
            ConfigureCol(gview.Columns["Osc"], 45, true);
            ConfigureCol(gview.Columns["EventLogId"], 45, false, devMode);
            ConfigureCol(gview.Columns["Chart"], 45, true);
            ConfigureCol(gview.Columns["ProtActive"], 45, devMode);

            // The fault start column is hidden and grouped by exact value.
            col = gview.Columns["FaultStart"];
            if (col != null)
            {
                col.DisplayFormat.FormatType = FormatType.DateTime;
                col.DisplayFormat.FormatString = DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.fff";
                col.GroupInterval = ColumnGroupInterval.Value;
                col.MinWidth = 140;

                col.Visible = false;
            }

            // The fault list comes from the "FaultInfos" extended property of the table's FaultId
            // column. Device and feeder lists are passed only when the table has CMId or FdrId
            // columns, so captions name them only then.
            col = gview.Columns["FaultId"];
            if (col != null)
            {
                var faults = dt.Columns["FaultId"].ExtendedProperties["FaultInfos"] as List<FaultInfo>;

                RecloserNode[] reclosers = null;
                if (gview.Columns["CMId"] != null)
                {
                    reclosers = invocationNode.GetChilds(true).Where(o => o is RecloserNode).Select(o => o as RecloserNode).ToArray();
                }

                FeederNode[] feeders = null;
                if (gview.Columns["FdrId"] != null) { feeders = invocationNode.GetChilds(true).Where(o => o is FeederNode).Select(o => o as FeederNode).ToArray(); }
                
                col.ColumnEdit = CreateRepositoryEditor(gview, faults, reclosers, feeders, lang);

                // Grouping and sorting use the raw id, so all rows of one fault form one group
                // whatever their captions say.
                col.GroupInterval = ColumnGroupInterval.Value;
                col.SortMode = ColumnSortMode.Value;
                col.MinWidth = 35;
                col.Visible = false;
                col.Caption = T.Fault.Get(lang);
            }
        }

        /// <summary>
        /// Measures the row count as text in the row font and adds 14 + 3 pixels for the indicator.
        /// For example, 12345 rows measuring 30 pixels give a width of 47.
        /// </summary>
        private static void ConfigureGridIndicator(BandedGridView gview, int rowCount)
        {
            // http://www.devexpress.com/Support/KBase/View/Q200061 ///////////////  Expand row indicator width automatically  

            Bitmap _tmpBitmap = new Bitmap(1, 1);
            Graphics _g = Graphics.FromImage(_tmpBitmap);

            SizeF _size = gview.Appearance.Row.CalcTextSize(_g, rowCount.ToString(), 80);

            gview.IndicatorWidth = 14 + (int)_size.Width + 3;
        }

        /// <summary>
        /// Bands are named "band" + alias so togglers and drag handling can find a band again by
        /// its alias.
        /// </summary>
        private static string GetBandName(string alias) { return "band" + alias; }

        /// <summary>
        /// Adds one band per band the table describes and moves its columns out of the system band;
        /// other columns stay in the system band. Captionless bands show no header, and the
        /// "Default" band is fixed to the left. A band with a toggler is visible only if that
        /// toggler is shown and checked. Without band info, band headers are hidden.
        /// </summary>
        private static void ConfigureBands(BandedGridView gview, GridBand sysBand, Dictionary<string, BarCheckItem> alias_x_bci, DataTable dt, eLangs lang, bool devMode)
        {
            var bands = JournalMethods.GetBands(dt);
            if (bands != null)
            {
                foreach (var band in bands)
                {
                    var bd = gview.Bands.Add(); bd.Name = GetBandName(band.Alias);
                    if (band.Caption != null)
                    {
                        bd.Caption = band.Caption.GetByLang(lang, false);
                        if (!Helper.IsEmpty(band.Designation)) { bd.Caption += Helper.Fill(" ({0})", band.Designation); }
                    }
                    else { bd.OptionsBand.ShowCaption = false; }

                    if (band.Description != null) { bd.ToolTip = band.Description.GetByLang(lang, false); }
                    foreach (var col in band.Columns)
                    {
                        var gridCol = gview.Columns[col.FieldName];
                        sysBand.Columns.Remove(gridCol);

                        if (gridCol != null) { bd.Columns.Add(gridCol); }
                    }

                    if (band.Alias == "Default") { bd.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left; }

                    if (alias_x_bci != null && alias_x_bci.Count > 0)
                    {
                        BarCheckItem bci = null;
                        if (alias_x_bci.TryGetValue(band.Alias, out bci)) { bd.Visible = bci.Visibility == BarItemVisibility.Always && bci.Checked; }
                    }
                }

                // system band
                if (!devMode) { sysBand.Visible = false; }
                else
                {
                    // In dev mode the system band follows its toggler and is shown when there is
                    // none.
                    BarCheckItem bci = null;
                    if (alias_x_bci.TryGetValue(SYS_BAND_Alias, out bci)) { sysBand.Visible = bci.Visibility == BarItemVisibility.Always && bci.Checked; }
                    else { sysBand.Visible = true; }
                }

                gview.OptionsView.ShowBands = true;
            }
            else { gview.OptionsView.ShowBands = false; }
        }

        /// <summary>
        /// Creates one image combo per enum alias and caches it in the grid's repository by name,
        /// so columns sharing an enum share an editor. Items map raw values to names in the given
        /// language.
        /// </summary>
        private static RepositoryItem CreateRepositoryEditor(BandedGridView gview, StructMember m, eLangs lang)
        {
            var repo = gview.GridControl.RepositoryItems[m.EnumType.Alias];
            if (repo == null)
            {
                var ci = new RepositoryItemImageComboBox(); ci.Name = m.EnumType.Alias;
                ci.Items.BeginUpdate();
                foreach (var ecVal in m.EnumType.Values)
                {
                    var it = new ImageComboBoxItem();
                    it.Value = ecVal.Value;
                    it.Description = ecVal.Name.GetByLang(lang, false);

                    ci.Items.Add(it);
                }
                ci.Items.EndUpdate();

                gview.GridControl.RepositoryItems.Add(ci);
                return ci;
            }

            return repo;
        }

        /// <summary>
        /// Reuses the "FaultId" editor across reloads but clears and refills its items each time.
        /// Each caption lists the start time, then the device (with its feeder when known), the
        /// duration rounded to milliseconds and the row count. For example, a fault from
        /// 10:00:00.000 to 10:00:00.250 with 12 rows ends "10:00:00.000 - 250 ms,  (12 rows)".
        /// </summary>
        private static RepositoryItem CreateRepositoryEditor(BandedGridView gview, List<FaultInfo> faults, RecloserNode[] recloseres, FeederNode[] feeders, eLangs lang)
        {
            var repo = gview.GridControl.RepositoryItems["FaultId"] as RepositoryItemImageComboBox;
            if (repo == null)
            {
                repo = new RepositoryItemImageComboBox(); repo.Name = "FaultId";
                gview.GridControl.RepositoryItems.Add(repo);
            }
            
            repo.Items.BeginUpdate();
            repo.Items.Clear();
            foreach (var fid in faults)
            {
                var it = new ImageComboBoxItem();
                it.Value = fid.Id;
                var end = fid.End;
                TimeSpan span = end.Subtract(fid.Start);
                var ms = Math.Round(span.TotalMilliseconds);
                it.Description = fid.Start.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.fff");

                if (recloseres != null)
                {
                    var rec = recloseres.FirstOrDefault(o => o.Id == fid.RecloserId);
                    if (rec != null)
                    {
                        FeederNode fdr = null;
                        if (feeders != null) { fdr = feeders.FirstOrDefault(o => o.Id == rec.ParentId); }
                        if (fdr != null)
                        { it.Description += Helper.Fill(" - {0} - {1}", fdr.Name, rec.Name); }
                        else { it.Description += Helper.Fill(" - {0}", rec.Name); }
                    }
                }
                it.Description += Helper.Fill(" - {0} ms", ms);
                it.Description += Helper.Fill(",  ({0} rows)", fid.RowCount);

                repo.Items.Add(it);
            }
            repo.Items.EndUpdate();

            return repo;
        }

        /// <summary>
        /// Builds a new, uncached id-to-name combo on every call.
        /// </summary>
        private static RepositoryItem CreateRepositoryEditor(BandedGridView gview, IEnumerable<BaseNode> nodes)
        {
            var repo = new RepositoryItemImageComboBox();
            repo.Items.BeginUpdate();
            foreach (var node in nodes)
            {
                var it = new ImageComboBoxItem();
                it.Value = node.Id;
                it.Description = node.Name;

                repo.Items.Add(it);
            }
            repo.Items.EndUpdate();

            return repo;
        }

        /// <summary>
        /// Grays out cells whose value is one of the non-active protection states the metabase
        /// reports for this field, adding one format condition per value.
        /// </summary>
        private static void CreateColumnStyleConditions_FP(GridView gview, GridColumn col, StructMember m)
        {
            var exceptVals = Metabase.GetNonActiveProtStates(col.FieldName, m.EnumType);
            foreach (var val in exceptVals)
            {
                var fc = new StyleFormatCondition();
                fc.Condition = FormatConditionEnum.Equal;
                fc.Column = col;
                fc.ApplyToRow = false;
                fc.Value1 = val;
                fc.Appearance.ForeColor = Color.DarkGray;
                fc.Appearance.Options.UseForeColor = true;

                gview.FormatConditions.Add(fc);
            }
        }

        /// <summary>
        /// Reads the struct member describing each table column. The tooltip is the description or
        /// name plus units. Hidden members are shown only in dev mode, and date columns use a
        /// "contains" auto filter. Fault journals get enum editors and gray styles; telemetry
        /// percent columns get Tag 1 for gvLog_CustomColumnDisplayText.
        /// </summary>
        private static void ConfigureColumns(BandedGridView gview, DataTable dt, eWellknownObjects logType, eLangs lang, bool devMode)
        {
            foreach (GridColumn col in gview.Columns)
            {
                var m = OBDETO.Data.JournalMethods.GetStructMember(dt.Columns[col.FieldName]);
                if (m != null)
                {
                    if (m.Description != null) { col.ToolTip = m.Description.GetByLang(lang, false); }
                    else { col.ToolTip = m.Name.GetByLang(lang, false); }

                    if (m.Units != null) { col.ToolTip += Helper.Fill(" ({0})", m.Units.Name.GetByLang(lang, false)); }

                    if (m.Hidden) { col.Visible = devMode; }

                    // Runs after the hidden-member rule, so only columns still visible get the
                    // filter condition.
                    if (col.Visible && m.AtomTypeId == eAtomTypes.DateTime) { col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains; }
                    if (logType == eWellknownObjects.JournalFaults)
                    {
                        if (m.EnumType != null)
                        {
                            col.ColumnEdit = CreateRepositoryEditor(gview, m, lang);
                            CreateColumnStyleConditions_FP(gview, col, m);
                        }
                    }
                    else if (logType == eWellknownObjects.JournalTelemetry)
                    {
                        if (m.Units != null && m.Units.Alias == "Percent") { col.Tag = 1; }
                    }
                }

                // Only the Osc and Chart button columns accept clicks; every other column is
                // read-only.
                if (TEL.Common.Helper.In<string>(col.FieldName, new string[] { "Osc", "Chart" }))
                {
                    col.OptionsColumn.ReadOnly = false;
                    col.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    col.OptionsColumn.ReadOnly = true;
                    col.OptionsColumn.AllowEdit = false;
                }
            }
        }

        /// <summary>
        /// Creates the toggler for an alias once, adds it to the main bar and wires it. Its first
        /// check state comes from the saved visible bands, and all togglers are checked when none
        /// are saved. Later calls only refresh caption and hint and show and enable the toggler
        /// again.
        /// </summary>
        private void AddBandToggler(CMGridBand b, UisLogForm ui)
        {
            BarCheckItem bci = null;
            if (!_bandAlias_x_bci.TryGetValue(b.Alias, out bci))
            {
                bci = new BarCheckItem();
                bci.Id = barManager1.GetNewItemId();
                bci.Name = Helper.Fill("bciBandToggler_{0}", b.Alias);
                barManager1.Items.Add(bci);
                barMain.AddItem(bci);
                bci.CheckedChanged += new ItemClickEventHandler(bciBandToggler_CheckedChanged);

                _bandAlias_x_bci.Add(b.Alias, bci);
                bci.Checked = ui == null || Helper.IsEmpty(ui.VisibleBands) || ui.VisibleBands.Contains(b.Alias);
            }

            // A short designation, when present, is preferred over the full band caption.
            bci.Caption = !Helper.IsEmpty(b.Designation) ? b.Designation : b.Caption.GetByLang(this.Lang, false);
            bci.Hint = Helper.Fill(T.ColumnBandToggler_hint.Get(this.Lang), b.Caption.GetByLang(this.Lang, false));

            bci.Visibility = BarItemVisibility.Always;
            bci.Enabled = true;
        }

        /// <summary>
        /// Hides every existing toggler, then shows one per captioned, non-default band of the
        /// table, plus the system band in dev mode. It runs with _suspendBandTogglers set because
        /// the grid bands are rebuilt right after from the toggler states.
        /// </summary>
        private void PopulateBandTogglers(DataTable dt)
        {
            _suspendBandTogglers = true;
            barMain.BeginUpdate();

            foreach (var kv in _bandAlias_x_bci) { kv.Value.Visibility = BarItemVisibility.Never;   kv.Value.Enabled = false; }

            var bands = JournalMethods.GetBands(dt);
            if (bands != null)
            {
                var ui = GetUI().GetLog(LogType);
                if (DevMode) { AddBandToggler(new CMGridBand(SYS_BAND_Alias, new Translation(T.SystemBand)), ui); }

                foreach (var band in bands)
                {
                    if (band.Alias == "Default") { continue; }
                    if (band.Caption == null) { continue; }

                    AddBandToggler(band, ui);
                }

                //// добавляем разделитель перед первым тоггелом
                var isFirstVisible = false;
                // Only the first visible toggler starts a separator group; the flag is cleared on
                // the others.
                foreach (var bci in _bandAlias_x_bci.Values)
                {
                    foreach (BarItemLink link in bci.Links)  { link.BeginGroup = bci.Visibility == BarItemVisibility.Always && !isFirstVisible; }

                    if (!isFirstVisible && bci.Visibility == BarItemVisibility.Always) { isFirstVisible = true; }
                }
            }

            barMain.EndUpdate();
            _suspendBandTogglers = false;
        }

        /// <summary>
        /// Shows or hides the band named after the toggler's alias. It does nothing when the grid
        /// has no such band, for example for a toggler kept from an earlier table.
        /// </summary>
        private void bciBandToggler_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (_suspendBandTogglers) { return; }

            var bci = sender as BarCheckItem;
            foreach (var kv in _bandAlias_x_bci)
            {
                if (kv.Value == bci)
                {
                    var band = gvLog.Bands[GetBandName(kv.Key)];
                    if (band == null) { break; }

                    band.Visible = bci.Checked;
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the view for a new table. Togglers are set first because ConfigureBands reads
        /// them. The bands are cleared and the system band re-added before PopulateColumns, so
        /// ConfigureBands can move new columns out of it. Column settings follow, then the system
        /// column settings, and fault journals are regrouped by FaultId when the toggle is on.
        /// </summary>
        private void PopulateColumnsAndBands(DataTable table)
        {
            var gview = gvLog;

            // setting bci options
            PopulateBandTogglers(table);

            gview.BeginInit();

            // reset columns
            gview.Bands.Clear();
            gview.Bands.Add(this.bandSystem);
            gview.PopulateColumns(table);

            // bands
            ConfigureBands(gview, this.bandSystem, _bandAlias_x_bci, table, this.Lang, this.DevMode);
            
            // indicator width
            ConfigureGridIndicator(gview, table.Rows.Count);

            // common columns
            ConfigureColumns(gview, table, LogType, this.Lang, this.DevMode);

            // sys columns
            ConfigureSysColumns(gview, table, InvocationNode, LogType, this.Lang, this.DevMode);

            // bands
            gview.OptionsView.ShowGroupedColumns = false;

            // fault group
            if (LogType == eWellknownObjects.JournalFaults)
            {
                // The grouping is redone here because PopulateColumns recreated the columns.
                if (bciGroupByFault.Checked)
                {
                    var col = gview.Columns["FaultId"];
                    if (col != null) { col.Group(); }
                }

                ActualizeGroupFormat();
            }

            gview.EndInit();
        }

        /// <summary>
        /// Items hidden for this mode are skipped, so hidden selectors are not enabled again after
        /// a load.
        /// </summary>
        private void ToggleLoading(bool loading)
        {
            if (beiReclosers.Visibility == BarItemVisibility.Always) { beiReclosers.Enabled = !loading; }
            if (beiRecloserType.Visibility == BarItemVisibility.Always) { beiRecloserType.Enabled = !loading;  }
            if (beiFwVer.Visibility == BarItemVisibility.Always) { beiFwVer.Enabled = !loading; }
            if (bciPinWindow.Visibility == BarItemVisibility.Always) { bciPinWindow.Enabled = !loading; }
            if (bciGroupByFault.Visibility == BarItemVisibility.Always) { bciGroupByFault.Enabled = !loading; }

            foreach (var kv in _bandAlias_x_bci) { if (kv.Value.Visibility == BarItemVisibility.Always) { kv.Value.Enabled = !loading; } }

            beiDateRange.Enabled = !loading; 
            bbiRefresh.Enabled = !loading; 
            bbiExport.Enabled = !loading; 
            bbiEraseAll.Enabled = !loading; 
            bciScrollToLastLine.Enabled = !loading;
            bbiGraph.Enabled = !loading;

            this.Cursor = (loading ? Cursors.WaitCursor : Cursors.Default);
        }

        /// <summary>
        /// Does nothing while the worker runs, so a second request is dropped rather than queued.
        /// Delta reads keep the grid visible but frozen and show a marquee. Full and multi-device
        /// loads hide and unbind the grid behind the progress bar. Every load stops the timer;
        /// exports only hide the grid. runningArgs is stored for recovery after an error.
        /// </summary>
        private void StartVisualLoading(LoadArgs args)
        {
            if (worker.IsBusy) { return; }

            if (args.Data != null)
            {
                timer1.Stop();
                if (args.Data.IsDeltaRead)
                {
                    this.beiProgress.EditValue = 0;
                    bsiProgressMessage.Caption = T.Loading.Get(this.Lang) + "...";
                    bsiProgressMessage.Visibility = BarItemVisibility.Always;
                    beiMarquee.Visibility = BarItemVisibility.Always;

                    // These calls are ended by EndVisualLoading in reverse order once the run
                    // completes.
                    gcLog.Enabled = false; gcLog.BeginUpdate(); gvLog.BeginDataUpdate();
                    // Appends from the worker go into the bound table with load mode on until the
                    // run ends.
                    args.Data.DeltaTable.BeginLoadData();
                }
                else
                {
                    this.progress.EditValue = 0;
                    gcLog.Visible = false;
                    progress.Visible = true;
                    gcLog.DataSource = null;
                }
            }
            else if (args.DataEx != null)
            {
                timer1.Stop();
                this.progress.EditValue = 0;
                gcLog.Visible = false;
                progress.Visible = true;
                gcLog.DataSource = null;
            }

            if (args.Export != null) 
            {
                this.progress.EditValue = 0;
                gcLog.Visible = false;
                progress.Visible = true;
            }

            ToggleLoading(true);
            runningArgs = args;
            worker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Undoes StartVisualLoading for the same arguments. It is also called after an error so
        /// the grid does not stay frozen or hidden; after a cancel, only ToggleLoading runs.
        /// </summary>
        private void EndVisualLoading(LoadArgs args)
        {
            if (args.Data != null)
            {
                if (args.Data.IsDeltaRead)
                {
                    bsiProgressMessage.Visibility = BarItemVisibility.Never;
                    beiMarquee.Visibility = BarItemVisibility.Never;

                    args.Data.DeltaTable.EndLoadData(); gcLog.Enabled = true; gvLog.EndDataUpdate(); gcLog.EndUpdate();
                    
                }
                else
                {
                    progress.Visible = false;
                    gcLog.Visible = true;
                }
            }
            else if (args.DataEx != null)
            {
                progress.Visible = false;
                gcLog.Visible = true;
            }

            if (args.Export != null) 
            {
                progress.Visible = false;
                gcLog.Visible = true;
            }

            ToggleLoading(false);
        }

        #region worker
        /// <summary>
        /// Runs on the worker thread and returns the arguments as Result so the completion handler
        /// can read the loader results. Each part receives the worker. Cancellation is only
        /// reported after all parts have finished.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            var args = e.Argument as LoadArgs;

            e.Result = args;

            if (args.Data != null) { args.Data.Load(worker); }
            if (args.DataEx != null) { args.DataEx.Load(worker); }
            if (args.Export != null) { args.Export.Process(worker); }
            if (this.worker.CancellationPending) { e.Cancel = true; }
        }

        /// <summary>
        /// The percentage goes to the progress bar shown during full loads and exports.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progress.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// A cancelled run only re-enables controls. On error, runningArgs restores the UI, the
        /// error is shown and nothing is bound. For a single device, a new table rebuilds the
        /// columns and is bound. A delta read has already appended to the bound table, so only the
        /// count changes; otherwise the grid is unbound. The offset is then stored and the timer
        /// restarted so polling continues from it.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) { ToggleLoading(false); return; }

            var args = e.Error == null ? e.Result as LoadArgs : runningArgs;
            EndVisualLoading(args);

            // handling errors
            if (e.Error != null) { frmError.ShowError(T.S123.Get(this.Lang), e.Error); return; }

            if (args.Data != null)
            {
                gvLog.BeginDataUpdate();

                if (args.Data.Result != null)
                {
                    var t = args.Data.Result;
                    PopulateColumnsAndBands(t);
                    gvLog.GridControl.DataSource = t;
                    gvLog.BestFitColumns();
                    // The count comes from the default view, so it respects any row filter on the
                    // table.
                    bsiRecordCount.Caption = Helper.Fill("{0} {1}", t.DefaultView.Count, T.rows.Get(this.Lang));
                }
                else if (args.Data.IsDeltaRead) { bsiRecordCount.Caption = Helper.Fill("{0} {1}", args.Data.DeltaTable.DefaultView.Count, T.rows.Get(this.Lang)); }
                else
                {
                    gvLog.GridControl.DataSource = null;
                    bsiRecordCount.Caption = Helper.Fill("{0} {1}", 0, T.rows.Get(this.Lang));
                }

                suspendDateRangeEvent = true;
                this.DeltaReadLastOffset = args.Data.DeltaReadLastOffset;
                timer1.Start();
                suspendDateRangeEvent = false;

                // Autoscroll makes the last row the top row, so the newest record is in view.
                if (bciScrollToLastLine.Checked) 
                {
                    var lastIndex = gvLog.RowCount - 1;
                    this.gvLog.TopRowIndex = lastIndex; 
                }

                gvLog.EndDataUpdate();
                
            }
            else if (args.DataEx != null)
            {
                gvLog.BeginDataUpdate();

                if (args.DataEx.Result != null)
                {
                    var t = args.DataEx.Result;
                    PopulateColumnsAndBands(t);
                    gvLog.GridControl.DataSource = t;
                    gvLog.BestFitColumns();
                    bsiRecordCount.Caption = Helper.Fill("{0} {1}", t.Rows.Count, T.rows.Get(this.Lang));
                }
                else
                {
                    gvLog.GridControl.DataSource = null;
                    bsiRecordCount.Caption = Helper.Fill("{0} {1}", 0, T.rows.Get(this.Lang));
                }

                gvLog.EndDataUpdate();
            }

            // The success dialog appears only if the export file exists after the run.
            if (args.Export != null)
            {
                if (File.Exists(args.Export.ResultPath)) { new dlgExportSuccess(args.Export.ResultPath, this.Lang).ShowDialog(); }
            }
        } 
        #endregion

        /// <summary>
        /// Builds a full load for the current filters. It is ignored while suspendRefreshData is
        /// set, and StartVisualLoading drops it while the worker is busy. A single device loads
        /// with its type, firmware and range; multi-device mode uses the selected devices, or all
        /// of them when none are selected.
        /// </summary>
        private void RefreshData()
        {
            if (suspendRefreshData) { return; }

            LoadArgs args = new LoadArgs();
            if (Recloser != null) { args.Data = new SingleCMJournalLoader(this.Recloser, this.RecloserType, this.FwVer, LogType, Meta, this.Lang, this.DevMode, BuildType, this.DateRange, this.StartDate, this.EndDate); }
            else { args.DataEx = new MultiCMJournalLoader(LogType, Helper.IsEmpty<RecloserNode>(SelectedReclosers) ? AllReclosers : SelectedReclosers, Meta, this.Lang, this.DevMode, BuildType, this.DateRange, this.StartDate, this.EndDate); }

            StartVisualLoading(args);
        }

        /// <summary>
        /// Bands fixed to the left or right get no separator. The bar is stretched from the band
        /// header down to the bottom of the row area and drawn only where it meets both the clip
        /// area and that area.
        /// </summary>
        private void DrawBandSeparator(GridBandInfoArgs item, PaintEventArgs e, Rectangle clientRect)
        {
            if (item.Band.Fixed == FixedStyle.Left || item.Band.Fixed == FixedStyle.Right) { return; }

            Rectangle bound = item.Bounds;
            bound.Height = clientRect.Bottom - bound.Top;
            // For example, a band ending at x = 300 gets a bar from 298 to 300.
            bound.X = bound.Right - separatorWidth - 0;
            bound.Width = separatorWidth;
            if (bound.IntersectsWith(e.ClipRectangle) && bound.IntersectsWith(clientRect)) { DrawSeparatorLine(e, bound); }
        }

        /// <summary>
        /// Takes the row area without the footer and shifts it right past the first band and any
        /// fixed-left band. Bands 1 to the second-to-last get a separator, so the last band has
        /// none.
        /// </summary>
        private void DrawSeparators(PaintEventArgs e)
        {

            var gvi = gvLog.GetViewInfo() as BandedGridViewInfo;

            Rectangle clientRect = gvi.ViewRects.Rows; clientRect.Height = gvi.ViewRects.RowsTotalHeight;
            if (clientRect.IntersectsWith(gvi.ViewRects.Footer)) { clientRect.Height -= (clientRect.Bottom - gvi.ViewRects.Footer.Top); }
            var spaceBounds = gvi.BandsInfo[0].Bounds;
            int x = spaceBounds.Right;
            if (gvi.HasFixedLeft) { x += gvi.BandsInfo[gvi.FixedLeftBand].Bounds.Width; }

            clientRect.X += x; clientRect.Width -= x;
            for (int i = 1; i < gvi.BandsInfo.Count - 1; i++)
            {
                DrawBandSeparator(gvi.BandsInfo[i], e, clientRect);
            }
        }

        private void DrawSeparatorLine(PaintEventArgs e, Rectangle rect)
        {
            e.Graphics.FillRectangle(bandSepBrush, rect);
        }

        #region internal

        #region UI controls
        /// <summary>
        /// Separators are painted after the grid has drawn itself, so they lie on top.
        /// </summary>
        private void gcLog_Paint(object sender, PaintEventArgs e)
        {
            DrawSeparators(e);
        }

        /// <summary>
        /// порядок следования - http://www.devexpress.com/Support/KBase/View/A1677
        /// </summary>
        private void gvLog_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Only data rows in an ungrouped view get a 1-based number in 6-point gray, so row
            // handle 0 shows "1". The filter row keeps its default look.
            GridView view = (GridView)sender;
            if (e.Info.IsRowIndicator && view.GroupCount == 0 && e.Info.Kind == IndicatorKind.Row)
            {
                if (view.IsFilterRow(e.RowHandle)) { return; }

                var indicatorText = (e.RowHandle + 1).ToString();
                if (Font_RowIndicator == null) { Font_RowIndicator = new Font(e.Appearance.Font.FontFamily, 6); }
                e.Appearance.Font = e.Cache.GetFont(Font_RowIndicator, FontStyle.Regular);
                e.Painter.DrawObject(e.Info);
                
                // now draw your custom text  
                Rectangle r = new Rectangle(e.Bounds.X + 15, e.Bounds.Y, e.Bounds.Width - 3, e.Bounds.Height);
                
                // you can set your custom color  
                Brush brush = e.Cache.GetSolidBrush(Color.Gray);
                e.Appearance.DrawString(e.Cache, indicatorText, r, brush);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Telemetry percent columns, tagged 1 in ConfigureColumns, show "?" instead of 255.
        /// </summary>
        private void gvLog_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (LogType == eWellknownObjects.JournalTelemetry
                && (e.Column.Tag is int && (int)e.Column.Tag == 1 && e.DisplayText == byte.MaxValue.ToString()))
            {
                e.DisplayText = "?"; 
            }
        }

        /// <summary>
        /// The event text is bold when the row's Priority is an int equal to Attention.
        /// </summary>
        private void gvLog_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column != null && e.Column.FieldName == "Event")
            {
                var o = gvLog.GetRowCellValue(e.RowHandle, "Priority");

                if (o is int)
                {
                    var priority = (eMsgPriority)o;
                    if (priority == eMsgPriority.Attention)
                    {
                        if (Font_Attention == null) { Font_Attention = new Font(e.Appearance.GetFont(), FontStyle.Bold); }
                        e.Appearance.Font = Font_Attention;
                    }
                }
            }
        }

        /// <summary>
        /// In event and chart journals, a true Osc or Chart cell gets the clickable button. Any
        /// other value gets the read-only editor with hidden text.
        /// </summary>
        private void gvLog_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column != null)
            {
                if ((LogType == eWellknownObjects.JournalEvents && e.Column.FieldName == "Osc")
                    || (LogType == eWellknownObjects.JournalCharts && e.Column.FieldName == "Chart"))
                {
                    var view = sender as GridView;
                    var ocs = view.GetRowCellValue(e.RowHandle, e.Column);
                    if (ocs is bool && (bool)ocs)
                    {
                        e.RepositoryItem = repoShowOsc;
                    }
                    else { e.RepositoryItem = repositoryItemButtonEdit2; }
                }
            }
        }

        /// <summary>
        /// The time delta is cleared on focus change and recomputed on mouse move.
        /// </summary>
        private void gvLog_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            bsiTimeDelta.Caption = null;
        }

        /// <summary>
        /// The status bar shows the time from the focused row to the row under the mouse. It is
        /// blank over the focused row and left unchanged outside cells or when no data row is
        /// focused.
        /// </summary>
        private void gvLog_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(e.Location);
            if (info.InRowCell && info.Column != null && gvLog.FocusedRowHandle >= 0)
            {
                if (gvLog.FocusedRowHandle == info.RowHandle) 
                { bsiTimeDelta.Caption = null; }
                else
                {
                    object dt1o = view.GetFocusedRowCellValue("DateTime");
                    object dt2o = view.GetRowCellValue(info.RowHandle, "DateTime");
                    if (dt1o is DateTime && dt2o is DateTime)
                    {
                        var dt1 = (DateTime)dt1o;
                        var dt2 = (DateTime)dt2o;

                        var delta = dt2.Subtract(dt1);
                        // The sign is taken from the comparison, and all parts below use absolute
                        // values.
                        var sign = dt2 >= dt1 ? "+" : "-" ;
                        var text = sign + " ";
                        // Whole days are printed when there is at least one. For example, 3 days
                        // 2 h 5 min later than the focused row reads "+ 3 days 02:05:00.000".
                        int days = Math.Abs(delta.Days);
                        if (days > 0) { text += Helper.Fill("{0} {1} ", days, T.days.Get(Lang)); }
                        text += Helper.Fill("{0:D2}:{1:D2}:{2:D2}", Math.Abs(delta.Hours), Math.Abs(delta.Minutes), Math.Abs(delta.Seconds));
                        // Telemetry drops milliseconds to match its second-precision time column.
                        // For example, 1.5 s earlier reads "- 00:00:01.500".
                        if (LogType != eWellknownObjects.JournalTelemetry) { text += Helper.Fill(".{0:D3}", Math.Abs(delta.Milliseconds)); }
                        bsiTimeDelta.Caption = text;

                    }
                }
            }
        }

        /// <summary>
        /// After a band is dragged, for example hidden through the grid's own UI, its toggler is
        /// set to match without acting on the grid again.
        /// </summary>
        private void gvLog_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            if (e.DragObject is GridBand)
            {
                var band = e.DragObject as GridBand;
                _suspendBandTogglers = true;
                foreach (var kv in _bandAlias_x_bci)
                {
                    if (band.Name == GetBandName(kv.Key)) { kv.Value.Checked = band.Visible; break; }
                }
                _suspendBandTogglers = false;
            }
        }

        /// <summary>
        /// In the fault journal, the toggle is checked only when the grouping is exactly FaultId
        /// alone. Any other grouping clears it and switches the group row format.
        /// </summary>
        private void gvLog_EndGrouping(object sender, EventArgs e)
        {
            if (LogType == eWellknownObjects.JournalFaults && !suspendEndGrouping)
            {
                var groupedCols = new List<string>();
                foreach (GridColumn col in this.gvLog.Columns)
                {
                    if (col.GroupIndex >= 0) { groupedCols.Add(col.FieldName); }
                }

                suspendGroupByFaultId_CheckedChanged = true;
                bciGroupByFault.Checked = groupedCols.Count == 1 && groupedCols[0] == "FaultId";
                ActualizeGroupFormat();
                suspendGroupByFaultId_CheckedChanged = false;
            }
        }

        /// <summary>
        /// Passes highlight changes to a shared helper.
        /// </summary>
        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
        }

        #endregion

        #region repo
        /// <summary>
        /// Opens a chart window for the focused row. The device is the form's own, or in
        /// multi-device mode the descendant whose id equals the row's CMId; if none is found,
        /// nothing opens. Event journals read the id from Gn for RC5-series devices and from Id
        /// otherwise; chart journals read it from EventLogId.
        /// </summary>
        private void repoShowOsc_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            RecloserNode rec = null;
            if (Recloser != null) { rec = Recloser; }
            else
            {
                uint cmid = Convert.ToUInt32(gvLog.GetFocusedRowCellValue("CMId"));
                rec = InvocationNode.GetChilds(true).FirstOrDefault(o => o.Id == cmid) as RecloserNode;
            }
            
            if (rec != null)
            {
                string colId = null; string colName = null; string colFixDateTime = null;
                if (LogType == eWellknownObjects.JournalEvents)
                {
                    colId = (rec.Series == eDevSeries.TELEOBJECTS_RC5 ? "Gn" : "Id");
                    colName = "Event";
                    colFixDateTime = "DateTime";
                }
                else if (LogType == eWellknownObjects.JournalCharts) 
                {
                    colId = "EventLogId";
                    colName = "Event";
                    colFixDateTime = "DateTime";
                }
                else { throw new Exception("Unknown use of Osc button"); }

                var eventLogId = Convert.ToUInt32(gvLog.GetFocusedRowCellValue(colId));
                var fixDateTime = Convert.ToDateTime(gvLog.GetFocusedRowCellValue(colFixDateTime));
                var eventName = Convert.ToString(gvLog.GetFocusedRowCellValue(colName));

                var frm = new frmLogChart(eventLogId, fixDateTime, eventName, rec, Meta, DevMode, BuildType);
                frm.Show();
            }
        }

        /// <summary>
        /// Every range change refreshes the buttons and reloads unless muted.
        /// </summary>
        private void beiDateRange_EditValueChanged(object sender, EventArgs e)
        {
            if (!suspendDateRangeEvent) { RefreshData(); }
            ActualizeDateRangeButtons();
        }

        /// <summary>
        /// Choosing Period opens the date dialog before the value is committed; cancelling keeps
        /// the previous range.
        /// </summary>
        private void repoICBDateRange_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue is eDateRange && (eDateRange)e.NewValue == eDateRange.Period)
            {
                var dlg = new dlgDateRange(Lang, StartDate, EndDate);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    StartDate = dlg.StartDate; EndDate = dlg.EndDate;
                    DateRange = eDateRange.Period;
                    /// RefreshData() будет вызван в beiDateRange_EditValueChanged
                }
                else { e.Cancel = true; }
            }
        }

        /// <summary>
        /// The Delete button resets to Month, and the resulting EditValueChanged reloads.
        /// </summary>
        private void repoICB_DateRange_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close || e.Button.Kind == ButtonPredefines.Delete) { beiDateRange.EditValue = eDateRange.Month; }
        }

        /// <summary>
        /// The calendar button edits the current Period. It reloads directly because the range
        /// value itself does not change.
        /// </summary>
        private void repoInterval_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph || e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                var dlg = new dlgDateRange(Lang, StartDate, EndDate);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    StartDate = dlg.StartDate; EndDate = dlg.EndDate;
                    ActualizeDateRangeButtons();
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// The ellipsis opens the device selector seeded with the saved filter. On OK, the
        /// selection is stored in the form and in the node's UI settings, then reloaded. Delete
        /// clears both the selection and the saved ids, then reloads all devices.
        /// </summary>
        private void repoReclosers_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph || e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                var dlg = new dlgCMsSelector(InvocationNode, GetUI().GetLog(LogType, true).RecloserFilter, this.Lang);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SelectedReclosers = dlg.SelectedReclosers;
                    GetUI().GetLog(LogType, true).RecloserFilter = dlg.GetUis();
                    ActualizeRecloserFilter();
                    RefreshData();
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Close || e.Button.Kind == ButtonPredefines.Delete)
            {
                SelectedReclosers = null;

                var ui = GetUI().GetLog(LogType, true);
                if (ui.RecloserFilter != null) { ui.RecloserFilter.CheckedCMids = null; }
                ActualizeRecloserFilter();

                RefreshData();
            }
        }
        #endregion

        #region bar menu
        private void bciPinWindow_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// During the constructor this is muted by suspendRefreshData.
        /// </summary>
        private void beiRecloserType_EditValueChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// During the constructor this is muted by suspendRefreshData.
        /// </summary>
        private void beiFwVer_EditValueChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Polls only for an online single device while the worker is idle. With no stored offset,
        /// it starts a full load. When the journal file grows past the offset, it starts a delta
        /// read from that offset into the bound table. For example, offset 4096 and a file of 5120
        /// bytes read from 4096. An unchanged or shorter file does nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!worker.IsBusy && !suspendRefreshData && Recloser != null && Recloser.Online)
            {
                var logFilePathOffline = Recloser.GetLastJournalPath(LogType);
                if (!Helper.IsEmpty(logFilePathOffline))
                {
                    var fileInfo = new FileInfo(logFilePathOffline);
                    if (fileInfo.Exists)
                    {
                        if (!DeltaReadLastOffset.HasValue || fileInfo.Length > DeltaReadLastOffset.Value)
                        {
                            if (!DeltaReadLastOffset.HasValue) { RefreshData(); }
                            else
                            {
                                // A delta read needs the bound DataTable to append to.
                                if (gcLog.DataSource is DataTable)
                                {
                                    LoadArgs args = new LoadArgs();
                                    args.Data = new SingleCMJournalLoader(Recloser, this.RecloserType, this.FwVer, LogType, Meta, this.Lang, this.DevMode, BuildType, this.DateRange, this.StartDate, this.EndDate, DeltaReadLastOffset.Value, gcLog.DataSource as DataTable);
                                    StartVisualLoading(args);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Needs a bound table. The dialog starts in the export folder with the generated name,
        /// offers four formats and defaults to xlsx. The exporter also receives gvLog and runs on
        /// the worker.
        /// </summary>
        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            var dt = gcLog.DataSource as DataTable;
            if (dt == null) { return; }

            saveFileDialog1.InitialDirectory = PathService.ExportDir;

            saveFileDialog1.FileName = GetExportFilename();
            saveFileDialog1.Filter = "Excel 2007|*.xlsx|Excel 97-2003|*.xls|CSV|*.csv|Text Unicode|*.txt";
            saveFileDialog1.DefaultExt = "xlsx";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var args = new LoadArgs();
                args.Export = new JournalExporter(InvocationNode, saveFileDialog1.FileName, dt, gvLog);
                StartVisualLoading(args);
            }
        }

        /// <summary>
        /// Works only in single-device mode and only after confirmation. The offset is reset and
        /// the grid unbound before the erase, so the next timer tick does a full load once a
        /// journal file exists again.
        /// </summary>
        private void bbiEraseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            var rec = Recloser;
            if (rec == null) { return; }

            if (XtraMessageBox.Show(T.EraseAllConfirmText.Get(Lang)
                , T.EraseAllConfirmCaption.Get(Lang), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }

            DeltaReadLastOffset = null;
            gcLog.DataSource = null;
            RecloserHelper.ClearJournalReadInfo(rec, Block);
            RecloserHelper.EraseJournalFiles(rec, LogType);
        }

        /// <summary>
        /// Opens a chart over the bound table with the view, range and selected devices.
        /// </summary>
        private void bbiGraph_ItemClick(object sender, ItemClickEventArgs e)
        {
            var dt = gvLog.GridControl.DataSource as DataTable;
            if (dt != null)
            {
                var frm = new frmLogChart(dt, InvocationNode, LogType, Meta, DevMode, BuildType, gvLog, this.DateRange, SelectedReclosers);
                frm.Show();
            }
        }
        #endregion

        /// <summary>
        /// In the group format, {0} is the column caption, {1} the value and {2} the summary. With
        /// fault grouping, the caption prefix is dropped because the fault caption already
        /// describes the group.
        /// </summary>
        private void ActualizeGroupFormat()
        {
            if (bciGroupByFault.Checked) { gvLog.GroupFormat = "[#image]{1} {2}"; }
            else { gvLog.GroupFormat = "{0}: [#image]{1} {2}"; }
        }

        /// <summary>
        /// Ungroups every grouped column and makes it visible again, then groups by FaultId when
        /// checked. EndGrouping is muted meanwhile so it does not rewrite the check state.
        /// </summary>
        private void bciGroupByFault_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (LogType == eWellknownObjects.JournalFaults && !suspendGroupByFaultId_CheckedChanged)
            {
                gvLog.BeginUpdate();
                suspendEndGrouping = true;

                // надо воссоздать столбцы - картина баты GroupID не убирается
                gvLog.GroupSummarySortInfo.Clear();

                var ungroupedAndHiden = new List<GridColumn>();
                foreach (GridColumn col in gvLog.Columns)
                {
                    if (col.GroupIndex != -1)
                    {
                        col.UnGroup();
                        ungroupedAndHiden.Add(col);
                    }
                }

                foreach (var col in ungroupedAndHiden) { if (!col.Visible) { col.Visible = true; } }

                if (bciGroupByFault.Checked)
                {
                    var col = gvLog.Columns["FaultId"];
                    col.Group();
                }

                ActualizeGroupFormat();

                suspendEndGrouping = false;
                gvLog.EndUpdate();
            }
        }

        /// <summary>
        /// Settings are restored by the constructor before this first load.
        /// </summary>
        private void frm_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Stops polling, asks a running load to cancel and saves the settings.
        /// </summary>
        private void frm_Closing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            if (worker.IsBusy) { worker.CancelAsync(); }
            SaveSettings();
        }

        /// <summary>
        /// Per-node UI settings, kept and saved through UiHelper.
        /// </summary>
        private BaseNodeUISettings GetUI()
        {
            return UiHelper.GetUI(InvocationNode);
        }

        private void SaveUI()
        {
            UiHelper.SaveUI(InvocationNode);
        }

        /// <summary>
        /// Restores the window, autoscroll, range, dates, device filter and fault grouping. The
        /// node's own journal settings are used first, then the last settings saved for this
        /// journal type, then new ones. For example, a saved Period whose start is after its end
        /// falls back to the default range.
        /// </summary>
        private void LoadSettings()
        {
            var ui = GetUI();
            if (ui != null) 
            {
                var log = ui.GetLog(LogType) ?? UISettingsBase.S.GetLastLog(LogType, true) ?? ui.GetLog(LogType, true);

                if (log.Wnd != null) { log.Wnd.Apply(this); };

                this.bciScrollToLastLine.Checked = log.ScrollToLastLine;

                // если дата ренж задается датами, но даты не валидны, то использовать значение по умолчанию
                if (!log.DateRange.HasValue || (log.DateRange == eDateRange.Period && (!log.StartDate.HasValue && !log.EndDate.HasValue || (log.StartDate.HasValue && log.EndDate.HasValue && log.StartDate.Value > log.EndDate.Value))))
                { beiDateRange.EditValue = DEFAULT_DATE_RANGE; }
                else { beiDateRange.EditValue = log.DateRange; }

                // The dates are restored even when the range is not Period, so picking Period
                // later opens the dialog with them.
                StartDate = log.StartDate; EndDate = log.EndDate;

                // Applies only in multi-device mode; saved ids that match none of the current
                // devices are dropped.
                if (InvocationNode != Recloser && log.RecloserFilter != null && !Helper.IsEmpty(log.RecloserFilter.CheckedCMids))
                {
                    SelectedReclosers = AllReclosers.Where(o => log.RecloserFilter.CheckedCMids.Contains(o.Id)).Select(o => o).ToArray();
                }

                if (LogType == eWellknownObjects.JournalFaults)
                {
                    // Muted so restoring the check does not regroup a grid that has no columns
                    // yet.
                    suspendGroupByFaultId_CheckedChanged = true;
                    this.bciGroupByFault.Checked = log.GroupByFault;
                    suspendGroupByFaultId_CheckedChanged = false;
                } 
            }
            else 
            {
                // Without node settings, autoscroll is on and the default range is used.
                this.bciScrollToLastLine.Checked = true;
                beiDateRange.EditValue = DEFAULT_DATE_RANGE;
            }

            ActualizeDateRangeButtons();
            ActualizeRecloserFilter();
        }

        /// <summary>
        /// Saves the current state to the node's journal settings. Dates are written only for
        /// Period, so earlier saved dates remain otherwise. Visible bands are written only when at
        /// least one shown toggler is checked; otherwise the previous list stays.
        /// </summary>
        private void SaveSettings()
        {
            var ui = GetUI();
            if (ui != null)
            {
                var uis = ui.GetLog(LogType, true);
                uis.Wnd = UisForm.Create(this);
                uis.ScrollToLastLine = bciScrollToLastLine.Checked;

                uis.DateRange = DateRange;
                if (DateRange == eDateRange.Period) { uis.StartDate = StartDate; uis.EndDate = EndDate; }

                var alias = new List<string>();
                foreach (var kv in _bandAlias_x_bci)
                {
                    if (kv.Value.Visibility == BarItemVisibility.Always && kv.Value.Checked) { alias.Add(kv.Key); }
                }
                if (alias.Count > 0) { uis.VisibleBands = alias.ToArray(); }

                if (LogType == eWellknownObjects.JournalFaults)
                {
                    uis.GroupByFault = this.bciGroupByFault.Checked;
                }
            
                // Also stored as the last settings for this journal type, which LoadSettings uses
                // for nodes without their own.
                UISettingsBase.S.SetLastLog(uis);

                SaveUI();
            }
        }
        #endregion
        #region локализация

        /// <summary>
        /// After a language switch, the title is rebuilt and the data reloaded, so captions and
        /// tooltips built from the table use the new language.
        /// </summary>
        protected override void SetLang(TEL.Common.eLangs lang)
        {
            base.SetLang(lang);
            
            SetHeaderText();
            RefreshData();
        }

        /// <summary>
        /// Sets toolbar captions and hints in the given language and points help at the file for
        /// that language.
        /// </summary>
        protected override void LocalizeControls(eLangs lang)
        {
            this.barMain.BarName = T.S426.Get(lang);
            this.barMain.Text = T.S426.Get(lang);

            this.bandSystem.Caption = T.SystemBand.Get(lang);

            this.beiDateRange.Caption = T.ForPeriod.Get(lang);
            this.beiReclosers.Hint = T.CMFilter_All.Get(lang);

            this.bbiRefresh.Caption = T.S467.Get(lang);
            this.bbiGraph.Caption = T.Graph.Get(lang);
            this.bbiGraph.Hint = T.Graph_hint.Get(lang);
            this.bbiEraseAll.Caption = T.Erase_all.Get(lang);
            this.bbiEraseAll.Hint = T.Erase_all_hint.Get(lang);
            this.bbiExport.Caption = this.bbiExport.Hint = T.Export.Get(lang);
            this.bciPinWindow.Caption = T.Pin_window.Get(lang);
            this.bciPinWindow.Hint = T.Pin_window_hint.Get(lang);
            this.bciGroupByFault.Caption = T.GroupByFaults.Get(lang);
            this.bciGroupByFault.Hint = T.GroupByFaults.Get(lang);

            this.bciScrollToLastLine.Caption = T.Autoscroll.Get(lang);
            this.bciScrollToLastLine.Hint = T.Autoscroll_hint.Get(lang);
            this.bsiTimeDelta.Hint = T.TimeDelta_hint.Get(lang);

            this.beiRecloserType.Caption = T.Recloser_type.Get(lang);
            this.beiFwVer.Caption = T.Firmware_v.Get(lang);

            this.helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }

        #endregion
    }
}
