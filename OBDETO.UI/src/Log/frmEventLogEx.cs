/*
 * Shows one recloser's logs, or the logs of several reclosers, in one window. An events grid in a
 * docked panel drives the row filters of tabbed grids for fault profile, load profile,
 * malfunction, change and communication logs. The node given at construction sets the mode: one
 * recloser in scope gives single mode, with recloser type and firmware selectors; a feeder or
 * folder with several recloser descendants gives multi mode, with a recloser filter. Loads and
 * exports run on a background worker, carried by LoadArgs: StartVisualLoading locks the UI,
 * worker_DoWork fills the tables, and worker_RunWorkerCompleted builds the columns and bands and
 * binds the tables. Each log type keeps its grid, requested flag and base row filter in a uiInfo
 * entry of LogInfos, and the date range, layout and recloser filter persist in the node's UI
 * settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using System.Linq;
using OBDETO.Localization;
using DevExpress.Utils;
using OBDETO.UI.UIS;
using MellaVan.Data;
using MellaVan.Data.DAL;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.AllDevices;

namespace OBDETO.UI.Log
{
    public partial class frmEventLogEx : LocalizedForm
    {
        #region Class structs
        /// <summary>
        /// Carries one background job to the worker and back: a single-recloser load, a
        /// multi-recloser load or an export. The callers shown set only one of the three. The
        /// worker runs every one that is set. The start and end steps treat SingleCM and MultiCM as
        /// alternatives and handle Export alongside them.
        /// </summary>
        class LoadArgs
        {
            public JournalLoaderEx SingleCM { get; set; }
            public JournalLoaderEx MultiCM { get; set; }
            public JournalExporterEx Export { get; set; }

            /// <summary>
            /// An instance with nothing set makes StartVisualLoading return at once without
            /// starting the worker.
            /// </summary>
            public bool IsEmpty => SingleCM == null && MultiCM == null && Export == null;
            /// <summary>
            /// Only single-recloser loads can be delta reads. A delta read keeps the bound tables
            /// and appends to them instead of rebinding, so the grids stay on screen while it runs.
            /// </summary>
            public bool IsDeltaRead => SingleCM != null && SingleCM.IsDeltaRead;
        }

        /// <summary>
        /// Per-log-type UI state held in LogInfos: the control holding the grid, the grid view, its
        /// system band, whether the log has been requested, the loader's read offset and the row
        /// filter the loader set on the table. The event log's container is the dock panel, so its
        /// Page is null and tab-page lookups never match it.
        /// </summary>
        class uiInfo
        {
            public uiInfo(Control container, GridView gview, GridBand sysBand = null, bool visible = false)
            {
                Container = container;
                GView = gview;
                SysBand = sysBand;
                Visible = visible;
                DeltaReadLastOffset = null;
            }

            public Control Container { get; private set; }
            public XtraTabPage Page => Container as XtraTabPage;
            public GridView GView { get; private set; }
            public GridBand SysBand { get; private set; }
            /// <summary>
            /// True marks a log for RefreshData to load. The event log and fault profile start
            /// true; the others become true the first time their tab is selected, so a log is read
            /// only once the user opens it.
            /// </summary>
            public bool Visible { get; set; }
            /// <summary>
            /// Taken from the bound data source, so it is null while the grid is unbound, such as
            /// during a full reload or after the loader returned no table for this log.
            /// </summary>
            public DataTable Table => GView?.GridControl.DataSource as DataTable;
            /// <summary>
            /// Read position the loader reports after each single-recloser load. It is null until
            /// the first load completes and is stored even when no table came back.
            /// </summary>
            public long? DeltaReadLastOffset { get; set; }
            /// <summary>
            /// Filter the loader left on the table's default view. SetLogRowFilter starts from it,
            /// and checking bciDisableFilterByEvent puts it back on the view.
            /// </summary>
            public string RowFilter { get; set; }

            /// <summary>
            /// Drops the three references only and frees no controls. The form's Dispose calls it
            /// for each entry before it clears LogInfos.
            /// </summary>
            public void Dispose()
            {
                Container = null;
                GView = null;
                SysBand = null;
            }
        }
        #endregion

        /// <summary>
        /// LoadSettings applies this range when the stored range is missing or unusable. The clear
        /// button and the reset-button check use Last3months directly, so the three agree only
        /// while this constant equals Last3months.
        /// </summary>
        private const eDateRange DEFAULT_DATE_RANGE = eDateRange.Last3months;

        readonly Metabase Meta;
        readonly bool DevMode;
        readonly eBuildTypes BuildType;

        /// <summary>
        /// Node the window was opened for. It decides single or multi mode, supplies the window
        /// title and export file name, and keys the stored UI settings.
        /// </summary>
        readonly BaseNode InvocationNode;
        /// <summary>
        /// Set only when exactly one recloser is in scope. It is null in multi mode, where
        /// RecloserType and FwVer throw if read.
        /// </summary>
        readonly RecloserNode Recloser;
        /// <summary>
        /// Every recloser under a feeder or folder, or the invocation node itself when that node is
        /// a recloser. More than one entry switches on multi mode.
        /// </summary>
        readonly RecloserNode[] AllReclosers;
        /// <summary>
        /// Subset chosen in the recloser filter dialog or restored from settings. Null or empty
        /// means every recloser is loaded.
        /// </summary>
        RecloserNode[] SelectedReclosers { get; set; }

        /// <summary>
        /// Bounds of the custom interval; null on either side means that end is open. The bounds
        /// are kept while other ranges are selected, so the dialog reopens with them, and they are
        /// written to settings only when Interval is active.
        /// </summary>
        DateTime? StartDate = null;
        DateTime? EndDate = null;
        /// <summary>
        /// Set while worker_RunWorkerCompleted binds single-recloser results, so a date-range
        /// change raised during binding does not start another load.
        /// </summary>
        bool suspendDateRangeEvent = false;

        /// <summary>
        /// Reads the selected range from the bar editor. Any value that is not an eDateRange, such
        /// as null after clearing, gives null. Setting the range raises EditValueChanged, which
        /// reloads the data unless suspendDateRangeEvent is set.
        /// </summary>
        eDateRange? DateRange
        {
            get
            {
                return beiDateRange.EditValue is eDateRange ? (eDateRange?)beiDateRange.EditValue : null;
            }
            set
            {
                beiDateRange.EditValue = value;
            }
        }

        /// <summary>
        /// Selected recloser type from the type selector. In multi mode Recloser is null and
        /// reading this throws, so only the single-recloser branch of CreateLoadArgs reads it.
        /// </summary>
        int RecloserType
        {
            get
            {
                if (Recloser != null)
                {
                    return Convert.ToInt32(beiRecloserType.EditValue);
                }
                else
                {
                    throw new NullReferenceException(nameof(Recloser));
                }
            }
        }

        /// <summary>
        /// Selected firmware version, or null when the empty first item is chosen. Like
        /// RecloserType, it can be read only when one recloser is in scope.
        /// </summary>
        Version FwVer
        {
            get
            {
                if (Recloser != null)
                {
                    return beiFwVer.EditValue as Version;
                }
                else
                {
                    throw new NullReferenceException(nameof(Recloser));
                }
            }
        }

        /// <summary>
        /// Built in the public constructor with one entry per displayed log type. It is still null
        /// while the private constructor runs, which is why the focused-row handler and Dispose
        /// check it for null.
        /// </summary>
        readonly Dictionary<eWellknownObjects, uiInfo> LogInfos;

        /// <summary>
        /// Blocks RefreshData while the constructor sets selector values. Each of those changes
        /// raises an event that calls RefreshData, and the flag keeps them from starting loads
        /// before settings are applied.
        /// </summary>
        bool suspendRefreshData = false;

        /// <summary>
        /// Each font is created lazily on first use and then reused by every later call.
        /// </summary>
        Font Font_CMFilter_Empty;
        Font Font_CMFilter_NotEmpty;
        Font Font_RowIndicator;
        Font Font_Emergency;

        /// <summary>
        /// Fault-profile columns hidden by the hide-passive option, kept by field name so that
        /// unchecking the option can show them again.
        /// </summary>
        readonly List<string> _hiddenProtStateCols = new List<string>();
        /// <summary>
        /// Fault id of the event last handled by gvEvents_FocusedRowChanged. The prot-state column
        /// scan reruns only when this id changes.
        /// </summary>
        uint? _lastSelectedFaultId = null;
        /// <summary>
        /// Arguments of the running job. They are kept because the completed event's Result throws
        /// when the worker failed, and the visual state still has to be undone.
        /// </summary>
        LoadArgs _runningArgs = null;

        /// <summary>
        /// Creates and localizes the controls, then wires the editor events the designer does not
        /// set. The public constructor chains to this before it builds LogInfos and fills the
        /// selectors.
        /// </summary>
        private frmEventLogEx()
        {
            InitializeComponent();
            LocalizeControls(Lang);

            beiProgress.Visibility = BarItemVisibility.Never;

            bciPinWindow.Visibility = BarItemVisibility.Never;
            bciPinWindow_CheckedChanged(null, null);

            // Runs before any range is selected. DateRange is null here, so the reset button and
            // the interval field stay hidden until LoadSettings sets a range.
            ActualizeDateRangeButtons();
            CreateInitialProgressBar();

            //Interval per DRs
            repoICBDateRange.ButtonClick += repoICB_DateRange_ButtonClick;
            // Intercepts a switch to Interval so the date dialog runs before the new value is
            // accepted.
            repoICBDateRange.EditValueChanging += repoICBDateRange_EditValueChanging;

            repoInterval.ButtonClick += repoInterval_ButtonClick;

            // Setting Checked raises CheckedChanged, which reaches gvEvents_FocusedRowChanged
            // while LogInfos is still null; that handler returns early, so only the item's
            // visibility is updated.
            bciHidePassiveColsFP.Checked = true;

            // An alpha of 50 gives a translucent blue, so the focused fault row stays readable
            // over the even and odd row colours.
            gvFltProf.Appearance.FocusedRow.BackColor = Color.FromArgb(50, Color.Blue);
        }

        public frmEventLogEx(BaseNode invocationNode,
                             Metabase meta,
                             bool devMode,
                             eBuildTypes buildType) : this()
        {
            InvocationNode = invocationNode;
            Meta = meta;
            DevMode = devMode;
            BuildType = buildType;

            // The event log and fault profile start as requested, so the first RefreshData loads
            // both. Every other log waits until its tab is first selected.
            LogInfos = new Dictionary<eWellknownObjects, uiInfo>()
            {
                { eWellknownObjects.EventLog, new uiInfo(dockPanel1, gvEvents, null, true) },
                { eWellknownObjects.FaultProfile, new uiInfo(tpFltProf, gvFltProf, bandSysFltProf, true) },
                { eWellknownObjects.LoadProfile, new uiInfo(tpLdProf, gvLdProf, bandSysLdProf, false) },
                { eWellknownObjects.MalfunctionLog, new uiInfo(tpMalfLog, gvMalfLog, null, false) },
                { eWellknownObjects.ChangeLog, new uiInfo(tpChangeLog, gvChangeLog, null, false) },
                { eWellknownObjects.CommsLog, new uiInfo(tpCommsLog, gvCommsLog, null, false) },
            };

            bbiRefresh.Visibility = devMode ? BarItemVisibility.Always : BarItemVisibility.Never;

            // A feeder or folder collects every recloser in its subtree. Exactly one recloser
            // makes the window single mode for that recloser; otherwise Recloser stays null.
            if (Feeder != null || Folder != null)
            {
                AllReclosers = InvocationNode.GetChilds(true).Where(o => o is RecloserNode).Select(o => o as RecloserNode).ToArray();

                if (AllReclosers.Length == 1)
                {
                    Recloser = AllReclosers[0];
                }
            }
            else if (InvocationNode is RecloserNode)
            {
                AllReclosers = new[] { InvocationNode as RecloserNode };
                Recloser = AllReclosers[0];
            }
            else
            {
                // No other node type can be shown, so construction stops here before any selector
                // is set up.
                throw new Exception($"Unsupported {nameof(InvocationNode)} type {InvocationNode}");
            }

            // The selector setup below changes bar editor values whose handlers call RefreshData.
            // While this flag is set, those calls return immediately.
            suspendRefreshData = true;

            // Multi mode hides the controls that need a single recloser (erase, autoscroll, type
            // and firmware) and shows the recloser filter. Single mode fills the type and firmware
            // lists from that recloser.
            switch (IsMultiCMmode)
            {
                case true:
                    bbiEraseAll.Enabled = false;
                    bbiEraseAll.Visibility = BarItemVisibility.Never;

                    bciScrollToLastLine.Enabled = false;
                    bciScrollToLastLine.Visibility = BarItemVisibility.Never;

                    beiRecloserType.Enabled = false;
                    beiRecloserType.Visibility = BarItemVisibility.Never;

                    beiFwVer.Enabled = false;
                    beiFwVer.Visibility = BarItemVisibility.Never;

                    beiReclosers.Visibility = BarItemVisibility.Always;
                    break;

                default:
                    beiReclosers.Visibility = BarItemVisibility.Never;
                    InitRecloserTypeSelector(Recloser);
                    InitFwVerSelector(Recloser);
                    break;
            }

            InitDateRangeSelector();

            // Must follow InitDateRangeSelector, because it selects a stored range that has to be
            // in the list. It also restores the interval bounds and the recloser filter before the
            // first load.
            LoadSettings();

            // Loads are allowed again, but the first one waits for the form's Load event.
            suspendRefreshData = false;

            SetHeaderText();
        }

        public string InvocationNode_vId => InvocationNode?.vId;
        FeederNode Feeder => InvocationNode as FeederNode;
        FolderNode Folder => InvocationNode as FolderNode;
        /// <summary>
        /// Needs more than one recloser. A feeder or folder holding a single recloser runs in
        /// single mode.
        /// </summary>
        bool IsMultiCMmode => (AllReclosers != null) && (AllReclosers.Length > 1);

        /// <summary>
        /// initializes recloser type selector runtime items 
        /// according to available recloser types and activates selector if needed
        /// </summary>
        private void InitRecloserTypeSelector(RecloserNode recloser)
        {
            // Each item holds a localized type name and its numeric value, so the editor value is
            // the number that RecloserType converts.
            var recType = Meta.GetSysEnum(recloser.Series, eSysEnums.RCType);
            repoICBRecloserType.Items.BeginUpdate();
            foreach (EnumVal v in recType.Values)
            {
                var item = new ImageComboBoxItem(v.Name.GetByLang(Lang), v.Value);
                repoICBRecloserType.Items.Add(item);
            }
            repoICBRecloserType.Items.EndUpdate();

            // Setting the value raises EditValueChanged and so RefreshData, which returns at once
            // while the constructor keeps loads suspended.
            beiRecloserType.EditValue = recloser.RCType;

            // Only developer mode shows the selector and lets it change. Other users load with the
            // recloser's own type.
            beiRecloserType.Enabled = DevMode;
            beiRecloserType.Visibility = DevMode ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Builds the firmware list from the known versions of the recloser's series plus the
        /// recloser's own version. Nulls are removed and duplicates of the recloser's version are
        /// not added. The list is sorted newest first, with a leading null as the empty choice.
        /// Example: series versions 1.2 and 1.0 with the recloser on 1.1 give null, 1.2, 1.1, 1.0.
        /// </summary>
        private static Version[] GetFwVersions(Metabase meta, RecloserNode recloser)
        {
            // add firmwares of selected series
            var fwvers = meta.FWVersions
                             .Where(o => o.DevSeriesId == recloser.Series)
                             .Select(o => o.Version)
                             .ToList();
            // add recloser version - it may not exist in firmware list
            foreach (Version v in new[] { RecloserHelper.GetFwVer(recloser) })
            {
                // The recloser's version is added only if the series list lacks it, so it appears
                // once.
                if (!fwvers.Contains(v))
                {
                    fwvers.Add(v);
                }
            }
            // Drops the first null, such as a recloser with no known version, before sorting. A
            // fresh null is then put at the front as the empty choice.
            if (fwvers.Contains(null)) fwvers.Remove(null);

            // Version compares component by component, so 1.10 sorts above 1.9. Sorting runs only
            // after the null is gone.
            fwvers = fwvers.OrderByDescending(o => o).ToList();
            fwvers.Insert(0, null);

            return fwvers.ToArray();
        }

        /// <summary>
        /// initializes firmware version selector runtime items 
        /// according to available firmware versions and activates selector if needed
        /// </summary>
        private void InitFwVerSelector(RecloserNode recloser)
        {
            // Each item's value is the Version object itself, so FwVer reads it back by cast. The
            // empty first item gets no description.
            var versions = GetFwVersions(Meta, recloser);
            repoICBFwVer.Items.BeginUpdate();
            foreach (Version v in versions)
            {
                var item = new ImageComboBoxItem(v);
                if (v != null) item.Description = RecloserHelper.FwVerToString(recloser.Series, v, DevMode);
                repoICBFwVer.Items.Add(item);
            }
            repoICBFwVer.Items.EndUpdate();

            // Preselects the recloser's own version. The reload that the change handler would
            // start is suppressed during construction.
            beiFwVer.EditValue = RecloserHelper.GetFwVer(recloser);
            beiFwVer.Enabled = DevMode;
            beiFwVer.Visibility = DevMode ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// initializes date range selector runtime items 
        /// </summary>
        private void InitDateRangeSelector()
        {
            // Rebuilds the range list with localized names. The item values are the eDateRange
            // values themselves, which is what the DateRange property tests for.
            var repo = repoICBDateRange;
            repo.Items.BeginUpdate();
            repo.Items.Clear();

            // Display order of the choices. Picking Interval opens the custom date dialog.
            var drVals = new[]
            {
                eDateRange.Week,
                eDateRange.LastMonth,
                eDateRange.Last3months,
                eDateRange.Last6months,
                eDateRange.LastYear,
                eDateRange.Interval,
                eDateRange.All
            };
            foreach (eDateRange d in drVals)
            {
                var name = Meta.GetSysEnumValName(null, eSysEnums.DateRange, (int)d, Lang, true);
                var item = new ImageComboBoxItem(name, d);
                repo.Items.Add(item);
            }
            repo.Items.EndUpdate();
        }

        /// <summary>
        /// The title is the node name followed by a localized suffix. With no node, it starts with
        /// the separator alone.
        /// </summary>
        private void SetHeaderText()
        {
            string text = null;
            if (InvocationNode != null)
            {
                text = InvocationNode.Name;
            }
            text = $"{text} - {T.S502.Get(Lang)}";

            Text = text;
        }

        private string GetExportFilename()
        {
            string result = "";
            if (InvocationNode != null)
            {
                result += InvocationNode.Name;
                if (Recloser != null && Recloser.DeviceId != null)
                {
                    result += $".{Recloser.DeviceId}";
                }
            }
            result += ".logs";
            result = Helper.ReplaceInvalidPathChars(result, '_');

            return result;
        }

        /// <summary>
        /// correct datarange control buttons state
        /// </summary>
        private void ActualizeDateRangeButtons()
        {
            // reset range button is available only when range differs from eDateRange.Last3months
            repoICBDateRange.Buttons[1].Visible = DateRange.HasValue && DateRange != eDateRange.Last3months;

            // The interval field shows set ends in square brackets and open ends as infinity; with
            // both dates unset it reads (∞ ; ∞). Every other range clears and hides the field.
            if (DateRange == eDateRange.Interval)
            {
                beiInterval.EditValue =
                    $"{(StartDate == null ? "(∞" : "[" + ((DateTime)StartDate).ToShortDateString())} ; {(EndDate == null ? "∞)" : ((DateTime)EndDate).ToShortDateString() + "]")}";

                beiInterval.Visibility = BarItemVisibility.Always;
            }
            else
            {
                beiInterval.EditValue = null;
                beiInterval.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Updates the recloser filter editor only in multi mode, where it is visible. No
        /// selection, or all reclosers selected, shows a grey italic "all" prompt without a clear
        /// button. A subset shows bold count text and the clear button. Example: 2 of 5 selected
        /// passes 2, 5 and 3 hidden to the localized format.
        /// </summary>
        private void ActualizeRecloserFilter()
        {
            if (beiReclosers.Visibility == BarItemVisibility.Always)
            {
                // A null selection counts as zero, which is treated the same as selecting every
                // recloser.
                int count = SelectedReclosers == null ? 0 : SelectedReclosers.Length;
                int reclosersCount = AllReclosers.Length;

                var repo = repoReclosers;
                if (count == reclosersCount || count == 0)
                {
                    repo.Buttons[1].Visible = false;
                    repo.NullText = $"{T.CMFilter_All.Get(Lang)} ...";
                    // A null value lets NullText show the prompt.
                    beiReclosers.EditValue = null;
                    repo.Appearance.ForeColor = Color.Gray;
                    repo.Appearance.BackColor = Color.WhiteSmoke;
                    if (Font_CMFilter_Empty == null)
                    {
                        Font_CMFilter_Empty = new Font(AppearanceObject.DefaultFont, FontStyle.Italic);
                    }
                    repo.Appearance.Font = Font_CMFilter_Empty;
                }
                else
                {
                    repo.Buttons[1].Visible = true;
                    beiReclosers.EditValue = string.Format(T.CMFilter_Hidden.Get(Lang), count, reclosersCount, reclosersCount - count);
                    repo.Appearance.ForeColor = MyColors.ForeColor_Normal;
                    repo.Appearance.BackColor = MyColors.Info;
                    if (Font_CMFilter_NotEmpty == null)
                    {
                        Font_CMFilter_NotEmpty = new Font(AppearanceObject.DefaultFont, FontStyle.Bold);
                    }
                    repo.Appearance.Font = Font_CMFilter_NotEmpty;
                }
            }
        }

        /// <summary>
        /// Skips a missing column, so callers can name fields a log type does not have. A null
        /// visibility leaves the column's current visibility unchanged.
        /// </summary>
        private static void ConfigureCol(GridColumn col, int width, bool fixedWidth, bool? visible = null)
        {
            if (col != null)
            {
                col.Width = width;
                col.OptionsColumn.FixedWidth = fixedWidth;
                if (visible != null)
                {
                    col.Visible = visible.Value;
                }
            }
        }

        /// <summary>
        /// Sets width, format, sorting and visibility of the shared system columns. It runs last in
        /// PopulateColumnsAndBands, so for these fields it overrides the visibility
        /// ConfigureColumns set. The local colDateTime is reused below for the FdrId and CMId
        /// columns.
        /// </summary>
        private static void ConfigureSysColumns(GridView gview, BaseNode invocationNode, eWellknownObjects logType, bool devMode)
        {
            GridColumn colDateTime = gview.Columns["DateTime"];
            if (colDateTime != null)
            {
                colDateTime.OptionsColumn.FixedWidth = true;
                colDateTime.DisplayFormat.FormatType = FormatType.DateTime;
                string colFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                // Only EventLogEx, MalfunctionLogEx and LoadProfile show whole seconds. Every
                // other type, including EventLog and FaultProfile, shows milliseconds and gets a
                // wider minimum width.
                switch (logType)
                {
                    case eWellknownObjects.EventLogEx:
                    case eWellknownObjects.MalfunctionLogEx:
                    case eWellknownObjects.LoadProfile:
                        colFormat += " HH:mm:ss";
                        colDateTime.MinWidth = 110;
                        break;

                    default:
                        colFormat += " HH:mm:ss.fff";
                        colDateTime.MinWidth = 140;
                        break;
                }
                colDateTime.DisplayFormat.FormatString = colFormat;

                if (invocationNode as RecloserNode == null)
                {
                    //if invoked from folder or feeder - sort log by date
                    colDateTime.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                }
            }

            // Feeder id matters only across several feeders. Under a folder the column is shown,
            // with names of the folder's feeders; under a single feeder it is hidden.
            if (invocationNode is FolderNode || invocationNode is FeederNode)
            {
                colDateTime = gview.Columns["FdrId"];
                if (colDateTime != null)
                {
                    if (invocationNode is FolderNode)
                    {
                        ConfigureCol(colDateTime, 60, false, true);
                        var feeders = invocationNode.GetChilds(true).Where(o => o is FeederNode).ToArray();
                        colDateTime.ColumnEdit = CreateRepositoryEditor(gview, feeders);
                    }
                    else
                    {
                        ConfigureCol(colDateTime, 60, false, false);
                    }
                }
            }

            // Recloser ids are displayed as the names of the invocation node's recloser
            // descendants, through a new editor built on every call.
            colDateTime = gview.Columns["CMId"];
            if (colDateTime != null)
            {
                var recloserNodes = invocationNode.GetChilds(true).Where(o => o is RecloserNode);

                ConfigureCol(colDateTime, 40, false, true);
                colDateTime.ColumnEdit = CreateRepositoryEditor(gview, recloserNodes);
            }

            // Id is shown only in developer mode; RowId is never shown.
            ConfigureCol(gview.Columns["Id"], 60, true, devMode);
            ConfigureCol(gview.Columns["RowId"], 20, false, false);

            // Gn is always shown for the event log and fault profile, and for other logs only in
            // developer mode.
            ConfigureCol(gview.Columns["Gn"], 50, true, CYDENOR.Common.Helper.In(logType, eWellknownObjects.EventLog, eWellknownObjects.FaultProfile) ? true : devMode);

            ConfigureCol(gview.Columns["Priority"], 35, true, false);
            ConfigureCol(gview.Columns["SessId"], 35, true, false);

            ConfigureCol(gview.Columns["ObjVer"], 35, true);
            ConfigureCol(gview.Columns["HasError"], 40, true, devMode);
            ConfigureCol(gview.Columns["Osc"], 45, true);

            // The third argument is the fixed-width flag, so developer mode changes only how
            // ProtActive resizes. Its visibility stays as it was.
            ConfigureCol(gview.Columns["ProtActive"], 40, devMode);
        }

        /// <summary>
        /// Sizes the row indicator to fit the row count: a 3 px indent, the 11 px image, the
        /// measured width of the count text and another 3 px. Example: count text measuring 20 px
        /// gives 37 px. The 1×1 bitmap only supplies the Graphics used for measuring.
        /// </summary>
        private static void ConfigureGridIndicator(GridView gview, int rowCount)
        {
            Bitmap b = new Bitmap(1, 1);
            using (var graph = Graphics.FromImage(b))
            {
                var textLenSizeF = gview.Appearance.Row.CalcTextSize(graph, rowCount.ToString(), 80);
                gview.IndicatorWidth = 3/*left indent*/ + 11/*Image size*/ + (int)textLenSizeF.Width + 3/*right indent*/;
            }
        }

        /// <summary>
        /// Rebuilds the bands from the table's band metadata. The system band is re-added first,
        /// and each column a band names moves out of it into that band. Columns no band claims stay
        /// in the system band, which only developer mode shows. With no band metadata, band headers
        /// are turned off.
        /// </summary>
        private static void ConfigureBands(BandedGridView gview, GridBand sysBand, DataTable dt, eLangs lang, bool devMode)
        {
            gview.Bands.Clear();
            gview.Bands.Add(sysBand);
            var bands = JournalMethods.GetBands(dt);
            if (bands != null)
            {
                foreach (CMGridBand b in bands)
                {
                    var gridBand = gview.Bands.Add();
                    if (b.Caption != null)
                    {
                        gridBand.Caption = b.Caption.GetByLang(lang);
                        if (!Helper.IsEmpty(b.Designation))
                        {
                            gridBand.Caption += $" ({b.Designation})";
                        }
                    }
                    else
                    {
                        gridBand.OptionsBand.ShowCaption = false;
                    }
                    if (b.Description != null)
                    {
                        gridBand.ToolTip = b.Description.GetByLang(lang);
                    }

                    foreach (var gridCol in b.Columns)
                    {
                        var column = gview.Columns[gridCol.FieldName];
                        // Runs before the null check. A field missing from the view is then
                        // skipped when adding.
                        sysBand.Columns.Remove(column);
                        if (column != null)
                        {
                            gridBand.Columns.Add(column);
                        }
                    }

                    // The band with alias Default is pinned left, so it stays in view while
                    // scrolling horizontally.
                    if (b.Alias == "Default")
                    {
                        gridBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    }
                }

                sysBand.Visible = devMode;
                gview.OptionsView.ShowBands = true;
            }
            else
            {
                gview.OptionsView.ShowBands = false;
            }
        }

        /// <summary>
        /// Keeps one combo editor per enum type, found by the enum alias among the grid's
        /// repository items. Columns sharing an enum share one editor, and a reload reuses it
        /// instead of adding another.
        /// </summary>
        private static RepositoryItem CreateRepositoryEditor(GridView gview, StructMember m, eLangs lang)
        {
            RepositoryItem result;

            var repo = gview.GridControl.RepositoryItems[m.EnumType.Alias];
            if (repo == null)
            {
                var repo2 = new RepositoryItemImageComboBox();
                repo2.Name = m.EnumType.Alias;
                repo2.Items.BeginUpdate();
                foreach (EnumVal ev in m.EnumType.Values)
                {
                    var item = new ImageComboBoxItem();
                    item.Value = ev.Value;
                    item.Description = ev.Name.GetByLang(lang);
                    repo2.Items.Add(item);
                }
                repo2.Items.EndUpdate();
                gview.GridControl.RepositoryItems.Add(repo2);
                result = repo2;
            }
            else
            {
                result = repo;
            }
            return result;
        }

        /// <summary>
        /// Unlike the enum editors, the single Faults editor is kept but its items are rebuilt on
        /// every call, so fault names follow each load. Each item maps a fault id to its name.
        /// </summary>
        private static RepositoryItem CreateFaultsRepositoryEditor(GridView gview, Dictionary<uint, string> faultNames, eLangs lang)
        {
            RepositoryItem result = gview.GridControl.RepositoryItems["Faults"];
            if (result == null)
            {
                result = new RepositoryItemImageComboBox();
                result.Name = "Faults";
                gview.GridControl.RepositoryItems.Add(result);
            }
            RepositoryItemImageComboBox repo = result as RepositoryItemImageComboBox;
            repo.Items.BeginUpdate();
            repo.Items.Clear();
            foreach (var fault in faultNames)
            {
                var item = new ImageComboBoxItem(fault.Value, fault.Key);
                repo.Items.Add(item);
            }
            repo.Items.EndUpdate();
            return repo;
        }

        /// <summary>
        /// Builds a new editor on every call, mapping node id to node name. It is not added to the
        /// grid's repository list.
        /// </summary>
        private static RepositoryItem CreateRepositoryEditor(GridView gview, IEnumerable<BaseNode> nodes)
        {
            var repo = new RepositoryItemImageComboBox();
            repo.Items.BeginUpdate();
            foreach (BaseNode n in nodes)
            {
                var item = new ImageComboBoxItem();
                item.Value = n.Id;
                item.Description = n.Name;
                repo.Items.Add(item);
            }
            repo.Items.EndUpdate();
            return repo;
        }

        /// <summary>
        /// Adds one grey-text rule per non-active prot state of the column. The rule applies to the
        /// cell only, so passive and blocked values look dimmer than active ones.
        /// </summary>
        private static void CreateColumnStyleConditions_FP(GridView gview, GridColumn col, StructMember m)
        {
            // In design states "Passive", "Blocked"
            var passiveStates = Metabase.GetNonActiveProtStates(col.FieldName, m.EnumType);

            foreach (var passiveStateId in passiveStates)
            {
                StyleFormatCondition c = new StyleFormatCondition();
                c.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
                c.Column = col;
                c.ApplyToRow = false;
                c.Value1 = passiveStateId;
                c.Appearance.ForeColor = Color.DarkGray;
                c.Appearance.Options.UseForeColor = true;
                gview.FormatConditions.Add(c);
            }
        }

        /// <summary>
        /// Sets each column's tooltip from its struct metadata: the description or name, plus units
        /// in brackets. Hidden members show only in developer mode. Fault-profile enum columns get
        /// value-name editors and grey styling. The event log hides Info, names fault ids in Gn and
        /// leaves only Osc editable so its button can be pressed; screenshots leave only Chart
        /// editable.
        /// </summary>
        private static void ConfigureColumns(GridView gview, DataTable dt, Dictionary<uint, string> faultNames, eWellknownObjects logType, eLangs lang, bool devMode)
        {
            foreach (GridColumn col in gview.Columns)
            {
                // Columns without metadata skip the tooltip and enum steps but still get the
                // per-log edit rules below.
                StructMember m = JournalMethods.GetStructMember(dt.Columns[col.FieldName]);
                if (m != null)
                {
                    if (m.Description != null)
                    {
                        col.ToolTip = m.Description.GetByLang(lang);
                    }
                    else
                    {
                        col.ToolTip = m.Name.GetByLang(lang);
                    }
                    if (m.Units != null)
                    {
                        col.ToolTip += $" ({m.Units.Name.GetByLang(lang)})";
                    }
                    if (m.Hidden)
                    {
                        col.Visible = devMode;
                    }

                    if (logType == eWellknownObjects.FaultProfile && m.EnumType != null)
                    {
                        col.ColumnEdit = CreateRepositoryEditor(gview, m, lang);
                        CreateColumnStyleConditions_FP(gview, col, m);
                    }
                }

                if (logType == eWellknownObjects.EventLog)
                {
                    if (col.FieldName == "Info") //prefer FaultProf generated messages
                    {
                        col.Visible = false;
                    }
                    else if (col.FieldName == "Gn" && faultNames != null)
                    {
                        col.ColumnEdit = CreateFaultsRepositoryEditor(gview, faultNames, lang);
                    }

                    if (col.FieldName == "Osc")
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
                else if (logType == eWellknownObjects.Screenshots)
                {
                    if (col.FieldName == "Chart")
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
        }

        /// <summary>
        /// Regenerates the view's columns from the table, then applies bands, indicator width,
        /// column settings and system-column settings in that order between BeginInit and EndInit.
        /// Bands go first because ConfigureBands moves the freshly populated columns, and system
        /// columns go last so their settings win.
        /// </summary>
        private static void PopulateColumnsAndBands(BaseNode invocationNode,
                                                    GridView gview,
                                                    DataTable dt,
                                                    Dictionary<uint, string> faultNames,
                                                    GridBand sysBand,
                                                    eWellknownObjects logType,
                                                    eLangs lang,
                                                    bool devMode)
        {
            gview.BeginInit();
            gview.PopulateColumns(dt);

            if (gview is BandedGridView)
            {
                ConfigureBands((BandedGridView)gview, sysBand, dt, lang, devMode);
            }
            ConfigureGridIndicator(gview, dt.Rows.Count);
            ConfigureColumns(gview, dt, faultNames, logType, lang, devMode);
            ConfigureSysColumns(gview, invocationNode, logType, devMode);

            gview.EndInit();
        }


        /// <summary>
        /// Locks or unlocks the toolbar while a job runs. Items that may be hidden are changed only
        /// while visible, so hidden ones keep the state the constructor gave them; the items after
        /// them are toggled whatever their visibility. The cursor shows the wait state.
        /// </summary>
        private void ToggleLoading(bool loading)
        {
            if (beiReclosers.Visibility == BarItemVisibility.Always)
            {
                beiReclosers.Enabled = !loading;
            }
            if (beiRecloserType.Visibility == BarItemVisibility.Always)
            {
                beiRecloserType.Enabled = !loading;
            }
            if (beiFwVer.Visibility == BarItemVisibility.Always)
            {
                beiFwVer.Enabled = !loading;
            }

            if (bciPinWindow.Visibility == BarItemVisibility.Always)
            {
                bciPinWindow.Enabled = !loading;
            }

            if (bciDisableFilterByEvent.Visibility == BarItemVisibility.Always)
            {
                bciDisableFilterByEvent.Enabled = !loading;
            }

            if (bciHidePassiveColsFP.Visibility == BarItemVisibility.Always)
            {
                bciHidePassiveColsFP.Enabled = !loading;
            }

            beiDateRange.Enabled = !loading;
            bbiRefresh.Enabled = !loading;
            bbiExport.Enabled = !loading;
            bbiEraseAll.Enabled = !loading;
            bciScrollToLastLine.Enabled = !loading;
            bbiGraph.Enabled = !loading;

            Cursor = loading ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Prepares the grids and progress display for a job and starts the worker. It returns
        /// without doing anything for an empty job or while another job runs, so a request made
        /// during a load is dropped, not queued.
        /// </summary>
        private void StartVisualLoading(LoadArgs args)
        {
            if (args.IsEmpty)
            {
                //no load arguments given
                return;
            }

            if (worker.IsBusy)
            {
                //previous load still in progress
                return;
            }

            // The timer stays stopped for the whole job; a completed single-recloser load restarts
            // it.
            if (args.SingleCM != null)
            {
                //deny autoupdate
                timer1.Stop();

                foreach (var log in args.SingleCM.LogTypes)
                {
                    var ui = LogInfos[log];
                    // A delta read keeps the bound table and suspends grid and table updates, so
                    // appended rows show up in one step. A full read hides and unbinds the grid,
                    // and the completed handler binds a new table.
                    if (args.IsDeltaRead)
                    {
                        ui.GView.GridControl.BeginUpdate();
                        ui.GView.BeginDataUpdate();
                        ui.Table.BeginLoadData();
                    }
                    else
                    {
                        // I'm still not sure that it makes sense, but this try to decrease CPU load & make table data invisible
                        ui.GView.GridControl.Visible = false;
                        ui.GView.GridControl.DataSource = null;
                    }
                }

                // A delta read shows a status-bar message and a marquee over the visible grids. A
                // full read hides all tabs behind the progress display.
                if (args.IsDeltaRead)
                {
                    beiProgress.EditValue = 0;
                    bsiProgressMessage.Caption = $"{T.Loading.Get(Lang)}...";
                    bsiProgressMessage.Visibility = BarItemVisibility.Always;
                    beiMarquee.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    tabLogs.Visible = false;
                    progress.EditValue = 0;
                    progress.Visible = true;
                }
            }
            else if (args.MultiCM != null)
            {
                //deny autoupdate
                timer1.Stop();

                foreach (var log in args.MultiCM.LogTypes)
                {
                    var ui = LogInfos[log];
                    // I'm still not sure that it makes sense, but this try to decrease CPU load & make table data invisible
                    ui.GView.GridControl.Visible = false;
                    ui.GView.GridControl.DataSource = null;
                }

                tabLogs.Visible = false;
                progress.EditValue = 0;
                progress.Visible = true;
            }

            // Export disables every grid, so the views it reads cannot be changed while it runs.
            if (args.Export != null)
            {
                beiProgress.EditValue = 0;
                bsiProgressMessage.Caption = $"{T.Exporting.Get(Lang)}...";
                bsiProgressMessage.Visibility = BarItemVisibility.Always;
                beiMarquee.Visibility = BarItemVisibility.Always;

                foreach (var ui in LogInfos)
                {
                    ui.Value.GView.GridControl.Enabled = false;
                }
            }

            ToggleLoading(true);
            // Stored before the worker starts, so the completed handler can still undo the visual
            // state if the job throws.
            _runningArgs = args;
            worker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Undoes what StartVisualLoading did for the same arguments. Each BeginUpdate and
        /// BeginLoadData of a delta read is paired here, so both methods must walk the same log
        /// list.
        /// </summary>
        private void EndVisualLoading(LoadArgs args)
        {
            if (args.SingleCM != null)
            {
                if (args.IsDeltaRead)
                {
                    bsiProgressMessage.Visibility = BarItemVisibility.Never;
                    beiMarquee.Visibility = BarItemVisibility.Never;
                }
                else
                {
                    progress.Visible = false;
                    tabLogs.Visible = true;
                }

                foreach (var log in args.SingleCM.LogTypes)
                {
                    var ui = LogInfos[log];
                    if (args.IsDeltaRead)
                    {
                        // EndLoadData runs before the grid updates end, so the view refreshes
                        // against the finished table.
                        ui.Table.EndLoadData();
                        ui.GView.GridControl.Enabled = true;
                        ui.GView.EndDataUpdate();
                        ui.GView.GridControl.EndUpdate();
                    }
                    else
                    {
                        ui.GView.GridControl.Visible = true;
                    }
                }
            }
            else if (args.MultiCM != null)
            {
                progress.Visible = false;
                tabLogs.Visible = true;

                foreach (var log in args.MultiCM.LogTypes)
                {
                    var ui = LogInfos[log];
                    ui.GView.GridControl.Visible = true;
                }
            }

            if (args.Export != null)
            {
                bsiProgressMessage.Visibility = BarItemVisibility.Never;
                beiMarquee.Visibility = BarItemVisibility.Never;

                foreach (var ui in LogInfos)
                {
                    ui.Value.GView.GridControl.Enabled = true;
                }
            }

            ToggleLoading(false);
        }

        /// <summary>
        /// Runs on the worker thread and only calls the loader or exporter, which report progress
        /// through the worker. The arguments come back as the result, and all grid work is left to
        /// the completed handler on the UI thread.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            var args = e.Argument as LoadArgs;
            e.Result = args;

            if (args.SingleCM != null)
            {
                args.SingleCM.Load(worker);
            }
            if (args.MultiCM != null)
            {
                args.MultiCM.Load(worker);
            }
            if (args.Export != null)
            {
                args.Export.Process(worker);
            }
        }

        /// <summary>
        /// The loader's percentage drives the full-load progress display.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progress.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Finishes a job on the UI thread. A cancelled job only unlocks the toolbar. A failed job
        /// undoes the visual state from _runningArgs, because Result throws when Error is set, and
        /// then shows the error. Otherwise each returned table gets columns and bands and is bound.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                ToggleLoading(false);
                return;
            }

            LoadArgs args = e.Error != null ? _runningArgs : (LoadArgs)e.Result;

            EndVisualLoading(args);

            if (e.Error != null)
            {
                frmError.ShowError(T.S123.Get(Lang), e.Error);
                return;
            }

            if (args.SingleCM != null)
            {
                // Keeps a date-range change raised during binding from starting another load.
                suspendDateRangeEvent = true;

                foreach (var log in args.SingleCM.LogTypes)
                {
                    uiInfo ui = LogInfos[log];
                    var dt = args.SingleCM.GetTable(log);

                    // A null table means different things. For a delta read the data did not
                    // change and the existing binding stays; for a full read the grid is left
                    // unbound.
                    if (dt != null)
                    {
                        PopulateColumnsAndBands(InvocationNode, ui.GView, dt, args.SingleCM.FaultNames, ui.SysBand, log, Lang, DevMode);
                        ui.GView.GridControl.DataSource = dt;
                        // Captures the loader's filter before any event-driven filter replaces it.
                        ui.RowFilter = dt.DefaultView.RowFilter;
                        ui.GView.BestFitColumns();
                    }
                    else
                    {
                        if (args.SingleCM.IsDeltaRead)
                        {
                            //data unchanged
                            ui.RowFilter = ui.Table?.DefaultView.RowFilter;
                        }
                        else
                        {
                            ui.GView.GridControl.DataSource = null;
                        }
                    }

                    // Stored even when no table came back, so the next delta read continues from
                    // the loader's position.
                    ui.DeltaReadLastOffset = args.SingleCM.GetReadOffset(log);
                }

                timer1.Start();
                suspendDateRangeEvent = false;

                // Reapplies the event-driven filters to the new tables, using the currently
                // focused event.
                ActualizeByEventFilter();
            }
            else if (args.MultiCM != null)
            {
                foreach (var log in args.MultiCM.LogTypes)
                {
                    uiInfo ui = LogInfos[log];
                    var dt = args.MultiCM.GetTable(log);
                    if (dt != null)
                    {
                        PopulateColumnsAndBands(InvocationNode, ui.GView, dt, args.MultiCM.FaultNames, ui.SysBand, log, Lang, DevMode);
                        ui.GView.GridControl.DataSource = dt;
                        ui.GView.BestFitColumns();
                        ui.RowFilter = dt.DefaultView.RowFilter;
                    }
                    else
                    {
                        ui.GView.GridControl.DataSource = null;
                    }
                }

                ActualizeByEventFilter();
            }

            // The success dialog appears only when the export actually produced its file.
            if (args.Export != null && File.Exists(args.Export.ResultPath))
            {
                new dlgExportSuccess(args.Export.ResultPath, Lang).ShowDialog();
            }
        }

        /// <summary>
        /// Builds a load for the given log types from the current settings. Multi mode loads the
        /// selected reclosers, or all of them when none are selected; single mode passes the chosen
        /// type and firmware. Both pass the selected range and interval bounds.
        /// </summary>
        private LoadArgs CreateLoadArgs(eWellknownObjects[] logTypes)
        {
            LoadArgs result = new LoadArgs();

            if (IsMultiCMmode)
            {
                result.MultiCM = JournalLoaderEx.CreateMultiCMLoader(logTypes,
                                                                     SelectedReclosers.IsEmpty() ? AllReclosers : SelectedReclosers,
                                                                     Meta,
                                                                     Lang,
                                                                     DevMode,
                                                                     BuildType,
                                                                     DateRange,
                                                                     StartDate,
                                                                     EndDate);
            }
            else
            {
                result.SingleCM = JournalLoaderEx.CreateSingleCMLoader(Recloser,
                                                                       RecloserType,
                                                                       FwVer,
                                                                       logTypes,
                                                                       Meta,
                                                                       Lang,
                                                                       DevMode,
                                                                       BuildType,
                                                                       DateRange,
                                                                       StartDate,
                                                                       EndDate,
                                                                       null);
            }

            return result;
        }

        /// <summary>
        /// Reloads every requested log in one job; logs never opened wait for their tab. It does
        /// nothing while the constructor suspends it, and StartVisualLoading drops the request if a
        /// job is already running.
        /// </summary>
        void RefreshData()
        {
            if (suspendRefreshData) return;

            var logs = new List<eWellknownObjects>();
            foreach (var ui in LogInfos)
            {
                if (ui.Value.Visible)
                {
                    logs.Add(ui.Key);
                }
            }

            {
                LoadArgs args = CreateLoadArgs(logs.ToArray());
                StartVisualLoading(args);
            }
        }

        /// <summary>
        /// Updates the toolbar for the selected tab and loads that tab's log the first time it is
        /// shown. The fault graph tab has no LogInfos entry, so selecting it changes nothing here.
        /// </summary>
        private void ActualizeSelectedTabPage(XtraTabPage page)
        {
            if (page == null) return;

            foreach (var log in LogInfos)
            {
                eWellknownObjects ev = log.Key;
                uiInfo ui = log.Value;

                if (ui.Page == page)
                {
                    // Graph is available for FaultProfiles & LoadProfiles
                    bbiGraph.Visibility = CYDENOR.Common.Helper.In(ev, eWellknownObjects.FaultProfile, eWellknownObjects.LoadProfile) ?
                                              BarItemVisibility.Always :
                                              BarItemVisibility.Never;

                    // Hide-passive is offered only for a loaded fault profile while event
                    // filtering is on.
                    if (ui.Table != null)
                    {
                        bciHidePassiveColsFP.Visibility = !bciDisableFilterByEvent.Checked && ev == eWellknownObjects.FaultProfile ?
                                                              BarItemVisibility.Always :
                                                              BarItemVisibility.Never;
                    }
                    else
                    {
                        bciHidePassiveColsFP.Visibility = BarItemVisibility.Never;
                    }

                    // A log already requested is not reloaded on later tab switches. A first visit
                    // loads only that log, leaving the other grids untouched.
                    if (ui.Visible) return;
                    ui.Visible = true;

                    LoadArgs args = CreateLoadArgs(new[] { ev });
                    StartVisualLoading(args);
                }
            }
        }

        private void tabLogs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            ActualizeSelectedTabPage(e.Page);
        }
        #region OPTIONS: CMs filter

        /// <summary>
        /// The ellipsis button opens the selector, seeded with the stored filter. OK stores the
        /// choice in the node's UI settings and reloads. The clear button drops the choice, so
        /// every recloser loads again.
        /// </summary>
        private void repoReclosers_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph || e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                var dlg = new dlgCMsSelector(InvocationNode, GetUI().EventLogEx.RecloserFilter, Lang);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SelectedReclosers = dlg.SelectedReclosers;
                    // save checked cmids to UI settings because some Feeders/Fodlers contains different sets of CMs
                    GetUI().EventLogEx.RecloserFilter = dlg.GetUis();
                    ActualizeRecloserFilter();
                    RefreshData();
                    return;
                }
            }
            else if (CYDENOR.Common.Helper.In(e.Button.Kind, ButtonPredefines.Delete, ButtonPredefines.Clear))
            {
                SelectedReclosers = null;
                ActualizeRecloserFilter();
                RefreshData();
            }
        }

        #endregion

        #region GridView: CustomDrawRowIndicator

        /// <summary>
        /// Draws a 1-based row number in small grey text beside the indicator image. It does this
        /// only for data rows of ungrouped views and skips the auto filter row.
        /// </summary>
        void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView gview = sender as GridView;

            if (e.Info.IsRowIndicator && gview.GroupCount == 0 && e.Info.Kind == DevExpress.Utils.Drawing.IndicatorKind.Row)
            {
                // do not draw if it is the filter row 
                if (gview.IsFilterRow(e.RowHandle)) return;
                //calculate row number
                var RowNumber = (e.RowHandle + 1).ToString();
                if (Font_RowIndicator == null)
                    Font_RowIndicator = new Font(e.Appearance.Font.FontFamily, 6f);
                e.Appearance.Font = e.Cache.GetFont(Font_RowIndicator, FontStyle.Regular);

                e.Painter.DrawObject(e.Info);

                #region RowNumber
                var r = e.Bounds;
                // The text starts 15 px from the indicator's left edge, past the 3 px indent and
                // 11 px image that ConfigureGridIndicator reserved.
                var r2 = new Rectangle(r.X + 15, e.Bounds.Y, e.Bounds.Width - 3, e.Bounds.Height);
                var brush = e.Cache.GetSolidBrush(Color.Gray);
                e.Appearance.DrawString(e.Cache, RowNumber, r2, brush);
                // Marking the event handled keeps the grid from drawing the indicator again over
                // the number.
                e.Handled = true;

                #endregion
            }
        }

        #endregion

        #region GridView: RowCellStyle

        /// <summary>
        /// Bolds the Event cell of emergency-priority rows. Priority has to be a boxed int; any
        /// other value leaves the style unchanged.
        /// </summary>
        private void gvEventLog_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column != null)
            {
                if (e.Column.FieldName == "Event")
                {
                    object priority = (sender as GridView).GetRowCellValue(e.RowHandle, "Priority");
                    if (priority is int)
                    {
                        var prio = (eMsgPriority)priority;
                        if (prio == eMsgPriority.Emergency)
                        {
                            if (Font_Emergency == null)
                                Font_Emergency = new Font(e.Appearance.GetFont(), FontStyle.Bold);
                            e.Appearance.Font = Font_Emergency;
                        }
                    }
                }
            }
        }

        #endregion

        #region GridView: CustomRowCellEdit

        /// <summary>
        /// Osc cells holding true get the button editor that opens the log chart. All others,
        /// including null, get a read-only editor with no buttons.
        /// </summary>
        private void gvEventLog_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Specify this event to customize individual grid cell editors.
            if (e.Column != null && e.Column.FieldName == "Osc")
            {
                GridView gview = sender as GridView;
                var x = gview.GetRowCellValue(e.RowHandle, e.Column);
                if (x is bool && (bool)x == true)
                {
                    e.RepositoryItem = repoShowOsc;
                }
                else
                {
                    e.RepositoryItem = repoNoButtons;
                }
            }
        }

        #endregion

        #region GridView: FocuedRowChanged

        /// <summary>
        /// Clears the time difference; the next mouse move recomputes it from the new focused row.
        /// </summary>
        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            bsiTimeDelta.Caption = null;
        }

        #endregion

        #region GridView:  MouseMove

        /// <summary>
        /// Shows in the status bar the time from the focused row to the row under the mouse, signed
        /// by direction. Hovering the focused row clears it, and rows without a DateTime value
        /// leave the caption as it was.
        /// </summary>
        private void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            var v = sender as GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitObject = v.CalcHitInfo(e.Location);

            if (hitObject.InRowCell && hitObject.Column != null && v.FocusedRowHandle >= 0)
            {
                if (v.FocusedRowHandle == hitObject.RowHandle)
                {
                    bsiTimeDelta.Caption = null;
                    return;
                }

                object focusedDTo = v.GetFocusedRowCellValue("DateTime");
                object hoveredDTo = v.GetRowCellValue(hitObject.RowHandle, "DateTime");

                if (focusedDTo is DateTime && hoveredDTo is DateTime)
                {
                    DateTime focusedDT = (DateTime)focusedDTo;
                    DateTime hoveredDT = (DateTime)hoveredDTo;
                    var delta = hoveredDT.Subtract(focusedDT);
                    string sign = hoveredDT >= focusedDT ? "+" : "-";

                    string result = sign + " ";
                    // Days appear only when there is at least one whole day. Example: 1 day 5 h
                    // shows as "+ 1 days 05:00:00", followed by the hours, minutes and
                    // seconds parts.
                    int deltaDays = Math.Abs(delta.Days);
                    if (deltaDays > 0)
                    {
                        result += $"{deltaDays} {T.days.Get(Lang)} ";
                    }
                    result += $"{Math.Abs(delta.Hours):D2}:{Math.Abs(delta.Minutes):D2}:{Math.Abs(delta.Seconds):D2}";
                    // Milliseconds are appended only for the load profile grid.
                    if (sender == gvLdProf)
                    {
                        result += $".{Math.Abs(delta.Milliseconds):D3}";
                    }
                    bsiTimeDelta.Caption = result;
                }
            }
        }

        #endregion

        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
        }

        #region GridView:  Load log chart
        /// <summary>
        /// In multi mode the recloser is looked up by the focused row's CMId among the invocation
        /// node's descendants, and it is null when none matches. In single mode it is the window's
        /// recloser.
        /// </summary>
        private RecloserNode GetFocusedNodeRecloserId(GridView gview)
        {
            if (IsMultiCMmode)
            {
                uint recloserId = Convert.ToUInt32(gview.GetFocusedRowCellValue("CMId"));
                return InvocationNode.GetChilds(true).FirstOrDefault(o => o.Id == recloserId) as RecloserNode;
            }
            else
            {
                return Recloser;
            }
        }

        private void repoShowOsc_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // LogEvents constructor has accurately filtered messages so it is possibile that row selected 
            // in focus does not correspond to FormLogChart parameters constructed in next code fragment
            // To fix it FormLogChart should use the same filter as LogEvents has
            var v = gvEvents;
            // Nothing opens when no recloser matches the focused event.
            RecloserNode recloserNode = GetFocusedNodeRecloserId(v);
            if (recloserNode != null)
            {
                // The focused event's Id, text and time are passed to the chart window.
                uint Id = Convert.ToUInt32(v.GetFocusedRowCellValue("Id"));
                string eventText = Convert.ToString(v.GetFocusedRowCellValue("Event"));
                DateTime xtime = Convert.ToDateTime(v.GetFocusedRowCellValue("DateTime"));

                frmLogChart OBDETOChart = new frmLogChart(Id,
                                                          xtime,
                                                          eventText,
                                                          recloserNode,
                                                          Meta,
                                                          DevMode,
                                                          BuildType);
                OBDETOChart.Show();
            }
        }
        #endregion

        #region Daterange selector related
        /// <summary>
        /// Reloads on a range change unless results are being bound, then updates the reset button
        /// and the interval field.
        /// </summary>
        private void beiDateRange_EditValueChanged(object sender, EventArgs e)
        {
            if (!suspendDateRangeEvent)
            {
                RefreshData();
            }

            ActualizeDateRangeButtons();
        }

        /// <summary>
        /// Choosing Interval opens the date dialog first. OK stores the bounds and lets the change
        /// through; Cancel keeps the previous range.
        /// </summary>
        private void repoICBDateRange_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if ((e.NewValue is eDateRange) && ((eDateRange)e.NewValue == eDateRange.Interval))
            {
                var dlgDr = new dlgDateRange(Lang, StartDate, EndDate);
                if (dlgDr.ShowDialog() == DialogResult.OK)
                {
                    StartDate = dlgDr.StartDate;
                    EndDate = dlgDr.EndDate;
                    DateRange = eDateRange.Interval;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The clear button resets the range to three months instead of leaving it empty; the
        /// change event then reloads.
        /// </summary>
        private void repoICB_DateRange_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (CYDENOR.Common.Helper.In(e.Button.Kind, ButtonPredefines.Delete, ButtonPredefines.Clear))
            {
                beiDateRange.EditValue = eDateRange.Last3months;
            }
        }

        /// <summary>
        /// Editing the interval from its own field keeps DateRange at Interval, so no change event
        /// fires. The field and the data are refreshed here directly.
        /// </summary>
        private void repoInterval_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (CYDENOR.Common.Helper.In(e.Button.Kind, ButtonPredefines.Glyph, ButtonPredefines.Ellipsis))
            {
                var dlgDr = new dlgDateRange(Lang, StartDate, EndDate);
                if (dlgDr.ShowDialog() == DialogResult.OK)
                {
                    StartDate = dlgDr.StartDate;
                    EndDate = dlgDr.EndDate;
                    ActualizeDateRangeButtons();
                    RefreshData();
                }
            }
        }
        #endregion

        #region BarItem: A lot of BarItem events...
        private void bciPinWindow_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Do nothing
        }

        /// <summary>
        /// Changing the type reloads every requested log with the new value. During construction,
        /// RefreshData suppresses the reload.
        /// </summary>
        private void beiRecloserType_EditValueChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Changing the firmware reloads every requested log with the new version.
        /// </summary>
        private void beiFwVer_EditValueChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Exports every requested log that has rows and visible columns, passing each grid view
        /// along with its table. The export runs through the worker like a load, and an empty list
        /// still starts the job.
        /// </summary>
        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            saveFileDialog1.InitialDirectory = PathService.ExportDir;
            saveFileDialog1.FileName = GetExportFilename();
            saveFileDialog1.Filter = "Excel 2007|*.xlsx|Excel 97-2003|*.xls|CSV|*.csv|Text Unicode|*.txt";
            saveFileDialog1.DefaultExt = "xlsx";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var l = new List<JournalExporterEx.LoadInfo>();
                foreach (var ui in LogInfos)
                {
                    eWellknownObjects logType = ui.Key;
                    uiInfo info = ui.Value;

                    if (info.Visible && info.Table != null && info.Table.Rows.Count > 0 && info.GView.VisibleColumns.Count > 0)
                    {
                        var logCaption = Meta.GetLogTypeName(logType, Lang);
                        if (info.Page == tpFltProfGraph)
                        {
                            logCaption = info.Page.Text;
                        }

                        l.Add(new JournalExporterEx.LoadInfo(logType, info.Table, info.GView, logCaption));
                    }
                }

                {
                    var args = new LoadArgs();
                    args.Export = new JournalExporterEx(l, saveFileDialog1.FileName);
                    StartVisualLoading(args);
                }
            }
        }

        /// <summary>
        /// Opens a chart for the log on the selected tab, passing its table, its view and the
        /// current range. Nothing happens until that log is loaded, or when no recloser is found
        /// for the focused row.
        /// </summary>
        private void bbiGraph_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tabLogs.SelectedTabPage == null)
            {
                return;
            }

            foreach (var item in LogInfos)
            {
                var graphOrigin = item.Key;
                var origin = item.Value;
                if (origin.Page == tabLogs.SelectedTabPage && origin.Table != null)
                {
                    RecloserNode recloserNode = GetFocusedNodeRecloserId(origin.GView);
                    if (recloserNode != null)
                    {
                        frmLogChart frmLgChart = new frmLogChart(origin.Table,
                                                                 recloserNode,
                                                                 graphOrigin,
                                                                 Meta,
                                                                 DevMode,
                                                                 BuildType,
                                                                 origin.GView,
                                                                 DateRange);

                        frmLgChart.Show();
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// The first load happens here, after the constructor has restored settings and re-enabled
        /// loads.
        /// </summary>
        private void frmLoad(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Stops the timer, asks a running job to cancel and stores the layout and range.
        /// BackgroundWorker cancellation only takes effect where the loader checks for it.
        /// </summary>
        private void frmClosing(object sender, FormClosingEventArgs e)
        {
            //deny autoupdate
            timer1.Stop();

            if (worker.IsBusy)
            {
                worker.CancelAsync();
            }

            SaveSettings();
        }

        BaseNodeUISettings GetUI()
        {
            return UiHelper.GetUI(InvocationNode);
        }

        void SaveUI()
        {
            UiHelper.SaveUI(InvocationNode);
        }

        /// <summary>
        /// Restores window placement, navigation panel dock and size, autoscroll, date range,
        /// interval bounds and, in multi mode, the recloser filter. It creates the settings section
        /// when missing, so SaveSettings always has one to write to.
        /// </summary>
        private void LoadSettings()
        {
            BaseNodeUISettings ui = GetUI();
            if (ui != null)
            {
                if (ui.EventLogEx == null)
                {
                    ui.EventLogEx = new UisEventLogEx();
                }
                var eulogex = ui.EventLogEx;
                if (eulogex.Wnd != null)
                {
                    eulogex.Wnd.Apply(this);
                }

                // Fill and Float are never restored; in those cases the panel docks left.
                dockPanel1.Dock = CYDENOR.Common.Helper.In(eulogex.NavPanelDock, DevExpress.XtraBars.Docking.DockingStyle.Fill, DevExpress.XtraBars.Docking.DockingStyle.Float) ? DevExpress.XtraBars.Docking.DockingStyle.Left : eulogex.NavPanelDock;
                if (CYDENOR.Common.Helper.In(dockPanel1.Dock, DevExpress.XtraBars.Docking.DockingStyle.Left, DevExpress.XtraBars.Docking.DockingStyle.Right))
                {
                    // Keeps the width between 250 px and the client width minus 250. Example: a
                    // 1078 px client with 1000 stored gives 828, and 100 stored gives 250.
                    dockPanel1.Width = Math.Min(Math.Max(eulogex.NavPanelWidth, 250), ClientSize.Width - 250);
                }
                else if (CYDENOR.Common.Helper.In(dockPanel1.Dock, DevExpress.XtraBars.Docking.DockingStyle.Top, DevExpress.XtraBars.Docking.DockingStyle.Bottom))
                {
                    // Height is at least 200 px and leaves 250 px of client height for the tabs.
                    dockPanel1.Height = Math.Min(Math.Max(eulogex.NavPanelHeight, 200), ClientSize.Height - 250);
                }
                bciScrollToLastLine.Checked = eulogex.ScrollToLastLine;

                // For compatibility with previous settings versions
                if (eulogex.DateRange.HasValue &&
                    (eulogex.DateRange != eDateRange.Interval ||
                     ((eulogex.StartDate != null || eulogex.EndDate != null) &&
                      //if range is invalid - advise last 3 months
                      !(eulogex.StartDate != null && eulogex.EndDate != null && eulogex.StartDate > eulogex.EndDate))))
                {
                    // Uses the stored range unless it is missing, or is Interval with no bounds or
                    // with a start after the end; those cases fall back to DEFAULT_DATE_RANGE.
                    beiDateRange.EditValue = eulogex.DateRange;
                }
                else
                {
                    beiDateRange.EditValue = DEFAULT_DATE_RANGE;
                }
                // Bounds are restored even when the range is not Interval, so choosing Interval
                // later shows them in the dialog.
                StartDate = eulogex.StartDate;
                EndDate = eulogex.EndDate;

                if (IsMultiCMmode && eulogex.RecloserFilter != null && !Helper.IsEmpty(eulogex.RecloserFilter.CheckedCMids))
                {
                    // Keeps only those reclosers still under the node whose ids are stored.
                    SelectedReclosers = AllReclosers.Where(o => eulogex.RecloserFilter.CheckedCMids.Contains((int)o.Id)).Select(o => o).ToArray();
                }
            }

            ActualizeDateRangeButtons();
            ActualizeRecloserFilter();
        }

        /// <summary>
        /// Writes the window, panel, autoscroll and range to the node's UI settings and saves them.
        /// Interval bounds are written only while Interval is selected, so bounds stored earlier
        /// survive a switch to another range.
        /// </summary>
        private void SaveSettings()
        {
            BaseNodeUISettings ui = GetUI();
            if (ui != null)
            {
                UisEventLogEx uiEventLogEx = ui.EventLogEx;
                uiEventLogEx.Wnd = UisForm.Create(this);

                uiEventLogEx.NavPanelDock = dockPanel1.Dock;
                uiEventLogEx.NavPanelWidth = dockPanel1.Width;
                uiEventLogEx.NavPanelHeight = dockPanel1.Height;
                uiEventLogEx.NavPanelVisibility = dockPanel1.Visibility;

                uiEventLogEx.ScrollToLastLine = bciScrollToLastLine.Checked;
                uiEventLogEx.DateRange = DateRange;
                if (DateRange == eDateRange.Interval)
                {
                    uiEventLogEx.StartDate = StartDate;
                    uiEventLogEx.EndDate = EndDate;
                }

                SaveUI();
            }
        }

        /// <summary>
        /// A language switch retitles the window and reloads, because CreateLoadArgs and the column
        /// setup take the current language.
        /// </summary>
        protected override void SetLang(eLangs lang)
        {
            base.SetLang(lang);
            SetHeaderText();
            RefreshData();
        }

        /// <summary>
        /// Limits the fault profile to the fault of the focused event: Gn equal to its fault id
        /// and, in multi mode, its CMId too. An event without a fault id gets 1=2, which shows no
        /// rows. Example: fault 7 on recloser 12 in multi mode gives " CMId=12 AND Gn=7". With
        /// event filtering off, the loader's filter is restored.
        /// </summary>
        private void SetLogRowFilter_FP(uint? faultId, int? recloserId)
        {
            uiInfo ui = LogInfos[eWellknownObjects.FaultProfile];
            if (ui.Table != null)
            {
                if (bciDisableFilterByEvent.Checked)
                {
                    ui.Table.DefaultView.RowFilter = ui.RowFilter;
                    return;
                }

                if (faultId.HasValue)
                {
                    // The filter starts empty, so the loader's own filter is not combined here,
                    // unlike in SetLogRowFilter.
                    string filter = "";
                    if (!filter.IsEmpty())
                    {
                        filter += " AND ";
                    }
                    if (IsMultiCMmode)
                    {
                        filter += $" {"CMId"}={recloserId} AND ";
                    }
                    filter += $"{"Gn"}={faultId}";

                    ui.Table.DefaultView.RowFilter = filter;
                }
                else
                {
                    ui.Table.DefaultView.RowFilter = "1=2";
                }
            }
        }

        /// <summary>
        /// For the other logs, only multi mode filters by event: the loader's filter is extended
        /// with the focused event's recloser. Example: an empty base filter and recloser 12 give "
        /// CMId=12 ". Single mode leaves these filters as they are.
        /// </summary>
        private void SetLogRowFilter(eWellknownObjects logType, int? recloserId)
        {
            if (IsMultiCMmode)
            {
                uiInfo ui = LogInfos[logType];
                if (ui.Table != null)
                {
                    if (bciDisableFilterByEvent.Checked)
                    {
                        ui.Table.DefaultView.RowFilter = ui.RowFilter;
                        return;
                    }

                    string filter = ui.RowFilter;

                    if (IsMultiCMmode)
                    {
                        if (!filter.IsEmpty())
                        {
                            filter += " AND ";
                        }
                        filter += $" {"CMId"}={recloserId} ";
                    }

                    ui.Table.DefaultView.RowFilter = filter;
                }
            }
        }

        /// <summary>
        /// Hides all columns that show the same prot state
        /// </summary>
        private void ToggleProtStateColumns_FP()
        {
            // With the option on, each enum column of the fault profile is scanned over the rows
            // now passing the filter. A column whose rows are all null, all passive or all blocked
            // is hidden and remembered. With the option off, the remembered columns are shown
            // again.
            uiInfo ui = LogInfos[eWellknownObjects.FaultProfile];
            if (ui.Table != null)
            {
                if (bciHidePassiveColsFP.Checked)
                {
                    ui.GView.BeginUpdate();
                    _hiddenProtStateCols.Clear();
                    foreach (GridColumn gridColumn in ui.GView.Columns)
                    {
                        StructMember m = JournalMethods.GetStructMember(ui.Table.Columns[gridColumn.FieldName]);
                        if (m != null && m.EnumType != null)
                        {
                            bool isHidden = false;

                            // -1 stands for a state the column's enum does not define.
                            int enumValPassive = -1;
                            int enumValBlocked = -1;
                            {
                                EnumVal v = m.EnumType.GetValue("pst_Passive", false);
                                if (v != null)
                                {
                                    enumValPassive = v.Value;
                                }

                                v = m.EnumType.GetValue("pst_Blocked", false);
                                if (v != null)
                                {
                                    enumValBlocked = v.Value;
                                }
                            }

                            int passiveCount = 0;
                            int blockedCount = 0;
                            int nullCount = 0;
                            int cycle = 0;

                            // The scan stops at the first row that proves the column mixed or
                            // holds an unknown value. A stop leaves the counts below the row
                            // count, so the column stays visible. Example: three rows passive,
                            // passive, null stop at the null with passiveCount 2, which is not 3.
                            foreach (DataRowView drv in ui.Table.DefaultView)
                            {
                                ++cycle;
                                // When the enum defines neither state and no null has been seen,
                                // the column cannot be uniform, so the scan ends by the third row.
                                if (enumValPassive < 0 && enumValBlocked < 0 &&
                                    nullCount == 0 && cycle > 2)
                                {
                                    //for performance - we do not check the columns 
                                    //for some fields: "Energy", "Uab", "AngleR" and others
                                    //doing it to speed up client-server exchange cycle 
                                    break;
                                }

                                object value = drv.Row[gridColumn.FieldName];
                                if (value is DBNull)
                                {
                                    ++nullCount;
                                    if (passiveCount > 0)
                                    {
                                        break; //non-null and already passive
                                    }
                                    if (blockedCount > 0)
                                    {
                                        break; //non-null and not blocked
                                    }
                                    continue;
                                }

                                int enumVal = (int)value;
                                if (enumValPassive == enumVal)
                                {
                                    ++passiveCount;
                                    if (nullCount > 0)
                                    {
                                        break; //has non-passive value
                                    }
                                    if (blockedCount > 0)
                                    {
                                        break; //non-null and not blocked
                                    }
                                    continue;
                                }

                                if (!(enumValBlocked == enumVal))
                                {
                                    break; //unkown state
                                }

                                ++blockedCount;

                                if (nullCount > 0 || passiveCount > 0)
                                {
                                    break; //not blocked
                                }
                            }

                            int cycleCount = ui.Table.DefaultView.Count;
                            // isHidden is true when the column varies, and it is assigned to
                            // Visible, so varying columns stay shown. A uniform column is hidden,
                            // and so is every enum column of an empty view, where all counts equal
                            // zero.
                            isHidden = !(nullCount == cycleCount || passiveCount == cycleCount || blockedCount == cycleCount);

                            gridColumn.Visible = isHidden;
                            if (!isHidden)
                            {
                                _hiddenProtStateCols.Add(gridColumn.FieldName);
                            }
                        }
                    }
                    ui.GView.EndUpdate();
                }
                else
                {
                    if (_hiddenProtStateCols.Count > 0)
                    {
                        ui.GView.BeginUpdate();
                        foreach (var colName in _hiddenProtStateCols)
                        {
                            var gridColumn = ui.GView.Columns[colName];
                            if (gridColumn != null)
                            {
                                gridColumn.Visible = true;
                            }
                        }

                        _hiddenProtStateCols.Clear();
                        ui.GView.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Re-filters every other requested log to the focused event: the fault profile by fault
        /// id, and the rest by recloser in multi mode. In multi mode the feeder and recloser
        /// columns show only while event filtering is off. The prot-state scan reruns only when the
        /// fault id changes.
        /// </summary>
        private void gvEvents_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Events raised while the private constructor runs arrive before LogInfos exists.
            if (LogInfos == null) return;

            DataRow dr = gvEvents.GetDataRow(e.FocusedRowHandle);

            uint? faultId = null;
            int? recloserId = null;
            if (dr != null)
            {
                // Gn must be a boxed uint to count as a fault id. Any other value leaves faultId
                // null, which empties the fault profile.
                object oFaultId = dr["Gn"];
                if (oFaultId is uint)
                {
                    faultId = (uint)oFaultId;
                }

                if (IsMultiCMmode)
                {
                    recloserId = (int)dr["CMId"];
                }
            }

            foreach (var i in LogInfos)
            {
                eWellknownObjects logtype = i.Key;
                uiInfo logInfo = i.Value;

                if (!logInfo.Visible || logtype == eWellknownObjects.EventLog)
                {
                    continue;
                }

                switch (logtype)
                {
                    case eWellknownObjects.FaultProfile:
                        SetLogRowFilter_FP(faultId, recloserId);
                        break;

                    default:
                        SetLogRowFilter(logtype, recloserId);
                        break;
                }

                if (IsMultiCMmode && logInfo.Table != null)
                {
                    // With filtering on, each shown row belongs to the focused event's recloser,
                    // so the feeder and recloser columns are hidden.
                    logInfo.GView.Columns["FdrId"].Visible = bciDisableFilterByEvent.Checked;
                    logInfo.GView.Columns["CMId"].Visible = bciDisableFilterByEvent.Checked;
                }

                if (logtype == eWellknownObjects.FaultProfile)
                {
                    // Null and zero compare equal here, so moving between events that have no
                    // fault id does not rescan.
                    if ((_lastSelectedFaultId ?? 0) != (faultId ?? 0))
                    {
                        ToggleProtStateColumns_FP();
                    }
                }
            }

            _lastSelectedFaultId = faultId;
        }

        private void ActualizeByEventFilter()
        {
            // uint.MaxValue differs from any fault id below it, and from null read as 0, so the
            // prot-state scan runs on the replay below.
            _lastSelectedFaultId = uint.MaxValue;
            // Replays a focus change for the current row, so new tables or a toggled option get
            // their filters.
            gvEvents_FocusedRowChanged(null, new FocusedRowChangedEventArgs(-1, gvEvents.FocusedRowHandle));

            bciHidePassiveColsFP.Visibility = !bciDisableFilterByEvent.Checked && tabLogs.SelectedTabPage == tpFltProf ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void bciDisableFilterByEvent_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            ActualizeByEventFilter();
        }

        private void bciHidePassiveColsFP_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            ActualizeByEventFilter();
        }

        /// <summary>
        /// Applies localized captions and hints, and points the help provider at the help file for
        /// the given language.
        /// </summary>
        protected override void LocalizeControls(eLangs lang)
        {
            bar2.BarName = T.S426.Get(lang);
            bar2.Text = T.S426.Get(lang);

            beiDateRange.Caption = T.ForPeriod.Get(lang);

            beiReclosers.Hint = T.CMFilter_All.Get(lang);

            bbiRefresh.Caption = T.S467.Get(lang);

            bbiGraph.Caption = T.Graph.Get(lang);
            bbiGraph.Hint = T.Graph_hint.Get(lang);

            bbiEraseAll.Caption = T.Erase_all.Get(lang);
            bbiEraseAll.Hint = T.Erase_all_hint.Get(lang);
            bbiExport.Caption = bbiExport.Hint = T.Export.Get(lang);

            bciPinWindow.Caption = T.Pin_window.Get(lang);
            bciPinWindow.Hint = T.Pin_window_hint.Get(lang);

            bciScrollToLastLine.Caption = T.Autoscroll.Get(lang);
            bciScrollToLastLine.Hint = T.Autoscroll_hint.Get(lang);
            bsiTimeDelta.Hint = T.TimeDelta_hint.Get(lang);

            beiRecloserType.Caption = T.Recloser_type.Get(lang);
            beiFwVer.Caption = T.Firmware_v.Get(lang);

            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }
    }
}
