// Members of CYDENOR.Common that part 023 (MellaVan.Data) uses and that the library did not hold yet.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace CYDENOR.Common
{
    /// <summary>
    /// TypeConverter for list/array properties shown in a property grid: the value reads as
    /// "Count = N" and expands into one row per element ([0], [1], ...).
    /// </summary>
    public class ListConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var list = value as ICollection;
                if (list != null)
                    return "Count = " + list.Count.ToString(CultureInfo.InvariantCulture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var props = new PropertyDescriptorCollection(null);
            var list = value as IList;
            if (list != null)
                for (int i = 0; i < list.Count; i++)
                    props.Add(new ItemDescriptor(list, i));
            return props;
        }

        private sealed class ItemDescriptor : PropertyDescriptor
        {
            private readonly IList list;
            private readonly int index;

            public ItemDescriptor(IList list, int index)
                : base("[" + index.ToString(CultureInfo.InvariantCulture) + "]", null)
            {
                this.list = list;
                this.index = index;
            }

            public override Type ComponentType { get { return list.GetType(); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType
            {
                get { return list[index] == null ? typeof(object) : list[index].GetType(); }
            }
            public override object GetValue(object component) { return list[index]; }
            public override void SetValue(object component, object value) { throw new NotSupportedException(); }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            public override TypeConverter Converter
            {
                get { return list[index] == null ? base.Converter : new ExpandableObjectConverter(); }
            }
        }
    }
}
