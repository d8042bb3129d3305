using System.ComponentModel;
using System.Threading;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Loaders;
using OBDETO.Localization;

namespace VeltaRio.Loaders
{
	/// <summary>
	/// Asks every live session to disconnect and waits until none is left alive, or until the
	/// worker is asked to cancel. The connection dispatcher carries the disconnects out meanwhile.
	/// </summary>
	internal sealed class DisconnectAllLoader : LoaderBase
	{
		private readonly CMSessionManager SessMgr;
		private readonly eLangs Lang;

		public DisconnectAllLoader(CMSessionManager sessMgr, eLangs lang)
		{
			this.SessMgr = sessMgr;
			this.Lang = lang;
		}

		public override void Load(BackgroundWorker worker)
		{
			ReportProgress(worker, T.Disconnect.Get(Lang), SessMgr.GetActiveCount().ToString());

			SessMgr.EnqueueDisconnectAll();

			while (SessMgr.GetActiveCount() > 0)
			{
				if (worker != null && worker.CancellationPending)
					return;
				Thread.Sleep(100);
			}
		}
	}
}
