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
    /// Commands of a CM15 that the board's own command panels show apart from the toggles (main
    /// switch, device time, control mode, energy meter display, protection group); DsDp gives each its address.
    /// </summary>
    public enum eDataParams
    {
        MainSwitch,
        SyncTime,
        RemoteOn,
        ShowEM,
        ProtGroup,
    }

    public static class eDataParamsExt
    {
        // The addresses are 010 ConnHelper's: MainSwitchOn, SyncDateTime, RemoteOn, ShowEMOn, Grp1.
        static readonly Dictionary<eDataParams, DSDP> _addr = new Dictionary<eDataParams, DSDP>
        {
            { eDataParams.MainSwitch, new DSDP(0x300, 2) },
            { eDataParams.SyncTime, new DSDP(0x302, 1) },
            { eDataParams.RemoteOn, new DSDP(0x305, 1) },
            { eDataParams.ShowEM, new DSDP(0x305, 5) },
            { eDataParams.ProtGroup, new DSDP(0x300, 17) },
        };

        public static DSDP DsDp(this eDataParams p)
        {
            return _addr[p];
        }
    }
}
