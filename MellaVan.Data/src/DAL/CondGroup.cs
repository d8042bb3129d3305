using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using CYDENOR.Common;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.IO;

namespace MellaVan.Data.DAL
{
    /// <summary>
    /// Группа условий
    /// </summary>
    [Table]
    public class CondGroup : IIdObj, IBinarySerializable
    {
        /// <summary>
        /// Id
        /// </summary>
        [Column]
        public int Id { get; set; }

        /// <summary>
        /// Семейство устройства
        /// </summary>
        [Column]
        public eDevSeries DevSeriesId { get; set; }

        /// <summary>
        /// Название
        /// </summary>
        [Column]
        [StringLength(200)]
        public string Name { get; set; }

        /// <summary>
        /// Id эелмента в cond_group_type
        /// </summary>
        [Column]
        public eCondGroupTypes TypeId { get; set; }

        /// <summary>
        /// Является ли корнем дерева
        /// </summary>
        [Column]
        public bool IsRoot { get; set; }

        /// <summary>
        /// Минимальная версия прошивки
        /// </summary>
        [Column(Name = "FWMin")]
        [StringLength(50)]
        public string sFWMin { get; set; }

        /// <summary>
        /// Максимальная версия прошивки
        /// </summary>
        [Column(Name = "FWMax")]
        [StringLength(50)]
        public string sFWMax { get; set; }

        /// <summary>
        /// Устанавливает поля FWMin, FWMax
        /// </summary>
        internal void SetFWMinMax()
        {
            // Must run after the string columns are loaded; until then FWMin/FWMax stay null and
            // HasFwCondition is false. An unparsable string throws.
            if (this.sFWMin != null)
                this.FWMin = new Version(this.sFWMin);

            if (this.sFWMax != null)
                this.FWMax = new Version(this.sFWMax);
        }

        /// <summary>
        /// Минимальная версия фирмваря с учетом текущего дерева. Если не null, то, НЕ обязательно == sFWMin
        /// </summary>
        [XmlIgnore]
        public Version FWMin { get; private set; }

        /// <summary>
        /// Максимальная версия фирмваря с учетом текущего дерева. Если не null, то, может быть != sFWMax
        /// </summary>
        [XmlIgnore]
        public Version FWMax { get; private set; }

        public bool HasFwCondition
        {
            get { return this.FWMin != null || this.FWMax != null; }
        }

        /// <summary>
        /// Расширенный дерево-независимый набор условий. Это данные сводятся в PreparedDevice в поле Conds.
        /// </summary>
        [XmlIgnore]
        public List<Cond> Conditions { get; internal set; }

        /// <summary>
        /// Child-и с учетом текущего дерева. Если не null, то, НЕ обязательно == <see cref="CondGroup_sub"/>
        /// </summary>
        [XmlIgnore]
        public List<CondGroup> Childs { get; internal set; }

        /// <summary>
        /// Проверяет является ли группа вида (OR_GROUP порядка N (где n>1)) полностью по STATE
        /// </summary>
        public bool IsIN
        {
            get
            {
                // IN form: an OR of at least two Equals-on-enum conditions, all on the same struct
                // member, e.g. x='A' || x='B' becomes x IN ('A','B').
                if (this.TypeId != eCondGroupTypes.OR) return false;

                var conds = this.Conditions;

                if (conds == null || conds.Count < 2) return false;
                if (conds.Select(o => o.StructMemberId).Distinct().Count() != 1) return false;

                if (conds.Where(o => o.EnumValId != null && o.OperatorId == eCondOperators.Equals)
                    .Count() != conds.Count) return false;

                return true;
            }
        }

        /// <summary>
        /// Проверяет является ли группа вида (AND_GROUP порядка N (где n>1)) полностью по STATE
        /// </summary>
        public bool IsNotIN
        {
            get
            {
                // NOT_IN form: an AND of at least two NotEqual-on-enum conditions on one member,
                // e.g. x!='A' && x!='B'.
                if (this.TypeId != eCondGroupTypes.AND) return false;

                var conds = this.Conditions;

                if (conds == null || conds.Count < 2) return false;
                if (conds.Select(o => o.StructMemberId).Distinct().Count() != 1) return false;

                if (conds.Where(o => o.EnumValId != null && o.OperatorId == eCondOperators.NotEqual)
                    .Count() != conds.Count) return false;

                return true;
            }
        }

