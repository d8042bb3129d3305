using System;
using System.Xml.Serialization;
using MellaVan.Data.Dto;

namespace MellaVan.Data.DAL
{
    public partial class StructType
    {
        /// <summary>
        /// Структура не задаёт списка диапазонов версий ПО: её окно FWMin/FWMax берётся из членов
        /// (SetFWMinMax), поэтому FWs всегда null.
        /// </summary>
        [XmlIgnore]
        public FwRanges FWs { get { return null; } }
    }
}
