/*
 * Holds a table row that names an expression by alias within a device series, with an optional
 * translation id, a Description object and a list of items. Only the four column values are
 * written to the binary form, so Description and Items are not included in it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using CYDENOR.Common;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace MellaVan.Data.DAL
{
    [Table] 
    public class HardcodeExpr : IIdObj,  IBinarySerializable
    {
        [Column] public int Id { get; set; }
        [Column] public eDevSeries DevSeriesId { get; set; }
        [Column, StringLength(100)] public string Alias { get; set; }
        
        [Column] public int? DescrTranslId { get; set; }
        [Browsable(false)] public Translation Description { get; set; }
        
        [XmlIgnore] public List<HardcodeExprItem> Items { get; internal set; }

        /// <summary>
        /// Gives the copy its own list of cloned items while the Description reference stays
        /// shared. Items must be non-null, because Select throws on a null source.
        /// </summary>
        public HardcodeExpr Clone()
        {
            var ret = (HardcodeExpr)this.MemberwiseClone();
            ret.Items = Items.Select(o => o.Clone()).ToList();
            return ret;
        }

        /// <summary>
        /// Built only from DevSeriesId and Alias, so two rows with the same series and alias share
        /// a key whatever their Id.
        /// </summary>
        [XmlIgnore]
        public string UniqueKey { get { return Helper.Fill("{0}.{1}", DevSeriesId, Alias); } }
        
        public override string ToString()
        {
            if (Description != null)
            {
                return Helper.Fill("{0} {1}", Alias, Description);
            }
            // Without a description, the base object ToString returns the type's full name.
            return base.ToString();
        }

        public void Serialize(BinaryWriter writer, bool full)
        {
            writer.Write(Id);
            writer.WriteEnum(DevSeriesId);
            writer.WriteNullable(Alias);
            writer.WriteNullable(DescrTranslId);
        }

        public void Deserialize(BinaryReader reader, int recVer, bool full)
        {
            Id = reader.ReadInt32();
            DevSeriesId = reader.ReadEnum<eDevSeries>();
            Alias = reader.ReadNullableString();
            DescrTranslId = reader.ReadNullableInt32();
        }
        int IBinarySerializable.GetRecordObjVer() { return 1; }
    }
}
