using System;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Custom attribute class for enums of RC5OpsApp.
    /// Contains enum's version, and the container class' name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, Inherited = true)]
    public class EnumVersion : Attribute
    {
        /// <summary>
        /// Returns the EnumVersion attached to T, or a new placeholder tagged "UNKNOWN" if T has
        /// none, so callers never get null.
        /// </summary>
        public static EnumVersion For<T>() where T : Enum
        {
            var t = typeof(T);
            // Only looks at T itself. An enum tagged with EnumLastVersion alone gets the
            // placeholder here; use EnumLastVersion.For to follow that link.
            if (Attribute.GetCustomAttribute(t, typeof(EnumVersion)) is EnumVersion attribute)
                return attribute;

            // The placeholder uses the enum's own name for both TypeName and Name, and leaves the
            // path and revision empty.
            var vers       = "UNKNOWN";
            var typeName   = t.Name;
            var name       = t.Name;
            return new EnumVersion(typeName, name, vers, string.Empty, string.Empty);
        }

        /// <summary>
        /// The arguments map one to one onto the properties, in this order, as the
        /// [EnumVersion(...)] usages on the enums rely on.
        /// </summary>
        public EnumVersion(string typeName, string enumName, string version, string filePath, string releaseTag)
        {
            TypeName   = typeName;
            Name       = enumName;
            // Version is the only settable property, so it can be changed after the attribute is
            // read.
            Version    = version;
            FilePath   = filePath;
            CommitHash = releaseTag;
        }

        /// <summary>
        /// Name of the RC type in RC.
        /// </summary>
        public string TypeName { get; }

        /// <summary>
        /// Name of the RC enum in RC.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Version of the enum.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Path to the header that defines the enum.
        /// </summary>
        public string FilePath { get; }

        /// <summary>
        /// Source revision of the header that defines the enum.
        /// </summary>
        public string CommitHash { get; }
    }
}
