using System.Collections.Generic;

namespace CYDENOR.Common
{
    public static partial class Helper
    {
        private static readonly HashSet<eWellknownObjects> StngsWkos = new HashSet<eWellknownObjects>
        {
            eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs,
            eWellknownObjects.UDDGStngs, eWellknownObjects.EnergyMeterStngs, eWellknownObjects.ProtConf,
        };

        private static readonly HashSet<eWellknownObjects> EnergyMeterLogWkos = new HashSet<eWellknownObjects>
        {
            eWellknownObjects.EnergyMeterLog, eWellknownObjects.EnergyMeterEventLog,
            eWellknownObjects.EnergyMeterChangeLog, eWellknownObjects.EnergyMeterMonthlyLog,
        };

        private static readonly HashSet<eWellknownObjects> LogWkos = new HashSet<eWellknownObjects>(EnergyMeterLogWkos)
        {
            eWellknownObjects.EventLog, eWellknownObjects.ChangeLog, eWellknownObjects.CommsLog,
            eWellknownObjects.FaultProfile, eWellknownObjects.LoadProfile, eWellknownObjects.MalfunctionLog,
            eWellknownObjects.OscLog, eWellknownObjects.SysLog, eWellknownObjects.SysCounterLog,
        };

        /// <summary>True for a settings group of a controller (system, protection, comms, UDDG,
        /// energy meter settings and the protection functions configuration).</summary>
        public static bool IsStngs(this eWellknownObjects wko)
        {
            return StngsWkos.Contains(wko);
        }

        /// <summary>True for a log read from a controller (not the local connection log).</summary>
        public static bool IsLog(this eWellknownObjects wko)
        {
            return LogWkos.Contains(wko);
        }

        /// <summary>True for the four energy meter logs.</summary>
        public static bool IsEnergyMeterLog(this eWellknownObjects wko)
        {
            return EnergyMeterLogWkos.Contains(wko);
        }
    }
}