        /// <summary>
        /// Все условия в группе удовлетворены для версии fwVer?
        /// </summary>
        /// <param name="fwVer"></param>
        /// <returns></returns>
        public bool IsSupported(Version fwVer)
        {
            //если условий по прошивке нет то пусть всегда работает
            if (!this.HasFwCondition) return true;
            // The final false argument is passed on to VerRangeBase unchanged; the range uses the
            // tree-adjusted FWMin/FWMax, not the raw strings.
            return Dto.VerRangeBase.IsSupported(fwVer, this.FWMin, this.FWMax, false);
        }

        /// <summary>
        /// Walks the tree: a firmware dummy is a leaf that checks its own range, and any other
        /// group needs children or it throws.
        /// </summary>
        internal bool IsSupported_internal(Version fwVer)
        {
            //если { conds.Count == 0; dependency == true; }, т.е. фиктивная группа, у которой были обнаружены условия на прошивку и была удалена инфа о условиях
            //на прошивку из дочерних групп и из списка условий conds перестал быть равным null
            if (this.IsFWDummy)
                return Dto.VerRangeBase.IsSupported(fwVer, this.FWMin, this.FWMax, false);

            if (this.Childs != null && this.Childs.Count > 0)
            {
                // Short-circuits: AND stops at the first unsupported child, OR at the first
                // supported one. After the loop AND is true and OR is false, which also covers
                // all-false OR.
                if (Helper.In(this.TypeId, eCondGroupTypes.OR, eCondGroupTypes.AND))
                {
                    foreach (CondGroup d in this.Childs)
                    {
                        bool isSupported = d.IsSupported_internal(fwVer);

                        if (!isSupported && this.TypeId == eCondGroupTypes.AND)
                            return false;

                        if (isSupported && this.TypeId == eCondGroupTypes.OR)
                            return true;
                    }

                    if (this.TypeId == eCondGroupTypes.AND)
                        return true;

                    return false;
                }

                // Only AND and OR groups can have children evaluated here; any other type throws.
                throw new Exception(Helper.Fill("Unsupported eCondGroupTypes={0}", TypeId));
            }

            throw new Exception("Childs must be specified");
        }


