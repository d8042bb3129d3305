/*
 * Maps a measurement unit to a table row holding its id, alias and the ids of its name and
 * description translations, and reads and writes those four values in one fixed binary order.
 */
using System;
using System.IO;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using MellaVan.Data.Dto;

namespace MellaVan.Data.DAL
{
    /// <summary>
    /// Единица измерения физической величины.
    /// Инкапсулирует свойства Name и Alias.
    /// </summary>
    [Table]
    public class Units : NamedObj, IIdObj, IBinarySerializable
    {
        public Units() { }


        [Column]
        public Int32 Id { get; set; }

        [Column]
        [StringLength(50)]
        public String Alias { get; set; }

        [Column]
        public Int32 NameTranslId { get; set; }

        [Column]
        public Int32? DescrTranslId { get; set; }


        #region Системные методы

        /// <summary>
        /// Prints the inherited Name when it is set, otherwise falls back to the base class's own
        /// text.
        /// </summary>
        public override String ToString()
        {
            if (Name != null)
                return Name.ToString();
            return base.ToString();
        }
        #endregion

        //=========================================================================

        #region IBinarySerializable

        public void Serialize(BinaryWriter writer, Boolean full)
        {
            // Deserialize reads the same four values back in this order.
            writer.Write(Id);
            BinarySerializerHelper.WriteNullable(writer, Alias);
            writer.Write(NameTranslId);
            BinarySerializerHelper.WriteNullable(writer, DescrTranslId);
        }

        /// <summary>
        /// recVer and full are ignored; GetRecordObjVer reports a single layout version, 1.
        /// </summary>
        public void Deserialize(BinaryReader reader, Int32 recVer, Boolean full)
        {
            Id = reader.ReadInt32();
            Alias = (String)BinarySerializerHelper.ReadNullableString(reader);
            NameTranslId = reader.ReadInt32();
            DescrTranslId = (Int32?) BinarySerializerHelper.ReadNullableInt32(reader);
        }

        Int32 IBinarySerializable.GetRecordObjVer()
        {
            return 1;
        }

        #endregion
    }
}
