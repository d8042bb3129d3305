using System;
using CYDENOR.Common;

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
        FParam8 = 8,

        // What the parameter slots hold: v1 records store U1min and Fmin; v2 records the value of
        // the event in FParam1 and, for timed events, T1, T2, dT and the dF bands after it.
        prmU1min = FParam1,
        prmFmin_v1 = FParam2,
        prmFmin_v2 = FParam1,
        prmPmax_v2 = FParam1,
        prmtgFmax_v2 = FParam1,
        prmdF_v2 = FParam1,
        prmdU_v2 = FParam1,
        prmT1_v2 = FParam2,
        prmT2_v2 = FParam3,
        prmdT_v2 = FParam4,
        prmdF95u_v2 = FParam5,
        prmdF95d_v2 = FParam6,
        prmdF100u_v2 = FParam7,
        prmdF100d_v2 = FParam8
    }
}
