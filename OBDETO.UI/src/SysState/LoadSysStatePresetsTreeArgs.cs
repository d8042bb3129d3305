/*
 * Background load of the system state presets tree. The primary file is loaded under the given
 * root name. When a secondary path is set, the nodes loaded so far are made read-only and the
 * nodes from the secondary file are appended, with top-level ones hung under the primary root.
 * When a worker is given, progress is reported at 0, at 50 before a secondary file is read, and at
 * 100.
 */
using DevExpress.XtraTreeList.Nodes;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.SysState;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.UI.Base;
using MellaVan.Data;
using MellaVan.Data.DAL;
using CYDENOR.Common;

namespace OBDETO.UI.SysState
{
	/// <summary>
	/// Загрузка дерева пресетов состояний системы
	/// </summary>
	class LoadSysStatePresetsTreeArgs : LoadSamplesTreeArgs
	{
		public LoadSysStatePresetsTreeArgs(string primaryPath, string secondaryPath, Translation rootNodeName,
            Metabase meta, eLangs lang)
            : base(primaryPath, secondaryPath, rootNodeName, meta, lang)
        {
        }

		/// <summary>
		/// Hides the base Result with a cast, so it reads null if the base holds another tree type.
		/// </summary>
		public new SysStatePresetsTree Result
		{
			get { return base.Result as SysStatePresetsTree; }
			protected set { base.Result = value; }
		}

		public override void Load(BackgroundWorker wrk)
		{
			this.Result = new SysStatePresetsTree(this.Lang);
			if (wrk != null) wrk.ReportProgress(0);
			Result.Load(this.PrimaryPath, this.RootNodeName);

			//теперь подключим библиотеку ПУ
			if (!Helper.IsEmpty(this.SecondaryPath))
			{
				//если из секунлдарного хранилища - нужно сделать все элементы как ReadOnly
                foreach (SamplesTreeNode node in this.Result.Nodes)
					node.ReadOnly = true;

				//определим id рута, чтобы все узлы из секундарного хранилища подклеить к тому руту (иначе не загрузятся)
                SamplesTreeNode primaryRoot = this.Result.Nodes.FirstOrDefault(o => o is SamplesRoot);

                // A secondary path that is set but has no file still leaves the primary nodes
                // read-only.
                if (File.Exists(this.SecondaryPath))
                {
                    if (wrk != null) wrk.ReportProgress(50);
                    SysStatePresetsTree tree = new SysStatePresetsTree(this.Lang);
                    tree.Load(this.SecondaryPath);

                    foreach (SamplesTreeNode sample in tree.Nodes)
                    {
                        // Parentless secondary nodes get the primary root's id; if there is no
                        // primary root, they keep a null parent.
                        if (sample.ParentId == null && primaryRoot != null)
                            sample.ParentId = primaryRoot.Id;

                        this.Result.AddNode(sample);
                    }

                    tree = null;
                }
			}

			if (wrk != null) wrk.ReportProgress(100);
		}
	}
}
