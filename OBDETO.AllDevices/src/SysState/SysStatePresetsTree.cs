/*
 * Samples tree for system-state presets. Folders and SysStatePreset nodes are the only kinds it
 * accepts, and it sets the rules for where each may be created or pasted. Creation checks fall
 * back from the selected node to its parent, so a new item can go beside a selected preset.
 * Copying clones presets through NewPreset and folders through NewFolder, then copies their
 * children, so whole subtrees are duplicated. One folder with a fixed Id is the user's own samples
 * folder.
 */
using System;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Localization;

namespace OBDETO.AllDevices.SysState
{
    public class SysStatePresetsTree : SamplesTree
    {
        private static string MY_SAMPLES_NODE_ID = "7fcc2d45-5e6c-4e55-b3ff-287fd4dd59c3";
        public SysStatePresetsTree(eLangs lang) : base(lang) { }
        /// <summary>
        /// Recognized only by its fixed Id, and only when the node is a folder.
        /// </summary>
        public override bool IsMySamplesFolder(SamplesTreeNode node)
        {
            return node is SamplesFolder && node.Id == MY_SAMPLES_NODE_ID;
        }
        /// <summary>
        /// Tries the selected node first, then its parent; with no selection, only the null node is
        /// asked.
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
        protected override bool CanContains(SamplesTreeNode parent, SamplesTreeNode node)
        {
            if (node is SamplesFolder)
                return CanContainsFolder(parent);
            else if (node is SysStatePreset)
                return CanContainsSample(parent);
            return false;
        }
        /// <summary>
        /// Pasting beside the target requires the same kind: a folder next to a folder, or a preset
        /// next to a preset.
        /// </summary>
        protected override bool CanPasteToParent(SamplesTreeNode to)
        {
            if(ClipboardNode is SamplesFolder && to is SamplesFolder ||
                ClipboardNode is SysStatePreset && to is SysStatePreset)
                return true;
            return false;
        }
        /// <summary>
        /// Pasting into the target needs a folder target, and a folder cannot be pasted into
        /// itself.
        /// </summary>
        public override bool CanPasteTo(SamplesTreeNode to)
        {
            if (ClipboardNode == to && ClipboardNode is SamplesFolder) return false;
            if (ClipboardNode is SysStatePreset && to is SamplesFolder ||
                ClipboardNode is SamplesFolder && to is SamplesFolder)
                return true;
            return false;
        }
        /// <summary>
        /// Throws, with the parent in the message, when the parent may not hold samples.
        /// </summary>
        public override SamplesTreeNode NewSample(string namePattern, SamplesFolder parent)
        {
            if (!CanContainsSample(parent))
                throw new Exception(T._0_can_not_contains_samples.Get(Lang).Fill(parent));
            SysStatePreset preset = new SysStatePreset();
            CreateNode(preset, parent, namePattern);
            return preset;
        }
        /// <summary>
        /// Clones src and attaches the copy under parent; CreateNode receives null in place of a
        /// name pattern.
        /// </summary>
        public SysStatePreset NewPreset(SysStatePreset src, SamplesFolder parent)
        {
            if (!CanContainsSample(parent))
                throw new Exception(T._0_can_not_contains_samples.Get(Lang).Fill(parent));
            SysStatePreset circuit = src.Clone2();
            CreateNode(circuit, parent, null);
            return circuit;
        }

        /// <summary>
        /// A preset source expects to to be a folder. The copy is made writable even when the
        /// source was read-only, and CopyChilds then copies the source's children under it.
        /// </summary>
        protected override SamplesTreeNode CopyNode(SamplesTreeNode src, SamplesTreeNode to)
        {
            SamplesTreeNode result = null;
            if (src is SysStatePreset)
                result = NewPreset((SysStatePreset)src, (SamplesFolder)to);
            else if (src is SamplesFolder)
                result = NewFolder((SamplesFolder)src, to);
            result.ReadOnly = false;
            if (result != null)
                CopyChilds(src, result);
            return result;
        }
        public override bool IsSample(SamplesTreeNode node)
        {
            return node is SysStatePreset;
        }
    }
}
