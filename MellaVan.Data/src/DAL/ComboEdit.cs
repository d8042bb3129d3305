/*
 * Maps a combo-edit record that ties an enum type to an ordered list of items, one of which may be
 * flagged as the default, and formats that set as text or as values. Items and Enum are not
 * columns and are left out of XML and of the binary stream, so they must be attached after
 * loading; every item view orders by Position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;
using CYDENOR.Common;
using System.IO;
using System.ComponentModel;

namespace MellaVan.Data.DAL
{
    [Table]
    public class ComboEdit : IIdObj, IBinarySerializable
    {
        [Column()]
        public int Id { get; set; }
        [Column()]
        public int EnumId { get; set; }

        [XmlIgnore, TypeConverter(typeof(ExpandableObjectConverter))]
        public EnumType Enum { get; set; }

        [XmlIgnore]
        public List<ComboEditItem> Items { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ComboEditItem DefaultItem
        {
            // Null when Items is null or no item has IsDefault set; if several items are flagged,
            // the first in list order wins.
            get { return Items == null ? null : Items.FirstOrDefault(o => o.IsDefault); }
        }

        public int? DefaultVal
        {
            get
            {
                // Null when there is no default item or the default item has no EnumValue.
                if (DefaultItem == null) return null;
                if (DefaultItem.EnumValue == null) return null;
                return DefaultItem.EnumValue.Value;
            }
        }

        public string ToString(bool addIntVal)
        {
            // Produces "default/[a, b]", with items sorted by Position and "?" for a missing list
            // or default; addIntVal is passed to each item's ToString2 but never to the default's.
            string setstr = Items == null ? "?" :
                Helper.Join(Items.OrderBy(o => o.Position).Select(o => o.EnumValue.ToString2(addIntVal)), ", ");

            return Helper.Fill("{0}/[{1}]",
                DefaultItem == null ? "?" : DefaultItem.EnumValue.ToString2(false),
                setstr);
        }

        public override string ToString()
        {
            return ToString(true);
        }
        
        public string GetEnumSet()
        {
            if (Items != null)
            {
                string str = Helper.Join(Items.OrderBy(o => o.Position).Select(o => o.EnumValue.NameEN ?? o.EnumValue.NameRU), "/");
                return str;
            }
            return "?";
        }

        public int[] GetEnumSetVals()
        {
            if (this.Items != null)
            {
                return this.Items.OrderBy(o => o.Position).Select(o => o.EnumValue.Value).ToArray();
            }

            return new int[0];
        }

        public ComboEdit Clone()
        {
            // The copy gets a new list of item clones, so its list can change without touching
            // this one, while Enum stays shared.
            ComboEdit ret = (ComboEdit)this.MemberwiseClone();
            ret.Items = this.Items == null ? null : this.Items.Select(o => o.Clone()).ToList();
            return ret;
        }

        #region IBinarySerializable
        public void Serialize(BinaryWriter writer, Boolean full)
        {
            // Only Id and EnumId are written, and Deserialize must read them back in this same
            // order.
            writer.Write(this.Id);
            writer.Write(this.EnumId);
        }

        public void Deserialize(BinaryReader reader, int recVer, Boolean full)
        {
            this.Id = reader.ReadInt32();
            this.EnumId = reader.ReadInt32();
        }        

        int IBinarySerializable.GetRecordObjVer()
        {
            return 1;
        }
        #endregion
    }
}
