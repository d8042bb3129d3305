/*
 * Samples tree for UDDG circuits that accepts only folders and UDDGSample nodes. Its creation and
 * paste checks fall back from the selected node to its parent, and copying clones a node and then
 * its children. It also owns a fixed-Id folder for the user's own circuits, which
 * GetMyCircuitsFolder finds or, on request, creates at the top level.
 */
using System;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;

namespace OBDETO.AllDevices.UDDG
{
    public class UDDGSamplesTree : SamplesTree
    {
        private static string MY_CIRCUITS_NODE_ID = "e9dd56f1-6dd0-4613-a81a-94dd74240df4";
        public UDDGSamplesTree(eLangs lang) : base(lang) { }
        /// <summary>
        /// Matches on the same fixed Id that GetMyCircuitsFolder uses, and only for folders.
        /// </summary>
        public override bool IsMySamplesFolder(SamplesTreeNode node)
        {
            return node is SamplesFolder && node.Id == MY_CIRCUITS_NODE_ID;
        }
        /// <summary>
        /// The selected node is checked first and its parent second, so a new folder may go inside
        /// or beside the selection; a null selection checks only the null node.
        /// </summary>
        public override bool CanCreateFolder(SamplesTreeNode selectedNode)
        {
            if (CanContainsFolder(selectedNode)) return true;
            return selectedNode == null ? false : CanContainsFolder(GetParent(selectedNode));
        }
        public override bool CanCreateSample(SamplesTreeNode selectedNode)
        {
            if (CanContainsSample(selectedNode)) return true;
            return selectedNode == null ? false : CanContainsSample(GetParent(selectedNode));
        }
        /// <summary>
        /// Dispatches by node kind; any kind other than a folder or a UDDGSample is refused.
        /// </summary>
        protected override bool CanContains(SamplesTreeNode parent, SamplesTreeNode node)
        {
            if (node is SamplesFolder)
                return CanContainsFolder(parent);
            else if (node is UDDGSample)
                return CanContainsSample(parent);
            return false;
        }
        /// <summary>
        /// To paste as a sibling of to, the clipboard node and the target must be the same kind.
        /// </summary>
        protected override bool CanPasteToParent(SamplesTreeNode to)
        {
            if(ClipboardNode is SamplesFolder && to is SamplesFolder ||
                ClipboardNode is UDDGSample && to is UDDGSample)
                return true;
            return false;
        }
        /// <summary>
        /// Pasting into to requires a folder target, and a folder cannot be pasted into itself.
        /// </summary>
        public override bool CanPasteTo(SamplesTreeNode to)
        {
            if (ClipboardNode == to && ClipboardNode is SamplesFolder) return false;
            if (ClipboardNode is UDDGSample && to is SamplesFolder ||
                ClipboardNode is SamplesFolder && to is SamplesFolder)
                return true;
            return false;
        }
        /// <summary>
        /// Creates an empty UDDGSample and lets CreateNode attach it and name it from namePattern;
        /// throws when parent may not hold samples.
        /// </summary>
        public override SamplesTreeNode NewSample(string namePattern, SamplesFolder parent)
        {
            if (!CanContainsSample(parent))
                throw new Exception(T._0_can_not_contains_samples.Get(Lang).Fill(parent));
            UDDGSample circuit = new UDDGSample();
            CreateNode(circuit, parent, namePattern);
            return circuit;
        }
        /// <summary>
        /// Clone2 copies the sample's content, then CreateNode attaches the copy with no name
        /// pattern.
        /// </summary>
        public UDDGSample NewUDDGSample(UDDGSample src, SamplesFolder parent)
        {
            if (!CanContainsSample(parent))
                throw new Exception(T._0_can_not_contains_samples.Get(Lang).Fill(parent));
            UDDGSample circuit = src.Clone2();
            CreateNode(circuit, parent, null);
            return circuit;
        }
        /// <summary>
        /// Copies are made writable even from a read-only source, and children follow through
        /// CopyChilds, so copying a folder duplicates its subtree.
        /// </summary>
        protected override SamplesTreeNode CopyNode(SamplesTreeNode src, SamplesTreeNode to)
        {
            SamplesTreeNode result = null;
            if (src is UDDGSample)
                result = NewUDDGSample((UDDGSample)src, (SamplesFolder)to);
            else if (src is SamplesFolder)
                result = NewFolder((SamplesFolder)src, to);
            result.ReadOnly = false;
            if (result != null)
                CopyChilds(src, result);
            return result;
        }
        /// <summary>
        /// Looks for a folder with the fixed Id among Nodes. When none is found and
        /// createIfNotExists is set, a top-level folder with a translated name is created, named
        /// for Lang and added; otherwise null comes back.
        /// </summary>
        public SamplesFolder GetMyCircuitsFolder(bool createIfNotExists = false)
        {
            SamplesFolder result = null;
            // With no node list the search is skipped, so the result is null unless creation is
            // requested.
            if(Nodes != null)
                result = Nodes.FirstOrDefault(o => o is SamplesFolder && o.Id == MY_CIRCUITS_NODE_ID) as SamplesFolder;
            if(result == null)
            {
                if(createIfNotExists)
                {
                    result = new SamplesFolder 
                    {   
                        Id = MY_CIRCUITS_NODE_ID, 
                        ParentId = null, 
                        Name = new MellaVan.Data.DAL.Translation(T.MyCircuitsFolder),
                    };
                    result.ActualizeNodeName(Lang);
                    AddNode(result);
                }
            }
            return result;
        }
        public override bool IsSample(SamplesTreeNode node)
        {
            return node is UDDGSample;
        }
    }
}
