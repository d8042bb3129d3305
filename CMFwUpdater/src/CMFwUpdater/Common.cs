/*
 * Helpers the updater uses around one recloser: finding RC5 devices on USB, creating a connect
 * task and a firmware pack, loading command blocks, and writing prepared settings files.
 * Device-specific work is chosen by recloser.Series; RC5 is handled in every helper, CM15 only
 * where listed, and any other series raises UnsupportedDevSeriesException. Progress and errors are
 * reported through Logger rather than returned, and RC5GetConnectedCMviaUSB signals failure by
 * returning null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.RC5;
using OBDETO.AllDevices.RC5.Task;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.Diagram.Advanced;
using OBDETO.RC5;
using OBDETO.RC5.Wcf.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace CMFwUpdater
{
    internal class Common
    {
        /// <summary>
        /// Reads the version of the assembly that contains this class, which GetUsage prints in its
        /// banner.
        /// </summary>
        public static Version GetApplicationVersion()
        {
            return typeof(Common).Assembly.GetName().Version;
        }

        /// <summary>
        ///     Only RC5 devices supports this.
        /// </summary>
        public static Dictionary<uint, RC5BaseInfo> RC5GetConnectedCMviaUSB(Metabase meta, eLangs lang)
        {
            // The worker is never started; it only serves as the progress channel the connection
            // wizard reports through, with worker_ProgressChanged writing those reports to the
            // log.
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.ProgressChanged += worker_ProgressChanged;

            // The wizard returns its result in this DoWorkEventArgs, read back after the call.
            var e = new DoWorkEventArgs(null);
            try
            {
                RC5Session.ConnectionWizard_DoWork(new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB }
                    , lang
                    , worker
                    , e
                    , false
                );
            }
            catch (Exception ex)
            {
                var msg = "";

                // A device error result is turned into a localized message via its code and
                // reason; any other exception is logged with its message and stack trace.
                if (ex is RC5ErrorResultException)
                {
                    var errRes = ((RC5ErrorResultException) ex).ErrRes;
                    var h = ConnLogRec.GetErrorHid(errRes.Code, errRes.Reason);
                    var errMsg = ConnLogHelper.GetErrorMessage(eDevSeries.RC5,
                        h,
                        eCMConnectionTypes.USB,
                        meta,
                        lang
                    );
                    msg += Helper.Fill("{0}\r\n", errMsg);
                }
                else
                {
                    msg += Helper.Fill("{0}\r\n\r\n", ex.Message);
                    msg += Helper.Fill("{0}", ex.StackTrace);
                }

                Logger.Log(msg, true);
                return null;
            }

            // The as cast gives null if the wizard left a result of another type or none, the same
            // value returned on failure, so callers cannot tell those cases apart.
            return e.Result as Dictionary<uint, RC5BaseInfo>;
        }

        public static IConnectTask CreateConnectTask(RecloserNode recloser
            , CMConnectionCfg connCfg
            , bool saveRawResponce
            , bool autoReadSettingsAfterWrite)
        {
            // The session id is incremented on the recloser before anything else, so every call
            // uses up a new id even when the series is unsupported and the method throws.
            var id = ++recloser.MaxSessionId;
            var connLogPath = recloser.GetConnLogPath(id, true);

            switch (recloser.Series)
            {
                case eDevSeries.RC5:
                    return new RC5ConnectTask(recloser.vId
                        , connLogPath
                        , recloser.iDeviceId.Value
                        , connCfg
                        , id
                        , saveRawResponce
                        , autoReadSettingsAfterWrite
                        , true
                    );

                default:
                    throw new UnsupportedDevSeriesException(recloser.Series);
            }
        }

        public static FirmwarePackBase CreateFirmwarePack(string path
            , RecloserNode recloser
            , Metabase meta
            , eLangs lang)
        {
            switch (recloser.Series)
            {
                case eDevSeries.RC5:
                    // For an RC5 recloser HwInfos is expected to be RC5HwInfos; its MPM, PSM and
                    // DRVM versions feed the compatibility check.
                    var hwInfos = recloser.HwInfos as RC5HwInfos;
                    var pack = RC5FirmwarePack.Create(path, meta.SoftPacks, true);
                    // The compatibility result is only stored on the pack; nothing here rejects an
                    // incompatible file, so the caller must test IsCompatible.
                    pack.IsCompatible = pack.CalcIsCompatible(recloser.iDeviceId.Value
                        , hwInfos.MPM.Ver
                        , hwInfos.PSM.Ver
                        , hwInfos.DRVM.Ver
                        , lang
                    );

                    return pack;

                default:
                    throw new UnsupportedDevSeriesException(recloser.Series);
            }
        }

        public static void LoadCMsCmdBlocks(RecloserNode cm, Metabase meta, eLangs lang)
        {
            LoadCMsCmdBlocks(new[] { cm }, meta, lang);
        }

        private static void LoadCMsCmdBlocks(RecloserNode[] cms, Metabase meta, eLangs lang)
        {
            // Command sets for both series are built once up front, even when only one device is
            // passed, and then shared by every device of that series.
            var rc5Cmds = GetRecloserCmdBlocks(eDevSeries.RC5, meta, lang);
            var cmCmds = GetRecloserCmdBlocks(eDevSeries.CM15, meta, lang);
            foreach (var cm in cms)
            {
                switch (cm.Series)
                {
                    case eDevSeries.RC5:
                        cm.LoadCmdBlocks(rc5Cmds);
                        break;
                    case eDevSeries.CM15:
                        cm.LoadCmdBlocks(cmCmds);
                        break;
                    default:
                        throw new UnsupportedDevSeriesException(cm.Series);
                }
            }
        }

        private static CmdBlockDto[] GetRecloserCmdBlocks(eDevSeries series, Metabase meta, eLangs lang)
        {
            // Blocks are concatenated in a fixed group order: connect, system, protection,
            // lifetime, simple, UD signal, log, settings.
            var cmds = new List<CmdBlockDto>();
            cmds.AddRange(CmdBlockMaker.CreateConnectCmds(meta, series, lang));
            cmds.AddRange(CmdBlockMaker.CreateSysCmds(meta, series, lang));
            cmds.AddRange(CmdBlockMaker.CreateProtCmds(meta, series, lang));
            cmds.AddRange(CmdBlockMaker.CreateLifetimeCmds(meta, series, lang));
            cmds.AddRange(CmdBlockMaker.CreateSimpleCmds(meta, series, lang));
            cmds.AddRange(CmdBlockMaker.CreateUDSignalCmds(meta, series, lang));
            cmds.AddRange(CmdBlockMaker.CreateLogCmds(meta, series, lang));
            cmds.AddRange(CmdBlockMaker.CreateSettingsCmds(meta, series, lang));
            return cmds.ToArray();
        }

        public static void SavePreparedSettings(RecloserNode recloser
            , Metabase meta
            , eLangs lang
            , bool devMode
            , eBuildTypes buildType)
        {
            // Device info is built from the FILE kind of settings and function configuration, the
            // same source saved back below.
            var cmInfos = new List<vCMInfo>();
            RecloserHelper.AddInfo(cmInfos
                , recloser
                , RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.FILE)
                , recloser.LoadCMFuncConf(eCMSettingsKinds.FILE));

            var supportedDTSs = new List<StructTreeNode>();
            var wkos = recloser.GetSettingsWKOs();
            foreach (var wko in wkos)
            {
                // One tree per settings object; only the nodes the device firmware supports are
                // collected and handed to SavePreparedFiles.
                var dt = DTFactory.Create(recloser.Series
                    , wko
                    , cmInfos
                    , meta
                    , devMode
                    , buildType
                    , eStngsEditMode.ALL_IN_ONE
                    , null
                );

                dt.Create(lang);
                supportedDTSs.AddRange(dt.GetNodesSupportedByFw());
            }

            var path = new List<string>();
            var vBlocks = new List<vBlock>();
            var sst = RecloserHelper.GetRootStruct(recloser);
            var tree = meta.CreateStructTree(sst, recloser.Series, null, 2);
            // Level 0 is left out; if no struct node remains, Min and Max throw
            // InvalidOperationException.
            var structs = tree.Where(o => o.IsTypeOfStruct && (o.Level > 0)).ToList();
            var minLvl = structs.Min(o => o.Level);
            var maxLvl = structs.Max(o => o.Level);
            // Levels are processed from shallow to deep so that a node's parent vBlock, if any,
            // already exists when its children look it up by ParentNodeId.
            for (var level = minLvl; level <= maxLvl; level++)
            {
                foreach (var n in structs.Where(o => o.Level == level))
                {
                    var parent = vBlocks.Where(o => o.Id == n.ParentNodeId).FirstOrDefault();

                    // UDDG and EnergyMeter nodes are kept only when no vBlock exists for their
                    // parent; EnergyMeter nodes are dropped entirely when the recloser does not
                    // support CA.
                    if (StructTreeNode.IsNodeBelongsTo(n, "UDDG"))
                    {
                        if (parent != null)
                            continue;
                    }
                    else if (StructTreeNode.IsNodeBelongsTo(n, "EnergyMeter"))
                    {
                        if (!RecloserHelper.IsCASupported(recloser))
                            continue;

                        if (parent != null)
                            continue;
                    }

                    var vBlock = new vBlock(n.NodeId, n, lang, parent);
                    vBlocks.Add(vBlock);

                    path.Add(StructTreeNode.GetFullPath(n.Path, vBlock.Alias));
                }
            }

            // Nothing is written or deleted when no struct produced a path.
            if (path.Count > 0)
            {
                switch (recloser.Series)
                {
                    case eDevSeries.RC5:
                    case eDevSeries.CM15:

                        var settings = RecloserHelper.LoadSettings(recloser,
                            eCMSettingsKinds.FILE);

                        // Existing DRAFT files for every settings object are removed before the
                        // prepared files are saved, so no stale draft remains beside the new data.
                        foreach (var wko in recloser.GetSettingsWKOs())
                        {
                            var p = recloser.GetSettingPath(wko, eCMSettingsKinds.DRAFT);
                            if (File.Exists(p))
                                File.Delete(p);
                        }

                        settings.SavePreparedFiles(recloser, path.ToArray(), supportedDTSs, meta);
                        break;

                    default:
                        throw new UnsupportedDevSeriesException(recloser.Series);
                }
            }
        }

        private static void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only string progress states are logged, with "..." appended when missing, e.g.
            // "Connecting" becomes "Connecting...".
            if (e.UserState is string)
            {
                var str = e.UserState as string;
                if (!str.EndsWith("..."))
                    str += "...";

                Logger.Log(str, true);
            }
        }

        public static void PlayNotify()
        {
            // The thread then blocks for one second after the sound starts, delaying whatever the
            // caller does next.
            System.Media.SystemSounds.Question.Play();
            System.Threading.Thread.Sleep(1000);
        }

        public static void PlaySuccess()
        {
            System.Media.SystemSounds.Exclamation.Play();
            System.Threading.Thread.Sleep(1000);
        }
    }
}
