/*
 * Maps one row of a combo edit's item list for LINQ to SQL and writes it to or reads it from a
 * binary stream. The five column values travel in a fixed order that Serialize and Deserialize
 * share. The linked EnumValue object is not written by either method.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data.Dto;

namespace MellaVan.Data.DAL {
	[Table]
	public class ComboEditItem : IIdObj, IBinarySerializable {
		public ComboEditItem() {
        }

        [Column]
        public int Id { get; set; }

        [Column]
        public int ComboEditId { get; set; }

        [Column]
        public int EnumValId { get; set; }

        [Column]
        public int Position { get; set; }

        [Column]
        public bool IsDefault { get; set; }

        
        [XmlIgnore]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public EnumVal EnumValue { get; set; }

        /// <summary>
        /// Reads through EnumValue, so it throws until that object has been assigned.
        /// </summary>
        public int Value {
            get { return EnumValue.Value; }
        }

        /// <summary>
        /// MemberwiseClone copies shallowly, so the clone shares the same EnumValue instance.
        /// </summary>
        public ComboEditItem Clone(){
            return (ComboEditItem)MemberwiseClone();
        }                

        public void Serialize(BinaryWriter writer, bool full) {
            writer.Write(Id);
            writer.Write(ComboEditId);
            writer.Write(EnumValId);
            writer.Write(Position);
            writer.Write(IsDefault);
        }

        /// <summary>
        /// Must read in the exact order Serialize writes. recVer and full are ignored, so any
        /// change to the layout needs matching edits in both methods.
        /// </summary>
        public void Deserialize(BinaryReader reader, int recVer, bool full) {
            Id = reader.ReadInt32();
            ComboEditId = reader.ReadInt32();
            EnumValId = reader.ReadInt32();
            Position = reader.ReadInt32();
            IsDefault = reader.ReadBoolean();
        }

        int IBinarySerializable.GetRecordObjVer() {
            return 1;
        }
	}
}
