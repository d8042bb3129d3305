using System;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Custom attribute for storing the version number of an enumeration and the file and revision number that
    /// the enumeration came from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class EnumVersionAttribute : Attribute
    {
        public string DnpVersion;
        public string Version;
        public string File;
        public string Revision;
        public string TypeName;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dnpVersion">The DNP enumeration version number.</param>
        /// <param name="typeName">The name of the type (eg DoeBusSegmentTypes).</param>
        /// <param name="version">The version number.</param>
        /// <param name="file">The path to the file.</param>
        /// <param name="revision">The revision number of the file where the version comes from.</param>
        public EnumVersionAttribute(string dnpVersion, string typeName, string version, string file, string revision)
        {
            DnpVersion = dnpVersion;
            Version = version;
            File = file;
            Revision = revision;
            TypeName = typeName;
        }
    }
}
