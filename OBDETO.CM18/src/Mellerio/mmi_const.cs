/*
 * Reads and writes one constant as a single XML attribute, where the attribute's name is Name and
 * its text is Value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace OBDETO.CM18.Mellerio
{
    [Serializable()]
    public class mmi_const : IXmlSerializable
    {
        public const string XML_ROOT = "const";

        public mmi_const()
        {
        }

        public mmi_const(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Only the first attribute of a "const" element is taken; any others are ignored. The
        /// final Read moves past the element start, and any other element is left unread.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element
                && reader.LocalName == XML_ROOT)
            {
                if (reader.HasAttributes)
                {
                    reader.MoveToAttribute(0);
                    this.Name = reader.Name;
                    this.Value = reader.Value;
                }
                reader.Read();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // Name becomes the attribute name, so it must be a valid XML name.
            writer.WriteAttributeString(this.Name, this.Value);
        }

        #endregion

        public override string ToString()
        {
            return string.Format("{0}={1}", this.Name, this.Value);
        }
    }
}
