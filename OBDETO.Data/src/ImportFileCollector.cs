/*
 * Reads a zip archive at SrcPath and serves its entries as the file set that the base collector
 * walks, instead of the disk. Load is the entry point. It turns each zip entry into a
 * SimpleFileInfo in InFiles and parses the entry named "obdeto.export" into Manifest. It takes the
 * manifest's parentless node as the root Node before handing off to base.Load. GetDirectoryFiles
 * and AddFileIfExists answer the base class's lookups from InFiles, stamping each matched entry
 * with the requesting node's vId. After loading, CalcDeviceIdConflicts compares the manifest's
 * recloser nodes with a destination database. HasDeviceIdConflict then reports per node.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;

using Ionic.Zip;

using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace OBDETO.Data
{
    public class ImportFileCollector : FileCollectorBase
    {
        #region Prop
        public string SrcPath { get; private set; }
        public ExportManifest Manifest { get; private set; }
        /// <summary>
        /// vIds of imported recloser nodes whose DeviceId already exists in the destination; null
        /// means no conflicts. The setter compares references, so the filter-changed event fires
        /// only when a different array (or null versus non-null) is assigned.
        /// </summary>
        protected string[] DeviceIdConflict_Node_vIds
        {
            get { return fDeviceIdConflict_Node_vIds; }
            set
            {
                if (fDeviceIdConflict_Node_vIds != value)
                {
                    fDeviceIdConflict_Node_vIds = value;
                    RaiseOnFilterChanged();
                }
            }
        }
        #endregion Prop

        public ImportFileCollector(string srcPath)
        {
            SrcPath = srcPath;
            InFiles = new List<SimpleFileInfo>();
        }

        /// <summary>
        /// Extract leaves the stream positioned at its end, so the position is reset to zero before
        /// reading. Otherwise ReadToEnd would return an empty string.
        /// </summary>
        static string DecompressAsString(ZipEntry entry)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // extract the entry into memory stream
                entry.Extract(ms);
                ms.Position = 0L;
                using (StreamReader sr = new StreamReader(ms))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Filters InFiles instead of the file system. Recursive mode keeps entries whose directory
        /// starts with dir, so subdirectories are included. Non-recursive mode keeps only an exact
        /// directory match, ignoring case.
        /// </summary>
        protected override IEnumerable<SimpleFileInfo> GetDirectoryFiles(BaseNode node, string dir, string pattern, bool recursive)
        {
            IEnumerable<SimpleFileInfo> query = null;
            if (recursive)
            {
                query = from x in InFiles
                        where Helper.StartsWithI(x.DirectoryName, dir)
                        select x;
            }
            else
            {
                query = from x in InFiles
                        where x.DirectoryName.Equals(dir, StringComparison.OrdinalIgnoreCase)
                        select x;
            }
            if (pattern != WILDCARD)
            {
                // A pattern is reduced to a name suffix, so a pattern such as "*.cfg" keeps names
                // ending in ".cfg". Anything other than the single wildcard is treated this way.
                string s = Helper.RemovePrefix(pattern, "*");
                query = from x in query
                        where Helper.EndsWithI(x.Name, s)
                        select x;
            }
            // The query is lazy: this loop evaluates it once to tag the entries, and the caller's
            // enumeration evaluates it again against InFiles.
            foreach (var fi in query)
            {
                fi.Node_vId = node.vId;
            }
            return query;
        }

        protected override void AddFileIfExists(BaseNode node, List<SimpleFileInfo> list, string path)
        {
            SimpleFileInfo sfi;
            if ((list != null) && (!Helper.IsEmpty(path)))
            {
                // Zip entry paths are stored with forward slashes, so a Windows-style path must be
                // normalised before the case-insensitive comparison. A null list, an empty path or
                // no matching entry leaves the list unchanged.
                path = path.Replace('\\', '/');
                sfi = (from x in InFiles
                       where x.Path.Equals(path, StringComparison.OrdinalIgnoreCase)
                       select x).FirstOrDefault();
                if (sfi != null)
                {
                    sfi.Node_vId = node.vId;
                    list.Add(sfi);
                }
            }

        }

        public bool HasDeviceIdConflict(string node_vId)
        {
            return (DeviceIdConflict_Node_vIds != null) &&
                DeviceIdConflict_Node_vIds.Contains(node_vId);
        }
        /// <summary>
        /// Needs Load to have set Manifest first. A null dstNode only clears the conflicts.
        /// Imported recloser nodes with a null DeviceId are skipped, and each remaining one is
        /// paired with the first destination recloser whose DeviceId is equal. For example,
        /// importing reclosers with DeviceIds A, B and null into a database holding B yields the
        /// vId of the B node only.
        /// </summary>
        public void CalcDeviceIdConflicts(BaseNode dstNode)
        {
            Dictionary<RecloserNode, RecloserNode> dict = new Dictionary<RecloserNode, RecloserNode>();
            DeviceIdConflict_Node_vIds = null;
            if (dstNode != null)
            {
                RecloserNode[] dstCMs =
                    (from o in dstNode.Db.Nodes where o is RecloserNode select (RecloserNode)o).ToArray();
                RecloserNode[] impCMs =
                    (from o in this.Manifest.Nodes where o is RecloserNode select (RecloserNode)o).ToArray();
                foreach (var impCM in impCMs)
                {
                    if (impCM.DeviceId != null)
                    {
                        var dstCM = (from o in dstCMs where o.DeviceId == impCM.DeviceId select o).FirstOrDefault();
                        if (dstCM != null)
                        {
                            dict.Add(impCM, dstCM);
                        }
                    }
                }
                if (dict.Count > 0)
                {
                    DeviceIdConflict_Node_vIds =
                        (from o in dict.Keys select o.vId).ToArray();
                }
            }
        }

        /// <summary>
        /// Runs once: the DataLoaded guard makes repeated calls no-ops.
        /// </summary>
        public override void Load(BackgroundWorker wrk)
        {
            if (DataLoaded)
            {
                return;
            }
            using (ZipFile zip = ZipFile.Read(SrcPath))
            {
                foreach (ZipEntry zipEntry in zip.Entries)
                {
                    if (zipEntry.FileName == "obdeto.export")
                    {
                        // The root is the first manifest node without a parent; First throws if
                        // there is none. An archive without this entry leaves Manifest and Node
                        // unchanged.
                        string fileAsString = DecompressAsString(zipEntry);
                        Manifest = ExportManifest.Load(fileAsString);
                        // Найти корневой узел
                        Node = (from o in Manifest.Nodes where o.GetParent() == null select o).First();
                    }

                    // Every entry, the manifest included, becomes an importable file with no
                    // owning node until a lookup tags it.
                    var sfi = new SimpleFileInfo(null, zipEntry);
                    InFiles.Add(sfi);
                }
            }
            base.Load(wrk);
        }

        #region fields
        private readonly List<SimpleFileInfo> InFiles;
        string[] fDeviceIdConflict_Node_vIds;
        #endregion fields
    }
}
