/*
 * Writes a new Linux kernel and root filesystem onto a remote device over SSH and SCP, with
 * Process as the entry point. Process validates its input and fills the connection and path
 * properties. It then runs a fixed list of steps in order and retries a failed step until its
 * tries run out, with StartCurStep choosing the work for each step type. Steps run shell commands
 * through Exec, move files through ScpTransfer, and end with CurStepSuccess or CurStepFailed.
 * Every message goes through ReportProgress, which prints it, appends a JSON record to the log and
 * forwards it to the optional BackgroundWorker, which also supplies cancellation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Ionic.Zip;
using CYDENOR.Common;
using OBDETO.Localization;
using Renci.SshNet;
using Renci.SshNet.Common;
using MellaVan.Data;
using System.Threading;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using TEL = CYDENOR;

namespace OBDETO.RC5.Linux
{
    public class RC5LinuxUpdater
    {
        private const string TEMP_kernel = "/tmp/kernel";
        private const string TEMP_rootfs = "/tmp/rootfs";
        private const string TEMP_reset_watchdog = "/tmp/reset_watchdog.sh";
        private const string TEMP_busybox = "/tmp/busybox";
        private const string PATH_busybox = "/bin/busybox";
        private const string PATH_wifi_attach = "/etc/init.d/wifi_attach";

        /// <summary>
        /// Devices with an id above this value require Linux version NewFlash_MinLinuxVer or higher
        /// </summary>
        private static uint NewFlash_MinDeviceId = 100000;
        private static Version NewFlash_MinLinuxVer = new Version("3.11.1");

        private readonly MellaVan.Data.Metabase Meta;
        private readonly TEL.Common.eLangs Lang;
        private readonly BackgroundWorker Worker;

        /// <summary>
        /// The worker is optional; without it there are no progress events and Cancelled is never
        /// true.
        /// </summary>
        public RC5LinuxUpdater(MellaVan.Data.Metabase meta, TEL.Common.eLangs lang, BackgroundWorker worker = null)
        {
            Worker = worker;
            Meta = meta;
            Lang = lang;
        }

        /// <summary>
        /// These are assigned by Process before any step runs, and Exec, ScpTransfer and
        /// ReportProgress read them, so the private helpers must not be called before Process.
        /// </summary>
        public uint DeviceId { get; private set; }
        public string Host { get; private set; }
        public string Username { get; private set; }
        public string Password { get; private set; }
        public RC5LinuxPack Linux { get; private set; }
        public string KernelPath { get; private set; }
        public string RootfsPath { get; private set; }
        public string LogPath { get; private set; }

        /// <summary>
        /// True only when a worker was given and it has a pending cancellation request.
        /// </summary>
        private bool Cancelled
        {
            get
            {
                if (Worker != null && Worker.CancellationPending)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// The device id comparison is strict: with id 100001 and version 3.10.0 it returns false
        /// (or throws), while id 100000 passes with any version.
        /// </summary>
        public static bool CheckLinuxSupported(uint deviceId, Version linuxVer, bool throwEx = false)
        {
            if (deviceId > NewFlash_MinDeviceId && linuxVer < NewFlash_MinLinuxVer)
            {
                if (throwEx)
                    throw new Exception(Helper.Fill("Linux version {0} is not supported by recloser hardware, use {1} or higher", linuxVer, NewFlash_MinLinuxVer));

                return false;
            }

            return true;
        }

        private enum HashingAlgoTypes
        {
            MD5,
            SHA1,
            SHA256,
            SHA384,
            SHA512,
        }

        /// <summary>
        /// HashAlgorithm.Create is looked up by the enum member's name, and the digest is formatted
        /// as lowercase hex without dashes so it matches the text the remote sha1sum tool compares.
        /// </summary>
        private static string CalcChecksum(HashingAlgoTypes hashingAlgoType, string filename)
        {
            using (var algo = HashAlgorithm.Create(hashingAlgoType.ToString()))
            using (var stream = File.OpenRead(filename))
            {
                var hash = algo.ComputeHash(stream);
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }

        internal static string Sha1sum(string path)
        {
            return CalcChecksum(HashingAlgoTypes.SHA1, path);
        }

        /// <summary>
        /// Opens one SSH session for the whole batch and runs the items in order, storing Result
        /// and Error on each foreground item for the caller to inspect afterwards.
        /// </summary>
        private void Exec(IEnumerable<SshExecCmdItem> commands)
        {
            using (var ssh = new SshClient(Host, Username, Password))
            {
                var msg = Helper.Fill("SSH {0}...", T.Connecting.Get(Lang));
                AddCurStepInfo(msg);

                ssh.Connect();
                AddCurStepInfo(T.connected.Get(Lang));

                foreach (var item in commands)
                {
                    AddCurStepInfo(item.CmdLine);
                    // A background command is written into an interactive shell stream wrapped in
                    // sh -c '( ( cmd ) & )', so it keeps running after the stream is disposed. The
                    // sleeps give the shell time to start and to receive the line. No Result or
                    // Error is captured for these items.
                    if (item.RunInBackground)
                    {
                        using (var stream = ssh.CreateShellStream("input",
                            0, 0, 0, 0, 1000000))
                        {
                            Thread.Sleep(400);
                            stream.WriteLine(Helper.Fill("sh -c '( ( {0} ) & )'", item.CmdLine));
                            stream.Flush();

                            Thread.Sleep(500);
                        }

                        continue;
                    }

                    var cmd = ssh.CreateCommand(item.CmdLine);
                    if (item.Timeout != null)
                        cmd.CommandTimeout = item.Timeout.Value;

                    cmd.Execute();
                    item.Result = cmd.Result;
                    item.Error = cmd.Error;

                    // A command fails with an exception only when it wrote to stderr and also
                    // exited non-zero; stderr output with exit status 0 is kept in item.Error but
                    // is not treated as an error here.
                    if (Helper.IsNotEmpty(item.Error) && cmd.ExitStatus != 0)
                        throw new Exception(item.Error);

                    AddCurStepInfo(item.Result);

                    // если успешный ответ команды не получен, отменить следующую команду (часто он используется следующей командой)
                    if (Helper.IsNotEmpty(item.SuccessText) && !item.CheckSuccessText())
                        break;
                }

                ssh.Disconnect();
                AddCurStepInfo(T.disconnected.Get(Lang));
            }
        }

        /// <summary>
        /// Checks every item before connecting: a missing local upload source throws, and an
        /// existing local download target is deleted. After the transfer, the presence of a
        /// downloaded file therefore shows that the download really happened, including for files
        /// created beforehand with Path.GetTempFileName.
        /// </summary>
        private void ScpTransfer(SshTransferItem[] items)
        {
            if (Helper.IsEmpty(items))
                throw new ArgumentException("Required", "items");

            foreach (var item in items)
            {
                if (item is SshUpload)
                {
                    if (!File.Exists(item.LocalPath))
                        throw new Exception(string.Format("File '{0}' not found", item.LocalPath));
                }
                else if (item is SshDownload)
                {
                    if (File.Exists(item.LocalPath))
                        File.Delete(item.LocalPath);
                }
            }

            using (var scp = new ScpClient(Host, Username, Password))
            {
                scp.Downloading += scp_Downloading;
                scp.Uploading += scp_Uploading;
                scp.ErrorOccurred += scp_ErrorOccurred;

                var msg = Helper.Fill("SCP {0}...", T.Connecting.Get(Lang));
                AddCurStepInfo(msg);

                scp.Connect();
                AddCurStepInfo(T.connected.Get(Lang));

                foreach (var item in items)
                {
                    // On cancellation the method returns without the disconnect message, and the
                    // using block closes the client.
                    if (Cancelled)
                        return;

                    // Resets the per-file percentage so progress throttling restarts for each
                    // file.
                    _fileTransferPercent = 0;
                    if (item is SshUpload)
                    {
                        var msg2 = Helper.Fill("↑  {0}", item.RemotePath);
                        AddCurStepInfo(msg2);

                        scp.Upload(new FileInfo(item.LocalPath), item.RemotePath);
                    }
                    else if (item is SshDownload)
                    {
                        var msg2 = Helper.Fill("↓  {0}", item.RemotePath);
                        AddCurStepInfo(msg2);
                        try
                        {
                            scp.Download(item.RemotePath, new FileInfo(item.LocalPath));
                        }
                        catch (ScpException error)
                        {
                            // A missing remote file is only reported, and the local target stays
                            // deleted, so callers detect the absence with File.Exists.
                            if (error.Message.Contains("No such file or directory"))
                            {
                                // ignore file not found error
                                AddCurStepInfo(error.Message);
                                continue;
                            }

                            throw error;
                        }
                    }
                }

                scp.Disconnect();
                AddCurStepInfo(T.disconnected.Get(Lang));
            }
        }

        void scp_ErrorOccurred(object sender, Renci.SshNet.Common.ExceptionEventArgs e)
        {
            
        }

        void scp_Uploading(object sender, ScpUploadEventArgs e)
        {
            OnTransferProgress(sender as ScpClient, e.Filename, e.Uploaded, e.Size);
        }

        void scp_Downloading(object sender, ScpDownloadEventArgs e)
        {
            OnTransferProgress(sender as ScpClient, e.Filename, e.Downloaded, e.Size);
        }

        /// <summary>
        /// Reports a progress line only when the percentage has risen by at least minPercentDelta
        /// points or has reached 100. For example, with 50000 bytes in total, a last report of 0%
        /// and 3000 bytes transferred, the result is 6%, and "\t6%\t3/50 KB" is reported. Files of
        /// 20 KB or less never drive the step percentage. When cancellation is pending,
        /// disconnecting the client aborts the transfer in progress.
        /// </summary>
        private void OnTransferProgress(ScpClient client, string filename, long transferredBytes, long totalBytes, int minPercentDelta = 5)
        {
            if (totalBytes > 0)
            {
                var percent = (int)(transferredBytes * 100.0 / totalBytes);
                if (percent != _fileTransferPercent)
                {
                    if (percent - _fileTransferPercent >= minPercentDelta || percent >= 100)
                    {
                        _fileTransferPercent = percent;
                        var transferredKb = (int)(transferredBytes / 1000.0);
                        var totalKb = (int)(totalBytes / 1000.0);
                        int? stepPercent = null;
                        if (totalBytes > 20 * 1024)
                            stepPercent = _fileTransferPercent;

                        AddCurStepInfo(Helper.Fill("\t{1}%\t{2}/{3} KB", filename, _fileTransferPercent, transferredKb, totalKb), false, stepPercent);
                    }
                }
            }

            if (client != null && Cancelled)
            {
                client.Disconnect();
            }
        }

        /// <summary>
        /// Runs a single command and decides the current step's outcome from CheckSuccessText. The
        /// commands built by StartCurStep echo their marker text only after the preceding parts
        /// joined with &amp;&amp; have succeeded.
        /// </summary>
        private void ExecAndCheckOutput(string cmdLine, string successText)
        {
            var command = new SshExecCmdItem(cmdLine, successText);
            Exec(new[] { command });

            if (command.CheckSuccessText())
                CurStepSuccess();
            else
                CurStepFailed(command.Error);
        }

        /// <summary>
        /// The local hash is computed before the upload. The remote check feeds the line "hash
        /// path" (two spaces) to sha1sum -c on stdin, and any stderr output marks the step failed.
        /// </summary>
        private void UploadFileAndCheckSha1Sum(string localPath, string remotePath)
        {
            var localSha1sum = Sha1sum(localPath);
            ScpTransfer(new[] {
                new SshUpload(localPath, remotePath),
            });

            var cmdLine = string.Format("echo '{0}  {1}' | sha1sum -c -", localSha1sum, remotePath);
            var command = new SshExecCmdItem(cmdLine);
            Exec(new[] { command });

            if (Helper.IsEmpty(command.Error))
                CurStepSuccess();
            else
                CurStepFailed(command.Error);
        }

        /// <summary>
        /// Reads the file line by line with a pattern for LINUX followed by a dotted number triple
        /// and whitespace, building a Version from the three captured numbers; for example, a line
        /// containing "LINUX 3.11.1 " gives 3.11.1.
        /// </summary>
        private static Version ParseLinuxVer(string wifiAttachPath)
        {
            var lines = File.ReadAllLines(wifiAttachPath);
            foreach (var line in lines)
            {
                var m = Regex.Match(line, @"LINUX\s+(\d+)\.(\d+)\.(\d+)\s+");
                if (m.Groups.Count == 4)
                {
                    var version = Helper.Fill("{0}.{1}.{2}", m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value);
                    return new Version(version);
                }
            }

            return null;
        }

        /// <summary>
        /// Every message for the current step passes through here. With 12 steps, step number 4 and
        /// a step percentage of 60, the total is 400/12 + 60/12 = 33 + 5 = 38 in integer
        /// arithmetic. Math.Max keeps the total from ever going down.
        /// </summary>
        private void ReportProgress(string message, Exception ex, bool addTime, bool final, int? stepPercent)
        {
            var line = new RC5LinuxUpdateStepProgress(_curStep, message, ex, final);
            if (stepPercent != null)
                line.Percent = stepPercent.Value;
            _totalPercent = Math.Max(_curStepNo * 100 / _totalSteps + line.Percent / _totalSteps, _totalPercent);
            line.TotalPercent = _totalPercent;

            var sb = new StringBuilder();
            if (addTime)
            {
                sb.Append(line.Time.ToString("HH:mm:ss"));
                sb.Append(" ");
            }
            // A failed step's text adds the exception and the step's remaining tries to the
            // message.
            if (_curStep.Failed)
            {
                sb.AppendFormat("{0}: ", T.S525.Get(Lang));
                sb.AppendLine(message);
                if (ex != null)
                    sb.AppendLine(ex.ToString());
                sb.AppendLine(Helper.Fill(T.Step_0_failed_1_attempts_left.Get(Lang), GetStepName(_curStep.Type), _curStep.Tries));
            }
            else
                sb.AppendLine(message);

            Console.Write(sb.ToString());

            // Process deletes the log before the run, so only the first record written gets the
            // initial parameters.
            if (!File.Exists(LogPath))
            {
                line.InitialParams = new RC5LinuxUpdateStepProgress.InitialParameters
                {
                    DeviceId = DeviceId,
                    Host = Host,
                    LinuxPackPath = Linux.Path,
                    LinuxPackVersion = Linux.Version.ToString()
                };
            }

            // The log is a sequence of JSON records, each followed by a newline and appended in
            // UTF-8.
            var json = Helper.SerializeToString(line, true, true, true);
            json += Environment.NewLine;
            File.AppendAllText(LogPath, json, Encoding.UTF8);

            if (Worker != null && Worker.WorkerReportsProgress)
            {
                // The record is passed as the user state, and the percent argument is always 0;
                // the percentages are carried inside the record.
                Worker.ReportProgress(0, line);
            }
        }

        /// <summary>
        /// Last reported percentage of the file currently being transferred, used by
        /// OnTransferProgress for throttling.
        /// </summary>
        private int _fileTransferPercent = 0;
        /// <summary>
        /// Overall percentage, which only ever increases, shared by ReportProgress and Process.
        /// </summary>
        private int _totalPercent = 0;
        private int _totalSteps = 0;
        /// <summary>
        /// Number of steps completed so far, used as the base of the overall percentage.
        /// </summary>
        private int _curStepNo = 0;
        /// <summary>
        /// The step that ReportProgress, CurStepSuccess and CurStepFailed act on; Process sets it
        /// before each StartCurStep call.
        /// </summary>
        private LinuxUpdateStep _curStep;
        private Version _recloserLinuxVer;

        private void CurStepSuccess()
        {
            _curStep.SetSuccess();
            string message = Helper.Fill(T.Step_0_complete.Get(Lang), GetStepName(_curStep.Type));
            ReportProgress(message, null, true, false, null);
        }

        private void CurStepFailed(string error, Exception ex = null)
        {
            _curStep.SetFailed();
            ReportProgress(error, ex, true, false, null);
        }

        private void AddCurStepInfo(string message, bool addTime = true, int? percent = null)
        {
            ReportProgress(message, null, addTime, false, percent);
        }

        public static string GetStepName(eRC5LinuxUpdateStep step, MellaVan.Data.Metabase meta, TEL.Common.eLangs lang)
        {
            return meta.GetSysEnumValName(TEL.Common.eDevSeries.RC5, eSysEnums.eRC5LinuxUpdateStep, (int)step, lang, true);
        }

        private string GetStepName(eRC5LinuxUpdateStep step)
        {
            return GetStepName(step, Meta, Lang);
        }

        /// <summary>
        /// Marks the current step as in progress and performs it. Each branch must end in
        /// CurStepSuccess or CurStepFailed, or throw, because Process treats any other final state
        /// as an error.
        /// </summary>
        private void StartCurStep()
        {
            if (_curStep == null)
                throw new Exception("_curStep is null");

            _curStep.SetInProgress();
            var stepName = GetStepName(_curStep.Type);
            AddCurStepInfo(stepName);

            switch (_curStep.Type)
            {
                // Linux.Extract writes the kernel and rootfs images to the temp paths that Process
                // created, and both files must exist afterwards.
                case eRC5LinuxUpdateStep.ExtractFiles:
                    Linux.Extract(KernelPath, RootfsPath);

                    if (!System.IO.File.Exists(KernelPath)) {
                      CurStepFailed("Extracted Kernel not found");
                      return;
                    } else {
                      if (!System.IO.File.Exists(RootfsPath)) {
                        CurStepFailed("Extracted RootFs not found");
                        return;
                      }
                    }

                    CurStepSuccess();
                    break;

                // Downloads the device's wifi_attach file only to report the installed version.
                // The busybox download alone decides the outcome, which proves that SCP login and
                // transfer work.
                case eRC5LinuxUpdateStep.CheckConnection:
                    var busyboxPath = Path.GetTempFileName();
                    var wifiAttachPath = Path.GetTempFileName();

                    var files = new[] {
                        new SshDownload(wifiAttachPath, PATH_wifi_attach),
                        new SshDownload(busyboxPath, PATH_busybox),
                    };
                    ScpTransfer(files);

                    if (File.Exists(wifiAttachPath))
                    {
                        _recloserLinuxVer = ParseLinuxVer(wifiAttachPath);
                        if (_recloserLinuxVer != null)
                            AddCurStepInfo(Helper.Fill("COMMS v{0}", _recloserLinuxVer));
                        File.Delete(wifiAttachPath);
                    }

                    if (File.Exists(busyboxPath))
                    {
                        CurStepSuccess();
                        File.Delete(busyboxPath);
                    }
                    else
                        CurStepFailed("Busybox was not downloaded");
                    break;

                // Builds three commands. The first kills any running copy of the reset script, the
                // second writes the script, makes it executable and echoes a marker, and the third
                // starts the script in the background.
                case eRC5LinuxUpdateStep.ResetWatchdog:
                    var commands = new List<SshExecCmdItem>();

                    var sb1 = new StringBuilder();
                    sb1.AppendFormat("if [ $(ps aux | grep -i '{0}' | grep -v 'grep' | wc -l) -ge 1 ]", TEMP_reset_watchdog);
                    sb1.AppendFormat("; then kill $(ps aux | grep -i '{0}' | grep -v 'grep' | cut -d ' ' -f 2)", TEMP_reset_watchdog);
                    sb1.Append("; fi");
                    var cmd1 = new SshExecCmdItem(sb1.ToString());
                    commands.Add(cmd1);

                    var sc = "Watchdog reset script created";
                    var script = "while true; do echo -en '\\x33\\x01\\x00\\x00\\x00\\x00\\x38\\x18' > /dev/ttyS2; sleep 5; done";

                    var sb3 = new StringBuilder();
                    sb3.AppendFormat("echo \"{0}\" > {1}", script, TEMP_reset_watchdog);
                    sb3.AppendFormat("; chmod +x {0}", TEMP_reset_watchdog);
                    sb3.AppendFormat("; echo '{0}'", sc);

                    var cmd3 = new SshExecCmdItem(sb3.ToString(), sc);
                    commands.Add(cmd3);

                    commands.Add(new SshExecCmdItem(TEMP_reset_watchdog, null, null, true));

                    Exec(commands);
                    // A command with a marker fails the step if its marker check fails. Any other
                    // command fails the step on stderr output, and the background command never
                    // has any.
                    foreach (var cdm in commands)
                    {
                        if (Helper.IsNotEmpty(cdm.SuccessText))
                        {
                            if (cdm.CheckSuccessText())
                                continue;

                            CurStepFailed(cdm.Error);
                            break;
                        }

                        if (Helper.IsNotEmpty(cdm.Error))
                        {
                            CurStepFailed(cdm.Error);
                            break;
                        }
                    }

                    if (!_curStep.Failed)
                        CurStepSuccess();
                    break;

                // Copies busybox to /tmp so later steps can run it from there while the flash
                // blocks are erased and rewritten. The command also stops services, drops the page
                // cache, remounts root read-only and removes leftover uploads from an earlier
                // attempt.
                case eRC5LinuxUpdateStep.PrepareDevice:
                    var successText = "Remounted RO";
                    var prepareCmdLine = Helper.Fill("sync; echo 3 > /proc/sys/vm/drop_caches; cp {0} {1}; killall -q ntpd hcid crond klogd syslogd inetd dnsmasq dbus-daemon udevd telnetd RCLoader host; sleep 1; mount -o ro,remount /dev/root; {1} rm -f {2}; {1} rm -f {3}; echo '{4}'",
                        PATH_busybox, TEMP_busybox, TEMP_kernel, TEMP_rootfs, successText);
                    ExecAndCheckOutput(prepareCmdLine, successText);
                    break;

                case eRC5LinuxUpdateStep.UploadKernel:
                    UploadFileAndCheckSha1Sum(KernelPath, TEMP_kernel);
                    break;

                // Erase must come after the kernel upload, because the device then holds the only
                // copy that FlashKernel writes from.
                case eRC5LinuxUpdateStep.EraseKernelBlock:
                    var erase1SuccessText = "Kernel block erased";
                    var erase1CmdLine = Helper.Fill("{0} dd if=/dev/zero of=/dev/mtdblock2 && {0} echo '{1}'",
                        TEMP_busybox, erase1SuccessText);
                    ExecAndCheckOutput(erase1CmdLine, erase1SuccessText);
                    break;

                // The local extracted kernel is deleted here; the uploaded copy was already
                // verified, and the remote command removes it after dd.
                case eRC5LinuxUpdateStep.FlashKernel:
                    if (File.Exists(KernelPath))
                        File.Delete(KernelPath);
                    var flash1SuccessText = "Flashed";
                    var flash1CmdLine = Helper.Fill("{0} dd if={1} of=/dev/mtdblock2 && {0} rm {1} && {0} echo '{2}'",
                        TEMP_busybox, TEMP_kernel, flash1SuccessText);
                    ExecAndCheckOutput(flash1CmdLine, flash1SuccessText);
                    break;

                case eRC5LinuxUpdateStep.UploadRootfs:
                    UploadFileAndCheckSha1Sum(RootfsPath, TEMP_rootfs);
                    break;

                case eRC5LinuxUpdateStep.EraseRootfsBlock:
                    var erase2SuccessText = "RootFS block erased";
                    var erase2CmdLine = Helper.Fill("{0} dd if=/dev/zero of=/dev/mtdblock3 && {0} echo '{1}'",
                        TEMP_busybox, erase2SuccessText);
                    ExecAndCheckOutput(erase2CmdLine, erase2SuccessText);
                    break;

                // The same pattern as FlashKernel, but for the rootfs block and image.
                case eRC5LinuxUpdateStep.FlashRootfs:
                    if (File.Exists(RootfsPath))
                        File.Delete(RootfsPath);
                    var flash2SuccessText = "Flashed";
                    var flash2CmdLine = Helper.Fill("{0} dd if={1} of=/dev/mtdblock3 && {0} rm {1} && {0} echo '{2}'",
                        TEMP_busybox, TEMP_rootfs, flash2SuccessText);
                    ExecAndCheckOutput(flash2CmdLine, flash2SuccessText);
                    break;

                // The reboot command is started asynchronously because the device drops the
                // connection while it runs. The loop polls every 4 seconds and reports the elapsed
                // share of a 40-second wait; for example, after 20 seconds it reports 50%. It
                // stops waiting once 40 seconds have passed.
                case eRC5LinuxUpdateStep.RebootDevice:
                    var rebootCmdLine = Helper.Fill("{0} reboot -n -f", TEMP_busybox);
                    var rebootWaitInterval = TimeSpan.FromSeconds(40);

                    using (var ssh = new SshClient(Host, Username, Password))
                    {
                        var msg = Helper.Fill("SSH {0}...", T.Connecting.Get(Lang));
                        AddCurStepInfo(msg);
                        // Makes up to three connection attempts, leaving the loop on the first
                        // success.
                        for (var i = 1; i <= 3; i++)
                        {
                            try
                            {
                                ssh.Connect();
                                break;
                            }
                            catch (Exception ex)
                            {
                                AddCurStepInfo(ex.Message);
                                Thread.Sleep(5);
                            }
                        }

                        AddCurStepInfo(T.connected.Get(Lang));
                        AddCurStepInfo(rebootCmdLine);

                        var command = ssh.CreateCommand(rebootCmdLine);
                        try
                        {
                            var isTimeout = false;
                            var withoutWaitTime = DateTime.Now;
                            var result = command.BeginExecute();
                            while (true)
                            {
                                if (result.IsCompleted)
                                    break;

                                var delta = DateTime.Now.Subtract(withoutWaitTime);
                                var percent = (int)(delta.TotalSeconds * 100.0 / rebootWaitInterval.TotalSeconds);

                                AddCurStepInfo(Helper.Fill("\twaiting {0}%", percent), false, percent);

                                if (delta >= rebootWaitInterval)
                                {
                                    isTimeout = true;
                                    break;
                                }

                                Thread.Sleep(4000);
                            }

                            // EndExecute is called only when the command finished before the
                            // timeout.
                            if (!isTimeout)
                                command.EndExecute(result);
                        }
                        // ignore disconnect error
                        catch (SshConnectionException) { }

                        if (Helper.IsNotEmpty(command.Error))
                            throw new Exception(command.Error);

                        if (Helper.IsNotEmpty(command.Result))
                            AddCurStepInfo(command.Result);

                        CurStepSuccess();

                        ssh.Disconnect();
                        AddCurStepInfo(T.disconnected.Get(Lang));
                    }

                    break;

                // Downloads wifi_attach again after the reboot to report the version now running
                // on the device.
                case eRC5LinuxUpdateStep.CheckAfterReboot:
                    var busyboxPath2 = Path.GetTempFileName();
                    var files2 = new[] {
                        new SshDownload(busyboxPath2, PATH_wifi_attach),
                    };
                    ScpTransfer(files2);

                    if (File.Exists(busyboxPath2))
                    {
                        CurStepSuccess();
                        var version = ParseLinuxVer(busyboxPath2);
                        if (version != null)
                            AddCurStepInfo(Helper.Fill("COMMS v{0}", version));
                        File.Delete(busyboxPath2);
                    }
                    else
                        CurStepSuccess();
                    break;

                default:
                    throw new Exception(Helper.Fill("Unknown update step {0}", _curStep.Type));
            }
        }

        /// <summary>
        /// Returns true when every step succeeds and false when a step runs out of tries. Invalid
        /// arguments or an unsupported combination of device and Linux version throw before
        /// anything is sent to the device.
        /// </summary>
        public bool Process(uint deviceId, string host, RC5LinuxPack linux, string logPath)
        {
            if (Helper.IsEmpty(host))
                throw new ArgumentNullException("host");
            if (linux == null)
                throw new ArgumentNullException("linux");
            if (Helper.IsEmpty(logPath))
                throw new ArgumentNullException("logPath");

            CheckLinuxSupported(deviceId, linux.Version, true);

            DeviceId = deviceId;
            Host = host;
            Username = "root";
            Password = PswdGen.Generate(deviceId);
            Linux = linux;
            LogPath = logPath;

            var dir = Path.GetDirectoryName(logPath);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            // Writing and then deleting a file checks that the log path is writable, and it leaves
            // no log file behind, so the first progress record carries the initial parameters.
            File.WriteAllText(logPath, "some text");
            File.Delete(logPath);

            // Path.GetTempFileName creates empty files, which ExtractFiles fills with the images.
            KernelPath = Path.GetTempFileName();
            RootfsPath = Path.GetTempFileName();

            // The order matters: uploads come before erasing, erasing before flashing, and the
            // reboot and check come last. The number with each step is passed to LinuxUpdateStep.
            var steps = new[] {
                new LinuxUpdateStep(eRC5LinuxUpdateStep.ExtractFiles, 1),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.CheckConnection, 2),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.ResetWatchdog, 2),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.PrepareDevice, 2),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.UploadKernel, 3),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.EraseKernelBlock, 2),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.FlashKernel, 2),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.UploadRootfs, 3),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.EraseRootfsBlock, 2),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.FlashRootfs, 2),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.RebootDevice, 2),
                new LinuxUpdateStep(eRC5LinuxUpdateStep.CheckAfterReboot,5)
            };

            // Resets the per-run state so the same instance can run the update again.
            _recloserLinuxVer = null;
            _curStep = null;
            _fileTransferPercent = 0;
            _curStepNo = 0;
            _totalSteps = steps.Length;
            _totalPercent = 0;

            foreach (var step in steps)
            {
                // Retries the step until it succeeds or its tries reach zero. Exceptions,
                // including a cancellation detected after the step, are turned into a step failure
                // and are not passed on.
                while (true)
                {
                    try
                    {
                        this._curStep = step;
                        this.StartCurStep();
                        if (Cancelled)
                            throw new Exception(T.Canceled_by_user.Get(Lang));
                    }
                    catch (Exception ex)
                    {
                        CurStepFailed(ex.Message, ex);
                    }

                    if (step.Success)
                        break;

                    if (!step.Failed)
                        throw new Exception(Helper.Fill("Unexpected state={0}, stage={1}", step.State, step.Type));

                    if (step.Tries == 0)
                    {
                        ReportProgress(T.COMMS_firmware_update_failed.Get(Lang), null, true, true, null);
                        return false;
                    }

                    // Between retries of the post-reboot check, waits 4 seconds so the device has
                    // more time to come back up.
                    if (step.Type == eRC5LinuxUpdateStep.CheckAfterReboot)
                        Thread.Sleep(4000);
                }

                _curStepNo++;
                // Raises the floor of the overall percentage after each completed step; with 12
                // steps, finishing the third gives 300/12 = 25.
                _totalPercent = Math.Max(_curStepNo * 100 / _totalSteps, _totalPercent);

                if (step == steps.Last() && step.Success)
                    ReportProgress(T.COMMS_firmware_updated_successfully.Get(Lang), null, true, true, null);
            }

            return true;
        }
    }
}
