/*
 * Shows a chart of one log for a recloser, feeder or folder node, next to a grid that picks which
 * series are shown and a tree that sets their order and grouping. Each public constructor picks
 * the data source: a journal loaded from storage, a table passed in by the caller, or an
 * oscillogram loaded for one event. Settings are read in the constructor and written on closing.
 * When the form is first shown, a BackgroundWorker builds the series inside ctrlLogChart1; on
 * completion the grid is bound to the non-group series and the tree to all series. While loading,
 * the _loading flag disables commands through ToggleButtons.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.UIS;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.UI.Log
{
    // ReSharper disable once LocalizableElement
    public partial class frmLogChart : LocalizedForm
    {
        /// <summary>
        /// The node the chart was opened for. The Recloser, Feeder and Folder properties cast it to
        /// choose the dock panel's minimum width, the visible name columns and the window title.
        /// </summary>
        private readonly BaseNode _invocationNode;
        private readonly eWellknownObjects _logType;
        private readonly Metabase _meta;
        private readonly bool _devMode;
        private readonly eBuildTypes _buildType;
        private readonly UisLogChartForm _uis;
        /// <summary>
        /// Source rows for the chart. The table constructor sets it; otherwise it stays null until
        /// worker_DoWork fills it. OscExporter also reads it when exporting data.
        /// </summary>
        private DataTable _initialDT;
        /// <summary>
        /// Field names of the caller's visible grid columns, captured only by the table constructor
        /// and passed to CreateSeries. The other constructors leave it null.
        /// </summary>
        private readonly string[] _initialVisibleColumns;
        /// <summary>
        /// Set only by the table constructor; its text is added to the window title and to the
        /// default export file name.
        /// </summary>
        private readonly eDateRange? _rangeType;
        private readonly RecloserNode[] _selectedReclosers;
        /// <summary>
        /// EventLogRecId, EventTime and EventName are set only by the oscillogram constructor. They
        /// are used to load the oscillogram and to build its title and export file name.
        /// </summary>
        private readonly UInt32 EventLogRecId;
        private readonly DateTime EventTime;
        private readonly string EventName;
        /// <summary>
        /// Oscillogram loaded by the worker in the Log_CompleteOscillogram case and handed to
        /// OscExporter on export. It stays null if loading found nothing.
        /// </summary>
        private IOscillogram _osc;
        /// <summary>
        /// True from StartVisualLoading until the worker completes; while it is set, ToggleButtons
        /// disables the commands and shows the wait cursor.
        /// </summary>
        private bool _loading;

        /// <summary>
        /// Common first step of every public constructor, reached through this(), so the designer
        /// controls exist before the constructor bodies touch them.
        /// </summary>
        private frmLogChart()
        {
            InitializeComponent();
            CreateInitialProgressBar();
        }

        /// <summary>
        /// Journal mode for a single recloser: _initialDT stays null, so the worker loads the
        /// recloser's last stored journal. LocalizeControls runs after the fields are assigned
        /// because it builds the title from them. InitBreaksToggler must run before LoadSettings,
        /// because LoadSettings only restores the breaks state when the toggle is visible.
        /// </summary>
        public frmLogChart(RecloserNode recloser, eWellknownObjects logType, Metabase meta, bool devMode, eBuildTypes buildType)
            : this()
        {
            _logType = logType;
            _invocationNode = recloser;
            _meta = meta;
            _devMode = devMode;
            _buildType = buildType;
            ctrlLogChart1.SetLang(Lang);
            LocalizeControls(Lang);
            InitBreaksToggler();
            _uis = LoadSettings();
        }

        /// <summary>
        /// Table mode: charts rows the caller already has, for the node that opened the form, and
        /// keeps the optional date range and selected reclosers for CreateSeries.
        /// </summary>
        public frmLogChart(DataTable table, BaseNode invocationNode, eWellknownObjects logType, Metabase meta, bool devMode, eBuildTypes buildType, GridView gview, eDateRange? rangeType, RecloserNode[] selectedReclosers = null)
            : this()
        {
            _logType = logType;
            _invocationNode = invocationNode;
            _meta = meta;
            _devMode = devMode;
            _buildType = buildType;
            _rangeType = rangeType;
            // When the default view has a row filter, the rows are copied out through the view, so
            // the chart matches what the caller saw. An empty filter uses the table directly.
            _initialDT = Helper.IsEmpty(table.DefaultView.RowFilter) ? table : JournalMethods.DefaultViewToTable(table);

            var arr = new List<string>(gview.VisibleColumns.Count);
            foreach (GridColumn col in gview.VisibleColumns)
                arr.Add(col.FieldName);
            _initialVisibleColumns = arr.ToArray();

            _selectedReclosers = selectedReclosers;

            ctrlLogChart1.SetLang(Lang);
            LocalizeControls(Lang);
            InitBreaksToggler();
            _uis = LoadSettings();
        }

        /// <summary>
        /// Oscillogram mode: the log type is forced to Log_CompleteOscillogram, and the recloser's
        /// device series later decides which loader the worker calls.
        /// </summary>
        public frmLogChart(UInt32 eventLogRecId, DateTime eventTime, string eventName, RecloserNode recloser, Metabase meta, bool devMode, eBuildTypes buildType)
            : this()
        {
            EventLogRecId = eventLogRecId;
            EventTime = eventTime;
            EventName = eventName;
            _logType = eWellknownObjects.Log_CompleteOscillogram;
            _invocationNode = recloser;
            _meta = meta;
            _devMode = devMode;
            _buildType = buildType;
            ctrlLogChart1.SetLang(Lang);
            LocalizeControls(Lang);
            InitBreaksToggler();
            _uis = LoadSettings();
        }

        #region Properties

        private RecloserNode Recloser { get { return _invocationNode as RecloserNode; } }
        private FeederNode Feeder { get { return _invocationNode as FeederNode; } }
        private FolderNode Folder { get { return _invocationNode as FolderNode; } }

        /// <summary>
        /// Minimum width of the docked series panel: 120 for a recloser, 160 for a feeder, 200 for
        /// a folder, and 120 otherwise. dockManager1_Sizing cancels any resize below it, and
        /// LoadSettings raises a smaller saved width to it. For example, a saved width of 90 on a
        /// feeder becomes 160.
        /// </summary>
        private int DockPanelMinWidth
        {
            get
            {
                if (Recloser != null)
                    return 120;
                if (Feeder != null)
                    return 160;
                if (Folder != null)
                    return 200;
                return 120;
            }
        }

        /// <summary>
        /// Reads the per-node UI settings object. LoadSettings reads from it and SaveSettings
        /// writes to it before SaveUI stores it.
        /// </summary>
        private BaseNodeUISettings GetUI()
        {
            return UiHelper.GetUI(_invocationNode);
        }

        private void SaveUI()
        {
            UiHelper.SaveUI(_invocationNode);
        }

        #endregion

        #region Common methods

        /// <summary>
        /// Returns null for a null view, group rows and invalid handles, so the grid handlers treat
        /// a null as "nothing to draw or change".
        /// </summary>
        private static LogSeries GetSeries(GridView gview, int rowHandle)
        {
            if ((gview == null) || !gview.IsDataRow(rowHandle))
                return null;
            return gview.GetRow(rowHandle) as LogSeries;
        }

        /// <summary>
        /// Only Log_Oscillogram shows the breaks toggle and takes its checked state. Every other
        /// log type hides the toggle and always draws range breaks.
        /// </summary>
        private void InitBreaksToggler()
        {
            switch (_logType)
            {
                case eWellknownObjects.Log_Oscillogram:
                    bciRangeBreaks.Visibility = BarItemVisibility.Always;
                    ctrlLogChart1.ShowRangeBreaks = bciRangeBreaks.Checked;
                    break;
                default:
                    bciRangeBreaks.Visibility = BarItemVisibility.Never;
                    ctrlLogChart1.ShowRangeBreaks = true;
                    break;
            }
        }

        #region Visibility

        /// <summary>
        /// Setting Visible between BeginDataUpdate and EndDataUpdate refreshes the grid once. The
        /// tree binding is then reset so that tlSeries_FilterNode runs again. New points are built
        /// only when showing series, because hidden series need no data. Group Y ranges are
        /// recalculated before the chart is redrawn.
        /// </summary>
        private void ToggleSeries(IEnumerable<LogSeries> seriesList, bool visible)
        {
            gvSeries.BeginDataUpdate();
            foreach (var s in seriesList)
                s.Visible = visible;
            gvSeries.EndDataUpdate();
            bsGroups.ResetBindings(false);

            Cursor = Cursors.WaitCursor;
            if (visible)
                ctrlLogChart1.CreatePointsForVisibleSeriesIsNeeded(null);

            ctrlLogChart1.ActualizeGroupsMinMaxDisplayY();
            ctrlLogChart1.Actualize();
            Cursor = Cursors.Default;
        }

        #endregion

        #region Columns

        /// <summary>
        /// The colour swatch is a black rectangle inset by 2 px with the series colour inset by 3
        /// px on top, which leaves a 1 px black frame. For a 30×18 cell: outer 26×14, inner 24×12.
        /// Hidden series draw nothing, but the event is still marked handled so no text is painted.
        /// </summary>
        private void gvSeries_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var gview = sender as GridView;
            var series = GetSeries(gview, e.RowHandle);
            if (series == null)
                return;

            if (e.Column == colColor)
            {
                e.DisplayText = null;
                if (series.Visible)
                {
                    Rectangle r;
                    int p = 2;
                    r = new Rectangle(e.Bounds.X + p, e.Bounds.Y + p, e.Bounds.Width - p * 2, e.Bounds.Height - p * 2);
                    e.Cache.FillRectangle(e.Cache.GetSolidBrush(Color.Black), r);
                    p = 3;
                    r = new Rectangle(e.Bounds.X + p, e.Bounds.Y + p, e.Bounds.Width - p * 2, e.Bounds.Height - p * 2);
                    e.Cache.FillRectangle(e.Cache.GetSolidBrush(series.Color), r);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// The group summary, set in the designer as "  : {0}" over Visible, is cut off the group
        /// text at its last occurrence. When it is "0", default drawing shows only the group text.
        /// Otherwise the row is painted here and the count is drawn near the right edge. The count
        /// is drawn only if the button width, the measured group text and 44 px fit in the client
        /// width. For example, "Feeder A  : 3" draws "Feeder A", then "3" in blue, or light blue on
        /// the focused row.
        /// </summary>
        private void gvSeries_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            var gview = sender as GridView;
            var info = e.Info as GridGroupRowInfo;
            var painter = e.Painter as DevExpress.XtraGrid.Drawing.GridGroupRowPainter;
            if ((info == null) || (painter == null))
                return;

            if (info.IsGroupRow)
            {
                string text = gview.GetGroupRowDisplayText(info.RowHandle);
                const string TAG = "  : ";
                int p = text.LastIndexOf(TAG, StringComparison.Ordinal);
                if (p >= 0)
                {
                    string text1 = text.Substring(p + TAG.Length);
                    info.GroupText = text.Substring(0, p);
                    if (text1 != "0")
                    {
                        painter.DrawGroupRowBackground(info);
                        painter.DrawObject(info);
                        var info1 = painter.GetGroupClientBounds(info);
                        var r = new Rectangle(info1.Right - 40, info1.Y, info1.Width - 40, info1.Height);
                        var sz = e.Graphics.MeasureString(info.GroupText, e.Appearance.Font);
                        if (info.ButtonBounds.Width + sz.Width + 40 + 4 <= info1.Width)
                            e.Graphics.DrawString(text1, e.Appearance.Font, e.RowHandle == gview.FocusedRowHandle ? Brushes.LightBlue : Brushes.Blue, r, e.Appearance.GetStringFormat());
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Names of visible series are drawn in bold. The bold font is created once from the first
        /// appearance font seen and reused afterwards.
        /// </summary>
        private void gvSeries_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var gview = sender as GridView;

            if (e.Column == colName)
            {
                var series = GetSeries(gview, e.RowHandle);
                if (series == null)
                    return;
                if (series.Visible)
                {
                    if (_fontVisibleSeriesName == null)
                        _fontVisibleSeriesName = new Font(e.Appearance.Font, FontStyle.Bold);
                    e.Appearance.Font = _fontVisibleSeriesName;
                }
            }
        }

        private Font _fontVisibleSeriesName;

        /// <summary>
        /// The group combo opens only on ordinary series rows; group series cannot be put into a
        /// group.
        /// </summary>
        private void gvSeries_ShowingEditor(object sender, CancelEventArgs e)
        {
            var gview = sender as GridView;
            var col = gview.FocusedColumn;
            if (col == null)
                return;

            if (col == colGroup)
            {
                var series = gview.GetFocusedRow() as LogSeries;
                if ((series == null) || series.IsGroup)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Group changes are applied while the value is still changing, so picking from the combo
        /// takes effect at once. An empty alias removes the series from its group, and an alias
        /// with no matching group is ignored. PostEditor and SetFocusedRowCellValue then commit the
        /// value, so the Visible checkbox and the group pick also raise CellValueChanged right
        /// away.
        /// </summary>
        private void gvSeries_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var gview = sender as GridView;
            var series = GetSeries(gview, e.RowHandle);
            if (series == null)
                return;

            if ((e.Column == colVisible) || (e.Column == colGroup))
            {
                if (e.Column == colGroup)
                {
                    var alias = e.Value as string;
                    if (Helper.IsEmpty(alias))
                        ctrlLogChart1.UnGroup(series);
                    else
                    {
                        LogSeries group;
                        group = ctrlLogChart1.Groups.FirstOrDefault(o => o.Alias == alias);
                        if (group != null)
                            ctrlLogChart1.AddToGroup(group, series);
                    }
                }

                gview.PostEditor();
                gview.SetFocusedRowCellValue(e.Column, e.Value);
                gview.InvalidateRow(e.RowHandle);
            }
        }

        /// <summary>
        /// After a Visible change, points are built for newly shown series, the chart is redrawn
        /// and the tree is refreshed so its filter follows. After a Group change, only the tree and
        /// the chart are refreshed.
        /// </summary>
        private void gvSeries_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var gview = sender as GridView;
            var series = GetSeries(gview, e.RowHandle);
            if (series == null)
                return;

            if (e.Column == colVisible)
            {
                Cursor = Cursors.WaitCursor;
                ctrlLogChart1.CreatePointsForVisibleSeriesIsNeeded(null);
                ctrlLogChart1.Actualize();
                bsGroups.ResetBindings(false);
                Cursor = Cursors.Default;
            }
            else
            {
                if (e.Column == colGroup)
                {
                    bsGroups.ResetBindings(false);
                    ctrlLogChart1.Actualize();
                }
            }
        }

        /// <summary>
        /// A left click on the Visible column header is marked handled, which blocks the normal
        /// header action. It shows every non-group series if any is hidden, and hides them all
        /// otherwise.
        /// </summary>
        private void gvSeries_MouseDown(object sender, MouseEventArgs e)
        {
            var gview = sender as GridView;
            if (e.Button == MouseButtons.Left)
            {
                var gHInfo = gview.CalcHitInfo(e.Location);
                if (gHInfo.InColumnPanel)
                {
                    var col = gHInfo.Column;
                    if (col == colVisible)
                    {
                        DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                        var hasInvisible = ctrlLogChart1.NonGroupSeries.FirstOrDefault(o => !o.Visible) != null;
                        ToggleSeries(ctrlLogChart1.NonGroupSeries, hasInvisible);
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Series

        #region Handlers

        /// <summary>
        /// The tree shows group nodes always and ordinary series only while they are visible.
        /// Records that are not LogSeries keep the default filtering.
        /// </summary>
        private void tlSeries_FilterNode(object sender, FilterNodeEventArgs e)
        {
            var node = tlSeries.GetDataRecordByNode(e.Node);
            var series = node as LogSeries;
            if (series != null)
            {
                e.Node.Visible = series.IsGroup || series.Visible;
                e.Handled = true;
            }
        }

        private void bciSeriesAutoHeight_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        #endregion

        #region Grid context menu

        /// <summary>
        /// Show and hide act on the grid selection, with selected group rows expanded to their data
        /// rows.
        /// </summary>
        private void bbiCheckAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToggleSeries(GetSeriesForMenuItem(), true);
        }

        private void bbiUncheckAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToggleSeries(GetSeriesForMenuItem(), false);
        }

        /// <summary>
        /// The menu is cancelled when nothing is selected. Show is enabled only if some selected
        /// series is hidden, Hide only if some is visible, and Clear group only if some is grouped.
        /// With three selected and one visible, both Show and Hide are enabled.
        /// </summary>
        private void popupGridMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            var series = GetSeriesForMenuItem();
            if (series.Length > 0)
            {
                var visibleCount = series.Count(o => o.Visible);
                bbiUncheckAll.Enabled = visibleCount > 0;
                bbiCheckAll.Enabled = visibleCount < series.Length;

                bbiResetGroup.Enabled = series.Any(o => !Helper.IsEmpty(o.GroupAlias));
            }
            else
                e.Cancel = true;
        }
        #endregion

        #region Other

        /// <summary>
        /// The Name and Color columns show the node description, with units in parentheses when
        /// there are any; the Category column shows the band description. The key combines the
        /// hit-test area and the row handle, so moving to another row or area gives a new tooltip.
        /// </summary>
        private void Grid_ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var grid = e.SelectedControl as GridControl;
            if (grid == null)
                return;
            var gview = grid.GetViewAt(e.ControlMousePosition) as GridView;
            if (gview == null)
                return;

            var gHInfo = gview.CalcHitInfo(e.ControlMousePosition);
            if (gHInfo.InRowCell)
            {
                var series = gview.GetRow(gHInfo.RowHandle) as LogSeries;
                if (series != null)
                {
                    object cellKey = gHInfo.HitTest.ToString() + gHInfo.RowHandle.ToString();
                    if ((gHInfo.Column == colName) || (gHInfo.Column == colColor))
                    {
                        if ((series.Node != null) && (series.Node.Description != null))
                        {
                            string text = series.Node.Description.GetByLang(Lang, false);
                            if (series.Node.Units != null)
                                text += Helper.Fill(" ({0})", series.Node.Units.Name.GetByLang(Lang, false));
                            e.Info = new ToolTipControlInfo(cellKey, text, null, ToolTipIconType.None);
                        }
                    }
                    else if ((gHInfo.Column == colBand) && (series.Band != null) && (series.Band.Description != null))
                    {
                        string text = series.Band.Description.GetByLang(Lang, false);
                        e.Info = new ToolTipControlInfo(cellKey, text, null, ToolTipIconType.None);
                    }
                }
            }
        }

        /// <summary>
        /// The chart is redrawn after every form resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ctrlLogChart1.Actualize();
        }

        /// <summary>
        /// Returns null when there is no metabase.
        /// </summary>
        private string GetLogName()
        {
            return _meta == null ? null : _meta.GetLogName(_logType, Lang);
        }

        /// <summary>
        /// Builds "&lt;node&gt; - &lt;log name&gt;". Oscillograms add " - &lt;event&gt; - &lt;time
        /// in milliseconds&gt;"; other logs add the date range name if one was given. Falls back to
        /// S502 when there is no node. The constructors call this through LocalizeControls only
        /// after assigning the fields it reads.
        /// </summary>
        private string GetHeaderText(eLangs lang)
        {
            string text = null;
            if (_invocationNode != null)
            {
                text = Helper.Fill("{0} - {1}", _invocationNode.Name, GetLogName());
                if (_logType == eWellknownObjects.Log_CompleteOscillogram)
                    text += Helper.Fill(" - {0} - {1}", EventName, EventTime.ToString("dd.MM.yyyy HH:mm:ss.fff"));
                else
                {
                    if (_rangeType != null)
                        text += Helper.Fill(" - {0}", _meta.GetSysEnumValName(null, eSysEnums.eDateRange, (int) _rangeType.Value, lang, true));
                }
            }
            return text ?? T.S502.Get(lang);
        }

        /// <summary>
        /// The time uses hyphens instead of colons; any characters still invalid in a path become
        /// '_'. This expects the invocation node to be a recloser.
        /// </summary>
        private string GetOscExportFilename()
        {
            string filename = Helper.Fill("OSC {0} (Id={1}) - {2} [{3}]", Recloser.Name, Recloser.DeviceId, EventName, EventTime.ToString("dd.MM.yyyy HH-mm-ss.fff"));
            return Helper.ReplaceInvalidPathChars(filename, '_');
        }

        /// <summary>
        /// Joins the parts with dots. For example, node "R1" with DeviceId 42, a range and log name
        /// "Events" gives "R1.42.&lt;range&gt;.Events". The device id is added only for reclosers,
        /// and invalid path characters become '_'.
        /// </summary>
        private string GetExportFilename()
        {
            string text = "";
            if (_invocationNode != null)
            {
                text += _invocationNode.Name;
                if (Recloser != null)
                {
                    if (Recloser.DeviceId != null)
                        text += Helper.Fill(".{0}", Recloser.DeviceId);
                }
                if (_rangeType != null)
                    text += Helper.Fill(".{0}", _rangeType);
            }
            text += Helper.Fill(".{0}", GetLogName());

            text = Helper.ReplaceInvalidPathChars(text, '_');
            return text;
        }

        /// <summary>
        /// Oscillograms offer the data formats and the image formats, defaulting to .cfg; other
        /// logs offer images only, defaulting to .png. The lower-cased extension then picks the
        /// path: .png, .jpeg or .jpg save the chart image, and the data extensions go to
        /// OscExporter. A name with no extension does nothing. The success dialog appears only if
        /// the file exists afterwards.
        /// </summary>
        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_logType == eWellknownObjects.Log_CompleteOscillogram)
            {
                saveFileDialog1.Filter = Helper.Fill("{0}|{1}", T.Oscillogram_COMTRADE___cfg_Excel_2007___xlsx_Excel_97_2003___xls_CSV_file___csv_Text_file___txt.Get(Lang), T.Image_PNG___png_Image_JPEG___jpeg.Get(Lang));
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.DefaultExt = "cfg";
                saveFileDialog1.FileName = GetOscExportFilename();
            }
            else
            {
                saveFileDialog1.Filter = T.Image_PNG___png_Image_JPEG___jpeg.Get(Lang);
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.DefaultExt = "png";
                saveFileDialog1.FileName = GetExportFilename();
            }
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = saveFileDialog1.FileName;
                string ext = Path.GetExtension(filename);
                if (!Helper.IsEmpty(ext))
                {
                    Cursor = Cursors.WaitCursor;
                    ext = ext.ToLower();
                    if (Helper.In(ext, ".png", ".jpeg", ".jpg"))
                        ctrlLogChart1.SaveAsImage(filename);
                    else if (Helper.In(ext, ".cfg", ".xlsx", ".xls", ".csv", ".txt"))
                        new OscExporter(_osc, EventName, _initialDT, Recloser, filename, null, _meta, Lang, _devMode, _buildType).Do(null);
                    Cursor = Cursors.Default;

                    if (File.Exists(filename))
                    {
                        var dlg = new dlgExportSuccess(filename, Lang);
                        dlg.ShowDialog();
                    }
                }
            }
        }
        #endregion

        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
        }

        /// <summary>
        /// Cancels any resize that would make a dock panel narrower than DockPanelMinWidth.
        /// </summary>
        private void dockManager1_Sizing(object sender, SizingEventArgs e)
        {
            e.Cancel = e.NewSize.Width < DockPanelMinWidth;
        }

        #endregion

        #region Visual-Thread

        /// <summary>
        /// While loading, series stays null. That is safe because each use of it is behind
        /// !_loading and &amp;&amp; stops first. Move, Delete and Rename need focus in the tree and
        /// a current node, and Rename also needs that node to be a group.
        /// </summary>
        private void ToggleButtons()
        {
            var series = _loading ? null : GetSeriesForMenuItem();

            bsiAddToGroup.Enabled = !_loading;
            bbiResetGroup.Enabled = !_loading && (series.Any(o => !Helper.IsEmpty(o.GroupAlias)));
            bbiMoveUp.Enabled = bbiMoveDown.Enabled = bbiDelete.Enabled = !_loading && tlSeries.Focused && (CurrentNode != null);
            bbiRenameGroup.Enabled = !_loading && tlSeries.Focused && (CurrentNode != null) && CurrentNode.IsGroup;

            bciShowHotTrackedY.Enabled = !_loading;
            bciRangeBreaks.Enabled = !_loading;
            bbiExport.Enabled = !_loading;
            Cursor = _loading ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Create set to any non-null object means a full build: hide the views, show the progress,
        /// and wrap the chart in BeginInit/EndInit. A null Create runs the worker without building
        /// anything.
        /// </summary>
        private class LoadArgs
        {
            public object Create { get; set; }
        }

        /// <summary>
        /// A second request while the worker is busy is ignored. The views are hidden and the chart
        /// is put into init before _loading is set and the worker starts, so the user never sees a
        /// half-built chart.
        /// </summary>
        private void StartVisualLoading(LoadArgs args)
        {
            if (worker.IsBusy)
                return;

            if (args.Create != null)
            {
                progress.EditValue = 0;
                gcSeries.Visible = false;
                ctrlLogChart1.Visible = false;
                progress.Visible = true;
            }

            if (args.Create != null)
                ctrlLogChart1.BeginInit();
            _loading = true;
            ToggleButtons();
            worker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Undoes StartVisualLoading's visibility changes and re-enables the commands; the matching
        /// EndInit is called by worker_RunWorkerCompleted.
        /// </summary>
        private void EndVisualLoading(LoadArgs args)
        {
            if (args.Create != null)
            {
                progress.Visible = false;
                gcSeries.Visible = true;
                ctrlLogChart1.Visible = true;
            }
            _loading = false;
            ToggleButtons();
        }

        /// <summary>
        /// Runs on the worker thread. The args object is returned as the result so that completion
        /// knows which mode ran. A missing table is loaded first, then the series are built from
        /// it.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var args = (LoadArgs)e.Argument;
            e.Result = args;

            if (args.Create != null)
            {
                if (_initialDT == null)
                {
                    if (_logType == eWellknownObjects.Log_CompleteOscillogram)
                    {
                        // The device stores times in UTC. A local event time has the recloser's
                        // time-zone offset subtracted when that offset is known; otherwise the
                        // machine's local zone is used. For example, 12:00 with offset +03:00
                        // becomes 09:00 UTC.
                        var eventTimeUTC = EventTime.Kind != DateTimeKind.Utc ? (Recloser.GetTimeZoneUtcOffset() == null ? EventTime.ToUniversalTime() : new DateTime(EventTime.Subtract(Recloser.GetTimeZoneUtcOffset().Value).Ticks, DateTimeKind.Utc)) : EventTime;
                        // The loader and table converter depend on the device series; an
                        // unsupported series throws, and completion reports it as e.Error. If no
                        // oscillogram is found, _osc and _initialDT stay null.
                        if (Recloser.Series == eDevSeries.A1800_RC5)
                        {
                            _osc = OBDETO.RC5.Logs.RC5OscLog.LoadOscByEvent(EventLogRecId, eventTimeUTC, Recloser, null);
                            if (_osc != null)
                                _initialDT = new OBDETO.RC5.Logs.RC5OscTable().RecordsToVisualTable(((OBDETO.RC5.Logs.RC5Oscillogram)_osc).Rows, Recloser.RCType, RecloserHelper.GetFwVer(Recloser), _meta, Lang, null, _devMode, _buildType);
                        }
                        else if (Recloser.Series == eDevSeries.CM15)
                        {
                            _osc = OBDETO.CM15.Logs.CM15OscLog.LoadOscByEvent(EventLogRecId, eventTimeUTC, Recloser, null);
                            if (_osc != null)
                                _initialDT = new OBDETO.CM15.Logs.CM15OscTable().RecordsToVisualTable(((OBDETO.CM15.Logs.CM15Oscillogram)_osc).Rows, Recloser.RCType, RecloserHelper.GetFwVer(Recloser), _meta, Lang, null, _devMode, _buildType);
                        }
                        else
                            throw new UnsupportedDevSeriesException(Recloser.Series);
                    }
                    else
                    {
                        // Loads the recloser's last stored journal of this log type and converts
                        // it to a display table, reporting progress through the form's worker.
                        var journal = RecloserHelper.CreateJournal(Recloser, _logType);
                        var lastJournalPath = Recloser.GetLastJournalPath(_logType);
                        journal.LoadFromStorage(lastJournalPath, null, false);
                        _initialDT = journal.AsVisualTable(Recloser.RCType, RecloserHelper.GetFwVer(Recloser), _meta, Lang, this.worker, _devMode, _buildType);
                    }
                }
                if (!worker.CancellationPending)
                {
                    // Older settings stored visible series as a plain alias list. When only that
                    // list exists, it is turned into UisLogSeries entries before the series are
                    // built.
                    if (!Helper.IsEmpty(_uis.VisibleSeriesOld) && _uis.VisibleSeries == null)
                        _uis.VisibleSeries = _uis.VisibleSeriesOld.Select(o => new UisLogSeries { Alias = o }).ToArray();
                    ctrlLogChart1.CreateSeries(_logType, _initialDT, _initialVisibleColumns, _uis == null ? null : _uis.VisibleSeries, _invocationNode, _selectedReclosers, worker);
                }
            }
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progress.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// A cancelled run only clears the loading state. A failed run is treated as a full build,
        /// so the views come back and the chart leaves init before the error is shown. A successful
        /// build shows the Recloser name column for feeder and folder nodes and the Feeder column
        /// only for folders, groups the grid by them, binds both views and fills the group combo.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                _loading = false;
                ToggleButtons();
                return;
            }
            // A faulted worker has no readable result; only a full build does any work that can
            // throw.
            var args = e.Error != null ? new LoadArgs { Create = new object() } : (LoadArgs)e.Result;
            EndVisualLoading(args);

            if (e.Error != null)
            {
                ctrlLogChart1.EndInit();
                frmError.ShowError(T.S123.Get(Lang), e.Error);
                return;
            }

            if (args.Create != null)
            {
                ctrlLogChart1.EndInit();

                tcolRecloser.Visible = colRecloser.Visible = (_invocationNode is FeederNode) || (_invocationNode is FolderNode);
                tcolFeeder.Visible = colFeeder.Visible = _invocationNode is FolderNode;

                ActualizeGroupColumnVisibility();
                // Feeder grouping is applied before recloser grouping.
                if (colFeeder.Visible)
                    colFeeder.Group();
                if (colRecloser.Visible)
                    colRecloser.Group();

                // all series in the grid
                bsSeries.DataSource = ctrlLogChart1.NonGroupSeries;

                // all series in the tree list
                bsGroups.DataSource = ctrlLogChart1.Series;

                repoICB_Groups.BeginUpdate();
                repoICB_Groups.Items.Clear();
                // The first combo item has an empty value; choosing it ungroups the series,
                // through the empty alias check in gvSeries_CellValueChanging. Each group then
                // maps its name to its alias.
                repoICB_Groups.Items.Add(new ImageComboBoxItem(string.Empty, null));
                foreach (var series in ctrlLogChart1.Groups)
                {
                    var cbItem = new ImageComboBoxItem(series.Name, series.Alias);
                    repoICB_Groups.Items.Add(cbItem);
                }
                repoICB_Groups.EndUpdate();

                ctrlLogChart1.Actualize();

                gvSeries.BestFitColumns();

                tlSeries.FilterNodes();
            }
        }

        private void frmLogChart_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loading starts only after the form is shown, so the window and its progress indicator
        /// are visible during the background build.
        /// </summary>
        private void frmLogChart_Shown(object sender, EventArgs e)
        {
            StartVisualLoading(new LoadArgs { Create = new object() });
        }

        /// <summary>
        /// A failure while saving settings is swallowed so the form still closes. The bindings are
        /// detached only after a successful save.
        /// </summary>
        private void frmLogChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool error = false;
            try
            {
                SaveSettings();
            }
            catch (Exception)
            {
                error = true;
            }
            finally
            {
                if (!error)
                {
                    bsSeries.DataSource = null;
                    bsGroups.DataSource = null;
                }
            }
        }

        #endregion

        #region Experimental UI

        /// <summary>
        /// Uses the node's saved chart settings, else the last chart used for this log type, else
        /// new settings created on the node. A saved dock layout takes priority over the separate
        /// dock side and width. dockManager1_BeforeLoadLayout rejects layouts saved under a
        /// different layout version.
        /// </summary>
        private UisLogChartForm LoadSettings()
        {
            var ui = GetUI();
            var uis = ui.GetLogChart(_logType, false) ?? UISettingsBase.S.GetLastLogChart(_logType) ?? ui.GetLogChart(_logType, true);
            if (uis.Wnd != null)
                uis.Wnd.Apply(this);
            if (!Helper.IsEmpty(uis.DockPanelLayout))
                UiHelper.RestoreLayoutFromXml(dockManager1, uis.DockPanelLayout);
            else if (Helper.In(uis.SeriesPanelDock, DockingStyle.Left, DockingStyle.Right))
            {
                dpanelSeries.Dock = uis.SeriesPanelDock;
                dpanelSeries.Width = Math.Max(DockPanelMinWidth, uis.SeriesPanelWidth);
                dpanelSeries.Visibility = DockVisibility.Visible;
            }
            if (bciRangeBreaks.Visibility == BarItemVisibility.Always)
                bciRangeBreaks.Checked = uis.ShowBreaks;
            bciShowHotTrackedY.Checked = uis.ShowHotTrackedValues;
            return uis;
        }

        /// <summary>
        /// Always writes into the node's settings and also records them as the last chart for this
        /// log type. The old alias list is cleared so the migration in worker_DoWork does not run
        /// again.
        /// </summary>
        private void SaveSettings()
        {
            var ui = GetUI();
            var uis = ui.GetLogChart(_logType, true);
            uis.Wnd = UisForm.Create(this);
            uis.DockPanelLayout = UiHelper.LayoutToXml(dockManager1);
            uis.SeriesPanelDock = dpanelSeries.Dock;
            uis.SeriesPanelWidth = dpanelSeries.Width;
            uis.SeriesPanelVisibility = dpanelSeries.Visibility;
            uis.ShowBreaks = bciRangeBreaks.Checked;
            uis.ShowHotTrackedValues = bciShowHotTrackedY.Checked;
            uis.VisibleSeriesOld = null;
            uis.VisibleSeries = ctrlLogChart1.GetSeriesUis();
            UISettingsBase.S.SetLastLogChart(uis);

            SaveUI();
        }

        #endregion

        #region Grouping

        /// <summary>
        /// Validator shape used by dlgRename and tlSeries_ValidatingEditor. A name must be
        /// non-empty, at most 15 characters, and unlike any other series name, ignoring case; the
        /// series with groupAlias is skipped, so renaming a group to its own name passes. For
        /// example, "currents" clashes with an existing "Currents".
        /// </summary>
        private bool ValidateGroupName(string newName, string groupAlias, string dummy, eDevSeries? series, out string errMsg)
        {
            errMsg = null;
            if (Helper.IsEmpty(newName))
                errMsg = T.S89.Get(Lang);
            else if (newName.Length > 15)
                errMsg = Helper.Fill(T.S90.Get(Lang), 15);
            else if (ctrlLogChart1.Series.Any(o => (o.Alias != groupAlias) && !Helper.IsEmpty(o.Name) && o.Name.Equals(newName, StringComparison.OrdinalIgnoreCase)))
                errMsg = T.Name_must_be_unique.Get(Lang);
            return errMsg == null;
        }

        /// <summary>
        /// The Group column appears only when at least one group exists. The list under "Set group"
        /// is rebuilt in group order, so barlistGroups_ListItemClick can map a clicked index back
        /// to a name.
        /// </summary>
        private void ActualizeGroupColumnVisibility()
        {
            colGroup.Visible = ctrlLogChart1.Groups.Any();
            barlistGroups.Strings.Clear();
            barlistGroups.Strings.AddRange(ctrlLogChart1.Groups.Select(o => o.Name).ToArray());
        }

        private void CreateGroup(LogSeries[] childs)
        {
            // The suggested name numbers the new group after the existing ones; with two groups it
            // gets 3.
            string newName = Helper.Fill(T.GroupN.Get(Lang), ctrlLogChart1.Groups.Count() + 1);
            var dlg = new dlgRename(newName, Lang, ValidateGroupName, null, null, null, T.NewGroup, T.Group_name);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A null result from AddGroup ends the operation with no change.
                var group = ctrlLogChart1.AddGroup(dlg.GetResult());
                if (group != null)
                {
                    repoICB_Groups.Items.Add(new ImageComboBoxItem(group.Name, group.Alias));
                    gvSeries.BeginDataUpdate();
                    if (!Helper.IsEmpty(childs))
                    {
                        // Points are rebuilt only if some child had none yet. Children are made
                        // visible so they appear in the group.
                        var needCreatePoints = false;
                        foreach (var child in childs)
                        {
                            needCreatePoints |= child.PointCount == 0;
                            child.Visible = true;
                            ctrlLogChart1.AddToGroup(group, child);
                        }
                        if (needCreatePoints)
                        {
                            Cursor = Cursors.WaitCursor;
                            ctrlLogChart1.CreatePointsForVisibleSeriesIsNeeded(null);
                            Cursor = Cursors.Default;
                        }
                    }
                    ActualizeGroupColumnVisibility();
                    gvSeries.EndDataUpdate();
                    bsGroups.ResetBindings(false);
                    ctrlLogChart1.Actualize();
                }
            }
        }

        private void bbiNewGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateGroup(null);
        }

        private void bbiAddToNewGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            var series = GetSeriesForMenuItem();
            if (series.Length > 0)
                CreateGroup(series);
        }

        /// <summary>
        /// Nothing happens while a tree cell is being edited. A group is removed along with its
        /// combo item; a visible series is only hidden, matching the "Hide" caption. A hidden
        /// series is left as it is.
        /// </summary>
        private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tlSeries.ActiveEditor != null)
                return;

            if (CurrentNode == null)
                return;

            if (tlSeries.FocusedNode == null)
                return;

            if (CurrentNode.IsGroup)
            {
                var group = CurrentNode;
                gvSeries.BeginDataUpdate();
                for (int i = 0; i < repoICB_Groups.Items.Count; i++)
                    if (repoICB_Groups.Items[i].Value == (object)group.Alias)
                    {
                        repoICB_Groups.Items.RemoveAt(i);
                        break;
                    }
                ctrlLogChart1.DeleteGroup(group);
                ActualizeGroupColumnVisibility();
                gvSeries.EndDataUpdate();
                bsGroups.ResetBindings(false);
                ctrlLogChart1.Actualize();
            }
            else if (CurrentNode.Visible)
            {
                ToggleSeries(new[] { CurrentNode }, false);
            }
        }

        /// <summary>
        /// Group names are unique (see ValidateGroupName), so looking up the clicked name finds
        /// exactly that group. Moved series are made visible.
        /// </summary>
        private void barlistGroups_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            var series = GetSeriesForMenuItem();
            if (series.Length > 0)
            {
                var name = barlistGroups.Strings[e.Index];
                var group = ctrlLogChart1.Groups.FirstOrDefault(o => o.Name == name);
                if (group != null)
                {
                    gvSeries.BeginDataUpdate();
                    foreach (var child in series)
                    {
                        child.Visible = true;
                        ctrlLogChart1.AddToGroup(group, child);
                    }
                    gvSeries.EndDataUpdate();
                    bsGroups.ResetBindings(false);
                    ctrlLogChart1.Actualize();
                }
            }
        }

        private void bbiResetGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            var series = GetSeriesForMenuItem();
            if (series.Length > 0)
            {
                gvSeries.BeginDataUpdate();
                foreach (var child in series)
                    ctrlLogChart1.UnGroup(child);
                gvSeries.EndDataUpdate();
                bsGroups.ResetBindings(false);
                ctrlLogChart1.Actualize();
            }
        }

        /// <summary>
        /// Returns the series for the grid's selected rows, with a selected group row replaced by
        /// all data rows beneath it. Returns an empty array when nothing is selected.
        /// </summary>
        private LogSeries[] GetSeriesForMenuItem()
        {
            var list = new List<LogSeries>();
            var rows = gvSeries.GetSelectedRows();
            if (rows.Length > 0)
            {
                foreach (var r in rows)
                {
                    if (gvSeries.IsGroupRow(r))
                    {
                        var childRows = new List<object>();
                        GetChildRows(gvSeries, r, childRows);
                        list.AddRange(childRows.Select(o => o as LogSeries));
                    }
                    else
                    {
                        var series = gvSeries.GetRow(r) as LogSeries;
                        if (series != null)
                            list.Add(series);
                    }
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Walks nested group rows recursively; the Contains check keeps each data row once within
        /// the list passed in.
        /// </summary>
        private static void GetChildRows(GridView gview, int groupRowHandle, List<object> childRows)
        {
            if (!gview.IsGroupRow(groupRowHandle))
                return;
            var childrenCount = gview.GetChildRowCount(groupRowHandle);
            for (int i = 0; i < childrenCount; i++)
            {
                var handle = gview.GetChildRowHandle(groupRowHandle, i);
                if (gview.IsGroupRow(handle))
                    GetChildRows(gview, handle, childRows);
                else
                {
                    var item = gview.GetRow(handle);
                    if (!childRows.Contains(item))
                        childRows.Add(item);
                }
            }
        }

        /// <summary>
        /// The grid is focused first so its Enter handler refreshes the command states; the menu
        /// opens only over a row.
        /// </summary>
        private void gcSeries_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!gcSeries.Focused)
                    gcSeries.Focus();
                var p = gcSeries.PointToClient(MousePosition);
                var gHitInfo = gvSeries.CalcHitInfo(p);
                if (gHitInfo.InRow)
                    popupGridMenu.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Draws the same framed swatch as the grid's Color column, but only for visible series
        /// that are not groups.
        /// </summary>
        private void tlSeries_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            var series = e.Node.TreeList.GetDataRecordByNode(e.Node) as LogSeries;
            if (series == null)
                return;

            if (e.Column == tcolColor)
            {
                e.CellText = null;
                if (series.Visible && !series.IsGroup)
                {
                    Rectangle r;
                    int p = 2;
                    r = new Rectangle(e.Bounds.X + p, e.Bounds.Y + p, e.Bounds.Width - p * 2, e.Bounds.Height - p * 2);
                    e.Cache.FillRectangle(e.Cache.GetSolidBrush(Color.Black), r);
                    p = 3;
                    r = new Rectangle(e.Bounds.X + p, e.Bounds.Y + p, e.Bounds.Width - p * 2, e.Bounds.Height - p * 2);
                    e.Cache.FillRectangle(e.Cache.GetSolidBrush(series.Color), r);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// The tree's current record. An IndexOutOfRangeException from the binding source is turned
        /// into null, so callers only need a null check.
        /// </summary>
        private LogSeries CurrentNode
        {
            get
            {
                try
                {
                    return bsGroups.Current as LogSeries;
                }
                catch (System.IndexOutOfRangeException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A committed name edit is written to the series and the chart redrawn; any failure is
        /// shown rather than thrown.
        /// </summary>
        private void tlSeries_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (e.Column == tcolName)
            {
                try
                {
                    if (CurrentNode != null)
                    {
                        CurrentNode.Name = e.Value as string;
                        ctrlLogChart1.Actualize();
                    }
                }
                catch (Exception ex)
                {
                    frmError.ShowError("Rename error", ex);
                }
            }
        }

        private void tlSeries_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
        }

        /// <summary>
        /// The tree is not editable by default, so it is switched back to non-editable whenever its
        /// editor closes.
        /// </summary>
        private void tlSeries_HiddenEditor(object sender, EventArgs e)
        {
            tlSeries.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Plain Enter on a node with children, outside an editor, expands or collapses it.
        /// </summary>
        private void tlSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (!tlSeries.Focused)
                return;

            if ((tlSeries.FocusedNode != null) && (CurrentNode != null) && (tlSeries.ActiveEditor == null) && (e.KeyCode == Keys.Return) && !e.Control && !e.Alt && !e.Shift && tlSeries.FocusedNode.HasChildren)
            {
                var b = tlSeries.FocusedNode.Expanded;
                tlSeries.FocusedNode.Expanded = !b;
            }
        }

        /// <summary>
        /// Pressing any button on a node focuses it first, so context menu commands act on the node
        /// under the cursor. Ctrl+left click where the hit has a column clears sorting back to
        /// Position order.
        /// </summary>
        private void tlSeries_MouseDown(object sender, MouseEventArgs e)
        {
            var tv = sender as TreeList;
            var hInfo = tv.CalcHitInfo(e.Location);
            if ((hInfo != null) && (hInfo.Node != null))
                tv.FocusedNode = hInfo.Node;
            if ((e.Button == MouseButtons.Left) && (Control.ModifierKeys == Keys.Control))
                if (hInfo.Column != null)
                    ContextMenuItem_ClearSorting_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// The tree context menu opens only when the right click lands on a node.
        /// </summary>
        private void tlSeries_MouseUp(object sender, MouseEventArgs e)
        {
            var tl = sender as TreeList;
            var hInfo = tl.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                if (!tl.Focused)
                    tl.Focus();
                if ((hInfo != null) && (hInfo.Node != null))
                    popupTreeMenu.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// Groups without children are drawn in grey italic, lighter when focused; groups with
        /// children are bold. Both fonts are created once and cached.
        /// </summary>
        private void tlSeries_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if ((e.Node == null) || (e.Column == null))
                return;
            var node = tlSeries.GetDataRecordByNode(e.Node);
            var series = node as LogSeries;
            if (series == null)
                return;
            if (series.IsGroup)
            {
                if (!e.Node.HasChildren)
                {
                    e.Appearance.ForeColor = e.Node.Focused ? Color.LightGray : Color.Gray;
                    if (_fontGroupNoChildren == null)
                        _fontGroupNoChildren = new Font(e.Appearance.GetFont(), FontStyle.Italic);
                    e.Appearance.Font = _fontGroupNoChildren;
                }
                else
                {
                    if (_fontGroup == null)
                        _fontGroup = new Font(e.Appearance.GetFont(), FontStyle.Bold);
                    e.Appearance.Font = _fontGroup;
                }
            }
        }

        private Font _fontGroupNoChildren;
        private Font _fontGroup;

        /// <summary>
        /// Applies only to edits of the Name column of an existing node. It repeats the empty and
        /// 15-character checks with its own messages, then checks uniqueness through
        /// ValidateGroupName.
        /// </summary>
        private void tlSeries_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (CurrentNode == null)
                return;

            if (tlSeries.FocusedColumn == tcolName)
            {
                string name = e.Value as string;
                if (Helper.IsEmpty(name))
                {
                    e.ErrorText = T.S89.Get(Lang);
                    e.Valid = false;
                }
                else if (name.Length > 15)
                {
                    e.ErrorText = Helper.Fill(T.S90.Get(Lang), 15);
                    e.Valid = false;
                }
                else
                {
                    string errMsg;
                    if (!ValidateGroupName(name, CurrentNode.Alias, null, null, out errMsg))
                    {
                        e.ErrorText = errMsg;
                        e.Valid = false;
                    }
                }
            }
        }

        private void tlSeries_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)
        {
            InitTreeListColumnContextMenu(sender as TreeList, e);
        }

        /// <summary>
        /// Adjusts the built-in column header menu, identifying items by their TreeListStringId
        /// tag. The customization item is hidden outside dev mode, and the sort items are hidden
        /// when the column cannot sort. Items are removed only after the loop, because the
        /// collection cannot change while it is enumerated. Unless the menu is for the Color
        /// column, check items for the Band, Feeder and Recloser columns are added.
        /// </summary>
        private void InitTreeListColumnContextMenu(TreeList tview, TreeListMenuEventArgs e)
        {
            var menu = (TreeListColumnMenu)e.Menu;
            var itemsShouldRemove = new List<DXMenuItem>();
            int i;
            int miClearSortingIndex = -1;

            i = 0;
            foreach (DXMenuItem item in menu.Items)
            {
                var type = (TreeListStringId)item.Tag;
                if (type == TreeListStringId.MenuColumnBestFit)
                    item.BeginGroup = true;
                else if (type == TreeListStringId.MenuColumnBestFitAllColumns)
                    item.BeginGroup = false;
                else if (type == TreeListStringId.MenuColumnCustomization)
                {
                    if (!_devMode)
                    {
                        item.Visible = false;
                        itemsShouldRemove.Add(item);
                    }
                }
                else if (type == TreeListStringId.MenuColumnSortAscending)
                {
                    if (!menu.Column.OptionsColumn.AllowSort)
                    {
                        item.Visible = false;
                        itemsShouldRemove.Add(item);
                    }
                    else
                        item.Image = Properties.Resources.sort_acs_16;
                }
                else if (type == TreeListStringId.MenuColumnSortDescending)
                {
                    if (!menu.Column.OptionsColumn.AllowSort)
                    {
                        item.Visible = false;
                        itemsShouldRemove.Add(item);
                    }
                    else
                    {
                        miClearSortingIndex = i;
                        item.Image = Properties.Resources.sort_desc_16;
                    }
                }

                i++;
            }

            menu.Items.BeginUpdate();

            // Clear sorting is offered only when the descending item was kept and the column is
            // sorted.
            if ((miClearSortingIndex >= 0) && (menu.Column.SortOrder != SortOrder.None))
            {
                var mi = new DXMenuItem();
                mi.Caption = T.MenuColumnClearSorting.Get(Lang);
                mi.Click += ContextMenuItem_ClearSorting_Click;
                mi.Visible = true;
                mi.Image = Properties.Resources.clear_sorting_16;
                menu.Items.Insert(miClearSortingIndex + 1, mi); // После "Сортировать по убыванию"
            }

            for (i = 0; i < itemsShouldRemove.Count; i++)
                menu.Items.Remove(itemsShouldRemove[i]);

            if (menu.Column != tcolColor)
            {
                TreeListColumn[] cols = new[] { tcolBand, tcolFeeder, tcolRecloser };
                var first = true;
                foreach (var col in cols)
                {
                    var cbMenuItem = new DXMenuCheckItem(col.Caption, col.Visible);
                    cbMenuItem.CheckedChanged += ContextMenuItem_ShowTreeColumn_CheckedChanged;
                    cbMenuItem.BeginGroup = first;
                    first = false;
                    cbMenuItem.Tag = new ColumnVisibility_MenuArgs(menu.Column, col);
                    menu.Items.Add(cbMenuItem);
                }
            }

            menu.Items.EndUpdate();
        }

        /// <summary>
        /// Clearing sorting restores ascending Position order, which MoveNode and tlSeries_DragDrop
        /// maintain.
        /// </summary>
        private void ContextMenuItem_ClearSorting_Click(object sender, EventArgs e)
        {
            tlSeries.ClearSorting();
            tcolPosition.SortOrder = SortOrder.Ascending;
        }

        /// <summary>
        /// A column switched on is placed just after the column whose header menu was used.
        /// </summary>
        private void ContextMenuItem_ShowTreeColumn_CheckedChanged(object sender, EventArgs e)
        {
            var menuItem = sender as DXMenuCheckItem;
            if (menuItem != null)
            {
                var args = menuItem.Tag as ColumnVisibility_MenuArgs;
                if (args != null)
                {
                    args.ColumnToShow.Visible = menuItem.Checked;
                    if (menuItem.Checked)
                        args.ColumnToShow.VisibleIndex = args.Column.VisibleIndex + 1;
                }
            }
        }

        /// <summary>
        /// Shows only the tree menu links whose items are enabled.
        /// </summary>
        private void TogglePopupMenuItems()
        {
            foreach (LinkPersistInfo info in popupTreeMenu.LinksPersistInfo)
            {
                if (info.Link != null)
                    info.Link.Visible = info.Item.Enabled;
            }
        }

        private void bbiMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveNode(CurrentNode, eMoveDirection.Up);
        }

        private void bbiMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveNode(CurrentNode, eMoveDirection.Down);
        }

        private enum eMoveDirection { Up, Down }

        /// <summary>
        /// The peers are the visible root series when the node is a root, else the visible members
        /// of its group. The node swaps Position with the nearest peer in the chosen direction. For
        /// positions 1, 3, 5, moving 3 up swaps it with 1. Nothing happens with fewer than two
        /// peers or at either end.
        /// </summary>
        private void MoveNode(LogSeries node, eMoveDirection direction)
        {
            if (node == null)
                return;

            LogSeries[] others;
            if (node.IsRoot)
                others = ctrlLogChart1.Series.Where(o => o.IsRoot && o.Visible).ToArray();
            else
                others = ctrlLogChart1.Series.Where(o => (o.GroupAlias == node.GroupAlias) && o.Visible).ToArray();

            if (others.Length > 1)
            {
                var nodesToMove = others.Where(o => (direction == eMoveDirection.Up ? o.Position < node.Position : direction == eMoveDirection.Down ? o.Position > node.Position : false)).ToArray();
                if (nodesToMove.Length > 0)
                {
                    LogSeries swappedNode = null;
                    if (direction == eMoveDirection.Up)
                        swappedNode = nodesToMove.OrderByDescending(o => o.Position).First();
                    else if (direction == eMoveDirection.Down)
                        swappedNode = nodesToMove.OrderBy(o => o.Position).First();

                    int tmp = node.Position;
                    node.Position = swappedNode.Position;
                    swappedNode.Position = tmp;

                    tlSeries.RefreshDataSource();
                    // Focus follows the moved node so that repeated moves continue with it.
                    SetFocusedNode(node, false);
                    ctrlLogChart1.Actualize();
                }
            }
        }

        /// <summary>
        /// Looks the node up by Alias, the tree's KeyFieldName; an unknown alias does nothing.
        /// </summary>
        private void SetFocusedNode(string alias, bool doExpand)
        {
            var tln = tlSeries.FindNodeByKeyID(alias);
            if (tln != null)
            {
                if (doExpand)
                    tln.Expanded = true;
                tlSeries.SetFocusedNode(tln);
            }
        }

        private void SetFocusedNode(LogSeries node, bool doExpand)
        {
            if (node == null)
                return;
            SetFocusedNode(node.Alias, doExpand);
        }

        /// <summary>
        /// Only groups can be renamed here. The new name is also written into the matching group
        /// combo item so the grid shows it.
        /// </summary>
        private void bbiRenameGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            var group = CurrentNode;
            if ((group == null) || !group.IsGroup)
                return;

            var dlg = new dlgRename(group.Name, Lang, ValidateGroupName, group.Alias, null, null, null, null);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                group.Name = dlg.GetResult();
                gvSeries.BeginDataUpdate();
                repoICB_Groups.Items.BeginUpdate();
                foreach (ImageComboBoxItem item in repoICB_Groups.Items)
                    if (group.Alias == item.Value as string)
                    {
                        item.Description = group.Name;
                        break;
                    }
                repoICB_Groups.EndUpdate();
                gvSeries.EndDataUpdate();
                bsGroups.ResetBindings(false);
                ctrlLogChart1.Refresh();
            }
        }

        /// <summary>
        /// While a tree cell is being edited, the Delete shortcut is cancelled so the key edits the
        /// text instead of hiding a series.
        /// </summary>
        private void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            if (e.Shortcut.Key == Keys.Delete)
                if (tlSeries.ActiveEditor != null)
                    e.Cancel = true;
        }

        /// <summary>
        /// Focus moving between the tree and the grid changes which commands apply, so their
        /// enabled state is refreshed.
        /// </summary>
        private void tlSeries_Enter(object sender, EventArgs e)
        {
            ToggleButtons();
        }

        private void gcSeries_Enter(object sender, EventArgs e)
        {
            ToggleButtons();
        }

        private void bsGroups_CurrentChanged(object sender, EventArgs e)
        {
            ToggleButtons();
        }

        /// <summary>
        /// Allows a move between siblings, or between nodes in two different groups. Otherwise
        /// three cases are allowed: a grouped series onto a root series, a grouped series onto a
        /// group it is not in, and a root series onto a grouped series. Dropping onto itself or
        /// onto empty space is refused.
        /// </summary>
        private DragDropEffects GetDragDropEffect(TreeList tl, TreeListNode dragNode)
        {
            var p = tl.PointToClient(Control.MousePosition);
            var targetNode = tl.CalcHitInfo(p).Node;
            if ((dragNode != null) && (targetNode != null) && (dragNode != targetNode))
            {
                if ((dragNode.ParentNode == targetNode.ParentNode) || ((dragNode.ParentNode != null) && (targetNode.ParentNode != null) && (dragNode.ParentNode != targetNode.ParentNode)))
                    return DragDropEffects.Move;
                var dragged = tl.GetDataRecordByNode(dragNode) as LogSeries;
                var target = tl.GetDataRecordByNode(targetNode) as LogSeries;
                if ((dragged != null) && (target != null))
                {
                    if (!dragged.IsGroup && !target.IsGroup && !dragged.IsRoot && target.IsRoot)
                        return DragDropEffects.Move;
                    if (!dragged.IsGroup && !dragged.IsRoot && target.IsGroup && (dragged.GroupAlias != target.Alias))
                        return DragDropEffects.Move;
                    if (!dragged.IsGroup && dragged.IsRoot && !target.IsGroup && !target.IsRoot)
                        return DragDropEffects.Move;
                }
            }
            return DragDropEffects.None;
        }

        private void tlSeries_DragOver(object sender, DragEventArgs e)
        {
            var node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            e.Effect = GetDragDropEffect(sender as TreeList, node);
        }

        private void tlSeries_AfterDragNode(object sender, NodeEventArgs e)
        {
            tlSeries.RefreshDataSource();
            gvSeries.BeginDataUpdate();
            gvSeries.EndDataUpdate();
            ctrlLogChart1.Actualize();
        }

        /// <summary>
        /// Fixes the dragged series' group membership, then renumbers Positions among the target's
        /// siblings. The list excludes the dragged series; it goes before the target when it came
        /// from below, and after it otherwise. Example: A1 B2 C3 D4, with D dropped on B: the list
        /// A, B, C becomes A, D, B, C, numbered 1 to 4. Groups keep their membership and are only
        /// reordered.
        /// </summary>
        private void tlSeries_DragDrop(object sender, DragEventArgs e)
        {
            var treeList = sender as TreeList;
            var p = treeList.PointToClient(new Point(e.X, e.Y));
            var dragged_node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            var target_node = treeList.CalcHitInfo(p).Node;
            var dragged = treeList.GetDataRecordByNode(dragged_node) as LogSeries;
            var target = treeList.GetDataRecordByNode(target_node) as LogSeries;
            if ((dragged != null) && (target != null))
            {
                var needUngroup = false;
                LogSeries newGroup = null;

                if (!dragged.IsGroup)
                {
                    // Dropping onto a group, or onto a series in another group, takes the series
                    // out of its current group and puts it into that group. The target's parent is
                    // looked up by GroupAlias.
                    if (target.IsGroup || (!target.IsRoot && (target.GroupAlias != dragged.GroupAlias)))
                    {
                        if (!dragged.IsRoot)
                        {
                            needUngroup = true;
                        }
                        if (target.IsGroup)
                            newGroup = target;
                        else if (!Helper.IsEmpty(target.GroupAlias))
                            newGroup = ctrlLogChart1.Series.FirstOrDefault(o => o.Alias == target.GroupAlias);
                    }
                    // Dropping a grouped series onto a root series makes it a root series.
                    if (!target.IsGroup && target.IsRoot && !dragged.IsRoot)
                    {
                        needUngroup = true;
                    }
                }

                if (needUngroup)
                    ctrlLogChart1.UnGroup(dragged);
                if (newGroup != null)
                    ctrlLogChart1.AddToGroup(newGroup, dragged);

                // Перестановка позиций
                var nodes = ctrlLogChart1.Series.Where(o => o.GroupAlias == target.GroupAlias && (object)o != dragged).OrderBy(o => o.Position).ToList();
                int i;
                for (i = 0; i < nodes.Count; i++)
                    if ((object)nodes[i] == target)
                    {
                        nodes.Insert((dragged.Position > target.Position) ? i : i + 1, dragged);
                        break;
                    }
                for (i = 0; i < nodes.Count; i++)
                    nodes[i].Position = i + 1;

                tlSeries.RefreshDataSource();
                gvSeries.BeginDataUpdate();
                gvSeries.EndDataUpdate();
                ctrlLogChart1.Actualize();
            }
            e.Effect = DragDropEffects.None;
        }

        private void tlSeries_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            var tv = sender as TreeList;
            bool canDrag = GetDragDropEffect(tv, tv.FocusedNode) != DragDropEffects.None;
            e.ImageIndex = canDrag ? -1 : -1;
        }

        private void bciShowHotTrackedY_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            ctrlLogChart1.ShowHotTrackedY = bciShowHotTrackedY.Checked;
            ctrlLogChart1.Actualize();
        }

        /// <summary>
        /// Before the first build finishes, bsSeries has no data source and there is nothing to
        /// update.
        /// </summary>
        private void gvSeries_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (bsSeries.DataSource != null)
                ToggleButtons();
        }

        private void tlSeries_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (bsSeries.DataSource != null)
                ToggleButtons();
        }

        private void bciRangeBreaks_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            ctrlLogChart1.ShowRangeBreaks = bciRangeBreaks.Checked;
            ctrlLogChart1.Refresh();
        }

        /// <summary>
        /// A saved dock layout is loaded only if it was saved under the current LayoutVersion;
        /// otherwise the designer layout stays.
        /// </summary>
        private void dockManager1_BeforeLoadLayout(object sender, LayoutAllowEventArgs e)
        {
            if (e.PreviousVersion != dockManager1.LayoutVersion)
                e.Allow = false;
        }
        #endregion

        #region Locale

        /// <summary>
        /// Called from each constructor. It sets the window title, menu, column, and dock panel
        /// captions, and the language-specific help file path; the tree and grid columns share
        /// captions.
        /// </summary>
        protected override void LocalizeControls(eLangs lang)
        {
            this.Text = GetHeaderText(lang);
            bar2.BarName = T.MainMenu.Get(lang);
            bar2.Text = T.MainMenu.Get(lang);
            bar3.BarName = T.Status_bar.Get(lang);
            bar3.Text = T.Status_bar.Get(lang);

            #region Chart
            ctrlLogChart1.SetLang(lang);
            #endregion

            #region Grid
            colFeeder.Caption = T.Feeder_name.Get(lang);
            tcolFeeder.Caption = T.Feeder_name.Get(lang);
            colRecloser.Caption = T.Recloser_name.Get(lang);
            tcolRecloser.Caption = T.Recloser_name.Get(lang);
            colName.Caption = T.Name.Get(lang);
            tcolName.Caption = T.Name.Get(lang);
            colBand.Caption = T.Category.Get(lang);
            tcolBand.Caption = T.Category.Get(lang);
            bsiAddToGroup.Caption = T.Add_to_group.Get(lang);
            bbiCheckAll.Caption = T.Show.Get(lang);
            bbiUncheckAll.Caption = T.Hide.Get(lang);
            bbiRenameGroup.Caption = T.S448.Get(lang);
            #endregion

            #region Tree
            bbiNewGroup.Caption = T.NewGroup.Get(lang) + "...";
            bbiAddToNewGroup.Caption = T.NewGroup.Get(lang) + "...";
            bbiResetGroup.Caption = T.ClearGroup.Get(lang);
            bbiMoveUp.Caption = T.MoveNodeUp.Get(lang);
            bbiMoveDown.Caption = T.MoveNodeDown.Get(lang);
            #endregion

            bciShowHotTrackedY.Caption = bciShowHotTrackedY.Hint = T.Value_under_mouse_cursor.Get(lang);
            bciRangeBreaks.Caption = bciRangeBreaks.Hint = T.Show_chart_breaks.Get(lang);
            bbiExport.Caption = T.Export.Get(lang);
            dpanelSeries.Text = T.Chart_selector.Get(lang);
            dpanelArrangement.Text = T.Ordering_and_grouping.Get(lang);
            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }
        #endregion
    }
}
