/*
 * Loads a function-configuration samples tree from a primary file on a background worker. If a
 * secondary path is given and the file exists, its nodes are merged in. Progress is reported at 0
 * and 100, and at 50 only when the secondary file is read.
 */
using System.ComponentModel;
using System.Linq;
using System.IO;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.FuncConf;
using OBDETO.UI.Base;
using MellaVan.Data.DAL;
using MellaVan.Data;

namespace OBDETO.UI.FuncConf
{
	class LoadCMFuncConfTreeArgs : LoadSamplesTreeArgs
	{
		public LoadCMFuncConfTreeArgs(string primaryPath, string secondaryPath, Translation rootNodeName, Metabase meta, eLangs lang)
			: base(primaryPath, secondaryPath, rootNodeName, meta, lang)
		{
		}

		/// <summary>
		/// Hides the base Result with a typed view; the getter yields null if the base holds
		/// anything other than a CMFuncConfTree.
		/// </summary>
		new public CMFuncConfTree Result
		{
			get { return base.Result as CMFuncConfTree; }
			protected set { base.Result = value; }
		}

		public override void Load(BackgroundWorker wrk)
		{
			Result = new CMFuncConfTree(Lang);
			if (wrk != null)
				wrk.ReportProgress(0);
			Result.Load(PrimaryPath, RootNodeName);

			// secondary - read only
			if (!Helper.IsEmpty(SecondaryPath))
			{
				// The nodes already loaded from the primary path are locked before any secondary
				// node is appended, so appended nodes keep whatever read-only state their own load
				// gave them.
				foreach (SamplesTreeNode n in Result.Nodes)
					n.ReadOnly = true;

				// find SamplesRoot node
				SamplesTreeNode samplesRootNode = Result.Nodes.FirstOrDefault(o => o is SamplesRoot);

				if (File.Exists(SecondaryPath))
				{
					if (wrk != null)
						wrk.ReportProgress(50);
					CMFuncConfTree tr = new CMFuncConfTree(Lang);
					tr.Load(SecondaryPath);
					foreach (SamplesTreeNode n in tr.Nodes)
					{
						// Top-level secondary nodes are hung under the first SamplesRoot node; if
						// there is none they stay top-level.
						if (n.ParentId == null)
							if (samplesRootNode != null)
								n.ParentId = samplesRootNode.Id;
						Result.AddNode(n);
					}
				}
			}

			if (wrk != null)
				wrk.ReportProgress(100);
		}
	}

}
