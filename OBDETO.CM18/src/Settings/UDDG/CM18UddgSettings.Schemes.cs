using System.Collections.Generic;
using System.Xml.Serialization;
using OBDETO.Data.UDDG;

namespace OBDETO.CM18.Settings.UDDG
{
    public partial class CM18UddgSettings
    {
        /// <summary>Схемы UDDG устройства (не более MAX_SCHEMA_COUNT)</summary>
        [XmlArray("Schemes"), XmlArrayItem("Scheme")]
        public List<UDDGSchema> Schemes { get; set; } = new List<UDDGSchema>();
    }
}
