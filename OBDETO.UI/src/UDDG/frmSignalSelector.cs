/*
 * Lets the user pick one incoming signal from a grid of signals grouped by a block tree, for a
 * single RC5, RC50M or RC50X device described by a dummy recloser setup. The constructor prepares
 * arguments and either loads at once or leaves loading to the Shown event; LoadData_DoWork builds
 * the DT table and binds grid and tree, and LoadData_Completed restores filters, firmware version,
 * tree state and focus. Block, row, firmware and language changes all re-run
 * ValidateSelectedSignal, which shows an error label and enables OK only for a focused row whose
 * node has a signal id and supports the chosen firmware. Closing the form saves window, tree,
 * splitter and selected signal.
 */
namespace OBDETO.UI.UDDG {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraGrid.Views.BandedGrid;
	using CYDENOR.Common;
	using OBDETO.AllDevices;
	using OBDETO.AllDevices.Base;
	using OBDETO.Data;
	using OBDETO.Data.Nodes;
	using OBDETO.Data.UDDG;
	using OBDETO.Localization;
	using OBDETO.UI.Base;
	using OBDETO.UI.UIS;
	using MellaVan.Data;
	using MellaVan.Data.Dto;


	public partial class frmSignalSelector : Form {
		/// <summary>
		/// Signal to focus after loading; when set it takes priority over the selection saved from
		/// the previous session.
		/// </summary>
		readonly int? InitialSignalId;
		/// <summary>
		/// A value other than All fixes the value-type filter and makes its selector read-only.
		/// </summary>
		readonly eSignalTypes InitialTypeFilter;

		readonly CMminInfo CmInfo;
		readonly SettingsEditorInitArgs InitArgs;
		/// <summary>
		/// Created over the form by UiHelper and shown in place of the layout while data loads.
		/// </summary>
		readonly DevExpress.XtraEditors.ProgressBarControl progress;

		#region ---------------------------- CONSTRUCTORS --------------------------
		private frmSignalSelector() {
			InitializeComponent();
			// The layout stays hidden and export and language are disabled until
			// LoadData_Completed runs.
			progress = UiHelper.CreateInitialProgressBar(this);
			layoutControl1.Visible = false;
			bbiExport.Enabled = false;
			beiLang.Enabled = false;

			this.repoICBValueType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(repoICBValueType_ButtonClick);
			this.Shown += new EventHandler(form_Shown);
			UiHelper.InitLangSelector(repoICBLang, components, false);
			// Runs before the public constructor assigns Lang, so the enum's default is used here;
			// LocalizeControls later rewrites the item descriptions.
			InitValueTypeSelector(this.Lang);
			// Called with nulls to sync the DS/DP and signal id columns with the unchecked item at
			// start.
			bciShowDSDP_CheckedChanged(null, null);
		}

		public frmSignalSelector(CMminInfo cmInfo, eSignalTypes typeFilter, Metabase meta, eLangs lang, bool devMode,
				eBuildTypes buildType, int? signalId = null)
			: this() {
			ICMSettings settings = null;
			// Only these three series get settings; any other series throws before any field is
			// set.
			if (Helper.In(cmInfo.DevSeries, eDevSeries.RC5, eDevSeries.RC50M, eDevSeries.RC50X)) {
				settings = RecloserHelper.CreateDummySettings(cmInfo, meta);
			}
			else
				throw new UnsupportedDevSeriesException(cmInfo.DevSeries);

			List<vCMInfo> cmInfos = new List<vCMInfo> {
				new vCMInfo(1, new RecloserNode { Name = "dummy", Series = cmInfo.DevSeries, RCType = cmInfo.RCType, SubFunctionality = cmInfo.SubFunc },
					settings, cmInfo.FwVer , cmInfo.FuncConf)
			};

			InitialSignalId = signalId;
			CmInfo = cmInfo;
			InitialTypeFilter = typeFilter;
			// A fixed type filter locks the selector so the user cannot widen it.
			beiValueType.Edit.ReadOnly = InitialTypeFilter != eSignalTypes.All;

			InitArgs = new SettingsEditorInitArgs(eStngsEditMode.CV_1binary, null, cmInfos, meta, lang, false, true, devMode, buildType);
			bciShowDSDP.Visibility = this.InitArgs.DevMode ? BarItemVisibility.Always : BarItemVisibility.Never;
			beiUIFwVer.Edit.ReadOnly = !this.InitArgs.DevMode;
			// Without dev mode the firmware selector is read-only, and with no known version there
			// is nothing to show, so it is hidden.
			if (!InitArgs.DevMode && cmInfo.FwVer == null) {
				beiUIFwVer.Visibility = BarItemVisibility.Never;
			}
			this.Lang = lang;
			beiLang.Visibility = UiHelper.LangSelectorVisibility(devMode, buildType);

			LoadSettings();
			LocalizeControls(Lang);

			// In the other case form_Shown starts loading once the window is visible.
			if (InitArgs.SyncLoad)
				StartLoadData();
		}
		#endregion -------------------------- CONSTRUCTORS --------------------------

