/*
 * Drives a factory test sequence for one recloser over USB: CreateSteps builds the ordered step
 * list for a workplace, and ProcessStep sends each step to its handler. Workplaces 1 and 2 install
 * firmware, create default settings and upload them, and workplace 2 also writes calibration
 * coefficients. Workplace 3 guides an operator through RETOM-21 current checks, a protection trip
 * test and six RETOM-6000 voltage checks, polling device state until a reading falls within
 * tolerance. Handlers keep their progress on the Step object (cached firmware assembly, uploaded
 * settings types, erased-log flag), so a step that is run again skips work already done. Connect
 * counts attempts and remembers the device id between connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using OBDETO.Automation;
using CYDENOR.Common;
using System.Windows.Forms;
using OBDETO.Localization;
using System.IO;
using System.ComponentModel;
using MellaVan.Data;
using MellaVan.Data.DAL;
using TEL = CYDENOR;

namespace Psi
{
    class ProcessorRC5 : ProcessorBase
    {
        /// <summary>
        /// Besides the 100 A test target, this value is also the 0..100 scale for progress
        /// percentages and the 100 ms sleep between polls in both Retom tests.
        /// </summary>
        const int Retom21Current_A = 100; //100A for retom 21
        /// <summary>
        /// Used as a percent of the target in Retom21Test: 100 * 1 / 100.0 rounds to 1, so a
        /// reading of 99..101 A is accepted.
        /// </summary>
        const int Retom21_Delta_A = 1; //разница в 1ампер для пайки
        const int Retom6000Voltage_kV = 3; //3kV for Retom6000
        const double Retom6000_Delta_kV = 0.1; //relative tolerance for Retom6000

        /// <summary>
        /// Fixes the device series to RC_A510PA for the base processor; the other arguments are
        /// passed through unchanged.
        /// </summary>
        public ProcessorRC5(string logDir, string dbDir, BackgroundWorker worker, 
            MellaVan.Data.Metabase meta, TEL.Common.eLangs lang)
            :base(eDevSeries.RC_A510PA, logDir, dbDir, worker, meta, lang)
        {
        }

        /// <summary>
        /// Returns true when the product's firmware version names no specific build, so
        /// UploadFirmware falls back to the configured default version instead.
        /// </summary>
        public static bool IsDefaultAssemblyVer(string assemblyVer)
        {
            // The empty check comes first in the chain. Contains runs on a lowercased copy, so
            // "Default" and "DEFAULT" both match, while "S01.01" must match exactly.
            return Helper.IsEmpty(assemblyVer) || Helper.StrCmpI(assemblyVer, "FV.D") ||
                assemblyVer.ToLower().Contains("default") ||
                          assemblyVer == "S01.01"; //a02n-231
        }

        /// <summary>
        /// Steps are returned in run order; each gets its Index from its position, and an unknown
        /// workplace number throws before any step runs.
        /// </summary>
        protected override Step[] CreateSteps(int workplaceNo)
        {
            List<Step> steps = new List<Step>();

            //Загрузка ПО и настроек
            if (Helper.In(workplaceNo, 1, 2))
            {
                steps.Add(new Step(eStepType.UploadFirmware, 3));
                steps.Add(new Step(eStepType.CreateDefaultSettings, 1));
                 steps.Add(new Step(eStepType.UploadAllSettings, 3));
                // Only workplace 2 writes the OSM calibration coefficients. It does so after all
                // settings types are uploaded, and Cleanup comes last.
                if (workplaceNo == 2) steps.Add(new Step(eStepType.UploadOSMCoeffs, 3));
                steps.Add(new Step(eStepType.Cleanup, 3));
            }
            else if (workplaceNo == 3)
            {
                // The ProtTest step sits between the current checks and the voltage checks.
                // Retom21Test relies on this order: after phase C it leaves the current switched
                // on and shows no turn-off prompt, and ProtTest ends with that prompt.
                steps.Add(new Step(eStepType.Retom21_Ia, 1));
                steps.Add(new Step(eStepType.Retom21_Ib, 1));
                steps.Add(new Step(eStepType.Retom21_Ic, 1));
                steps.Add(new Step(eStepType.ProtTest, 3));
                steps.Add(new Step(eStepType.Retom6000_Ua, 1));
                steps.Add(new Step(eStepType.Retom6000_Ub, 1));
                steps.Add(new Step(eStepType.Retom6000_Uc, 1));
                steps.Add(new Step(eStepType.Retom6000_UaM, 1));
                steps.Add(new Step(eStepType.Retom6000_UbM, 1));
                steps.Add(new Step(eStepType.Retom6000_UcM, 1));
                steps.Add(new Step(eStepType.Cleanup, 3));
            }
            else
                throw new Exception(Helper.Fill("Unknown workplace {0}", workplaceNo));


            for (int i = 0; i < steps.Count; ++i) steps[i].Index = i;
            return steps.ToArray();
        }

        /// <summary>
        /// Runs as its own step and also at the start of UploadFirmware. It returns true on every
        /// path, and conn calls that fail throw instead.
        /// </summary>
        bool Cleanup(Connection conn, Step step)
        {
            //выключаем подкачку напряжения
            if (!conn.StateValEquals("IDC_StandardIndicationSignals.REMOTEon", "Off"))
            {
                // Local mode is requested only when the remote indication is not already "Off".
                // WaitNextSysState then lets the next state poll show the change before breakers
                // are switched off.
                conn.SetLocalOn();
                conn.WaitNextSysState();
            }

            //выключаем все выключатели
            conn.SetAllProtsOff();

            // LogsErased lives on the Step, so logs are erased at most once per step even when the
            // step runs again after a reconnect.
            if (!step.LogsErased)
            {
                conn.EraseAllLogs(); // a02n-4
                step.LogsErased = true;
            }

            return true;      
        }

        /// <summary>
        /// parts selects how many Version components must match: 4 uses Version equality, which
        /// also compares Revision; 3 ignores Revision; 2 compares only Major and Minor. Any other
        /// value throws ArgumentException.
        /// </summary>
        static bool IsVerEquals(Version a, Version b, int parts=4)
        {
            if (parts == 4) return a == b;
            else if (parts == 3) return a.Major == b.Major && a.Minor == b.Minor && a.Build == b.Build;
            else if (parts == 2) return a.Major == b.Major && a.Minor == b.Minor;
            else throw new ArgumentException("parts");
        }

        /// <summary>
        /// Returns true only when the device already runs the chosen assembly. After flashing, it
        /// disconnects and returns false with FwUploaded set, and Connect then waits longer before
        /// the next attempt.
        /// </summary>
        bool UploadFirmware(Connection conn, Step step, PsiStartArgs args)
        {
            string version = null;
            // If the product version is a placeholder and no default version is configured,
            // TryNoMore is called on the step before the exception is thrown.
            if (IsDefaultAssemblyVer(args.Product.FwVer))
            {
                if (Helper.IsEmpty(args.FwDefaultAssemblyVer))
                {
                    step.TryNoMore();
                    throw new Exception(T.Default_firmware_version_is_not_specified.Get(Lang));
                }
                version = args.FwDefaultAssemblyVer;
            }
            else version = args.Product.FwVer;

            if (!Cleanup(conn, step)) return false;

            ReportFirmwareUpdateProgressDelegate dlgtReportFirmwareProgress = (totalPercent, message) =>
            {
                ReportProgress(step, message, null, true, false, totalPercent);
            };

            // The compatible assembly is looked up once and cached on the step, so a run after the
            // firmware update compares against the same assembly without searching the directory
            // again.
            if (step.FwAssembly == null)
            {
                // ищем совместимую сборку программного обеспечения
                step.FwAssembly = conn.FindMaxCompatibleRC5FwAssembly(version, args.Product.FwDir);
                if (step.FwAssembly == null)
                {
                    step.TryNoMore();
                    string msg = T.Compatible_firmware_0_not_found.Get(Lang).Fill(version) +
                        "\r\n{0}:{1}".Fill(T.S519.Get(Lang), args.Product.FwDir);
                    throw new Exception(msg);
                }
                else
                {
                    string msg = T.Compatible_firmware_found.Get(Lang) + ":{0}\tv{1}".Fill(
                            step.FwAssembly.Path, step.FwAssembly.Version);
                    ReportProgress(step, msg);
                    conn.Logger.Info(msg);
                }
            }

            // An assembly version built with three components has Revision -1, which never equals
            // a four-part device version. In that case only Major.Minor.Build are compared; for
            // example 2.3.1 matches a device reporting 2.3.1.0.
            if (IsVerEquals(step.FwAssembly.Version, conn.Recloser.Firmware, 
                step.FwAssembly.Version.Revision == -1 ? 3 : 4))
            {
                string msg = T.Firmware_0_installed.Get(Lang).Fill(conn.Recloser.Firmware);
                ReportProgress(step, msg);
                conn.Logger.Info(msg);
                return true;
            }
            else
            {
                // Progress from the update goes through dlgtReportFirmwareProgress, which forwards
                // the total percent and message to ReportProgress.
                conn.UpdateFirmware(step.FwAssembly.Path, false, null, 0, dlgtReportFirmwareProgress);
                step.FwUploaded = true;
                conn.Disconnect();
                return false;
            }
        }

        bool CreateDefaultSettings(Connection conn, Step step, PsiStartArgs args)
        {
            // The functionality is changed only when it differs, and this happens before the
            // defaults are created from the rated frequency and voltage in args.
            if (conn.Recloser.Functionality != args.Functionality)
                conn.Recloser.Change(args.Functionality);
            conn.Recloser.CreateDefaultSettings(null, args.RatedFreq, args.RatedVoltage);
            return true;
        }

        /// <summary>
        /// The four types are uploaded in array order. Types already in step.Uploaded are skipped,
        /// so a step cut off by cancellation or a reconnect continues from the first type not yet
        /// uploaded.
        /// </summary>
        bool UploadAllSettings(Connection conn, Step step)
        {
            SettingsType[] types = new SettingsType[] 
            {
                SettingsType.Communication, 
                SettingsType.Standard, 
                SettingsType.ProtectionN1, 
                SettingsType.IndicationSignalsN1,
            };
            
            foreach (SettingsType type in types)
            {
                if (step.Uploaded.Contains(type)) continue;
                conn.UploadSettings(type, 40);
                step.Uploaded.Add(type);
                // The percent is 100 * uploaded count / 4, giving 25, 50, 75 and 100.
                ReportProgress(step, T.settings_0_uploaded.Get(Lang).Fill(T.GetWkoName((eWellknownObjects)type, Lang)), 
                    null, true, false, Retom21Current_A * step.Uploaded.Count / types.Length);
                // Cancellation is checked only after a type has been uploaded and recorded, so the
                // in-progress upload completes first.
                if (Cancelled) return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the product's per-channel coefficients and umbilical length into the in-memory
        /// recloser settings, then uploads the Communication settings type.
        /// </summary>
        bool UploadOSMCoeffs(Connection conn, Step step, PsiStartArgs args)
        {
            conn.Recloser.ChangeSetting("Sys.System.ME.IaCoefficient", args.Product.IX1);

            conn.Recloser.ChangeSetting("Sys.System.ME.IbCoefficient", args.Product.IX2);

            conn.Recloser.ChangeSetting("Sys.System.ME.IcCoefficient", args.Product.IX3);

            conn.Recloser.ChangeSetting("Sys.System.ME.InCoefficient", args.Product.IXn);

            conn.Recloser.ChangeSetting("Sys.System.ME.UaCoefficient", args.Product.UX1);

            conn.Recloser.ChangeSetting("Sys.System.ME.UbCoefficient", args.Product.UX2);

            conn.Recloser.ChangeSetting("Sys.System.ME.UcCoefficient", args.Product.UX3);

            conn.Recloser.ChangeSetting("Sys.System.ME.UrCoefficient", args.Product.UX4);

            conn.Recloser.ChangeSetting("Sys.System.ME.UsCoefficient", args.Product.UX5);

            conn.Recloser.ChangeSetting("Sys.System.ME.UtCoefficient", args.Product.UX6);

            conn.Recloser.ChangeSetting("Sys.System.ME.UmbilicalLength", args.Product.UmbL);

            conn.UploadSettings(SettingsType.Communication, 30);

            return true;
        }

        /// <summary>
        /// Polls statePath for up to 30 seconds per operator confirmation. It returns true when the
        /// reading enters the accepted band and false on cancellation. If the operator cancels the
        /// retry prompt, it throws with errMsg.
        /// </summary>
        bool Retom21Test(Connection conn, string statePath, Step step)
        {
            Units units = Meta.Units.First(o => o.Alias == "A");
            string errMsg = T.Measured_current_never_reached_the_required_value_0_1.Get(Lang).Fill(
                Retom21Current_A, units.Name.GetByLang(Lang));
            DialogResult result;

            if (step.Type == eStepType.Retom21_Ia)
            {
                // The opening notice appears only on phase A, the first current step, so it is
                // shown once per test series.
                WaitUserDialog(step, T.Testing_with_RETOM_21_begins.Get(Lang),
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            while (true)
            {
                string phase = "";
                switch (step.Type)
                {
                    case eStepType.Retom21_Ia: phase = "A"; break;
                    case eStepType.Retom21_Ib: phase = "B"; break;
                    case eStepType.Retom21_Ic: phase = "C"; break;
                    default: throw new Exception("Unknown Retom21 step {0}".Fill(step.Type));
                }

                string message = T.Connect_RETOM21_to_phase_0_and_apply_current_1.Get(Lang)
                    .Fill("<color=blue>{0}</color>".Fill(phase),
                          "<color=green>{0}</color>(<color=gray>{1}</color>)".Fill(Retom21Current_A, units.Name.GetByLang(Lang)));
                result = WaitUserDialog(step, message, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                // Cancelling the connection prompt calls TryNoMore and throws, unlike the later
                // retry prompt, which only leaves the loop.
                if (result == DialogResult.Cancel)
                {
                    step.TryNoMore();
                    throw new Exception(T.Canceled_by_user.Get(Lang));
                }

                var t = DateTime.Now;
                var seconds = TimeSpan.FromSeconds(30);
                // With 100 A and 1 percent, min is 99 and max is 101; the reading is truncated to
                // an int by Convert before it is compared.
                int min = Retom21Current_A - (int)Math.Round(Retom21Current_A * Retom21_Delta_A / 100.0);
                int max = Retom21Current_A + (int)Math.Round(Retom21Current_A * Retom21_Delta_A / 100.0);
                while (DateTime.Now.Subtract(t) < seconds)
                {
                    if (Cancelled) return false;
                    // Each pass blocks for a fresh state snapshot first, so the value read is not
                    // the same reading as the previous pass.
                    conn.WaitNextSysState();
                    int currentI = Convert.ToInt32(conn.GetStateVal(statePath));
                    int sec = (int)DateTime.Now.Subtract(t).TotalSeconds;
                    var msg = "{0} sec. - {1} (A)".Fill(sec, currentI);
                    // Whole elapsed seconds are scaled to 0..100 over the 30 s window; for example
                    // 15 s gives 15 * 100 / 30 = 50.
                    int percent = sec * Retom21Current_A / (int)seconds.TotalSeconds;
                    ReportProgress(step, msg, null, true, false, percent);
                    conn.Logger.Info(msg);
                    if (currentI >= min && currentI <= max)
                    {
                        // Phase C returns without the turn-off prompt because ProtTest, which
                        // follows it, needs the current still applied.
                        if (Helper.In(step.Type, eStepType.Retom21_Ia, eStepType.Retom21_Ib))
                        {
                            string msg1 = "{0}<br>{1}".Fill(T.Measurement_completed_successfully.Get(Lang),
                                                      T.Turn_off_the_current.Get(Lang));
                            WaitUserDialog(step, msg1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return true;
                    }
                    Thread.Sleep(Retom21Current_A);
                }

                // Retry starts the outer loop again, shows the connection prompt again and resets
                // the 30 s window.
                result = WaitUserDialog(step, errMsg, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (result == DialogResult.Cancel)
                {
                    break;
                }
            }
            throw new Exception(errMsg);
        }

        /// <summary>
        /// Follows the same prompt, poll and retry pattern as Retom21Test, but reads a double in kV
        /// and covers six terminals, X1..X6, one per step type.
        /// </summary>
        bool Retom6000Test(Connection conn, string statePath, Step step)
        {
            Units units = Meta.Units.First(o => o.Alias == "kV");
            string errMsg = T.Measured_voltage_never_reached_the_required_value_0_1.Get(Lang).Fill(
                Retom6000Voltage_kV, units.Name.GetByLang(Lang));
            DialogResult result;

            // The warning-level start notice is shown only for the first voltage step,
            // Retom6000_Ua.
            if (step.Type == eStepType.Retom6000_Ua)
            {
                WaitUserDialog(step, T.Testing_with_RETOM_6000_begins.Get(Lang),
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            while (true)
            {
                string phase = "";
                switch (step.Type)
                {
                    case eStepType.Retom6000_Ua: phase = "X1"; break;
                    case eStepType.Retom6000_Ub: phase = "X2"; break;
                    case eStepType.Retom6000_Uc: phase = "X3"; break;
                    case eStepType.Retom6000_UaM: phase = "X4"; break;
                    case eStepType.Retom6000_UbM: phase = "X5"; break;
                    case eStepType.Retom6000_UcM: phase = "X6"; break;
                    default: throw new Exception("Unknown Retom6000 step {0}".Fill(step.Type));
                }

                string message = T.Connect_RETOM21_to_0_and_apply_voltage_1.Get(Lang)
                    .Fill("<color=blue>{0}</color><color=dimgray>+GND</color>".Fill(phase),
                          "<color=green>{0}</color>(<color=gray>{1}</color>)".Fill(Retom6000Voltage_kV, units.Name.GetByLang(Lang)));
                result = WaitUserDialog(step, message, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.Cancel)
                {
                    step.TryNoMore();
                    throw new Exception(T.Canceled_by_user.Get(Lang));
                }

                var t = DateTime.Now;
                var seconds = TimeSpan.FromSeconds(30);
                // Tolerance is relative: 3 * 0.1 = 0.3, so the accepted reading is about
                // 2.7..3.3 kV, compared as doubles.
                double min = Retom6000Voltage_kV - Retom6000Voltage_kV * Retom6000_Delta_kV;
                double max = Retom6000Voltage_kV + Retom6000Voltage_kV * Retom6000_Delta_kV;
                while (DateTime.Now.Subtract(t) < seconds)
                {
                    if (Cancelled) return false;
                    conn.WaitNextSysState();
                    double currentV = Convert.ToDouble(conn.GetStateVal(statePath));
                    var msg = "  {0} ({1})".Fill(currentV, units.Name.GetByLang(Lang));
                    // Elapsed seconds are truncated to whole seconds before scaling, so progress
                    // climbs in steps of about 3 percent over the 30 s window.
                    int percent = (int)DateTime.Now.Subtract(t).TotalSeconds * Retom21Current_A / (int)seconds.TotalSeconds;
                    ReportProgress(step, msg, null, true, false, percent);
                    conn.Logger.Info(msg);
                    if (currentV >= min && currentV <= max)
                    {
                        string msg1 = "{0}<br>{1}".Fill(T.Measurement_completed_successfully.Get(Lang),
                                                  T.Turn_off_the_voltage.Get(Lang));
                        // Unlike the current test, every voltage terminal ends with a prompt to
                        // turn off the voltage before the next step.
                        WaitUserDialog(step, msg1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    Thread.Sleep(Retom21Current_A);
                }

                result = WaitUserDialog(step, errMsg, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (result == DialogResult.Cancel)
                {
                    break;
                }
            }
            throw new Exception(errMsg);
        }

        /// <summary>
        /// Prompts the operator, then downloads all settings from the device so that these edits
        /// apply on top of its current values. The changed protection group is uploaded before the
        /// switching commands, which run in sequence: on, on, then off.
        /// </summary>
        bool ProtTest(Connection conn, Step step)
        {
            WaitUserDialog(step, T.Psi_ProtTestUserPromt.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            conn.DownloadAllSettings(50);
            // The pickup of 97 is set next to the 100 A test current, with a time value of 2.
            conn.Recloser.ChangeSetting("Prot.Group1.Side1.OC.OC1.TD.Ip", 97);
            conn.Recloser.ChangeSetting("Prot.Group1.Side1.OC.OC1.TD.Tt", 2);
            conn.Recloser.ChangeSetting("Prot.Group1.Side1.AROC.ZSCMode", "Normal");
            conn.Recloser.ChangeSetting("Prot.Group1.Side1.AROC.ReclosingSequence", "DDDD");
            conn.UploadSettings(SettingsType.ProtectionN1, 30);

            conn.SetOn("Prot");
            conn.SetOn("Prot");
            conn.SetOff("Prot");

            WaitUserDialog(step, T.Turn_off_the_current.Get(Lang),
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
            WaitUserDialog(step, T.Tests_with_RETOM_21_are_completed.Get(Lang),
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        protected override bool ProcessStep(Connection conn, Step step, PsiStartArgs args)
        {
            // The three phase steps for each instrument share one handler and differ only in the
            // state path they poll.
            switch (step.Type)
            {
                case eStepType.UploadFirmware: return UploadFirmware(conn, step, args);
                case eStepType.CreateDefaultSettings: return CreateDefaultSettings(conn, step, args);
                case eStepType.UploadAllSettings: return UploadAllSettings(conn, step);
                case eStepType.Cleanup: return Cleanup(conn, step);
                case eStepType.UploadOSMCoeffs: return UploadOSMCoeffs(conn, step, args);
                case eStepType.Retom21_Ia: return Retom21Test(conn, "MEIndicationData.AphaseCurrent", step);
                case eStepType.Retom21_Ib: return Retom21Test(conn, "MEIndicationData.BphaseCurrent", step);
                case eStepType.Retom21_Ic: return Retom21Test(conn, "MEIndicationData.CphaseCurrent", step);
                case eStepType.ProtTest: return ProtTest(conn, step);
                case eStepType.Retom6000_Ua: return Retom6000Test(conn, "MEIndicationData.AphaseToEarthVoltage", step);
                case eStepType.Retom6000_Ub: return Retom6000Test(conn, "MEIndicationData.BphaseToEarthVoltage", step);
                case eStepType.Retom6000_Uc: return Retom6000Test(conn, "MEIndicationData.CphaseToEarthVoltage", step);
                case eStepType.Retom6000_UaM: return Retom6000Test(conn, "MEIndicationData.AphaseToEarthVoltageM", step);
                case eStepType.Retom6000_UbM: return Retom6000Test(conn, "MEIndicationData.BphaseToEarthVoltageM", step);
                case eStepType.Retom6000_UcM: return Retom6000Test(conn, "MEIndicationData.CphaseToEarthVoltageM", step);
                default: throw new NotImplementedException(Helper.Fill("ProcessStep for step={0} is not implemented", step.Type));
            }
        }

        /// <summary>
        /// connAttempt is shared with the caller by ref. It reaches 11 only after ten failed
        /// attempts in a row, at which point this throws, and it resets to 0 after a successful
        /// connection.
        /// </summary>
        protected override Connection Connect(Connector connector, Step step, Logger logger, string password, ref int connAttempt)
        {
            connAttempt++;
            if (connAttempt > 10)
            {
                throw new Exception(T.Maximum_number_of_connection_attempts_exceeded.Get(Lang));
            }

            //if firmware is being updated then connection attempt is connection after the firmware update completion
            //If so useing of the next connection attempt algorithm is inappropriate
            if (connAttempt > 1 || (step.Type == eStepType.UploadFirmware && step.FwUploaded))
            {
                string msg = T.Waiting_for_next_connection_attempt.Get(Lang);
                ReportProgress(step, msg);
                logger.Info(msg);
                connector.Wait(step.Type == eStepType.UploadFirmware && step.FwUploaded? 20 : 5);
            }
            string msg1 = T.Connecting_attempt_N0.Get(Lang).Fill(connAttempt);
            ReportProgress(step, msg1);
            logger.Info(msg1);
            // DeviceId is saved from the connected recloser and passed to ConnectUSB on the next
            // call, so later connections target the same device.
            var conn = connector.ConnectUSB(eDevSeries.RC_A510PA, DeviceId, password, 30, 3);
            conn.WaitHardwareInfo(10);
            connAttempt = 0;
            DeviceId = conn.Recloser.DeviceId;
            return conn;
        }
    }
}
