/*
 * Serializable state of an event log window. It records window placement, scrolling and date
 * filter options, a recloser filter, the docking, size and visibility of the navigation panel, and
 * the selected log type. It also keeps a column layout for each of four log kinds and two chart
 * forms.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars.Docking;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.UI.UIS
{
	[Serializable]
	public class UisEventLogEx
	{
		public UisEventLogEx()
		{
			// Fresh defaults: follow the newest line, show the event log, and dock the navigation
			// panel visible on the left. Panel width and height start at 0.
			ScrollToLastLine = true;
			SelectedLogType = eWellknownObjects.EventLog;
			NavPanelDock = DockingStyle.Left;
			NavPanelVisibility = DockVisibility.Visible;
		}

		public UisForm Wnd { get; set; }

		public bool ScrollToLastLine { get; set; }

		/// <summary>
		/// The date filter fields are nullable, so null means no range or date was stored.
		/// </summary>
		public eDateRange? DateRange { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public UisCMsSelectorForm RecloserFilter { get; set; }

		public int NavPanelWidth { get; set; }

		public int NavPanelHeight { get; set; }

		public DockingStyle NavPanelDock { get; set; }

		public DockVisibility NavPanelVisibility { get; set; }

		public eWellknownObjects SelectedLogType { get; set; }

		public List<UisColumn> Columns_EventLog { get; set; }

		public List<UisColumn> Columns_ChangeLog { get; set; }

		public List<UisColumn> Columns_MalfunctionLog { get; set; }

		public List<UisColumn> Columns_CommsLog { get; set; }

		public UisLogChartForm FltProfGraph { get; set; }

		public UisLogChartForm LdProfGraph { get; set; }
	}
}
