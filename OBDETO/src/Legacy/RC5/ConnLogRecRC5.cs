/*
 * Holds one connection log entry for XML serialization, with every field as an attribute. Pos and
 * Event are always written, while the ShouldSerialize methods let XmlSerializer omit Time when it
 * is DateTime.MinValue, ErrorReason when it is not positive and DataId when it is null or empty.
 */
using System;
using System.Xml.Serialization;
using OBDETO.Data;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.Legacy.RC5
{
    [Serializable]
    public sealed class ConnLogRecRC5
    {
        
        [XmlAttribute]
        public int Pos { get; set; }

        [XmlAttribute]
        public DateTime Time { get; set; }
        public bool ShouldSerializeTime()
        {
            return Time != DateTime.MinValue;
        }

        [XmlAttribute]
        public Int32 Event { get; set; }

        [XmlAttribute]
        public Int32 ErrorReason { get; set; }
        public bool ShouldSerializeErrorReason()
        {
            return ErrorReason > 0;
        }
                
        [XmlAttribute]
        public String DataId { get; set; }
        public bool ShouldSerializeDataId()
        {
            return !String.IsNullOrEmpty(DataId);
        }

    }
}
