using System;
using System.Data.Linq.Mapping;
using CYDENOR.Common;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Globalization;

namespace MellaVan.Data.DAL
{
    /// <summary>
    /// Таблица проверки ввода даты и времени
    /// </summary>
    [Table]
    public class DateTimeEdit : IIdObj, IBinarySerializable
    {
        /// <summary>
        /// Id
        /// </summary>
        [Column]
        public int Id { get; set; }

        /// <summary>
        /// Максимальное значение
        /// </summary>
        [Column]
        public DateTime? MaxVal { get; set; }

        /// <summary>
        /// Минимальное значение
        /// </summary>
        [Column]
        public DateTime? MinVal { get; set; }

        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        [Column]
        public DateTime? DefaultVal { get; set; }

        /// <summary>
        /// Формат
        /// </summary>
        [Column]
        [StringLength(50)]
        public string Format { get; set; }

        /// <summary>
        /// Formats with the invariant culture so the text does not depend on the machine's regional
        /// settings; an empty format falls back to the default invariant DateTime representation.
        /// </summary>
        private static string ToString(DateTime value, string format)
        {
            if (Helper.IsEmpty(format))
                return value.ToString(CultureInfo.InvariantCulture);
            else
                return value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a System.String that represents the current System.Object.
        /// </summary>
        /// <returns>A System.String that represents the current System.Object.</returns>
        public override string ToString()
        {
            // Example: default set, Min null, Max set gives "\"d\"/(∞;max] fmt=\"f\"" style
            // output; a bracket marks a set bound, the ∞ parenthesis an open one.
            return Helper.Fill("\"{0}\"/{1};{2} fmt=\"{3}\""
                , DefaultVal == null ? "?" : ToString(DefaultVal.Value, Format)
                , MinVal == null ? "(∞" : "[" + ToString(MinVal.Value, Format)
                , MaxVal == null ? "∞)" : ToString(MaxVal.Value, Format) + "]"
                , Format);
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public DateTimeEdit Clone()
        {
            // Shallow copy is enough here because every field is a value type or an immutable
            // string.
            return (DateTimeEdit)this.MemberwiseClone();
        }

        /// <summary>
        /// Сериализация
        /// </summary>
        /// <param name="writer">Bin writer</param>
        /// <param name="full">Полная сериализация или только основные свойства</param>
        public void Serialize(BinaryWriter writer, bool full)
        {
            // Field order is the binary format: Deserialize must read in exactly this order, and
            // any change needs a new record version.
            writer.Write(this.Id);
            BinarySerializerHelper.WriteNullable(writer, this.MaxVal);
            BinarySerializerHelper.WriteNullable(writer, this.MinVal);
            BinarySerializerHelper.WriteNullable(writer, this.DefaultVal);
            BinarySerializerHelper.WriteNullable(writer, this.Format);
        }

        /// <summary>
        /// Десериализация
        /// </summary>
        /// <param name="reader">Bin reader</param>
        /// <param name="recVer">Версия записи - та, что возвращает метод GetRecordObjVer() у данного объекта</param>
        /// <param name="full">Полная сериализация или только основные свойства</param>
        public void Deserialize(BinaryReader reader, int recVer, bool full)
        {
            this.Id = reader.ReadInt32();
            this.MaxVal = BinarySerializerHelper.ReadNullableDateTime(reader);
            this.MinVal = BinarySerializerHelper.ReadNullableDateTime(reader);
            this.DefaultVal = BinarySerializerHelper.ReadNullableDateTime(reader);
            this.Format = BinarySerializerHelper.ReadNullableString(reader);
        }

        /// <summary>
        /// Record version 1; Deserialize ignores recVer, so a layout change must also start
        /// branching on it there.
        /// </summary>
        int IBinarySerializable.GetRecordObjVer()
        {
            return 1;
        }
    }
}
