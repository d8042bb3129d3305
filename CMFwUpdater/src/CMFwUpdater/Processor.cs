/*
 * Updates one recloser's firmware and uploads its settings over a session that is driven by
 * polling. Each wait loop calls Dispatch on the session manager, writes any new connection-log
 * records to the log, clears the online-changed flag and sleeps 200 ms, until its condition is met
 * or the session dies. DoWork connects and waits for hardware info, then compares the installed
 * MPM firmware version with the package. It prepares the device and runs the update task, then
 * uploads settings and disconnects. Start repeats DoWork up to five times, keeping progress flags
 * across attempts, and ends the process with an exit code.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;

using CYDENOR.Common;

using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.RC5;

using MellaVan.Data;
using MellaVan.Data.DAL;

namespace CMFwUpdater
{
    class Processor
    {
        private readonly Metabase Meta;
        private readonly eLangs Lang;
        private readonly bool DevMode;
        private readonly eBuildTypes BuildType;
        private readonly CMSessionManager SessManager;
        /// <summary>
        /// Created only to report progress; its ProgressChanged handler turns string progress
        /// states into log lines. It is passed to every Dispatch call and to the settings import.
        /// </summary>
        private readonly BackgroundWorker Worker;

        public Processor(Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            this.Meta = meta;
            this.Lang = lang;
            this.DevMode = devMode;
            this.BuildType = buildType;

            this.SessManager = new CMSessionManager();

            this.Worker = new BackgroundWorker();
            this.Worker.WorkerReportsProgress = true;
            this.Worker.ProgressChanged += worker_ProgressChanged;
        }

        /// <summary>
        /// Throws on null. Any compatibility error logs the package path and one "key: value" line
        /// per error, then returns false; DoWork ends the process with exit code 6 on false.
        /// </summary>
        static bool ValidateFirmwarePack(FirmwarePackBase fwpack)
        {
            if (fwpack == null) throw new ArgumentNullException("fwpack");

            if (fwpack.CompatibilityErrors != null && fwpack.CompatibilityErrors.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Firmware package compatibility error:");
                sb.AppendLine();
                sb.AppendFormat("  Path: {0}", fwpack.Path); sb.AppendLine();
                foreach (var kvp in fwpack.CompatibilityErrors)
                {
                    sb.AppendFormat("  {0}: {1}", kvp.Key, kvp.Value);
                    sb.AppendLine();
                }
                Logger.Log(sb.ToString(), true);
                return false;
            }
            else
                return true;
        }

        void AppendConnectionLog(RecloserNode recloser)
        {

            // Picks records with no text yet or flagged for recalculation, so records already
            // logged are not repeated unless flagged again.
            var recs = recloser.ConnLog.Where(o => Helper.IsEmpty(o.Message) || o.NeedRecalcMesageText).ToArray();
            // Formats the text of all picked records in one call, before any of them is logged.
            ConnLogHelper.SetConnLogMessage(recloser.Series, recs, this.Meta, this.Lang, this.DevMode);
            foreach (var rec in recs)
            {
                if (rec.NeedRecalcMesageText) rec.NeedRecalcMesageText = false;
                // The record's IsError flag is passed through to the logger.
                Logger.Log(rec.IsError, this.Lang, "{0}", rec.Message);
            }
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Non-string progress states are ignored.
            if (e.UserState is string)
            {
                string msg = (string)e.UserState;
                // Adds an ellipsis unless one is present, e.g. "Importing" becomes "Importing..."
                // while "Uploading settings..." is left as is.
                if (!msg.EndsWith("...")) msg += "...";
                Logger.Log(msg, true);
            }
        }

        /// <summary>
        /// Wraps the single recloser in an array. The session manager only advances when this is
        /// called, so every wait loop calls it on each pass.
        /// </summary>
        void Dispatch(RecloserNode recloser)
        {
            this.SessManager.Dispatch(new RecloserNode[] { recloser }, this.Worker,
                this.Meta, this.Lang, this.DevMode, this.BuildType);
        }

        /// <summary>
        /// Returns null if the connect task cannot be queued. Otherwise it returns the session as
        /// soon as an Online or Offline record appears, so the caller must check the session state.
        /// The loop has no timeout.
        /// </summary>
        CMSession Connect(RecloserNode recloser, CMConnectionCfg connCfg)
        {
            this.Dispatch(recloser);
            recloser.ResetSession();

            var task = Common.CreateConnectTask(recloser, connCfg, true, false);
            if (!this.SessManager.EnqueueConnectTask(task))
            {
                Logger.Log(true, eLangs.LangSys, "Can't assign connection task");
                return null;
            }

            while (true)
            {
                this.Dispatch(recloser);
                if (this.SessManager.NewEventCnt > 0 || recloser.OnlineChangedFlag)
                {
                    bool onlineStateChanged = false;
                            
                    // The Online/Offline scan must run before AppendConnectionLog, because that
                    // call fills in Message and the empty-message query would then match nothing.
                    // The deferred query is enumerated by the foreach before that happens.
                    var recs = from v in recloser.ConnLog where Helper.IsEmpty(v.Message) select v;
                    foreach (var rec in recs)
                    {
                        if (rec.RecType == eConnLogRecTypes.Online) onlineStateChanged = true;
                        else if (rec.RecType == eConnLogRecTypes.Offline) onlineStateChanged = true;
                    }

                    AppendConnectionLog(recloser);
                    if (recloser.OnlineChangedFlag)
                    {
                        recloser.ClearOnlineChangedFlag();
                    }

                    if (onlineStateChanged)
                        return this.SessManager.GetSession(recloser.vId, true);
                }
                Thread.Sleep(200);
            }
        }

        void Disconnect(RecloserNode recloser, CMSession sess)
        {
            sess.EnqueueTask_Disconnect();
            
            // The do-while dispatches at least once after queuing the disconnect and returns only
            // when the session is no longer alive.
            do
            {
                Dispatch(recloser);
                if (this.SessManager.NewEventCnt > 0 || recloser.OnlineChangedFlag)
                {
                    AppendConnectionLog(recloser);
                    if (recloser.OnlineChangedFlag) recloser.ClearOnlineChangedFlag();
                }
                Thread.Sleep(200);
            } while (sess.IsAlive);
        }

        /// <summary>
        /// Returns true only if the task reaches Done. Error, an unknown task id, or the session
        /// dying all give false. The task state is only checked on passes where new events or an
        /// online change arrived.
        /// </summary>
        bool WaitTask(Guid taskId, RecloserNode recloser, CMSession sess)
        {
            do
            {
                Dispatch(recloser);
                if (this.SessManager.NewEventCnt > 0 || recloser.OnlineChangedFlag)
                {
                    AppendConnectionLog(recloser);
                    if (recloser.OnlineChangedFlag) recloser.ClearOnlineChangedFlag();

                    CMTask task = sess.GetTask(taskId);
                    if (task != null)
                    {
                        if (task.State == eCMTaskState.Done)
                        {
                            return true;
                        }
                        else if (task.State == eCMTaskState.Error)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Logger.Log("Task Id={0} was not found", taskId);
                        return false;
                    }
                }
                Thread.Sleep(200);
            } while (sess.IsAlive);

            return false;
        }

        bool StartTaskAndWait(OnCommandEventArgs args, RecloserNode recloser, CMSession sess)
        {
            var taskId = sess.EnqueueTaskOnCommand(args, recloser, this.Lang, false);
            // An empty Guid means the session did not queue the task.
            if (taskId != Guid.Empty)
            {
                return WaitTask(taskId, recloser, sess);
            }
            else
            {
                Logger.Log(true, this.Lang, "Can't create task {0} {1}", args.TaskType, args.Wko);
                return false;
            }
        }

        bool ReadWriteSettings(RecloserNode recloser, eWellknownObjects wko, eDirection direction, CMSession sess)
        {
            ISettingsCmdBlock scmb = recloser.GetSettingsCmdBlock(wko);
            // The same settings command block supplies either write or read arguments, depending
            // on direction.
            var args = direction == eDirection.Write ? scmb.CreateWriteArgs() : scmb.CreateReadArgs();
            var b = this.StartTaskAndWait(args, recloser, sess);
            return b;
        }

        bool UploadPreparedSettings(RecloserNode recloser, CMSession sess)
        {
            // Every selected object is written in a first pass, then all are read back in a second
            // pass, in this order.
            var wkos = new eWellknownObjects[]
            {
                eWellknownObjects.SysStngs,
                eWellknownObjects.ProtStngs,
                eWellknownObjects.CommsStngs,
                eWellknownObjects.UDDGStngs
            };
            foreach (var direction in new eDirection[] { eDirection.Write, eDirection.Read })
            {
                foreach (var wko in wkos)
                {
                    // A dead session aborts the whole upload at once with false.
                    if (!sess.IsAlive) return false;
                    // Objects that the recloser does not list among its settings objects are
                    // skipped, not treated as failures.
                    if (!recloser.GetSettingsWKOs().Contains(wko)) continue;

                    bool ok = false;
                    // Each object gets at most two attempts. For example, if the SysStngs write
                    // fails once and then succeeds, the loop moves on to ProtStngs. No retry is
                    // made once the session has died, and a second failure ends the upload with
                    // false.
                    for (int i = 0; i < 2; i++)
                    {
                        bool b = ReadWriteSettings(recloser, wko, direction, sess);
                        if (b)
                        {
                            ok = true;
                            break;
                        }
                        else if (!sess.IsAlive) break;
                    }
                    if (!ok) return false;
                }
            }
            return true;
        }

        bool WaitForHwInfo(RecloserNode recloser, CMSession sess)
        {
            do
            {
                Dispatch(recloser);
                if (this.SessManager.NewEventCnt > 0 || recloser.OnlineChangedFlag)
                {
                    AppendConnectionLog(recloser);
                    if (recloser.OnlineChangedFlag) recloser.ClearOnlineChangedFlag();
                }

                // Checked on every pass, not just when events arrived, so hardware info that is
                // already present returns true on the first pass.
                if (recloser.HwInfos != null) return true;
                Thread.Sleep(200);
            } while (sess.IsAlive);
            return false;
        }

        bool WaitForNextSysState(RecloserNode recloser, CMSession sess)
        {
            // The timestamp taken on entry means only a system state received after the call
            // started counts.
            var dt = recloser.LastSysStateTime;
            do
            {
                Dispatch(recloser);
                if (this.SessManager.NewEventCnt > 0 || recloser.OnlineChangedFlag)
                {
                    AppendConnectionLog(recloser);
                    if (recloser.OnlineChangedFlag) recloser.ClearOnlineChangedFlag();
                }

                if (recloser.LastSysState != null && recloser.LastSysStateTime > dt) return true;
                Thread.Sleep(200);
            } while (sess.IsAlive);
            return false;
        }

        static void LogHwInfo(eDevSeries series, object data)
        {
            // Only the RC5 series is handled; any other series throws. The MPM version goes
            // through the firmware-version formatter, while PSM and DRVM versions are printed raw.
            if (series == eDevSeries.RC5)
            {
                var hwinfos = data as RC5HwInfos;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                sb.AppendLine("--------Recloser hardware information-----");
                sb.AppendFormat("MPM  : {0}", RecloserHelper.FwVerToString(series, hwinfos.MPM.Ver, true)); sb.AppendLine();
                sb.AppendFormat("PSM  : {0}", hwinfos.PSM.Ver); sb.AppendLine();
                sb.AppendFormat("DRVM : {0}", hwinfos.DRVM.Ver); sb.AppendLine();
                sb.AppendLine("------------------------------------------");
                Logger.Log(sb.ToString(), true);
            }
            else
                throw new UnsupportedDevSeriesException("Unknown hardware info", series);
        }

        /// <summary>
        /// Returns false if no fresh system state arrives or if a mode or protection command fails.
        /// The result of the log erase is not checked.
        /// </summary>
        bool PrepareForUpdate(RecloserNode recloser, CMSession sess)
        {
            Logger.Log("Prepare for update...", true);

            if (!WaitForNextSysState(recloser, sess))
                return false;

            // The value of the writable command block aliased "LocalMode" or "RemoteOn" is read as
            // a boolean; true is logged as Remote and causes this same block to be sent as a
            // command.
            var cmb = recloser.CmdBlocks.FirstOrDefault(o => o.TaskType == eCMTaskTypes.Write && Helper.In(o.CmdAlias, "LocalMode", "RemoteOn"));
            bool b = Convert.ToBoolean(cmb.Value);
            Logger.Log("Mode      : {0}", b ? "Remote" : "Local");
            if (b)
            {
                var args = new OnCommandEventArgs(cmb, eWellknownObjects.Undefined, cmb, 0, null);
                var ok = StartTaskAndWait(args, recloser, sess);
                if (!ok) return false;
            }

            // The "Prot" command block is handled the same way: a true value is logged as On and
            // the block is sent as a command.
            cmb = recloser.CmdBlocks.FirstOrDefault(o => o.TaskType == eCMTaskTypes.Write && o.CmdAlias == "Prot");
            b = Convert.ToBoolean(cmb.Value);
            Logger.Log("Protection: {0}", b ? "On" : "Off");
            if (b)
            {
                var args = new OnCommandEventArgs(cmb, eWellknownObjects.Undefined, cmb, 0, null);
                var ok = StartTaskAndWait(args, recloser, sess);
                if (!ok) return false;
            }

            Logger.Log("Erasing logs...", true);
            // Erasing is skipped when the session returns an empty task id; otherwise the wait
            // result is ignored and preparation still returns true.
            var taskid = sess.EnqueueTask_EraseAllLogs(recloser, recloser.LogCmdBlocks);
            if (taskid != Guid.Empty)
            {
                WaitTask(taskid, recloser, sess);
            }
            
            return true;
        }

        bool UploadSettings(RecloserNode recloser, CMExport cmexport, CMSession sess)
        {
            Logger.Log("{0}{0}Preparing settings to upload...", Environment.NewLine);
            
            Logger.Log("Cleanup", true);
            // Existing settings are deleted before the recloser type is set from the export and
            // saved. The import, the saving of prepared files and the upload then run in that
            // order.
            RecloserHelper.DeleteSettings(recloser, true);
            
            recloser.RCType = cmexport.RecloserType;
            recloser.FDb.Save();

            Logger.Log("Importing settings", true);
            DTFactory.ImportSettings(recloser, cmexport, this.Meta,
                this.Lang, this.DevMode, this.BuildType, this.Worker);
            Logger.Log("Save prepared files", true);
            Common.SavePreparedSettings(recloser, this.Meta, 
                this.Lang, this.DevMode, this.BuildType);

            Logger.Log("Uploading settings...", true);
            return UploadPreparedSettings(recloser, sess);
        }

        void WaitForDisconnect(RecloserNode recloser, CMSession sess, int timeoutSec)
        {
            var dt1 = DateTime.Now;
            // Polls until the session dies or the timeout passes, whichever comes first. With 60
            // seconds that is at most about 300 sleeps of 200 ms, plus dispatch time.
            var timeout = TimeSpan.FromSeconds(timeoutSec);
            do
            {
                Dispatch(recloser);
                if (this.SessManager.NewEventCnt > 0 || recloser.OnlineChangedFlag)
                {
                    AppendConnectionLog(recloser);
                    if (recloser.OnlineChangedFlag) recloser.ClearOnlineChangedFlag();
                }
                Thread.Sleep(200);
            } while (sess.IsAlive && (DateTime.Now.Subtract(dt1) < timeout));
        }

        /// <summary>
        /// The ref flags carry progress between attempts made by Start. askForceUpdate is cleared
        /// once the prompt is shown or an update is attempted, so the user is asked at most once.
        /// </summary>
        bool DoWork(RecloserNode recloser, CMConnectionCfg connCfg, string fwPath, CMExport cmexport,
            ref bool fwUpdated, ref bool askForceUpdate, ref bool settingsUploaded)
        {
            var sess = Connect(recloser, connCfg);
            if (sess == null || sess.State != eSessionState.Online) return false;

            // Hardware info must be present before the firmware check, because it is logged first.
            if (!WaitForHwInfo(recloser, sess)) return false;
            LogHwInfo(recloser.Series, recloser.HwInfos);

            
            // The firmware step runs only when a package path is given and an earlier attempt has
            // not already marked the firmware as done.
            if (!Helper.IsEmpty(fwPath) && !fwUpdated)
            {
                var fwpack = Common.CreateFirmwarePack(fwPath, recloser, this.Meta, this.Lang);
                if (!ValidateFirmwarePack(fwpack)) Environment.Exit(6);

                var fwVer = RecloserHelper.GetFwVer(recloser);
                if (fwVer == null) throw new Exception("Recloser version is NULL");

                // The package's MPM version string is parsed into a Version. The == on the next
                // line compares version values, so matching versions skip the update unless a
                // forced update is confirmed.
                var newFwVer = new Version(fwpack.GetVersion(eSoftTypes.FW_MPM));
                bool needUpdate = false;
                if (fwVer == newFwVer)
                {
                    if (askForceUpdate)
                    {
                        askForceUpdate = false;

                        Console.WriteLine("Firmware v{0} already installed. Update anyway? (y/n)",
                                RecloserHelper.FwVerToString(recloser.Series, fwVer, true));
                        Common.PlayNotify();
                        // Only the Y key confirms the forced update; any other key leaves
                        // needUpdate false, which marks the firmware as done.
                        if (Console.ReadKey(true).Key == ConsoleKey.Y) needUpdate = true;
                    }
                }
                else needUpdate = true;

                if (needUpdate)
                {
                    PrepareForUpdate(recloser, sess);

                    Logger.Log("{0}{0}Updating firmware...{0}", Environment.NewLine);

                    var args = new OnCommandEventArgs(eCMTaskTypes.FwUpdater, fwpack.Path, null);
                    var ok = StartTaskAndWait(args, recloser, sess);
                    askForceUpdate = false;
                    // If the session died during the update, true is returned without setting
                    // fwUpdated. The next attempt reconnects and compares versions again.
                    if (!sess.IsAlive)
                    {
                        return true;
                    }
                    if (ok)
                    {
                        // Теперь ждем самодисконнекта
                        var timeout = 60; // sec
                        Logger.Log("Waiting ({0}sec) for self-disconnect...", timeout);
                        WaitForDisconnect(recloser, sess, timeout);
                        if (sess.IsAlive)
                        {
                            // Самодизконнект РС5 не произошел.
                            Logger.Log("Force disconnect...", true);
                            Disconnect(recloser, sess);
                        }

                        // fwUpdated is still left false here and settings are not uploaded in this
                        // attempt. On the next attempt the versions match and askForceUpdate is
                        // already false, so fwUpdated becomes true and the settings upload
                        // proceeds.
                        return true;
                    }
                    return false;
                }
                else
                {
                    fwUpdated = true;
                }
            }

            
            if (cmexport != null && !settingsUploaded)
            {
                // A failed upload leaves settingsUploaded false, so Start runs another attempt.
                settingsUploaded = UploadSettings(recloser, cmexport, sess);
            }

            
            // Disconnects only if the session is still online; otherwise it returns false without
            // waiting.
            if (sess.State == eSessionState.Online)
            {
                this.Disconnect(recloser, sess);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Never returns normally: it always ends the process, with exit code 0 on success and 10
        /// after all attempts fail.
        /// </summary>
        public void Start(RecloserNode recloser, CMConnectionCfg connCfg, string fwPath,
            CMExport cmexport, bool forceUpdate)
        {
            bool askForceUpdate = forceUpdate;
            bool fwUpdated = false;
            bool settingsUploaded = false;

            // The 28-second pause comes only between attempts, never after the fifth, so at most
            // four pauses occur.
            int pauseSec = 28;
            const int IT_COUNT = 5;
            bool ok = false;
            for (int i = 0; i < IT_COUNT; i++)
            {
                // The return value of DoWork is not used; success is judged only from the flags it
                // updates.
                DoWork(recloser, connCfg, fwPath, cmexport, ref fwUpdated, ref askForceUpdate, ref settingsUploaded);

                // Each goal counts as met if it was not requested or has been completed. For
                // example, attempt 1 flashes firmware, then after the pause attempt 2 sets
                // fwUpdated and uploads settings, which meets this test.
                if ((Helper.IsEmpty(fwPath) || fwUpdated)
                        && (cmexport == null || settingsUploaded))
                {
                    Common.PlaySuccess();
                    ok = true;
                    break;
                }

                if (i < (IT_COUNT - 1))
                {
                    Logger.Log("{2}{2}Waiting {0}sec. for next connect... (attempt={1})", pauseSec, i + 1, Environment.NewLine);
                    Thread.Sleep(pauseSec * 1000);
                }
            }

            if (ok) Environment.Exit(0); else Environment.Exit(10);
        }
    }
}
