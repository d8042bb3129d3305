/*
 * Hosts a banded grid of system-state preset settings for the devices listed in its init
 * arguments. Init stores the arguments; with SyncLoad the data loads at once on the calling
 * thread, otherwise loading starts when OnShown is called and runs on a BackgroundWorker. Both
 * paths build DT through CreateDT, set up the grid columns and data source on the UI thread, then
 * show the grid, apply the language and raise OnDataLoaded. RefreshCM later pushes live device
 * state into matching entries unless a header mouse press has set suspendDataRefresh. Init must be
 * called before OnShown, which reads InitArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI.Base;
using OBDETO.UI.CYDENORXtraGrid;
using CYDENOR.Common;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using OBDETO.Diagram;

namespace OBDETO.UI.SysState
{
    public sealed class ctrlSysStatePreset : ctrlBandGridSettingsEditor
    {
        /// <summary>
        /// Raised with a null sender once loading has finished successfully, on either the
        /// synchronous or the background path.
        /// </summary>
        public event EventHandler OnDataLoaded;

        private void RaiseOnDataLoaded()
        {
            if (OnDataLoaded != null)
            {
                OnDataLoaded(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Picks the table type from the device series. GroupBy on Series must give one group: two
        /// RC5 CMs give one group and a DTSysStatePreset_RC5, while an RC5 and a CM15 give two
        /// groups and throw. CMs must hold at least one entry, since the series is read from the
        /// first one. A series other than RC5 or CM15 throws UnsupportedDevSeriesException.
        /// </summary>
        private OBDETO.AllDevices.Base.DTBase CreateDT(SysStateViewInitArgs args)
        {
            if (args.CMs.GroupBy(o => o.Recloser.Series).Count() > 1)
            {
                throw new Exception("Mixed DevSeries mode for sysstate presets is not supported yet");
            }


            CYDENOR.Common.eDevSeries devSeries = args.CMs[0].Recloser.Series;

            if (devSeries == CYDENOR.Common.eDevSeries.RC5)
            {
                return new DTSysStatePreset_RC5(args.NodePaths, args.CMs, args.Meta, args.DevMode, args.BuildType, args.Mode);
            }

            if (devSeries == CYDENOR.Common.eDevSeries.CM15)
            {
                return new DTSysStatePreset_CM15(args.NodePaths, args.CMs, args.Meta, args.DevMode, args.BuildType, args.Mode);
            }

            throw new OBDETO.Data.UnsupportedDevSeriesException(devSeries);
        }

        public SysStateViewInitArgs InitArgs { get; private set; }

        /// <summary>
        /// With SyncLoad the grid is filled before Init returns; without it nothing loads until
        /// OnShown.
        /// </summary>
        public void Init(SysStateViewInitArgs args)
        {
            InitArgs = args;

            if (args.SyncLoad)
            {
                StartLoadData();
            }
        }

        /// <summary>
        /// The grid stays hidden behind the progress bar until LoadData_Completed swaps the two.
        /// </summary>
        public ctrlSysStatePreset()
        {
            InitializeComponent();

            this.ShowBandMenuButton = false;
            this.ShowColumnMenuButton = false;

            this.CreateInitialProgressBar();
            this.gcGrid.Visible = false;
            this.ShowExtendedToolTips = true;


            this.AssignGrid(gcGrid);
            // The mouse handlers maintain suspendDataRefresh for RefreshCM.
            this.GView.MouseDown += GView_MouseDown;
            this.GView.MouseUp += GView_MouseUp;
        }

        /// <summary>
        /// On the synchronous path both phases run inline; on the asynchronous path the worker runs
        /// DoWork, and its completion handler calls LoadData_Completed.
        /// </summary>
        private void StartLoadData()
        {
            this.gcGrid.Visible = false;
            this.progress.Visible = true;

            if (InitArgs.SyncLoad)
            {
                this.LoadData_DoWork();
                this.LoadData_Completed();
            }
            else
            {
                this.worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Reports progress at 10, 40 and 100 percent. Grid work is kept inside initGView so that
        /// it runs on the UI thread even when this method runs on the worker thread.
        /// </summary>
        private void LoadData_DoWork()
        {
            DT = CreateDT(InitArgs);

            worker.ReportProgress(10, "FillDTData");

            DT.Create(InitArgs.Lang);
            DT.ActualizeCMSettingCounts();

            worker.ReportProgress(40, "InitGView");

            MethodInvoker initGView = delegate
            {
            // A control closed while the data loaded has released DT with itself: no grid to set up.
            if (DT == null) return;
            this.gcGrid.BeginInit();
            CreateOrModifyColumns(DT.CMs, eCMModifyType.None, null);
            gcGrid.DataSource = DT.Table;
            DT.ShowSelectedBlockRows();

            // Column spans are keyed by row, so RowIdFieldName is set only when spans exist, and
            // each span's RowId is matched against that field.
            if (DT.ColSpans != null && DT.ColSpans.Count > 0)
            {
                bgvView.RowIdFieldName = @"RowId";

                foreach (OBDETO.AllDevices.Base.vColSpan colSpan in DT.ColSpans)
                {
                    bgvView.AddColSpan(colSpan.RowId, colSpan.ColNames);
                }
            }

            // The visible CMs and block counts are recalculated before EndInit, so the grid first
            // appears already filtered.
            OnUpdateFilter();

            this.gcGrid.EndInit();
            };
            // Invoke blocks the worker until the grid setup is done, so the 100 percent report
            // follows a finished grid.
            if (this.InvokeRequired) this.Invoke(initGView); else initGView();

            worker.ReportProgress(100, "Ready");
        }

        /// <summary>
        /// SetLang is given the table's own language DTLang. Controls are localized, but
        /// OnLanguageChanged does not fire, because the languages are equal.
        /// </summary>
        private void LoadData_Completed()
        {
            SetLang(DTLang);

            this.progress.Visible = false;
            this.gcGrid.Visible = true;

            CalcCellCommandsVisibility(GetFocusedEditCell(), null);

            RaiseOnDataLoaded();
        }

        /// <summary>
        /// Only the first CM's id is returned, an array of length one.
        /// </summary>
        private Int32[] GetVisibleCMInfoIds()
        {
            return new int[] { DT.CMs[0].Id };
        }

        internal void PostUpdateFilter()
        {
            this.DT.CalсBlocksVisibilityAndCounts(null);
        }

        /// <summary>
        /// Marks the visible CMs, then recalculates block visibility and counts on the table.
        /// </summary>
        protected override void OnUpdateFilter()
        {
            var visible = GetVisibleCMInfoIds();
            SetVisibleCMs(visible);
            PostUpdateFilter();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.LoadData_DoWork();
        }

        /// <summary>
        /// If loading failed, the error is shown and the grid stays hidden behind the progress bar,
        /// and OnDataLoaded is not raised.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                frmError.ShowError(e.Error.Message, e.Error);
            }
            else
            {
                this.LoadData_Completed();
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progress.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Controls are always relocalized; the data is relocalized only once it exists and only if
        /// its language differs from lang.
        /// </summary>
        public void SetLang(CYDENOR.Common.eLangs lang)
        {
            LocalizeControls(lang);

            if (this.DT != null && DT.DataCreated && DTLang != lang)
            {
                OnLanguageChanged(lang);
            }
        }

        /// <summary>
        /// Signature fits an EventHandler so it can be wired to a Shown event; with SyncLoad the
        /// data was already loaded by Init.
        /// </summary>
        public void OnShown(object sender, EventArgs e)
        {
            if (InitArgs.SyncLoad) return;

            StartLoadData();
        }

        /// <summary>
        /// Ignored until the data has been created; the row refresh is batched between BeginUpdate
        /// and EndUpdate before the filter is reapplied.
        /// </summary>
        public void UpdateNodeFilter(string[] nodePaths)
        {
            if (DT != null && DT.DataCreated)
            {
                this.gcGrid.BeginUpdate();

                (DT as DTSysStatePreset).ApplyNodeFilter(nodePaths);
                this.GView.RefreshData();

                this.gcGrid.EndUpdate();

                OnUpdateFilter();
            }
        }

        /// <summary>
        /// Заменяет объект CM переданной
        /// </summary>
        /// <param name="cms">Новый объект CM</param>
        private void UpdateCMs(IEnumerable<OBDETO.AllDevices.Base.vCMInfo> cms)
        {
            // A null collection leaves the grid untouched.
            if (cms == null) return;

            this.gcGrid.BeginUpdate();

            this.DT.UpdateCMs(cms);
            this.GView.RefreshData();

            this.gcGrid.EndUpdate();

            OnUpdateFilter();
        }

        /// <summary>
        /// A press on a band or column header suspends live refreshes until the mouse button is
        /// released.
        /// </summary>
        private void GView_MouseDown(object sender, MouseEventArgs e)
        {
            BandedGridView view = sender as BandedGridView;
            BandedGridHitInfo hitInfo = view.CalcHitInfo(e.X, e.Y);

            if (hitInfo.Band != null || hitInfo.Column != null)
            {
                this.suspendDataRefresh = true;
            }
        }

        /// <summary>
        /// Set by MouseDown on a header and cleared by any MouseUp; while set, RefreshCM returns
        /// without changes.
        /// </summary>
        bool suspendDataRefresh = false;
        private void GView_MouseUp(object sender, MouseEventArgs e)
        {
            this.suspendDataRefresh = false;
        }

        /// <summary>
        /// A CM is updated only when it has a recloser with the same vId, data of the requested
        /// kind, an online recloser and a LastSysState that is ICMSettings. For example, of three
        /// matching CMs with one recloser offline, two are updated and sent to UpdateCMs in one
        /// batch; if none qualify, the grid is not touched.
        /// </summary>
        public void RefreshCM(RecloserNode recloser, eCMSettingsKinds kind)
        {
            if (this.DT == null || this.DT.CMs == null || this.suspendDataRefresh) return;

            List<vCMInfo> cms = new List<vCMInfo>();

            foreach (vCMInfo cm in this.DT.CMs)
            {
                if (cm.Recloser == null) continue;
                if (cm.Data == null || cm.Data.Kind != kind) continue;
                if (cm.Recloser.vId != recloser.vId) continue;

                if (!cm.Recloser.Online) continue;

                ICMSettings data = cm.Recloser.LastSysState as ICMSettings;

                if (data != null)
                {
                    cm.SetData(data);
                    // The band caption is refreshed together with each CM's data.
                    this.RefreshRecloserBandCaption(cm);
                    cms.Add(cm);
                }
            }

            if (cms.Any()) this.UpdateCMs(cms);
        }

        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker worker;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private OBDETO.UI.CYDENORXtraGrid.CydenorGridControl gcGrid;
        private OBDETO.UI.CYDENORXtraGrid.CydenorBandedGridView bgvView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        protected DevExpress.Utils.ImageCollection imagesColumns;

        /// <summary>
        /// Disposes the designer components container, which owns the tooltip controller and the
        /// image collection.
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
        /// Designer layout. AutoPopulateColumns is off, so columns come only from
        /// CreateOrModifyColumns; RowIdFieldName starts null until column spans require it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSysStatePreset));
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.gcGrid = new OBDETO.UI.CYDENORXtraGrid.CydenorGridControl();
            this.bgvView = new OBDETO.UI.CYDENORXtraGrid.CydenorBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.imagesColumns = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).BeginInit();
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
            // gcGrid
            // 
            this.gcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGrid.Location = new System.Drawing.Point(0, 0);
            this.gcGrid.MainView = this.bgvView;
            this.gcGrid.Name = "gcGrid";
            this.gcGrid.Size = new System.Drawing.Size(305, 562);
            this.gcGrid.TabIndex = 9;
            this.gcGrid.ToolTipController = this.toolTipController1;
            this.gcGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvView});
            // 
            // bgvView
            // 
            this.bgvView.Appearance.BandPanel.Options.UseTextOptions = true;
            this.bgvView.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgvView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.bgvView.Appearance.Empty.Options.UseBackColor = true;
            this.bgvView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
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
            // imagesColumns
            // 
            this.imagesColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesColumns.ImageStream")));
            // 
            // ctrlSysStatePreset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcGrid);
            this.Name = "ctrlSysStatePreset";
            this.Size = new System.Drawing.Size(305, 562);
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
