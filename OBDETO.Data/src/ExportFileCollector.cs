/*
 * Turns files found on local disk into SimpleFileInfo entries tagged with the node's vId,
 * supplying the base collector's directory-listing and single-file hooks.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data.Nodes;

namespace OBDETO.Data
{
    /// <summary>
    ///  CM数据包文件收集器
    /// </summary>
    public class ExportFileCollector : FileCollectorBase
    {
        public ExportFileCollector(BaseNode node, CMSettingLoader stngsLoader)
            : base(node, stngsLoader)
        {
        }

        protected override IEnumerable<SimpleFileInfo> GetDirectoryFiles(BaseNode node, string dir, string pattern, bool recursive)
        {
            // Recursive searches all subfolders; the Select is lazy, so FileInfo objects are built
            // only when enumerated.
            if (Directory.Exists(dir))
                return Directory.GetFiles(dir, pattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).Select(o => new SimpleFileInfo(node.vId, new FileInfo(o)));
            // A missing directory yields an empty sequence instead of an exception.
            return new SimpleFileInfo[] { };
        }

        protected override void AddFileIfExists(BaseNode node, List<SimpleFileInfo> list, string path)
        {
            // A null list, empty path or absent file is silently skipped, so callers need no
            // existence check.
            if (list != null && !Helper.IsEmpty(path) && File.Exists(path))
            {
                SimpleFileInfo file = new SimpleFileInfo(node.vId, new FileInfo(path));
                list.Add(file);
            }
        }
    }
}
