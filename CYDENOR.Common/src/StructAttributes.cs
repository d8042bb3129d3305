using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace CYDENOR.Common
{
    /// <summary>Flags of an <see cref="XmlTagAttribute"/>: Draft and Secret members are kept out of
    /// the lists shown to users.</summary>
    [Flags]
    public enum eTagFlags
    {
        None = 0,
        Draft = 1,
        Secret = 2,
    }

    /// <summary>The tag under which an enum member or field is written to XML and files.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class XmlTagAttribute : Attribute
    {
        public XmlTagAttribute(string tag) : this(tag, eTagFlags.None) { }

        public XmlTagAttribute(string tag, eTagFlags flags)
        {
            Tag = tag;
            Flags = flags;
        }

        public string Tag { get; private set; }
        public eTagFlags Flags { get; private set; }
    }

    /// <summary>Marks a device struct as version <see cref="Version"/> of the well-known object <see cref="Wko"/>.</summary>
    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DataStructAttribute : Attribute
    {
        public DataStructAttribute(eWellknownObjects wko, int version)
        {
            Wko = wko;
            Version = version;
        }

        public eWellknownObjects Wko { get; private set; }
        public int Version { get; private set; }
    }

    /// <summary>One version of a device struct: its type, object version and marshalled size. The
    /// version comes from the type's <see cref="DataStructAttribute"/>, else from its "_vN" name suffix.</summary>
    public class StructVerInfo
    {
        public StructVerInfo(Type type)
        {
            Type = type;
            var ds = (DataStructAttribute)Attribute.GetCustomAttribute(type, typeof(DataStructAttribute));
            if (ds != null)
                Version = ds.Version;
            else
            {
                var m = Regex.Match(type.Name, @"_v(\d+)$");
                if (!m.Success)
                    throw new ArgumentException("No version in struct name " + type.Name);
                Version = int.Parse(m.Groups[1].Value);
            }
            Size = Marshal.SizeOf(type);
        }

        public Type Type { get; private set; }
        public int Version { get; private set; }
        public int Size { get; private set; }

        public override string ToString()
        {
            return string.Format("{0} v{1} size={2}", Type.Name, Version, Size);
        }
    }
}
