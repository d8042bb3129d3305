using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// History of the RC5 firmware enums: every enum of this assembly that carries its own
    /// <see cref="EnumVersion"/> (one per firmware release of the header), keyed by that attribute.
    /// The ..._LastVer enums, which carry only <see cref="EnumLastVersion"/>, are not listed.
    /// </summary>
    public static class RC5EnumHistory
    {
        public static readonly Dictionary<EnumVersion, Type> VerAttr_x_EnumType =
            typeof(RC5EnumHistory).Assembly.GetTypes()
                .Where(t => t.IsEnum)
                .Select(t => new { Type = t, Attr = (EnumVersion)Attribute.GetCustomAttribute(t, typeof(EnumVersion)) })
                .Where(o => o.Attr != null)
                .ToDictionary(o => o.Attr, o => o.Type);
    }
}