		#region ----------------------------- PROPERTIES -----------------------------
		private eLangs Lang          { get; set; }
		/// <summary>
		/// Null until LoadData_DoWork creates it; handlers that read it check DataCreated first or
		/// must run only after loading.
		/// </summary>
		private IDT DT               { get; set; }

		private BandedGridView GView {get { return this.bgvView; }}

		private bool ShowDSDP        { get { return bciShowDSDP.Checked; } }

		private vBlock SelectedBlock { get { return bsBlocks.Current as vBlock;	} }

		private Version SelectedUIFwVer { get { return beiUIFwVer.EditValue as Version;	} }

		private eSignalTypes SelectedValueType {
			get {
				// An empty selector, such as after clearing, counts as no filter.
				if (beiValueType.EditValue == null)
					return eSignalTypes.All;

				return (eSignalTypes)beiValueType.EditValue;
			}
		}

		/// <summary>
		/// Node of the focused grid row, or null when no data row is focused.
		/// </summary>
		public StructTreeNode SelectedNode {
			get {
				var node = GetStructTreeNode(GView, GView.FocusedRowHandle);
				return node;
			}
		}

		public int? SelectedSignalId {
			get {
				if (this.SelectedNode != null) {
					return this.SelectedNode.LastUDDGSignalId;
				}
				return null;
			}
		}
		#endregion -------------------------- PROPERTIES ------------------------------

		#region ------------------------------ METHODS -------------------------------
		/// <summary>
		/// Each table row carries its StructTreeNode in the "Member" column; a null view or a
		/// handle with no data row yields null.
		/// </summary>
		private static StructTreeNode GetStructTreeNode(DevExpress.XtraGrid.Views.Grid.GridView gview, int rowHandle) {
			if (gview == null) return null;
			var dr = gview.GetDataRow(rowHandle);
			if (dr != null)
				return dr["Member"] as StructTreeNode;
			return null;
		}

		/// <summary>Gets BlockId by Signal Id</summary>
		private int? FindBlockIdBySignalId(int signalId) {
			// Returns null before data exists or when no row has the signal; with several matches
			// the first row's BlockId wins, so signal 42 found in a row with BlockId 7 gives 7.
			return (DT == null || !DT.DataCreated)
				? null
				: DT.Table.Rows.Cast<DataRow>()
					.Where(row => {
						StructTreeNode stn = row["Member"] as StructTreeNode;
						if (stn == null) return false;
						return stn.LastUDDGSignalId != null && stn.LastUDDGSignalId.Value == signalId;
					})
					.Select(dr => (int?)(int)dr["BlockId"])
					.FirstOrDefault();
		}

		private static string GetSignalTypeName(eSignalTypes type, eLangs lang) {
			switch (type) {
				case eSignalTypes.All:       return T.SignalType_All.Get(lang);
				case eSignalTypes.Binary:    return T.SignalType_Binary.Get(lang);
				case eSignalTypes.Numerical: return T.SignalType_Numerical.Get(lang);
			}
			// Values outside the three handled types display as "?".
			return "?";
		}

