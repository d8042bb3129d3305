/*
 * Reads a zip-packaged Linux update and works out its version, its kernel entry and its root file
 * system entry. Create is the only way to build an instance. It reads the version first, then
 * scans the entries for the kernel and rootfs names, and throws IncorrectRC5LinuxPack if any of
 * the three is missing. Extract then copies those two named entries to paths the caller gives.
 * Each method opens the archive anew, so no handle is held between calls.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Ionic.Zip;
using CYDENOR.Common;

namespace OBDETO.RC5.Linux
{
    public class RC5LinuxPack
    {
        public string Path { get; private set; }
        public Version Version { get; private set; }
        public string KernelEntryName { get; private set; }
        public string RootFsEntryName { get; private set; }

        /// <summary>
        /// The checks run version first, then kernel, then rootfs, so an archive that lacks both a
        /// version and a kernel reports only the missing version.
        /// </summary>
        public static RC5LinuxPack Create(string zipPath)
        {
            var pack = new RC5LinuxPack();
            pack.Path = zipPath;
            pack.Version = GetVersion(zipPath);
            if (pack.Version == null)
                throw new IncorrectRC5LinuxPack("Version info not found");

            pack.SearchFiles();

            if (Helper.IsEmpty(pack.KernelEntryName))
                throw new IncorrectRC5LinuxPack("Kernel file not found");
            if (Helper.IsEmpty(pack.RootFsEntryName))
                throw new IncorrectRC5LinuxPack("RootFs file not found");

            return pack;
        }

        /// <summary>
        /// Tries three sources in order and returns the first hit: the first line of any entry
        /// whose name contains "version.txt", tested against two patterns, then the text after the
        /// last "_v" in a kernel or uImage entry name. Returns null when nothing matches. Matched
        /// text that Version cannot parse throws instead.
        /// </summary>
        private static Version GetVersion(string zipPath)
        {
            //rc02-linux_11_07_02_-ota_update
            //linux 1.1.3 31.08.2017
            using (var zipFile = ZipFile.Read(zipPath))
            {
                foreach (var entry in zipFile.Entries)
                {
                    if (!entry.IsDirectory && entry.FileName.Contains("version.txt"))
                    {
                        using (var stream = new MemoryStream())
                        {
                            entry.Extract(stream);
                            stream.Position = 0;
                            using (var reader = new StreamReader(stream))
                            {
                                string firstLine = reader.ReadLine();
                                var match = Regex.Match(firstLine, @"\s*rc02\-linux_(\d+)_(\d+)_(\d+).*");
                                // A Groups.Count of 4 is the whole match plus the three captured
                                // numbers, which are joined as "major.minor.build".
                                if (match.Success && match.Groups.Count == 4)
                                {
                                    var str = Helper.Fill("{0}.{1}.{2}",  match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value);
                                    return new Version(str);
                                }

                                // This second format is matched without regard to case and needs
                                // whitespace after the third number.
                                match = Regex.Match(firstLine, @"\s*linux\s+(\d+)\.(\d+)\.(\d+)\s+.*", RegexOptions.IgnoreCase);
                                if (match.Success && match.Groups.Count == 4)
                                {
                                    var str = Helper.Fill("{0}.{1}.{2}", match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value);
                                    return new Version(str);
                                }
                            }
                        }
                    }
                }
                //ak sa uvedenym sposobov verzia nenajde - skusame tento spot
                foreach (var entry in zipFile.Entries)
                {
                    if (!entry.IsDirectory)
                    {
                        if (entry.FileName.Contains("kernel") || entry.FileName.Contains("uImage"))
                        {
                            string m = "_v";
                            int index = entry.FileName.LastIndexOf(m);
                            // index > 0 also rejects a name that starts with "_v". For a name
                            // ending in "_v1.2.3.bin", the text after the marker, minus the
                            // suffix, is "1.2.3".
                            if (index > 0)
                            {
                                string str = entry.FileName.Substring(index + m.Length).RemoveSuffixI(".bin");
                                return new Version(str);
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Each matching entry overwrites the earlier one, so the last matching name in archive
        /// order wins. A name containing both "kernel" and "rootfs" counts as the kernel, because
        /// that test runs first.
        /// </summary>
        private void SearchFiles()
        {
            using (var zipFile = ZipFile.Read(Path))
            {
                foreach (var entry in zipFile.Entries)
                {
                    if (!entry.IsDirectory)
                    {
                        if (entry.FileName.Contains("kernel") || entry.FileName.Contains("uImage"))
                        {
                            KernelEntryName = entry.FileName;
                        }
                        else if (entry.FileName.Contains("rootfs"))
                        {
                            RootFsEntryName = entry.FileName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must run on a pack returned by Create, since entries are matched by exact FileName
        /// against the stored names. Old output files are deleted first, so a path whose entry is
        /// not found ends up absent rather than stale.
        /// </summary>
        internal void Extract(string kernelPath, string rootfsPath)
        {
            if (File.Exists(kernelPath))
                File.Delete(kernelPath);

            if (File.Exists(rootfsPath))
                File.Delete(rootfsPath);

            using (var zipFile = ZipFile.Read(Path))
            {
                foreach (var entry in zipFile.Entries)
                {
                    if (entry.FileName == KernelEntryName)
                    {
                        using (var stream = File.Create(kernelPath))
                            entry.Extract(stream);
                        // continue keeps the kernel entry from also being tested against the
                        // rootfs name.
                        continue;
                    }

                    if (entry.FileName == RootFsEntryName)
                    {
                        using (var stream = File.Create(rootfsPath))
                            entry.Extract(stream);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the version when one is known, otherwise the default type name.
        /// </summary>
        public override string ToString()
        {
            if (Version != null)
                return Version.ToString();

            return base.ToString();
        }
    }
}
