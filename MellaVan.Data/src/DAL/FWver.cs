/*
 * Holds a table row with a device series, version text and commit details, and exposes the text as
 * a System.Version. It writes itself to a binary form that is either compact or full, the full
 * form adding the commit date, description and commit id.
 */
using System;
using System.Data.Linq.Mapping;
using CYDENOR.Common;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.IO;

namespace MellaVan.Data.DAL
{
    [Table]
    public class FWver : IIdObj, IBinarySerializable
    {
        [Column] public int Id { get; set; }

        [Column] public eDevSeries DevSeriesId { get; set; }

        [Column(Name = "Version"), StringLength(20)]
        public string VersionStr { get; set; }

        /// <summary>
        /// Parsed on every read: null when Helper.IsEmpty reports the text empty, otherwise new
        /// Version, which throws on text that is not a valid version.
        /// </summary>
        [XmlIgnore]
        public Version Version
        {
            get
            {
                if (Helper.IsEmpty(VersionStr)) return null;
                else
                    return new Version(VersionStr);
            }
        }

        /// <summary>
        /// FullTableOnly fields are left out of CSVHelper.Save output selected by the Column
        /// attribute unless skipIgnoreInSnapshot is set. They are also left out of the binary form
        /// unless full is true.
        /// </summary>
        [FullTableOnly, Column] public DateTime CommitDate { get; set; }

        [Column, FullTableOnly, StringLength(3500)]
        public string Description { get; set; }

        [FullTableOnly, Column, StringLength(50)] public string CommitId { get; set; }

        public override string ToString()
        {
            return VersionStr;
        }

        public void Serialize(BinaryWriter writer, bool full)
        {
            writer.Write(Id);
            writer.WriteEnum(DevSeriesId);
            writer.WriteNullable(VersionStr);
            // The stream carries no marker for the optional fields, so Deserialize must be called
            // with the same full value that Serialize used.
            if (full)
            {
                writer.Write(CommitDate);
                writer.WriteNullable(Description);
                writer.WriteNullable(CommitId);
            }
        }

        public void Deserialize(BinaryReader reader, int recVer, bool full)
        {
            Id = reader.ReadInt32();
            DevSeriesId = reader.ReadEnum<eDevSeries>();
            VersionStr = reader.ReadNullableString();
            if (full)
            {
                CommitDate = reader.ReadDateTime();
                Description = reader.ReadNullableString();
                CommitId = reader.ReadNullableString();
            }
        }
        int IBinarySerializable.GetRecordObjVer() { return 1; }
    }
}
