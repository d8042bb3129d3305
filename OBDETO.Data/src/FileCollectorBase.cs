using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;

namespace OBDETO.Data
{
    /// <summary>
    /// Walks a node and its descendants and sorts the files of each node into the export data
    /// types: node and recloser settings files (Settings), downloaded/uploaded settings and states
    /// (History), journal folders (Journals) and the files of document nodes (Documents).
    /// Where the files come from (disk, archive, legacy XML) is up to GetDirectoryFiles and
    /// AddFileIfExists of the subclass. Flags, SelectedNode_vIds and the minimal dates then filter
    /// what GetFiles/GetAllFiles return.
    /// </summary>
    public abstract class FileCollectorBase : ISimpleFileCollector
    {
        public const string WILDCARD = "*";

        private eExpDataTypes fFlags = eExpDataTypes.All;
        private string[] fSelectedNode_vIds;

        protected FileCollectorBase()
        {
            Files = GetSupportedDataTypes(false).ToDictionary(o => o, o => new List<SimpleFileInfo>());
            TCCs = new Dictionary<string, TCCLibrary>();
        }

        /// <param name="stngsLoader">Loads a recloser's current settings to find the TCC libraries
        /// they use; null collects no libraries.</param>
        protected FileCollectorBase(BaseNode node, CMSettingLoader stngsLoader)
            : this()
        {
            Node = node;
            StngsLoader = stngsLoader;
        }

        #region Prop
        /// <summary>Root node of the collected tree</summary>
        public BaseNode Node { get; protected set; }
        protected CMSettingLoader StngsLoader { get; private set; }
        public bool DataLoaded { get; protected set; }
        public Dictionary<eExpDataTypes, List<SimpleFileInfo>> Files { get; private set; }
        /// <summary>TCC libraries used by the collected reclosers, by UniqueKey</summary>
        public Dictionary<string, TCCLibrary> TCCs { get; private set; }

        /// <summary>Data types to take; a change raises OnFilterChanged</summary>
        public eExpDataTypes Flags
        {
            get { return fFlags; }
            set
            {
                if (fFlags != value)
                {
                    fFlags = value;
                    RaiseOnFilterChanged();
                }
            }
        }

        /// <summary>vIds of the nodes to take; null takes every node. A change raises OnFilterChanged</summary>
        public string[] SelectedNode_vIds
        {
            get { return fSelectedNode_vIds; }
            set
            {
                if (fSelectedNode_vIds != value)
                {
                    fSelectedNode_vIds = value;
                    RaiseOnFilterChanged();
                }
            }
        }

        /// <summary>History files older than this are left out</summary>
        public DateTime HistoryMinDate { get; set; }
        /// <summary>Journal files older than this are left out</summary>
        public DateTime JournalsMinDate { get; set; }
        #endregion Prop

        public event EventHandler OnFilterChanged;

        protected void RaiseOnFilterChanged()
        {
            if (OnFilterChanged != null)
                OnFilterChanged(this, EventArgs.Empty);
        }

        /// <param name="onlyDefined">true: only the four kinds the user can choose; false: Other too</param>
        public static eExpDataTypes[] GetSupportedDataTypes(bool onlyDefined)
        {
            var types = new List<eExpDataTypes> { eExpDataTypes.Settings, eExpDataTypes.History, eExpDataTypes.Journals, eExpDataTypes.Documents };
            if (!onlyDefined) types.Add(eExpDataTypes.Other);
            return types.ToArray();
        }

        #region Files
        /// <summary>
        /// Files of one type that pass the node selection and, for History and Journals, the
        /// minimal date; Flags is not looked at.
        /// </summary>
        public List<SimpleFileInfo> GetFiles(eExpDataTypes type)
        {
            List<SimpleFileInfo> list;
            if (!Files.TryGetValue(type, out list))
                return new List<SimpleFileInfo>();
            IEnumerable<SimpleFileInfo> query = list;
            if (SelectedNode_vIds != null)
                query = query.Where(o => SelectedNode_vIds.Contains(o.Node_vId));
            if (type == eExpDataTypes.History)
                query = query.Where(o => o.Time >= HistoryMinDate);
            else if (type == eExpDataTypes.Journals)
                query = query.Where(o => o.Time >= JournalsMinDate);
            return query.ToList();
        }

