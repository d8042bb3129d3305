/*
 * Lists the TCC libraries of one type in a grid, plots the focused library's curve on a log-log
 * chart, and lets the user create, clone, edit, delete, import and export libraries, or pick one
 * and close with OK. Three modes (Editor, Selector, Viewer) come from the static factory methods
 * and decide which bars, groups and actions appear. When the form is shown, a BackgroundWorker
 * runs a TCCLibraryLoader. Its completion fills Libraries and the reference map, then sets the
 * type selector. A type change rebinds bsTCCLibs, and each current-row change runs
 * SetCurrentLibrary, which feeds the parameter controls and rebuilds the curve points. Save writes
 * the whole list through TCCLibraryManager.Save, and per-mode layout settings are stored when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using OBDETO.Data;
using OBDETO.Data.TCC;
using OBDETO.Localization;
using MellaVan.Data;
using OBDETO.UI.UIS;
using CYDENOR.Common;
using DevExpress.XtraLayout;
using OBDETO.AllDevices.Base;

namespace OBDETO.UI.TCC
{
    public partial class frmTCCLibrary : Form
    {
        /// <summary>
        /// Supplies localized TCC type names and is handed to every parameter control's Init.
        /// </summary>
        readonly Metabase Meta;
        readonly eLangs Lang;
        /// <summary>
        /// Starts at -1000 so that the first assignment of 0 in SetCurrentLibrary counts as a
        /// change and triggers ResetChartZoom; the setter does nothing when the value is unchanged.
        /// </summary>
        int fZoomFactor = -1000;
        /// <summary>
        /// Editor allows changes to libraries; Selector is a fixed dialog for choosing one library
        /// and confirming with OK; Viewer shows a library read-only.
        /// </summary>
        enum eModes { Editor, Selector, Viewer }
        readonly eModes Mode;

        /// <summary>
        /// Used as the starting type when no initial or remembered library is found; the
        /// constructor substitutes UserDefinedAnsi when null is passed.
        /// </summary>
        readonly eTCCTypes InitialTCCType;
        /// <summary>
        /// When it is non-empty, it takes precedence over the remembered selection in
        /// worker_RunWorkerCompleted.
        /// </summary>
        readonly string InitialLibraryUniqueKey;
        /// <summary>
        /// Passed to the loader. In Selector mode its recloser series can also restrict which
        /// libraries are listed.
        /// </summary>
        readonly vCMInfo CMInfo;
        /// <summary>
        /// When set, and the loader returns a reference map, it initializes the node selector and
        /// allows RefCount to be filled; it is also forwarded to the editor opened from the link
        /// label.
        /// </summary>
        readonly FeederTree FTree;

        /// <summary>
        /// Shared setup run first by the main constructor through this(). It hides group borders so
        /// that collapsed groups take up only their header strip, hides the duplicate warning, and
        /// creates the progress bar.
        /// </summary>
        private frmTCCLibrary()
        {
            InitializeComponent();
            lcgLibraries.GroupBordersVisible = false;
            lcgBasic.GroupBordersVisible = false;
            lcgANSI_IEC.GroupBordersVisible = false;
            lcgTELI.GroupBordersVisible = false;
            lcgPoints.GroupBordersVisible = false;
            lcgEditButtons.GroupBordersVisible = false;
            lcgSelectorButtons.GroupBordersVisible = false;
            // The warning is shown only by bSave_Click when another library with the same
            // parameters is found.
            SameParamsErrorVisible = false;
            // The progress bar replaces the hidden layout while StartVisualLoad runs the loader.
            progress = UiHelper.CreateInitialProgressBar(this);
            // Lets a click on a group header toggle the group's expansion.
            UiHelper.AddLayoutGroupExpandOnClick(this);
        }

        /// <summary>
        /// Main constructor behind the three factories. The order matters: Mode must be set before
        /// LoadSettings, which chooses the settings object by mode. Localization must come after
        /// the controls are initialized.
        /// </summary>
        private frmTCCLibrary(
            Metabase meta,
            eLangs lang,
            eModes mode,
            eTCCTypes? tccType,
            string libUniqueKey,
            vCMInfo cmInfo = null,
            FeederTree fTree = null) : this()
        {
            this.Meta = meta;
            this.Lang = lang;
            this.Mode = mode;
            this.InitialTCCType = tccType ?? eTCCTypes.UserDefinedAnsi;
            this.InitialLibraryUniqueKey = libUniqueKey;
            this.CMInfo = cmInfo;
            this.FTree = fTree;
            // Restores the window placement, the left pane width, grid column widths and sort
            // orders, and the remembered expand states of the parameter groups.
            this.LoadSettings();

            // Help topic 47 for Selector, 32 for Editor and Viewer; 47 is also the fallback.
            var keyword = 47;

            if (mode == eModes.Selector)
                keyword = 47;
            else if (
                mode == eModes.Editor
                ||
                mode == eModes.Viewer)
                keyword = 32;

            helpProvider1.SetHelpKeyword(this, keyword.ToString()); 
            
            // In Selector and Viewer modes the menu bar, which holds the type selector, appears
            // only when no type was given, so the user can pick one; in Editor it is always shown.
            barMainMenu.Visible =
                Helper.In(
                    this.Mode, 
                    eModes.Selector, 
                    eModes.Viewer) 
                ? tccType == null 
                : true;
            // The status bar carries the guide-line readouts and the zoom caption, and is hidden
            // only in Selector mode.
            barStatus.Visible = !this.SelectorMode;

            // Batches the group changes so the layout is recalculated once.
            layoutControl1.SuspendLayout();
            layoutControl1.BeginUpdate();
            // The OK, Cancel and editor-link group is opened only in Selector mode. With its
            // borders hidden, a collapsed group shows nothing useful.
            lcgSelectorButtons.Expanded = this.SelectorMode;
            // Reference information is never shown in Selector or Viewer modes.
            lcgReferences.Visibility = 
                Helper.In(
                    this.Mode, 
                    eModes.Selector, 
                    eModes.Viewer)
                ? LayoutVisibility.Never
                : LayoutVisibility.Always;
            layoutControl1.EndUpdate();
            layoutControl1.ResumeLayout();

            // Selector and Viewer act as fixed-size dialogs with single-row selection and no
            // reference column. Every library-changing command except Export is hidden from the
            // bar.
            if (Helper.In(this.Mode, eModes.Selector, eModes.Viewer))
            {
                MaximizeBox = false;
                MinimizeBox = false;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                // With the guide line hidden, HasGuideLineX is false, so SetGuideLineXPos does
                // nothing and dragging cannot start in these modes.
                this.GuideLineX.Visible = false;
                gvTCCLibs.OptionsSelection.MultiSelect = false;
                colRefCount.Visible = false;
                bbiCreate.Visibility = BarItemVisibility.Never;
                bbiClone.Visibility = BarItemVisibility.Never;
                bbiEdit.Visibility = BarItemVisibility.Never;
                bbiDelete.Visibility = BarItemVisibility.Never;
                bbiImport.Visibility = BarItemVisibility.Never;

            }

            // The controls need the metadata and language before any library is assigned. The
            // ANSI/IEC and tabular controls also receive the selector flag.
            ctrlTCCParams_Basic1.Init(meta, lang);
            ctrlTCCParams_ANSI_IEC1.Init(meta, lang, this.SelectorMode);
            ctrlTCCParams_TELI1.Init(meta, lang);
            ctrlTCCParams_Tabular1.Init(meta, lang, this.SelectorMode);
            // Sets a generic caption; beiTCCType_EditValueChanged later replaces it with a
            // type-specific title.
            LocalizeControls(lang);

            // Viewer opens on the parameters group that matches the given type, with the library
            // list collapsed and every control read-only. With a null type, none of the three type
            // groups is opened.
            if (this.Mode == eModes.Viewer)
            {
                layoutControl1.BeginUpdate();
                layoutControl1.SuspendLayout();

                lcgLibraries.Expanded = false;
                lcgBasic.Expanded = true;
                lcgANSI_IEC.Expanded = Helper.In(tccType, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec);
                lcgTELI.Expanded = tccType == eTCCTypes.UserDefinedTELI && tccType.HasValue;
                lcgPoints.Expanded = tccType == eTCCTypes.UserDefinedTabular && tccType.HasValue;
                lcgReferences.GroupBordersVisible = false;
                lcgReferences.Expanded = false;
                lcgEditButtons.Expanded = false;

                layoutControl1.ResumeLayout();
                layoutControl1.EndUpdate();

                ctrlTCCParams_Basic1.ReadOnly = true;
                ctrlTCCParams_ANSI_IEC1.ReadOnly = true;
                ctrlTCCParams_TELI1.ReadOnly = true;
                ctrlTCCParams_Tabular1.ReadOnly = true;
            }
        }

        /// <summary>
        /// Editor factory. It never receives a preselected key or CMInfo, so its starting library
        /// comes from the remembered SelectedId, if any.
        /// </summary>
        public static frmTCCLibrary CreateEditor(
            Metabase meta,
            eLangs lang,
            eTCCTypes tccType = eTCCTypes.UserDefinedAnsi,
            FeederTree fTree = null)
        {
            return new frmTCCLibrary(meta, lang, eModes.Editor, tccType, null, null, fTree);
        }

        /// <summary>
        /// Selector factory. A non-empty libUniqueKey preselects that library; a null type makes
        /// the type selector visible.
        /// </summary>
        public static frmTCCLibrary CreateSelector(
            Metabase meta,
            eLangs lang,
            eTCCTypes? tccType,
            string libUniqueKey,
            vCMInfo cmInfo = null)
        {
            return new frmTCCLibrary(meta, lang, eModes.Selector, tccType, libUniqueKey, cmInfo);
        }

        /// <summary>
        /// Viewer factory. It uses the same inputs as the selector, but the form opens read-only
        /// and expanded on the library's parameters.
        /// </summary>
        public static frmTCCLibrary CreateViewer(
            Metabase meta,
            eLangs lang,
            eTCCTypes? tccType,
            string libUniqueKey,
            vCMInfo cmInfo = null)
        {
            return new frmTCCLibrary(meta, lang, eModes.Viewer, tccType, libUniqueKey, cmInfo);
        }

        private bool SelectorMode => this.Mode == eModes.Selector;

        /// <summary>
        /// Every library of every type, assigned when loading completes. The grid shows only a
        /// filtered subset, so add and remove operations must update both. It is null until the
        /// worker finishes.
        /// </summary>
        protected List<TCCLibrary> Libraries { get; private set; }

        /// <summary>
        /// Reads the type from the bar editor. Before any type is set it returns (eTCCTypes)(-1),
        /// which matches none of the four type branches used throughout the form.
        /// </summary>
        eTCCTypes TCCType
        {
            get
            {
                if (this.beiTCCType.EditValue is eTCCTypes)
                    return (eTCCTypes)this.beiTCCType.EditValue;
                else
                    return (eTCCTypes)(-1);
            }
        }

        /// <summary>
        /// The current row of the grid's binding source, or null when the list is empty. During
        /// create or clone the object being edited is not in the source, so this still returns the
        /// previously focused library.
        /// </summary>
        public TCCLibrary Library
        {
            get { return this.bsTCCLibs.Current as TCCLibrary; }
        }

        /// <summary>
        /// Maps each selected row handle to its library and skips rows that are not TCCLibrary
        /// objects. Export uses the handles to select a row again after saving.
        /// </summary>
        Dictionary<int, TCCLibrary> GetSelectedLibraries()
        {
            var hs = gvTCCLibs.GetSelectedRows();
            Dictionary<int, TCCLibrary> libs = new Dictionary<int, TCCLibrary>();

            foreach (var hi in hs)
            {
                var lib = gvTCCLibs.GetRow(hi) as TCCLibrary;
                if (lib != null)
                    libs.Add(hi, lib);
            }
            return libs;
        }

        /// <summary>
        /// The getter reads the item's ContentVisible, while the setter switches the whole item's
        /// Visibility between Always and Never.
        /// </summary>
        bool SameParamsErrorVisible
        {
            get { return this.lciValidationError.ContentVisible; }
            set { lciValidationError.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never; }
        }

        private void RefreshData()
        {
            List<TCCPoint> points = null;
            if (this.TCCType == eTCCTypes.UserDefinedTELI)
                points = this.ctrlTCCParams_TELI1.GetPoints();
            else if (Helper.In(TCCType, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec))
                points = ctrlTCCParams_ANSI_IEC1.GetPoints();
            else if (TCCType == eTCCTypes.UserDefinedTabular)
            {
                var p = ctrlTCCParams_ANSI_IEC1;
                points = ctrlTCCParams_Tabular1.GetPoints(p.Ias, p.Tm, p.Tmin, p.Tmax, p.Ip, p.Ta);
            }
            bsTCCPoint.DataSource = points;
            // Redraws at once so the new points appear without waiting for the next paint.
            this.chartControl1.Refresh();

            // The guide line keeps its position, so only the Y readout changes to match the new
            // curve.
            RefreshXYStatus();
        }

        /// <summary>
        /// Null when the chart has no XY diagram; the mouse handlers return early in that case.
        /// </summary>
        private XYDiagram Diagram
        {
            get { return this.chartControl1.Diagram as XYDiagram; }
        }

        /// <summary>
        /// The first constant line on the X axis, which the designer places at I/Ias = 2. Callers
        /// that may run without it check HasGuideLineX first.
        /// </summary>
        private ConstantLine GuideLineX
        {
            get { return this.Diagram.AxisX.ConstantLines[0]; }
        }

        /// <summary>
        /// True only when the line exists and is visible; the constructor hides it in Selector and
        /// Viewer modes.
        /// </summary>
        private bool HasGuideLineX
        {
            get
            {
                return
                    this.Diagram != null
                    &&
                    this.Diagram.AxisX.ConstantLines.Count > 0
                    &&
                    this.GuideLineX.Visible;
            }
        }

        /// <summary>
        /// Holds the cursor that was active before it was switched to VSplit; null means no
        /// override is in effect.
        /// </summary>
        Cursor defaultCursor;
        /// <summary>
        /// True from a MouseDown on the guide line until the next MouseUp.
        /// </summary>
        bool dragging = false;
        /// <summary>
        /// Set when a MouseDown lands on a series point and cleared on MouseUp.
        /// </summary>
        SeriesPoint fSelectedPoint = null;

        /// <summary>
        /// Saves the original cursor only on the first call, so repeated calls during mouse moves
        /// do not overwrite it with VSplit.
        /// </summary>
        void SetCursor()
        {
            if (defaultCursor == null)
                defaultCursor = Cursor.Current;

            Cursor.Current = Cursors.VSplit;
        }

        /// <summary>
        /// Restores the cursor only when one was saved, then clears the saved value so the next
        /// SetCursor captures a fresh one.
        /// </summary>
        void RestoreCursor()
        {
            if (defaultCursor != null)
            {
                Cursor.Current = defaultCursor;
                defaultCursor = null;
            }
        }

        /// <summary>
        /// Writes the guide line's I/Ias and the curve time at that point into the status bar. For
        /// example, with the guide at 2 on an ANSI curve, X shows "I/Ias = 2.00" and Y shows
        /// GetTimeByI(2) in the localized format. Tabular times also need the six ANSI/IEC control
        /// parameters. An unrecognized type leaves y at positive infinity.
        /// </summary>
        private void RefreshXYStatus()
        {
            if (this.GuideLineX.AxisValue is double)
            {
                double x = (double)this.GuideLineX.AxisValue;
                bsiX.Caption = Helper.Fill("I/Ias = {0:F2}", x);

                double y = double.PositiveInfinity;
                var cTCCType = this.TCCType;

                if (Helper.In(cTCCType, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec))
                    y = this.ctrlTCCParams_ANSI_IEC1.GetTimeByI(x);

                else if (cTCCType == eTCCTypes.UserDefinedTabular)
                {
                    var p = ctrlTCCParams_ANSI_IEC1;
                    y = this.ctrlTCCParams_Tabular1.GetTimeByI(x, p.Ias, p.Tm, p.Tmin, p.Tmax, p.Ip, p.Ta);
                }
                else if (cTCCType == eTCCTypes.UserDefinedTELI)
                    y = this.ctrlTCCParams_TELI1.GetTimeByI(x);

                bsiY.Caption = Helper.Fill(T.Time____0_F4___sec__.Get(Lang, false), y);
            }
            else
            {
                // Used when the axis value is not a double; both readouts then show placeholders.
                bsiX.Caption = "I/Ias = ?";
                bsiY.Caption = T.Time______sec__.Get(Lang, false);
            }
        }

        /// <summary>
        /// Moves the guide line and updates the readouts. It is ignored when the line is hidden, so
        /// in Selector and Viewer modes the guide stays where it is.
        /// </summary>
        private void SetGuideLineXPos(double x)
        {
            if (HasGuideLineX)
            {
                this.GuideLineX.AxisValue = x;
                this.RefreshXYStatus();
            }
        }

        /// <summary>
        /// Hit test for grabbing the guide line. It checks an exact match first, then whether the
        /// line's value lies between the axis values 8 pixels to the left and right of the pointer.
        /// Because the X axis is logarithmic, the tolerance is constant in pixels, not in I/Ias.
        /// For example, with the pointer at pixel 200, the line is grabbable if its value lies
        /// between the values at pixels 192 and 208.
        /// </summary>
        private bool CanDraggGuideLineX(MouseEventArgs e)
        {
            var mouseInDiagram = this.Diagram.PointToDiagram(e.Location);

            if (
                !mouseInDiagram.IsEmpty
                &&
                this.HasGuideLineX
                &&
                this.GuideLineX.AxisValue is double)
            {
                double x = (double)this.GuideLineX.AxisValue;
                // An exact double match is rare; in practice the pixel-window test below decides
                // most cases.
                if (mouseInDiagram.NumericalArgument == x)
                    return true;
                else
                {
                    var delta = 8;
                    var p0 = new Point(e.Location.X - delta, e.Location.Y);
                    var p1 = new Point(e.Location.X + delta, e.Location.Y);

                    var d0 = this.Diagram.PointToDiagram(p0);
                    var d1 = this.Diagram.PointToDiagram(p1);

                    // d0 is the value at the left edge of the window and d1 the value at the right
                    // edge.
                    if (x >= d0.NumericalArgument && x <= d1.NumericalArgument)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Records a clicked series point and starts a drag when the press is near the guide line.
        /// Capturing the mouse keeps MouseMove and MouseUp arriving at the chart even after the
        /// pointer leaves it.
        /// </summary>
        private void chartControl_MouseDown(object sender, MouseEventArgs e)
        {
            var chart = (ChartControl)sender;
            if (this.Diagram == null)
                return;

            var hit = chart.CalcHitInfo(e.Location);
            if (hit.InSeries)
            {
                fSelectedPoint = hit.SeriesPoint;
            }

            if (CanDraggGuideLineX(e))
            {
                dragging = true;
                chartControl1.Capture = true;
                SetCursor();
            }
        }

        /// <summary>
        /// Ends any drag for every button and releases the capture, so a drag never outlives a
        /// release.
        /// </summary>
        private void chartControl_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
            chartControl1.Capture = false;
            this.fSelectedPoint = null;
        }

        /// <summary>
        /// While dragging, the guide follows the pointer's X value; outside the plot area nothing
        /// moves and the normal cursor returns. After a move the guide sits under the pointer, so
        /// the hover test below keeps the split cursor during a drag.
        /// </summary>
        private void chartControl_MouseMove(object sender, MouseEventArgs e)
        {
            var diagram = this.Diagram;
            if (diagram == null)
                return;

            var mouseInDiagram = diagram.PointToDiagram(e.Location);

            if (mouseInDiagram.IsEmpty)
            {
                RestoreCursor();
                return;
            }

            if (dragging)
            {
                SetGuideLineXPos(mouseInDiagram.NumericalArgument);
            }
            if (CanDraggGuideLineX(e))
            {
                SetCursor();
            }
            else
            {
                RestoreCursor();
            }

        }

        /// <summary>
        /// A click on a series point snaps the guide to that point's argument. A click elsewhere
        /// inside the plot moves it to the clicked I/Ias.
        /// </summary>
        private void chartControl_ObjectSelected(object sender, HotTrackEventArgs e)
        {
            if (e.HitInfo.SeriesPoint != null)
            {
                SetGuideLineXPos(e.HitInfo.SeriesPoint.NumericalArgument);
            }
            else
            {
                var p = this.Diagram.PointToDiagram(e.HitInfo.HitPoint);
                if (!p.IsEmpty)
                    SetGuideLineXPos(p.NumericalArgument);
            }
        }

        /// <summary>
        /// Fills the storage-type icon editor with one item per distinct enum value. The image
        /// index is the enum's integer value, so the images in imgsStorageType must follow that
        /// order. The three known storages get long localized descriptions; any other value shows
        /// its enum name.
        /// </summary>
        private void LoadStorageTypesCombobox()
        {
            repoStorageType.Items.Clear();
            // Distinct on boxed enum values drops the duplicates that Enum.GetValues returns when
            // two names share a value.
            foreach (var en in Enum.GetValues(typeof(eTCCStorages)).Cast<object>().Distinct())
            {
                string text = en.ToString();
                if ((eTCCStorages)en == eTCCStorages.SystemLibrary)
                    text = T.System_library__Readonly__Distributed_with_the_application.Get(Lang, false);
                else if ((eTCCStorages)en == eTCCStorages.UserLibrary)
                    text = T.User_library__Editable__Stored_in_the_current_user_profile_directory_.Get(Lang, false);
                if ((eTCCStorages)en == eTCCStorages.RecloserLibrary)
                    text = T.Was_read_from_the_recloser_memory__Can_be_used__you_can_refer_to_it_in_the_protection_settings__only_in_this_particular_recloser.Get(Lang, false);
                var item = new ImageComboBoxItem(text, (object)en, (int)en);
                repoStorageType.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills the bar's type editor with the four user-defined types under their localized
        /// names, then selects tccType. A change of value runs beiTCCType_EditValueChanged, which
        /// rebuilds the layout, the grid and the chart.
        /// </summary>
        private void LoadTCCTypeSelector(eTCCTypes tccType)
        {
            RepositoryItemImageComboBox repo = this.repoTCCType;
            repo.Items.Clear();
            var types = new eTCCTypes[]
            {
                eTCCTypes.UserDefinedAnsi,
                eTCCTypes.UserDefinedIec,
                eTCCTypes.UserDefinedTELI,
                eTCCTypes.UserDefinedTabular,
            };
            foreach (var type in types)
            {
                var valName = this.Meta.GetTCCTypeValName((int)type, Lang);
                var item = new ImageComboBoxItem(valName, type);
                repo.Items.Add(item);
            }
            // An unchanged type raises no EditValueChanged, so the list is then rebuilt here.
            if (Equals(beiTCCType.EditValue, tccType))
                LoadTCCLibrarySelector();
            beiTCCType.EditValue = tccType;
        }

        /// <summary>
        /// Binds the grid to the libraries of the current type. It relies on Libraries being
        /// loaded, since its callers run only after the worker completes. In Selector mode for a
        /// recloser of series Форвард, the editor link is hidden and only ANSI or IEC libraries
        /// whose UniqueKey appears in the fixed key lists are offered. Libraries of other types are
        /// dropped entirely for that series.
        /// </summary>
        private void LoadTCCLibrarySelector()
        {
            var libs = Libraries.Where((o) => o.Type == this.TCCType).ToList();
            if (this.SelectorMode
                &&
                CMInfo != null
                &&
                CMInfo.Recloser.Series == CYDENOR.Common.eDevSeries.Форвард)
            {
                llCallEditor.Enabled = false;
                lciCallEditor.ContentVisible = false;
                var list = new List<TCCLibrary>();
                var ansiKeys = new string[]
                {
                    "49531193434c7210e20631a628513c07",
                    "cc3c91022a0d1bd77e12ad6e4c96f364",
                    "b8ffbd4edacf30e081705058b5861593"
                };
                var iecKeys = new string[]
                {
                    "21ceda4702edcad93a506dcce9097738",
                    "600f3b8e9ed6f253e9ac97c196937a80",
                    "58b6d6ef032b3711cb1a6ee67aa17cef"
                };

                foreach (var lib in libs)
                {
                    if (lib.Type == eTCCTypes.UserDefinedAnsi)
                    {
                        if (ansiKeys.Contains(lib.UniqueKey))
                            list.Add(lib);
                    }
                    else if (lib.Type == eTCCTypes.UserDefinedIec)
                    {
                        if (iecKeys.Contains(lib.UniqueKey))
                            list.Add(lib);
                    }
                }
                // The early return keeps the unfiltered list from replacing the restricted one.
                bsTCCLibs.DataSource = list;

                return;
            }
            bsTCCLibs.DataSource = libs;
        }

        /// <summary>
        /// Returns both axes and any secondary Y axes to automatic ranges, then puts the guide back
        /// at 2. Afterward the Y axis is automatic instead of the fixed 0 to 120 range set in the
        /// designer.
        /// </summary>
        private void ResetChartZoom()
        {
            this.Diagram.AxisX.Range.Auto = true;
            this.Diagram.AxisX.Range.ScrollingRange.Auto = true;
            this.Diagram.AxisY.Range.Auto = true;
            this.Diagram.AxisY.Range.ScrollingRange.Auto = true;
            foreach (SecondaryAxisY item in this.Diagram.SecondaryAxesY)
            {
                item.Range.Auto = true;
                item.Range.ScrollingRange.Auto = true;
            }
            this.SetGuideLineXPos(2);
        }

        private void chartControl1_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.SeriesPoint.Tag is TCCPoint)
            {
                var p = (TCCPoint)e.SeriesPoint.Tag;

                if (e.SeriesDrawOptions is LineDrawOptions)
                {
                    var options = (LineDrawOptions)e.SeriesDrawOptions;
                    if (this.TCCType == eTCCTypes.UserDefinedTabular
                        &&
                        this.ctrlTCCParams_Tabular1.SelectedPoint != null)
                    {
                        var sp = this.ctrlTCCParams_Tabular1.SelectedPoint;
                        // Uses exact double equality, so only a curve point built from the same
                        // table value is highlighted.
                        if (sp.I == p.I)
                        {
                            options.Marker.Size = 8;
                            options.Color = sp.T == p.T ? Color.Green : Color.Orange;
                            return;
                        }
                    }
                    if (p.IsControlPoint)
                    {
                        options.Marker.Size = 8;
                        options.Color = Color.Green;
                        e.LabelText = p.LabelText;
                        return;
                    }

                    e.LabelText = null;
                    options.Marker.Size = 4;
                }
            }
        }

        /// <summary>
        /// Resets the chart only when the counter is not already 0, because the setter ignores
        /// unchanged values.
        /// </summary>
        private void bbiResetZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ZoomFactor = 0;
        }

        /// <summary>
        /// A step counter for zoom changes; bbiResetZoom sets it to 0. Setting it to 0 from any
        /// other value resets the chart ranges.
        /// </summary>
        int ZoomFactor
        {
            get { return fZoomFactor; }
            set
            {
                if (fZoomFactor != value)
                {
                    this.fZoomFactor = value;
                    bsiZoomFactor.Caption = value.ToString();
                    if (value == 0) this.ResetChartZoom();
                }
            }
        }

        /// <summary>
        /// Counts zoom steps by comparing the X maximum: a larger new maximum adds one, a smaller
        /// one subtracts one. For example, a maximum going from 100 to 50 takes the counter from 0
        /// to -1. The caption is then replaced with the counter and the new range, though the
        /// designer keeps that status item hidden.
        /// </summary>
        private void chartControl1_Zoom(object sender, ChartZoomEventArgs e)
        {
            if ((double)e.NewAxisXRange.MaxValue > (double)e.OldAxisXRange.MaxValue)
                this.ZoomFactor++;
            else if ((double)e.NewAxisXRange.MaxValue < (double)e.OldAxisXRange.MaxValue)
                this.ZoomFactor--;
            string text = Helper.Fill(
                T.Zoom__0____1_____2__.Get(Lang, false),
                ZoomFactor,
                e.NewAxisXRange.MinValue,
                e.NewAxisXRange.MaxValue);
            this.bsiZoomFactor.Caption = text;
        }

        /// <summary>
        /// Shows a library everywhere. It resets the zoom counter (which resets the chart when the
        /// counter was non-zero), passes the library to the parameter controls, filters the
        /// reference list, updates commands and the popup menu, then redraws the curve. A null
        /// library is allowed and clears the controls. The basic control receives the library and
        /// the full list only in edit mode.
        /// </summary>
        private void SetCurrentLibrary(TCCLibrary lib)
        {
            this.ZoomFactor = 0;
            var edit = this.EditMode;

            if (edit)
            {
                this.ctrlTCCParams_Basic1.Init(lib, Libraries);
            }
            ctrlTCCParams_ANSI_IEC1.Library = lib;
            ctrlTCCParams_TELI1.Library = lib;
            ctrlTCCParams_Tabular1.Library = lib;
            if (!this.SelectorMode)
            {
                #region References
                // Restricts the node selector to the reclosers that reference this library. The
                // group is disabled when the library has no entry in the map or the map is empty.
                if (this.LibKey_x_CMvIds != null && LibKey_x_CMvIds.Count > 0)
                {
                    List<string> cmvIds = null;
                    if (lib != null && LibKey_x_CMvIds.TryGetValue(lib.UniqueKey, out cmvIds))
                    {
                        ctrlNodeSelector1.SetFilter(cmvIds.ToArray());
                        lcgReferences.Enabled = true;
                    }
                    else
                    {
                        ctrlNodeSelector1.SetFilter(new string[0]);
                        lcgReferences.Enabled = false;
                    }
                }
                else
                    lcgReferences.Enabled = false;
                #endregion
            }

            // Must run before TogglePopupMenuItems, which copies each item's Enabled state into
            // the visibility of its menu link.
            this.ToggleButtons();

            // Save is allowed only for a library that reports itself editable.
            if (edit)
                bSave.Enabled = lib != null && lib.Editable;

            this.TogglePopupMenuItems();

            this.RefreshData();
        }

        /// <summary>
        /// Any change of the current row, whether from the user, a rebinding or code, routes
        /// through SetCurrentLibrary.
        /// </summary>
        private void bsTCCLibs_CurrentChanged(object sender, EventArgs e)
        {
            SetCurrentLibrary(this.Library);
        }

        /// <summary>
        /// Reacts to a new type. It retitles the form, shows the Standard column only for ANSI and
        /// IEC, and opens only the matching parameters group using the user's remembered state. It
        /// then sets the spline tension, rebinds the grid and redraws the chart. The suspend flag
        /// keeps these programmatic expansions from being stored as user choices.
        /// </summary>
        private void beiTCCType_EditValueChanged(object sender, EventArgs e)
        {
            var tccType = this.TCCType;

            string typeName = Meta.GetTCCTypeValName((int)tccType, Lang);
            this.Text = Helper.Fill(
                this.SelectorMode
                ? "«{0}» TCC library selector"
                : "TCC libraries - «{0}»", typeName);

            colStandard.Visible = Helper.In(
                tccType,
                eTCCTypes.UserDefinedAnsi,
                eTCCTypes.UserDefinedIec);

            layoutControl1.SuspendLayout();
            layoutControl1.BeginUpdate();
            this.SuspendExpandGroupEvent = true;

            // The TELI and ANSI/IEC controls receive the type before the grid is rebound, so the
            // next library they are given is read under the new type.
            ctrlTCCParams_TELI1.TCCType = tccType;
            ctrlTCCParams_ANSI_IEC1.TCCType = tccType;

            if (Helper.In(tccType, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec))
            {
                this.lcgANSI_IEC.GroupBordersVisible = true;
                this.lcgANSI_IEC.Expanded = this.ANSI_IEC_ParamsExpanded ?? false;
                this.lcgTELI.GroupBordersVisible = false;
                this.lcgTELI.Expanded = false;
                this.lcgPoints.GroupBordersVisible = false;
                this.lcgPoints.Expanded = false;
            }
            else if (tccType == eTCCTypes.UserDefinedTELI)
            {
                this.lcgANSI_IEC.GroupBordersVisible = false;
                this.lcgANSI_IEC.Expanded = false;
                this.lcgTELI.GroupBordersVisible = true;
                this.lcgTELI.Expanded = this.TELI_ParamsExpanded ?? false;
                this.lcgPoints.GroupBordersVisible = false;
                this.lcgPoints.Expanded = false;
            }
            else if (tccType == eTCCTypes.UserDefinedTabular)
            {
                this.lcgANSI_IEC.GroupBordersVisible = false;
                this.lcgANSI_IEC.Expanded = false;
                this.lcgTELI.GroupBordersVisible = false;
                this.lcgTELI.Expanded = false;
                this.lcgPoints.GroupBordersVisible = true;
                this.lcgPoints.Expanded = this.Points_Expanded ?? false;
            }
            this.SuspendExpandGroupEvent = false;
            layoutControl1.EndUpdate();
            layoutControl1.ResumeLayout();

            var series = chartControl1.Series[0];
            var splineSeriesView = (SplineSeriesView)series.View;
            // A tension of 10 keeps a tabular curve close to straight segments between table
            // points; 80 gives formula curves a smoother bend.
            splineSeriesView.LineTensionPercent = tccType == eTCCTypes.UserDefinedTabular ? 10 : 80;

            this.LoadTCCLibrarySelector();

            this.RefreshData();
        }

        /// <summary>
        /// A parameter change invalidates any earlier duplicate warning, so it is hidden before the
        /// curve is recomputed.
        /// </summary>
        private void ctrlTCCParams_ANSI_IEC1_EditValueChanged(object sender, EventArgs e)
        {
            SameParamsErrorVisible = false;
            RefreshData();
        }

        private void ctrlTCCParams_TELI1_EditValueChanged(object sender, EventArgs e)
        {
            SameParamsErrorVisible = false;
            RefreshData();
        }

        private void ctrlTCCParams_Tabular1_PointsChanged(object sender, EventArgs e)
        {
            SameParamsErrorVisible = false;
            RefreshData();
        }

        /// <summary>
        /// Selecting a table row changes only how points are styled, so the chart's data is
        /// refreshed without rebuilding the points.
        /// </summary>
        private void ctrlTCCParams_Tabular1_SelectedPointChanged(object sender, EventArgs e)
        {
            this.chartControl1.RefreshData();
        }

        /// <summary>
        /// Hides popup links whose commands are disabled, so the context menu lists only the
        /// actions that are available.
        /// </summary>
        private void TogglePopupMenuItems()
        {
            foreach (LinkPersistInfo item in popupMenuLibs.LinksPersistInfo)
            {
                if (item.Link != null)
                    item.Link.Visible = item.Item.Enabled;
            }
        }

        /// <summary>
        /// Enables commands from the edit state, the loading flag and the selection. For example,
        /// with three rows selected of which two are editable: Delete is off because not all of
        /// them are editable; Export is on; Clone and Edit are off because they need exactly one
        /// row; Create and Import are off because more than one row is selected. With loading true,
        /// everything is disabled.
        /// </summary>
        private void ToggleButtons(bool loading = false)
        {
            var lib = this.Library;
            var edit = this.EditMode;
            var rows = this.gvTCCLibs.SelectedRowsCount;
            var libs = this.GetSelectedLibraries();
            var editableLibsCount = libs.Values.Where((o) => o.Editable).Count();

            this.bbiCreate.Enabled = !loading && !edit && !(rows > 1);
            this.bbiClone.Enabled = lib != null && !loading && !edit && (rows == 1);
            this.bbiEdit.Enabled = lib != null && !loading && !edit && lib.Editable && (rows == 1);
            this.bbiDelete.Enabled = !loading && !edit && editableLibsCount > 0 && editableLibsCount == libs.Count();
            this.bbiExport.Enabled = !loading && !edit && !(rows < 1);
            this.bbiImport.Enabled = !loading && !edit && !(rows > 1);
        }

        /// <summary>
        /// A right-click first focuses the grid, then opens the library menu at the pointer, except
        /// in Selector mode.
        /// </summary>
        private void gvTCCLibs_MouseUp(object sender, MouseEventArgs e)
        {
            GridView gridView = (GridView)sender;
            if (e.Button == MouseButtons.Right)
            {
                if (!gridView.GridControl.Focused)
                    gridView.GridControl.Focus();
                if (!SelectorMode)
                    popupMenuLibs.ShowPopup(Cursor.Position);
            }
        }

        private void gvTCCLibs_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.ToggleButtons();
        }

        /// <summary>
        /// Double-clicking a row acts like Edit; the Edit handler itself refuses in Selector mode
        /// or for a read-only library.
        /// </summary>
        private void gvTCCLibs_DoubleClick(object sender, EventArgs e)
        {
            GridView gridView = (GridView)sender;
            if (gridView.GetFocusedRow() != null)
                this.bbiEdit.PerformClick();
        }


        bool fEditMode = false;
        /// <summary>
        /// Switches between browsing and editing. Editing locks the type selector, collapses the
        /// library list, and opens Basic, the edit buttons and the type's parameters group. Leaving
        /// restores the list and the user's remembered group states. Layout changes are batched and
        /// kept out of the remembered states, and the parameter controls become writable only while
        /// editing.
        /// </summary>
        bool EditMode
        {
            get { return fEditMode; }
            set
            {
                fEditMode = value;
                this.repoTCCType.ReadOnly = value;
                layoutControl1.BeginUpdate();
                layoutControl1.SuspendLayout();
                this.SuspendExpandGroupEvent = true;

                // Entering or leaving edit mode always clears a stale duplicate warning.
                this.SameParamsErrorVisible = false;
                var type = this.TCCType;

                if (value)
                {
                    lcgLibraries.Expanded = false;
                    lcgBasic.Expanded = true;
                    lcgReferences.GroupBordersVisible = false;
                    lcgReferences.Expanded = false;
                    lcgEditButtons.Expanded = true;

                    lcgANSI_IEC.Expanded = Helper.In(type, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec);
                    lcgTELI.Expanded = type == eTCCTypes.UserDefinedTELI;
                    lcgPoints.Expanded = type == eTCCTypes.UserDefinedTabular;

                    if (Helper.In(type, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec))
                        lcgANSI_IEC.Expanded = true;
                    else if (type == eTCCTypes.UserDefinedTELI)
                        lcgTELI.Expanded = true;
                    else if (type == eTCCTypes.UserDefinedTabular)
                        lcgPoints.Expanded = true;
                }
                else
                {
                    lcgBasic.Expanded = false;
                    lcgLibraries.Expanded = true;
                    lcgReferences.GroupBordersVisible = true;
                    // Null means the user has never toggled the group, and it opens collapsed.
                    lcgReferences.Expanded = this.References_Expanded ?? false;
                    lcgEditButtons.Expanded = false;

                    if (Helper.In(type, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec))
                        lcgANSI_IEC.Expanded = this.ANSI_IEC_ParamsExpanded ?? false;
                    else if (type == eTCCTypes.UserDefinedTELI)
                        lcgTELI.Expanded = this.TELI_ParamsExpanded ?? false;
                    else if (type == eTCCTypes.UserDefinedTabular)
                        lcgPoints.Expanded = this.Points_Expanded ?? false;
                }
                this.SuspendExpandGroupEvent = false;
                layoutControl1.ResumeLayout();
                layoutControl1.EndUpdate();

                ctrlTCCParams_ANSI_IEC1.ReadOnly = !value;
                ctrlTCCParams_TELI1.ReadOnly = !value;
                ctrlTCCParams_Tabular1.ReadOnly = !value;
            }
        }

        /// <summary>
        /// Builds a tab-indented list of «name» entries, separated by a comma and a new line, for
        /// message boxes. The first GetDisplayName argument is true only for libraries whose type
        /// differs from the current selector type.
        /// </summary>
        string GetNames(IEnumerable<TCCLibrary> libs)
        {
            string res = Helper.Join(
                libs.Select(
                    o => Helper.Fill("\t«{0}»",
                    o.GetDisplayName(!(o.Type == TCCType), false, false))), ",\r\n");
            return res;
        }


        /// <summary>
        /// Builds an unsaved library of the current type with fixed starting parameters (TELI
        /// starts with three sections, tabular with an empty table). It then enters edit mode on
        /// it. The object joins Libraries and the grid only when Save succeeds; Cancel simply drops
        /// it.
        /// </summary>
        private void bbiCreate_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.SelectorMode)
                return;

            TCCLibrary lib = null;
            if (TCCType == eTCCTypes.UserDefinedAnsi)
            {
                lib = new TCCLibraryANSI(
                    T.New_TCC.Get(Lang, false),
                    null, null,
                    0.0515, 0.114, 4.85, 0.02);
            }
            else if (TCCType == eTCCTypes.UserDefinedIec)
            {
                lib = new TCCLibraryIEC(
                    T.New_TCC.Get(Lang, false), null, null,
                    0.14, 0.02);
            }
            else if (TCCType == eTCCTypes.UserDefinedTELI)
            {
                lib = new TCCLibraryTELI(
                    T.New_TCC.Get(Lang, false), null)
                {
                    NumberOfSections = 3,
                    Ip = 100,
                    Tmax = 10,
                    I1 = 500,
                    T1 = 3,
                    I2 = 1000,
                    T2 = 0.25,
                    Imax = 3000,
                    Tmin = 0.05,
                    Ias1 = 10,
                    Ias2 = 10,
                    Ias3 = 10
                };
            }
            else if (TCCType == eTCCTypes.UserDefinedTabular)
            {
                lib = new TCCLibraryTabular(
                    T.New_TCC.Get(Lang, false), null, new double[,] { });
            }

            // New libraries belong to user storage.
            lib.StorageType = eTCCStorages.UserLibrary;
            // EditMode must be true before SetCurrentLibrary, because only then does the basic
            // control receive the new library.
            EditMode = true;
            SetCurrentLibrary(lib);
        }

        /// <summary>
        /// Moves a library that was read from a recloser into user storage and saves the whole
        /// list. If saving throws, the storage type is reverted and the error is shown. Either way
        /// the grid row is refreshed, so its icon and Description button match the final state.
        /// </summary>
        private void PlaceToStorage()
        {
            if (this.Library == null || this.Library.StorageType != eTCCStorages.RecloserLibrary)
                return;
            try
            {
                this.Library.StorageType = eTCCStorages.UserLibrary;
                TCCLibraryManager.Save(this.Libraries);
            }
            catch (Exception exc)
            {
                this.Library.StorageType = eTCCStorages.RecloserLibrary;
                frmError.ShowError(T.Error_saving_library.Get(Lang, false), exc);
            }
            finally
            {
                this.bsTCCLibs.ResetCurrentItem();
            }
        }

        private void bbiIncludeToStorage_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PlaceToStorage();
        }

        /// <summary>
        /// The copy gets a fresh Id, a name suffix, user storage and zero references, then opens in
        /// the editor. Like a new library, it is added only on Save.
        /// </summary>
        private void bbiClone_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectorMode || Library == null)
                return;
            var clone = (TCCLibrary)Library.Clone();
            clone.Id = TCCLibrary.GetNewId();
            clone.Name += T.CopyNameSuffix.Get(Lang, false);
            clone.StorageType = eTCCStorages.UserLibrary;
            clone.RefCount = 0;
            EditMode = true;
            SetCurrentLibrary(clone);
        }

        /// <summary>
        /// Edits the current library in place. Cancel discards the changes through the controls'
        /// CancelChanges.
        /// </summary>
        private void bbiEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.SelectorMode || Library == null || !Library.Editable)
                return;
            EditMode = true;
            SetCurrentLibrary(Library);
        }

        /// <summary>
        /// Deletes only the editable libraries among the selection and leaves the others in place.
        /// After confirmation, each is removed from both the grid source and Libraries, the full
        /// list is saved, and the selection collapses to the focused row.
        /// </summary>
        private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.SelectorMode)
                return;
            var libs = GetSelectedLibraries();
            var ed = libs.Values.Where((o) => o.Editable);
            if (ed.Count() == 0)
                return;

            string msg = "";
            // A single library gets a named prompt; several get a count and the list from
            // GetNames.
            if (ed.Count() == 1)
                msg = Helper.Fill("Are you sure you want to delete \r\nthe «{0}» library?", ed.First().Name);
            else
                msg = Helper.Fill(
                    T.Are_you_sure_you_want_to_delete__r_nthe_following_libraries___0__items_____r_n_r_n_1_.Get(Lang, false),
                    ed.Count(),
                    GetNames(ed));

            DialogResult result = XtraMessageBox.Show(
                msg,
                T.Deletion.Get(Lang, false),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    foreach (var item in libs)
                    {
                        if (item.Value.Editable)
                        {
                            this.bsTCCLibs.Remove(item.Value);
                            this.Libraries.Remove(item.Value);
                        }
                    }
                    TCCLibraryManager.Save(this.Libraries);
                    this.gvTCCLibs.ClearSelection();
                    this.gvTCCLibs.SelectRow(this.gvTCCLibs.FocusedRowHandle);
                }
                catch (Exception exc)
                {
                    frmError.ShowError(T.Error_deleting_library.Get(Lang, false), exc);
                }
            }
        }

        /// <summary>
        /// Serializes the selected libraries to one file. The suggested name is the library name
        /// plus its type name for a single library, or, for example, "3 libs." plus the current
        /// type name for three. Characters that are invalid in paths become '_'. After a successful
        /// write, only the last selected row stays selected.
        /// </summary>
        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectorMode || gvTCCLibs.SelectedRowsCount == 0)
                return;
            saveFileDialog1.Filter = Helper.Fill(T.TCC_libraries____0_.Get(Lang, false), "tcclib");
            saveFileDialog1.DefaultExt = "tcclib";
            var libs = GetSelectedLibraries();
            if (libs.Count > 0)
            {
                string fileName = "";
                if (libs.Count == 1)
                {
                    var first = libs.Values.First();
                    fileName = Helper.Fill("{0}.{1}", first.Name, TCCLibrary.GetTCCTypeName(first.Type));
                }
                else
                {
                    fileName = Helper.Fill("{0} libs.{1}", libs.Count, TCCLibrary.GetTCCTypeName(this.TCCType));
                }
                saveFileDialog1.FileName = Helper.ReplaceInvalidPathChars(fileName, '_');
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        Helper.Serialize(libs.Values.ToList(), saveFileDialog1.FileName);
                        this.gvTCCLibs.ClearSelection();
                        this.gvTCCLibs.SelectRow(libs.Keys.Last());
                    }
                    catch (Exception exc)
                    {
                        frmError.ShowError(T.Error_exporting_libraries.Get(Lang, false), exc);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a list of libraries from a file. Any library whose UniqueKey already exists is
        /// reported and skipped. The rest become user libraries in Libraries, and in the grid only
        /// when they match the current type. The full list is then saved, a summary is shown, and
        /// the last imported library of the current type is focused.
        /// </summary>
        private void bbiImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectorMode)
                return;
            openFileDialog1.Filter = Helper.Fill(T.TCC_libraries____0_.Get(Lang, false), "tcclib");
            openFileDialog1.DefaultExt = "tcclib";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                List<TCCLibrary> libs;
                try
                {
                    libs = Helper.DeserializeFromFile<List<TCCLibrary>>(openFileDialog1.FileName);
                }
                catch (Exception exc)
                {
                    frmError.ShowError(T.Error_loading_import_file.Get(Lang, false), exc);
                    return;
                }
                var existing = new List<TCCLibrary>();
                var importing = new List<TCCLibrary>();
                foreach (var lib in libs)
                {
                    // Duplicates are detected by UniqueKey, not by name, so a library with
                    // different parameters but the same name is still imported.
                    if (this.Libraries.Exists(o => o.UniqueKey == lib.UniqueKey))
                        existing.Add(lib);
                    else
                        importing.Add(lib);
                }

                if (existing.Count > 0)
                {
                    XtraMessageBox.Show(
                        Helper.Fill(
                            T.The_following_libraries_with_the_same_parameter_values_r_n_already_exist_and_will_not_be_imported__r_n_r_n_0_.Get(Lang, false),
                            GetNames(existing)),
                        T.Import_warning.Get(Lang, false),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

                if (importing.Count == 0)
                    return;

                try
                {
                    foreach (var lib in importing)
                    {
                        lib.StorageType = eTCCStorages.UserLibrary;
                        this.Libraries.Add(lib);
                        if (lib.Type == TCCType)
                            bsTCCLibs.Add(lib);
                    }
                    TCCLibraryManager.Save(this.Libraries);
                    var nms = GetNames(importing);
                    XtraMessageBox.Show(
                        Helper.Fill(
                            T.The_following_libraries_were_successfully_imported___0__items___r_n_r_n_1_.Get(Lang, false),
                            importing.Count,
                            GetNames(importing)),
                        T.Import_success.Get(Lang, false),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    var toSelect = importing.Where(o => o.Type == TCCType).LastOrDefault();
                    if (toSelect != null)
                    {
                        this.gvTCCLibs.ClearSelection();
                        // Moving Position focuses the row; the explicit SetCurrentLibrary then
                        // makes sure the controls and chart show it.
                        this.bsTCCLibs.Position = this.bsTCCLibs.IndexOf(toSelect);
                        SetCurrentLibrary(toSelect);
                        this.gvTCCLibs.SelectRow(this.gvTCCLibs.FocusedRowHandle);
                    }
                }
                catch (Exception exc)
                {
                    frmError.ShowError(T.Error_importing_libraries.Get(Lang, false), exc);
                }
            }
        }

        /// <summary>
        /// Commits an edit. The basic fields are validated first, then the type's control looks for
        /// another library with the same parameters; a match shows its name and stops the save.
        /// Otherwise the controls write their values into the library, edit mode ends, and a new
        /// library is appended and focused. The whole list is saved last.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            if (this.SelectorMode || !ctrlTCCParams_Basic1.DoValidate())
                return;

            TCCLibrary sameLib = null;
            if (TCCType == eTCCTypes.UserDefinedTELI)
            {
                sameLib = ctrlTCCParams_TELI1.FindFirstSame(Libraries);
            }
            else if (Helper.In(TCCType, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec))
            {
                sameLib = ctrlTCCParams_ANSI_IEC1.FindFirstSame(Libraries);
            }
            else if (TCCType == eTCCTypes.UserDefinedTabular)
            {
                sameLib = ctrlTCCParams_Tabular1.FindFirstSame(Libraries);
            }

            if (sameLib != null)
            {
                lValidationError.Text = Helper.Fill(T.LibraryAlreadyExists.Get(Lang, false), sameLib.Name);
                SameParamsErrorVisible = true;
                return;
            }
            else
                SameParamsErrorVisible = false;

            var editableLib = ctrlTCCParams_Basic1.Library;

            // Decided by Id before the changes are accepted. A match means an existing library was
            // edited; no match means a new or cloned one.
            var updating = Libraries.Exists((o) => o.Id == editableLib.Id);

            ctrlTCCParams_Basic1.AcceptChanges();
            if (TCCType == eTCCTypes.UserDefinedTELI)
            {
                ctrlTCCParams_TELI1.AcceptChanges();
            }
            else if (Helper.In(TCCType, eTCCTypes.UserDefinedAnsi, eTCCTypes.UserDefinedIec))
            {
                ctrlTCCParams_ANSI_IEC1.AcceptChanges();
            }
            else if (TCCType == eTCCTypes.UserDefinedTabular)
            {
                ctrlTCCParams_Tabular1.AcceptChanges();
            }
            // Edit mode is left before SetCurrentLibrary, so the basic control is not given the
            // library again.
            EditMode = false;
            if (updating)
            {
                this.bsTCCLibs.ResetCurrentItem();
            }
            else
            {
                this.Libraries.Add(editableLib);
                bsTCCLibs.Position = bsTCCLibs.Add(editableLib);
            }
            this.SetCurrentLibrary(this.Library);
            this.gvTCCLibs.ClearSelection();
            this.gvTCCLibs.SelectRow(this.gvTCCLibs.FocusedRowHandle);
            TCCLibraryManager.Save(this.Libraries);
        }

        /// <summary>
        /// Discards pending changes in the basic control and the current type's control, then shows
        /// the focused grid library again. A new or cloned object that was never added is dropped.
        /// </summary>
        private void bCancelEdit_Click(object sender, EventArgs e)
        {
            ctrlTCCParams_Basic1.CancelChanges();
            if (TCCType == eTCCTypes.UserDefinedTELI)
            {
                ctrlTCCParams_TELI1.CancelChanges();
            }
            else if (
                TCCType == eTCCTypes.UserDefinedAnsi
                ||
                TCCType == eTCCTypes.UserDefinedIec)
            {
                ctrlTCCParams_ANSI_IEC1.CancelChanges();
            }
            else if (TCCType == eTCCTypes.UserDefinedTabular)
            {
                ctrlTCCParams_Tabular1.CancelChanges();
            }
            EditMode = false;
            SetCurrentLibrary(Library);
        }

        #region Visual loader

        /// <summary>
        /// Carries the loader to the worker and back. A null loader makes the run skip loading and
        /// only toggle the commands.
        /// </summary>
        class LoadArgs
        {
            public TCCLibraryLoader Libs { get; set; }
        }

        /// <summary>
        /// Commands stay disabled while the worker runs and are re-enabled by StopVisualLoading.
        /// </summary>
        void ToggleLoading(bool loading)
        {
            ToggleButtons(loading);
        }

        /// <summary>
        /// Ignored while a load is still running. With a loader, the layout is hidden and the
        /// progress bar is shown from 0 until completion.
        /// </summary>
        void StartVisualLoad(LoadArgs args)
        {
            if (worker.IsBusy)
                return;
            if (args.Libs != null)
            {
                layoutControl1.Visible = false;
                progress.EditValue = 0;
                progress.Visible = true;
            }

            ToggleLoading(true);
            StartTime = DateTime.Now;
            worker.RunWorkerAsync(args);
        }

        void StopVisualLoading()
        {
            ToggleLoading(false);
        }

        /// <summary>
        /// Runs on the worker thread, so it must not touch controls. The loader reports progress
        /// through the worker, and the result is the same args object, so the completion handler
        /// can read the loader's output.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker work = (BackgroundWorker)sender;
            var args = (LoadArgs)e.Argument;
            e.Result = args;
            if (args.Libs != null)
                args.Libs.Load(work);
        }

        /// <summary>
        /// Raised on the UI thread, so the progress bar can be updated directly.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progress.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread. On error it shows the message and returns at once. Otherwise it
        /// stores the libraries and the reference map, fills the reference counts, picks the
        /// starting library and type, and then shows the layout again.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StopVisualLoading();

            if (e.Error != null)
            {
                frmError.ShowError(e.Error.Message, e.Error);
                return;
            }
            var args = Helper.To<LoadArgs>(e.Result);
            if (args.Libs != null)
            {
                // Replaces the whole list, so a reload after the editor link discards all
                // previously held library objects.
                this.Libraries = args.Libs.Result;
                this.LibKey_x_CMvIds = args.Libs.LibKey_x_CMvIds;

                if (this.FTree != null && LibKey_x_CMvIds != null)
                {
                    this.ctrlNodeSelector1.InitAsSingleRecloserSelector(
                        FTree,
                        Lang,
                        null);

                    foreach (var lib in this.Libraries)
                    {
                        List<string> cmvids = null;
                        if (LibKey_x_CMvIds.TryGetValue(lib.UniqueKey, out cmvids))
                        {
                            // RefCount becomes the number of recloser ids that reference the
                            // library. Libraries without an entry in the map keep their current
                            // value.
                            lib.RefCount = cmvids.Count;
                        }
                    }
                }

                // The storage icons are set up before the grid is filled, so the first rows are
                // drawn with images.
                LoadStorageTypesCombobox();

                // Precedence for the starting library: an explicit UniqueKey first, then the
                // Editor's remembered Id, then the Selector's last choice for the initial type.
                // Viewer relies only on the key.
                TCCLibrary editLastLib = null;

                if (!Helper.IsEmpty(this.InitialLibraryUniqueKey))
                    editLastLib = this.Libraries.FirstOrDefault(o => o.UniqueKey == this.InitialLibraryUniqueKey);
                else if (this.Mode == eModes.Editor)
                {
                    var settings = UISettingsBase.S.frmTCCLibrary_Editor;
                    if (settings != null)
                    {
                        if (settings.SelectedId != null)
                        {
                            editLastLib = this.Libraries.FirstOrDefault(o => o.Id == settings.SelectedId);
                            if (editLastLib != null && editLastLib.Type == eTCCTypes.UserDefinedTabular)
                            {
                                // The grid height is restored only for a tabular library, matching
                                // SaveSettings, which stores it only while the tabular type is
                                // active.
                                if (settings.LibGridHeight != null)
                                    this.splitterItem2.Y = (int)settings.LibGridHeight;
                            }
                        }
                    }
                }
                else if (this.Mode == eModes.Selector)
                { 
                    var settings = UISettingsBase.S.frmTCCLibrary_Selector;
                    if (settings != null)
                    {
                        if (settings.LastSelected != null)
                        {
                            // LastSelected keeps one entry per type, and this picks the entry for
                            // the type the selector was opened with.
                            var rec = settings.LastSelected.FirstOrDefault(o => o.Type == this.InitialTCCType);
                            if (rec != null)
                            {
                                editLastLib = this.Libraries.FirstOrDefault(o => o.Id == rec.Id);
                            }
                        }
                    }
                }

                // Setting the type fills bsTCCLibs (through beiTCCType_EditValueChanged when the
                // type changes); IndexOf below depends on that.
                LoadTCCTypeSelector(editLastLib != null ? editLastLib.Type : this.InitialTCCType);

                if (editLastLib != null)
                {
                    var index = bsTCCLibs.IndexOf(editLastLib);
                    // The index is -1 when the library is absent from the filtered grid, for
                    // example when the series restriction excluded it; the default row then stays
                    // current.
                    if (index >= 0)
                    {
                        this.gvTCCLibs.ClearSelection();
                        this.bsTCCLibs.Position = index;
                        SetCurrentLibrary(editLastLib);
                        this.gvTCCLibs.SelectRow(this.gvTCCLibs.FocusedRowHandle);
                    }
                }

                progress.Visible = false;
                layoutControl1.Visible = true;

                // Viewer never enters edit mode, so the basic control is given the library here;
                // the constructor has already made the controls read-only.
                if (this.Library != null && this.Mode == eModes.Viewer)
                {
                    this.ctrlTCCParams_Basic1.Init(this.Library, this.Libraries);
                    this.ctrlTCCParams_ANSI_IEC1.Library = this.Library;
                    this.ctrlTCCParams_TELI1.Library = this.Library;
                    this.ctrlTCCParams_Tabular1.Library = this.Library;
                }
            }
        }

        #endregion Visual loader

        #region Loading

        /// <summary>
        /// Each reload uses a fresh loader built from the same recloser info and feeder tree.
        /// </summary>
        void ReloadLibraries()
        {
            var args = new LoadArgs()
            {
                Libs = new TCCLibraryLoader(this.CMInfo, this.FTree)
            };

            this.StartVisualLoad(args);
        }

        #endregion Loading

        /// <summary>
        /// Loading starts once the form is visible, so the progress bar is seen while the worker
        /// runs.
        /// </summary>
        private void frmTCCLibrary_Shown(object sender, EventArgs e)
        {
            this.ReloadLibraries();
        }

        /// <summary>
        /// For the modal selector, this closes the form; the caller then reads Library for the
        /// chosen row.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        readonly ProgressBarControl progress;
        DateTime StartTime;

        /// <summary>
        /// Set while code changes group expansion, so GroupExpandChanged does not record those
        /// changes as user choices.
        /// </summary>
        bool SuspendExpandGroupEvent = false;

        /// <summary>
        /// Null means the group was never toggled and is treated as collapsed. This value lives
        /// only as long as the form; the other three are loaded from and saved to the settings.
        /// </summary>
        bool? References_Expanded;
        bool? ANSI_IEC_ParamsExpanded;
        bool? TELI_ParamsExpanded;
        bool? Points_Expanded;

        /// <summary>
        /// Maps a library UniqueKey to the ids of the reclosers that reference it. The list length
        /// becomes RefCount, and the list itself filters the node selector.
        /// </summary>
        Dictionary<string, List<string>> LibKey_x_CMvIds;

        /// <summary>
        /// The splitter below the points group follows that group's expansion in every mode except
        /// Viewer; this runs even while suspended, so it tracks programmatic changes too. Only
        /// user-driven changes to the four groups are then recorded.
        /// </summary>
        private void layoutControl1_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {
            if (e.Group == lcgPoints)
            {
                this.splitterItem2.Visibility =
                    e.Group.Expanded
                    &&
                    this.Mode != eModes.Viewer
                    ? LayoutVisibility.Always
                    : LayoutVisibility.Never;
            }

            if (SuspendExpandGroupEvent)
                return;

            bool value = e.Group.Expanded;

            if (e.Group == lcgReferences)
                References_Expanded = value;
            else if (e.Group == lcgANSI_IEC)
                ANSI_IEC_ParamsExpanded = value;
            else if (e.Group == lcgTELI)
                TELI_ParamsExpanded = value;
            else if (e.Group == lcgPoints)
                Points_Expanded = value;
        }

        /// <summary>
        /// Opens a modal editor for the current type, then reloads all libraries so this form
        /// reflects any changes made there.
        /// </summary>
        private void llCallEditor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var frm = frmTCCLibrary.CreateEditor(this.Meta, this.Lang, this.TCCType, this.FTree);
            frm.ShowDialog();
            ReloadLibraries();
        }

        /// <summary>
        /// Replaces cell editors per row. The Description cell of a library read from a recloser
        /// shows the Put in storage button, and the references cell becomes a link only when
        /// RefCount is above 0.
        /// </summary>
        private void gvTCCLibs_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            GridView gridView = (GridView)sender;

            if (e.Column == this.colDescription)
            {
                if (gridView.IsDataRow(e.RowHandle))
                {
                    var lib = gridView.GetRow(e.RowHandle) as TCCLibrary;
                    if (lib != null && lib.StorageType == eTCCStorages.RecloserLibrary)
                        e.RepositoryItem = this.repoPutInStorageBtn;
                }
            }
            else if (e.Column == this.colRefCount)
            {
                if (gridView.IsDataRow(e.RowHandle))
                {
                    var lib = gridView.GetRow(e.RowHandle) as TCCLibrary;
                    if (lib != null && lib.RefCount > 0)
                        e.RepositoryItem = this.repoRefCount;
                }
            }
        }

        /// <summary>
        /// Reference cells with a value of 0 are drawn blank; the designer's format condition bolds
        /// values above 0. The cast expects an integer cell value.
        /// </summary>
        private void gvTCCLibs_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.colRefCount)
            {
                if (gvTCCLibs.IsDataRow(e.RowHandle))
                {
                    var val = (int)e.CellValue;
                    if (val == 0)
                    {
                        e.DisplayText = null;
                        e.Handled = true;
                    }
                }
            }
        }

        #region PutInStorage button
        /// <summary>
        /// The view is not editable (Editable is false in the designer), so the Put in storage
        /// button never receives the click itself. A press anywhere in the Description cell of a
        /// recloser library runs the include-to-storage command instead.
        /// </summary>
        private void gvTCCLibs_MouseDown(object sender, MouseEventArgs e)
        {
            GridView grid = sender as GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grid.CalcHitInfo(new Point(e.X, e.Y));
            if (info.InRowCell && info.Column == this.colDescription)
            {
                if (gvTCCLibs.IsDataRow(info.RowHandle))
                {
                    var lib = gvTCCLibs.GetRow(info.RowHandle) as TCCLibrary;
                    if (lib != null
                        &&
                        lib.StorageType == eTCCStorages.RecloserLibrary)
                    {
                        this.bbiIncludeToStorage.PerformClick();
                    }
                }
            }
        }
        #endregion PutInStorage button

        /// <summary>
        /// Settings are written on every close, including Cancel.
        /// </summary>
        private void frmTCCLibrary_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveSettings();
        }

        /// <summary>
        /// Chooses the settings object for the mode and applies the window placement, the left pane
        /// width, and each stored column's width and sort order matched by field name; unknown
        /// fields are skipped. It also restores the three parameter group states.
        /// </summary>
        private void LoadSettings()
        {
            var settings = 
                Mode == eModes.Editor ? (UisTCCLibraryBase)UISettingsBase.S.frmTCCLibrary_Editor :
                Mode == eModes.Viewer ? (UisTCCLibraryBase)UISettingsBase.S.frmTCCLibrary_Viewer :
                Mode == eModes.Selector ? UISettingsBase.S.frmTCCLibrary_Selector : null;

            if (settings != null)
            {
                if (settings.Wnd != null)
                    settings.Wnd.Apply(this);

                this.splitterItem1.X = settings.LeftPaneWidth;

                if (settings.LibGridColumns != null)
                {
                    GridColumn column;
                    foreach (var item in settings.LibGridColumns)
                    {
                        column = gvTCCLibs.Columns[item.FieldName];
                        if (column != null)
                        {
                            column.Width = item.Width;
                            column.SortOrder = item.SortOrder;
                        }
                    }
                }

                this.ANSI_IEC_ParamsExpanded = settings.ANSI_IEC_ParamsExpanded;
                this.TELI_ParamsExpanded = settings.TELI_ParamsExpanded;
                this.Points_Expanded = settings.Points_Expanded;
            }
        }

        /// <summary>
        /// Replaces the mode's settings object with a new one on each close. Editor records the
        /// focused library's Id. Selector carries over the per-type last-selection list, updating
        /// the entry for the current library's type or adding one. The grid height is written only
        /// while the tabular type is active.
        /// </summary>
        private void SaveSettings()
        {
            UisTCCLibraryBase settings = null;
            if (this.Mode == eModes.Editor)
            {
                settings = UISettingsBase.S.frmTCCLibrary_Editor = new UisTCCLibraryEditor();
                if (this.Library != null)
                    UISettingsBase.S.frmTCCLibrary_Editor.SelectedId = this.Library.Id;
            }
            else if (this.Mode == eModes.Viewer)
            {
                settings = UISettingsBase.S.frmTCCLibrary_Viewer = new UisTCCLibraryViewer();
            }
            else if (this.Mode == eModes.Selector)
            {
                var oldSel = UISettingsBase.S.frmTCCLibrary_Selector;
                var lastSel =
                    oldSel == null
                    ||
                    oldSel.LastSelected == null ?

                    new List<TCCPair>() : oldSel.LastSelected;

                // The old list is read before the object is replaced, so earlier choices for other
                // types are kept.
                settings = UISettingsBase.S.frmTCCLibrary_Selector = new UisTCCLibrarySelector();
                if (this.Library != null)
                {
                    var rec = lastSel.FirstOrDefault(o => o.Type == this.Library.Type);
                    if (rec != null)
                    {
                        rec.Id = this.Library.Id;
                    }
                    else
                    {
                        lastSel.Add(new TCCPair(this.Library));
                    }
                    UISettingsBase.S.frmTCCLibrary_Selector.LastSelected = lastSel;
                }
            }

            settings.Wnd = UisForm.Create(this);
            settings.LeftPaneWidth = this.splitterItem1.X;
            settings.LibGridColumns = UisColumn.Create(this.gvTCCLibs);
            settings.ANSI_IEC_ParamsExpanded = ANSI_IEC_ParamsExpanded;
            settings.TELI_ParamsExpanded = TELI_ParamsExpanded;
            settings.Points_Expanded = Points_Expanded;
            if (this.TCCType == eTCCTypes.UserDefinedTabular)
            {
                settings.LibGridHeight = this.splitterItem2.Y;
            }
        }

        #region Localization

        /// <summary>
        /// Applies translated captions to the form, grid columns, chart titles, groups, bars and
        /// buttons, and points help at the language's help file. The type editor has no items
        /// during construction, so its loop runs only when called after LoadTCCTypeSelector. Only
        /// the chart's second title, the time label, is translated here.
        /// </summary>
        private void LocalizeControls(eLangs lang)
        {
            this.Text = T.TCC_libraries_editor.Get(lang, false);
            foreach (ImageComboBoxItem item in this.repoTCCType.Items)
            {
                item.Description = Meta.GetTCCTypeValName((int)item.Value, Lang);
            }

            // Batches the layout so the many caption changes cause a single relayout.
            layoutControl1.BeginUpdate();
            this.ctrlTCCParams_ANSI_IEC1.LocalizeControls(lang);
            this.ctrlTCCParams_TELI1.LocalizeControls(lang);
            this.ctrlTCCParams_Basic1.LocalizeControls(lang);
            this.ctrlTCCParams_Tabular1.LocalizeControls(lang);

            this.llCallEditor.Text = T.Library_editor.Get(lang, false);

            gvTCCLibs.BeginUpdate();
            colRefCount.Caption = Localization.T.RefCount.Get(lang, false);
            colRefCount.ToolTip = Localization.T.RefCount_hint.Get(lang, false);
            colName.Caption = Localization.T.Name.Get(lang, false);
            colCreationDate.Caption = Localization.T.CreationDate.Get(lang, false);
            colChangeDate.Caption = Localization.T.ChangeDate.Get(lang, false);
            colDescription.Caption = Localization.T.Description.Get(lang, false);
            colStandard.Caption = Localization.T.Standart.Get(lang, false);
            colType.Caption = Localization.T.Type.Get(lang, false);
            colStorageType.Caption = Localization.T.Storage_type.Get(lang, false);
            gvTCCLibs.EndUpdate();

            repoPutInStorageBtn.Buttons[0].Caption = Localization.T.PutInStorage.Get(lang, false);
            repoPutInStorageBtn.Buttons[0].ToolTip = Localization.T.PutInStorage_hint.Get(lang, false);

            this.Diagram.AxisX.ConstantLines[0].Title.Text = Localization.T.Guide_line.Get(lang, false);
            this.Diagram.AxisX.Title.Text = Localization.T.I___Ias.Get(lang, false);
            this.Diagram.AxisY.Title.Text = Localization.T.T__sec__.Get(lang, false);
            this.chartControl1.Titles[1].Text = Localization.T.Time_s_.Get(lang, false);

            this.lcgBasic.Text = Localization.T.Basic.Get(lang, false);
            this.lcgANSI_IEC.Text = Localization.T.ANSI_IEC_Parameters.Get(lang, false);
            this.lcgTELI.Text = Localization.T.CYDENOR_I_Parameters.Get(lang, false);
            this.lcgPoints.Text = Localization.T.Points.Get(lang, false);
            this.lcgLibraries.Text = Localization.T.Libraries.Get(lang, false);
            this.lcgReferences.Text = Localization.T.RefCount.Get(lang, false);

            barMainMenu.BeginUpdate();
            barMainMenu.BarName = Localization.T.MainMenu.Get(lang, false);
            barMainMenu.Text = Localization.T.MainMenu.Get(lang, false);
            beiTCCType.Caption = T.TCC_Type.Get(lang, false);
            bbiCreate.Caption = Localization.T.Create_new.Get(lang, false);
            bbiClone.Caption = Localization.T.Clone.Get(lang, false);
            bbiEdit.Caption = Localization.T.Edit.Get(lang, false);
            bbiExport.Caption = Localization.T.Export.Get(lang, false);
            bbiImport.Caption = Localization.T.Import.Get(lang, false);
            bbiDelete.Caption = Localization.T.Delete.Get(lang, false);
            bbiResetZoom.Caption = Localization.T.Zoom__100.Get(lang, false);
            barStatus.BarName = Localization.T.Status_bar.Get(lang, false);
            barStatus.Text = Localization.T.Status_bar.Get(lang, false);
            bsiZoomFactor.Caption = Localization.T.Scale.Get(lang, false);
            bbiIncludeToStorage.Caption = Localization.T.PutInStorage.Get(lang, false);
            barMainMenu.EndUpdate();

            bSave.Text = Localization.T.Save.Get(lang, false);
            bCancelEdit.Text = Localization.T.Cancel.Get(lang, false);
            bOK.Text = Localization.T.OK.Get(lang, false);
            bCancel.Text = Localization.T.Cancel.Get(lang, false);

            layoutControl1.EndUpdate();

            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }

        #endregion Localization
    }
}
