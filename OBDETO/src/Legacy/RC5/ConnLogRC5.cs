using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBDETO.Legacy.RC5
{
    /// <summary>
    /// Connection log of one RC5 session read from a legacy export: the log time, its data key and
    /// the records grouped by order number.
    /// </summary>
    [Serializable]
    public sealed class ConnLogRC5
    {
        /// <summary>
        /// Data key of the log node in the export
        /// </summary>
        [XmlAttribute]
        public string Id { get; set; }

        /// <summary>
        /// Time of the log, taken from the node name
        /// </summary>
        [XmlAttribute]
        public DateTime Time { get; set; }

        public bool ShouldSerializeTime()
        {
            return Time != DateTime.MinValue;
        }

        [XmlArray]
        [XmlArrayItem("i")]
        public List<ConnLogRecRC5> Records { get; set; }

        /// <summary>
        /// A null list and an empty list both count as empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return Records == null || Records.Count == 0; }
        }

        public bool ShouldSerializeRecords()
        {
            return !IsEmpty;
        }
    }
}