        public bool HasFiles(eExpDataTypes type)
        {
            return GetFiles(type).Count > 0;
        }

        /// <summary>Files of every type set in Flags</summary>
        public IEnumerable<SimpleFileInfo> GetAllFiles()
        {
            return GetSupportedDataTypes(false)
                .Where(o => (Flags & o) == o)
                .SelectMany(o => GetFiles(o))
                .Distinct();
        }

        public List<string> GetAllPaths()
        {
            return GetAllFiles().Select(o => o.Path).Distinct().ToList();
        }

        protected virtual IEnumerable<SimpleFileInfo> GetDirectoryFiles(BaseNode node, string dir, string pattern, bool recursive)
        {
            return new SimpleFileInfo[] { };
        }

        protected virtual void AddFileIfExists(BaseNode node, List<SimpleFileInfo> list, string path)
        {
        }
        #endregion Files

        #region Load
        /// <summary>
        /// Collects once; a cancelled walk leaves DataLoaded false.
        /// </summary>
        public virtual void Load(BackgroundWorker wrk)
        {
            if (DataLoaded)
                return;
            foreach (var list in Files.Values)
                list.Clear();
            TCCs.Clear();
            if (Node != null)
            {
                var nodes = new List<BaseNode> { Node };
                var childs = Node.GetChilds(true);
                if (childs != null)
                    nodes.AddRange(childs);
                foreach (var node in nodes)
                {
                    if (wrk != null && wrk.CancellationPending)
                        return;
                    CollectNode(node);
                }
            }
            DataLoaded = true;
        }

        private void CollectNode(BaseNode node)
        {
            if (node is FileNode)
            {
                AddFileIfExists(node, Files[eExpDataTypes.Documents], ((FileNode)node).GetLinkedFilePath());
                return;
            }
            if (Helper.IsEmpty(node.NodeDir))
                return;
            // UI settings of the node (cmui.xml, feederui.xml, folderui.xml)
            Files[eExpDataTypes.Settings].AddRange(FilesIn(node, node.NodeDir, false));

            var rc = node as RecloserNode;
            if (rc == null)
                return;
            // Downloaded settings are named by CMFilename (sess.rw.wko.ext) and are history; the
            // current, prepared and last read sets, changes and caches are settings.
            foreach (var f in FilesIn(rc, rc.GetSpecialDir(eWellknownObjects.Setting), false).ToList())
            {
                var type = CMFilename.Parse(f.Name, rc.Series) == null ? eExpDataTypes.Settings : eExpDataTypes.History;
                Files[type].Add(f);
            }
            Files[eExpDataTypes.History].AddRange(FilesIn(rc, rc.GetUploadDir(eWellknownObjects.Setting), true));
            Files[eExpDataTypes.History].AddRange(FilesIn(rc, rc.GetSpecialDir(eWellknownObjects.DownloadedLastState), true));
            // Every journal type and the connection log have their own folder under Journals.
            string journalsDir = Path.GetDirectoryName(rc.GetSpecialDir(eWellknownObjects.ConnLog));
            Files[eExpDataTypes.Journals].AddRange(FilesIn(rc, journalsDir, true));

            if (StngsLoader != null)
            {
                ICMSettings stngs = StngsLoader(rc, eCMSettingsKinds.Current, null);
                TCCLibrary[] libs = stngs == null ? null : stngs.GetTCCLibs();
                if (libs != null)
                    foreach (var lib in libs)
                        if (!TCCs.ContainsKey(lib.UniqueKey))
                            TCCs.Add(lib.UniqueKey, lib);
            }
        }
        /// <summary>All files of a directory; directory entries of an archive (no name) are left out.</summary>
        private IEnumerable<SimpleFileInfo> FilesIn(BaseNode node, string dir, bool recursive)
        {
            return GetDirectoryFiles(node, dir, WILDCARD, recursive).Where(o => !Helper.IsEmpty(o.Name));
        }
        #endregion Load
    }
}
