/*
 * Maps a row of the Struct table through LINQ to SQL column attributes and derives summary values
 * from its Members list. The firmware bounds are computed from the members: the lowest member
 * minimum, and the highest member maximum only when every member has one. SetFWMinMax copies them
 * into the public FWMin and FWMax, which stay null until it is called after Members is filled.
 * DSEnum, DSEnumItem, DPEnum and BuildType give sorted, distinct, comma-joined summaries of member
 * values. Serialize and Deserialize use the same field order, with DocFile only in full mode, so
 * both sides must pass the same full flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using CYDENOR.Common;
using System.Data.Linq;
using MellaVan.Data.Dto;

namespace MellaVan.Data.DAL
{
    [Table(Name="Struct")]
    public partial class StructType : NamedObj, IFirmwareVerCondition, IIdObj, IBinarySerializable
    {
        [Column]
        public Int32 Id{get; set;}

        [Column]
        [StringLength(100)]
        public String Alias { get; set; }

        [Column]
        public eDevSeries DevSeriesId { get; set; }

        [Column]
        [Browsable(false)]       
        public Int32? NameTranslId { get; set; }

        [Column]
        [Browsable(false)]       
        public Int32? DescrTranslId { get; set; }

        [Column]
        [StringLength(250)]
        [FullTableOnly]
        public String DocFile { get; set; }

        [Column]
        public int? iObj { get;set; }
        
        [Column]
        public bool IsPPoint { get;set; }

        [XmlIgnore]
        public eWellknownObjects? Obj 
        { 
            get
            {
                // Null and zero both mean no well-known object, so either one gives a null Obj.
                if (iObj == null || iObj == 0)
                    return null;

                return (eWellknownObjects)iObj.Value;
            }

            set
            {
                // Null or the zero enum value is stored as null, never as 0, so "none" has one
                // form in the column.
                if(value == null || value == 0)
                {
                    iObj = null;
                    return;
                }

                iObj = (int)value.Value;
            }
        }


        [XmlIgnore]
        [TypeConverter(typeof(ListConverter))]
        public List<StructMember> Members { get; set; }

        [XmlIgnore]
        public Version FWMin { get; private set; }

        [XmlIgnore]
        public Version FWMax { get; private set; }

        [XmlIgnore]
        internal Version FWMin_Internal 
        { 
            get 
            {
                if (Members == null)
                    return null;

                // Members without a lower bound are skipped, so bounds 1.2, null and 1.0 give 1.0;
                // if none has one, the result is null, meaning no lower limit.
                Version[] ranges = Members.Where(o=>o.FWMin != null).Select(o=>o.FWMin).ToArray();
                if (ranges.Length == 0)
                    return null;

                return ranges.Min();
            }
        }

        [XmlIgnore]
        internal Version FWMax_Internal 
        { 
            get 
            {
                if (Members == null)
                    return null;

                var infRanges = Members.Where(o => o.FWMax != null).ToArray();

                // One member with no upper bound leaves the whole struct open-ended, so three
                // members with only two maxima give null.
                if (infRanges.Length < Members.Count)
                    return null;

                Version[] ranges = infRanges.Select(o => o.FWMax).ToArray();
                return ranges.Max();
            }
        }

        internal void SetFWMinMax()
        {
            // FWMin and FWMax are not recomputed by themselves, so this must run again whenever
            // Members changes.
            FWMin = FWMin_Internal;
            FWMax = FWMax_Internal;
        }

        public String DSEnum
        {
            get
            {
                if (Members == null)
                    return null;

                // Struct-typed members are left out, and every member with no value adds one
                // shared "<NULL>" entry to the summary.
                string str = Members.Where(o=>!o.IsTypeOfStruct).Select(o=>o.DSEnum ?? "<NULL>").Distinct().OrderBy(o => o).Join(", ");
                return str;
            }
        }

        public String DSEnumItem
        {
            get
            {
                if (Members == null)
                    return null;

                string str = Members.Where(o => !o.IsTypeOfStruct).Select(o => o.DSEnumItem ?? "<NULL>").Distinct().OrderBy(o => o).Join(", ");
                return str;
            }
        }

        public String DPEnum
        { 
            get
            {
                if (Members == null)
                    return null;

                string str = Members.Where(o => !o.IsTypeOfStruct).Select(o => o.DPEnum ?? "<NULL>").Distinct().OrderBy(o => o).Join(", ");
                return str;
            }
        }

        public String BuildType
        {
            get
            {
                if (Members == null)
                    return null;

                // Members without a BuildTypeId are dropped rather than shown as "<NULL>". Ids are
                // sorted as text, so 10 comes before 2.
                string str = Members.Where(o => o.BuildTypeId != null).Select(o => o.BuildTypeId.ToString()).Distinct().OrderBy(o => o).Join(", ");
                return str;
            }
        }

        [XmlIgnore]
        public String Refs { get; set; }

        public override string ToString()
        {
            // A non-empty Alias wins over the base class text.
            if(!Alias.IsEmpty())
                return Alias;

            return base.ToString();
        }

        #region IBinarySerializable Members

        public void Serialize(BinaryWriter writer, bool full)
        {
            // Deserialize reads these fields back in exactly this order, so changing one side
            // means changing the other.
            writer.Write(this.Id);
            BinarySerializerHelper.WriteNullable(writer, this.Alias);
            BinarySerializerHelper.WriteEnum(writer, this.DevSeriesId);
            BinarySerializerHelper.WriteNullable(writer, this.NameTranslId);
            BinarySerializerHelper.WriteNullable(writer, this.DescrTranslId);
            BinarySerializerHelper.WriteNullable(writer, this.iObj);
            writer.Write(this.IsPPoint);

            // DocFile is marked FullTableOnly and is written only in full mode.
            if (full)
            {
                BinarySerializerHelper.WriteNullable(writer, this.DocFile);
            }
        }

        public void Deserialize(BinaryReader reader, int recVer, bool full)
        {
            this.Id = reader.ReadInt32();
            this.Alias = BinarySerializerHelper.ReadNullableString(reader);
            this.DevSeriesId = BinarySerializerHelper.ReadEnum<eDevSeries>(reader);
            this.NameTranslId = BinarySerializerHelper.ReadNullableInt32(reader);
            this.DescrTranslId = BinarySerializerHelper.ReadNullableInt32(reader);
            this.iObj = BinarySerializerHelper.ReadNullableInt32(reader);
            this.IsPPoint = reader.ReadBoolean();

            if (full)
            {
                this.DocFile = BinarySerializerHelper.ReadNullableString(reader);
            }
        }

        int IBinarySerializable.GetRecordObjVer()
        {
            // Deserialize receives the record version but does not branch on it.
            return 1;
        }

        #endregion
    }
}
