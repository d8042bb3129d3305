/*
 * Console entry point. It checks the arguments, the log directory, whether another copy is running
 * and the optional firmware and settings files. It then finds the single recloser attached by USB
 * and hands it to Processor. Each failed check ends the process with its own exit code: 1 for
 * another copy, 2 for no recloser or an unhandled exception, 3 for usage, 4 and 5 for firmware, 7
 * and 8 for the log directory, and 9 for settings. The feeder database is created if missing,
 * loaded, updated with the recloser node and saved before the command blocks are loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using CYDENOR.Common;
using OBDETO.AllDevices.RC5;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.RC5;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace CMFwUpdater
{
    class Program
    {
        private const string DB_NAME = "CMFwUpdater";
        private const eBuildTypes BuildType = eBuildTypes.Release;

        static void Main(string[] args)
        {
            try
            {
                var cmdLineArgs = CmdLineArgs.Parse(args);
                // The UI culture is set before usage is printed, so the usage text follows the
                // requested language.
                Thread.CurrentThread.CurrentUICulture = Helper.ToCulture(cmdLineArgs.Lang);

                // A log directory and a concrete device series are the only mandatory arguments.
                // Without them the usage text goes to the console only, because the logger is not
                // yet initialised.
                if (Helper.IsEmpty(cmdLineArgs.LogDir) || cmdLineArgs.DevSeries==eDevSeries.None || cmdLineArgs.DevSeries==eDevSeries.UNKNOWN)
                {
                    var usage = CmdLineArgs.GetUsage(Helper.ToLang(Thread.CurrentThread.CurrentUICulture));
                    Console.WriteLine(usage);
                    Environment.Exit(3);
                    return;
                }

                // The order matters. The directory must exist before Init builds LogPath inside
                // it, and CheckLogWrite needs LogPath set.
                ValidateLogDir(cmdLineArgs.LogDir);
                Logger.Init(cmdLineArgs.LogDir);
                CheckLogWrite(Logger.LogPath);

                //проверяем не запущ ли еще одна копия программы
                CheckSingleInstance(cmdLineArgs.Lang);

                FirmwarePackBase firmware=null;
                if (!Helper.IsEmpty(cmdLineArgs.FirmwarePath))
                {
                    // The parsed pack is kept only to log component versions. Processor receives
                    // the path string instead.
                    firmware = ValidateFirmwarePath(cmdLineArgs.FirmwarePath, cmdLineArgs.Lang);                   
                }

                CMExport settingsToUpload=null;
                if (!Helper.IsEmpty(cmdLineArgs.SettingsPath))
                {
                    settingsToUpload = LoadSettingsToUpload(cmdLineArgs.SettingsPath, cmdLineArgs.Lang);
                }

                if (Helper.IsEmpty(cmdLineArgs.DbDir))
                {
                    // Without a DbDir each run gets a new GUID folder under the temp path, so the
                    // database is always created empty below and no earlier recloser is found.
                    cmdLineArgs.DbDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                }

                var file = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath;

                PathService.Init(file);

                Console.WriteLine("Loading metabase...");
                Console.WriteLine();
                Metabase metabase = PathService.LoadMetabase(null, cmdLineArgs.Lang, true, null, null);

                double? ratedVoltage;
                uint? ratedFreq;
                // Rated values come from the settings file only when it holds the system settings
                // (where the exporter puts the rated frequency and voltage). Otherwise the feeder
                // gets the defaults of 60 Hz and 13.8 kV.
                if (!Helper.IsEmpty(cmdLineArgs.SettingsPath) && settingsToUpload.Exists(eWellknownObjects.SysStngs))
                {
                    var strTree = StructTreeCache.GetPreloadedStngsTree(settingsToUpload.RecloserType, cmdLineArgs.DevSeries);
                    // The settings object is read through ICMSettings using the nodes of the
                    // preloaded structure tree for its recloser type and device series, looked up
                    // by alias.
                    ratedVoltage = ((ICMSettings)settingsToUpload).GetVal(strTree.Nodes.Find(o => o.Alias == "RatedVoltage"), null).AsDouble;
                    ratedFreq = (uint)((ICMSettings)settingsToUpload).GetVal(strTree.Nodes.Find(o => o.Alias == "RatedFrequency"), null).AsInt;
                }
                else
                {
                    ratedFreq = 60;
                    ratedVoltage = 13.8;
                }


                // These header lines are written untimestamped, so they form a plain block in the
                // log.
                Logger.Log("", false);
                Logger.Log("-----------------------------------------", false);

                Logger.Log($"Version      : {Common.GetApplicationVersion()}", false);
                Logger.Log($"Date         : {DateTime.Now.ToLongDateString()}", false);
                Logger.Log($"Time         : {DateTime.Now.ToLongTimeString()}", false);
                Logger.Log($"Metabase     : {metabase.Version}", false);
                Logger.Log($"DbDir        : {cmdLineArgs.DbDir}", false);
                Logger.Log($"Device series: {cmdLineArgs.DevSeries}", false);
                if (!Helper.IsEmpty(cmdLineArgs.FirmwarePath))
                {
                    var sb = new StringBuilder();
                    sb.AppendLine("Firmware file:");
                    sb.AppendFormat("-->Path : {0}", cmdLineArgs.FirmwarePath);
                    sb.AppendLine();
                    // The firmware value is non-null here: a non-empty FirmwarePath either
                    // produced a pack or ended the process with code 4 or 5.
                    sb.AppendFormat("-->MPM  : {0}", firmware.GetVersion(eSoftTypes.FW_MPM));
                    sb.AppendLine();
                    sb.AppendFormat("-->PSM  : {0}", firmware.GetVersion(eSoftTypes.FW_PSM));
                    sb.AppendLine();
                    sb.AppendFormat("-->DRVM : {0}", firmware.GetVersion(eSoftTypes.FW_DRVM));
                    sb.AppendLine();
                    Logger.Log(sb.ToString(), false);
                }
                if (!Helper.IsEmpty(cmdLineArgs.SettingsPath))
                {
                    var sb = new StringBuilder();
                    sb.AppendLine("Settings file:");
                    sb.AppendFormat("-->Path           : {0}", cmdLineArgs.SettingsPath);
                    sb.AppendLine();
                    // As with the firmware, a non-empty SettingsPath means LoadSettingsToUpload
                    // either returned an object or exited with code 9.
                    sb.AppendFormat("-->RecloserType   : {0}", settingsToUpload.RecloserType);
                    sb.AppendLine();
                    sb.AppendFormat("-->RatedFrequency : {0}", ratedFreq);
                    sb.AppendLine();
                    sb.AppendFormat("-->RatedVoltage   : {0}", ratedVoltage);
                    sb.AppendLine();
                    Logger.Log(sb.ToString(), false);
                }

                Logger.Log("-----------------------------------------", false);

                // подключаемся к базе, создается файл базы данных, если еще не создадается
                if(!FeederDatabase.Exists(cmdLineArgs.DbDir))
                    FeederDatabase.CreateEmptyAndSave(cmdLineArgs.DbDir, new DatabaseNode(0, DB_NAME));
                FeederDatabase fdb = FeederDatabase.Load(cmdLineArgs.DbDir);

                //анализируем список найденных реклоузеров, если среди них несколько, выдается ошибка (пока только один можно подключать к компьютеру)
                //если найден единственный реклоузер, запускается работа с ним.
                RecloserNode drv1 = GetConnectedRecloser(fdb, metabase, cmdLineArgs.Lang, ratedFreq.Value, ratedVoltage.Value);
                if (drv1 != default)
                {
                    // Saving persists a recloser or feeder node just added, or the refreshed
                    // fields of an existing one, before command blocks are loaded for it.
                    drv1.FDb.Save();
                    Common.LoadCMsCmdBlocks(drv1, metabase, cmdLineArgs.Lang);
                }
                else
                {
                    Logger.Log("Recloser connected via USB not detected", true);
                    Environment.Exit(2);
                    return;
                }


                DateTime time = DateTime.Now;
              
                // The connection goes over USB, with state sent every 3 seconds.
                var connectCfg = new CMConnectionCfg()
                {
                    ConnectionType = eCMConnectionTypes.ViaUsb,
                    StateSendIntervalSec = 3
                };

                var processor = new Processor(metabase, cmdLineArgs.Lang,cmdLineArgs.DevMode, BuildType);
                // Firmware path and settings are null when they were not given, so Processor may
                // receive either, both or neither. ForceUpdate comes straight from the command
                // line.
                processor.Start(drv1, connectCfg, cmdLineArgs.FirmwarePath, settingsToUpload, cmdLineArgs.ForceUpdate);
            }
            catch(Exception e)
            {
                // Any exception from the steps above ends here with the full exception text and
                // exit code 2. Before Logger.Init has run, the text reaches only the console.
                Logger.Log(e.ToString(), true);
                Environment.Exit(2);
            }            
        }

        private static string GetTempFeederName(DateTime time)
        {
            // The pattern gives the day and the culture's abbreviated month name. Reclosers first
            // seen on the same day share one feeder, and so do the same day and month in different
            // years.
            return time.ToString("dd MMM");
        }

        private static string GetTempRecloserName(string deviceId)
        {
            return Helper.Fill("RC {0}", deviceId);
        }

        static bool ValidateLogDir(string logDir)
        {
            // This runs before the logger exists, so failures are reported on the console only.
            if (!Directory.Exists(logDir))
            {
                try
                {
                    Directory.CreateDirectory(logDir);
                }
                catch (Exception e)
                {
                    Console.WriteLine(Helper.Fill("Can't create log directory [{0}] : {1}", logDir, e.Message));
                    Environment.Exit(7);
                    return false;
                }
            }
            return true;
        }

        static bool CheckLogWrite(string path)
        {
            try
            {
                // The probe writes to the real log path and deletes it again. This is only
                // harmless because no message has been logged yet; the first Logger.Log recreates
                // the file.
                File.WriteAllText(path, "some text");
                File.Delete(path);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(Helper.Fill("Can't save files inside log directory: {0}", e.Message));
                Environment.Exit(8);
                return false;
            }
        }

        static bool CheckSingleInstance(eLangs lang)
        {
            // SingleInstance.Check returns true when another process already owns the named mutex
            // or holds the lock file in the temp folder.
            if (SingleInstance.Check())
            {
                // This message is localised and, because Logger.Init has already run, also lands
                // in this run's log file.
                Logger.Log(T.S169.Get(lang), false);
                Environment.Exit(1);
                return false;
            }
            return true;
        }

        static FirmwarePackBase ValidateFirmwarePath(string path, eLangs lang)
        {
            if (!File.Exists(path))
            {
                // Fill takes the path as {0} and the newline as {1}, so the path is printed on its
                // own line after the message.
                Logger.Log(Helper.Fill("Firmware file does not exist:{1}  Path: {0}", path, Environment.NewLine), false);
                Environment.Exit(4);
                return null;
            }
            else
            {
                try
                {
                    return RC5FirmwarePack.Create(path, null);
                }
                catch (Exception e)
                {
                    Logger.Log(Helper.Fill("Firmware file error:{2}  Path: {0}{2}  Reason: {1}{2}  Exception: {3}", path, e.Message, Environment.NewLine, e), false);
                    Environment.Exit(5);
                    return null;
                }
            }
        }

        static CMExport LoadSettingsToUpload(string path,eLangs lang)
        {
            Console.WriteLine("Loading settings file...");
            CMExport exportedCfg = null;
            if (!File.Exists(path))
            {
                Logger.Log(Helper.Fill("Settings file [{0}] does not exist", path), false);
            }
            else
            {
                var fi = new FileInfo(path);
                // The limit is 2 * 1024 * 1024 = 2,097,152 bytes. A file of exactly that size is
                // still accepted.
                if (fi.Length > 2 * 1024 * 1024)
                {
                    Logger.Log("Settings file error:{2}  Path: {0}{2}  Reason: {1}", path, T.The_selected_file_is_too_large.Get(lang), Environment.NewLine);
                }
                else
                {
                    try
                    {
                        exportedCfg = Helper.DeserializeFromFile<CMExport>(path);
                        // Only a successful deserialisation returns. A missing, oversized or
                        // unreadable file falls through to exit code 9 after its message is
                        // logged.
                        return exportedCfg;
                    }
                    catch (Exception e)
                    {
                        Logger.Log("Settings file loading error:{2}  Path: {0}{2}  Reason: {1}", path, e.Message, Environment.NewLine);
                    }
                }
            }
            Environment.Exit(9);
            return null;
        }

        /// <summary>
        /// //анализируем список найденных реклоузеров, если среди них несколько, выдается ошибка (пока только один можно подключать к компьютеру)
        /// //если найден единственный реклоузер, запускается работа с ним.
        /// </summary>
        static RecloserNode GetConnectedRecloser(FeederDatabase fdb, Metabase meta, eLangs lang,uint ratedFreq, double ratedVoltage)
        {
            RecloserNode drv = null;

            // The result is keyed by device id. A null result skips everything and returns null,
            // which makes Main exit with code 2.
            var fwDevs = Common.RC5GetConnectedCMviaUSB(meta, lang);
            if (fwDevs != null)
            {
                // Exactly one device is accepted. Zero devices also take the else branch, which
                // logs an empty list and returns null.
                if (fwDevs.Count == 1)
                {
                    string deviceId = fwDevs.First().Key.ToString();
                    var di = fwDevs.First().Value;
                    if (di != null)
                    {
                        // An existing DRV1 node with the same device id is reused, so repeated
                        // runs against the same database do not duplicate it.
                        drv = fdb.Nodes.FirstOrDefault(o => o is RecloserNode &&
                       (o as RecloserNode).Series == eDevSeries.DRV1 && (o as RecloserNode).DeviceId == deviceId) as RecloserNode;
                        if (drv == null)
                        {
                            // The parent for a new feeder is the first DatabaseNode, which a
                            // freshly created database always has.
                            var dbNode = fdb.Nodes.First(o => o is DatabaseNode);
                            var feederName = GetTempFeederName(DateTime.Now);
                            FeederNode f = fdb.Nodes.FirstOrDefault(o => o.Name == feederName && o is FeederNode) as FeederNode;
                            // The rated values are applied only to a newly created feeder. An
                            // existing feeder for the day keeps whatever it already holds.
                            if (f == null)
                            {
                                f = fdb.NewFeeder(new FeederNode(-1, null, feederName), dbNode);
                                f.RatedFrequency = ratedFreq;
                                f.RatedVoltage = ratedVoltage;
                                fdb.Nodes.Add(f);
                            }
                            var name = GetTempRecloserName(deviceId);
                            drv = fdb.NewRecloser(new RecloserNode(name, eDevSeries.DRV1, di.RCType, null), f, true);

                            drv.DeviceId = deviceId;
                            drv.FirmwareVersion = di.MPMVersionString;
                            drv.LastConnectTime = DateTime.Now;
                            fdb.Nodes.Add(drv);
                        }
                        else
                        {
                            // For a known recloser, only the type, firmware version and timestamps
                            // are refreshed. Its name and feeder stay as they are.
                            drv.RCType = (int)di.RCType;
                            drv.FirmwareVersion = di.MPMVersionString;
                            drv.LastConnectTime = DateTime.Now;
                            drv.MDate = DateTime.Now;
                        }
                    }
                    else
                    {
                        // With empty device info, drv stays null and the caller treats the run as
                        // having no recloser.
                        Logger.Log("Empty info for recloser:{0}",deviceId);
                    }
                }
                else
                {
                    // Each device entry is separated by a dashed line, and the joined text is
                    // inserted into the localised multi-device message.
                    var devNames = Helper.Join(fwDevs.Select(o => o.ToString())
                               , "-------------\r\n");
                    devNames = Helper.Fill(T.S29.Get(lang),devNames);
                    Logger.Log(devNames,true);
                }
            }

            return drv;
        }
    }
}
