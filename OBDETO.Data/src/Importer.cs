/*
 * Imports nodes and TCC libraries from a zip archive, either under an existing node or into a new
 * feeder database. Process extracts the entries the collector lists into a temporary directory and
 * restores directory timestamps. It then builds the node tree from the collector's manifest, and
 * ImportNode recursively clones each node under the destination, moving its extracted directory
 * into place. New TCC libraries are cached as user libraries and saved, and the temporary
 * directory is then deleted. The zip event handlers report progress and check cancellation through
 * _Worker, which Process sets before reading.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Ionic.Zip;
using SD = System.Diagnostics;

using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;

namespace OBDETO.Data
{
    public class Importer
    {
        #region ======================================== Constructors ========================================

        private readonly ImportFileCollector Collector;
        private readonly BaseNode DstNode;
        private readonly string DstDbDir;
        private readonly string DstDbName;

        /// <summary>
        /// Targets an existing node, and extraction goes under that node's database root directory.
        /// </summary>
        public Importer(ImportFileCollector collector, BaseNode dstNode)
        {
            Collector = collector;
            DstNode = dstNode;
        }

        /// <summary>
        /// Targets a new database. Extraction goes under dstDbDir, and a DatabaseNode root is
        /// recreated there under the name dstDbName.
        /// </summary>
        public Importer(ImportFileCollector collector, string dstDbDir, string dstDbName)
        {
            Collector = collector;
            DstDbDir = dstDbDir;
            DstDbName = dstDbName;
        }

        #endregion

        /// <summary>
        /// Set only when Process runs past extraction without cancellation; otherwise it stays
        /// null.
        /// </summary>
        public BaseNode ImportedRootNode { get; private set; }

        #region ======================================== CreateTempDir ========================================

        /// <summary>
        /// Keeps the temp directory on the same drive root as dstDir, because ImportNode relocates
        /// extracted directories with Directory.Move, which cannot cross volumes. When the system
        /// temp path is on another root, a temp_&lt;ticks&gt; folder is created inside dstDir. If
        /// that creation throws, the system temp path is returned, and this method does not create
        /// that path.
        /// </summary>
        public static string CreateTempDir(string dstDir)
        {
            string defTempDir = Path.Combine(Path.GetTempPath(), DateTime.Now.Ticks.ToString());

            DirectoryInfo diDst = new DirectoryInfo(dstDir);
            DirectoryInfo diTemp = new DirectoryInfo(defTempDir);

            if (diTemp.Root.FullName != diDst.Root.FullName)
            {
                diTemp = new DirectoryInfo(Path.Combine(diDst.FullName, Helper.Fill("temp_{0}", DateTime.Now.Ticks)));
                try
                {
                    diTemp.Create();
                    return diTemp.FullName;
                }
                catch (Exception) { }
            }

            return defTempDir;
        }

        #endregion

        /// <summary>
        /// Applies the entry's stored times as UTC to an existing file or directory. Missing paths
        /// are skipped and IOException is swallowed.
        /// </summary>
        internal void _SetTimes(ZipEntry entry, string fileOrDirectory, bool isFile)
        {
            try
            {
                if (isFile)
                {
                    if (File.Exists(fileOrDirectory))
                    {
                        File.SetCreationTimeUtc(fileOrDirectory, entry.CreationTime);
                        File.SetLastAccessTimeUtc(fileOrDirectory, entry.AccessedTime);
                        File.SetLastWriteTimeUtc(fileOrDirectory, entry.ModifiedTime);
                    }
                }
                else
                {
                    if (Directory.Exists(fileOrDirectory))
                    {
                        Directory.SetCreationTimeUtc(fileOrDirectory, entry.CreationTime);
                        Directory.SetLastAccessTimeUtc(fileOrDirectory, entry.AccessedTime);
                        Directory.SetLastWriteTimeUtc(fileOrDirectory, entry.ModifiedTime);
                    }
                }
            }
            catch (IOException) { }
        }

        #region ======================================== ImportNode ========================================

        /// <summary>
        /// Clones impNode according to its node type. With a parent, the clone joins the parent's
        /// database and the extracted node directory is moved to the clone's location. It then
        /// recurses over the children with the clone as their parent.
        /// </summary>
        private BaseNode ImportNode(BaseNode impNode, BaseNode parent)
        {
            if (impNode == null)
                return null;

            BaseNode newNode = null;

            if (impNode is FileNode)
            {
                FileNode file = impNode.To<FileNode>();
                newNode = file.Clone();
            }
            else if (impNode is FolderNode)
            {
                FolderNode folder = impNode.To<FolderNode>();
                newNode = folder.Clone();
            }
            else if (impNode is RecloserNode)
            {
                RecloserNode imprecloser = impNode.To<RecloserNode>();
                RecloserNode recloser = imprecloser.Clone();
                // A recloser whose vId the collector flags as conflicting keeps its old DeviceId
                // only as a note appended to Description, and its DeviceId is blanked.
                if (Collector.HasDeviceIdConflict(imprecloser.vId))
                {
                    string depreca = Helper.Fill("Importer note: Original DeviceId={0}", recloser.DeviceId);
                    if (Helper.IsEmpty(recloser.Description))
                        recloser.Description = depreca;
                    else
                        recloser.Description += Environment.NewLine + depreca;

                    recloser.SetDeviceIdBlank();
                }

                newNode = recloser;
            }
            else if (impNode is FeederNode)
            {
                FeederNode feeder = impNode.To<FeederNode>();
                newNode = feeder.Clone();
            }
            else if (impNode is DatabaseNode)
            {
                // The database root is recreated rather than attached. An empty database named
                // DstDbName is saved in DstDbDir and reloaded, and its DatabaseNode becomes the
                // parent of the imported children.
                DatabaseNode impDbNode = impNode.To<DatabaseNode>().Clone();
                impDbNode.Name = DstDbName;

                FeederDatabase.CreateEmptyAndSave(DstDbDir, impDbNode);

                FeederDatabase db = FeederDatabase.Load(DstDbDir);
                newNode = db.Nodes.Where(o => (o is DatabaseNode)).First();
            }

            if (parent != null)
            {
                // newNode.NodeDir is read only after the node has been attached to the parent.
                parent.FDb.AddExistingNode(newNode, parent);
                if (Directory.Exists(impNode.NodeDir))
                {
                    string parentDir = Path.GetDirectoryName(newNode.NodeDir);
                    if (!Directory.Exists(parentDir))
                        Directory.CreateDirectory(parentDir);

                    Directory.Move(impNode.NodeDir, newNode.NodeDir);
                }
            }

            BaseNode[] childs = impNode.GetChilds();
            if (childs != null && childs.Length > 0)
                foreach (BaseNode cn in childs)
                    ImportNode(cn, newNode);

            return newNode;
        }

        #endregion

        #region ======================================== Process Import ========================================

        public void Process(BackgroundWorker worker)
        {
            _Worker = worker;
            string tempDir = null;

            using (var zip = ZipFile.Read(Collector.SrcPath))
            {
                zip.ReadProgress += zip_ReadProgress;
                zip.ExtractProgress += zip_ExtractProgress;

                List<string> paths = Collector.GetAllPaths();

                tempDir = CreateTempDir(DstNode == null ? DstDbDir : DstNode.FDb.RootDir);

                foreach (ZipEntry e in zip)
                {
                    // Extracts only entries the collector lists, and only when their resolved path
                    // lies inside tempDir.
                    if (paths.Contains(e.FileName) && IsInsideDir(tempDir, e.FileName))
                        e.Extract(tempDir, ExtractExistingFileAction.OverwriteSilently);

                    if (worker.CancellationPending)
                        break;
                }

                // A cancellation during extraction removes the temp directory and returns before
                // any node or library is imported.
                if (worker.CancellationPending)
                {
                    try
                    {
                        if (Directory.Exists(tempDir))
                            Directory.Delete(tempDir, true);
                    }
                    catch (Exception) { }
                    return;
                }

                // Directory times are set after all files are extracted, since writing files into
                // a directory changes its times. A leading '/' is dropped because Path.Combine
                // would treat such a name as rooted and return it alone.
                foreach (ZipEntry e in zip)
                    if ((e.IsDirectory || e.FileName.EndsWith("/")) && IsInsideDir(tempDir, e.FileName))
                    {
                        string directoryName = e.FileName.StartsWith("/")
                                                    ? Path.Combine(tempDir, e.FileName.Substring(1))
                                                    : Path.Combine(tempDir, e.FileName);

                        _SetTimes(e, directoryName, false);
                    }

                Collector.Manifest.Init(tempDir);
                BaseNode node = Collector.Manifest.GetRootNode();

                ImportedRootNode = ImportNode(node, DstNode);
                ImportedRootNode.FDb.Save();
            }

            // Libraries whose UniqueKey is already cached are left alone. New ones are marked as
            // user libraries, get an import note appended to Description and are added to the
            // cache. The whole cache is saved once per manifest library.
            if (Collector.Manifest.TCCs != null)
            {
                foreach (TCCLibrary library in Collector.Manifest.TCCs)
                {
                    string key = library.UniqueKey;
                    if (!TCCLibraryManager.Cached.ContainsKey(library.UniqueKey))
                    {
                        library.StorageType = eTCCStorages.User;
                        if (!Helper.IsEmpty(library.Description))
                            library.Description += "\r\n";

                        library.Description += Helper.Fill("imported at {0} with {1}", DateTime.Now, Path.GetFileName(Collector.SrcPath));
                        TCCLibraryManager.Cached.Add(key, library);
                    }
                    TCCLibraryManager.Save(TCCLibraryManager.Cached.Values);
                }
            }

            try
            {
                if (Directory.Exists(tempDir))
                    Directory.Delete(tempDir, true);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resolves the entry against baseDir with leading slashes removed, then compares
        /// case-insensitively against the base plus one trailing separator. So "a/../../x" resolves
        /// outside and returns false. The separator also stops "C:\tmpX" passing as inside
        /// "C:\tmp".
        /// </summary>
        private static bool IsInsideDir(string baseDir, string entryName)
        {
            string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(fullBase, entryName.TrimStart('/', '\\')));
            return target.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        BackgroundWorker _Worker;

        int _Percent;
        string _EntryMsg;
        /// <summary>
        /// Time of the last byte-progress report. It is never reset, so the throttle spans entries.
        /// </summary>
        DateTime? _LastEntryBytesWritten;

        /// <summary>
        /// Reports whole percent of bytes read; for example, 512 of 2048 bytes gives 25. A zero
        /// total reports 0.
        /// </summary>
        void zip_ReadProgress(object sender, ReadProgressEventArgs e)
        {
            long centilePercents = (e.TotalBytesToTransfer > 0) ? (e.BytesTransferred * 100 / e.TotalBytesToTransfer) : 0;
            _Worker.ReportProgress((int)centilePercents, e.CurrentEntry.FileName);
        }

        /// <summary>
        /// Before each entry, progress is the share of entries done: 3 of 12 gives 3 / 0.12 = 25.
        /// Byte progress within an entry reuses that percent and message, adds a byte percent, and
        /// is reported at most once per 300 ms. Setting e.Cancel stops extraction when cancellation
        /// is pending.
        /// </summary>
        void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Extracting_BeforeExtractEntry)
            {
                _Percent = (int)(e.EntriesExtracted / (0.01 * e.EntriesTotal));
                _EntryMsg = Helper.Fill("{0} - ({1}/{2})", e.CurrentEntry.FileName, e.EntriesExtracted, e.EntriesTotal);
                _Worker.ReportProgress(_Percent, _EntryMsg);
            }
            else if (e.EventType == ZipProgressEventType.Extracting_EntryBytesWritten)
            {
                bool skipReport = false;
                if (_LastEntryBytesWritten.HasValue)
                {
                    DateTime currDt = DateTime.Now;
                    TimeSpan diff = currDt.Subtract(_LastEntryBytesWritten.Value);
                    if (diff <= TimeSpan.FromMilliseconds(300))
                        skipReport = true;
                }

                if (!skipReport)
                {
                    string reportMsg = Helper.Fill("{0}   ({1:N0}%)", _EntryMsg, e.BytesTransferred / (0.01 * e.TotalBytesToTransfer));
                    _Worker.ReportProgress(_Percent, reportMsg);

                    _LastEntryBytesWritten = DateTime.Now;
                }
            }

            if (_Worker.CancellationPending)
                e.Cancel = true;
        }

        #endregion
    }
}
