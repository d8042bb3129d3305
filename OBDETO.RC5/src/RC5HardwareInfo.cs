using System;
using System.Text.RegularExpressions;
using CYDENOR.Common;
using MellaVan.Data.DAL;

namespace OBDETO.RC5
{
    /// <summary>
    /// Version information of one RC5 module (MPM, DRVM, PSM, IOM): the numeric version, the
    /// hardware project and signature, and the version string the module reports.
    /// </summary>
    public class RC5HardwareInfo
    {
        private static readonly Regex VerRegex = new Regex(@"(\d+)\.(\d+)(?:\.(\d+))?(?:\.(\d+))?");

        public RC5HardwareInfo(Version ver, int proj, int sign, eSoftTypes type)
        {
            Ver = ver;
            Proj = proj;
            Sign = sign;
            Type = type;
            VerStr = ComposeVerString(type, ver);
        }

        public eSoftTypes Type { get; private set; }
        public Version Ver { get; private set; }
        public int Proj { get; private set; }
        public int Sign { get; private set; }
        public string VerStr { get; set; }

        /// <summary>
        /// "major.minor", plus ".build" for MPM (or when the build is positive), plus ".revision"
        /// when the revision (the slave offset) is positive; null for a null version.
        /// </summary>
        public static string ComposeVerString(eSoftTypes type, Version ver)
        {
            if (ver == null)
                return null;

            string res = Helper.Fill("{0}.{1}", ver.Major, ver.Minor);
            if ((type == eSoftTypes.Mpm && ver.Build >= 0) || ver.Build > 0)
                res += Helper.Fill(".{0}", ver.Build < 0 ? 0 : ver.Build);
            if (ver.Revision > 0)
                res += Helper.Fill(".{0}", ver.Revision);
            return res;
        }

        /// <summary>
        /// Takes the first "a.b[.c[.d]]" in the text as the version; throws FormatException when
        /// the text holds none.
        /// </summary>
        public static RC5HardwareInfo Parse(eSoftTypes type, string verStr)
        {
            if (verStr == null)
                throw new ArgumentNullException("verStr");

            var m = VerRegex.Match(verStr);
            if (!m.Success)
                throw new FormatException(Helper.Fill("No version found in '{0}'", verStr));

            var ver = new Version(m.Value);
            var res = new RC5HardwareInfo(ver, 0, 0, type);
            res.VerStr = verStr;
            return res;
        }

        /// <summary>
        /// MPM firmware version as major.minor.build, the form the object version history uses, with
        /// the revision kept when the string gives a positive one; null for an empty or unparsable string.
        /// </summary>
        public static Version GetMPMVer(string verStr)
        {
            if (Helper.IsEmpty(verStr))
                return null;

            try
            {
                var ver = Parse(eSoftTypes.Mpm, verStr).Ver;
                return ver.Revision > 0 ? ver : new Version(ver.Major, ver.Minor, ver.Build < 0 ? 0 : ver.Build);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        public override string ToString()
        {
            return VerStr;
        }
    }
}
