using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.IO;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace MellaVan.Data.DAL
{
    /// <summary>
    /// Пользовательская функция серии устройств (например, граница диапазона редактора).
    /// Тело функции - дерево аргументов FuncArg с единственным корнем RootArg.
    /// </summary>
    [Table]
    public class Func : IIdObj, IBinarySerializable
    {
        [Column] public int Id { get; set; }
        [Column(Name = "DevSeriesId")] public eDevSeries DevSeries { get; set; }
        [Column, StringLength(100)] public string Alias { get; set; }
        [Column(Name = "ReturnTypeId")] public eAtomTypes ReturnType { get; set; }

        /// <summary>
        /// Корневой аргумент (аргумент функции без ParentId)
        /// </summary>
        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public FuncArg RootArg { get; internal set; }

        /// <summary>
        /// Серия и алиас, например "CM15.MaxI"; алиас функции уникален в пределах серии
        /// </summary>
        [XmlIgnore]
        public string UniqueKey { get { return GetUniqueKey(DevSeries, Alias); } }

        public static string GetUniqueKey(eDevSeries series, string alias)
        {
            return Helper.Fill("{0}.{1}", series, alias);
        }

        /// <summary>
        /// Тело функции в виде выражения, например "Prot.Imax * 2"
        /// </summary>
        public string BodyToString(IEnumerable<StructType> structs, StructMember @for)
        {
            if (RootArg == null)
                return null;
            return RootArg.ToString(structs, @for);
        }

        public override string ToString()
        {
            return Helper.Fill("{0}() = {1}", Alias, BodyToString(null, null));
        }

        public void Serialize(BinaryWriter writer, bool full)
        {
            writer.Write(Id);
            writer.WriteEnum(DevSeries);
            writer.WriteNullable(Alias);
            writer.WriteEnum(ReturnType);
        }

        public void Deserialize(BinaryReader reader, int recVer, bool full)
        {
            Id = reader.ReadInt32();
            DevSeries = reader.ReadEnum<eDevSeries>();
            Alias = reader.ReadNullableString();
            ReturnType = reader.ReadEnum<eAtomTypes>();
        }
        int IBinarySerializable.GetRecordObjVer() { return 1; }
    }
}
