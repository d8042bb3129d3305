using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace CYDENOR.Common
{
    public static partial class Helper
    {
        /// <summary>Writes <paramref name="obj"/> as XmlSerializer XML (UTF-8) to the file <paramref name="path"/>.</summary>
        public static void Serialize<T>(this T obj, string path)
        {
            var ser = new XmlSerializer(obj == null ? typeof(T) : obj.GetType());
            using (var writer = new StreamWriter(path, false, new UTF8Encoding(false)))
                ser.Serialize(writer, obj);
        }

        /// <summary>XmlSerializer text of <paramref name="obj"/>.</summary>
        /// <param name="addDefaultNamespaces">keep the xsi/xsd namespace declarations on the root</param>
        /// <param name="omitEmptyNamespace">drop empty xmlns="" declarations from the text</param>
        /// <param name="omitEncodingXmlAttribute">write the XML declaration without its encoding
        /// (the text is often stored as UTF-8 bytes, where "utf-16" would be wrong)</param>
        /// <param name="forceEmptyNode">write empty elements with an end tag (&lt;a&gt;&lt;/a&gt;, not &lt;a /&gt;)</param>
        public static string SerializeToString<T>(this T obj, bool addDefaultNamespaces = true,
            bool omitEmptyNamespace = false, bool omitEncodingXmlAttribute = false, bool forceEmptyNode = false)
        {
            // A type that lists its derived types (XmlInclude) is written as itself, a derived
            // object with xsi:type, so it reads back as T (e.g. a connection log's records).
            var ser = new XmlSerializer(obj == null || typeof(T).IsDefined(typeof(XmlIncludeAttribute), false) ? typeof(T) : obj.GetType());
            XmlSerializerNamespaces ns = null;
            if (!addDefaultNamespaces)
            {
                ns = new XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);
            }
            var sb = new StringBuilder();
            var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = omitEncodingXmlAttribute };
            if (omitEncodingXmlAttribute)
                sb.Append("<?xml version=\"1.0\"?>").Append(Environment.NewLine);
            using (var sw = new StringWriter(sb))
            using (var xw = XmlWriter.Create(sw, settings))
            {
                if (ns == null) ser.Serialize(xw, obj);
                else ser.Serialize(xw, obj, ns);
            }
            string res = sb.ToString();
            if (omitEmptyNamespace)
                res = res.Replace(" xmlns=\"\"", string.Empty);
            if (forceEmptyNode)
                res = Regex.Replace(res, @"<([\w:.\-]+)((?:\s+[^<>]*?)?)\s*/>", "<$1$2></$1>");
            return res;
        }

        public static T DeserializeFromString<T>(this string xml)
        {
            var ser = new XmlSerializer(typeof(T));
            using (var sr = new StringReader(xml))
                return (T)ser.Deserialize(sr);
        }

        public static T DeserializeFromFile<T>(this string path)
        {
            var ser = new XmlSerializer(typeof(T));
            using (var fs = File.OpenRead(path))
                return (T)ser.Deserialize(fs);
        }

        /// <summary>BinaryFormatter bytes of <paramref name="obj"/>.</summary>
        public static byte[] SerializeToBinary<T>(T obj)
        {
            var bf = new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }
    }
}
