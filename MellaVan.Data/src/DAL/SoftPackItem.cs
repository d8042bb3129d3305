using System.Data.Linq.Mapping;
using System.IO;

namespace MellaVan.Data.DAL
{
    /// <summary>
    /// Описание программного файла
    /// </summary>
    [Table]
    public class SoftPackItem : IIdObj, IBinarySerializable
    {
        /// <summary>
        /// Id
        /// </summary>
        [Column]
        public int Id { get; set; }

        /// <summary>
        /// Id в таблице <see cref="SoftPack"/>
        /// </summary>
        [Column]
        public int SoftPackId { get; set; }

        /// <summary>
        /// Id в таблице <see cref="SoftItem"/>
        /// </summary>
        [Column]
        public int ItemId { get; set; }

        /// <summary>
        /// Сериализация
        /// </summary>
        /// <param name="writer">Bin writer</param>
        /// <param name="full">Полная сериализация или только основные свойства</param>
        public void Serialize(BinaryWriter writer, bool full)
        {
            // Write order Id, SoftPackId, ItemId must match Deserialize exactly; it is the whole
            // record layout.
            writer.Write(this.Id);
            writer.Write(this.SoftPackId);
            writer.Write(this.ItemId);
        }

        /// <summary>
        /// Десериализация
        /// </summary>
        /// <param name="reader">Bin reader</param>
        /// <param name="recVer">Версия записи - та, что возвращает метод GetRecordObjVer() у данного объекта</param>
        /// <param name="full">Полная сериализация или только основные свойства</param>
        public void Deserialize(BinaryReader reader, int recVer, bool full)
        {
            // Reads the three ints in the order Serialize writes them; recVer is not checked.
            this.Id = reader.ReadInt32();
            this.SoftPackId = reader.ReadInt32();
            this.ItemId = reader.ReadInt32();
        }

        /// <summary>
        /// Record version 1; bump it and branch in Deserialize when the layout changes.
        /// </summary>
        int IBinarySerializable.GetRecordObjVer()
        {
            return 1;
        }
    }
}
