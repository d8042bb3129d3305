/*
 * Describes a metadata snapshot as an XML manifest: its version, minimum application version,
 * storage format, full-or-delta flag and the expected hash of each item, and checks a file's hash
 * against that list. Version fields are stored as strings and exposed as parsed Version values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace MellaVan.Data
{
    [Serializable]
    [XmlRoot("Manifest")]
    public class MetaSnapshotManifest
    {
        /// <summary>
        /// XmlSerializer calls this constructor first and then overwrites Date and Items with the
        /// document's contents, so a manifest built in code starts stamped with local time and an
        /// empty item list.
        /// </summary>
        public MetaSnapshotManifest()
        {
            this.Date = DateTime.Now;
            this.Items = new List<MetaSnapshotItem>();
        }

        [XmlElement("Version")]
        public string VersionStr { get; set; }

        [XmlElement("Date")]
        public DateTime Date { get; set; }

        [XmlElement("AppMinVersion")]
        public string AppMinVersionStr { get; set; }

        [XmlElement("Format")]
        public eFileMetaStorageFormat Format { get; set; }

        /// <summary>
        /// Полный или дельта-снапшот
        /// </summary>
        [XmlElement("Full")]
        public bool Full { get; set; }

        [XmlArray("Items")]
        [XmlArrayItem("i")]
        public List<MetaSnapshotItem> Items { get; set; }

        [XmlIgnore]
        public Version Version
        {
            // Parses on every read, so an empty string gives null while a malformed one makes the
            // Version constructor throw; the setter stores value.ToString(), so 1.2.3 round-trips
            // as "1.2.3".
            get
            {
                if (Helper.IsEmpty(this.VersionStr)) return null;
                return new Version(this.VersionStr);
            }
            set
            {
                this.VersionStr = value == null ? null : value.ToString();
            }
        }

        [XmlIgnore]
        public Version AppMinVersion
        {
            get
            {
                if (Helper.IsEmpty(this.AppMinVersionStr)) return null;
                return new Version(this.AppMinVersionStr);
            }
            set
            {
                this.AppMinVersionStr = value == null ? null : value.ToString();
            }
        }


        /// <summary>
        /// Возвращает true если хеш файла соответствует указанному в манифесте
        /// </summary>
        public bool ValidateItem(string itemName, string hash)
        {
            // Names and hashes are both compared ignoring case, so a hex hash "AB12" matches
            // "ab12"; an unknown item name throws rather than returning false.
            var item = this.Items.Where(o => o.Name.Equals(itemName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            if (item == null)
                throw new Exception(Helper.Fill("Metabase item '{0}' was not found in snapshot manifest", itemName));

            bool result = item.Hash.Equals(hash, StringComparison.OrdinalIgnoreCase);

            return result;
        }
    }
}
