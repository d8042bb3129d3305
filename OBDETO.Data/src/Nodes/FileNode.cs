/*
 * A document node tied to a file on disk. The file's path is NodeDir plus a file-system form of
 * the node name plus Ext. The node can open that file through the shell, and on rename it moves
 * the file before calling UpdateBase.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using CYDENOR.Common;

namespace OBDETO.Data.Nodes
{
    [Serializable]
    public sealed class FileNode : BaseNode
    {
        #region static

        public static string[] AllowedFileExts = new[] { ".doc", ".docx", ".txt", ".xls", ".xlsx", ".pdf" };

        #endregion

        #region C'tor

        public FileNode() { }

        #endregion

        #region BaseNode

        public override int NameMaxLen { get { return 100; } }

        #endregion

        #region Properties

        [ReadOnly(true)]
        public String Ext { get; set; }

        #endregion

        #region Methods


        /// <summary>
        /// With beforeRename true the path is built from OldName, which Rename uses to find the
        /// file under its existing name.
        /// </summary>
        public String GetLinkedFilePath(bool beforeRename = false)
        {
            var fsName = BaseNode.GetFSName(beforeRename ? OldName : Name);
            var fileName = Helper.Fill("{0}{1}", fsName, Ext);
            var path = Path.Combine(NodeDir, fileName);
            return path;
        }

        public void OpenDocument()
        {
            var path = GetLinkedFilePath();

            // A missing file is ignored without error; UseShellExecute lets the operating system
            // open the file with its associated program.
            if (File.Exists(path))
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        #endregion

        #region BaseNode

        /// <summary>
        /// The old path must be read before Name changes. File.Move is skipped when both paths
        /// match, as when two names give the same file-system name.
        /// </summary>
        public override void Rename(string newName)
        {
            var oldPath = GetLinkedFilePath(true);
            Name = newName;
            var newPath = GetLinkedFilePath(false);
            if (oldPath != newPath)
                File.Move(oldPath, newPath);

            UpdateBase();
        }

        #endregion

        #region Clone

        public FileNode Clone()
        {
            // MemberwiseClone is shallow, so reference-typed fields are shared with the copy.
            return (FileNode)MemberwiseClone();
        }

        #endregion
    }
}
