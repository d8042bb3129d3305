using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;

namespace OBDETO.Data
{
    /// <summary>
    /// Manifest of an export archive (entry "obdeto.export"): the exported nodes as a flat list
    /// like FeederDatabase, the chosen data types and the TCC libraries the settings refer to.
    /// Once loaded it serves as the nodes' database: the archive files of node N lie under
    /// files/N relative to the directory given to Init (the archive root when loaded, the
    /// extraction directory when importing).
    /// </summary>
    [Serializable]
    [XmlRoot("ObdetoExport")]
    public class ExportManifest : INodeDatabase
    {
        private const string VER = "1.0";

        /// <summary>Для сериализации</summary>
        public ExportManifest()
        {
            Nodes = new List<BaseNode>();
        }

        /// <param name="srcNode">Exported node; its database id becomes the manifest id</param>
        /// <param name="nodes">Exported nodes (srcNode and its descendants); they are not rebound</param>
        public ExportManifest(BaseNode srcNode, List<BaseNode> nodes, eExpDataTypes dataTypes, string appVersion, string comments, TCCLibrary[] tccs)
        {
            VersionStr = VER;
            Id = srcNode.Db != null ? srcNode.Db.Id : Guid.NewGuid().ToString();
            SrcNodeId = srcNode.Id;
            Nodes = nodes;
            DataTypes = dataTypes;
            AppVersion = appVersion;
            Comments = comments;
            TCCs = tccs;
            CreatedBy = BaseNode.CurrentUser();
            CreationTime = DateTime.Now;
        }

        [XmlAttribute("Version")]
        public string VersionStr { get; set; }
        public string Id { get; set; }
        public int SrcNodeId { get; set; }
        public eExpDataTypes DataTypes { get; set; }
        public string AppVersion { get; set; }
        public string Comments { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreationTime { get; set; }
        public List<BaseNode> Nodes { get; set; }
        [XmlArrayItem("TCCLibrary")]
        public TCCLibrary[] TCCs { get; set; }

        [XmlIgnore]
        public string FilesDirPath { get; private set; }

        public static ExportManifest Load(string xml)
        {
            ExportManifest manifest = Helper.DeserializeFromString<ExportManifest>(xml);
            // Relative to the archive root, the way ImportFileCollector names the entries.
            manifest.Init(string.Empty);
            return manifest;
        }

        /// <summary>
        /// Binds the nodes to this manifest with their files under rootDir\files.
        /// </summary>
        public void Init(string rootDir)
        {
            FilesDirPath = Path.Combine(rootDir, FeederDatabase.DIR_FILES);
            foreach (BaseNode node in Nodes)
                node.Db = this;
        }

        public BaseNode GetParentNode(BaseNode node)
        {
            if (node == null || !node.ParentId.HasValue) return null;
            return Nodes.FirstOrDefault(o => o.Id == node.ParentId);
        }

        public BaseNode[] GetChilds(BaseNode parent, bool recursive = false)
        {
            if (parent == null) return new BaseNode[] { };
            List<BaseNode> nodes = Nodes.Where(o => o.ParentId == parent.Id && o.Id != parent.Id).ToList();
            if (recursive)
                nodes.AddRange(nodes.ToArray().SelectMany(o => GetChilds(o, true)));
            return nodes.ToArray();
        }

        /// <summary>The first node whose parent was not exported</summary>
        public BaseNode GetRootNode()
        {
            return Nodes.FirstOrDefault(o => o.GetParent() == null);
        }
    }
}