		private void InitValueTypeSelector(eLangs lang) {
			DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ric = 
				repoICBValueType;
			ric.Items.BeginUpdate();
			// The last argument is the image index in imgsSignalType: -1 for no image, 1 for the
			// binary icon, 0 for the sine icon.
			ric.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GetSignalTypeName(eSignalTypes.All, lang), eSignalTypes.All, -1));
			ric.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GetSignalTypeName(eSignalTypes.Binary, lang), eSignalTypes.Binary, 1));
			ric.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GetSignalTypeName(eSignalTypes.Numerical, lang), eSignalTypes.Numerical, 0));
			ric.Items.EndUpdate();
		}

		private void LocalizeValueTypeSelector(eLangs lang) {
			DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ric =
				repoICBValueType;
			ric.Items.BeginUpdate();
			foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in ric.Items) {
				item.Description = GetSignalTypeName((eSignalTypes)item.Value, lang);
			}
			ric.Items.EndUpdate();
		}

		/// <summary>
		/// Same three conditions ValidateSelectedSignal turns into messages; RowCellStyle uses this
		/// to gray out rows that cannot be chosen.
		/// </summary>
		private bool CanSelectRow(DevExpress.XtraGrid.Views.Grid.GridView gview, int rowHandle) {
			var node = GetStructTreeNode(gview, rowHandle);
			if (node == null || !node.IsSupported(this.SelectedUIFwVer) || node.LastUDDGSignalId == null)
				return false;
			
			return true;
		}

	    private static void ExportToExcel(string path, DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gview, IDT dt) {
	        var excel = SpreadsheetGear.Factory.GetWorkbook();
	        SpreadsheetGear.IWorksheet wsheet = null;
	        // Uses the workbook's first sheet, adding one only if the workbook has none.
	        if (excel.Worksheets.Count > 0)
	            wsheet = excel.Worksheets[0];
	        else
	            wsheet = excel.Worksheets.Add();
	        wsheet.Name = T.UDDGSignals.Get(dt.Lang);
	        // The exporter writes the rows as the grid view currently shows them.
	        var dataBform = new UddgSignalsExcelExporter(dt, wsheet);
	        dataBform.Export(gview);

	        SpreadsheetGear.FileFormat ff = SpreadsheetGear.FileFormat.Excel8;
	        // Extension check ignores case, so "a.XLSX" is saved as Open XML while ".xls" or any
	        // other extension falls back to the Excel8 format.
	        if (System.IO.Path.GetExtension(path).ToLower() == ".xlsx")
	            ff = SpreadsheetGear.FileFormat.OpenXMLWorkbook;

	        excel.Sheets[0].Select();
	        excel.SaveAs(path, ff);
	    }
		#endregion --------------------------- METHODS ----------------------------


		#region ----------------------------- GUI HELPER -----------------------------
		private void RefreshBlockTreeCountColumnsVisibility() {
		}

	    private void RefreshUnitsAndCodeVisibility() {
	        // Requires DT; the columns follow whatever the table reports for the current block.
	        bgcolUnits.Visible = DT.UnitsVisible;
			bgcolDesignation.Visible = DT.DesignationVisible;
		}
		#endregion -------------------------- GUI HELPER --------------------------

		#region ----------------------------- OTHER EVENT HANDLERS -----------------------------
		private void OnUpdateFilter() {
			// Recomputes which blocks are visible and their counts for the current filters, then
			// refreshes the tree so the result shows.
			DT.CalсBlocksVisibilityAndCounts(null);
			RefreshBlockTreeCountColumnsVisibility();
			tlBlocks.RefreshDataSource();
		}
		#endregion -------------------------- OTHER EVENT HANDLERS ----------------------------

		#region ----------------------------- FORM METHODS -----------------------------
		/// <summary>
		/// Initiate loading data (synchronous or asynchronous)
		/// </summary>
		private void StartLoadData() {
			layoutControl1.Visible = false;
			progress.Visible = true;
			if (!InitArgs.ToolbarVisible)
				barMain.Visible = false;

			// The synchronous path runs both steps inline; otherwise DoWork runs on the worker and
			// LoadData_Completed runs from RunWorkerCompleted.
			if (InitArgs.SyncLoad) {
				using (StopwatchRegion.New("LoadData")) {
					LoadData_DoWork();
					LoadData_Completed();
				}
			}
			else
				worker.RunWorkerAsync();
		}

		private void LoadData_DoWork() {
			using (StopwatchRegion.New("LoadData_DoWork")) {
				// LOAD DATA
				switch (InitArgs.CMs[0].Recloser.Series) {
					case eDevSeries.RC5:
						DT = new DTUddgSignal_RC5(InitArgs.CMs, InitArgs.Meta, InitArgs.DevMode, InitArgs.BuildType, InitArgs.Mode);
						break;
					case eDevSeries.RC50M:
						DT = new DTUddgSignal_CM15(InitArgs.CMs, InitArgs.Meta, InitArgs.DevMode, InitArgs.BuildType, InitArgs.Mode);
						break;
					default:
						throw new UnsupportedDevSeriesException(InitArgs.CMs[0].Recloser.Series);
				}

				// Progress steps are 10, 40, 60 and 100 percent, shown by worker_ProgressChanged
				// on the progress bar.
				worker.ReportProgress(10, "FillDTData");
				using (StopwatchRegion.New("FillDTData")) {
					DT.Create(InitArgs.Lang);

				}

				worker.ReportProgress(40, "InitGView");
				// Binding happens between BeginInit and EndInit so the grid settles once after
				// data source and filter are set.
				gcGrid.BeginInit();
				using (StopwatchRegion.New("InitGView")) {
					RefreshUnitsAndCodeVisibility();
					gcGrid.DataSource = DT.Table;
				}
				OnUpdateFilter();
				gcGrid.EndInit();

				worker.ReportProgress(60, "InitBlockTree");
				using (StopwatchRegion.New("InitBlockTree")) {
					tlBlocks.BeginInit();
					// The tree reads blocks through bsBlocks, whose CurrentChanged drives block
					// selection.
					bsBlocks.DataSource = DT.Blocks;
					tlBlocks.EndInit();
				}

				worker.ReportProgress(100, "Ready");
			}
		}

		private void LoadData_Completed() {
			using (StopwatchRegion.New("LoadData_Completed")) {
				// Setting this fires beiValueType_EditValueChanged, which uses DT, so it must
				// follow loading.
				beiValueType.EditValue = InitialTypeFilter;
				// Fills the firmware list from DT before the version is set, so the version can
				// match an item.
				ctrlBandGridSettingsEditor.InitUIFwVerEdit(repoICB_UIFwVer, DT);
				beiUIFwVer.EditValue = CmInfo.FwVer;

				// Fires beiLang_EditValueChanged; since DT already has this language, only
				// captions are refreshed.
				beiLang.EditValue = DT.Lang;
				beiLang.Enabled = true;
				bbiExport.Enabled = true;
				var cfg = (UisSignalSelector)UISettingsBase.S.frmSignalSelector;
				if (cfg != null && cfg.ExpandedBlocks != null && cfg.ExpandedBlocks.Count > 0) {
					this.tlBlocks.BeginUpdate();
					// Saved expand state is restored only when the saved list has entries.
					this.tlBlocks.NodesIterator.DoOperation(cfg.LoadNodeExpandState);
					this.tlBlocks.EndUpdate();
				}

				progress.Visible = false;
				this.layoutControl1.Visible = true;

				if (cfg != null && cfg.TreeWidth > 0)
					this.splitterItem1.X = cfg.TreeWidth;

				// A requested signal focuses its block and then its row; LocateByValue searches
				// from row 0 on the SignalId column.
				if (InitialSignalId != null) {
					// Locate signal in blocks
					var blockId = this.FindBlockIdBySignalId(InitialSignalId.Value);
					if (blockId != null) {
						var focusedNode = this.tlBlocks.FindNodeByKeyID(blockId.Value);
						if (focusedNode != null) {
							this.tlBlocks.SetFocusedNode(focusedNode);
							this.GView.FocusedRowHandle = this.GView.LocateByValue(0, bgcolSignalId, InitialSignalId.Value);
						}
					}
				} else if (cfg != null && !Helper.IsEmpty(cfg.SelectedBlock)) {
					// Without a requested signal, the saved block is matched by path and used only
					// if still visible.
					var block = DT.Blocks.FirstOrDefault(o => o.GetPath() == cfg.SelectedBlock);
					if (block != null && block.Visible) {
						var selectedNode = this.tlBlocks.FindNodeByKeyID(block.Id);
						if (selectedNode != null) {
							this.tlBlocks.SetFocusedNode(selectedNode);
							if (cfg.SelectedSignalId != null)
								this.GView.FocusedRowHandle = this.GView.LocateByValue(0, bgcolSignalId, cfg.SelectedSignalId.Value);
						}
					}
				}
			}
		}
		#endregion -------------------------- event handlers ----------------------------

		#region ----------------------------- event handlers -----------------------------
		private void form_Shown(Object sender, EventArgs e) {
			// Synchronous loading already ran in the constructor.
			if (InitArgs.SyncLoad)
				return;
			StartLoadData();
		}

		private void bsBlocks_CurrentChanged(object sender, EventArgs e) {
			// CurrentChanged fires while binding, before the table is ready, and when no block is
			// current; both cases are ignored.
			if (DT == null || !DT.DataCreated)
				return;

			vBlock block = SelectedBlock;
			if (block == null) {
				return;
			}

			DT.SetSelectedBlock(block);
			RefreshUnitsAndCodeVisibility();
			ValidateSelectedSignal();
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e) {
			LoadData_DoWork();
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// On failure the error is shown and the form stays on the progress view.
			if (e.Error != null) {
				frmError.ShowError(e.Error.Message, e.Error);
				return;
			}
			LoadData_Completed();
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			progress.EditValue = e.ProgressPercentage;
			var message = e.UserState as string;
		}

		private void bgvView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) {
			var v = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if (DT == null || !v.IsDataRow(e.RowHandle))
				return;

			// Only the Name cell of data rows is restyled; group and filter rows keep their
			// default look.
			if (e.Column.FieldName == "Name" && !CanSelectRow(v, e.RowHandle)) {
				e.Appearance.ForeColor = Color.LightGray;
				// The italic font is built once, from the first styled cell's font, and reused.
				if (_fontNotSelectable == null)
					_fontNotSelectable = new Font(e.Appearance.GetFont(), FontStyle.Italic);
				e.Appearance.Font = _fontNotSelectable;
			}
		}

		private Font _fontNotSelectable;

		private void bgvView_DoubleClick(object sender, EventArgs e) {
			var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

			var devEx = e as DevExpress.Utils.DXMouseEventArgs;
			if (devEx != null) {
				var hit = view.CalcHitInfo(devEx.Location);
				// Only a double-click on a data row acts as OK; group rows and headers are
				// ignored.
				if (hit.InRow || hit.InRowCell) {
					if (view.IsDataRow(hit.RowHandle)) {
						this.bOK.PerformClick();
					}
				}
			}
		}

		private void ValidateSelectedSignal(DevExpress.XtraGrid.Views.Grid.GridView gview,int rowHandle) {
			string error = string.Empty; ;
			var stn = GetStructTreeNode(gview, rowHandle);
			if (stn != null) {
				// A list of supported firmwares wins over min/max bounds; for example FWMin 2.0
				// and no FWMax give one line "Supported since : v2.0".
				if (!stn.IsSupported(SelectedUIFwVer)) {
					// Messages use color tags, which lSignalError renders because HTML strings are
					// allowed on it.
					if (stn.FWs != null) {
						error += Helper.Fill("<color=gray>{0} :</color> v{1}\r\n", T.SupportedFirmwares_tooltip.Get(this.Lang), stn.FWs);
					} else {
						if (stn.FWMin != null)
							error += Helper.Fill("<color=gray>{0} :</color> v{1}\r\n", T.SupportedSince.Get(this.Lang), stn.FWMin);
						if (stn.FWMax != null)
							error += Helper.Fill("<color=gray>{0} :</color> v{1}\r\n", T.Obsolete_tooltip.Get(this.Lang), stn.FWMax);
					}
				}

				// A missing signal id is added after any firmware message, so both can show
				// together.
				if (stn.LastUDDGSignalId == null) {
					error += T.SignalIdMissing.Get(this.Lang);
				}
			}

			// Empty text hides the label and enables OK; with no focused node nothing is reported.
			lSignalError.Text = error;
			lciSignalError.Visibility = Helper.IsEmpty(error)
				? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
				: DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			bOK.Enabled = Helper.IsEmpty(error);
		}

		private void ValidateSelectedSignal() {
			ValidateSelectedSignal(GView, GView.FocusedRowHandle);
		}
	
		private void bgvView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
			var gview = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			ValidateSelectedSignal(gview, e.FocusedRowHandle);
		}

		private void bgvView_KeyUp(object sender, KeyEventArgs e) {
			// Enter acts like OK, and Handled keeps the grid from processing the key further.
			if (e.KeyCode == Keys.Return) {
				e.Handled = true;
				this.bOK.PerformClick();
			}
		}

		private void bbiExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			saveFileDialog1.Filter = T.ExcelFileFilter.Get(DT.Lang);
			saveFileDialog1.DefaultExt = "xlsx";
			saveFileDialog1.FileName = Helper.Fill("UDDGSignals.{0}", DT.Lang);
			if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.Cursor = Cursors.WaitCursor;
				ExportToExcel(saveFileDialog1.FileName, GView, DT);
				this.Cursor = Cursors.Default;
			}
		}

		private void beiLang_EditValueChanged(object sender, EventArgs e) {
			// A cleared selector falls back to English; captions are localized on every change.
			Lang = beiLang.EditValue == null ? eLangs.ENG : (eLangs)beiLang.EditValue;
			LocalizeControls(Lang);

			// The table is re-localized only when its language differs, inside BeginUpdate so the
			// grid redraws once.
			if (DT != null && DT.DataCreated && DT.Lang != Lang) {
				if (DT != null && DT.DataCreated) {
					gcGrid.BeginUpdate();
					DT.SetLang(Lang);
					gcGrid.EndUpdate();
				}
				tlBlocks.Refresh();
			}
		}

		void bciShowDSDP_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// Both columns follow the single check item, which is visible only in dev mode.
			this.bgcolDSDP.Visible = this.ShowDSDP;
			this.bgcolSignalId.Visible = this.ShowDSDP;
		}

		private void tlBlocks_FilterNode(object sender, DevExpress.XtraTreeList.FilterNodeEventArgs e) {
			var block = tlBlocks.GetDataRecordByNode(e.Node) as vBlock;
			if (block != null) {
				// A node is shown only if its block is not hidden, is visible, and matches the
				// search text when any is typed.
				bool show = !block.Hidden && block.Visible;
                if (!Helper.IsEmpty(this.beSearch.Text)) {
                    show &= block.MatchPattern(this.beSearch.Text);
                }
                e.Node.Visible = show;
				// Visible parents are expanded so matches below them stay in view.
				if (e.Node.Visible && e.Node.HasChildren && !e.Node.Expanded) {
					e.Node.Expanded = true;
				}
				// Handled replaces the tree's own filtering for nodes backed by a block.
				e.Handled = true;
			}
		}

		private void barManager1_HighlightedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e) {
			UiHelper.BarManager_HighlightedLinkChanged_Hack(this.barManager1, e);
		}

		private void beiUIFwVer_EditValueChanged(object sender, EventArgs e) {
			// Pushes the chosen version to DT for the single CM, then refreshes the name column so
			// row styles are recomputed.
			DT.SetUIFwVer(DT.CMs[0].Id, this.SelectedUIFwVer);

			ctrlBandGridSettingsEditor.RefreshGridColumn(GView, bgcolName);

			this.ValidateSelectedSignal();
			this.RefreshBlockTreeCountColumnsVisibility();
			this.tlBlocks.RefreshDataSource();

		}

		private void repoICBValueType_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			// The clear button resets the filter to All instead of leaving it empty.
			if (Helper.In(e.Button.Kind, DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)) {
				beiValueType.EditValue = eSignalTypes.All;
			}
		}

		private void beiValueType_EditValueChanged(object sender, EventArgs e) {
			// All, Binary and Numerical map to null, true and false on ShowBooleansOnly.
			switch (SelectedValueType) {
				case eSignalTypes.All: (DT as IDTUddgSignal).ShowBooleansOnly = null;break;
				case eSignalTypes.Binary: (DT as IDTUddgSignal).ShowBooleansOnly = true; break;
				case eSignalTypes.Numerical: (DT as IDTUddgSignal).ShowBooleansOnly = false; break;
			}

			// The clear button is shown only when the filter may be changed and a specific type is
			// selected.
			repoICBValueType.Buttons[1].Visible = InitialTypeFilter == eSignalTypes.All
				&& ((IDTUddgSignal)DT).ShowBooleansOnly != null;

			this.OnUpdateFilter();
		}

		private void beSearch_EditValueChanged(object sender, EventArgs e) {
			this.tlBlocks.FilterNodes();
			// After refiltering the tree scrolls back to its first node.
			this.tlBlocks.TopVisibleNodeIndex = 0;
		}

		void bOK_Click(object sender, EventArgs e) {
			// DialogResult is set only when the same checks as validation pass; otherwise the
			// dialog stays open.
			if (this.SelectedSignalId != null && this.SelectedNode != null && this.SelectedNode.IsSupported(this.SelectedUIFwVer))
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		void frmSignalSelector_FormClosing(object sender, FormClosingEventArgs e) {
			SaveSettings();
		}
		#endregion

		#region ----------------------------- LOAD & SAVE SETTINGS -----------------------------
		private void LoadSettings() {
			// Only the saved window placement is applied here; tree, splitter and focus are
			// restored after loading.
			var cfg = UISettingsBase.S.frmSignalSelector as UisSignalSelector;
			if (cfg != null && cfg.Wnd != null)
				cfg.Wnd.Apply(this);
		}

		private void SaveSettings() {
			// Any exception while collecting settings is swallowed so closing the form is not
			// interrupted.
			try {
				UisSignalSelector cfg = new UisSignalSelector();
				cfg.Wnd = UisForm.Create(this);
				cfg.SaveTree(this.tlBlocks);
				// Saved from the focused row, so LoadData_Completed can refocus it next time.
				cfg.SelectedSignalId = this.SelectedSignalId;
				cfg.TreeWidth = this.splitterItem1.X;

				UISettingsBase.S.frmSignalSelector = cfg;
			}
			catch (Exception) {
			}
		}
		#endregion -------------------------- load & save settings ----------------------------

		#region ----------------------------- localization -----------------------------
		/// <summary>
		/// Is set the interface <c>lang</c> language
		/// </summary>
		protected void LocalizeControls(eLangs lang) {
			this.Text = T.IncomingSignalHdr.Get(lang); // "Incoming signal selector";

			colName.Caption = T.Name.Get(lang);
			colDescription.Caption = T.Description.Get(lang);
			colAlias.Caption = T.Alias.Get(lang);

			bgcolDesignation.Caption = T.Designation.Get(lang);
			bgcolDSDP.Caption = T.DSDP.Get(lang); // "DS/DP";
			bgcolIsBoolean.Caption = T.SignalType.Get(lang);
			bgcolName.Caption = T.SignalName.Get(lang);
			bgcolSignalId.Caption = T.SignalId.Get(lang);
			bgcolUnits.Caption = T.Units.Get(lang);

			beiValueType.Caption = T.SignalType.Get(lang);
			beiValueType.Hint = T.SignalType_hint.Get(lang);
			beiUIFwVer.Caption = T.Firmware_v.Get(lang);
			bciShowDSDP.Caption = T.DSDP.Get(lang); // "DS/DP";
			barMain.Text = T.MainMenu.Get(lang); // "Main menu";
			beiLang.Caption = T.Language.Get(lang);
			bbiExport.Caption = T.ExportToExcel.Get(lang);
			bbiExport.Description = T.ExportToExcel.Get(lang);
			bbiExport.Hint = T.ExportToExcel_hint.Get(lang);

			saveFileDialog1.Filter = T.ExcelFileFilter.Get(lang);

			lcgCategory.Text = T.Category.Get(lang);

			LocalizeValueTypeSelector(lang);
			// Re-run so any error message appears in the new language.
			ValidateSelectedSignal();

			beSearch.Properties.NullText = T.TypeNameToSearch.Get(lang);

			bOK.Text = T.OK.Get(lang);
			bCancel.Text = T.Cancel.Get(lang);

			// The help file is chosen per language for the help button.
			helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
		}
		#endregion -------------------------- localization ----------------------------		
	}
}
