using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.CM15.Structs.Tar;

namespace OBDETO.CM15
{
    public partial class CM15FirmwarePack
    {
        /// <summary>
        /// Opens a firmware pack (tar of "dir/file" entries) and reads every component it holds. The
        /// assembly version is composed from the objects.yml CommsSettings version; when the pack has
        /// none, it is taken from the Metabase entry of the pack (by name or MD5), if any.
        /// </summary>
        public static CM15FirmwarePack Create(string path, Metabase meta = null)
        {
            var res = new CM15FirmwarePack();
            res.Path = path;
            res.Filename = System.IO.Path.GetFileName(path);
            res.Name = System.IO.Path.GetFileNameWithoutExtension(path);
            res.Date = File.GetLastWriteTime(path);

            using (var stream = File.OpenRead(path))
            {
                var tar = new TarReader(stream);
                while (tar.MoveNext(false))
                {
                    // Directory entries carry no component
                    if (tar.FileInfo.EntryType == EntryType.Directory || tar.FileInfo.FileName.EndsWith("/"))
                        continue;
                    res.AddNextItem(tar);
                }
            }

            res.MPMver = res._MPM != null ? res._MPM.FileVersion : null;
            res.PSMver = res._PSM != null ? res._PSM.FileVersion : null;
            res.DRVMver = res._DRVM != null ? res._DRVM.FileVersion : null;
            res.IOMver = res._IOM != null ? res._IOM.FileVersion : null;
            res.CPMver = res._CPM != null ? res._CPM.FileVersion : null;
            res.HostVer = res._Host != null ? res._Host.FileVersion : null;
            res.MenuVer = res._Menu != null ? res._Menu.FileVersion : null;
            res.CommsVer = res._Comms != null ? res._Comms.FileVersion : null;

            int commsObjVer;
            if (res._objVers != null && res._objVers.TryGetValue(eWellknownObjects.CYDENOR_COMMSSETTINGS, out commsObjVer))
                res.Version = Structs.CM15Helper.ComposeFwVer(res.VersionStr, eWellknownObjects.CYDENOR_COMMSSETTINGS, commsObjVer);

            if (res.Version == null)
            {
                var info = FindMetabaseInfo(meta, path);
                if (info != null)
                    res.Version = ComposeFwVer(info, res.VersionStr);
            }
            return res;
        }

        /// <summary>
        /// The comms image starts with its version text; the first "n.n[.n]" of it is the version.
        /// </summary>
        private static string ParseCommsFileVersion(string file, TarReader tar, out string rawStr)
        {
            using (var mem = new MemoryStream())
            {
                tar.Read(mem, 200);
                rawStr = Helper.ToZeroTerminatedAsciiString(mem.ToArray(), ' ').Trim();
            }
            var m = Regex.Match(rawStr, @"\d+(\.\d+)+");
            if (!m.Success)
                m = Regex.Match(file, @"\d+(\.\d+)+");
            return m.Success ? m.Value : null;
        }
    }
}
