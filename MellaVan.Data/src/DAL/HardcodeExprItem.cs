/*
 * Maps one ordered entry of a hardcoded expression that points to a structure member by
 * StructMemberId, and writes its four integer columns to and from a binary stream in a fixed
 * order.
 */
using System;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;
using CYDENOR.Common;
using System.IO;
using System.ComponentModel;

namespace MellaVan.Data.DAL
{
    [Table]
    public class HardcodeExprItem : IIdObj, IBinarySerializable
    {
        [Column()]
        public int Id { get; set; }
        [Column()]
        public int HardcodeExprId { get; set; }
        [Column()]
        public int Position { get; set; }
        [Column(IsDbGenerated = false)]
        public int StructMemberId { get; set; }

        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public StructMember Member { get; set; }

        public HardcodeExprItem Clone()
        {
            // Shallow copy, so the clone shares the same Member object.
            return (HardcodeExprItem)this.MemberwiseClone();
        }

        #region IBinarySerializable
        public void Serialize(BinaryWriter writer, Boolean full)
        {
            // Deserialize reads these four Int32 values back in the same order, so the two methods
            // must change together.
            writer.Write(this.Id);
            writer.Write(this.HardcodeExprId);
            writer.Write(this.Position);
            writer.Write(this.StructMemberId);
        }

        public void Deserialize(BinaryReader reader, int recVer, Boolean full)
        {
            this.Id = reader.ReadInt32();
            this.HardcodeExprId = reader.ReadInt32();
            this.Position = reader.ReadInt32();
            this.StructMemberId = reader.ReadInt32();
        }        

        int IBinarySerializable.GetRecordObjVer()
        {
            return 1;
        }
        #endregion
    }
}
