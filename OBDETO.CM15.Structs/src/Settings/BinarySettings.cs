using System;

namespace OBDETO.CM15.Structs.Settings
{
    /// <summary>
    /// A settings struct that carries its object version in its first word, as written to the
    /// controller and to files.
    /// </summary>
    interface BinarySettings
    {
        UInt16 ObjVersion { get; set; }
    }
}
