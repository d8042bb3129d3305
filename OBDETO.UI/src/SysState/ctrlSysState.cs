/*
 * Read-only system status view built on the generic settings editor. It hides the three count
 * columns and the save and import buttons. It builds its data through the factory for the SysState
 * object and shows a UisSysStateViewer form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Diagram;
using OBDETO.Diagram.UI;
using OBDETO.UI.Base;
using OBDETO.UI.UIS;
using MellaVan.Data;

namespace OBDETO.UI.SysState
{
	internal class ctrlSysState : ctrlSettingsEditor
	{
		private Timer timerRefreshLastRead;

		public ctrlSysState()
		{
			colChangesCount.Visible = false;
			colErrorsCount.Visible = false;
			colNotAsCMCount.Visible = false;

			bbiSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			bbiImport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		protected override DTBase CreateDT(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
		{
			return DTFactory.Create(eWellknownObjects.SysState, rcs, meta, devMode, buildType, editMode);
		}

		protected override UisEditorForm CreateFormSettings()
		{
			return new UisSysStateViewer();
		}

		protected UisSysStateViewer UIS
		{
			// Typed view of the base form; null when the base form is not a UisSysStateViewer.
			get { return base.UIS as UisSysStateViewer; }
		}

		protected override int HelpTopicId
		{
			get { return 77; }
		}
		
		protected override string GetEditorName(eLangs lang)
		{
			return OBDETO.Localization.T.SystemStatus.Get(lang);
		}

		/// <summary>
		/// Closing does not prompt to save; it stops the caption refresh timer and detaches the CM
		/// event handlers, then stores the form settings.
		/// </summary>
		public override void OnFormClosing(Form frm, FormClosingEventArgs e, bool askSave)
		{
			RefreshBandCaptionTimer.Stop();
			UnsubscribeCMEventHandlers();
			
			SaveFormSettings(frm);
		}
	}
}
