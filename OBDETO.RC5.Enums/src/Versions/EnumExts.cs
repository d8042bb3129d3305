/*
 * Two attributes attach version metadata to enums. EnumVersion records the class, enum name,
 * version, header path and label that a definition mirrors. EnumLastVersion, placed on a LastVer
 * enum, names the versioned enum type it corresponds to. Both classes only store their constructor
 * arguments and return them through read-only properties, so reading them back takes reflection on
 * the enum type.
 */
using System;

namespace OBDETO.RC5.Enums.Versions
{
    /// <summary>
    /// enum last available definition
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, Inherited = false, AllowMultiple = false)]
    public sealed class EnumLastVersion : Attribute
    {
        /// <summary>
        /// This is set once by the constructor. AllowMultiple = false limits an enum to a single
        /// such link.
        /// </summary>
        readonly Type tEnumLastVersion;

        // This is a positional argument
        public EnumLastVersion(Type type)
        {
            this.tEnumLastVersion = type;
        }

        public Type EnumLastVersionType
        {
            get { return tEnumLastVersion; }
        }
    }
    /// <summary>
    /// enum actual version and description
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, Inherited = false, AllowMultiple = true)]
    public sealed class EnumVersion : Attribute
    {
        /// <summary>
        /// AllowMultiple = true lets one enum carry several of these, each an independent instance
        /// with its own strings.
        /// </summary>
        readonly string fileDescr,
                        enumDescr,
                        enumName,
                        enumVersion,
                        fromFile;
        /// <summary>
        /// This defaults to false. The enum usages pass only five arguments, so IsLatestVersion
        /// reads false for them, and the newest layout is marked by EnumLastVersion instead.
        /// </summary>
        readonly bool bLastVersion;
        public EnumVersion
            (
                string enumDescr,
                string enumName,
                string enumVersion,
                string fromFileWhere,
                string fileDescr,
                bool lastVersion = false
            )
        {
            this.fileDescr = fileDescr;
            this.enumDescr = enumDescr;
            this.enumName = enumName;
            this.bLastVersion = lastVersion;
            this.enumVersion = enumVersion;
            this.fromFile = fromFileWhere;
        }

        public string EnumDescription
        {
            get { return enumDescr; }
        }

        public string EnumName
        {
            get { return enumName; }
        }
        /// <summary>
        /// This returns the third constructor argument. It cannot be renamed to EnumVersion,
        /// because C# forbids a member named like its enclosing type.
        /// </summary>
        public string EnumVersion1
        {
            get { return enumVersion; }
        }

        public string FileDescription
        {
            get { return fileDescr; }
        }
        public string FileWhere
        {
            get { return fromFile; }
        }

        public bool IsLatestVersion
        {
            get { return bLastVersion; }
        }
    }
}
