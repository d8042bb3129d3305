/*
 * One connection log record, serialized as XML attributes; Time and DataId are left out when
 * unset.
 */
using System;
using System.Xml.Serialization;

namespace OBDETO.Legacy.CM15
{
    [Serializable()]
    public sealed class ConnLogRecCM15
    {
        [XmlAttribute]
        public Int32 Pos { get; set; }
        [XmlAttribute]
        public DateTime Time { get; set; }
        /// <summary>
        /// XmlSerializer finds this through the ShouldSerialize naming pattern, and returning false
        /// drops the attribute.
        /// </summary>
        public bool ShouldSerializeTime() { return Time != default(DateTime); }
        [XmlAttribute]
        public Int32 Event { get; set; }
        [XmlAttribute]
        public String DataId { get; set; }
        public bool ShouldSerializeDataId() { return !String.IsNullOrEmpty(DataId); }
        [XmlAttribute]
        public byte[] DispatcherData { get; set; }
    }
}
