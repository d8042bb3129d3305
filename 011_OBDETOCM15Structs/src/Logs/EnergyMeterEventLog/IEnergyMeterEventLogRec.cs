using System;
using TEL.Common;

namespace OBDETO.CM15.Structs.Logs.EnergyMeterEventLog
{
    /// <summary>
    /// A type and event code followed by eight float parameters.
    /// </summary>
    interface IEnergyMeterEventLogRec : ILogRec
    {
        ushort Type { get; }
        byte Event { get; }
        byte iParam1 { get; }
        float FParam1 { get; }
        float FParam2 { get; }
        float FParam3 { get; }
        float FParam4 { get; }
        float FParam5 { get; }
        float FParam6 { get; }
        float FParam7 { get; }
        float FParam8 { get; }
    }

    enum eEnergyMeterEventLogParam
    {
        /// <summary>
        /// Numbered from 1, matching FParam1 to FParam8.
        /// </summary>
        FParam1 = 1,
        FParam2 = 2,
        FParam3 = 3,
        FParam4 = 4,
        FParam5 = 5,
        FParam6 = 6,
        FParam7 = 7,
        FParam8 = 8
    }
}
