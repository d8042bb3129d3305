/*
 * Maps one member of a structure, an atomic value or a nested struct, to a LINQ to SQL row
 * carrying its firmware, editor, data-source and translation settings. Firmware limits are kept
 * twice: as the string columns sFWMin, sFWMax and sFWs, and as parsed Version and FwRanges
 * properties whose private setters rewrite those strings. Deserialize fills only the strings, so
 * the parsed properties stay unset until SetFwCondition, SetFwMinMaxCascade, CopyFwCondition or
 * InheritFwCondition assigns them, and IsSupported reads only the parsed ones. Serialize and
 * Deserialize walk the same columns in the same order, with Deserialize branching on the stored
 * record version.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.IO;
using System.ComponentModel.DataAnnotations;
using CYDENOR.Common;
using MellaVan.Data.Dto;

namespace MellaVan.Data.DAL
{
    /// <summary>
    /// Член структуры - атомарный тип или другая структура.
    /// </summary>
    [Table]
    public class StructMember : NamedObj, IFirmwareVerCondition, IIdObj, IBinarySerializable
    {
        #region Свойства

        [Column]
        public Int32 Id { get; set; }

        [Column]
        public Int32 StructId { get; set; }

        [Column]
        [StringLength(100)]
        public String Alias { get; set; }

        [Column]
        [StringLength(100)]
        public String NewAlias { get; set; }

        [Column]
        [StringLength(50)]
        public String Designation { get; set; }

        [Column]
        public Int32? UnitsId { get; set; }

        [Column]
        [StringLength(100)]
        public String OldAlias { get; set; }

        [Column]
        public Int32? Position { get; set; }

        [Column]
        public Int32? OldPropId { get; set; }

        /// <summary>
        /// Decides IsTypeOfStruct and IsTypeOfEnum; when it is struct, the struct checks further
        /// down read StructType without a null check.
        /// </summary>
        [Column]
        public eAtomTypes AtomTypeId { get; set; }

        [Column]
        public Int32? EnumTypeId { get; set; }

        [Column]
        public Int32? StructTypeId { get; set; }

        /// <summary>
        /// GetValType maps this to a CLR type; a null value falls through to Object.
        /// </summary>
        [Column]
        public eEditorTypes? EditorTypeId { get; set; }

        [Column]
        public Int32 NameTranslId { get; set; }

        [Column]
        public Boolean IsWkeName { get; set; }

        [Column]
        public Int32? NameMMItranslId { get; set; }

        [Column]
        public Int32? DescrTranslId { get; set; }

        [Column]
        public Boolean IsWkeDescr { get; set; }

        [Column]
        public Int32? EditorId { get; set; }

        /// <summary>
        /// Kept as text; iDS parses it with Int32.Parse, so a non-empty value that is not an
        /// integer makes iDS throw. Layouts 2 and below stored it as an integer, which Deserialize
        /// converts. DP follows the same rules.
        /// </summary>
        [Column]
        [StringLength(100)]
        public String DS { get; set; }

        [Column]
        [StringLength(150)]
        public String DSEnum { get; set; }

        [Column]
        [StringLength(150)]
        public String DSEnumItem { get; set; }

        [Column]
        [StringLength(100)]
        public String DP { get; set; }

        [Column]
        [StringLength(150)]
        public String DPEnum { get; set; }

        [Column]
        [StringLength(150)]
        public String DPEnumItem { get; set; }

        [Column]
        public Int32? UDDGSignalId { get; set; }

        /// <summary>
        /// Text form of the minimum firmware version, stored in the FWMin column; the FWMin Version
        /// property rewrites it whenever that property changes, and sFWMax works the same way with
        /// FWMax.
        /// </summary>
        [Column(Name = "FWMin")]
        [StringLength(50)]
        public String sFWMin { get; set; }

        [Column(Name = "FWMax")]
        [StringLength(50)]
        public String sFWMax { get; set; }

        [Column]
        public Boolean Readonly { get; set; }

        [Column]
        public Boolean Hidden { get; set; }

        [Column]
        public Int32? VT { get; set; }

        [Column]
        public eBuildTypes? BuildTypeId { get; set; }

        [Column]
        public Int32? ObjVerMin { get; set; }

        [Column]
        public Int32? ObjVerMax { get; set; }
        
        /// <summary>
        /// Text form of the firmware ranges, written by the FWs setter; nothing in this class
        /// parses it back, so FWs stays null after Deserialize until one of the firmware methods
        /// assigns it.
        /// </summary>
        [Column(Name = "FWs")]
        [StringLength(200)]
        public String sFWs { get; set; }

        [Column]
        public Boolean DependentReset { get; set; }

        [Column]
        public Boolean Configurable { get; set; }


        [XmlIgnore]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public EnumType EnumType { get; set; }

        /// <summary>
        /// SetFwMinMaxCascade takes this type's internal firmware limits when the member has none
        /// of its own; IsPointsStruct, IsProtocolPointInstance and the slot checks dereference it
        /// directly.
        /// </summary>
        [XmlIgnore]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public StructType StructType { get; set; }

        [XmlIgnore]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Editor EditorConfig { get; set; }

        /// <summary>
        /// Assigned only through SetOverrides, which stores null for an empty set so readers test
        /// for null alone.
        /// </summary>
        [XmlIgnore]
        public Override[] Overrides { get; private set; }

        [XmlIgnore]
        public Units Units { get; internal set; }

        [XmlIgnore]
        public Translation NameMMI { get; internal set; }

        public String NameMMI_EN { get { return (NameMMI != null) ? NameMMI.EN : null; } }

        public String NameMMI_RU { get { return (NameMMI != null) ? NameMMI.RU : null; } }

        public String NameMMI_PL { get { return (NameMMI != null) ? NameMMI.PL : null; } }

        public String NameMMI_PT { get { return (NameMMI != null) ? NameMMI.PT : null; } }

        public String NameMMI_ES { get { return (NameMMI != null) ? NameMMI.ES : null; } }

        private Version _fwMin;

        [XmlIgnore]
        public Version FWMin
        {
            get { return _fwMin; }
            // Version overloads != by value, so assigning an equal version leaves sFWMin
            // untouched; otherwise sFWMin becomes value.ToString(), for example new Version("2.1")
            // gives "2.1", or null when cleared.
            private set { if (_fwMin != value) { _fwMin = value; sFWMin = (value == null) ? null : value.ToString(); } }
        }

        private Version _fwMax;

        [XmlIgnore]
        public Version FWMax
        {
            get { return _fwMax; }
            // Same as FWMin: a changed value rewrites sFWMax, a null value clears it.
            private set { if (_fwMax != value) { _fwMax = value; sFWMax = (value == null) ? null : value.ToString(); } }
        }


        private FwRanges _fws;

        [XmlIgnore]
        public FwRanges FWs
        {
            get { return _fws; }
            private set
            {
                // Compares references, not contents: a different FwRanges with the same text still
                // rewrites sFWs and the limits, while reassigning the same instance does nothing.
                if (ReferenceEquals(_fws, value) == false)
                {
                    _fws = value;
                    sFWs = (value == null) ? null : value.ToString();

                    // Derives the overall limits from the ranges, so FWMin, FWMax and their
                    // strings follow the FWs just assigned; assigning null clears both.
                    FWMin = (value == null) ? null : value.FwMin;
                    FWMax = (value == null) ? null : value.FwMax;
                }
            }
        }

        #endregion

        
        /// <summary>
        /// Fills FWMin and FWMax only where they are still null, preferring the stored string
        /// column and falling back, for struct members, to the struct type's internal limits; a
        /// value already set is kept.
        /// </summary>
        internal void SetFwMinMaxCascade()
        {
            // new Version throws on text it cannot parse; a member with a null sFWMin that is not
            // a struct with a loaded StructType keeps a null minimum.
            if (FWMin == null)
                FWMin = (sFWMin == null) ? ((IsTypeOfStruct && StructType != null) ? StructType.FWMin_Internal : null) : new Version(sFWMin);

            // Mirrors the minimum: column string first, then the struct type's internal maximum,
            // otherwise null.
            if (FWMax == null)
                FWMax = (sFWMax == null) ? ((IsTypeOfStruct && StructType != null) ? StructType.FWMax_Internal : null) : new Version(sFWMax);
        }

        /// <summary>
        /// Sets the firmware condition from text. A non-empty ranges string wins and fwMin and
        /// fwMax are ignored; the limits then come from the parsed ranges through the FWs setter.
        /// </summary>
        internal void SetFwCondition(String fwRanges, String fwMin, String fwMax)
        {
            if (Helper.IsEmpty(fwRanges))
            {
                // Without ranges each limit is parsed on its own and a null string clears that
                // limit; FWs keeps whatever value it already had.
                FWMin = (fwMin == null) ? null : new Version(fwMin);
                FWMax = (fwMax == null) ? null : new Version(fwMax);
            }
            else
            {
                FWs = new FwRanges(fwRanges);
            }
        }

        /// <summary>
        /// Takes another condition's firmware limits: its ranges when present, which also reset
        /// FWMin and FWMax, otherwise its bare minimum and maximum.
        /// </summary>
        public void CopyFwCondition(IFirmwareVerCondition src)
        {
            if (src.FWs != null)
            {
                FWs = src.FWs;
            }
            else
            {
                // Here FWs is left as it was; only the two limits are overwritten, including with
                // null.
                FWMin = src.FWMin;
                FWMax = src.FWMax;
            }
        }

        /// <summary>
        /// Narrows this member's firmware condition to fit the parent member's. With parent ranges
        /// it either keeps its own condition or adopts the parent's ranges whole; with bare parent
        /// limits it tightens each limit separately.
        /// </summary>
        internal void InheritFwCondition(StructMember parent)
        {
            if (parent.FWs != null)
            {
                // An own minimum above the parent's lowest version, with a null parent minimum
                // read as 0.0, keeps this member's condition untouched: own 2.0 against ranges
                // starting at 1.5 returns, own 1.0 takes the parent's ranges.
                if ((FWMin != null) && (FWMin > (parent.FWs.FwMin ?? new Version())))
                    return;

                FWs = parent.FWs;
            }
            else
            {
                // Raises the minimum to the parent's only when both are set: own 1.0 with parent
                // 1.2 gives 1.2, while a null own minimum stays null.
                if ((parent.FWMin != null) && (FWMin != null) && (FWMin < parent.FWMin))
                    FWMin = parent.FWMin;

                // The maximum becomes the smaller of the two, or the parent's when this member has
                // none: own 3.0 with parent 2.5 gives 2.5, own 2.0 keeps 2.0.
                if (parent.FWMax != null)
                {
                    if (FWMax == null)
                    {
                        FWMax = parent.FWMax;
                    }
                    else
                    {
                        if (FWMax > parent.FWMax)
                            FWMax = parent.FWMax;
                    }
                }
            }
        }

        /// <summary>
        /// Checks a firmware version against the parsed FWs, FWMin and FWMax only; ranges, when
        /// present, decide alone and the separate limits are not consulted.
        /// </summary>
        public Boolean IsSupported(Version fwVer)
        {
            if (FWs != null)
                return FWs.IsSupported(fwVer);

            return VerRangeBase.IsSupported(fwVer, FWMin, FWMax, false);
        }

        internal virtual void SetOverrides(Override[] ovrs)
        {
            if (Helper.IsEmpty(ovrs))
            {
                Overrides = null;
                return;
            }

            Overrides = ovrs;
        }

        //=========================================================================

        /// <summary>
        /// Получить тип свойства есть тип атома или Object.
        /// </summary>
        public Type GetValType()
        {
            // Maps the editor kind to the CLR type of the edited value: checkbox and toggler give
            // Boolean, combo box, percent and hex give Int32, spin gives Decimal, text and IP give
            // String; null or any other kind gives Object.
            switch (EditorTypeId)
            {
                case eEditorTypes.Checkbox:
                case eEditorTypes.Toggler: return typeof(Boolean);
                case eEditorTypes.ComboBox:
                case eEditorTypes.Percent: return typeof(Int32);
                case eEditorTypes.DateTime: return typeof(DateTime);
                case eEditorTypes.TimeSpan: return typeof(TimeSpan);
                case eEditorTypes.Hex: return typeof(Int32);
                case eEditorTypes.IP: return typeof(String);
                case eEditorTypes.Spin: return typeof(Decimal);
                case eEditorTypes.Text: return typeof(String);
                default: return typeof(Object);
            };
        }

        //=========================================================================

        public Boolean IsTypeOfStruct { get { return AtomTypeId == eAtomTypes.@struct; } }

        /// <summary>
        /// True for struct members whose struct type alias contains "Points_" anywhere,
        /// case-sensitively; the &amp;&amp; keeps StructType from being read for non-struct
        /// members.
        /// </summary>
        public Boolean IsPointsStruct { get { return IsTypeOfStruct && StructType.Alias.Contains("Points_"); } }

        /// <summary>
        /// Delegates to the struct type's IsPPoint flag; like the other struct checks it needs
        /// StructType set whenever the member is a struct.
        /// </summary>
        internal Boolean IsProtocolPointInstance { get { return IsTypeOfStruct && StructType.IsPPoint; } }

        public Boolean IsTCCLibs { get { return IsTypeOfStruct && (Alias == "TCCLibs"); } }

        public Boolean IsTCCType { get { return (Alias == "TCCType") && (IsTypeOfStruct == false); } }

        public Boolean IsTCCLibrary { get { return (Alias == "TCCLibrary") && (IsTypeOfStruct == false); } }

        public Boolean IsTCCLibSlotInstance
        {
            // Compares the struct type's alias with the alias Metabase returns for the system
            // struct, by exact string equality.
            get { return (IsTypeOfStruct == true) && (StructType.Alias == Metabase.GetAlias(eSysStructs.TCCLibSlot)); }
        }

        public Boolean IsUDDGSlotInstance
        {
            get { return (IsTypeOfStruct == true) && (StructType.Alias == Metabase.GetAlias(eSysStructs.UDDGSlot)); }
        }

        public Boolean IsTypeOfEnum { get { return (AtomTypeId == eAtomTypes.@enum); } }

        public Int32? BaseNumScale
        {
            get { return ((EditorConfig != null) && (EditorConfig.NumericEditor != null)) ? (Int32?)EditorConfig.NumericEditor.Scale : (Int32?)null; }
        }

        /// <summary>
        /// Получить DS. PropId. Может быть null.
        /// </summary>
        public Int32? iDS { get { return (Helper.IsEmpty(DS)) ? (Int32?)null : Int32.Parse(DS); } }

        /// <summary>
        /// Получить DP. FunctionId. Может быть null.
        /// </summary>
        public Int32? iDP { get { return (Helper.IsEmpty(DP)) ? (Int32?)null : Int32.Parse(DP); } }

        #region Системные методы

        public override String ToString()
        {
            if (Helper.IsEmpty(Alias) == false)
                return Alias;
            return base.ToString();
        }
        #endregion

        //=========================================================================

        #region IBinarySerializable

        public void Serialize(BinaryWriter writer, Boolean full)
        {
            // Writes every column in a fixed order that Deserialize reads back one for one, with
            // nullable values and enums going through BinarySerializerHelper. Only the string
            // forms of the firmware limits are written, and the full flag is not read.
            writer.Write(Id);
            writer.Write(StructId);
            BinarySerializerHelper.WriteNullable(writer, Alias);
            BinarySerializerHelper.WriteNullable(writer, NewAlias);
            BinarySerializerHelper.WriteNullable(writer, Designation);
            BinarySerializerHelper.WriteNullable(writer, UnitsId);
            BinarySerializerHelper.WriteNullable(writer, OldAlias);
            BinarySerializerHelper.WriteNullable(writer, Position);
            BinarySerializerHelper.WriteNullable(writer, OldPropId);
            BinarySerializerHelper.WriteEnum(writer, AtomTypeId);
            BinarySerializerHelper.WriteNullable(writer, EnumTypeId);
            BinarySerializerHelper.WriteNullable(writer, StructTypeId);
            BinarySerializerHelper.WriteNullableEnum(writer, EditorTypeId);
            writer.Write(NameTranslId);
            writer.Write(IsWkeName);
            BinarySerializerHelper.WriteNullable(writer, DescrTranslId);
            writer.Write(IsWkeDescr);
            BinarySerializerHelper.WriteNullable(writer, EditorId);
            BinarySerializerHelper.WriteNullable(writer, DS);
            BinarySerializerHelper.WriteNullable(writer, DSEnum);
            BinarySerializerHelper.WriteNullable(writer, DSEnumItem);
            BinarySerializerHelper.WriteNullable(writer, DP);
            BinarySerializerHelper.WriteNullable(writer, DPEnum);
            BinarySerializerHelper.WriteNullable(writer, DPEnumItem);
            BinarySerializerHelper.WriteNullable(writer, UDDGSignalId);
            BinarySerializerHelper.WriteNullable(writer, sFWMin);
            BinarySerializerHelper.WriteNullable(writer, sFWMax);
            writer.Write(Readonly);
            writer.Write(Hidden);
            BinarySerializerHelper.WriteNullable(writer, VT);
            BinarySerializerHelper.WriteNullableEnum(writer, BuildTypeId);
            BinarySerializerHelper.WriteNullable(writer, ObjVerMin);
            BinarySerializerHelper.WriteNullable(writer, ObjVerMax);
            BinarySerializerHelper.WriteNullable(writer, sFWs);
            writer.Write(DependentReset);
            writer.Write(Configurable);
            // Written last because Deserialize reads it only for record version 4 and above; a new
            // column belongs after it, with a matching version check there.
            BinarySerializerHelper.WriteNullable(writer, NameMMItranslId);
        }

        /// <summary>
        /// recVer is the layout version stored with the record; fields a layout lacks keep their
        /// current values, so Configurable needs version 2 or above and NameMMItranslId version 4.
        /// </summary>
        public void Deserialize(BinaryReader reader, Int32 recVer, Boolean full)
        {
            Id = reader.ReadInt32();
            StructId = reader.ReadInt32();
            Alias = (String)BinarySerializerHelper.ReadNullableString(reader);
            NewAlias = (String)BinarySerializerHelper.ReadNullableString(reader);
            Designation = (String)BinarySerializerHelper.ReadNullableString(reader);
            UnitsId = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            OldAlias = (String)BinarySerializerHelper.ReadNullableString(reader);
            Position = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            OldPropId = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            AtomTypeId = BinarySerializerHelper.ReadEnum<eAtomTypes>(reader);
            EnumTypeId = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            StructTypeId = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            EditorTypeId = BinarySerializerHelper.ReadNullableEnum<eEditorTypes>(reader);
            NameTranslId = reader.ReadInt32();
            IsWkeName = reader.ReadBoolean();
            DescrTranslId = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            IsWkeDescr = reader.ReadBoolean();
            EditorId = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            // Layouts 2 and below stored DS as a nullable integer; it is turned into text, so 17
            // becomes "17", while a missing value becomes an empty string through Convert.ToString
            // rather than null.
            if (recVer <= 2)
            {
                Int32? iDS = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
                DS = Convert.ToString(iDS);
            }
            else
            {
                DS = (String)BinarySerializerHelper.ReadNullableString(reader);
            }
            DSEnum = (String)BinarySerializerHelper.ReadNullableString(reader);
            DSEnumItem = (String)BinarySerializerHelper.ReadNullableString(reader);
            if (recVer <= 2)
            {
                Int32? iDP = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
                DP = Convert.ToString(iDP);
            }
            else
            {
                DP = (String)BinarySerializerHelper.ReadNullableString(reader);
            }
            DPEnum = (String)BinarySerializerHelper.ReadNullableString(reader);
            DPEnumItem = (String)BinarySerializerHelper.ReadNullableString(reader);
            UDDGSignalId = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            sFWMin = (String)BinarySerializerHelper.ReadNullableString(reader);
            sFWMax = (String)BinarySerializerHelper.ReadNullableString(reader);
            Readonly = reader.ReadBoolean();
            Hidden = reader.ReadBoolean();
            VT = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            BuildTypeId = BinarySerializerHelper.ReadNullableEnum<eBuildTypes>(reader);
            ObjVerMin = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            ObjVerMax = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
            sFWs = (String)BinarySerializerHelper.ReadNullableString(reader);
            DependentReset = reader.ReadBoolean();
            if (recVer > 1)
                Configurable = reader.ReadBoolean();
            if (recVer >= 4)
                NameMMItranslId = (Int32?)BinarySerializerHelper.ReadNullableInt32(reader);
        }

        /// <summary>
        /// Current layout version; it must grow whenever Serialize changes, and Deserialize needs a
        /// matching recVer branch.
        /// </summary>
        Int32 IBinarySerializable.GetRecordObjVer()
        {
            return 4;
        }
        #endregion
    }
}
