/*
 * Folder nodes for the samples tree: a folder never reports itself empty, clones itself through
 * CopyTo, and drops its pending edit value after accepting changes. The root is a folder with the
 * fixed root Id and no parent.
 */
using System;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using CYDENOR.Common;
using OBDETO.Localization;
using OBDETO;
using System.Xml.Serialization;

namespace OBDETO.AllDevices.Base
{
    [Serializable]
    public class SamplesFolder : SamplesTreeNode
    {
        public override bool IsEmpty { get { return false; } }

        /// <summary>
        /// Builds a new folder and lets CopyTo fill it from this one; Clone returns the same copy
        /// typed as a tree node.
        /// </summary>
        public virtual SamplesFolder Clone2()
        {
            SamplesFolder result = new SamplesFolder();
            CopyTo(result);
            return result;
        }

        public override SamplesTreeNode Clone()
        {
            return Clone2();
        }

        public override void AcceptChanges()
        {
            base.AcceptChanges();
            EditValue = null;
        }
    }

    public sealed class SamplesRoot : SamplesFolder
    {
        public SamplesRoot(Translation name)
        {
            Id = SamplesTreeNode.ROOT_NODE_ID;
            ParentId = null;
            Name = name;
        }

        /// <summary>
        /// Resolves the display name for lang as soon as the root is built.
        /// </summary>
        public static SamplesRoot Create(Translation rootName, eLangs lang)
        {
            var result = new SamplesRoot(rootName);
            result.ActualizeNodeName(lang);
            return result;
        }
    }
}
