/*
 * Maps one value of an enumeration for LINQ to SQL, with its alias, number, translation ids and
 * the firmware versions that support it. Firmware limits are held twice: as string columns
 * (sFWMin, sFWMax, sFWs), which are stored and serialized, and as typed Version and FwRanges
 * values that IsSupported reads. The typed setters rewrite the strings, and CalcFWMinMax rebuilds
 * the typed values from the strings. After a row is loaded or Deserialize runs, CalcFWMinMax must
 * be called before IsSupported sees any limit. A range list takes precedence over separate min and
 * max values.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data.Dto;
using System.Xml.Serialization;

namespace MellaVan.Data.DAL {
    [Table]
    public class EnumVal: NamedObj, IFirmwareVerCondition, IIdObj, IBinarySerializable
    {

        /// <summary>
        /// Typed form of sFWs; null when no range list is set.
        /// </summary>
        private FwRanges _fws;
        private Version _fwMin;
        private Version _fwMax;

        public EnumVal()
        {
        }

        /// <summary>
        /// fwMin goes through the FWMin setter, so sFWMin is filled too; a malformed version string
        /// throws from Version's parser.
        /// </summary>
        internal EnumVal(string alias, int value, Translation name, Translation descr = null, string fwMin = null, int? oldValue = null) {
            Alias = alias;
            Value = value;
            Name = name;
            Description = descr;
            OldValue = oldValue;                        
            if(fwMin != null) FWMin = new Version(fwMin);
        }

        [Column] public int Id { get; set; }
        [Column] public int EnumId { get; set; }
        [Column] public int Value { get; set; }
        [Column] public int? OldValue { get; set; }
        [Column] public bool AutoValue { get; set; }
        [Column, StringLength(100)] public string Alias { get; set; }
        [Column] public int NameTranslId { get; set; }
        [Column] public bool IsWkeName { get; set; }
        [Column] public int? DescrTranslId { get; set; }
        [Column] public bool IsWkeDescr { get; set; }
        [Column] public int Position { get; set; }

        [Column(Name = "FWMin"), StringLength(50)] public string sFWMin { get; set; }
        [Column(Name = "FWMax"), StringLength(50)] public string sFWMax { get; set; }
        [Column(Name = "FWs"), StringLength(200)] public string sFWs { get; set; }

        [XmlIgnore] public bool Nameless { get; set; }        

        /// <summary>
        /// Compared by reference, so assigning a newly parsed FwRanges always rewrites sFWs and
        /// both bounds. The list's FwMin/FwMax become FWMin/FWMax, and null clears all three
        /// strings.
        /// </summary>
        [XmlIgnore] public FwRanges FWs {
            get {
                return _fws;
            }
            private set {
                if (_fws != value) {
                    _fws = value;
                    sFWs = value?.ToString();
                    FWMin = value?.FwMin;
                    FWMax = value?.FwMax;
                }
            }
        }
        
        [XmlIgnore] public Version FWMin {
            get {
                return _fwMin;
            }
            private set {
                // Version compares by value, so assigning an equal version leaves sFWMin as it is.
                if (_fwMin != value) {
                    _fwMin = value;
                    sFWMin = value == null ? null : value.ToString();
                }
            }
        }

        [XmlIgnore] public Version FWMax {
            get {
                return _fwMax;
            }
            private set {
                if (_fwMax != value) {
                    _fwMax = value;
                    sFWMax = value == null ? null : value.ToString();
                }
            }
        }

        /// <summary>
        /// Only null counts as missing for fwMin and fwMax; an empty string reaches Version's
        /// parser, which throws. A malformed range list throws from FwRanges.
        /// </summary>
        void CalcFWMinMax(string fwRanges, string fwMin, string fwMax){

            //Если задан fwRanges - то fwMin/Max не учитываются
            if(!Helper.IsEmpty(fwRanges)){
                FWs = new FwRanges(fwRanges);
                return;
            }

            // FWs is cleared first because its setter also nulls FWMin/FWMax; the separate bounds
            // are set after it.
            FWs = null;
            FWMin = fwMin == null ? null : new Version(fwMin);
            FWMax = fwMax == null ? null : new Version(fwMax);
        }

        public void CalcFWMinMax(){
            CalcFWMinMax(sFWs, sFWMin, sFWMax);
        }
        
        public void AssignFWMinMaxFrom(IFirmwareVerCondition src) {
            if (src.FWs != null) {
                FWs = src.FWs;
            } else {
                FWs = null;
                FWMin = src.FWMin;
                FWMax = src.FWMax;
            }
        }

        /// <summary>
        /// Without a range list, FWMax is an exclusive limit: with FWMin 1.0 and FWMax 2.0, version
        /// 1.9 passes and 2.0 fails. A null fwVer passes only when FWMax is null.
        /// </summary>
        public bool IsSupported(Version fwVer){
            if(FWs != null){                
                return FWs.IsSupported(fwVer);
            }

            return VerRangeBase.IsSupported(fwVer, this.FWMin, this.FWMax, false);            
        }

        /// <summary>
        /// The number is appended only when the value is not auto and differs from the alias text.
        /// Alias "Off" with value 0 gives "Off(0)", and alias "5" with value 5 gives "5".
        /// </summary>
        internal string ToString2(bool addIntVal)
        {
            return !AutoValue && addIntVal && Alias != Value.ToString() ? Helper.Fill("{0}({1})", Alias, Value) : Alias;
        }

        public override string ToString()
        {
            // Falls back from NameEN to Alias, then to the base class string.
            return Helper.IsNotEmpty(NameEN) ? NameEN : Helper.IsNotEmpty(Alias) ? Alias : base.ToString();
        }
        
        /// <summary>
        /// The shallow copy starts out sharing the source's FwRanges and Version objects;
        /// re-parsing from the copied strings gives it its own FwRanges.
        /// </summary>
        public EnumVal Clone(){
            var item = (EnumVal)MemberwiseClone();
            item.CalcFWMinMax();
            return item;
        }

        /// <summary>
        /// Id is copied only when withId is set; otherwise the target keeps its own key.
        /// </summary>
        public void Assign(EnumVal from, bool withId = false){
            if(withId){
                Id = from.Id;
            }

            EnumId = from.EnumId;
            Value = from.Value;
            OldValue = from.OldValue;            
            AutoValue = from.AutoValue;
            Alias = from.Alias;
            Name = from.Name;
            NameTranslId = from.NameTranslId;
            IsWkeName = from.IsWkeName;
            Nameless = from.Nameless;
            Description = from.Description;
            DescrTranslId = from.DescrTranslId;
            IsWkeDescr = from.IsWkeDescr;
            // The string columns are copied before the typed setters run; those setters rewrite
            // the strings again from the typed values. FWs goes first, as setting it also sets
            // FWMin/FWMax, so the source's own bounds are copied last.
            sFWMin = from.sFWMin;
            sFWMax = from.sFWMax;
            sFWs = from.sFWs;
            FWs = from.FWs;
            FWMin = from.FWMin;
            FWMax = from.FWMax;
            Position = from.Position;
        }


        /// <summary>
        /// Only the string firmware columns are written, not the typed values. Name and Description
        /// objects are not written either, only their translation ids. The order must match
        /// Deserialize.
        /// </summary>
        public void Serialize(BinaryWriter writer, bool full) {
            writer.Write(Id);
            writer.Write(EnumId);
            writer.Write(Value);
            BinarySerializerHelper.WriteNullable(writer, OldValue);
            writer.Write(AutoValue);
            BinarySerializerHelper.WriteNullable(writer, Alias);
            writer.Write(NameTranslId);
            writer.Write(IsWkeName);
            BinarySerializerHelper.WriteNullable(writer, DescrTranslId);
            writer.Write(IsWkeDescr);
            writer.Write(Position);
            BinarySerializerHelper.WriteNullable(writer, sFWMin);
            BinarySerializerHelper.WriteNullable(writer, sFWMax);
            BinarySerializerHelper.WriteNullable(writer, sFWs);
        }

        /// <summary>
        /// Leaves FWs, FWMin and FWMax untouched; CalcFWMinMax has to run afterwards to rebuild
        /// them from the strings read here.
        /// </summary>
        public void Deserialize(BinaryReader reader, int recVer, bool full) {
            Id = reader.ReadInt32();
            EnumId = reader.ReadInt32();
            Value = reader.ReadInt32();
            OldValue = BinarySerializerHelper.ReadNullableInt32(reader);
            AutoValue = reader.ReadBoolean();
            Alias = BinarySerializerHelper.ReadNullableString(reader);
            NameTranslId = reader.ReadInt32();
            IsWkeName = reader.ReadBoolean();
            DescrTranslId = BinarySerializerHelper.ReadNullableInt32(reader);
            IsWkeDescr = reader.ReadBoolean();
            Position = reader.ReadInt32();
            sFWMin = BinarySerializerHelper.ReadNullableString(reader);
            sFWMax = BinarySerializerHelper.ReadNullableString(reader);
            sFWs = BinarySerializerHelper.ReadNullableString(reader);
        }

        int IBinarySerializable.GetRecordObjVer() {
            return 1;
        }
    }
}
