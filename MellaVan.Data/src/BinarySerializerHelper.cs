using System;
using System.IO;
using System.Text;
using CYDENOR.Common;

namespace MellaVan.Data
{
    /// <summary>
    /// Двоичная сериализация таблиц метабазы.
    /// Таблица: заголовок (сигнатура "MVBT", версия контейнера, имя типа записи, признак full,
    /// версия записи GetRecordObjVer, число записей), затем записи подряд в виде,
    /// который пишет IBinarySerializable.Serialize. Строки - UTF-8 с префиксом длины.
    /// Nullable-поле: байт-признак наличия значения (bool), затем само значение.
    /// Перечисление - Int32, DateTime - Int64 (DateTime.ToBinary).
    /// </summary>
    public static class BinarySerializerHelper
    {
        private const int SIGNATURE = 0x5442564D; // "MVBT"
        private const int CONTAINER_VER = 1;

        #region Table
        public static byte[] Serialize<T>(T[] items, bool full)
            where T : IBinarySerializable
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream, Encoding.UTF8))
                {
                    writer.Write(SIGNATURE);
                    writer.Write(CONTAINER_VER);
                    writer.Write(typeof(T).Name);
                    writer.Write(full);
                    // Версию записи даёт сама запись; у пустой таблицы записей нет, и версия не нужна
                    writer.Write(items != null && items.Length > 0 ? items[0].GetRecordObjVer() : 0);
                    writer.Write(items == null ? 0 : items.Length);
                    if (items != null)
                        foreach (var item in items)
                            item.Serialize(writer, full);
                    writer.Flush();
                }
                return stream.ToArray();
            }
        }

        public static T[] Deserialize<T>(Stream stream)
            where T : IBinarySerializable, new()
        {
            using (var reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                if (reader.ReadInt32() != SIGNATURE)
                    throw new Exception(Helper.Fill("Invalid binary table '{0}' signature", typeof(T).Name));
                int containerVer = reader.ReadInt32();
                if (containerVer > CONTAINER_VER)
                    throw new Exception(Helper.Fill("Unsupported binary table '{0}' version {1}", typeof(T).Name, containerVer));
                string typeName = reader.ReadString();
                if (typeName != typeof(T).Name)
                    throw new Exception(Helper.Fill("Binary table holds '{0}' records, '{1}' expected", typeName, typeof(T).Name));
                bool full = reader.ReadBoolean();
                int recVer = reader.ReadInt32();
                int count = reader.ReadInt32();
                T[] result = new T[count];
                for (int i = 0; i < count; i++)
                {
                    T item = new T();
                    item.Deserialize(reader, recVer, full);
                    result[i] = item;
                }
                return result;
            }
        }
        #endregion

        #region Write
        public static void Write(this BinaryWriter writer, DateTime value)
        {
            writer.Write(value.ToBinary());
        }

        public static void WriteNullable(this BinaryWriter writer, string value)
        {
            writer.Write(value != null);
            if (value != null) writer.Write(value);
        }

        public static void WriteNullable(this BinaryWriter writer, int? value)
        {
            writer.Write(value.HasValue);
            if (value.HasValue) writer.Write(value.Value);
        }

        public static void WriteNullable(this BinaryWriter writer, bool? value)
        {
            writer.Write(value.HasValue);
            if (value.HasValue) writer.Write(value.Value);
        }

        public static void WriteNullable(this BinaryWriter writer, decimal? value)
        {
            writer.Write(value.HasValue);
            if (value.HasValue) writer.Write(value.Value);
        }

        public static void WriteNullable(this BinaryWriter writer, DateTime? value)
        {
            writer.Write(value.HasValue);
            if (value.HasValue) Write(writer, value.Value);
        }

        public static void WriteEnum<T>(this BinaryWriter writer, T value)
            where T : struct, IConvertible
        {
            writer.Write(Convert.ToInt32(value));
        }

        public static void WriteNullableEnum<T>(this BinaryWriter writer, T? value)
            where T : struct, IConvertible
        {
            writer.Write(value.HasValue);
            if (value.HasValue) WriteEnum(writer, value.Value);
        }
        #endregion

        #region Read
        public static DateTime ReadDateTime(this BinaryReader reader)
        {
            return DateTime.FromBinary(reader.ReadInt64());
        }

        public static string ReadNullableString(this BinaryReader reader)
        {
            return reader.ReadBoolean() ? reader.ReadString() : null;
        }

        public static int? ReadNullableInt32(this BinaryReader reader)
        {
            return reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
        }

        public static bool? ReadNullableBoolean(this BinaryReader reader)
        {
            return reader.ReadBoolean() ? reader.ReadBoolean() : (bool?)null;
        }

        public static decimal? ReadNullableDecimal(this BinaryReader reader)
        {
            return reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;
        }

        public static DateTime? ReadNullableDateTime(this BinaryReader reader)
        {
            return reader.ReadBoolean() ? ReadDateTime(reader) : (DateTime?)null;
        }

        public static T ReadEnum<T>(this BinaryReader reader)
            where T : struct, IConvertible
        {
            return (T)Enum.ToObject(typeof(T), reader.ReadInt32());
        }

        public static T? ReadNullableEnum<T>(this BinaryReader reader)
            where T : struct, IConvertible
        {
            return reader.ReadBoolean() ? ReadEnum<T>(reader) : (T?)null;
        }
        #endregion
    }
}
