/*
 * Holds the form's shared state: the recloser, metabase, build settings, preset library, saved UI
 * state and the caption refresh timer.
 */
using System.Windows.Forms;
using CYDENOR.Common;


namespace OBDETO.UI.SysState
{
	partial class frmStatusMonitor
	{
		private  Data.Nodes.RecloserNode Recloser;
		private  MellaVan.Data.Metabase Meta;
		private  bool DevMode;
		private  eBuildTypes BuildType;
		private  AllDevices.SysState.SysStatePresetsTree Tree;
		private  UIS.UisStatusMonitor UIS;


		private Timer RefreshBandCaptionTimer;
	}
}
