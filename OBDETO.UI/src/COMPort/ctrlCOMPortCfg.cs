/*
 * A DevExpress WinForms control for editing the COM-port settings of a single CM in a banded grid,
 * backed by a DTComPortCfg table held in the base editor's DT. The host calls Init first: with
 * SyncLoad the data loads at once, otherwise OnShown starts the load on the BackgroundWorker.
 * LoadData_DoWork builds the table and columns and binds the grid, and LoadData_Completed reveals
 * the grid, enables the toolbar and raises OnDataLoaded. Toolbar commands go through the base
 * CellContextMenuClick, and CalcCellCommandsVisibility enables them for the focused cell.
 * SaveChangesIfNeeded, import, export and Excel export all read or write the same DT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using OBDETO.UI.Base;
using OBDETO.UI.CYDENORXtraGrid;
using OBDETO.Diagram;
using DevExpress.XtraEditors.Repository;
using OBDETO.Localization;
using MellaVan.Data.DAL;
using OBDETO.AllDevices.Base;
using CYDENOR.Common;
using MellaVan.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using System.IO;
using SpreadsheetGear;
using Ionic.Zip;
using OBDETO.CM15.Structs;
using OBDETO.CM15;
using OBDETO.CM18;

namespace OBDETO.UI.COMPort
{
    sealed class ctrlCOMPortCfg : ctrlBandGridSettingsEditor
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker worker;
        private ToolTipController toolTipController1;
        private CydenorGridControl gcGrid;
        private CydenorBandedGridView bgvView;
        private GridBand gridBand1;
        protected ImageCollection imagesColumns;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private BarManager barManager1;
        private Bar barMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem bbiExport;
        private BarButtonItem bbiImport;
        private BarButtonItem bbiExportToExcel;
        private BarButtonItem bbiResetToDefault;
        private BarButtonItem bbiUndoChange;
        private BarButtonItem bbiSetMax;
        private BarButtonItem bbiSetMin;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer creates the cell-command buttons disabled and the Import button hidden, and
        /// wires the worker's DoWork, ProgressChanged and RunWorkerCompleted handlers to the async
        /// load path.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCOMPortCfg));
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.toolTipController1 = new ToolTipController(this.components);
            this.imagesColumns = new ImageCollection(this.components);
            this.gcGrid = new CydenorGridControl();
            this.bgvView = new CydenorBandedGridView();
            this.gridBand1 = new GridBand();
            this.saveFileDialog1 = new SaveFileDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.barManager1 = new BarManager(this.components);
            this.barMain = new Bar();
            this.bbiResetToDefault = new BarButtonItem();
            this.bbiUndoChange = new BarButtonItem();
            this.bbiSetMax = new BarButtonItem();
            this.bbiSetMin = new BarButtonItem();
            this.bbiImport = new BarButtonItem();
            this.bbiExport = new BarButtonItem();
            this.bbiExportToExcel = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 500000000;
            // 
            // imagesColumns
            // 
            this.imagesColumns.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("imagesColumns.ImageStream")));
            // 
            // gcGrid
            // 
            this.gcGrid.Dock = DockStyle.Fill;
            this.gcGrid.Location = new System.Drawing.Point(0, 27);
            this.gcGrid.MainView = this.bgvView;
            this.gcGrid.Name = "gcGrid";
            this.gcGrid.Size = new System.Drawing.Size(305, 535);
            this.gcGrid.TabIndex = 9;
            this.gcGrid.ToolTipController = this.toolTipController1;
            this.gcGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvView});
            // 
            // bgvView
            // 
            this.bgvView.Appearance.BandPanel.Options.UseTextOptions = true;
            this.bgvView.Appearance.BandPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.bgvView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.bgvView.Appearance.Empty.Options.UseBackColor = true;
            this.bgvView.Bands.AddRange(new GridBand[] {
            this.gridBand1});
            this.bgvView.GridControl = this.gcGrid;
            this.bgvView.GroupFormat = "[#image]{1} {2}";
            this.bgvView.Images = this.imagesColumns;
            this.bgvView.Name = "bgvView";
            this.bgvView.OptionsBehavior.AutoExpandAllGroups = true;
            this.bgvView.OptionsBehavior.AutoPopulateColumns = false;
            this.bgvView.OptionsCustomization.AllowColumnMoving = false;
            this.bgvView.OptionsCustomization.AllowGroup = false;
            this.bgvView.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this.bgvView.OptionsDetail.AllowZoomDetail = false;
            this.bgvView.OptionsDetail.EnableMasterViewMode = false;
            this.bgvView.OptionsDetail.ShowDetailTabs = false;
            this.bgvView.OptionsDetail.SmartDetailExpand = false;
            this.bgvView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bgvView.OptionsView.AllowHtmlDrawHeaders = true;
            this.bgvView.OptionsView.ShowBands = false;
            this.bgvView.OptionsView.ShowGroupPanel = false;
            this.bgvView.OptionsView.ShowIndicator = false;
            this.bgvView.RowHeight = 24;
            this.bgvView.RowIdFieldName = null;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "<size=+1><b>gridBand1</b></size>";
            this.gridBand1.Name = "gridBand1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new Bar[] {
            this.barMain});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.bbiExport,
            this.bbiImport,
            this.bbiExportToExcel,
            this.bbiResetToDefault,
            this.bbiUndoChange,
            this.bbiSetMax,
            this.bbiSetMin});
            this.barManager1.MainMenu = this.barMain;
            this.barManager1.MaxItemId = 7;
            this.barManager1.HighlightedLinkChanged += new HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.bbiResetToDefault),
            new LinkPersistInfo(this.bbiUndoChange),
            new LinkPersistInfo(this.bbiSetMax),
            new LinkPersistInfo(this.bbiSetMin),
            new LinkPersistInfo(this.bbiImport, true),
            new LinkPersistInfo(this.bbiExport),
            new LinkPersistInfo(this.bbiExportToExcel)});
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.MultiLine = true;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Main menu";
            // 
            // bbiResetToDefault
            // 
            this.bbiResetToDefault.Caption = "Reset to default";
            this.bbiResetToDefault.Enabled = false;
            this.bbiResetToDefault.Glyph = OBDETO.UI.Properties.Resources.restore_default_16;
            this.bbiResetToDefault.Id = 3;
            this.bbiResetToDefault.Name = "bbiResetToDefault";
            this.bbiResetToDefault.ItemClick += new ItemClickEventHandler(this.bbiResetToDefault_ItemClick);
            // 
            // bbiUndoChange
            // 
            this.bbiUndoChange.Caption = "Undow change";
            this.bbiUndoChange.Enabled = false;
            this.bbiUndoChange.Glyph = OBDETO.UI.Properties.Resources.undo_16;
            this.bbiUndoChange.Id = 4;
            this.bbiUndoChange.Name = "bbiUndoChange";
            this.bbiUndoChange.ItemClick += new ItemClickEventHandler(this.bbiUndoChange_ItemClick);
            // 
            // bbiSetMax
            // 
            this.bbiSetMax.Caption = "Set max";
            this.bbiSetMax.Enabled = false;
            this.bbiSetMax.Glyph = OBDETO.UI.Properties.Resources.high_16;
            this.bbiSetMax.Id = 5;
            this.bbiSetMax.Name = "bbiSetMax";
            this.bbiSetMax.ItemClick += new ItemClickEventHandler(this.bbiSetMax_ItemClick);
            // 
            // bbiSetMin
            // 
            this.bbiSetMin.Caption = "Set min";
            this.bbiSetMin.Enabled = false;
            this.bbiSetMin.Glyph = OBDETO.UI.Properties.Resources.low_16;
            this.bbiSetMin.Id = 6;
            this.bbiSetMin.Name = "bbiSetMin";
            this.bbiSetMin.ItemClick += new ItemClickEventHandler(this.bbiSetMin_ItemClick);
            // 
            // bbiImport
            // 
            this.bbiImport.Caption = "Import";
            this.bbiImport.Glyph = OBDETO.UI.Properties.Resources.import_16;
            this.bbiImport.Id = 1;
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.Visibility = BarItemVisibility.Never;
            this.bbiImport.ItemClick += new ItemClickEventHandler(this.bbiImport_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Id = 0;
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bbiExportToExcel
            // 
            this.bbiExportToExcel.Caption = "Export to excel";
            this.bbiExportToExcel.Glyph = OBDETO.UI.Properties.Resources.doc_excel_csv;
            this.bbiExportToExcel.Id = 2;
            this.bbiExportToExcel.Name = "bbiExportToExcel";
            this.bbiExportToExcel.ItemClick += new ItemClickEventHandler(this.bbiExportToExcel_ItemClick);
            // 
            // ctrlCOMPortCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gcGrid);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ctrlCOMPortCfg";
            this.Size = new System.Drawing.Size(305, 562);
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        
        public ctrlCOMPortCfg()
        {
            InitializeComponent();

            // Import and export stay disabled until LoadData_Completed enables them, so they can
            // never run against a DT that has not been built.
            bbiImport.Enabled = false;
            bbiExport.Enabled = false;
            bbiExportToExcel.Enabled = false;

            // The grid stays hidden and the progress bar stands in for it until loading finishes;
            // AssignGrid hands gcGrid to the base editor, whose GView and cell logic depend on it.
            CreateInitialProgressBar();
            gcGrid.Visible = false;

            ShowExtendedToolTips = true;
            AssignGrid(gcGrid);
        }

        /// <summary>
        /// параметры для синхронной или асинхронной загрузки данных
        /// </summary>
        protected SettingsEditorInitArgs InitArgs { get; private set; }

        /// <summary>
        /// Data
        /// </summary>
        private DTComPortCfg DT
        {
            // The as-cast yields null both before any load and when base.DT holds some other table
            // type, which is why callers such as GetResult check for null.
            get { return base.DT as DTComPortCfg; }
            set { base.DT = value; }
        }

        /// <summary>
        /// СИНХРОННО или АСИНХРОННО загрузить все данные сетки
        /// </summary>
        public void Init(SettingsEditorInitArgs args)
        {
            // InitArgs must be set before OnShown runs, since OnShown reads SyncLoad from it. In
            // async mode nothing loads here and the load waits for OnShown.
            InitArgs = args;

            if (args.SyncLoad)
                StartLoadData();
        }
        

        /// <summary>
        /// получить результат
        /// </summary>
        public CMComPortSettings GetResult()
        {
            // Returns null until a load has created the data, so a caller asking before
            // OnDataLoaded gets no settings.
            if (DT != null && DT.DataCreated)
                return DT.GetResult();
            else
                return null;
        }
        
        #region Events

        public event EventHandler OnDataLoaded;
        private void RaiseOnDataLoaded()
        {
            // Both events are raised with a null sender, so handlers cannot rely on the sender to
            // find this control.
            if (OnDataLoaded != null)
                OnDataLoaded(null, EventArgs.Empty);
        }

        public event EventHandler OnDataChanged;
        private void RaiseOnDataChanged()
        {
            if (OnDataChanged != null)
                OnDataChanged(null, EventArgs.Empty);
        }

        internal void PostUpdateFilter()
        {
            // Recomputes block visibility and counts over the whole table, because the null
            // argument selects no single block.
            DT.CalсBlocksVisibilityAndCounts(null);
        }

        protected override void OnUpdateFilter()
        {
            // Restricts the grid to the CM ids from GetVisibleCMInfoIds, which is always just the
            // first CM, and then refreshes block visibility.
            int[] cmIds = GetVisibleCMInfoIds();
            SetVisibleCMs(cmIds);
            PostUpdateFilter();
        }

        internal override void CalcCellCommandsVisibility(vEditCell cell, BandedGridView gview = null)
        {
            // A command is offered only when this grid view has focus and the cell allows a
            // context menu; in every other case all four commands end up disabled.
            bool inFocus = (gview ?? GView).IsFocusedView && CellAllowContextMenu(cell);
            if (inFocus)
            {
                //если значение = пустое, то оно считается умолчальным
                if (cell.Node.EditorTypeId.In(eEditorTypes.AnalogValue, eEditorTypes.BitmaskRegister))
                    bbiResetToDefault.Enabled = (cell.DefaultValue != null) && !cell.IsDefault;
                else
                    bbiResetToDefault.Enabled = !cell.IsDefault;
            }
            else
                bbiResetToDefault.Enabled = false;

            // Undo is available only for a cell whose value differs from the loaded one.
            bbiUndoChange.Enabled = inFocus && cell.IsChanged;

            // Date-and-time cells always allow set max and set min, while Date and TimeSpan cells
            // enable both commands only when their editor config has a non-null MaxVal.
            if (inFocus && cell.Node.EditorTypeId == eEditorTypes.DateAndTime)
            {
                bbiSetMax.Enabled = true;
                bbiSetMin.Enabled = true;
            }
            else if (inFocus && cell.Node.EditorTypeId == eEditorTypes.Date)
            {
                bbiSetMax.Enabled = cell.EditorConfig.DateTimeEditor.MaxVal != null;
                bbiSetMin.Enabled = cell.EditorConfig.DateTimeEditor.MaxVal != null;
            }
            else if (inFocus && cell.Node.EditorTypeId == eEditorTypes.TimeSpan)
            {
                bbiSetMax.Enabled = cell.EditorConfig.TimeSpanEditor.MaxVal != null;
                bbiSetMin.Enabled = cell.EditorConfig.TimeSpanEditor.MaxVal != null;
            }
            else
            {

                bbiSetMax.Enabled = false;
                bbiSetMin.Enabled = false;
            }
        }

        #endregion

        #region Load Data

        /// <summary>
        /// Грузим данные
        /// </summary>
        private void StartLoadData()
        {
            // In sync mode both phases run on the calling thread, one after the other. In async
            // mode the worker runs LoadData_DoWork through worker_DoWork and then
            // LoadData_Completed through worker_RunWorkerCompleted.
            gcGrid.Visible = false;

            progress.Visible = true;

            if (InitArgs.SyncLoad)
            {
                LoadData_DoWork();
                LoadData_Completed();
            }
            else
                worker.RunWorkerAsync();
        }

        /// <summary>
        /// Заполняет DataTable и создает GridColumns
        /// </summary>
        private void LoadData_DoWork()
        {
            //данные
            DT = new DTComPortCfg(InitArgs.CMs, InitArgs.Meta, InitArgs.DevMode, InitArgs.BuildType);
            // The 10, 40 and 100 percent marks reach the progress bar through
            // worker_ProgressChanged.
            worker.ReportProgress(10, "FillDTData");
            // The table has to be created, and its per-CM setting counts updated, before the
            // columns are generated from DT.CMs.
            DT.Create(InitArgs.Lang);
            DT.ActualizeCMSettingCounts();

            worker.ReportProgress(40, "InitGView");
            // BeginInit and EndInit bracket the column build, the data binding and the filter, so
            // the grid applies them together instead of after each step.
            gcGrid.BeginInit();

            CreateOrModifyColumns(DT.CMs, eCMModifyType.SetSettingsValue, null);
            gcGrid.DataSource = DT.Table;
            DT.ShowSelectedBlockRows();

            // Every change-count change in the table is forwarded as OnDataChanged, so the host
            // can track unsaved edits.
            DT.OnChangesCountChanged += new EventHandler(DT_OnChangesCountChanged);
            OnUpdateFilter();

            gcGrid.EndInit();

            worker.ReportProgress(100, "Ready");
        }

        /// <summary>
        /// Данные загружены
        /// </summary>
        private void LoadData_Completed()
        {
            // The BlockName column is ungrouped and hidden once the grid is filled, so rows are
            // shown flat without the block column.
            GView.Columns["BlockName"].UnGroup();
            GView.Columns["BlockName"].Visible = false;

            bbiImport.Enabled = true;
            bbiExport.Enabled = true;
            bbiExportToExcel.Enabled = true;
            // Passing the current DTLang localizes the controls only; the reload branch in SetLang
            // is skipped because the language does not change.
            SetLang(DTLang);

            progress.Visible = false;
            gcGrid.Visible = true;
            
            // Sets the toolbar command states for whatever cell has focus after loading, since no
            // focus-change event has fired yet.
            CalcCellCommandsVisibility(GetFocusedEditCell());

            RaiseOnDataLoaded();
        }

        private int[] GetVisibleCMInfoIds()
        {
            // Only the first CM is ever made visible; an empty CMs collection would make this
            // indexing fail.
            return new int[] { DT.CMs[0].Id };
        }
        
        private void DT_OnChangesCountChanged(object sender, EventArgs e)
        {
            RaiseOnDataChanged();
        }

        #region Async

        /// <summary>
        /// Start Load Data
        /// </summary>
        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            LoadData_DoWork();
        }

        /// <summary>
        /// Заполнение DataTable и создание GridColumns закончены
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // After a failed load the error is shown and nothing else happens: the grid stays
            // hidden, the toolbar stays disabled and OnDataLoaded is never raised.
            if (e.Error != null)
            {
                frmError.ShowError(e.Error.Message, e.Error);
                return;
            }

            LoadData_Completed();
        }

        /// <summary>
        /// Async Load Data - progress changed
        /// </summary>
        private void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progress.EditValue = e.ProgressPercentage;
        }

        #endregion

        #endregion

        /// <summary>
        /// Язык
        /// </summary>
        public void SetLang(eLangs lang)
        {
            // Control captions are always relocalized, but the grid values are reloaded only when
            // data exists and the language really differs from the one it was built in.
            LocalizeControls(lang);

            //перезагружаем значения
            if (DT != null && DT.DataCreated && DTLang != lang)
                OnLanguageChanged(lang);
        }

        public void OnShown(object sender, EventArgs e)
        {
            // A sync load already ran in Init, so only the async path starts here; if Init was
            // never called, InitArgs is null and this line throws.
            if (InitArgs.SyncLoad)
                return;

            StartLoadData();
        }

        #region Save changes

        private void PostUnsavedData()
        {
            // Closing the active editor and committing the current row makes an edit still in
            // progress appear in the change list below.
            GView.CloseEditor();
            GView.UpdateCurrentRow();
        }

        public bool IsNeedSave()
        {
            return DT.IsNeedSave();
        }

        /// <summary>
        /// сохранение изменений
        /// </summary>
        /// <param name="isCanceled">true - пользователь отменил действие</param>
        public void SaveChangesIfNeeded(out bool isCanceled, MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel)
        {
            isCanceled = false;

            try
            {
                PostUnsavedData();

                List<vChange> changes = DT.GetChangesTree();
                // With no changes the method returns with isCanceled false and shows no dialog.
                if (changes.Count == 0) return;   //изменений нет - запись не нужна

                var dlg = new dlgSaveSettings(changes, buttons, DTLang);
                DialogResult res = dlg.ShowDialog();
                dlg.Dispose();

                //на всякий случай перехват Cancel, может кроме YesNoCancel какая-то другая кнопка
                if (res == DialogResult.Cancel)
                {
                    isCanceled = true;
                    return;
                }

                if (res == DialogResult.Yes)
                {
                    // After the save the view is refreshed, because writing the settings can
                    // change which settings exist.
                    DT.SaveChanges();
                    
                    //для обновлению grid-а - т.к. после записи может измениться состав настроек, поэтому их перезагружаем
                    GView.RefreshData();
                }
            }
            catch (Exception ex)
            {
                // A failure is reported to the user and not rethrown, and isCanceled stays false.
                frmError.ShowError(T.CalcChangesError.Get(DTLang, false), ex);
            }
        }
        #endregion

        #region Import
        /// <summary>
        /// название файла для экспорта
        /// </summary>
        private string GetCMExportFilename(vCMInfo cm, string ext)
        {
            // Builds "feeder - caption.label.ext", or "caption.label.ext" when there is no feeder
            // name. For example, feeder "F1", caption "CM5", label "COM" and ext "xlsx" give "F1 -
            // CM5.COM.xlsx", and any characters invalid in a path are replaced with '_'.
            string name = "";
            string cmname = cm.GetCMCaption(DT.Wko, DTLang, false, DT.EditMode);

            //рекл-р
            string reclName = "";
            // A feeder is looked up only when the recloser has a Db, and a feeder with an empty
            // name is treated the same as having none.
            if (cm.Recloser.Db != null)
            {
                FeederNode fider = cm.Recloser.GetFeeder();
                if (fider != null && !fider.Name.IsEmpty())
                    reclName = fider.Name;
            }

            string name2 = "";
            if (reclName.IsEmpty())
                name2 = cmname;
            else
                name2 = Helper.Fill("{0} - {1}", reclName, cmname);

            name = name2 + "." + T.COM_port.Get(DTLang, false) + "." + ext;
            name = Helper.ReplaceInvalidPathChars(name, '_');
            return name;
        }
        

        /// <summary>
        /// загрузить из файла
        /// </summary>
        private void bbiImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // настроить
            openFileDialog1.Title = T.Import_settings.Get(DTLang);
            openFileDialog1.Filter = T.SettingsExport_FileFilter.Get(DTLang);
            openFileDialog1.DefaultExt = "cmexp";
            openFileDialog1.FileName = null;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                // A null result means the file could not be loaded, and the import stops without a
                // further message.
                CMExport src = frmCMSettingsImport.LoadExportFile(filename, DTLang, this);
                if (src == null)
                    return;

                //проверки файла
                if (!src.DataTypes.Contains(eWellknownObjects.COMPortSettings) &&
                    !src.DataTypes.Contains(eWellknownObjects.OscSettings))
                {
                    XtraMessageBox.Show(Helper.Fill(T.ImportFileDoesNotContainsNeedData_0_.Get(DTLang),
                    T.COM_port.Get(DTLang)),
                    T.Import_error.Get(DTLang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // The import reuses the cell context-menu path: an ImportSettings menu request is
                // built for the first block and first CM, with the loaded file as its data, and is
                // then applied through Menu_SetValues.
                vContextMenuInfo info = new vContextMenuInfo(eCellMenuItem.ImportSettings, DT.Blocks[0], DT.CMs[0], null, null);
                info.Data = src;
                // This check is skipped when DT has no first block, so Menu_SetValues then runs
                // with a null block.
                if (info.Block != null && !DT.ImportDataExists(src, info.Block))
                {
                    XtraMessageBox.Show(Helper.Fill(T.ImportFileDoesNotContainsNeedData_0_.Get(DTLang), info.Block.Name),
                    T.Import_error.Get(DTLang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DT.Menu_SetValues(info.MenuItemType, info, null);

                // Recomputes block visibility and counts after the imported values change the
                // table.
                PostUpdateFilter();

                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Export

        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCMInfo cm = DT.CMs[0];

            // The export directory is set only while InitialDirectory is empty, so a directory
            // assigned earlier is kept.
            if (saveFileDialog1.InitialDirectory.IsEmpty())
                saveFileDialog1.InitialDirectory = PathService.ExportDir;
            saveFileDialog1.Title = T.Export_COM_port_settings.Get(DTLang);
            saveFileDialog1.Filter = T.SettingsExport_FileFilter.Get(DTLang);
            saveFileDialog1.DefaultExt = "cmexp";
            saveFileDialog1.FileName = GetCMExportFilename(cm, "cmexp");

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                // DT.Export gathers the settings of the first CM into a CMExport, which
                // Helper.Serialize writes to the chosen .cmexp file.
                CMExport info = DT.Export(cm);
                Helper.Serialize(info, saveFileDialog1.FileName);
                Cursor = Cursors.Default;

            }
        }

        #endregion

        #region Export To Excel

        private void ExportToExcel(string path)
        {
            IWorkbook workbook = Factory.GetWorkbook();
            IWorksheet sheet;
            // Uses the workbook's first sheet when it has one, and adds a sheet otherwise.
            if (workbook.Worksheets.Count > 0)
                sheet = workbook.Worksheets[0];
            else
                sheet = workbook.Worksheets.Add();

            sheet.Name = T.COM_port.Get(DTLang);

            // The exporter writes the sheet from DT together with the current grid view passed to
            // it.
            SettingsExcelExporterBase exporter = new SettingsExcelExporterBase(DT, sheet);
            exporter.Export(GView);

            // The extension check ignores case, so "a.XLSX" is saved as Open XML, while ".xls" or
            // any other extension falls back to the Excel8 format.
            FileFormat fmt = FileFormat.Excel8;
            if (Path.GetExtension(path).ToLower() == ".xlsx")
                fmt = FileFormat.OpenXMLWorkbook;

            // The first sheet is selected before saving so that it is the active sheet in the
            // saved file.
            workbook.Sheets[0].Select();
            workbook.SaveAs(path, fmt);

        }
        
        private void bbiExportToExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCMInfo cm = DT.CMs[0];
            
            // This dialog is shared with the .cmexp export, so the filter, default extension and
            // file name are set again on every use.
            saveFileDialog1.Filter = T.ExcelFileFilter.Get(DTLang);
            saveFileDialog1.DefaultExt = "xlsx";
            saveFileDialog1.FileName = GetCMExportFilename(cm, "xlsx");

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                ExportToExcel(saveFileDialog1.FileName);
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Commands

        private void bbiResetToDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The four toolbar commands run the same base handler as the cell context menu, acting
            // on the focused cell; their enabled state comes from CalcCellCommandsVisibility.
            CellContextMenuClick(eCellMenuItem.ResetToDefault);
        }

        private void bbiUndoChange_ItemClick(object sender, ItemClickEventArgs e)
        {
            CellContextMenuClick(eCellMenuItem.UndoChange);
        }

        private void bbiSetMax_ItemClick(object sender, ItemClickEventArgs e)
        {
            CellContextMenuClick(eCellMenuItem.SetMax);
        }

        private void bbiSetMin_ItemClick(object sender, ItemClickEventArgs e)
        {
            CellContextMenuClick(eCellMenuItem.SetMin);
        }

        #endregion

        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            // Every highlight change on this bar manager is passed to the shared UiHelper routine
            // together with the event arguments.
            UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
        }

        #region Localize

        internal override void LocalizeControls(eLangs lang)
        {
            // Base captions are localized first; the bar edits then sit between BeginUpdate and
            // EndUpdate so the menu redraws once rather than after each caption.
            base.LocalizeControls(lang);

            barMain.BeginUpdate();

            barMain.BarName = T.MainMenu.Get(lang);
            barMain.Text = T.MainMenu.Get(lang);

            bbiResetToDefault.Caption = T.ResetToDefault.Get(lang);
            bbiResetToDefault.Hint = T.ResetToDefault_hint.Get(lang);
            bbiUndoChange.Caption = T.UndoChange.Get(lang);
            bbiUndoChange.Hint = T.UndoChange_Hint.Get(lang);
            bbiSetMax.Caption = T.SetToMax.Get(lang);           
            bbiSetMax.Hint = T.SetToMax_hint.Get(lang);
            bbiSetMin.Caption = T.SetToMin.Get(lang);
            bbiSetMin.Hint = T.SetToMin_hint.Get(lang);
            bbiExport.Caption = T.Export.Get(lang);
            // The export hint is the localized "Export" text followed by the localized COM-port
            // settings name in guillemets.
            bbiExport.Hint = T.Export.Get(lang) + Helper.Fill(" «{0}»", T.COM_port_settings.Get(lang));
            bbiExportToExcel.Caption = T.ExportToExcel.Get(lang);
            bbiExportToExcel.Hint = T.ExportToExcel_hint.Get(lang);

            barMain.EndUpdate();
        }

        #endregion

    }
}
