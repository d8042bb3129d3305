/*
 * Builds a UDDG samples tree from the primary path and, if a secondary file exists, merges its
 * nodes under the primary tree's root. It then walks every UDDGSample and reports progress through
 * an optional BackgroundWorker: 0 before loading, 10 after the merge, then percentages.
 */
using System.ComponentModel;
using System.Linq;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.UDDG;
using OBDETO.UI.Base;
using MellaVan.Data;
using MellaVan.Data.DAL;
using CYDENOR.Common;
using OBDETO.Diagram.Advanced;
using System.IO;

namespace OBDETO.UI.UDDG
{
    /// <summary>
    /// UDDG-specific implementation of <see cref="LoadSamplesTreeArgs"/>.
    /// </summary>
    internal class LoadUDDGSampleTreeArgs : LoadSamplesTreeArgs
    {
        private readonly IReadOnlyShapeTypeCollection ShapeTypes;

        public LoadUDDGSampleTreeArgs(string primaryPath, string secondaryPath, Translation rootNodeName,
            IReadOnlyShapeTypeCollection shapeTypes, Metabase meta, eLangs lang)
            : base(primaryPath, secondaryPath, rootNodeName, meta, lang)
        {
            ShapeTypes = shapeTypes;
        }

        /// <summary>
        /// Hides the base property, so the getter yields null if the base Result is not a
        /// UDDGSamplesTree.
        /// </summary>
        public new UDDGSamplesTree Result
        {
            get { return base.Result as UDDGSamplesTree; }
            protected set { base.Result = value; }
        }

        /// <summary>
        /// Performs loading of the samples.
        /// </summary>
        /// <param name="wrk"></param>
        public override void Load(BackgroundWorker wrk)
        {
            Result = new UDDGSamplesTree(Lang);
            if (wrk != null)
                wrk.ReportProgress(0);

            Result.Load(PrimaryPath, RootNodeName);
            if (!Helper.IsEmpty(SecondaryPath))
            {
                // The primary nodes are locked before any secondary node is added, so the flag
                // touches only them.
                foreach (var node in Result.Nodes)
                    node.ReadOnly = true;

                var root = Result.Nodes
                    .FirstOrDefault(o => o is SamplesRoot);

                // If a secondary path is given but the file is missing, Result is just the locked
                // primary tree.
                if (File.Exists(SecondaryPath))
                {
                    var tree = new UDDGSamplesTree(Lang);
                    tree.Load(SecondaryPath, (Translation)null);

                    foreach (var node in tree.Nodes)
                    {
                        // Top-level secondary nodes are hung under the primary SamplesRoot; with
                        // no such root they stay top-level.
                        if (node.ParentId == null && root != null)
                            node.ParentId = root.Id;

                        Result.AddNode(node);
                    }
                }
            }

            if (wrk != null)
                wrk.ReportProgress(10);

            var samples = Result.GetAll<UDDGSample>();
            var total = samples.Count();
            var localStep = 10;

            var tick = 0;

            int localPercent;
            foreach (var sample in samples)
            {
                // The percent is taken before tick advances, and an empty sample set skips the
                // loop, so there is no division by zero. A report fires only when the percent
                // exceeds the last step by more than 10: with 100 samples, the first report is at
                // 21%, then at 32%.
                localPercent = (tick * 100) / total;
                tick += 1;
                if (localPercent - localStep > 10)
                {
                    localStep = localPercent;
                    if (wrk != null)
                        wrk.ReportProgress(localPercent);
                }
            }
        }
    }
}
