/*
 * A serializable folder node built on BaseNode that reports a name length limit of 100, keeps
 * UI-only settings out of XML serialization, and places its UI settings file, folderui.xml, inside
 * the node's directory.
 */
using System;
using System.IO;
using OBDETO.Data.Nodes;

namespace OBDETO.Data.Nodes
{
    [Serializable]
    public sealed class FolderNode : BaseNode
    {
        public FolderNode() { }
        public override int NameMaxLen { get { return 100; } }
        public FolderNode(int id, int? parentId, string name) : base(id, parentId, name) { }

        /// <summary>
        /// Only for UI
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object UISettings { get; set; }

        /// <summary>
        /// UI
        /// </summary>
        public string GetUISettingsPath() => Path.Combine(NodeDir, "folderui.xml");
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same UISettings object
        /// reference as the original.
        /// </summary>
        public FolderNode Clone() => (FolderNode)this.MemberwiseClone();
    }
}
