/*
 * Names four property value kinds that are usable only inside this assembly.
 */
using System;
namespace OBDETO.Legacy
{
    /// <summary>
    /// Members get the implicit values 0 to 3, in declaration order.
    /// </summary>
    internal enum ePropValType
    {
        Float,
        Binary,
        BLOB,
        Guid
    }
}
