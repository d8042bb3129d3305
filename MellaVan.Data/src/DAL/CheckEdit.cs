/*
 * Holds a table row for a boolean edit setting: a default value and whether only that default is
 * allowed, as ToString shows. The class also provides a shallow copy and versioned binary read and
 * write.
 */
using System.Data.Linq.Mapping;
using CYDENOR.Common;
using System.IO;

namespace MellaVan.Data.DAL
{
    [Table]
    public class CheckEdit : IIdObj, IBinarySerializable
    {
        [Column]
        public int Id { get; set; }

        [Column]
        public bool DefaultVal { get; set; }

        [Column]
        public bool DefaultValOnly { get; set; }

        public override string ToString()
        {
            return Helper.Fill("{0}/[{1}]", DefaultVal,
                DefaultValOnly ? DefaultVal.ToString() : Helper.Fill("{0}, {1}", false, true));
        }

        public CheckEdit Clone()
        {
            var ret = (CheckEdit)this.MemberwiseClone();
            return ret;
        }

        public void Serialize(BinaryWriter writer, bool full)
        {
            writer.Write(Id);
            writer.Write(DefaultVal);
            writer.Write(DefaultValOnly);
        }

        /// <summary>
        /// Fields are read in the order Serialize writes them. DefaultValOnly exists only from
        /// record version 2, so older records leave it unchanged.
        /// </summary>
        public void Deserialize(BinaryReader reader, int recVer, bool full)
        {
            Id = reader.ReadInt32();
            DefaultVal = reader.ReadBoolean();
            if (recVer>=2) DefaultValOnly = reader.ReadBoolean();
        }
        int IBinarySerializable.GetRecordObjVer() { return 2; }
    }
}
