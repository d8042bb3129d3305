/*
 * An output contact that keeps its index and contact type through ContactBase. It adds a helper
 * that formats a list of outputs into one short name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace OBDETO.Data.UDDG
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class UDDGOutput : ContactBase
    {
        public UDDGOutput()
            : base(0, eContactTypes.Direct)
        {
        }

        public UDDGOutput(int index, eContactTypes type) : base(index, type)
        {
        }

        /// <summary>
        /// A null list returns null; otherwise each item is upcast so the shared ContactBase
        /// formatter can be used.
        /// </summary>
        public static string GetShortName(IEnumerable<UDDGOutput> items)
        {
            return items == null ? null : GetShortName_internal(items.Select(o => (ContactBase)o));
        }
    }
}
