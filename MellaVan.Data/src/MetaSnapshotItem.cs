using System;
using System.Xml.Serialization;

namespace MellaVan.Data
{
    /// <summary>
    /// Элемент манифеста снапшота: имя файла таблицы в архиве и MD5-хеш её текста
    /// </summary>
    [Serializable]
    public class MetaSnapshotItem
    {
        public MetaSnapshotItem()
        {
        }

        public MetaSnapshotItem(string name)
        {
            this.Name = name;
        }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Hash")]
        public string Hash { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
