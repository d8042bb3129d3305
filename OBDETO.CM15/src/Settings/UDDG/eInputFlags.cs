/*
 * Two pairs of ushort bit flags, each with a combined mask.
 */
using System;

namespace OBDETO.CM15.Settings.UDDG
{
    [FlagsAttribute()]
    internal enum eInputFlags : ushort
    {
        None = 0,
        Direct = 0x0001,
        Inverse = 0x0002,
        Direct_or_Inverse = (Direct | Inverse),

        Rising = 0x0004,
        Falling = 0x0008,
        /// <summary>
        /// 0x0004 | 0x0008 gives 0x000C, matching either edge bit.
        /// </summary>
        Risings_or_Falling = (Rising | Falling),
    }
}
