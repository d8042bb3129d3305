/*
 * Collects connection session logs for a set of reclosers in two passes. The first pass lists each
 * recloser's connlog files to get a total, and the second loads them one at a time, reporting
 * percent progress and checking for cancellation before each file. Sessions that have at least one
 * record are tagged with their recloser and feeder ids and exposed through Result.
 */
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using System.IO;
using System.ComponentModel;

namespace OBDETO.UI.SessLog
{
	internal class ConnectionHistoryLoader
	{
		private readonly RecloserNode[] Reclosers;
		private readonly Metabase Meta;
		private readonly eLangs Lang;
		private readonly bool DevMode;

		public ConnectionHistoryLoader(RecloserNode[] reclosers, Metabase meta, eLangs lang, bool devMode)
		{
			this.Reclosers = reclosers;
			this.Meta = meta;
			this.Lang = lang;
			this.DevMode = devMode;
		}

		public ConnSessionInfo[] Result { get; private set; }

		public void Load(BackgroundWorker worker)
		{
			List<ConnSessionInfo> result = new List<ConnSessionInfo>();

			var dict = new Dictionary<RecloserNode, string[]>();
			int totalCount = 0;
			foreach (var rcNd in Reclosers)
			{
				// The session logs are where the sessions write them (RecloserNode.GetConnLogPath).
				string path = rcNd.GetSpecialDir(eWellknownObjects.ConnLog);
				if (Directory.Exists(path))
				{
					// The pattern expands to "*.connlog.xml".
					string[] files = Directory.GetFiles(path, Helper.Fill("*.{0}", "connlog.xml"));
					if (files.Length > 0)
					{
						// Only reclosers with files enter dict, so totalCount is above zero
						// whenever the second loop divides by it.
						totalCount += files.Length;
						dict.Add(rcNd, files);
					}
				}
			}

			int pos = 0;
			foreach (var rcNd in Reclosers)
			{
				var fdNd = rcNd.GetFeeder();
				string fdId = (fdNd != null) ? fdNd.vId : null;
				string[] files = null;
				if (dict.TryGetValue(rcNd, out files))
				{
					foreach (string fileName in files)
					{
						// A cancel returns before Result is assigned, so Result keeps its previous
						// value, which is null for a new loader.
						if (worker.CancellationPending) return;
						// Reported before pos increments. Example with 4 files: 0, 25, 50 and 75,
						// and never 100.
						worker.ReportProgress(pos * 100 / totalCount);
						pos++;

						ConnSessionInfo ci = ConnSessionInfo.Load(fileName, rcNd.Series, Meta, Lang, DevMode);
						if (ci != null && ci.Records != null && ci.Records.Length > 0)
						{
							ci.RecloserId = rcNd.vId;
							ci.FeederId = fdId;
							result.Add(ci);
						}
					}
				}
			}

			this.Result = result.ToArray();
		}
	}
}
