/*
 * Builds arrays of command-block DTOs from the block definitions in the metabase. Each public
 * wrapper picks a block type and a result class and calls Create. Only RC5, CM15 and RC6 are
 * accepted. The two series-less overloads merge the lists of all three series into one array,
 * dropping some blocks by well-known object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.Localization;

namespace OBDETO.AllDevices
{
    public class CmdBlockMaker
    {
        /// <summary>
        /// Each metabase block of the given type becomes one T, picked by exact type comparison, so
        /// a class not listed throws. With zero blocks the loop never runs and an empty array is
        /// returned, even for a series that would otherwise throw.
        /// </summary>
        private static T[] Create<T>(Metabase meta, eDevSeries devSeries, eCmdBlockTypes blockType, eLangs lang) where T : CmdBlockDto
        {
            var blocks = new List<object>();
            foreach (var b in meta.GetBlocks(devSeries, blockType))
            {
                object o = null;
                Type t = typeof(T);

                if (devSeries.In(eDevSeries.RC5, eDevSeries.CM15, eDevSeries.RC6))
                {
                    // Plain CmdBlockDto results, used for the Connect, Prot, Sys, UDSignal and
                    // Simple kinds, are all built with the GetSysState task type.
                    if (t == typeof(CmdBlockDto))
                        o = new CmdBlockDto(b, eCMTaskTypes.GetSysState, lang);
                    else if (t == typeof(LifetimeCmdBlock))
                        o = new LifetimeCmdBlock(b, lang);
                    else if (t == typeof(LogCmdBlock))
                        o = new LogCmdBlock(b, lang, null);
                    else if (t == typeof(SettingsCmdBlock))
                        o = new SettingsCmdBlock(b, lang);
                    else
                        throw new Exception(Helper.Fill(OBDETO.Localization.T.S1.Get(lang), new object[] { typeof(T).Name }));
                }
                else
                {
                    throw new UnsupportedDevSeriesException(blockType.ToString(), devSeries);
                }

                blocks.Add(o);
            }
            // Each entry was built as exactly T, so the cast back is an identity conversion.
            return blocks.Select(o => (T)o).ToArray();
        }

        public static CmdBlockDto[] CreateConnectCmds(Metabase meta, eDevSeries devSeries, eLangs lang)
        {
            return Create<CmdBlockDto>(meta, devSeries, eCmdBlockTypes.Connect, lang);
        }

        public static CmdBlockDto[] CreateProtCmds(Metabase meta, eDevSeries devSeries, eLangs lang)
        {
            return Create<CmdBlockDto>(meta, devSeries, eCmdBlockTypes.Prot, lang);
        }

        public static CmdBlockDto[] CreateSysCmds(Metabase meta, eDevSeries devSeries, eLangs lang)
        {
            return Create<CmdBlockDto>(meta, devSeries, eCmdBlockTypes.Sys, lang);
        }

        public static CmdBlockDto[] CreateUDSignalCmds(Metabase meta, eDevSeries devSeries, eLangs lang)
        {
            return Create<CmdBlockDto>(meta, devSeries, eCmdBlockTypes.UDSignal, lang);
        }

        public static CmdBlockDto[] CreateSimpleCmds(Metabase meta, eDevSeries devSeries, eLangs lang)
        {
            return Create<CmdBlockDto>(meta, devSeries, eCmdBlockTypes.Simple, lang);
        }

        public static LifetimeCmdBlock[] CreateLifetimeCmds(Metabase meta, eDevSeries devSeries, eLangs lang)
        {
            return Create<LifetimeCmdBlock>(meta, devSeries, eCmdBlockTypes.Lifetime, lang);
        }

        public static LogCmdBlock[] CreateLogCmds(Metabase meta, eDevSeries devSeries, eLangs lang)
        {
            return Create<LogCmdBlock>(meta, devSeries, eCmdBlockTypes.Log, lang);
        }

        public static SettingsCmdBlock[] CreateSettingsCmds(Metabase meta, eDevSeries devSeries, eLangs lang)
        {
            return Create<SettingsCmdBlock>(meta, devSeries, eCmdBlockTypes.Settings, lang);
        }

        public static SettingsCmdBlock[] CreateSettingsCmdBlocks(Metabase meta, eLangs lang)
        {
            // Order sets priority: all RC5 blocks are kept, then CM15 and RC6 blocks are added
            // only if no earlier block has the same Wko, so the earlier series wins on a
            // duplicate.
            SettingsCmdBlock[] blocks = CreateSettingsCmds(meta, eDevSeries.RC5, lang);
            SettingsCmdBlock[] rObjs = CreateSettingsCmds(meta, eDevSeries.CM15, lang);
            SettingsCmdBlock[] cmObjs = CreateSettingsCmds(meta, eDevSeries.RC6, lang);

            // Combines. Some objects may be in both series, We can cancel dublicates in such a case

            List<SettingsCmdBlock> all = new List<SettingsCmdBlock>();
            foreach (var b in blocks)
                all.Add(b);

            foreach (var cb in rObjs)
                if (!all.Exists(o => o.Wko == cb.Wko))
                    all.Add(cb);

            foreach (var cb in cmObjs)
                if (!all.Exists(o => o.Wko == cb.Wko))
                    all.Add(cb);

            return all.ToArray();
        }

        public static LogCmdBlock[] CreateLogCmds(Metabase meta, eLangs lang)
        {
            // Rules differ from the settings merge: RC5 loses its GPRS, GSM and SMS logs, CM15
            // adds only energy-meter logs, and only the RC6 blocks are checked for duplicate Wko.
            LogCmdBlock[] blocks = CreateLogCmds(meta, eDevSeries.RC5, lang);
            LogCmdBlock[] rObjs = CreateLogCmds(meta, eDevSeries.CM15, lang);
            LogCmdBlock[] cmObjs = CreateLogCmds(meta, eDevSeries.RC6, lang);

            // Combines. Some objects may be in both series, We can cancel dublicates in such a case

            List<LogCmdBlock> all = new List<LogCmdBlock>();
            foreach (var b in blocks)
                if (!b.Wko.In(eWellknownObjects.GPRSLog, eWellknownObjects.GSMLog, eWellknownObjects.SMSLog))  // CM v.4.3 - we should not show common B10 logs
                    all.Add(b);

            // CM15 energy-meter logs are added without a duplicate check against the filtered RC5
            // list.
            foreach (var b in rObjs) // CM v.4.3 - we should show RC Energy meters B10 Log
                if (b.Wko.IsEnergyMeterLog())
                    all.Add(b);

            foreach (var cb in cmObjs)
                if (!all.Exists(o => o.Wko == cb.Wko))
                    all.Add(cb);

            return all.ToArray();
        }
    }
}
