using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using OBDETO.Data;

namespace OBDETO.RC5.Wcf.Common
{
    /// <summary>
    /// Information about one object converter library of the comms server (rccomms*.dll): its path,
    /// name and the firmware version it converts for. The version is the file version of the
    /// library, or, where the file carries none, the last version number in its name
    /// (e.g. "rccomms_2.76.0.dll" gives 2.76.0).
    /// </summary>
    [Serializable]
    public class rccommsInfo : IConverterDllInfo
    {
        public rccommsInfo(string path)
        {
            if (!System.IO.File.Exists(path))
            {
                throw new System.IO.FileNotFoundException("Converter not found", path);
            }

            Path = path;
            Name = System.IO.Path.GetFileNameWithoutExtension(path);
            Ver = GetFileVer(path) ?? GetNameVer(Name);
        }

        public Version Ver { get; private set; }

        public string Path { get; private set; }

        public string Name { get; private set; }

        private static Version GetFileVer(string path)
        {
            try
            {
                var fvi = FileVersionInfo.GetVersionInfo(path);
                if (fvi.FileMajorPart > 0 || fvi.FileMinorPart > 0)
                {
                    return new Version(fvi.FileMajorPart, fvi.FileMinorPart, fvi.FileBuildPart, fvi.FilePrivatePart);
                }
            }
            catch { }
            return null;
        }

        private static Version GetNameVer(string name)
        {
            var ms = Regex.Matches(name, @"\d+(\.\d+){1,3}");
            if (ms.Count > 0)
            {
                return new Version(ms[ms.Count - 1].Value);
            }
            return null;
        }

        public override string ToString()
        {
            return string.Format("{0} v{1}", Name, Ver);
        }
    }
}
