/*
 * Shows a dialog that lists saved history records for the device's object kind in a checkable
 * grid, and on OK turns the checked rows into history entries in the shared device list. Each task
 * runs on the background worker. When the form is shown, the worker loads the history list and the
 * completion handler binds it to the grid. When OK is clicked, the checked rows are compared with
 * the entries already open, matched by UniqueKey. The worker then loads data for the new entries,
 * removes the unchecked ones from DT and adds the new ones. CurrentAction picks the worker branch
 * and must be set before each RunWorkerAsync.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using T = OBDETO.Localization.T;
using UisC = OBDETO.UI.UIS.UisColumn;
using eWko = CYDENOR.Common.eWellknownObjects;

namespace OBDETO.UI.Base {
	using UIS = OBDETO.UI.UIS.UISettingsBase;

	public partial class dlgHistory : Form
	{
		/// <summary>
		/// Chooses which branch worker_DoWork and worker_RunWorkerCompleted take.
		/// </summary>
		private enum eActions { LoadHistoryItems, LoadSelected }
		
		/// <summary>
		/// The first entry of DT.CMs. Its Recloser supplies the history files, time zone offset and
		/// series, and is cloned for every new history entry.
		/// </summary>
		private readonly OBDETO.AllDevices.Base.vCMInfo CM;
		/// <summary>
		/// History items already open in DT when the dialog was created. They pre-check rows and
		/// are the baseline for the add and remove diff.
		/// </summary>
		private readonly IEnumerable<OBDETO.AllDevices.Base.HistoryItem> OldSelectedItems;
		private readonly IDT DT;
		/// <summary>
		/// Written on the UI thread just before RunWorkerAsync and read by the worker and the
		/// completion handler.
		/// </summary>
		private eActions CurrentAction;

		private dlgHistory()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Needs dt.CMs to hold at least one entry because of the [0] index. The Read direction
		/// uses image index -1, so it shows no picture, and Write uses image 0.
		/// </summary>
		public dlgHistory(OBDETO.AllDevices.Base.IDT dt) : this()
		{
			this.LoadSettings();
			this.CM = dt.CMs[0];
			this.DT = dt;
			repoDirection.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(T.Read.Get(dt.Lang), OBDETO.AllDevices.Base.eDirection.Read, -1));
			repoDirection.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(T.Write.Get(dt.Lang), OBDETO.AllDevices.Base.eDirection.Write, 0));
			// ToList takes a snapshot, so the diff on OK compares against the state at opening
			// even after DT.CMs changes.
			this.OldSelectedItems = dt.CMs.Where(o => o is vCMHistoryInfo).Select(o => o.To<vCMHistoryInfo>().HistItem).ToList();
			this.LocalizeControls(dt.Lang);
		}

		/// <summary>
		/// Runs off the UI thread. In LoadHistoryItems mode it returns a List&lt;HistoryItem&gt;
		/// through e.Result. In LoadSelected mode it fills CMData for new entries and then updates
		/// DT.
		/// </summary>
		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			var bw = sender as BackgroundWorker;
			var wko = this.DT.Wko;
			if (this.CurrentAction == eActions.LoadHistoryItems) {
				var items = new List<HistoryItem>();
				var fns = this.CM.Recloser.GetHistory(wko);
				if (fns != null) {
					int currentPercent = 0;
					var tz = this.CM.Recloser.GetTimeZoneUtcOffset();
					DateTime? currentRecloserDateTime = null;
					// Time of the last-read data, converted from UTC with the device offset so it
					// matches item dates converted the same way. An item with exactly this date is
					// left out of the list.
					var anyCM = this.DT.CMs.FirstOrDefault(o => o.Data != null && o.Data.Kind == OBDETO.Data.eCMSettingsKinds.LastRead);
					if (anyCM != null) {
						currentRecloserDateTime = anyCM.Data.GetTime(this.DT.Wko);
						if (currentRecloserDateTime.HasValue) {
							if (currentRecloserDateTime.Value.Kind == DateTimeKind.Utc) {
								currentRecloserDateTime = currentRecloserDateTime.Value.ToLocalTime(tz);
							}
						}
					}
					foreach (var fnsItem in fns) {
						if (bw.CancellationPending) {
							e.Cancel = true;
							return;
						}
						DateTime? dateTime = null;
						Version fwVer = null;

						// Only these object kinds can be parsed. Any other kind throws, and the
						// error reaches e.Error in the completion handler.
						if (this.DT.Wko.In(eWko.RC_SysState, eWko.RC_RealTimeSettings, eWko.RC_ManualSettings, eWko.RC_AutomaticSettings, eWko.RC_ISP_ManualSettings, eWko.RC_ISP_AutomaticSettings)) {
							var fn = fnsItem[wko].Path;
							string fwVerStr = null;
							OBDETO.Data.CMFilename.ParseXmlFast(fn, this.DT.Wko, out dateTime, out fwVerStr, this.CM.Recloser.Series);
							if (!fwVerStr.IsEmpty()) {
								fwVer = RecloserHelper.GetFwVer(fwVerStr, this.CM.Recloser.Series);
							}
						} else {
							throw new Exception(T.History_items_with_type__0__is_not_supported.Get(this.DT.Lang).Fill(wko));
						}
						// A file whose name gives no date gets DateTime.MinValue.
						if (dateTime.HasValue) {
							dateTime = dateTime.Value.ToLocalTime(tz);
						}
						
						var item = new HistoryItem(wko, dateTime.HasValue ? dateTime.Value : DateTime.MinValue, fwVer, fnsItem);
						if (this.OldSelectedItems != null) {
							item.Checked = this.OldSelectedItems.Any(o => o.UniqueKey == item.UniqueKey);
						}
						if ((currentRecloserDateTime == null || currentRecloserDateTime.Value != item.Date)) { // we don't suggest current device-states; we want to just compare it
							items.Add(item);
						}

						// Progress is based on items.Count rather than on files visited, so
						// skipped files hold the bar back. A report is sent only after a gain of
						// more than 10 points. For example, with 50 files reports come at 12, 24,
						// 36 and so on.
						var percent = items.Count * 100 / fns.Count;
						if (percent - currentPercent > 10) {
							currentPercent = percent;
							bw.ReportProgress(percent);
						}
					}
				}
				e.Result = items;
			} else if (this.CurrentAction == eActions.LoadSelected) {
				int currentPercent = 0;
				int current = 0;
				if (this.CMsToAdd != null) {
					int total = this.CMsToAdd.Count();
					// Data is loaded only for entries whose CMData is still null. The loader is
					// chosen by series and by whether the object kind is system state or a
					// settings kind. An unknown series throws.
					foreach (vCMHistoryInfo cm in this.CMsToAdd) {
						if (bw.CancellationPending) {
							break;
						}
						if (cm.HistItem.CMData == null) {
							if (this.CM.Recloser.Series == eDevSeries.RC5) {
								if (wko == eWko.RC_SysState) {
									cm.HistItem.CMData = (OBDETO.Data.ICMSettings)OBDETO.RC5.RC5SysStateWrapper.LoadHistory(cm.HistItem.Files[wko].Path);
								} else if (this.CM.Recloser.GetSettingsWKOs().Contains(wko)) {
									cm.HistItem.CMData = OBDETO.RC5.RC5Settings.LoadAsHistory(cm.HistItem.Files, this.DT.Wko);
								}
							} else if (this.CM.Recloser.Series == eDevSeries.CM15) {
								if (wko == eWko.RC_SysState) {
									cm.HistItem.CMData = (OBDETO.Data.ICMSettings)OBDETO.CM15.CM15SysStateWrapper.LoadHistory(
										cm.HistItem.Files[wko].Path, 
										(int?)cm.Recloser.RCType, 
										cm.Recloser.SubFunctionality
									);
								} else if (this.CM.Recloser.GetSettingsWKOs().Contains(wko)) {
									cm.HistItem.CMData = OBDETO.CM15.CM15Settings.LoadAsHistory(cm.HistItem.Files, this.DT.Wko);
								}
							} else if (this.CM.Recloser.Series == eDevSeries.CM18) {
								if (wko == eWko.RC_SysState) {
									cm.HistItem.CMData = OBDETO.CM18.CM18SysStateWrapper.LoadHistory(cm.HistItem.Files[wko].Path, cm.HistItem.FuncConf);
								} else if (this.CM.Recloser.GetSettingsWKOs().Contains(wko)) {
									cm.HistItem.CMData = OBDETO.CM18.CM18Settings.LoadAsHistory(cm.HistItem.Files, this.DT.Wko);
								}
							} else {
								throw new OBDETO.Data.UnsupportedDevSeriesException(this.CM.Recloser.Series);
							}

							// Copies firmware version and RC type from the loaded data into the
							// cloned recloser. A NotImplementedException from GetRCType is
							// tolerated only for RC5 system state.
							if (cm.HistItem.CMData != null) {
								cm.Recloser.FirmwareVersion = cm.HistItem.CMData.GetFwVersion(this.DT.Wko);
								try {
									cm.Recloser.RCType = cm.HistItem.CMData.GetRCType();
								} catch (NotImplementedException ex) {
									if (!(this.CM.Recloser.Series == eDevSeries.RC5 && this.DT.Wko == eWko.RC_SysState)) { // only RC_SysState history doesn't contain RCType
										throw ex;
									}
								}
							}
						}
						var percent = current * 100 / total;
						if (percent - currentPercent > 10) {
							currentPercent = percent;
							bw.ReportProgress(percent);
						}
					}
				}
				// DT is changed only if not cancelled, removals before additions. This runs on the
				// worker thread.
				if (!bw.CancellationPending) {
					if (this.CMsToRemove != null) {
						this.DT.RemoveCMs(this.CMsToRemove);
					}
					if (this.CMsToAdd != null) {
						this.DT.AddCMs(this.CMsToAdd);
					}
				}
			}
			// Setting e.Cancel makes the completion handler see Cancelled and close the dialog
			// with Cancel.
			if (bw.CancellationPending) {
				e.Cancel = true;
				return;
			}
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progressBarControl1.EditValue = e.ProgressPercentage;
		}

		/// <summary>
		/// On error the dialog stays open after showing the message. On success of LoadSelected,
		/// setting DialogResult to OK closes the modal dialog.
		/// </summary>
		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.gcItems.Enabled = true;
			this.bCancel.Enabled = true;

			if (e.Cancelled) {
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}
			if (e.Error != null) {
				frmError.ShowError(T.Load_history_error.Get(this.DT.Lang), e.Error);
				return;
			}
			if (this.CurrentAction == eActions.LoadHistoryItems) {
				this.lciProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.bsItems.DataSource = e.Result;
				this.lciGrid.ContentVisible = true;
				this.lciMessage.ContentVisible = true;
				RefreshSelectedCount();
			} else if (this.CurrentAction == eActions.LoadSelected) {
				this.bOK.Enabled = true;
				this.lciMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		/// <summary>
		/// Checked rows of the bound list. Before the list is loaded the source is a Type, not a
		/// list, so an empty array is returned.
		/// </summary>
		private HistoryItem[] SelectedItems
		{
			get
			{
				var items = this.bsItems.DataSource as List<HistoryItem>;
				if (items != null) {
					return items.Where(o => o.Checked).ToArray();
				}
				return new HistoryItem[0];
			}
		}

		public IEnumerable<OBDETO.AllDevices.Base.vCMInfo> CMsToAdd { get; private set; }
		/// <summary>
		/// Checked items not already open, newest first. Ids continue from the current maximum:
		/// existing ids 1, 2 and 5 give new ids 6, 7 and so on. Max throws if DT.CMs is empty.
		/// </summary>
		private List<OBDETO.AllDevices.Base.vCMInfo> GetCMsToAdd()
		{
			var result = new List<OBDETO.AllDevices.Base.vCMInfo>();
			int id = this.DT.CMs.Select(o => o.Id).Max();
			foreach (var hi in this.SelectedItems.OrderByDescending(o => o.Date)) {
				if (this.OldSelectedItems.Where(o => o.UniqueKey == hi.UniqueKey).FirstOrDefault() == null) {
					var cm = this.CM.Recloser.Clone();
					var cmh = new vCMHistoryInfo(++id, cm, hi);
					result.Add(cmh);
				}
			}
			return result;
		}

		public IEnumerable<OBDETO.AllDevices.Base.vCMInfo> CMsToRemove { get; private set; }
		/// <summary>
		/// Previously open items that are no longer checked, mapped back to their vCMHistoryInfo
		/// entry in DT.CMs by UniqueKey.
		/// </summary>
		private List<OBDETO.AllDevices.Base.vCMInfo> GetCMsToRemove()
		{
			var result = new List<OBDETO.AllDevices.Base.vCMInfo>();
			var selected = this.SelectedItems;
			foreach (var hi in this.OldSelectedItems) {
				if (selected.Where(o => o.UniqueKey == hi.UniqueKey).FirstOrDefault() == null) {
					var cm = this.DT.CMs.Where(o => o is vCMHistoryInfo && o.To<vCMHistoryInfo>().HistItem.UniqueKey == hi.UniqueKey).FirstOrDefault();
					result.Add(cm);
				}
			}
			return result;
		}

		/// <summary>
		/// With zero checked, the whole item is hidden, including the Uncheck all link that is its
		/// control.
		/// </summary>
		private void RefreshSelectedCount()
		{
			var cnt = this.SelectedItems.Length;
			if (cnt == 0) {
				this.lciMessage.ContentVisible = false;
			} else {
				this.lciMessage.Text = T.__b__0___b____items_selected_.Get(this.DT.Lang).Fill(cnt);
				this.lciMessage.ContentVisible = true;
			}
		}
		
		/// <summary>
		/// Posting the editor and setting the value at once updates Checked before counting.
		/// Otherwise the count would lag until the row leaves edit mode.
		/// </summary>
		private void gvItems_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			if (e.Column == this.colChecked) {
				this.gvItems.PostEditor();
				this.gvItems.SetFocusedValue(e.Value);
				RefreshSelectedCount();
			}
		}

		/// <summary>
		/// Hides the grid and message and shows the percentage bar until the history list arrives.
		/// </summary>
		private void dlgHistory_Shown(object sender, EventArgs e)
		{
			this.lciGrid.ContentVisible = false;
			this.lciMessage.ContentVisible = false;
			this.lciMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.lciProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			this.progressBarControl1.EditValue = 0;
			this.CurrentAction = eActions.LoadHistoryItems;
			this.worker.RunWorkerAsync();
		}

		/// <summary>
		/// CMsToRemove and CMsToAdd stay null when nothing changes. DoWork skips null lists, and
		/// callers can read both properties after the dialog closes.
		/// </summary>
		private void bOK_Click(object sender, EventArgs e)
		{
			this.gcItems.Enabled = false;
			this.bCancel.Enabled = false;
			this.bOK.Enabled = false;
			this.lciProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.progressBarControl1.EditValue = 0;
			this.lciMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			var removeSelected = this.GetCMsToRemove();
			if (removeSelected.Count > 0) {
				this.CMsToRemove = removeSelected;
			}
			var addSelected = this.GetCMsToAdd();
			if (addSelected.Count > 0) {
				this.CMsToAdd = addSelected;
			}
			this.CurrentAction = eActions.LoadSelected;
			this.worker.RunWorkerAsync();
		}

		/// <summary>
		/// ResetBindings is needed because the rows are changed directly in the list, which the
		/// grid would not otherwise notice.
		/// </summary>
		private void llUncheckAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var items = this.bsItems.DataSource as List<HistoryItem>;
			if (items != null) {
				items.ForEach(o => o.Checked = false);
				this.bsItems.ResetBindings(false);
				this.RefreshSelectedCount();
			}
		}

		/// <summary>
		/// Firmware versions are formatted by DT rather than by Version.ToString.
		/// </summary>
		private void gvItems_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if (e.Column == this.colFwVersion) {
				e.DisplayText = this.DT.FwVerToString(e.CellValue as Version);
			}
		}

		/// <summary>
		/// Closing only requests cancellation and does not wait for the worker to stop. Window and
		/// column settings are saved on every close.
		/// </summary>
		private void dlgHistory_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.worker.IsBusy) {
				this.worker.CancelAsync();
			}
			this.SaveSettings();
		}

		/// <summary>
		/// Restores window placement and the grid column layout stored by SaveSettings.
		/// </summary>
		private void LoadSettings()
		{
			UIS.S.ApplyWnd(this);
			UisC.Apply(UIS.S.dlgHistory_Columns, this.gvItems);
		}

		private void SaveSettings()
		{
			UIS.S.SaveWnd(this);
			UIS.S.dlgHistory_Columns = UisC.Create(this.gvItems);
		}

		/// <summary>
		/// Also points the help provider at the help file for the chosen language.
		/// </summary>
		private void LocalizeControls(eLangs lang)
		{
			this.llUncheckAll.Text = T.Uncheck_all.Get(lang);
			this.colChecked.Caption = T.Selected.Get(lang);
			this.colDate.Caption = T.Date.Get(lang);
			this.colDirection.Caption = T.Direction.Get(lang);
			this.bOK.Text = T.OK.Get(lang);
			this.bCancel.Text = T.Cancel.Get(lang);
			this.lciGrid.Text = T.Choose_history_items_to_view.Get(lang);
			this.lciMessage.Text = T._b_3__b__items_selected.Get(lang);
			this.colFwVersion.Caption = T.Firmware_v.Get(lang);
			this.Text = T.History.Get(lang);
			this.helpProvider1.HelpNamespace = OBDETO.Data.PathService.GetObdetoHelpPath(lang, true);
		}
	}

}
