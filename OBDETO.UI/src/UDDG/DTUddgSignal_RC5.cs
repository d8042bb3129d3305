/*
 * Builds the DT series block hierarchy from the cached incoming-signals structure tree, walking
 * its struct nodes level by level so each block can attach to its already-built parent block.
 */
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.UI.UDDG
{
	internal sealed class DTUddgSignal_RC5 : DTUddgSignal_Base, IDTUddgSignal
	{
		public DTUddgSignal_RC5(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode) : base(rcs, meta, devMode, buildType, editMode) { }
		public override eDevSeries DevSeries => eDevSeries.DT;

		protected override void CreateBlocks(eLangs lang)
		{
			RootStructTree = StructTreeCache.GetIncomingSignalsTree(DevSeries);

			var structNodes = RootStructTree.Nodes
				.Where(o => o.IsTypeOfStruct && o.ParentNodeId.HasValue)
				.ToArray();
			// Min and Max throw on an empty sequence, so the tree needs at least one struct node
			// with a parent.
			var minLevel = structNodes.Select(o => o.Level).Min();
			var maxLevel = structNodes.Select(o => o.Level).Max();
			for (var level = minLevel; level <= maxLevel; level++)
			{
				var nodes = structNodes.Where(o => o.Level == level);
				foreach (var n in nodes)
				{
					if (NodeContainsSignals(RootStructTree, n) == false) continue;
					var parentBlock = Blocks.FirstOrDefault(o => o.Id == n.ParentNodeId && n.ParentNodeId.HasValue);
					// Below the top level, a node whose parent block was skipped is skipped too,
					// so one rejected block drops its whole subtree.
					if (level > minLevel && parentBlock == null) continue;
					var block = new vBlock(n.NodeId, n, lang, parentBlock);
					if (NeedSkipBlock(block)) continue;
					Blocks.Add(block);
				}
			}
		}
	}
}
