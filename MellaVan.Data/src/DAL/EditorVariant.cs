/*
 * Maps one editor variant row for LINQ to SQL and moves it through a binary stream. Serialize and
 * Deserialize share a fixed order of the five int columns. The linked ConditionGroup and
 * EditorConfig objects travel only as their ids.
 */
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.IO;
using System.Xml.Serialization;

namespace MellaVan.Data.DAL {
    [Table]
    public class EditorVariant: IIdObj, IBinarySerializable {
        [Column] public int Id {
            get; set;
        }

        [Column]
        public int ExprId {
            get; set;
        }

        [Column]
        public int Position {
            get; set;
        }

        [Column]
        public int CondGroupId {
            get; set;
        }

        [Column]
        public int EditorId {
            get; set;
        }


        /// <summary>
        /// Not written to XML or binary output; after Deserialize only CondGroupId is set, and this
        /// stays null until it is assigned.
        /// </summary>
        [XmlIgnore]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public CondGroup ConditionGroup {
            get; set;
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [XmlIgnore]
        public Editor EditorConfig { get; set; }

        public void Serialize(BinaryWriter writer, bool full) {
            writer.Write(Id);
            writer.Write(ExprId);
            writer.Write(Position);
            writer.Write(CondGroupId);
            writer.Write(EditorId);
        }

        /// <summary>
        /// Field order mirrors Serialize. recVer and full are not used, so a format change needs
        /// matching edits in both methods.
        /// </summary>
        public void Deserialize(BinaryReader reader, int recVer, bool full) {
            Id = reader.ReadInt32();
            ExprId = reader.ReadInt32();
            Position = reader.ReadInt32();
            CondGroupId = reader.ReadInt32();
            EditorId = reader.ReadInt32();
        }

        int IBinarySerializable.GetRecordObjVer() {
            return 1;
        }
    }
}
