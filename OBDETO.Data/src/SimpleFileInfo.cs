using System;
using System.IO;
using Ionic.Zip;

namespace OBDETO.Data
{
    /// <summary>
    /// A file found by a collector: on disk, in an export archive or in a legacy XML export.
    /// Path is what identifies the file to the source (full disk path, archive entry name or
    /// legacy data key); Node_vId is the node that claimed it.
    /// </summary>
    public class SimpleFileInfo
    {
        public SimpleFileInfo(string node_vId, string path, string name, DateTime time, long size)
        {
            Node_vId = node_vId;
            Path = path;
            Name = name;
            Time = time;
            Size = size;
        }

        public SimpleFileInfo(string node_vId, FileInfo file)
            : this(node_vId, file.FullName, file.Name, file.LastWriteTime, file.Length)
        {
            DirectoryName = file.DirectoryName;
        }

        /// <summary>
        /// The entry name keeps the archive's forward slashes; DirectoryName uses the platform's
        /// separator, as node directories are built with Path.Combine. A directory entry ("a/b/")
        /// has an empty Name and the directory itself as DirectoryName.
        /// </summary>
        public SimpleFileInfo(string node_vId, ZipEntry entry)
            : this(node_vId, entry.FileName, System.IO.Path.GetFileName(entry.FileName), entry.LastModified, entry.UncompressedSize)
        {
            DirectoryName = System.IO.Path.GetDirectoryName(entry.FileName) ?? "";
        }

        public string Node_vId { get; set; }
        public string Path { get; private set; }
        public string Name { get; private set; }
        public string DirectoryName { get; private set; }
        public DateTime Time { get; private set; }
        public long Size { get; private set; }
    }
}
