/*
 * Extends Soft with pack fields and a list of Soft items, and can be built from an existing Soft
 * by copying matching properties through reflection. The property lists of both types are looked
 * up once and kept in static fields. GetItemVersion returns the version of the first item of a
 * given type, and Clone copies the item list item by item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MellaVan.Data.DAL;
using System.Reflection;
using System.Xml.Serialization;

namespace MellaVan.Data.Dto
{
    public class SoftPackDto : Soft 
    {
        internal SoftPackDto() { }
        static PropertyInfo[] _MyProps;
        static PropertyInfo[] _SrcProps;
        
        /// <summary>
        /// Copies each property of this type that has a same-named writable property on Soft, which
        /// includes the inherited Soft properties; reference values are copied as references. Id is
        /// then set to -1 and the source's Id is kept in MainSoftId.
        /// </summary>
        public SoftPackDto(Soft src) 
        {
            foreach (var myp in MyProps)
            {
                var srcp = SrcProps.FirstOrDefault(o => o.Name == myp.Name);
                if ( srcp != null && srcp.CanWrite)
                {
                    var val = srcp.GetValue(src, null);
                    myp.SetValue(this, val, null);
                }
            }
            Id = -1;
            MainSoftId = src.Id;
        }

        static PropertyInfo[] MyProps
        {
            get
            {
                if (_MyProps == null) _MyProps = typeof(SoftPackDto).GetProperties();
                return _MyProps;
            }
        }

        static PropertyInfo[] SrcProps
        {
            get
            {
                if (_SrcProps == null) _SrcProps = typeof(Soft).GetProperties();
                return _SrcProps;
            }
        }

        public int MainSoftId { get; set; }
        public string FormatVersionStr { get; set; }
        public string CMType { get; set; }
        public string HWVersion { get; set; }

        public string Tags { get; set; }

        public List<Soft> Items { get; set; }

        [XmlIgnore]
        public Version Version { get; set; }

        /// <summary>
        /// Returns null when Items is null or holds no item of the requested type.
        /// </summary>
        public Version GetItemVersion(eSoftTypes type)
        {
            if (Items != null)
            {
                var it = Items.FirstOrDefault(o => o.TypeId == type);
                if (it != null)
                {
                    return it.VersionStrAsObj();
                }
            }
            return null;
        }

        public SoftPackDto Clone()
        {
            var ret = (SoftPackDto)this.MemberwiseClone();
            ret.ObjVers = CloneObjVers();
            if (Items != null)
            {
                ret.Items = Items.Select(o => o.Clone()).ToList();
            }            
            return ret;
        }
    }
}
