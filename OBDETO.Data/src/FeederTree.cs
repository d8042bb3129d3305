/*
 * A tree of feeder nodes spanning several node databases, held as one flat Nodes list across all
 * databases. Each database contributes its nodes on AddDatabase and loses them on RemoveDatabase.
 * Its database node's Position keeps a 1-based display order. The class answers which kinds of
 * node can be created or pasted at a selected node. It copies node subtrees, together with their
 * on-disk directories, into a target database. It also finds reclosers and feeders by type or
 * device id. LockedForDispatch is only a flag: these methods set and clear it but never check it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using OBDETO.Data.Nodes;
using CYDENOR.Common;
using OBDETO.Localization;

namespace OBDETO.Data {
    public class FeederTree {

        public FeederTree() {
            Databases = new List<IFeederDatabase>();
            Nodes = new List<BaseNode>();
        }

        /// <summary>
        /// Nodes of every loaded database, flattened into one list; each node reaches its own
        /// database through Db and FDb.
        /// </summary>
        protected List<IFeederDatabase> Databases { get; set; }
        public List<BaseNode> Nodes { get; set; }
        public bool LockedForDispatch { get; private set; }

        public void LockForDispatch() {
            LockedForDispatch = true;
        }

        public void ReleaseLock() {
            LockedForDispatch = false;
        }

        #region Контекстное меню на создание/удаление узлов
        /// <summary>
        /// Only the root, a null parent, may hold databases.
        /// </summary>
        public static bool CanContainsDatabase(BaseNode parent) {
            return parent == null;
        }

        /// <summary>
        /// Creation is allowed when the selected node can hold the new item, or when its parent
        /// can, so that the new item is placed beside the selected node. The other CanCreate
        /// methods follow the same two-step rule, using the FeederDatabase checks.
        /// </summary>
        public bool CanCreateDatabase(BaseNode selectedNode) {
            if(CanContainsDatabase(selectedNode)) {
                return true;
            }
            if(selectedNode != null && CanContainsDatabase(selectedNode.GetParent())) {
                return true;
            }
            return false;
        }

        public bool CanCreateFolder(BaseNode selectedNode) {
            if(FeederDatabase.CanContainsFolder(selectedNode)) {
                return true;
            }
            if(selectedNode != null && FeederDatabase.CanContainsFolder(selectedNode.GetParent())) {
                return true;
            }
            return false;
        }

        public bool CanCreateFeeder(BaseNode selectedNode) {
            if(FeederDatabase.CanContainsFeeder(selectedNode)) {
                return true;
            }
            if(selectedNode != null && FeederDatabase.CanContainsFeeder(selectedNode.GetParent())) {
                return true;
            }
            return false;
        }

        public bool CanCreateRecloser(BaseNode selectedNode) {
            if(FeederDatabase.CanContainsRecloser(selectedNode)) {
                return true;
            }
            if(selectedNode != null && FeederDatabase.CanContainsRecloser(selectedNode.GetParent())) {
                return true;
            }
            return false;
        }

        public bool CanCreateDocument(BaseNode selectedNode) {
            if(FeederDatabase.CanContainsDocument(selectedNode)) {
                return true;
            }
            if(selectedNode != null && FeederDatabase.CanContainsDocument(selectedNode.GetParent())) {
                return true;
            }
            return false;
        }
        #endregion 

        #region Поиск Feeder(s), Recloser(s)

        public RecloserNode[] GetReclosers() {
            if(Nodes == null) {
                return new RecloserNode[0];
            }
            // Filters the flat list by type, so reclosers from all databases are returned
            // together.
            var ret = Nodes.Where(o => o is RecloserNode).Select(o => o as RecloserNode).ToArray();
            return ret;
        }

        public FeederNode[] GetFeeders() {
            if(Nodes == null) {
                return new FeederNode[0];
            }
            var ret = Nodes.Where(o => o is FeederNode).Select(o => o as FeederNode).ToArray();
            return ret;
        }

        /// <summary>
        /// A null Nodes list gives null here, but an empty array from GetReclosers. A null deviceId
        /// never matches, because nodes without a DeviceId are excluded. With dbAtached, detached
        /// reclosers are excluded as well.
        /// </summary>
        public RecloserNode[] FindReclosers(string deviceId, eDevSeries devSeries, bool dbAtached) {
            if(Nodes == null) {
                return null;
            }
            var q = GetReclosers().Where(o => o.DeviceId != null && o.DeviceId == deviceId && o.Series == devSeries);
            if(dbAtached) {
                q = q.Where(o => o.IsDetached == false);
            }
            var ret = q.ToArray();
            return ret;
        }

        /// <summary>
        /// Returns the first match in Nodes order, or null when none is found.
        /// </summary>
        public RecloserNode FindRecloser(string deviceId, eDevSeries devSeries, bool dbAtached) {
            var rr = FindReclosers(deviceId, devSeries, dbAtached);
            if(rr != null) {
                return rr.FirstOrDefault();
            }
            return null;
        }
        #endregion 

        #region Операции копирования/вставки узлов
        /// <summary>
        /// Pasting onto a node of the same kind means the copy is placed beside it, under its
        /// parent, instead of inside it.
        /// </summary>
        public static bool CanPasteToParent(BaseNode clipboardNode, BaseNode to) {
            if((clipboardNode is FileNode  && to is FileNode) ||
               (clipboardNode is RecloserNode && to is RecloserNode)  ||
               (clipboardNode is FeederNode && to is FeederNode) ||
               (clipboardNode is FolderNode && to is FolderNode)) {
                return true;
            }
            return false;
        }
        public bool CanPaste(BaseNode clipboardNode, BaseNode to) {
            if(clipboardNode == null) {
                return false;
            }

            // A folder cannot be pasted onto itself.
            if(clipboardNode == to && clipboardNode is FolderNode) {
                return false;
            }

            if(to != null) {
                // Моск нода для того чтобы нельзя было сделать вставку в себя
                var crawler = to;
                // Walks up from the target to the root. If the clipboard node is an ancestor, the
                // paste is refused. For example, folder A with child B and grandchild C: pasting A
                // onto C walks B, then A, then stops.
                do {
                    crawler = crawler.GetParent();
                    if(clipboardNode == crawler) {
                        return false;
                    }
                } while(crawler != null);
            }

            if(CanPasteToParent(clipboardNode, to)) {
                return true;
            }

            // Otherwise the database decides whether the target can hold a node of this kind.
            var ret = FeederDatabase.CanContains(to, clipboardNode);
            return ret;
        }

        /// <summary>
        /// Copies files and subfolders recursively, overwriting files that already exist at the
        /// destination.
        /// </summary>
        private static void CopyAll(DirectoryInfo source, DirectoryInfo destination) {
            if(!destination.Exists) {
                Directory.CreateDirectory(destination.FullName);
            }
            foreach(FileInfo file in source.GetFiles()) {
                file.CopyTo(Path.Combine(destination.FullName, file.Name), true);
            }
            foreach(DirectoryInfo src in source.GetDirectories()) {
                var dst = destination.CreateSubdirectory(src.Name);
                CopyAll(src, dst);
            }
        }

        /// <summary>
        /// A missing source directory is skipped silently, so nodes without a directory copy
        /// without error.
        /// </summary>
        private static void CopyDirectory(string source, string destination) {
            DirectoryInfo src = new DirectoryInfo(source);
            DirectoryInfo dst = new DirectoryInfo(destination);
            if(src.Exists) {
                CopyAll(src, dst);
            }
        }

        /// <summary>
        /// Creates a copy of src in the target node's database, copies its directory, and then
        /// copies its children recursively beneath the new node. Node types other than the four
        /// handled here give null, and their children are not copied.
        /// </summary>
        private BaseNode CopyNode(BaseNode src, BaseNode to, BackgroundWorker worker = null) {
            BaseNode ret = null;
            if(src is FileNode) {
                var srcFielNode = (FileNode)src;
                var path = srcFielNode.GetLinkedFilePath(false);
                ret = to.FDb.NewDocument(srcFielNode.Name, to, srcFielNode.Ext, path);
            }
            else if(src is RecloserNode) {
                var srcRclNode = (RecloserNode)src;
                // The paste target for a recloser must be a FeederNode; any other parent fails
                // this cast.
                var dstRclNode = to.FDb.NewRecloser(srcRclNode, (FeederNode)to, true);
                // When both nodes belong to the same database, compared by Db.Id, the copy's
                // DeviceId is cleared. Otherwise it keeps whatever NewRecloser set.
                var sameDb = srcRclNode.Db != null && to.Db != null && srcRclNode.Db.Id == to.Db.Id;
                if(sameDb) {
                    // Если это тот же рекло - ид тот же
                    dstRclNode.DeviceId = null;
                    CopyDirectory(srcRclNode.NodeDir, dstRclNode.NodeDir);
                }
                else {
                    // Если это тот же рекло - ид тот же
                    CopyDirectory(srcRclNode.NodeDir, dstRclNode.NodeDir);
                }
                ret = dstRclNode;
            }
            else if(src is FeederNode) {
                ret = to.FDb.NewFeeder((FeederNode)src, to);
                CopyDirectory(src.NodeDir, ret.NodeDir);
            }
            else if(src is FolderNode) {
                ret = to.FDb.NewFolder((FolderNode)src, to);
                CopyDirectory(src.NodeDir, ret.NodeDir);
            }
            if(ret != null) {
                // Each copied descendant is added both to this tree's Nodes and to the Nodes list
                // of the new node's database.
                var srcChilds = src.GetChilds(false);
                if(srcChilds != null && srcChilds.Length > 0) {
                    foreach(var srcChild in srcChilds) {
                        var dstChild = CopyNode(srcChild, ret, worker);
                        if(dstChild != null) {
                            Nodes.Add(dstChild);
                            ret.Db.Nodes.Add(dstChild);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Throws a localized message when the paste is not allowed. For a same-kind paste, such as
        /// a recloser dropped on recloser R under feeder F, the copy is created under F.
        /// </summary>
        public BaseNode PasteNode(BaseNode clipboardNode, BaseNode to) {
            if(!CanPaste(clipboardNode, to)) {
                throw new Exception(Helper.Fill(T.CantPaste_0_into_1.Get(), clipboardNode, to));
            }
            var parent = to;
            if(CanPasteToParent(clipboardNode, to)) {
                parent = to.GetParent();
            }
            var ret = CopyNode(clipboardNode, parent, null);
            return ret;
        }
        #endregion

        #region Операции над базами
        /// <summary>
        /// A directory without a database still goes through LoadNotExisting. Null results are
        /// dropped by AddDatabase.
        /// </summary>
        public static FeederTree Load(string[] dirs, BackgroundWorker worker = null) {
            var ret = new FeederTree();
            if(dirs != null) {
                foreach(var path in dirs) {
                    FeederDatabase db = null;
                    if(FeederDatabase.Exists(path)) {
                        db = FeederDatabase.Load(path);
                    }
                    else {
                        db = FeederDatabase.LoadNotExisting(path);
                    }
                    ret.AddDatabase(db);
                }
            }
            return ret;
        }

        /// <summary>
        /// Databases are matched by Id, not by reference.
        /// </summary>
        public bool Exists(IFeederDatabase db) {
            return Databases.Exists(o => ((INodeDatabase)o).Id == ((INodeDatabase)db).Id);
        }

        /// <summary>
        /// The database node gets Position equal to the count after adding, so databases are
        /// numbered 1, 2, 3 in the order they were added.
        /// </summary>
        public void AddDatabase(IFeederDatabase db) {
            if(db == null) {
                return;
            }
            Databases.Add(db);
            var dbNodes = ((INodeDatabase)db).Nodes;
            if(dbNodes != null) {
                var dbNode = dbNodes.FirstOrDefault(o => o is DatabaseNode);
                if(dbNode != null) {
                    dbNode.Position = Databases.Count;
                }
                Nodes.AddRange(dbNodes);
            }
        }

        public void RemoveDatabase(IFeederDatabase db) {
            if(db == null) {
                return;
            }

            // Removes every node whose database Id matches, then renumbers the remaining database
            // nodes from 1 in their previous order. For example, positions 1, 2, 3 with 2 removed
            // become 1, 2.
            Nodes.RemoveAll(o => o.Db.Id == ((INodeDatabase)db).Id);
            Databases.Remove(db);

            int pos = 1;
            foreach(var dbNode in Nodes.Where(o => o is DatabaseNode).OrderBy(o => o.Position)) {
                dbNode.Position = pos++;
            }
        }

        /// <summary>
        /// The database deletes the node and returns the vIds it removed. The tree then drops
        /// exactly those nodes from its flat list.
        /// </summary>
        public void DeleteNode(BaseNode node) {
            if(node == null || node.Db == null) {
                return;
            }
            var ids = node.FDb.DeleteNode(node);
            Nodes.RemoveAll(o => ids.Contains(o.vId));
        }
        #endregion
        /// <summary>
        /// Returns every node assignable to T, including nodes of derived types.
        /// </summary>
        public T[] GetAll<T>() where T : BaseNode {
            var ret = Nodes.Where(o => o is T).Select(o => (T)o).ToArray();
            return ret;
        }
    }
}
