using System;

namespace OBDETO.CM15.Structs
{
    /// <summary>
    /// Marks a field that holds a nested struct whose own fields carry DataPoint attributes, such
    /// as a status block inside SysState_vN.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class StructDataPointAttribute : Attribute
    {
    }
}
