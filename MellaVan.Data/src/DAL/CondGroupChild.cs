/*
 * Row type that links a parent to a child at a position; its four integers are written to and read
 * from a binary stream in one fixed order.
 */
using System;
using System.Data.Linq.Mapping;
using System.IO;

namespace MellaVan.Data.DAL
{
    /// <summary>
    /// Элемент группы условий - может содержать ссылку на группу условий, ссылку на условие, или ссылку на выражение.
    /// </summary>
    [Table]
    public class CondGroupChild : IIdObj, IBinarySerializable
    {

        [Column]
        public Int32 Id { get; set; }

        [Column]
        public Int32 ParentId { get; set; }

        [Column]
        public Int32 ChildId { get; set; }

        [Column]
        public Int32 Position { get; set; }

        //=========================================================================

        #region IBinarySerializable

        public void Serialize(BinaryWriter writer, Boolean full)
        {
            // Deserialize reads the fields back in exactly this order, so the two methods must
            // change together.
            writer.Write(Id);
            writer.Write(ParentId);
            writer.Write(ChildId);
            writer.Write(Position);
        }

        /// <summary>
        /// recVer and full are not read; GetRecordObjVer reports a single layout version, 1.
        /// </summary>
        public void Deserialize(BinaryReader reader, Int32 recVer, Boolean full)
        {
            Id = reader.ReadInt32();
            ParentId = reader.ReadInt32();
            ChildId = reader.ReadInt32();
            Position = reader.ReadInt32();
        }

        Int32 IBinarySerializable.GetRecordObjVer()
        {
            return 1;
        }

        #endregion
    }
}
