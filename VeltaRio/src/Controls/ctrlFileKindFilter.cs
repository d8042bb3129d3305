/*
 * Lets the user choose which kinds of collected files to include (settings, history, journals,
 * documents) and shows each kind's size in megabytes, with minimum-date pickers for history and
 * journals. Assigning Collector sets each picker's range from the oldest file time of its kind.
 * RefreshSizes then copies the checked flags and dates into the collector and reads its per-kind
 * file lists to fill the labels. Every checkbox and date handler calls RefreshSizes, so the
 * collector follows the UI. ToggleControls enables only the kinds the collector has files for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI;
using CYDENOR.Common;

namespace VeltaRio.Controls
{
	public partial class ctrlFileKindFilter: UserControl
	{
		FileCollectorBase fCollector = null;
		
		public ctrlFileKindFilter()
		{
			InitializeComponent();
			
			UiHelper.MakeCheckBoxWhite(ceHistory);
			UiHelper.MakeCheckBoxWhite(ceDocuments);
			UiHelper.MakeCheckBoxWhite(ceJournals);
			UiHelper.MakeCheckBoxWhite(ceSettings);
			this.LocalizeControls(System.Threading.Thread.CurrentThread.CurrentUICulture.ToLang());
			// Runs the handlers with a null sender so the date pickers' enabled state and
			// visibility match the initial checkbox states. With no collector yet, RefreshSizes
			// sets every label to "?", and ToggleControls disables every checkbox.
			this.ceHistory_CheckedChanged(null, EventArgs.Empty);
			this.ceJournals_CheckedChanged(null, EventArgs.Empty);
			ToggleControls(false);
		}

		public FileCollectorBase Collector {
			get { return fCollector; }
			set {
				// Assigning the same collector again does nothing.
				if (fCollector != value) {
					fCollector = value;
	
					var mapDates = new Dictionary<eExpDataTypes, DevExpress.XtraEditors.DateEdit> {
						{ eExpDataTypes.History, deHistoryMinDate },
						{ eExpDataTypes.Journals, deJournalsMinDate }
					};
					foreach (KeyValuePair<eExpDataTypes, DevExpress.XtraEditors.DateEdit> p in mapDates) {
						eExpDataTypes type = p.Key;
						DevExpress.XtraEditors.DateEdit deDate = p.Value;
						
						// The picker's value and lower bound become the oldest file time of that
						// kind, or now if there are none. The upper bound is always now. A null
						// collector clears both pickers.
						if (value != null) {
							var files = value.Files[type];
							DateTime minDate = DateTime.Now;
							if (files.Count > 0) {
								minDate = files.Select(o => o.Time).Min();
							}
							deDate.DateTime = minDate;
							deDate.Properties.MinValue = minDate;
							deDate.Properties.MaxValue = DateTime.Now;
						}
						else {
							deDate.EditValue = null;
						}
					}

					// Runs once more after both pickers are set, so the collector gets both final
					// dates.
					RefreshSizes();
					ToggleControls(false);
				}
			}
		}

		/// <summary>
		/// Combines the checked kinds into one flag value. For example, Settings and Journals
		/// checked gives Settings|Journals.
		/// </summary>
		eExpDataTypes GetCheckedFlags()
		{
			eExpDataTypes result = 0;
			foreach (eExpDataTypes type in FileCollectorBase.GetSupportedDataTypes(true)) {
				if (GetCheckEdit(type).Checked)
					result |= type;
			}
			return result;
		}
		
		/// <summary>
		/// A kind stays unchecked if its collector has no files, even when value requests it.
		/// Collector is read directly here, so one must be assigned before this call.
		/// </summary>
		public void SetCheckedFlags(eExpDataTypes value)
		{
			foreach (eExpDataTypes type in FileCollectorBase.GetSupportedDataTypes(true)) {
				CheckEdit edit = GetCheckEdit(type);
				edit.Checked = ((value & type) == type) && Collector.HasFiles(type);
			}
		}
	
		public bool HasChecked {
			get { foreach (eExpDataTypes type in FileCollectorBase.GetSupportedDataTypes(true)) {
				if (GetCheckEdit(type).Checked)
					return true;
			}
			return false;
			}
		}
		
		bool HasFiles(eExpDataTypes type)
		{
			return fCollector != null && fCollector.HasFiles(type);
		}
		
		/// <summary>
		/// Callers use the result without a null check, so each type from
		/// GetSupportedDataTypes(true) needs a case here and in GetSizeLabel.
		/// </summary>
		private CheckEdit GetCheckEdit(eExpDataTypes type)
		{
			switch (type) {
				case eExpDataTypes.Settings: return ceSettings;
				case eExpDataTypes.History:  return ceHistory;
				case eExpDataTypes.Journals: return ceJournals;
				case eExpDataTypes.Documents:return ceDocuments;
			}
			return null;
		}
		
		private LabelControl GetSizeLabel(eExpDataTypes type)
		{
			switch (type) {
				case eExpDataTypes.Settings: return lSettingsSize;
				case eExpDataTypes.History:  return lHistorySize;
				case eExpDataTypes.Journals: return lJournalsSize;
				case eExpDataTypes.Documents:return lDocumentsSize;
			}
			return null;
		}
		
		/// <summary>
		/// Smaller sizes keep more decimals so the MB figure does not round to zero. For example,
		/// 5000 bytes gets 3 digits, so 5000/1048576 ≈ 0.00477 shows as 0.005. 204800 bytes gets 1
		/// digit and shows as 0.2.
		/// </summary>
		static int GetSizeRoundDigits(long size) {
			if (size >= 0x19000) {   // 0x19000=102400 (100KB) 
				return 1;
			}
			if (size >= 0x2800) {    // 0x2800=10240 (10KB)
				return 2;
			}
			return 3;
		}
		
		public void RefreshSizes()
		{
			// Flags and dates go to the collector before GetFiles is read for each kind.
			if (fCollector != null) {
				fCollector.Flags = GetCheckedFlags();
				fCollector.HistoryMinDate = deHistoryMinDate.DateTime;
				fCollector.JournalsMinDate = deJournalsMinDate.DateTime;
			}
			
			long totalSize = 0;
			int totalFiles = 0;
			foreach (eExpDataTypes type in FileCollectorBase.GetSupportedDataTypes(true)) {
				LabelControl label = GetSizeLabel(type);
				CheckEdit edit = GetCheckEdit(type);
				if (fCollector == null) {
					label.Text = "?";
				}
				else {
					var files = fCollector.GetFiles(type);
					if (files.Count > 0) {
						long size = files.Select(o => o.Size).Sum();
						totalSize += size;
						totalFiles += files.Count;

						double fsize = Math.Round((double) size / (1024*1024), GetSizeRoundDigits(size));
						label.Text = Helper.Fill(T.S23.Get(), fsize);
					}
					else {
						// A kind with no files shows an empty label instead of 0.
						label.Text = null;
					}
				}
			}
		}
		
		/// <summary>
		/// Passing true disables every checkbox and date picker. Passing false enables only the
		/// kinds with files.
		/// </summary>
		public void ToggleControls(bool loading)
		{
			ceSettings.Enabled  = !loading && HasFiles(eExpDataTypes.Settings);
			ceHistory.Enabled   = deHistoryMinDate.Enabled = !loading && HasFiles(eExpDataTypes.History);
			ceJournals.Enabled  = deJournalsMinDate.Enabled = !loading && HasFiles(eExpDataTypes.Journals);
			ceDocuments.Enabled = !loading && HasFiles(eExpDataTypes.Documents);
		}

		#region Events
		
		void ceSettings_CheckedChanged(object sender, EventArgs e)
		{
			RefreshSizes();
		}
		
		void ceHistory_CheckedChanged(object sender, EventArgs e)
		{
			// An unchecked kind also hides its period picker.
			deHistoryMinDate.Enabled = ceHistory.Checked;
			lciHistoryPeriod.ContentVisible = ceHistory.Checked;
			RefreshSizes();
		}
		
		void ceJournals_CheckedChanged(object sender, EventArgs e)
		{
			deJournalsMinDate.Enabled = ceJournals.Checked;
			lciLogsPeriod.ContentVisible = ceJournals.Checked;
			RefreshSizes();
		}
		
		void ceDocuments_CheckedChanged(object sender, EventArgs e)
		{
			RefreshSizes();
		}

		void deHistoryMinDate_EditValueChanged(object sender, EventArgs e)
		{
			RefreshSizes();
		}
		void deJournalsMinDate_EditValueChanged(object sender, EventArgs e)
		{
			RefreshSizes();
		}
		
		#endregion
		
		public void LocalizeControls(eLangs lang)
		{
			ceHistory.Properties.Caption = T.S260.Get(lang);
			ceHistory.ToolTip            = T.S261.Get(lang);
			ceDocuments.Properties.Caption = T.S262.Get(lang);
			ceDocuments.ToolTip            = T.S263.Get(lang);
			ceJournals.Properties.Caption = T.S264.Get(lang);
			ceJournals.ToolTip            = T.S265.Get(lang);
			ceSettings.Properties.Caption = T.S266.Get(lang);
			ceSettings.ToolTip            = T.S267.Get(lang);
			// Both period items use the same caption string.
			lciHistoryPeriod.Text = T.S268.Get(lang);
			lciLogsPeriod.Text    = T.S268.Get(lang);
		}
		
	}
}
