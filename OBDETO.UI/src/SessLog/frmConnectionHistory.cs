/*
 * Shows a list of connection sessions for one or more reclosers in the left grid, and the log
 * records of the selected session in the right grid. The constructor sets the scope from the
 * invocation node. A recloser node shows only itself and hides the recloser filter. Any other node
 * collects its descendant reclosers, and a saved filter can narrow that list. RefreshData wraps
 * the chosen reclosers in a ConnectionHistoryLoader and runs it on the BackgroundWorker; when it
 * finishes, the session grid is configured and bound, and moving to another session rebinds the
 * log grid to that session's Records. Window state and the filter are read from the node's UI
 * settings during construction and written back when the form closes.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SpreadsheetGear;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;

namespace OBDETO.UI.SessLog
{
	public partial class frmConnectionHistory : Form
	{
		/// <summary>
		/// The node the window was opened for. Its runtime type (recloser, feeder or folder) sets
		/// which reclosers are loaded and which grid columns are shown.
		/// </summary>
		private readonly BaseNode InvocationNode;
		private readonly eLangs Lang;
		private readonly Metabase Meta;
		private readonly bool DevMode;
		/// <summary>
		/// True only while the constructor applies saved settings. While it is set, RefreshData
		/// returns without loading anything.
		/// </summary>
		private bool suspendRefreshData;
		/// <summary>
		/// Assigned only when the invocation node is not a recloser, and null otherwise.
		/// ActualizeRecloserFilter reads its Length only when beiReclosers is visible, which
		/// happens only in that same branch.
		/// </summary>
		private readonly RecloserNode[] AllReclosers;
		/// <summary>
		/// These two fonts are created on first use and then reused on every filter update, so
		/// repeated refreshes do not create new Font objects.
		/// </summary>
		private System.Drawing.Font Font_CMFilter_Empty;
		private System.Drawing.Font Font_CMFilter_NotEmpty;

		#region Конструкторы

		/// <summary>
		/// Builds the designer controls. The public constructor chains to this one, so every
		/// instance has its controls before any field is set.
		/// </summary>
		private frmConnectionHistory()
		{
			InitializeComponent();
		}

		public frmConnectionHistory(BaseNode invocationNode, Metabase meta, eLangs lang, bool devMode)
			: this()
		{
			this.InvocationNode = invocationNode;
			this.Lang = lang;
			this.Meta = meta;
			this.DevMode = devMode;
			this.bbiRefresh.Visibility = BarItemVisibility.Always;
			// Holds off loading while settings are applied. The first real load runs from the
			// Shown handler.
			suspendRefreshData = true;
			if (this.Recloser != null) {
				this.beiReclosers.Visibility = BarItemVisibility.Never;
			} else {
				this.bbiEraseAll.Enabled = false;
				this.bbiEraseAll.Visibility = BarItemVisibility.Never;
				this.beiReclosers.Visibility = BarItemVisibility.Always;
				// Collects every RecloserNode returned by GetChilds(true). This array is the load
				// scope whenever the user has selected no reclosers.
				AllReclosers = InvocationNode.GetChilds(true).Where(o => o is RecloserNode).Select(o => o as RecloserNode).ToArray();

			}

			LoadSettings();
			suspendRefreshData = false;

			LocalizeControls(lang);
			// The progress bar and its message stay hidden until StartVisualLoading shows them.
			bsiProgressMessage.Visibility = beiProgress.Visibility = BarItemVisibility.Never;
		}

		#endregion

		#region Свойства

		private RecloserNode Recloser { get { return InvocationNode as RecloserNode; } }
		private FeederNode Feeder { get { return InvocationNode as FeederNode; } }
		private FolderNode Folder { get { return InvocationNode as FolderNode; } }

		/// <summary>
		/// Returns null when the form has no invocation node.
		/// </summary>
		public string InvocationNode_vId
		{
			get
			{
				if (InvocationNode != null)
					return InvocationNode.vId;
				return null;
			}
		}

		#endregion

		/// <summary>
		/// Builds the file name from the node name, then the recloser's device id after a dot if
		/// there is one, then ".SessLog". Characters that are invalid in a path are replaced with
		/// '_'.
		/// </summary>
		private string GetExportFilename()
		{
			string name = "";
			if (InvocationNode != null) {
				name += InvocationNode.Name;
				if (Recloser != null && Recloser.DeviceId != null)
					name += ".{0}".Fill(Recloser.DeviceId);
			}
			name += ".SessLog";
			name = name.ReplaceInvalidPathChars('_');
			return name;
		}

		/// <summary>
		/// Puts "Name - " in front of the localized title when a node is present. With no node, the
		/// title is used alone.
		/// </summary>
		private string GetHeaderText(eLangs lang)
		{
			string text = "";
			if (InvocationNode != null)
				text += "{0} - ".Fill(InvocationNode.Name);
			text += Localization.T.ConnectionHistory.Get(Lang);
			return text;
		}

		/// <summary>
		/// A null or empty array means no filter is active.
		/// </summary>
		private RecloserNode[] SelectedReclosers { get; set; }

		/// <summary>
		/// Updates the filter editor. If the selection is empty or equals the full count, it shows
		/// a gray italic "all ..." placeholder and hides the clear button. Otherwise it shows bold
		/// text built from the selected, total and hidden counts; for example, 3 of 10 selected
		/// passes 3, 10 and 7.
		/// </summary>
		private void ActualizeRecloserFilter()
		{
			if (this.beiReclosers.Visibility == BarItemVisibility.Always) {
				int selLen = this.SelectedReclosers == null ? 0 : this.SelectedReclosers.Length;
				int allLen = this.AllReclosers.Length;
				var itm = this.repoReclosers;
				if (selLen == allLen || selLen == 0) {
					itm.Buttons[1].Visible = false;
					itm.NullText = Localization.T.CMFilter_All.Get(Lang) + " ...";
					this.beiReclosers.EditValue = null;
					itm.Appearance.ForeColor = System.Drawing.Color.Gray;
					itm.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
					if (Font_CMFilter_Empty == null)
						Font_CMFilter_Empty = new System.Drawing.Font(AppearanceObject.DefaultFont, System.Drawing.FontStyle.Italic);
					itm.Appearance.Font = Font_CMFilter_Empty;
				} else {
					itm.Buttons[1].Visible = true;
					this.beiReclosers.EditValue = Localization.T.CMFilter_Hidden.Get(Lang).Fill(selLen, allLen, allLen - selLen);
					itm.Appearance.ForeColor = MyColors.ForeColor_Normal;
					itm.Appearance.BackColor = MyColors.Info;
					if (Font_CMFilter_NotEmpty == null)
						Font_CMFilter_NotEmpty = new System.Drawing.Font(AppearanceObject.DefaultFont, System.Drawing.FontStyle.Bold);
					itm.Appearance.Font = Font_CMFilter_NotEmpty;
				}
			}
		}

		#region Добавление строк-нумераторов в GridControl

		/// <summary>
		/// Sizes the indicator column to fit the largest row number. It measures rowCount as text
		/// in the row font, adds 14 pixels for the indicator glyph, then adds 3 more; for example,
		/// a measured width of 20 gives 37.
		/// </summary>
		private static void ConfigureGridIndicator(GridView gview, int rowCount)
		{
			using (var image = new System.Drawing.Bitmap(1, 1))
			using (var graph = System.Drawing.Graphics.FromImage(image)) {
				var s = gview.Appearance.Row.CalcTextSize(graph, rowCount.ToString(), 80);
				gview.IndicatorWidth = 14 + (int)s.Width + 3;
			}
		}

		/// <summary>
		/// Draws 1-based row numbers in the indicator. It does this only when the grid is not
		/// grouped, only for data rows, and never for the auto-filter row.
		/// </summary>
		private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
		{
			GridView gv = sender as GridView;
			if (e.Info.IsRowIndicator && gv.GroupCount == 0) {
				if (e.Info.Kind != IndicatorKind.Row)
					return;
				if (gv.IsFilterRow(e.RowHandle))
					return;
				string index = (e.RowHandle + 1).ToString();
				e.Appearance.Font = e.Cache.GetFont(new System.Drawing.Font(e.Appearance.Font.FontFamily, 6f), System.Drawing.FontStyle.Regular);
				// The default indicator is painted first. The number is then drawn 15 pixels to
				// the right of it, inside the space reserved by ConfigureGridIndicator.
				e.Painter.DrawObject(e.Info);
				var rect = new System.Drawing.Rectangle(e.Bounds.X + 15, e.Bounds.Y, e.Bounds.Width - 3, e.Bounds.Height);
				var brush = e.Cache.GetSolidBrush(System.Drawing.Color.Gray);
				e.Appearance.DrawString(e.Cache, index, rect, brush);
				e.Handled = true;
			}
		}

		#endregion

		/// <summary>
		/// Создание репозитория для редактирования ячейки в GridView.
		/// Например, в ячейке показывается имя Реклоузера, а можно выбрать другой в repository editore
		/// </summary>
		private static RepositoryItem CreateRepositoryEditor(GridView gview, System.Collections.Generic.IEnumerable<BaseNode> nodes)
		{
			// Builds an image combo box that maps each node's vId to its Name. A cell holding a
			// vId therefore shows the node name.
			var c = new RepositoryItemImageComboBox();
			c.Items.BeginUpdate();
			foreach (var node in nodes) {
				var item = new ImageComboBoxItem();
				item.Value = node.vId;
				item.Description = node.Name;
				c.Items.Add(item);
			}
			c.Items.EndUpdate();
			return c;
		}

		private static void ConfigureCol(GridColumn col, int width, bool fixedWidth, bool? visible = null)
		{
			if (col != null) {
				col.Width = width;
				col.OptionsColumn.FixedWidth = fixedWidth;
				if (visible != null)
					col.Visible = visible.Value;
			}
		}

		/// <summary>
		/// Sets the Time column to the culture's short date plus a 24-hour time. For a folder, both
		/// the feeder and recloser columns are shown. For a feeder, only the recloser column is
		/// shown. For a recloser, neither is shown. The session id column is always hidden.
		/// </summary>
		private void ConfigureSysColumns()
		{
			// формат представления времени
			colTime.DisplayFormat.FormatString = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss";
			// фидер
			// реклоузер?
			if (Folder != null) {
				colFeeder.Visible = true;
				colFeeder.ColumnEdit = CreateRepositoryEditor(gvSession, Folder.GetChilds(true).Where(o => o is FeederNode));
				colRecloser.Visible = true;
				colRecloser.ColumnEdit = CreateRepositoryEditor(gvSession, Folder.GetChilds(true).Where(o => o is RecloserNode));
			} else if (Feeder != null) {
				colFeeder.Visible = false;
				colFeeder.ColumnEdit = CreateRepositoryEditor(gvSession, new BaseNode[] { Feeder });
				colRecloser.Visible = true;
				colRecloser.ColumnEdit = CreateRepositoryEditor(gvSession, Feeder.GetChilds(true).Where(o => o is RecloserNode));
			} else if (Recloser != null) {
				colFeeder.Visible = false;
				colFeeder.ColumnEdit = CreateRepositoryEditor(gvSession, new BaseNode[] { Recloser.GetFeeder() });
				colRecloser.Visible = false;
				colRecloser.ColumnEdit = CreateRepositoryEditor(gvSession, new BaseNode[] { Recloser });
			}
			colSessionId.Visible = false;
		}

		private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
		{
			UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
		}

		/// <summary>
		/// Ellipsis opens the selector, seeded with the stored filter. On OK, the selection is kept
		/// both in memory and in the node's log settings, and the data is reloaded. Delete clears
		/// both the selection and the stored CheckedCMids, then reloads with all reclosers.
		/// </summary>
		private void repoReclosers_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			switch (e.Button.Kind) {
				case ButtonPredefines.Glyph:
				case ButtonPredefines.Ellipsis:
					dlgCMsSelector dlg = new dlgCMsSelector(this.InvocationNode, GetUI().GetLog(eWellknownObjects.mnuExportLog, true).RecloserFilter, this.Lang);
					if (dlg.ShowDialog() == DialogResult.OK) {
						this.SelectedReclosers = dlg.SelectedReclosers;
						GetUI().GetLog(eWellknownObjects.mnuExportLog, true).RecloserFilter = dlg.GetUis();
						this.ActualizeRecloserFilter();
						this.RefreshData();
					}
					break;
				case ButtonPredefines.Close:
				case ButtonPredefines.Delete:
					this.SelectedReclosers = null;
					var log = GetUI().GetLog(eWellknownObjects.mnuExportLog, true);
					if (log.RecloserFilter != null)
						log.RecloserFilter.CheckedCMids = null;

					this.ActualizeRecloserFilter();
					this.RefreshData();
					break;
			}
		}

		/// <summary>
		/// Chooses the reclosers to load. A recloser node loads only itself. Any other node loads
		/// the selected reclosers, or AllReclosers when the selection is empty.
		/// </summary>
		private void RefreshData()
		{
			if (suspendRefreshData)
				return;

			LoadArgs args = new LoadArgs();
			
			RecloserNode[] reclosers = null;
			if (Recloser != null)
				reclosers = new RecloserNode[] { Recloser };
			else
				reclosers = SelectedReclosers.IsEmpty() ? AllReclosers : SelectedReclosers;

			args.Data = new ConnectionHistoryLoader(reclosers, Meta, Lang, DevMode);
			StartVisualLoading(args);
		}

		/// <summary>
		/// Disables the commands during a load and shows the wait cursor. The recloser filter is
		/// disabled only when it is shown.
		/// </summary>
		private void ToggleLoading(bool loading)
		{
			if (this.beiReclosers.Visibility == BarItemVisibility.Always)
				this.beiReclosers.Enabled = !loading;
			this.bbiRefresh.Enabled = !loading;
			this.bbiExport.Enabled = !loading;
			this.bbiEraseAll.Enabled = !loading;
			this.Cursor = loading ? Cursors.WaitCursor : Cursors.Default;
		}

		/// <summary>
		/// Does nothing if a load is already running, because RunWorkerAsync cannot start a busy
		/// worker. A data load also unbinds both grids so that old rows disappear.
		/// </summary>
		private void StartVisualLoading(LoadArgs args)
		{
			if (worker.IsBusy)
				return;

			// показываем ход загрузки
			this.beiProgress.EditValue = 0;
			this.bsiProgressMessage.Caption = Localization.T.Loading.Get(Lang) + "...";
			this.bsiProgressMessage.Visibility = BarItemVisibility.Always;
			this.beiProgress.Visibility = BarItemVisibility.Always;
			if (args.Data != null) {
				this.gcSession.Enabled = false;
				this.bsSessions.DataSource = null;
				this.gcConnLog.Enabled = false;
				this.bsConnLog.DataSource = null;
			} else if (args.Export != null) {
				this.gcSession.Enabled = false;
				this.gcConnLog.Enabled = false;
			}
			// запускаем асинхронную загрузку
			ToggleLoading(true);
			worker.RunWorkerAsync(args);
		}

		/// <summary>
		/// Called first on every completion, whether the load succeeded, failed or was cancelled,
		/// so the grids and commands always become usable again.
		/// </summary>
		private void EndVisualLoading()
		{
			this.beiProgress.EditValue = 0;
			this.bsiProgressMessage.Caption = null;
			this.bsiProgressMessage.Visibility = BarItemVisibility.Never;
			this.beiProgress.Visibility = BarItemVisibility.Never;
			this.gcSession.Enabled = true;
			this.gcConnLog.Enabled = true;
			ToggleLoading(false);
		}

		/// <summary>
		/// Passes the loader to the worker, and comes back as e.Result so the completion handler
		/// can read the loaded data.
		/// </summary>
		private class LoadArgs
		{
			public ConnectionHistoryLoader Data { get; set; }
			public object Export { get; set; }
		}

		#region Фоновое выполнение

		/// <summary>
		/// Runs on a worker thread. The result is set before Load runs, so the completion handler
		/// receives the args even if nothing was loaded. Cancellation is checked only after Load
		/// returns.
		/// </summary>
		private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			var worker = (System.ComponentModel.BackgroundWorker)sender;
			var args = (LoadArgs)e.Argument;
			e.Result = args;

			if (args.Data != null)
				args.Data.Load(worker);

			if (this.worker.CancellationPending) {
				e.Cancel = true;
			}
		}

		private void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			this.beiProgress.EditValue = e.ProgressPercentage;
		}

		/// <summary>
		/// After a cancellation or an error, nothing is bound and the grids stay empty. On success,
		/// the indicator and columns are set up between BeginInit and EndInit, then the data is
		/// bound and the columns are fitted. Changing the current session fills the log grid
		/// through bsSessions_CurrentChanged.
		/// </summary>
		private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			EndVisualLoading();

			if (e.Cancelled)
				return;

			if (e.Error != null) {
				frmError.ShowError(Localization.T.S123.Get(Lang), e.Error);
				return;
			}

			LoadArgs args = e.Result as LoadArgs;
			if (args.Data != null && args.Data.Result != null) {
				gvSession.BeginInit();
				ConfigureGridIndicator(gvSession, args.Data.Result.Length);
				ConfigureSysColumns();
				gvSession.EndInit();
				this.bsSessions.DataSource = args.Data.Result;
				gvSession.BestFitColumns();
				return;
			}
		}

		#endregion

		#region Загрузка и запись настроек

		private UIS.BaseNodeUISettings GetUI()
		{
			return UiHelper.GetUI(InvocationNode);
		}

		private void SaveUI()
		{
			UiHelper.SaveUI(InvocationNode);
		}

		/// <summary>
		/// Looks for log settings in this order: the node's own existing entry, then the last-used
		/// log, then a new entry for the node. Saved recloser ids are matched to AllReclosers by
		/// Id, and ids with no match are dropped. The matching step is skipped for a recloser node.
		/// </summary>
		private void LoadSettings()
		{
			var s = GetUI();
			if (s != null) {
				var log = s.GetLog(eWellknownObjects.mnuExportLog, false) ?? UIS.UISettingsBase.S.GetLastLog(eWellknownObjects.mnuExportLog) ?? s.GetLog(eWellknownObjects.mnuExportLog, true);
				if (log.Wnd != null)
					log.Wnd.Apply(this);
				if (InvocationNode != Recloser) {
					if (log.RecloserFilter != null && !log.RecloserFilter.CheckedCMids.IsEmpty())
						this.SelectedReclosers = AllReclosers.Where(o => log.RecloserFilter.CheckedCMids.Contains(o.Id)).Select(o => o).ToArray();
				}
			}

			ActualizeRecloserFilter();
		}

		/// <summary>
		/// Stores the window state in the node's entry, records that entry as the last-used log,
		/// and saves the node's UI settings.
		/// </summary>
		private void SaveSettings()
		{
			var s = GetUI();
			if (s != null) {
				var log = s.GetLog(eWellknownObjects.mnuExportLog, true);
				log.Wnd = UIS.UisForm.Create(this);
				UIS.UISettingsBase.S.SetLastLog(log);
				SaveUI();
			}
		}

		#endregion

		/// <summary>
		/// The log grid shows the Records of the current session, or is emptied when there is no
		/// current session.
		/// </summary>
		private void bsSessions_CurrentChanged(object sender, EventArgs e)
		{
			var sess = bsSessions.Current as ConnSessionInfo;
			bsConnLog.DataSource = sess == null ? null : sess.Records;
		}

		private void frmConnectionHistory_Shown(object sender, EventArgs e)
		{
			RefreshData();
		}

		private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			RefreshData();
		}

		private void bbiEraseAll_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
		{
			saveFileDialog1.InitialDirectory = PathService.ExportDir;
			saveFileDialog1.FileName = GetExportFilename();
			saveFileDialog1.Filter = "Excel 2007|*.xlsx|Excel 97-2003|*.xls|CSV|*.csv|Text Unicode|*.txt";
			saveFileDialog1.DefaultExt = "xlsx";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				LoadArgs args = new LoadArgs();
				StartVisualLoading(args);
			}
		}

		/// <summary>
		/// Asks the worker to cancel. The worker only sees the request after Load returns. Settings
		/// are saved on every close.
		/// </summary>
		private void frmConnectionHistory_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (worker.IsBusy)
				worker.CancelAsync();
			this.SaveSettings();
		}

		/// <summary>
		/// The firmware text comes from the row's device series and DevMode. Duration shows only
		/// the Hours, Minutes and Seconds parts, so 1 day 2:03:04 is displayed as 02:03:04.
		/// </summary>
		private void gvSession_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column == colFirmwareVer) {
				var row = ((GridView)sender).GetRow(e.RowHandle) as ConnSessionInfo;
				if (row != null)
					e.DisplayText = row.DevSeries.FwVerToString(e.CellValue as Version, DevMode);
			} else if (e.Column == colDuration) {
				if (e.CellValue != null) {
					var ts = (TimeSpan)e.CellValue;
					e.DisplayText = "{0:D2}:{1:D2}:{2:D2}".Fill(ts.Hours, ts.Minutes, ts.Seconds);
				}
			}
		}

		/// <summary>
		/// Sets the title, bar, button and column captions from the Localization table for the
		/// given language, and points help at that language's help file.
		/// </summary>
		private void LocalizeControls(eLangs lang)
		{
			this.Text = GetHeaderText(lang);
			barMain.BarName = barMain.Text = Localization.T.S426.Get(lang);
			this.beiReclosers.Hint = Localization.T.CMFilter_All.Get(lang);
			this.bbiRefresh.Caption = Localization.T.S467.Get(lang);
			this.bbiEraseAll.Caption = Localization.T.Erase_all.Get(lang);
			this.bbiExport.Caption = this.bbiExport.Hint= Localization.T.Export.Get(lang);
			colTime.Caption = Localization.T.colTime.Get(lang);
			colSessionId.Caption = Localization.T.colSessId.Get(lang);
			colFeeder.Caption = Localization.T.Feeder.Get(lang);
			colRecloser.Caption = Localization.T.Recloser.Get(lang);
			colFirmwareVer.Caption = Localization.T.S328.Get(lang);
			colConnType.Caption = Localization.T.S230.Get(lang);
			colDuration.Caption = Localization.T.colDuration.Get(lang);
			colConLogTime.Caption = Localization.T.colTime.Get(lang);
			colMessage.Caption = Localization.T.ExcMessage.Get(lang);
			colProviderVer.Caption = Localization.T.colProviderVer.Get(lang);
			colConverterVer.Caption = Localization.T.S329.Get(lang);
			this.helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang);
		}

	}
}
