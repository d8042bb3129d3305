using System.Collections.Generic;
using OBDETO.Data;

namespace VeltaRio
{
    /// <summary>
    /// Recloser control types as a recloser node stores them (RecloserNode.RCType); only the
    /// unknown type, -1 as a node made before its type is known has, has a name of its own.
    /// </summary>
    public enum eRCTypes
    {
        Unknown = -1,
    }

    /// <summary>
    /// Sub-functionality values of a recloser; 0 is the undefined value a sub-functionality list
    /// starts with and that is never offered as a choice.
    /// </summary>
    public enum eRecloserSubfunct
    {
        Undefined = 0,
    }

    /// <summary>
    /// State and command objects of a CM15 that the board's own command panels show apart from
    /// the toggles (main switch, output relay, protection group); DsDp gives each its address.
    /// </summary>
    public enum eDataParams
    {
        MainSelfState,
        OutputRelayState,
        MainSwitchState,
        MainSwitchOnOff,
        ProtectionState,
    }

    public static class eDataParamsExt
    {
        // The addresses sit in the CM15 system status data set (DS 2000).
        static readonly Dictionary<eDataParams, DSDP> _addr = new Dictionary<eDataParams, DSDP>
        {
            { eDataParams.MainSelfState, new DSDP(2000, 1) },
            { eDataParams.OutputRelayState, new DSDP(2000, 2) },
            { eDataParams.MainSwitchState, new DSDP(2000, 3) },
            { eDataParams.MainSwitchOnOff, new DSDP(2000, 4) },
            { eDataParams.ProtectionState, new DSDP(2000, 5) },
        };

        public static DSDP DsDp(this eDataParams p)
        {
            return _addr[p];
        }
    }
}