        /// <summary>
        /// Признак, что какое-либо условие группы зависит от версии прошивки.
        /// Если true, то элемент интерфейса, определяемый этой группой, будет скрыт/блокирован
        /// </summary>
        public bool IsFirmwareDependent
        {
            get
            {
                // Uses the raw string columns, so this holds even before SetFWMinMax runs;
                // children are checked recursively.
                if (this.sFWMin != null || this.sFWMax != null)
                    return true;

                if (this.Childs != null)
                {
                    foreach (CondGroup c in this.Childs)
                        if (c.IsFirmwareDependent)
                            return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Дети и условия удалены из этой группы, но она содержит инфу о прошивке.
        /// Могут быть группы вида min/max/min&max
        /// </summary>
        [XmlIgnore]
        public bool IsFWDummy
        {
            get
            {
                // An empty string counts as absent here, whereas IsFirmwareDependent and
                // FwConditionToString test only for null.
                return
                    !(Helper.IsEmpty(this.sFWMin) && Helper.IsEmpty(this.sFWMax))
                    && (this.Childs == null || this.Childs.Count == 0)
                    && (this.Conditions == null || this.Conditions.Count == 0);
            }
        }


        private string FwConditionToString()
        {
            // Half-open range in text: the min is included, the max is excluded.
            if (this.sFWMin != null && this.sFWMax != null)
                return Helper.Fill("FW [{0}; {1})  ", this.sFWMin, this.sFWMax);
            else if (this.sFWMin != null)
                return Helper.Fill("FW [{0}; ∞)  ", this.sFWMin);
            else if (this.sFWMax != null)
                return Helper.Fill("FW (∞; {0})  ", this.sFWMax);

            return "";
        }

        private string JoinWithGroupType(IEnumerable<string> list)
        {
            string t = "";

            // Types other than OR/AND fall back to the enum name as the separator.
            if (TypeId == eCondGroupTypes.OR)
                t = "||";
            else if (TypeId == eCondGroupTypes.AND)
                t = "&&";
            else //ASSERT
                t = TypeId.ToString();

            return Helper.Join(list, Helper.Fill(" {0} ", t));
        }

        private string JoinWithType(IEnumerable<Cond> conds, IEnumerable<StructType> structs, StructMember @for)
        {
            return JoinWithGroupType(conds.Select(o => o.ToString(structs, @for)));
        }


        /// <summary>
        /// Строковое представление группы
        /// </summary>
        /// <param name="structs">Enum-ы (может быть null)</param>
        /// <param name="for">Член структуры для которого строится группа</param>
        /// <returns>Строковое представление группы</returns>
        public string ToString(IEnumerable<StructType> structs, StructMember @for)
        {
            // Conditions take priority over children; the Name is used only when neither is set.
            var conds = this.Conditions;

            string s = FwConditionToString();

            //обычная группа
            if (conds != null)
            {
                // A single condition is written without parentheses.
                if (conds.Count == 1)
                {
                    s += JoinWithType(conds, structs, @for);
                }
                //сокращенная форма IN
                else if (IsIN)
                {
                    // IsIN guarantees every condition has an EnumValId, so EnumValue.Alias can be
                    // read for each one.
                    s += Helper.Fill("{0} IN ({1})",
                        conds[0].GetMemberName(structs, @for),
                        Helper.Join(conds.Select(o => Helper.Fill("'{0}'", o.EnumValue.Alias)), ", ")
                        );
                }
                //сокращенная форма NIN
                else if (IsNotIN)
                {
                    s += Helper.Fill("{0} NOT_IN ({1})",
                        conds[0].GetMemberName(structs, @for),
                        Helper.Join(conds.Select(o => Helper.Fill("'{0}'", o.EnumValue.Alias)), ", ")
                        );
                }
                else
                {
                    s += Helper.Fill("({0})", JoinWithType(conds, structs, @for));
                }

                return s;
            }
            else if (this.Childs != null)
            {
                List<string> l = new List<string>();

                foreach (var g in this.Childs)
                {
                    string ss = g.ToString(structs, @for);
                    l.Add(ss);
                }

                s += JoinWithGroupType(l);
                return s;
            }
            else if (!Helper.IsEmpty(this.Name))
            {
                return this.Name;
            }

            return base.ToString();
        }

        [XmlIgnore]
        internal bool HasChildren
        {
            get
            {
                return this.Childs != null && this.Childs.Count > 0;
            }
        }

        /// <summary>
        /// Строковое представление
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.ToString(null, null);
        }


        /// <summary>
        /// Сериализация
        /// </summary>
        /// <param name="writer">Bin writer</param>
        /// <param name="full">Полная сериализация или только основные свойства</param>
        public void Serialize(BinaryWriter writer, bool full)
        {
            // Only the columns are written; FWMin/FWMax, Conditions and Childs are rebuilt after
            // load and not serialized.
            writer.Write(this.Id);
            BinarySerializerHelper.WriteEnum(writer, this.DevSeriesId);
            BinarySerializerHelper.WriteNullable(writer, this.Name);
            BinarySerializerHelper.WriteEnum(writer, this.TypeId);
            writer.Write(this.IsRoot);
            BinarySerializerHelper.WriteNullable(writer, this.sFWMin);
            BinarySerializerHelper.WriteNullable(writer, this.sFWMax);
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
            this.DevSeriesId = BinarySerializerHelper.ReadEnum<eDevSeries>(reader);
            this.Name = BinarySerializerHelper.ReadNullableString(reader);
            this.TypeId = BinarySerializerHelper.ReadEnum<eCondGroupTypes>(reader);
            this.IsRoot = reader.ReadBoolean();
            // After reading, FWMin/FWMax stay null until SetFWMinMax is called.
            this.sFWMin = BinarySerializerHelper.ReadNullableString(reader);
            this.sFWMax = BinarySerializerHelper.ReadNullableString(reader);
        }

        int IBinarySerializable.GetRecordObjVer()
        {
            return 1;
        }

        public const string DEFAULT_NAME = "[Default]";

        /// <summary>
        /// Exact, case-sensitive match against "[Default]".
        /// </summary>
        public bool IsDefault()
        {
            return this.Name == DEFAULT_NAME;
        }
    }
}
