/*
 * Shows a dialog that loads TCC setting rows for the invoking cell, lists them in a grid grouped
 * by name, and draws one spline curve per row on a chart with logarithmic axes. Loading starts
 * when the form is shown and runs on a BackgroundWorker; the completion handler binds the rows,
 * creates the series and focuses the invoking row. The binding source's current row drives the
 * rest of the form: which settings group is expanded, which series is drawn on top and selected,
 * and which commands are enabled. A vertical guide line on the current axis can be dragged or
 * snapped to a point, and the status bar reads current and time from the selected row at that
 * position. Rows can be copied onto other rows and exported to an image or to Excel. Window
 * placement, legend, guide line and pane width are saved to the UI settings object on close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using OBDETO.Data;
using OBDETO.Data.TCC;
using SpreadsheetGear;
using System.IO;
using System.Drawing.Imaging;
using DevExpress.XtraEditors;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Localization;
using OBDETO.AllDevices.Prot;
using OBDETO.Data.Nodes;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.UI.UIS;

namespace OBDETO.UI.TCC
{
    /// <summary>
    /// Редактор времятоковых характеристик (TCC)
    /// </summary>
    public class frmTCC: Form
    {
        ///<summary>Данные редактируемых уставок</summary>
        readonly IDT DT;

        /// <summary>Пользовательские настройки интерфейса</summary>
        readonly UisProtEditor UIS;

        /// <summary>Ячейка, из которой вызван редактор</summary>
        readonly vEditCell InvocationCell;

        ///<summary>Ползунок выполнения операции</summary>
        readonly ProgressBarControl progress;

        /// <summary>Индекс масштабирования области графика</summary>
        int fZoomFactor = ZOOMFACTOR_INITIAL;

        /// <summary>
        /// Starts far from zero so that the first request for zero actually changes the value and
        /// resets the axes. After that, zero is acted on again only once zoom events have moved the
        /// counter away from it.
        /// </summary>
        const int ZOOMFACTOR_INITIAL = -1000;

        /// <summary>Элементы пользовательского интерфейса настроек TCC</summary>
        readonly ctrlTCCStngs_Base[] TCCControls;

        /// <summary>
        /// Builds the controls and sets their initial look; the public constructor chains here
        /// first, so DT, UIS and InvocationCell are still null and nothing here may use them.
        /// </summary>
        frmTCC()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Every loop that binds rows or rebinds editors goes through this array, so a new
            // settings control must be added here as well as to the layout.
            TCCControls = new ctrlTCCStngs_Base[] { ctrlTCCStngs_TD1, ctrlTCCStngs_TELA1, ctrlTCCStngs_TELI1, ctrlTCCStngs_Library1 };

            // не показывать в легенде шаблонную серию
            chartControl1.Series[0].ShowInLegend = false;
            // Layout updates are batched so the four group changes are laid out once instead of
            // four times.
            layoutControl1.SuspendLayout();
            layoutControl1.BeginUpdate();
            // Group expand buttons and borders are hidden. A group is shown only by expanding it
            // when the selected row's type matches it.
            lcgTD.ExpandButtonVisible = lcgTD.Expanded = lcgTD.GroupBordersVisible = false;
            lcgTELA.ExpandButtonVisible = lcgTELA.Expanded = lcgTELA.GroupBordersVisible = false;
            lcgTELI.ExpandButtonVisible = lcgTELI.Expanded = lcgTELI.GroupBordersVisible = false;
            lcgLibrary.ExpandButtonVisible = lcgLibrary.Expanded = lcgLibrary.GroupBordersVisible = false;
            layoutControl1.EndUpdate();
            layoutControl1.ResumeLayout();

            // The colour for the grid area below the last row.
            gvTCC.Appearance.Empty.BackColor = MyColors.ViewEmptyColor;

            // Скрыть легенду
            bciLegend_CheckedChanged(null, null);
            // Скрыть линию
            bciShowGuideLine_CheckedChanged(null, null);

            // Создать ползунок
            progress = UiHelper.CreateInitialProgressBar(this);
            UiHelper.AddLayoutGroupExpandOnClick(this);
        }

        /// <summary>
        /// Sets the fields, configures the grid and settings controls, restores saved UI state,
        /// then localizes; rows are not loaded yet and are requested later from the Shown handler.
        /// </summary>
        public frmTCC(vEditCell invocationCell, IDT dt, UisProtEditor uis) : this()
        {
            DT = dt;
            UIS = uis;
            InvocationCell = invocationCell;

            // dt must implement IProtDT, since the cast result is used without a null check.
            colSideNo.Visible = (dt as IProtDT).ShowSideFilter;
            // Grouping by name is what makes grid row handles differ from list indexes in the
            // completion handler.
            colName.GroupIndex = 0; // сгруппировать по имени

            foreach (var o in TCCControls)
            {
                // Each settings control is given metadata and language before it is handed any row
                // in the CurrentChanged handler.
                o.Init(dt.Meta, dt.Lang);
            }

            // Saved window placement, legend state and left pane width are restored here; the
            // guide line is restored after loading.
            if (UIS != null && UIS.TCC != null)
            {
                if (UIS.TCC.Wnd != null)
                {
                    // Restores the saved window bounds and state onto this form.
                    UIS.TCC.Wnd.Apply(this);
                }
                bciLegend.Checked = UIS.TCC.ShowLegend;
                // Restores the splitter position written by SaveSettings, which sets the width of
                // the grid pane.
                splitterItem1.X = UIS.TCC.LeftPaneWidth;
            }

            // Runs after the fields are set, because the form title is built from DT and
            // InvocationCell.
            LocalizeControls(dt.Lang);
        }

        /// <summary>Строки настроек</summary>
        public List<TCCRow> Rows { get; private set; }

        #region Свойства

        /// <summary>Диаграмма графика</summary>
        XYDiagram Diagram{get{return chartControl1.Diagram as XYDiagram;}}

        /// <summary>Выбранная в гриде строка</summary>
        TCCRow SelectedRow {get{return bsTCCRow.Current as TCCRow; }}

        #endregion

        /// <summary>
        /// Отобразить или скрыть пункты всплывающего меню, в зависимости от состояния
        /// </summary>
        void TogglePopupMenuItems()
        {
            // Disabled commands are hidden from the grid's popup rather than shown greyed out.
            foreach (LinkPersistInfo o in popupMenuLibs.LinksPersistInfo)
            {
                // Links that are not created yet are skipped.
                if (o.Link != null)
                {
                    // Example: with no copied row, Paste is disabled by ToggleButtons and so
                    // hidden here, while Copy and Export stay visible.
                    o.Link.Visible = o.Item.Enabled;
                }
            }
        }

        /// <summary>
        /// Включение копирования, вставки и экспорта
        /// </summary>
        void ToggleButtons(bool loading = false)
        {
            // While loading, all three commands are off; afterwards Export needs only a selected
            // row.
            bbiExport.Enabled = !loading && SelectedRow != null;
            // Copy and Paste rules live in CanCopyRow and CanPasteRow so the click handlers can
            // recheck them.
            bbiCopy.Enabled = !loading && CanCopyRow();
            bbiPaste.Enabled = !loading && CanPasteRow();
        }

        /// <summary>
        /// Возвращает наименования частей пути до узла профиля, к которому относится
        /// редактируемая характеристика
        /// </summary>
        /// <param name="lang">Выбранный язык (отображаемые в результате имена зависят от него)</param>
        /// <returns>Части пути или null</returns>
        string[] GetNameParts(eLangs lang)
        {
            // When the invoking node sits under a protection-type node, the path is taken from the
            // level above it. The result may be null.
            StructTree tree = DT.GetProfileTree(InvocationCell.RCType);

            // The path is built from the parent of the invoking node, not from the node itself.
            StructTreeNode parent = tree.GetParent(InvocationCell.Node);

            // Steps up one more level only when the parent is of the TCC protection type
            // structure; any other parent is used as is.
            if (parent.StructType != null && parent.StructType.Alias == Metabase.GetAlias(eSysStructs.TCC_ProtType))
            {
                parent = tree.GetParent(parent);
            }

            // Names in the result depend on lang, so title and file name follow the editor's
            // language.
            string[] result = tree.GetNodePathParts(parent, lang, false);

            return result;
        }

        /// <summary>
        /// Сгенерировать имя файла, используемое при экспорте TCC
        /// </summary>
        /// <returns>Имя файла</returns>
        string GetExportFilename()
        {
            // Used as the suggested name in the export dialog.
            eLangs lang = DT.Lang;
            string[] parts = GetNameParts(lang);
            // At least four path parts are needed; the second names the RC type and the last the
            // file type. Example: parts {a, b, c, d} give "<names>.b.d.tcc".
            if (parts != null && parts.Length >= 4)
            {
                string rcType = parts[1];
                string fileTypeAlias = parts[parts.Length - 1];

                string result = "";
                // In view mode the name uses the feeder of the first CM's recloser, so DT.CMs must
                // not be empty. If the recloser has no Db, the name stays empty.
                if (DT.EditMode == eStngsEditMode.VIEW)
                {
                    // First() throws on an empty CM list, which would stop the export before the
                    // dialog opens.
                    var recl = DT.CMs.First().Recloser;

                    if (recl.Db != null)
                    {
                        // The feeder name is put in brackets, e.g. feeder F gives "[F].b.d.tcc"
                        // for parts {a, b, c, d}.
                        FeederNode feeder = recl.GetFeeder();
                        result = Helper.Fill("[{0}].{1}.{2}.tcc", feeder.Name, rcType, fileTypeAlias);
                    }
                }
                else
                {
                    // Otherwise the distinct recloser names of the rows shown on the chart are
                    // joined with ", ".
                    string names = Helper.Join(Rows.Where(o => o.ChartIsVisible).Select(o => o.CMInfo.Recloser.Name).Distinct(), ", ");

                    // With the example above and parts {a, b, c, d} the name is "R1, R2.b.d.tcc".
                    result = Helper.Fill("{0}.{1}.{2}.tcc", names, rcType, fileTypeAlias);
                }

                // Names come from data and may contain characters not allowed in a file name; each
                // such character is replaced with '_'.
                result = Helper.ReplaceInvalidPathChars(result, '_');

                return result;
            }
            // An empty name leaves the save dialog without a suggested file name.
            return string.Empty;
        }
        
        /// <summary>
        /// Формирование заголовка формы
        /// </summary>
        /// <param name="lang">Язык</param>
        /// <returns>Строка</returns>
        string GetFormHeader(eLangs lang)
        {
            // Starts from the localized editor caption, which is the whole title when the path is
            // too short.
            string result = T.TCC_curve_editor.Get(lang, false);

            string[] parts = GetNameParts(lang);
            // The title gets " - rcType - alias" only when the path has at least four parts;
            // otherwise it is just the editor name.
            if (parts != null && parts.Length >= 4)
            {
                string rcType = parts[1];
                string fileTypeAlias = parts[parts.Length - 1];

                // Example: parts {a, b, c, d} give "<editor caption> - b - d".
                result += Helper.Fill(" - {0} - {1}", rcType, fileTypeAlias);
            }

            return result;
        }

        #region Направляющая линия

        /// <summary>Идёт перетаскивание направляющей линии</summary>
        bool dragging;

        /// <summary>Курсор до начала перетаскивания</summary>
        Cursor defaultCursor;

        /// <summary>
        /// Направляющая линия
        /// </summary>
        ConstantLine GuideLineX{ get{ return Diagram.AxisX.ConstantLines[0];} }

        bool HasGuideLineX
        {
            get
            {
                // Checks that the designer's constant line is present and visible before anything
                // reads GuideLineX, which indexes it without a check.
                return Diagram != null && Diagram.AxisX.ConstantLines.Count > 0 && GuideLineX.Visible;
            }
        }

        /// <summary>
        /// Called on mouse down over the line and on every move near it.
        /// </summary>
        void SetCursor()
        {
            // The original cursor is saved only on the first call, so repeated calls while
            // hovering do not overwrite it with the splitter cursor.
            if (defaultCursor == null)
            {
                defaultCursor = Cursor.Current;
            }
            Cursor.Current = Cursors.VSplit;
        }

        /// <summary>
        /// Safe to call on every move away from the line: it does nothing when no cursor was saved,
        /// and clearing the saved cursor lets the next SetCursor capture a fresh one.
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
        /// Updates the two status captions from the guide line; called after the line moves and
        /// after every chart refresh, so the time follows edits to the selected row too.
        /// </summary>
        void RefreshXYStatus()
        {
            // AxisValue is an object, and the readout is shown only when it holds a double.
            // Otherwise both captions show an unknown value.
            if (GuideLineX.AxisValue is double)
            {
                // The line's position is a current value on the X axis.
                double valX = (double)GuideLineX.AxisValue;

                // The current is shown with two decimals, e.g. 2.5 reads "I = 2.50".
                bsiX.Caption = Helper.Fill("I = {0:F2}", valX);

                // Without a selected row the time reads as positive infinity.
                double valT = SelectedRow == null ? Double.PositiveInfinity : SelectedRow.GetTimeByI(valX);

                // The time is put into a localized caption with four decimals.
                bsiY.Caption = Helper.Fill(T.Time____0_F4___sec__.Get(DT.Lang, false), valT);
            }
            else
            {
                bsiX.Caption = "I = ?";
                bsiY.Caption = T.Time______sec__.Get(DT.Lang, false);
            }
        }

        /// <summary>Установка позиции направляющей линии</summary>
        /// <param name="x">Координата по оси x</param>
        void SetGuideLineXPos(double x)
        {
            // When the line is missing or hidden, neither its position nor the captions change.
            if (HasGuideLineX)
            {
                GuideLineX.AxisValue = x;

                RefreshXYStatus();
            }
        }

        /// <summary>
        /// Находится ли указатель мыши достаточно близко к направляющей линии, чтобы её перетаскивать
        /// </summary>
        bool CanDraggGuideLineX(MouseEventArgs e)
        {
            // PointToDiagram returns empty coordinates when the pointer is outside the plot area.
            DiagramCoordinates p = Diagram.PointToDiagram(e.Location);

            // The pointer counts as on the line when it is within 8 pixels either side. The
            // tolerance is converted back to axis values at the pointer, because the X axis is
            // logarithmic and the same 8 pixels cover a wider current range further right.
            if (!p.IsEmpty && HasGuideLineX && GuideLineX.AxisValue is double)
            {
                double lineX = (double)GuideLineX.AxisValue;

                // A pointer exactly on the line's value needs no tolerance check.
                if (p.NumericalArgument == lineX)
                {
                    return true;
                }

                // Example: a pointer at pixel x = 100 tests the line against the axis values at
                // pixels 92 and 108 on the same row.
                Point left = new Point(e.Location.X - 8, e.Location.Y);
                Point right = new Point(e.Location.X + 8, e.Location.Y);

                DiagramCoordinates pLeft = Diagram.PointToDiagram(left);
                DiagramCoordinates pRight = Diagram.PointToDiagram(right);

                // The X axis grows to the right, so the value at the left point is the lower bound
                // and at the right point the upper bound.
                if (lineX >= pLeft.NumericalArgument && lineX <= pRight.NumericalArgument)
                {
                    return true;
                }
            }
            return false;
        }
        
        #endregion

        #region Обработка событий графика
        
        DevExpress.XtraCharts.SeriesPoint fSelectedPoint;

        /// <summary>
        /// Нажатие кнопки мыши по графику
        /// </summary>
        void chartControl_MouseDown(object sender, MouseEventArgs e)
        {
            ChartControl chart = (ChartControl)sender;

            // Without an XY diagram there is no axis to hit-test or drag against.
            if (Diagram == null)
            {
                return;
            }

            // Hit information is computed for the click position.
            ChartHitInfo hi = chart.CalcHitInfo(e.Location);
            if (hi.InSeries)
            {
                fSelectedPoint = hi.SeriesPoint;
            }
            // A drag starts only when the press lands within the tolerance around the line.
            if (CanDraggGuideLineX(e))
            {
                dragging = true;
                // Capturing the mouse keeps MouseMove and MouseUp coming to the chart when the
                // pointer leaves it during a drag.
                chartControl1.Capture = true;

                SetCursor();
            }
        }

        /// <summary>
        /// Отпускание кнопки мыши по графику
        /// </summary>
        void chartControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Cursor restoring is left to the next MouseMove, which checks the pointer against the
            // line again.
            ChartControl chart = (ChartControl)sender;

            // Any button release ends the drag and releases capture, whether or not a drag was
            // started.
            dragging = false;
            chart.Capture = false;

            fSelectedPoint = null;
        }

        /// <summary>
        /// Движение мыши по графику
        /// </summary>
        void chartControl_MouseMove(object sender, MouseEventArgs e)
        {
            ChartControl chart = (ChartControl)sender;

            if (Diagram == null)
            {
                return;
            }

            // Converts the pointer to axis coordinates once and uses them both for the drag and
            // the cursor check.
            DiagramCoordinates p = Diagram.PointToDiagram(e.Location);

            // Outside the plot area the line is not moved and the cursor is restored, but dragging
            // stays on until the button is released.
            if (p.IsEmpty)
            {
                RestoreCursor();
                return;
            }

            // During a drag the line follows the pointer's current value on every move, which also
            // refreshes the status captions.
            if (dragging)
            {
                SetGuideLineXPos(p.NumericalArgument);
            }

            // The cursor shows the splitter shape whenever the pointer is over the line, dragging
            // or not.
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
        /// Выбор объекта на графике
        /// </summary>
        void chartControl_ObjectSelected(object sender, HotTrackEventArgs e)
        {
            // Clicking a series point snaps the line to that point's current exactly.
            if (e.HitInfo.SeriesPoint != null)
            {
                SetGuideLineXPos(e.HitInfo.SeriesPoint.NumericalArgument);
                return;
            }

            // Otherwise the line goes to the clicked position, if it is inside the plot area.
            DiagramCoordinates p = Diagram.PointToDiagram(e.HitInfo.HitPoint);
            if (!p.IsEmpty)
            {
                SetGuideLineXPos(p.NumericalArgument);
                return;
            }
        }

        /// <summary>
        /// Called only from the ZoomFactor setter when the counter becomes 0.
        /// </summary>
        void ResetChartZoom()
        {
            // Every axis range, including secondary Y axes, goes back to automatic together with
            // its scrolling range.
            Diagram.AxisX.Range.Auto = true;
            Diagram.AxisX.Range.ScrollingRange.Auto = true;

            Diagram.AxisY.Range.Auto = true;
            Diagram.AxisY.Range.ScrollingRange.Auto = true;

            foreach (SecondaryAxisY o in Diagram.SecondaryAxesY)
            {
                o.Range.Auto = true;
                o.Range.ScrollingRange.Auto = true;
            }

            // 2 is the same position the designer gives the guide line.
            SetGuideLineXPos(2);
        }

        #endregion

        #region Обработка событий управления

        void bbiResetZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Resets only when the counter is not already 0; see ZoomFactor.
            ZoomFactor = 0;
        }

        /// <summary>
        /// Counts net zoom steps on the X axis. The axes are reset only when the value changes to
        /// 0. Assigning 0 twice in a row resets once, and zooming in and back out to a net count of
        /// 0 also resets.
        /// </summary>
        int ZoomFactor
        {
            get { return fZoomFactor; }
            set 
            {
                if (fZoomFactor != value)
                {
                    fZoomFactor = value;

                    if (value == 0)
                    {
                        ResetChartZoom();
                    }
                }
            }
        }

        /// <summary>
        /// Counts zoom steps by comparing the new X maximum with the old one.
        /// </summary>
        void chartControl_Zoom(object sender, ChartZoomEventArgs e)
        {
            // Only the X maximum is compared. A larger maximum counts as one step out, a smaller
            // one as one step in, and an unchanged maximum leaves the counter alone.
            if ((double)e.NewAxisXRange.MaxValue > (double)e.OldAxisXRange.MaxValue)
            {
                // Example: from the initial -1000 a zoom out gives -999, so zoom events alone
                // almost never reach 0; after a library change sets 0, one zoom in gives -1 and
                // zooming back out gives 0, which resets the axes.
                ZoomFactor++;
            }
            else if ((double)e.NewAxisXRange.MaxValue < (double)e.OldAxisXRange.MaxValue)
            {
                ZoomFactor--;                
            }
        }

        #endregion

        #region Обработка событий

        /// <summary>Время начала загрузки</summary>
        DateTime StartTime;

        /// <summary>
        /// Only the command buttons follow the loading state.
        /// </summary>
        void ToggleLoading(bool loading)
        {
            ToggleButtons(loading);
        }

        void StartVisualLoad(LoadArgs args)
        {
            // A second load request while the worker is busy is ignored.
            if (worker.IsBusy)
            {
                return;
            }
            // The layout is hidden and the progress bar shown only when there are rows to load.
            if (args.Rows != null)
            {
                // The layout is hidden so the user cannot edit rows that are being replaced.
                layoutControl1.Visible = false;
                progress.EditValue = 0;
                progress.Visible = true;
            }
            ToggleLoading(true);
            StartTime = DateTime.Now;
            // DoWork runs on a pool thread; ProgressChanged and RunWorkerCompleted come back on
            // the UI thread.
            worker.RunWorkerAsync(args);
        }

        void StopVisualLoading()
        {
            ToggleLoading(false);
        }

        /// <summary>
        /// Carries the row loader to the worker and back to the completion handler as the result.
        /// </summary>
        class LoadArgs
        {
            public TCCRowLoader Rows{get;set;}
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker itself is passed to the loader so it can report progress.
            BackgroundWorker worker = (BackgroundWorker)sender;
            LoadArgs args = (LoadArgs)e.Argument;

            // The arguments are passed through as the result so the completion handler knows what
            // was loaded. If Load throws, e.Error is set instead.
            e.Result = args;
            // With no loader the worker does nothing and returns the arguments unchanged.
            if (args.Rows != null)
            {
                // Runs on the worker thread. Progress goes through the worker, whose
                // ProgressChanged handler updates the bar on the UI thread.
                args.Rows.Load(worker);
            }
        }

        /// <summary>
        /// Runs on the UI thread, so the progress bar can be set directly.
        /// </summary>
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progress.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// One spline series is created per row, added after the designer's template series at
        /// index 0, so the first row gets index 1.
        /// </summary>
        void CreateChartSeries(List<TCCRow> rows)
        {
            // Создать серии
            foreach (TCCRow o in rows)
            {
                // добавить новую серию
                int idx = chartControl1.Series.Add(o.ChartSeriesName, ViewType.Spline);

                // The index from Add points at the new series, which lets palette colour and
                // selection use it.
                Series s = chartControl1.Series[idx];
                // The palette is looked up by the chart's current appearance name.
                var pa = chartControl1.PaletteRepository[chartControl1.AppearanceName];
                // The palette colour is picked by series index modulo palette size and kept on the
                // row; the colour cell in the grid paints that value. Example: with 10 palette
                // colours, index 11 reuses colour 1.
                o.ChartSeriesColor = pa[idx % pa.Count].Color;
                // Arguments are numbers so that they sit on the logarithmic current axis.
                s.ArgumentScaleType = ScaleType.Numerical;
                s.LegendText = o.LegendName;

                // Labels are drawn with a 25 px leader line, as in the template series.
                s.Label.LineLength = 25;
                s.Label.LineVisible = true;
                
                // Determine the view type of the series.
                SplineSeriesView myView = new SplineSeriesView();
                
                myView.Color = o.ChartSeriesColor;
                myView.LineMarkerOptions.FillStyle.FillMode = FillMode.Solid;
                myView.LineMarkerOptions.Size = 5;

                // Each row decides how smooth its curve is; the value is reapplied when the row is
                // selected.
                myView.LineTensionPercent = o.GetLineTensionPercent();
                
                s.View = myView;

                // Points are computed only after the series and its view are set up.
                o.RecalcChartPoints(chartControl1);
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork returns or throws.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Buttons are re-enabled before anything else, on success and on error alike.
            StopVisualLoading();

            if (e.Error != null)
            {
                // On error the progress bar stays shown and the layout hidden, since the binding
                // code below is skipped.
                frmError.ShowError(e.Error.Message, e.Error);
            }
            else
            {
                // Recovers the arguments put into e.Result by DoWork.
                LoadArgs args = Helper.To<LoadArgs>(e.Result);
                if (args.Rows != null)
                {
                    // CurrentChanged is held off while the data source is replaced and the
                    // invoking row is focused. The settings controls and chart selection are then
                    // set up once, after all series exist, by the direct call below.
                    suspend_bsTCCRow_CurrentChanged = true;
                    // Rows and the grid's data source are the same list, so grid edits change Rows
                    // directly.
                    bsTCCRow.DataSource = Rows = args.Rows.Result;
                    CreateChartSeries(Rows);

                    progress.Visible = false;
                    layoutControl1.Visible = true;

                    if (UIS != null && UIS.TCC != null)
                    {
                        // Restored only here, after the series exist, because the CheckedChanged
                        // handler centres the line on the selected row's series points.
                        bciGuideLine.Checked = UIS.TCC.ShowHGide;
                    }

                    // The grid is grouped by name, so list index i and the row handle differ and
                    // the handle has to come from GetRowHandle. A row with no side is matched as
                    // side 1.
                    for (int i = 0; i < bsTCCRow.List.Count; i++)
                    {
                        TCCRow row = (TCCRow)bsTCCRow[i];

                        // A row matches when it belongs to the invoking CM and to the invoking
                        // cell's side.
                        if (row.CMInfo.Id == InvocationCell.CMInfoId && 
                            (row.SideNo ?? 1) == Helper.To<IProtCell>(InvocationCell).SideNo)
                        {
                            // Focusing the row makes it the binding source's current row, which
                            // the direct call below then acts on.
                            gvTCC.FocusedRowHandle = gvTCC.GetRowHandle(i);
                            break;
                        }
                    }
                    suspend_bsTCCRow_CurrentChanged = false;
                    // Applies the row selection once now that the flag is cleared.
                    bsTCCRow_CurrentChanged(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Redraws the chart and then refreshes the captions, which read the selected row's time at
        /// the guide line.
        /// </summary>
        void RefreshChart()
        {
            chartControl1.Refresh();            
            RefreshXYStatus();
        }

        /// <summary>
        /// Set while the completion handler replaces the data source and focuses the invoking row.
        /// </summary>
        bool suspend_bsTCCRow_CurrentChanged;

        /// <summary>
        /// Смена текущей строки вызывает установку свойств текущего пользовательского
        /// интерфейса к выбранной строке
        /// </summary>
        void bsTCCRow_CurrentChanged(object sender, EventArgs e)
        {
            // While suspended, series may not exist yet, so nothing here may run.
            if (suspend_bsTCCRow_CurrentChanged)
            {
                return;
            }

            // Null when the grid is empty or a group row is focused.
            TCCRow row = SelectedRow;

            // -1 matches no type, so with no row every type group collapses.
            eTCCTypes tccType = row == null ? (eTCCTypes)(-1) : row.TCCType;

            layoutControl1.SuspendLayout();
            layoutControl1.BeginUpdate();
            foreach (ctrlTCCStngs_Base o in TCCControls)
            {
                // Every settings control gets the row, even those whose group stays collapsed.
                o.Data = row;
                // Each control may rebuild its editors for the newly assigned row.
                o.ReassignEditorsIfNeeded();
            }

            lcgTD.Expanded = tccType == eTCCTypes.TD;
            lcgTELA.Expanded = tccType == eTCCTypes.TELA;
            lcgTELI.Expanded = tccType == eTCCTypes.TELI;

            // The library group is expanded independently of the type groups.
            lcgLibrary.Expanded = row != null && row.IsLibrary;
            layoutControl1.EndUpdate();
            layoutControl1.ResumeLayout();

            if (row != null)
            {
                // The selected series is swapped into the last slot so it is drawn over all other
                // curves. The series that was last takes its old slot.
                Series s = chartControl1.Series[row.ChartSeriesName];
                (s.View as SplineSeriesView).LineTensionPercent = row.GetLineTensionPercent();

                // The last series in the collection is drawn last, so on top.
                Series sD = chartControl1.Series[chartControl1.Series.Count - 1];
                if (sD != s)
                {
                    // Example: series [template, A, B, C] with A selected become [template, C, B,
                    // A].
                    chartControl1.Series.Swap(sD, s);
                }

                // Highlights the selected row's curve.
                chartControl1.SetObjectSelection(s);
            }
            // Buttons must be updated before the popup items, because the popup shows only the
            // items that ToggleButtons left enabled.
            ToggleButtons();

            TogglePopupMenuItems();
            // Redraws so the custom draw handler enlarges the selected row's control points.
            RefreshChart();
        }

        /// <summary>
        /// Handles EditValueChanged from all four settings controls.
        /// </summary>
        void TCCStngs_EditValueChanged(object sender, EventArgs e)
        {
            // Edits in the settings controls recompute only the selected row's points.
            if (SelectedRow != null)
            {
                // The change is applied to the selected row's curve at once.
                SelectedRow.RecalcChartPoints(chartControl1);
            }
        }

        /// <summary>
        /// Shows the grid's popup menu on right-click.
        /// </summary>
        void gvTCC_MouseUp(object sender, MouseEventArgs e)
        {
            GridView gv = (GridView)sender;

            if (e.Button == MouseButtons.Right)
            {
                // The grid is focused first so the popup commands act on the grid's current row.
                if (!gv.GridControl.Focused)
                {
                    gv.GridControl.Focus();
                }
                // The menu opens at the pointer's screen position.
                popupMenuLibs.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// Called for each point while the chart draws; only points tagged with a TCCPoint are
        /// changed.
        /// </summary>
        void chartControl_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.SeriesPoint.Tag is TCCPoint)
            {
                TCCPoint sp = (TCCPoint)e.SeriesPoint.Tag;

                if (e.SeriesDrawOptions is LineDrawOptions)
                {
                    LineDrawOptions ldo = (LineDrawOptions)e.SeriesDrawOptions;

                    // Control points of the selected row's series are enlarged and labelled. This
                    // test comes first, so such a point is not drawn red even if its time is
                    // negative.
                    if (sp.IsControlPoint && SelectedRow != null && SelectedRow.ChartSeriesName == e.Series.Name)
                    {
                        // Control points are enlarged from 4 to 8 and get their label text.
                        ldo.Marker.Size = 8;
                        e.LabelText = sp.LabelText;
                    }
                    else if (sp.T < 0)
                    {
                        // Points with a negative time are drawn as solid red markers without a
                        // label.
                        e.LabelText = null;
                        ldo.Color = Color.Red;
                        ldo.Marker.Size = 4;
                        ldo.Marker.FillStyle.FillMode = FillMode.Solid;
                    }
                    else
                    {
                        e.LabelText = null;
                        ldo.Marker.Size = 4;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the library form from the button of the library cell editor.
        /// </summary>
        void repoLibrary_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            TCCRow row = SelectedRow;

            if (row == null)
            {
                return;
            }
            // The wait cursor covers the time the library form takes to be created.
            Cursor = Cursors.WaitCursor;
            frmTCCLibrary frm = null;

            // Read-only rows open the library as a viewer, and an OK from it changes nothing.
            if (row.Readonly)
            {
                frm = frmTCCLibrary.CreateViewer(
                    DT.Meta, 
                    DT.Lang, 
                    row.TCCType, 
                    row.Library == null ? null : row.Library.UniqueKey, 
                    row.CMInfo);
            }
            else
            {
                frm = frmTCCLibrary.CreateSelector(
                    DT.Meta ,
                    DT.Lang, 
                    row.TCCType, 
                    row.Library == null ? null : row.Library.UniqueKey, 
                    row.CMInfo);
            }
            Cursor = Cursors.Default;
            // The form is modal; any result other than OK leaves the row unchanged.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (!row.Readonly)
                {
                    // The open editor is closed first so its old value is not posted over the
                    // chosen library. Setting the value raises CellValueChanged, which recomputes
                    // the curve and resets the zoom.
                    gvTCC.CloseEditor();
                    // Writing through the grid rather than the row raises the grid's value-changed
                    // event.
                    gvTCC.SetFocusedValue(frm.Library);
                }
            }
        }

        /// <summary>
        /// Formats a library value with the same display name the grid cell uses.
        /// </summary>
        void repoLibrary_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value is TCCLibrary)
            {
                TCCLibrary l = (TCCLibrary)e.Value;

                e.DisplayText = l.GetDisplayName(false, true, true);
            }
        }

        /// <summary>
        /// Greys the cells of read-only rows.
        /// </summary>
        void gvTCC_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;

            // GetRow returns no TCCRow for group rows, which are left alone.
            TCCRow row = view.GetRow(e.RowHandle) as TCCRow;

            if (row == null)
            {
                return;
            }

            if (row.Readonly)
            {
                // The visibility checkbox keeps its normal look on read-only rows; all other cells
                // are greyed.
                if (!e.Column.In(colChartIsVisible))
                {
                    // Focused rows keep the focus background so the selection stays visible.
                    bool rowFocused = view.FocusedRowHandle == e.RowHandle;

                    // A focused read-only row gets white text on the focus colour.
                    e.Appearance.ForeColor = rowFocused ? Color.White : MyColors.ForeColor_Inactive;

                    if (!rowFocused)
                    {
                        e.Appearance.BackColor = MyColors.BackColor_Inactive;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the display text of the library and type cells and paints the colour cell as a
        /// swatch.
        /// </summary>
        void gvTCC_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            // Group rows have no TCCRow and are drawn as usual.
            if (!view.IsDataRow(e.RowHandle))
            {
                return;
            }

            TCCRow row = view.GetRow(e.RowHandle) as TCCRow;

            if (row == null)
            {
                return;
            }

            if ((e.Column == colLibrary))
            {
                // Library text is blanked for rows that do not use a library.
                if (!row.IsLibrary)
                {
                    e.DisplayText = null;
                }
                else if (row.Library != null)
                {
                    e.DisplayText = row.Library.GetDisplayName(false, true, true);
                }
            }
            else if (e.Column == colColor)
            {
                e.DisplayText = null;

                if (row.Readonly)
                {
                    // The read-only background is painted first and the swatch on top of it.
                    e.Cache.FillRectangle(e.Cache.GetSolidBrush(MyColors.BackColor_Inactive), e.Bounds);
                }

                // The swatch is inset 3 px on each side, e.g. a 25×22 cell gives a 19×16 swatch.
                // Handled stops the default text drawing.
                Rectangle r = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 3, e.Bounds.Width - 6, e.Bounds.Height - 6);
                // The brush colour is the one chosen in CreateChartSeries, matching the row's
                // curve.
                e.Cache.FillRectangle(e.Cache.GetSolidBrush(row.ChartSeriesColor), r);

                e.Handled = true;                  
            }
            else if ((e.Column == colTCCType))
            {
                // These rows take the type name from the system enum for the recloser's series;
                // other rows take it from the TCCType cell's combobox text.
                if (row.IsOC3EF3)
                {
                    e.DisplayText = DT.Meta.GetSysEnumValName(
                        row.CMInfo.Recloser.Series,
                        eSysEnums.TCCType,
                        (int)row.TCCType,
                        DT.Lang,
                    false);
                }
                else 
                {
                    vEditCell cell = row.GetCell("", "TCCType");

                    if (cell != null)
                    {
                        e.DisplayText = cell.GetComboBoxText(DT.Lang, e.CellValue);
                    }
                }
            }
        }

        /// <summary>
        /// Добавление в combobox одного варианта
        /// </summary>
        /// <param name="v">Значение перечисления, рассматриваемое к добавлению</param>
        /// <param name="uiFwVer">Версия прошивки</param>
        void AddTCCTypeToCombobox(EnumVal v, Version uiFwVer)
        {
            // Values the UI firmware version does not support are left out of the list. A value
            // without a name shows as "?".
            if (!v.IsSupported(uiFwVer))
            {
                return;
            }
            // The type name comes from the metadata in the editor's language.
            string text = DT.Meta.GetTCCTypeValName(v.Value, DT.Lang) ?? "?";
            // Stored as the enum so the item matches the TCCType cell's value type.
            object value = (eTCCTypes)v.Value;
            var combo_item = new ImageComboBoxItem(text, value);
            _ComboBoxEdit.Items.Add(combo_item);
        }

        /// <summary>
        /// One editor is shared by all rows and refilled for each row that asks for it.
        /// </summary>
        RepositoryItemImageComboBox _ComboBoxEdit;
        /// <summary>
        /// Decides whether the focused cell may open an editor; setting e.Cancel stops it.
        /// </summary>
        void gvTCC_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView gv = sender as GridView;

            var column = gv.FocusedColumn;

            if (column == null)
            {
                return;
            }

            TCCRow row = gv.GetFocusedRow() as TCCRow;

            if (row == null)
            {
                return;
            }

            // Read-only rows never edit the type; library editing depends on IsLibrary only.
            if (row.Readonly && column == colTCCType)
            {
                e.Cancel = true;
                return;
            }

            if (column == colLibrary)
            {
                // Non-library rows cannot edit the library cell.
                e.Cancel = !row.IsLibrary;
            }
            else if (column == colTCCType)
            {
                // These rows never edit the type here.
                if (row.IsOC3EF3)
                {
                    e.Cancel = true;
                }
                else 
                {
                    vEditCell cell = row.GetCell("", "TCCType");

                    // The same four cell checks are used in CustomRowCellEdit, so a cell that may
                    // not be edited also keeps the default editor.
                    if (cell == null 
                        || cell.NotEditable 
                        || !cell.CanShowEditor 
                        || !cell.Enable)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the open editor on a read-only row the same grey colours as RowCellStyle, except
        /// in the visibility column.
        /// </summary>
        void gvTCC_ShownEditor(object sender, EventArgs e)
        {
            GridView gv = sender as GridView;

            var column = gv.FocusedColumn;

            if (column == null)
            {
                return;
            }

            TCCRow row = gv.GetFocusedRow() as TCCRow;

            if (row == null)
            {
                return;
            }

            if (gv.ActiveEditor != null)
            {
                if (row.Readonly)
                {
                    if (!column.In(colChartIsVisible))
                    {
                        gv.ActiveEditor.ForeColor = MyColors.ForeColor_Inactive;
                        gv.ActiveEditor.BackColor = MyColors.BackColor_Inactive;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the editor for a cell: the shared type combobox for editable combobox type cells,
        /// and the library button editor for library rows.
        /// </summary>
        void gvTCC_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            GridView gv = sender as GridView;

            TCCRow row = gv.GetRow(e.RowHandle) as TCCRow;

            if (row == null)
            {
                return;
            }

            if (e.Column == colTCCType)
            {
                vEditCell cell = row.GetCell("", "TCCType");

                // If the cell cannot be edited, the column keeps its default editor.
                if (cell == null || cell.NotEditable || !cell.CanShowEditor || !cell.Enable)
                {
                    return;
                }

                // Only cells whose node declares a combobox editor get the shared combobox.
                if (cell.Node.EditorTypeId != null && cell.Node.EditorTypeId == eEditorTypes.Combobox)
                {
                    if (_ComboBoxEdit == null)
                    {
                        // Created on first use and reused afterwards.
                        _ComboBoxEdit = new RepositoryItemImageComboBox();
                        _ComboBoxEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
                    }
                    else
                    {
                        // The list is rebuilt on every call, so it always holds the values for the
                        // row being asked about.
                        _ComboBoxEdit.Items.Clear();
                    }

                    // The UI firmware version of the row's CM decides which values are listed.
                    var uiFwVer = DT.GetUIFwVer(cell.CMInfoId);

                    // Without an editor config, enum values are listed in enum order; with one,
                    // the configured items are listed by Position.
                    if (cell.EditorConfig == null)
                    {
                        foreach (EnumVal o in cell.Node.EnumType.Values)
                        {
                            AddTCCTypeToCombobox(o, uiFwVer);
                        }
                    }
                    else
                    {
                        // Example: configured items with positions 2, 0 and 1 are listed in the
                        // order 0, 1, 2.
                        foreach (ComboEditItem o in cell.EditorConfig.ComboboxEditor.Items.OrderBy(o => o.Position))
                        {
                            AddTCCTypeToCombobox(o.EnumValue, uiFwVer);
                        }
                    }
                    // The same editor instance is handed out for every such row.
                    e.RepositoryItem = _ComboBoxEdit;
                }
            }
            else if (e.Column == colLibrary)
            {
                // A null item gives non-library rows the default editor, and ShowingEditor also
                // cancels editing there.
                e.RepositoryItem = row.IsLibrary ? repoLibrary : null;
            }
        }

        /// <summary>
        /// Fires while the user changes a cell, before the value is posted.
        /// </summary>
        void gvTCC_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView gv = sender as GridView;

            if (!gv.IsDataRow(e.RowHandle))
            {
                return;
            }

            TCCRow row = gv.GetRow(e.RowHandle) as TCCRow;

            if (row == null)
            {
                return;
            }

            if (e.Column == colTCCType)
            {
                // The editor is posted at once so a new type takes effect without leaving the
                // cell. The library is cleared before the type is set, since a library is chosen
                // for a given type.
                gv.PostEditor();

                // Both values are written to the focused row, which is the row being edited.
                gv.SetFocusedRowCellValue(colLibrary, null);
                gv.SetFocusedRowCellValue(e.Column, e.Value);
            }
            else if (e.Column == colChartIsVisible)
            {
                // Posting at once makes a click on the checkbox show or hide the curve
                // immediately.
                gv.PostEditor();

                gv.SetFocusedRowCellValue(e.Column, e.Value);
            }
        }

        /// <summary>
        /// Updates the chart after a cell value is posted.
        /// </summary>
        void gvTCC_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView gv = sender as GridView;

            if (!gv.IsDataRow(e.RowHandle))
            {
                return;
            }

            TCCRow row = gv.GetRow(e.RowHandle) as TCCRow;

            if (row == null)
            {
                return;
            }

            if (e.Column == colTCCType)
            {
                row.RecalcChartPoints(chartControl1);
                // Re-run so the group for the new type expands and the settings controls rebind.
                bsTCCRow_CurrentChanged(null, EventArgs.Empty);
            }
            else if (e.Column == colLibrary)
            {
                row.RecalcChartPoints(chartControl1);

                // Resets the axes to the new curve, but only if the zoom counter was not already
                // 0.
                ZoomFactor = 0;

                RefreshChart();
            }
            else if (e.Column == colChartIsVisible)
            {
                // Hiding a row only hides its series; its points stay.
                chartControl1.Series[row.ChartSeriesName].Visible = row.ChartIsVisible;
            }
        }

        /// <summary>
        /// Also called from the constructor, when no row is selected and only the visibility and
        /// captions are set.
        /// </summary>
        void bciShowGuideLine_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            GuideLineX.Visible = bciGuideLine.Checked;
            // With no selected row the line keeps its previous position.
            if (GuideLineX.Visible && SelectedRow != null)
            {
                Series s = chartControl1.Series[SelectedRow.ChartSeriesName];
                if (s.Points.Count > 0)
                {
                    // The line is put at the arithmetic middle of the first and last point
                    // arguments, e.g. 1 and 20 give 10.5. On the logarithmic axis this lands to
                    // the right of the visual middle.
                    double x1 = s.Points[0].NumericalArgument;
                    double x2 = s.Points[s.Points.Count - 1].NumericalArgument;
                    
                    double pos = x1 + (x2 - x1)/2;
                    
                    SetGuideLineXPos(pos);
                }
            }
            // The current and time captions are shown only with the guide line.
            bsiX.Visibility = bsiY.Visibility = bciGuideLine.Checked ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Also called after an image export to restore the legend to the check item's state.
        /// </summary>
        void bciLegend_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            chartControl1.Legend.Visible = bciLegend.Checked;
        }

        #endregion

        #region Копирование и вставка

        /// <summary>
        /// Copy needs only a selected row; read-only rows can be copied.
        /// </summary>
        bool CanCopyRow()
        {
            if (SelectedRow == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bound to Ctrl+C and to the Copy items in the main bar and popup.
        /// </summary>
        void bbiCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CanCopyRow())
            {
                return;
            }
            // Keeps a reference to the row, not a snapshot, so edits made to the source after Copy
            // are included in a later Paste.
            ClipboardRow = SelectedRow;

            // Refreshes the buttons so Paste becomes available.
            ToggleButtons();
        }

        /// <summary>
        /// The same rule enables the Paste button and guards the click handler.
        /// </summary>
        bool CanPasteRow()
        {
            // Paste needs a copied row and a writable selected row.
            if (SelectedRow == null || ClipboardRow == null || SelectedRow.Readonly)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The copied row, or null until Copy is used; it lives as long as the form.
        /// </summary>
        TCCRow ClipboardRow;

        /// <summary>
        /// Bound to Ctrl+V; overwrites the selected row's settings with the copied row's.
        /// </summary>
        void bbiPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CanPasteRow())
            {
                return;
            }

            if (SelectedRow.Readonly) 
            {
                XtraMessageBox.Show(
                    T.Can_t_paste_into_readonly_row.Get(DT.Lang, false),
                    T.Paste_error.Get(DT.Lang, false),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // These rows accept only TD settings.
            if (SelectedRow.IsOC3EF3 && ClipboardRow.TCCType != eTCCTypes.TD)
            {
                // Unknown type names show as "?" in the message.
                string tccTypeName = DT.Meta.GetTCCTypeValName((int)ClipboardRow.TCCType, DT.Lang) ?? "?";
                string TDTypeName = DT.Meta.GetTCCTypeValName((int)eTCCTypes.TD, DT.Lang);

                XtraMessageBox.Show(
                    Helper.Fill(T.Can_t_paste_into_row.Get(DT.Lang, false), tccTypeName, TDTypeName),
                    T.Paste_error.Get(DT.Lang, false),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            TCCRow srcRow = ClipboardRow;
            TCCRow trgRow = SelectedRow;

            // Pasting a row onto itself does nothing.
            if (srcRow == trgRow)
            {
                return;
            }

            // Copies the settings from the copied row into the selected row.
            srcRow.CopyTo(trgRow);

            // The target's points are reassigned, and each settings control re-reads its editors
            // before the selection refresh rebinds them to the changed row.
            trgRow.AssignChartPoints(chartControl1);

            foreach (ctrlTCCStngs_Base o in TCCControls)
            {
                o.ReassignEditorsIfNeeded();
            }

            // Rebinds the settings controls and redraws with the pasted values.
            bsTCCRow_CurrentChanged(null, EventArgs.Empty);
        }

        #endregion

        #region Импорт и экспорт

        /// <summary>
        /// Exports the chart as an image or the visible rows as an Excel workbook, chosen by the
        /// extension the user types or picks.
        /// </summary>
        void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            saveFileDialog1.Filter = T.Excel_97_2003___xls_Excel_2007___xlsx_Image_PNG___png_Image_JPEG___jpeg.Get();
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.DefaultExt = "xls";
            // See GetExportFilename for how the suggested name is built.
            saveFileDialog1.FileName = GetExportFilename();
          
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = saveFileDialog1.FileName;

                string ext = Path.GetExtension(path);

                // A name without an extension writes nothing and shows no dialog.
                if (!Helper.IsEmpty(ext))
                {
                    Cursor = Cursors.WaitCursor;

                    // The extension is lower-cased so ".PNG" and ".png" export the same way. Other
                    // extensions write nothing.
                    ext = ext.ToLower();

                    switch (ext)
                    {
                        case ".png":
                        case ".jpeg":
                        case ".jpg":
                            {
                                ImageFormat format = ImageFormat.Bmp;

                                // ".jpeg" and ".jpg" both give JPEG.
                                if (ext == ".png")
                                    format = ImageFormat.Png;
                                else if (ext == ".jpeg" || ext == ".jpg")
                                    format = ImageFormat.Jpeg;

                                // The legend is forced on for the image, then set back from the
                                // Legend check item.
                                if (!chartControl1.Legend.Visible)
                                {
                                    chartControl1.Legend.Visible = true;
                                }
                                // The picture is taken from the chart as currently zoomed and
                                // scrolled.
                                chartControl1.ExportToImage(path, format);
                                bciLegend_CheckedChanged(null, null);
                            }
                            break;
                        case ".xlsx":
                        case ".xls":
                            {
                                FileFormat format = FileFormat.Excel8;

                                // ".xls" keeps the older Excel format; ".xlsx" uses the Open XML
                                // format.
                                if (ext == ".xlsx")
                                    format = FileFormat.OpenXMLWorkbook;

                                // Only rows shown on the chart are exported to Excel.
                                var visibleRows = Rows.Where(o => o.ChartIsVisible);

                                // The workbook is built from the visible rows with metadata and
                                // language.
                                IWorkbook wb = TCCRow.ExportToExcel(visibleRows, DT.Meta, DT.Lang, null);
                                // Writes the workbook to the chosen path in the chosen format.
                                wb.SaveAs(path, format);
                            }
                            break;
                    }
                    Cursor = Cursors.Default;

                    // The success dialog appears only if the file exists after the export.
                    if (File.Exists(path))
                    {
                        new dlgExportSuccess(path, DT.Lang).ShowDialog();
                    }
                }
            }
        }

        #endregion

        #region Загрузка и сохранение состояния

        /// <summary>
        /// Runs once, when the form is first shown.
        /// </summary>
        private void frmTCC_Shown(object sender, EventArgs e)
        {
            // Loading starts once the form is shown, so the progress bar is visible while rows
            // load in the background.
            LoadArgs args = new LoadArgs();
            // The loader gets the settings data and the invoking cell so it can build the rows on
            // the worker thread.
            args.Rows = new TCCRowLoader(DT, InvocationCell);
            StartVisualLoad(args);
        }

        /// <summary>
        /// Setting DialogResult closes the modal form, which runs FormClosing.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void frmTCC_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved on every close, whether by OK or Cancel.
            SaveSettings();
        }

        /// <summary>
        /// Copies the current UI state into a new settings object; nothing is saved when UIS is
        /// null.
        /// </summary>
        void SaveSettings()
        {
            if (UIS != null)
            {
                UisTCC tcc = new UisTCC();
                // Captures this form's window placement.
                tcc.Wnd = UisForm.Create(this);
                tcc.ShowLegend = bciLegend.Checked;
                tcc.ShowHGide = bciGuideLine.Checked;
                // The splitter position read back by the public constructor.
                tcc.LeftPaneWidth = splitterItem1.X;

                // The whole TCC settings object is replaced, not merged.
                UIS.TCC = tcc;
            }
        }

        #endregion

        #region Локализация

        /// <summary>
        /// Sets every caption, tooltip and title from localized strings; the form title is built
        /// from DT and InvocationCell.
        /// </summary>
        private void LocalizeControls(eLangs lang)
        {
            Text = GetFormHeader(lang);

            // Column caption changes are batched into one grid update.
            gvTCC.BeginUpdate();
            colChartIsVisible.Caption = T.Show_chart.Get(lang, false);
            colChartIsVisible.ToolTip = T.Chart_visibility.Get(lang, false);
            colName.Caption = T.Name.Get(lang, false);
            colBlockName.Caption = T.Block.Get(lang, false);
            colGroupNo.Caption = T.Group.Get(lang, false);
            colSideNo.Caption = T.Side.Get(lang, false);
            colSideNo.ToolTip = T.Side__pole_.Get(lang, false);
            colTCCType.Caption = T.Type.Get(lang, false);
            colLibrary.Caption = T.Library.Get(lang, false);
            colIsChanged.Caption = T.IsChanged.Get(lang, false);
            colChanges.Caption = T.Changes.Get(lang, false);
            colDifferFromCM.Caption = T.Differ_from_CM.Get(lang, false);
            colColor.Caption = T.Color.Get(lang, false);
            colColor.ToolTip = T.Chart_color.Get(lang, false);
            gvTCC.EndUpdate();

            // Подписи графика
            Diagram.AxisX.ConstantLines[0].Title.Text = T.Guide_line.Get(lang, false);
            Diagram.AxisX.Title.Text = T.I___Ias.Get(lang, false);
            Diagram.AxisY.Title.Text = T.T__sec__.Get(lang, false);
            // Titles are indexed in the order they were added: first the current title at the
            // bottom, then the time title.
            chartControl1.Titles[0].Text = T.Current_I_A_.Get(lang, false);
            chartControl1.Titles[1].Text = T.Time_s_.Get(lang, false);

            // Группы настроек
            layoutControl1.BeginUpdate();
            lcgLibrary.Text = T.Library.Get(lang, false);
            lcgTELA.Text = T.TEL_A.Get(lang, false);
            lcgTD.Text = T.TD.Get(lang, false);
            lcgTELI.Text = T.TEL_I.Get(lang, false);
            layoutControl1.EndUpdate();

            barMainMenu.BeginUpdate();
            barMainMenu.BarName = T.MainMenu.Get(lang, false);
            barMainMenu.Text = T.MainMenu.Get(lang, false);
            bbiCopy.Caption = T.Copy.Get(lang, false);
            bbiCopy.Hint = T.Copy_settings.Get(lang, false);
            bbiPaste.Caption = T.Paste.Get(lang, false);
            bbiPaste.Hint = T.Paste_settings__override_.Get(lang, false);
            bbiExport.Caption = T.Export.Get(lang, false);
            bbiExport.Hint = T.Export_chart.Get(lang, false);
            bbiImport.Caption = T.Import.Get(lang, false);
            bciLegend.Caption = T.Legend.Get(lang, false);
            bciLegend.Hint = T.Show_chart_legend.Get(lang, false);
            bciGuideLine.Caption = T.Guide_line.Get(lang, false);
            bciGuideLine.Hint = T.Show_chart_guide_line.Get(lang, false);
            bbiResetZoom.Caption = T.Zoom__100.Get(lang, false);
            barMainMenu.EndUpdate();


            bOK.Text = T.OK.Get(lang, false);
            bCancel.Text = T.Cancel.Get(lang, false);

            // Файл справки
            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for the components created with it; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciChart;
        private System.Windows.Forms.BindingSource bsTCCPoint;
        /// <summary>
        /// Its X position is the grid pane width that is saved and restored.
        /// </summary>
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiResetZoom;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiImport;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        /// <summary>
        /// Holds Export, Import, Copy and Paste; these are the same items as on the main bar, so
        /// enabling them affects both.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuLibs;
        /// <summary>
        /// Reports progress, which the loader needs to drive the progress bar.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLibrary;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTELI;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.Utils.ImageCollection imgsColumns;
        private ctrlTCCStngs_Library ctrlTCCStngs_Library1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleSeparator sepSelector;
        private DevExpress.XtraLayout.EmptySpaceItem lciEmptySelector;
        private DevExpress.XtraLayout.LayoutControlItem lciOK;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        /// <summary>
        /// The grid's data source; its CurrentChanged event drives the settings controls and chart
        /// selection.
        /// </summary>
        private System.Windows.Forms.BindingSource bsTCCRow;
        private DevExpress.XtraGrid.GridControl gcTCC;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTCC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn colChartIsVisible;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupNo;
        private DevExpress.XtraGrid.Columns.GridColumn colSideNo;
        private DevExpress.XtraGrid.Columns.GridColumn colTCCType;
        private DevExpress.XtraGrid.Columns.GridColumn colLibrary;
        private DevExpress.XtraGrid.Columns.GridColumn colIsChanged;
        private DevExpress.XtraGrid.Columns.GridColumn colChanges;
        private DevExpress.XtraGrid.Columns.GridColumn colDifferFromCM;
        /// <summary>
        /// Status captions for the guide line's current and the selected row's time.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem bsiX;
        private DevExpress.XtraBars.BarStaticItem bsiY;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoTCCType;
        /// <summary>
        /// Shows only its button, so clicking the library cell opens the library form.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoLibrary;
        /// <summary>
        /// Shows an eye image when the row's curve is visible.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoShowChart;
        private ctrlTCCStngs_TD ctrlTCCStngs_TD1;
        private ctrlTCCStngs_TELA ctrlTCCStngs_TELA1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTELA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private ctrlTCCStngs_TELI ctrlTCCStngs_TELI1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Shows or hides the guide line and the status captions.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem bciGuideLine;
        private DevExpress.Utils.ImageCollection imgsSideNo;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraBars.BarCheckItem bciLegend;
        private DevExpress.XtraBars.BarButtonItem bbiCopy;
        private DevExpress.XtraBars.BarButtonItem bbiPaste;
        private DevExpress.XtraGrid.Columns.GridColumn colBlockName;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        /// <summary>
        /// Shows the IsSide2 value as a minus image when set and a plus image when clear.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoSideNo2;
        /// <summary>
        /// Opens the help topic for this form.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// Disposes the container that owns the binding sources, image collections, bar manager and
        /// popup menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires all controls: both chart axes are logarithmic with zooming and
        /// scrolling on, the guide line starts at 2, the template series at index 0 is bound to the
        /// point source, the legend starts hidden, Cancel is the form's cancel button, and the
        /// grid, chart, worker, bar and settings control events are connected to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTCC));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.ConstantLine constantLine1 = new DevExpress.XtraCharts.ConstantLine();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOverlappingOptions pointOverlappingOptions1 = new DevExpress.XtraCharts.PointOverlappingOptions();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            this.bsTCCPoint = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gcTCC = new DevExpress.XtraGrid.GridControl();
            this.bsTCCRow = new System.Windows.Forms.BindingSource(this.components);
            this.gvTCC = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChartIsVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoShowChart = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBlockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSideNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSideNo2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colTCCType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLibrary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsChanged = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChanges = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDifferFromCM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imgsColumns = new DevExpress.Utils.ImageCollection(this.components);
            this.repoTCCType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repoLibrary = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.ctrlTCCStngs_TELI1 = new ctrlTCCStngs_TELI();
            this.ctrlTCCStngs_TD1 = new ctrlTCCStngs_TD();
            this.ctrlTCCStngs_TELA1 = new ctrlTCCStngs_TELA();
            this.ctrlTCCStngs_Library1 = new ctrlTCCStngs_Library();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.lcgLibrary = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sepSelector = new DevExpress.XtraLayout.SimpleSeparator();
            this.lciEmptySelector = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTELA = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTD = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTELI = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.imgsSideNo = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPaste = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bciLegend = new DevExpress.XtraBars.BarCheckItem();
            this.bciGuideLine = new DevExpress.XtraBars.BarCheckItem();
            this.bbiResetZoom = new DevExpress.XtraBars.BarButtonItem();
            this.bsiX = new DevExpress.XtraBars.BarStaticItem();
            this.bsiY = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuLibs = new DevExpress.XtraBars.PopupMenu(this.components);
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.bsTCCPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTCCRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoShowChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSideNo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTCCType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointOverlappingOptions1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmptySelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTELA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTELI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsSideNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLibs)).BeginInit();
            this.SuspendLayout();
            // 
            // bsTCCPoint
            // 
            this.bsTCCPoint.DataSource = typeof(OBDETO.Data.TCC.TCCPoint);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.Controls.Add(this.gcTCC);
            this.layoutControl1.Controls.Add(this.bOK);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.chartControl1);
            this.layoutControl1.Controls.Add(this.ctrlTCCStngs_TELI1);
            this.layoutControl1.Controls.Add(this.ctrlTCCStngs_TD1);
            this.layoutControl1.Controls.Add(this.ctrlTCCStngs_TELA1);
            this.layoutControl1.Controls.Add(this.ctrlTCCStngs_Library1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 27);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.ItemBorderColor = System.Drawing.Color.White;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(784, 633);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcTCC
            // 
            this.gcTCC.DataSource = this.bsTCCRow;
            this.gcTCC.Location = new System.Drawing.Point(7, 7);
            this.gcTCC.MainView = this.gvTCC;
            this.gcTCC.MinimumSize = new System.Drawing.Size(200, 0);
            this.gcTCC.Name = "gcTCC";
            this.gcTCC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoTCCType,
            this.repoLibrary,
            this.repoShowChart,
            this.repoSideNo2});
            this.gcTCC.Size = new System.Drawing.Size(356, 488);
            this.gcTCC.TabIndex = 54;
            this.gcTCC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTCC});
            // 
            // bsTCCRow
            // 
            this.bsTCCRow.DataSource = typeof(TCCRow);
            this.bsTCCRow.CurrentChanged += new System.EventHandler(this.bsTCCRow_CurrentChanged);
            // 
            // gvTCC
            // 
            this.gvTCC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChartIsVisible,
            this.colName,
            this.colBlockName,
            this.colGroupNo,
            this.colSideNo,
            this.colTCCType,
            this.colLibrary,
            this.colIsChanged,
            this.colChanges,
            this.colDifferFromCM,
            this.colColor});
            this.gvTCC.CustomizationFormBounds = new System.Drawing.Rectangle(1514, 648, 216, 201);
            this.gvTCC.GridControl = this.gcTCC;
            this.gvTCC.Images = this.imgsColumns;
            this.gvTCC.Name = "gvTCC";
            this.gvTCC.OptionsBehavior.AutoPopulateColumns = false;
            this.gvTCC.OptionsDetail.AllowZoomDetail = false;
            this.gvTCC.OptionsDetail.EnableMasterViewMode = false;
            this.gvTCC.OptionsDetail.ShowDetailTabs = false;
            this.gvTCC.OptionsDetail.SmartDetailExpand = false;
            this.gvTCC.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTCC.OptionsView.ShowGroupPanel = false;
            this.gvTCC.OptionsView.ShowIndicator = false;
            this.gvTCC.RowHeight = 22;
            this.gvTCC.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvTCC_CustomDrawCell);
            this.gvTCC.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvTCC_RowCellStyle);
            this.gvTCC.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvTCC_CustomRowCellEdit);
            this.gvTCC.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvTCC_ShowingEditor);
            this.gvTCC.ShownEditor += new System.EventHandler(this.gvTCC_ShownEditor);
            this.gvTCC.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvTCC_CellValueChanged);
            this.gvTCC.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvTCC_CellValueChanging);
            this.gvTCC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvTCC_MouseUp);
            // 
            // colChartIsVisible
            // 
            this.colChartIsVisible.Caption = "Show chart";
            this.colChartIsVisible.ColumnEdit = this.repoShowChart;
            this.colChartIsVisible.FieldName = "ChartIsVisible";
            this.colChartIsVisible.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colChartIsVisible.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colChartIsVisible.ImageIndex = 0;
            this.colChartIsVisible.Name = "colChartIsVisible";
            this.colChartIsVisible.OptionsColumn.AllowMove = false;
            this.colChartIsVisible.OptionsColumn.FixedWidth = true;
            this.colChartIsVisible.OptionsColumn.ShowCaption = false;
            this.colChartIsVisible.OptionsFilter.AllowAutoFilter = false;
            this.colChartIsVisible.OptionsFilter.AllowFilter = false;
            this.colChartIsVisible.ToolTip = "Chart visibility";
            this.colChartIsVisible.Visible = true;
            this.colChartIsVisible.VisibleIndex = 0;
            this.colChartIsVisible.Width = 35;
            // 
            // repoShowChart
            // 
            this.repoShowChart.AutoHeight = false;
            this.repoShowChart.AutoWidth = true;
            this.repoShowChart.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repoShowChart.Name = "repoShowChart";
            this.repoShowChart.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.repoShowChart.PictureChecked = global::OBDETO.UI.Properties.Resources.eye_161;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 80;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 94;
            // 
            // colBlockName
            // 
            this.colBlockName.Caption = "Block";
            this.colBlockName.FieldName = "BlockName";
            this.colBlockName.Name = "colBlockName";
            this.colBlockName.OptionsColumn.AllowEdit = false;
            this.colBlockName.OptionsColumn.FixedWidth = true;
            this.colBlockName.OptionsColumn.ReadOnly = true;
            this.colBlockName.Visible = true;
            this.colBlockName.VisibleIndex = 1;
            this.colBlockName.Width = 60;
            // 
            // colGroupNo
            // 
            this.colGroupNo.Caption = "Group";
            this.colGroupNo.FieldName = "GroupNo";
            this.colGroupNo.Name = "colGroupNo";
            this.colGroupNo.OptionsColumn.AllowEdit = false;
            this.colGroupNo.OptionsColumn.FixedWidth = true;
            this.colGroupNo.OptionsColumn.ReadOnly = true;
            this.colGroupNo.Width = 50;
            // 
            // colSideNo
            // 
            this.colSideNo.Caption = "Side";
            this.colSideNo.ColumnEdit = this.repoSideNo2;
            this.colSideNo.FieldName = "IsSide2";
            this.colSideNo.Name = "colSideNo";
            this.colSideNo.OptionsColumn.AllowEdit = false;
            this.colSideNo.OptionsColumn.FixedWidth = true;
            this.colSideNo.OptionsColumn.ReadOnly = true;
            this.colSideNo.OptionsColumn.ShowCaption = false;
            this.colSideNo.ToolTip = "Side (pole)";
            this.colSideNo.Visible = true;
            this.colSideNo.VisibleIndex = 3;
            this.colSideNo.Width = 25;
            // 
            // repoSideNo2
            // 
            this.repoSideNo2.AllowFocused = false;
            this.repoSideNo2.AutoHeight = false;
            this.repoSideNo2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repoSideNo2.Name = "repoSideNo2";
            this.repoSideNo2.PictureChecked = global::OBDETO.UI.Properties.Resources.minus_12;
            this.repoSideNo2.PictureUnchecked = global::OBDETO.UI.Properties.Resources.plus_12;
            // 
            // colTCCType
            // 
            this.colTCCType.AppearanceCell.Options.UseTextOptions = true;
            this.colTCCType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colTCCType.Caption = "Type";
            this.colTCCType.FieldName = "TCCType";
            this.colTCCType.Name = "colTCCType";
            this.colTCCType.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colTCCType.Visible = true;
            this.colTCCType.VisibleIndex = 4;
            this.colTCCType.Width = 54;
            // 
            // colLibrary
            // 
            this.colLibrary.Caption = "Library";
            this.colLibrary.FieldName = "Library";
            this.colLibrary.Name = "colLibrary";
            this.colLibrary.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colLibrary.Visible = true;
            this.colLibrary.VisibleIndex = 5;
            this.colLibrary.Width = 67;
            // 
            // colIsChanged
            // 
            this.colIsChanged.Caption = "IsChanged";
            this.colIsChanged.FieldName = "IsChanged";
            this.colIsChanged.Name = "colIsChanged";
            this.colIsChanged.OptionsColumn.ReadOnly = true;
            // 
            // colChanges
            // 
            this.colChanges.Caption = "Changes";
            this.colChanges.FieldName = "Changes";
            this.colChanges.Name = "colChanges";
            // 
            // colDifferFromCM
            // 
            this.colDifferFromCM.Caption = "DifferFromCM";
            this.colDifferFromCM.FieldName = "DifferFromCM";
            this.colDifferFromCM.Name = "colDifferFromCM";
            // 
            // colColor
            // 
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "ChartSeriesColor";
            this.colColor.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colColor.OptionsColumn.AllowMove = false;
            this.colColor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colColor.OptionsColumn.FixedWidth = true;
            this.colColor.OptionsColumn.ReadOnly = true;
            this.colColor.OptionsColumn.ShowCaption = false;
            this.colColor.ToolTip = "Chart color";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 6;
            this.colColor.Width = 25;
            // 
            // imgsColumns
            // 
            this.imgsColumns.ImageSize = new System.Drawing.Size(12, 12);
            this.imgsColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsColumns.ImageStream")));
            // 
            // repoTCCType
            // 
            this.repoTCCType.AutoHeight = false;
            this.repoTCCType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoTCCType.Name = "repoTCCType";
            this.repoTCCType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // repoLibrary
            // 
            this.repoLibrary.AutoHeight = false;
            this.repoLibrary.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repoLibrary.Name = "repoLibrary";
            this.repoLibrary.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repoLibrary.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoLibrary_ButtonClick);
            this.repoLibrary.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repoLibrary_CustomDisplayText);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(596, 602);
            this.bOK.MaximumSize = new System.Drawing.Size(80, 25);
            this.bOK.MinimumSize = new System.Drawing.Size(80, 25);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(80, 25);
            this.bOK.StyleController = this.layoutControl1;
            this.bOK.TabIndex = 47;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(687, 602);
            this.bCancel.MaximumSize = new System.Drawing.Size(130, 25);
            this.bCancel.MinimumSize = new System.Drawing.Size(90, 25);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(91, 25);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 46;
            this.bCancel.Text = "Cancel";
            // 
            // chartControl1
            // 
            this.chartControl1.DataSource = this.bsTCCPoint;
            constantLine1.AxisValueSerializable = "2";
            constantLine1.Color = System.Drawing.Color.Fuchsia;
            constantLine1.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            constantLine1.LineStyle.Thickness = 2;
            constantLine1.Name = "ConstantLine1";
            constantLine1.ShowBehind = true;
            constantLine1.ShowInLegend = false;
            constantLine1.Title.Antialiasing = true;
            constantLine1.Title.Text = "Guide line";
            constantLine1.Title.TextColor = System.Drawing.Color.DarkGray;
            xyDiagram1.AxisX.ConstantLines.AddRange(new DevExpress.XtraCharts.ConstantLine[] {
            constantLine1});
            xyDiagram1.AxisX.GridLines.MinorLineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            xyDiagram1.AxisX.GridLines.MinorVisible = true;
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.Logarithmic = true;
            xyDiagram1.AxisX.MinorCount = 8;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisX.Title.Text = "I / Ias";
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.GridLines.MinorLineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            xyDiagram1.AxisY.GridLines.MinorVisible = true;
            xyDiagram1.AxisY.Logarithmic = true;
            xyDiagram1.AxisY.MinorCount = 8;
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Title.Alignment = System.Drawing.StringAlignment.Far;
            xyDiagram1.AxisY.Title.Text = "T (sec.)";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableScrolling = true;
            xyDiagram1.EnableZooming = true;
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            this.chartControl1.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            this.chartControl1.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartControl1.Legend.Visible = false;
            this.chartControl1.Location = new System.Drawing.Point(380, 7);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.PaletteName = "Metro";
            series1.ArgumentDataMember = "I";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.DataSource = this.bsTCCPoint;
            pointSeriesLabel1.LineLength = 25;
            pointSeriesLabel1.LineVisible = true;
            pointOverlappingOptions1.ResolveOverlapping = true;
            pointSeriesLabel1.OverlappingOptions = pointOverlappingOptions1;
            pointSeriesLabel1.OverlappingOptionsTypeName = "PointOverlappingOptions";
            series1.Label = pointSeriesLabel1;
            series1.Name = "Series1";
            series1.ValueDataMembersSerializable = "T";
            splineSeriesView1.Color = System.Drawing.Color.Green;
            splineSeriesView1.LineMarkerOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            splineSeriesView1.LineMarkerOptions.Size = 5;
            series1.View = splineSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            pointSeriesLabel2.LineVisible = true;
            pointSeriesLabel2.OverlappingOptionsTypeName = "PointOverlappingOptions";
            this.chartControl1.SeriesTemplate.Label = pointSeriesLabel2;
            this.chartControl1.SeriesTemplate.View = splineSeriesView2;
            this.chartControl1.Size = new System.Drawing.Size(398, 582);
            this.chartControl1.TabIndex = 2;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Far;
            chartTitle1.Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Bottom;
            chartTitle1.Font = new System.Drawing.Font("Tahoma", 10F);
            chartTitle1.Text = "Current I, <color=green>A</color>";
            chartTitle1.TextColor = System.Drawing.Color.Gray;
            chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle2.Font = new System.Drawing.Font("Tahoma", 10F);
            chartTitle2.Text = "Time, <color=green>s.</color>";
            chartTitle2.TextColor = System.Drawing.Color.Gray;
            this.chartControl1.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1,
            chartTitle2});
            this.chartControl1.ObjectSelected += new DevExpress.XtraCharts.HotTrackEventHandler(this.chartControl_ObjectSelected);
            this.chartControl1.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chartControl_CustomDrawSeriesPoint);
            this.chartControl1.Zoom += new DevExpress.XtraCharts.ChartZoomEventHandler(this.chartControl_Zoom);
            this.chartControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartControl_MouseDown);
            this.chartControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartControl_MouseMove);
            this.chartControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartControl_MouseUp);
            // 
            // ctrlTCCStngs_TELI1
            // 
            this.ctrlTCCStngs_TELI1.AutoScroll = true;
            this.ctrlTCCStngs_TELI1.Location = new System.Drawing.Point(3, 550);
            this.ctrlTCCStngs_TELI1.Name = "ctrlTCCStngs_TELI1";
            this.ctrlTCCStngs_TELI1.Size = new System.Drawing.Size(362, 200);
            this.ctrlTCCStngs_TELI1.TabIndex = 57;
            this.ctrlTCCStngs_TELI1.EditValueChanged += new System.EventHandler(this.TCCStngs_EditValueChanged);
            // 
            // ctrlTCCStngs_TD1
            // 
            this.ctrlTCCStngs_TD1.Location = new System.Drawing.Point(3, 504);
            this.ctrlTCCStngs_TD1.Name = "ctrlTCCStngs_TD1";
            this.ctrlTCCStngs_TD1.Size = new System.Drawing.Size(362, 66);
            this.ctrlTCCStngs_TD1.TabIndex = 56;
            this.ctrlTCCStngs_TD1.EditValueChanged += new System.EventHandler(this.TCCStngs_EditValueChanged);
            // 
            // ctrlTCCStngs_TELA1
            // 
            this.ctrlTCCStngs_TELA1.Location = new System.Drawing.Point(3, 527);
            this.ctrlTCCStngs_TELA1.Name = "ctrlTCCStngs_TELA1";
            this.ctrlTCCStngs_TELA1.Size = new System.Drawing.Size(362, 132);
            this.ctrlTCCStngs_TELA1.TabIndex = 55;
            this.ctrlTCCStngs_TELA1.EditValueChanged += new System.EventHandler(this.TCCStngs_EditValueChanged);
            // 
            // ctrlTCCStngs_Library1
            // 
            this.ctrlTCCStngs_Library1.Location = new System.Drawing.Point(3, 573);
            this.ctrlTCCStngs_Library1.Name = "ctrlTCCStngs_Library1";
            this.ctrlTCCStngs_Library1.Size = new System.Drawing.Size(362, 200);
            this.ctrlTCCStngs_Library1.TabIndex = 53;
            this.ctrlTCCStngs_Library1.EditValueChanged += new System.EventHandler(this.TCCStngs_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciChart,
            this.splitterItem1,
            this.lcgLibrary,
            this.sepSelector,
            this.lciEmptySelector,
            this.lciOK,
            this.lciCancel,
            this.layoutControlItem2,
            this.lcgTELA,
            this.lcgTD,
            this.lcgTELI,
            this.simpleSeparator1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(784, 633);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciChart
            // 
            this.lciChart.Control = this.chartControl1;
            this.lciChart.CustomizationFormText = "layoutControlItem1";
            this.lciChart.Location = new System.Drawing.Point(373, 0);
            this.lciChart.Name = "lciChart";
            this.lciChart.Size = new System.Drawing.Size(409, 593);
            this.lciChart.Text = "lciChart";
            this.lciChart.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciChart.TextToControlDistance = 0;
            this.lciChart.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.ContentVisible = false;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(367, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(6, 593);
            // 
            // lcgLibrary
            // 
            this.lcgLibrary.CustomizationFormText = "Library parameters";
            this.lcgLibrary.ExpandButtonVisible = true;
            this.lcgLibrary.Expanded = false;
            this.lcgLibrary.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcgLibrary.Location = new System.Drawing.Point(0, 570);
            this.lcgLibrary.Name = "lcgLibrary";
            this.lcgLibrary.Size = new System.Drawing.Size(367, 23);
            this.lcgLibrary.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgLibrary.Text = "Library";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ctrlTCCStngs_Library1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(365, 207);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // sepSelector
            // 
            this.sepSelector.CustomizationFormText = "sepSelector";
            this.sepSelector.Location = new System.Drawing.Point(0, 593);
            this.sepSelector.Name = "sepSelector";
            this.sepSelector.Size = new System.Drawing.Size(782, 2);
            this.sepSelector.Text = "sepSelector";
            // 
            // lciEmptySelector
            // 
            this.lciEmptySelector.CustomizationFormText = "lciEmpty";
            this.lciEmptySelector.Location = new System.Drawing.Point(0, 595);
            this.lciEmptySelector.Name = "lciEmptySelector";
            this.lciEmptySelector.Size = new System.Drawing.Size(589, 36);
            this.lciEmptySelector.Text = "lciEmptySelector";
            this.lciEmptySelector.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciOK
            // 
            this.lciOK.Control = this.bOK;
            this.lciOK.CustomizationFormText = "lciOK";
            this.lciOK.Location = new System.Drawing.Point(589, 595);
            this.lciOK.Name = "lciOK";
            this.lciOK.Size = new System.Drawing.Size(91, 36);
            this.lciOK.Text = "lciOK";
            this.lciOK.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciOK.TextSize = new System.Drawing.Size(0, 0);
            this.lciOK.TextToControlDistance = 0;
            this.lciOK.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.bCancel;
            this.lciCancel.CustomizationFormText = "lciCancel";
            this.lciCancel.Location = new System.Drawing.Point(680, 595);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new System.Drawing.Size(102, 36);
            this.lciCancel.Text = "lciCancel";
            this.lciCancel.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcTCC;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(367, 499);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lcgTELA
            // 
            this.lcgTELA.CustomizationFormText = "TEL A";
            this.lcgTELA.ExpandButtonVisible = true;
            this.lcgTELA.Expanded = false;
            this.lcgTELA.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.lcgTELA.Location = new System.Drawing.Point(0, 524);
            this.lcgTELA.Name = "lcgTELA";
            this.lcgTELA.Size = new System.Drawing.Size(367, 23);
            this.lcgTELA.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgTELA.Text = "TEL A";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ctrlTCCStngs_TELA1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(365, 139);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lcgTD
            // 
            this.lcgTD.CustomizationFormText = "TD";
            this.lcgTD.ExpandButtonVisible = true;
            this.lcgTD.Expanded = false;
            this.lcgTD.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.lcgTD.Location = new System.Drawing.Point(0, 501);
            this.lcgTD.Name = "lcgTD";
            this.lcgTD.Size = new System.Drawing.Size(367, 23);
            this.lcgTD.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgTD.Text = "TD";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ctrlTCCStngs_TD1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(365, 73);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // lcgTELI
            // 
            this.lcgTELI.CustomizationFormText = "TEL I";
            this.lcgTELI.ExpandButtonVisible = true;
            this.lcgTELI.Expanded = false;
            this.lcgTELI.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.lcgTELI.Location = new System.Drawing.Point(0, 547);
            this.lcgTELI.Name = "lcgTELI";
            this.lcgTELI.Size = new System.Drawing.Size(367, 23);
            this.lcgTELI.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgTELI.Text = "TEL I";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ctrlTCCStngs_TELI1;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(365, 207);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 499);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(367, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // imgsSideNo
            // 
            this.imgsSideNo.ImageSize = new System.Drawing.Size(12, 12);
            this.imgsSideNo.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsSideNo.ImageStream")));
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiResetZoom,
            this.bbiExport,
            this.bbiImport,
            this.bsiX,
            this.bsiY,
            this.bciGuideLine,
            this.bciLegend,
            this.bbiCopy,
            this.bbiPaste});
            this.barManager1.MainMenu = this.barMainMenu;
            this.barManager1.MaxItemId = 20;
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciLegend, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciGuideLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiResetZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiX),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiY)});
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            // 
            // bbiCopy
            // 
            this.bbiCopy.Caption = "Copy";
            this.bbiCopy.Glyph = global::OBDETO.UI.Properties.Resources.copy;
            this.bbiCopy.Hint = "Copy settings";
            this.bbiCopy.Id = 18;
            this.bbiCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.bbiCopy.Name = "bbiCopy";
            this.bbiCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCopy_ItemClick);
            // 
            // bbiPaste
            // 
            this.bbiPaste.Caption = "Paste";
            this.bbiPaste.Glyph = global::OBDETO.UI.Properties.Resources.paste_16;
            this.bbiPaste.Hint = "Paste settings (override)";
            this.bbiPaste.Id = 19;
            this.bbiPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.bbiPaste.Name = "bbiPaste";
            this.bbiPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPaste_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = global::OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Hint = "Export chart";
            this.bbiExport.Id = 10;
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bbiImport
            // 
            this.bbiImport.Caption = "Import";
            this.bbiImport.Glyph = global::OBDETO.UI.Properties.Resources.import_16;
            this.bbiImport.Id = 11;
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bciLegend
            // 
            this.bciLegend.Caption = "Legend";
            this.bciLegend.Glyph = global::OBDETO.UI.Properties.Resources.legend_16;
            this.bciLegend.Hint = "Show chart legend";
            this.bciLegend.Id = 17;
            this.bciLegend.Name = "bciLegend";
            this.bciLegend.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciLegend_CheckedChanged);
            // 
            // bciGuideLine
            // 
            this.bciGuideLine.Caption = "Guide line";
            this.bciGuideLine.Glyph = global::OBDETO.UI.Properties.Resources.vertical_visir_16;
            this.bciGuideLine.Hint = "Show chart guide line";
            this.bciGuideLine.Id = 16;
            this.bciGuideLine.Name = "bciGuideLine";
            this.bciGuideLine.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bciShowGuideLine_CheckedChanged);
            // 
            // bbiResetZoom
            // 
            this.bbiResetZoom.Caption = "Zoom %100";
            this.bbiResetZoom.Id = 3;
            this.bbiResetZoom.Name = "bbiResetZoom";
            this.bbiResetZoom.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bsiX
            // 
            this.bsiX.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiX.Caption = "x";
            this.bsiX.Id = 14;
            this.bsiX.Name = "bsiX";
            this.bsiX.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiY
            // 
            this.bsiY.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiY.Caption = "y";
            this.bsiY.Id = 15;
            this.bsiY.Name = "bsiY";
            this.bsiY.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // popupMenuLibs
            // 
            this.popupMenuLibs.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste)});
            this.popupMenuLibs.Manager = this.barManager1;
            this.popupMenuLibs.Name = "popupMenuLibs";
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // frmTCC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(784, 660);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpProvider1.SetHelpKeyword(this, "49");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "frmTCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TCC editor - Group1 - OC1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTCC_FormClosing);
            this.Shown += new System.EventHandler(this.frmTCC_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bsTCCPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTCCRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoShowChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSideNo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoTCCType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointOverlappingOptions1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sepSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEmptySelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTELA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTELI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsSideNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuLibs)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
