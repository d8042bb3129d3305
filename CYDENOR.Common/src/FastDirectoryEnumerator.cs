// Members of CYDENOR.Common that part 008 (OBDETO.Automation) uses and that the library did not hold yet.
using System.Collections.Generic;
using System.IO;

namespace CYDENOR.Common
{
    /// <summary>
    /// Lists the files of a folder lazily, one FileData per file, so a search over a large tree
    /// can stop early without reading it whole.
    /// </summary>
    public static class FastDirectoryEnumerator
    {
        public static IEnumerable<FileData> EnumerateFiles(string path, string searchPattern, SearchOption searchOption)
        {
            foreach (var file in Directory.EnumerateFiles(path, searchPattern, searchOption))
                yield return new FileData(file);
        }
    }

    /// <summary>One file found by FastDirectoryEnumerator.</summary>
    public sealed class FileData
    {
        public FileData(string path)
        {
            Path = path;
        }

        /// <summary>Full path of the file.</summary>
        public string Path { get; private set; }
    }
}
