using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.CM15.Adapter.Conn.Result;
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;
using Xunit;

namespace OBDETO.CM15.Adapter.Tests
{
    /// <summary>
    /// The CM15 controller stand-in (stubs/CM15Controller) run under mono on a free port, with a
    /// login password; killed when the tests are done.
    /// </summary>
    public sealed class ControllerStandIn : IDisposable
    {
        public const string Serial = "CM15-E2E-01";
        public const string Password = "4321";

        private readonly Process _process;
        public readonly ushort Port;

        public ControllerStandIn()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(ControllerStandIn).Assembly.Location));
            string exe = null;
            for (; dir != null && exe == null; dir = dir.Parent)
            {
                var path = Path.Combine(dir.FullName, "stubs", "CM15Controller", "bin", "Debug", "CM15Controller.exe");
                if (File.Exists(path))
                    exe = path;
            }
            Assert.NotNull(exe);

            _process = Process.Start(new ProcessStartInfo("mono",
                string.Format("\"{0}\" -port={1} -serial={2} -password={3}", exe, Port, Serial, Password))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            var firstLine = _process.StandardOutput.ReadLineAsync();
            if (!firstLine.Wait(TimeSpan.FromSeconds(20)))
                _process.Kill();
            Assert.StartsWith("listening", firstLine.Result ?? "");
            _process.StandardOutput.ReadToEndAsync(); // keep the pipe drained
        }

        public void Dispose()
        {
            if (!_process.HasExited)
                _process.Kill();
            _process.WaitForExit(5000);
            _process.Dispose();
        }
    }

    /// <summary>
    /// End-to-end through CM15Connector as 007's CM15 session calls it (Connect, Send…Task,
    /// GetResults) against the controller stand-in.
    /// </summary>
    public class ControllerStandInTests : IClassFixture<ControllerStandIn>
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
        private readonly ControllerStandIn _device;

        public ControllerStandInTests(ControllerStandIn device)
        {
            _device = device;
        }

        /// <summary>Polls GetResults until a result of type T matches (all results seen go to seen).</summary>
        private static T WaitFor<T>(CM15Connector connector, Func<T, bool> match, List<CM15ResultBase> seen = null)
            where T : CM15ResultBase
        {
            var watch = Stopwatch.StartNew();
            seen = seen ?? new List<CM15ResultBase>();
            while (watch.Elapsed < Timeout)
            {
                var results = connector.GetResults();
                if (results != null)
                {
                    seen?.AddRange(results);
                    var found = results.OfType<T>().FirstOrDefault(match);
                    if (found != null)
                        return found;
                }
                Thread.Sleep(20);
            }
            throw new TimeoutException(typeof(T).Name + " not among: " + string.Join(" | ", seen));
        }

        private static CM15ResultOfTask Answer(CM15Connector connector, CM15Request request, List<CM15ResultBase> seen = null)
        {
            Assert.Equal(eCM15RequestError.None, request.Error);
            return WaitFor<CM15ResultOfTask>(connector, o => o.RequestId == request.Id, seen);
        }

        private CM15Connector Connect(string password, List<CM15ResultBase> seen)
        {
            var connector = new CM15Connector(null);
            connector.Connect("127.0.0.1", _device.Port, password, TimeSpan.FromSeconds(5));
            connector.SendConnectTask(ControllerStandIn.Serial, eCM15RecloserType.ctr_001, "R1", "F1");
            return connector;
        }

        [Fact]
        public void Connect_ReadsIdentAndState_ThenDisconnects()
        {
            var seen = new List<CM15ResultBase>();
            using (var connector = Connect(ControllerStandIn.Password, seen))
            {
                var state = WaitFor<CM15ResultOfConnectionState>(connector, o => true, seen);
                Assert.Equal(eCM15ConnectionState.Established, state.State);
                Assert.Equal(eCM15RecloserType.RLE6, state.RecloserType);

                var objVers = WaitFor<CM15ResultOfReadData>(connector, o => o.SpecialType == eCM15RequestSpecialType.ReadObjVers, seen);
                var ident = CM15ObjVersions.CreateIdent(objVers.Data);
                Assert.Equal(ControllerStandIn.Serial, ident.CM_serial_number);
                Assert.Equal(10u, ident.SystemStatus_ObjVer);

                var status = (CM15ResultOfReadData)Answer(connector, connector.SendReadSysStatusTask(ControllerStandIn.Serial));
                Assert.Equal(10, CM15ObjVersions.GetObjVer(eWellknownObjects.SystemStatus, status.Data.Length));

                connector.SendDisconnectTask(ControllerStandIn.Serial);
                Assert.Equal(eCM15ConnectionState.SessionClosed, WaitFor<CM15ResultOfConnectionState>(connector, o => true).State);
                Assert.False(connector.IsConnected());
            }
        }

        [Fact]
        public void Connect_WithWrongPassword_IsRefused()
        {
            using (var connector = Connect("1111", null))
            {
                var state = WaitFor<CM15ResultOfConnectionState>(connector, o => true);
                Assert.Equal(eCM15ConnectionState.AuthFailed, state.State);
            }
        }

        [Fact]
        public void Settings_ReadEachArea_WriteAndReadBack()
        {
            using (var connector = Connect(ControllerStandIn.Password, null))
            {
                WaitFor<CM15ResultOfReadData>(connector, o => o.SpecialType == eCM15RequestSpecialType.ReadObjVers);

                foreach (var wko in new[] { eWellknownObjects.Stngs_Sys, eWellknownObjects.Stngs_Prot, eWellknownObjects.Stngs_Comms,
                    eWellknownObjects.Stngs_Meter, eWellknownObjects.Stngs_Uddg })
                {
                    var read = Answer(connector, connector.SendReadStngsTask(ControllerStandIn.Serial, wko));
                    Assert.IsAssignableFrom<CM15ResultOfReadData>(read);
                    Assert.Equal(eCM15status.OK, read.Status);
                }
                var sys = (CM15ResultOfReadData)Answer(connector, connector.SendReadStngsTask(ControllerStandIn.Serial, eWellknownObjects.Stngs_Sys));
                Assert.Equal(11, CM15ObjVersions.GetObjVer(eWellknownObjects.SysStngs, sys.Data.Length));

                // Larger than one fragment, so both ways are split and joined again.
                var written = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
                var write = Answer(connector, connector.SendWriteStngsTask(ControllerStandIn.Serial, eWellknownObjects.Stngs_Sys,
                    new Dictionary<eCM15Stngs, byte[]> { { eCM15Stngs.SystemSettings, written } }));
                Assert.Equal(eCM15status.OK, write.Status);

                var back = (CM15ResultOfReadData)Answer(connector, connector.SendReadStngsTask(ControllerStandIn.Serial, eWellknownObjects.Stngs_Sys));
                Assert.Equal(written, back.Data);
            }
        }

        [Fact]
        public void ReadLog_GivesWholeRecordsOfTheReportedVersion()
        {
            using (var connector = Connect(ControllerStandIn.Password, null))
            {
                WaitFor<CM15ResultOfReadData>(connector, o => o.SpecialType == eCM15RequestSpecialType.ReadObjVers);

                var log = (CM15ResultOfReadData)Answer(connector,
                    connector.SendReadLogTask(ControllerStandIn.Serial, eWellknownObjects.LogEvent, 0, 0, null));
                var recSize = log.Data.Length / 3;
                Assert.Equal(3, CM15ObjVersions.GetObjVer(eWellknownObjects.EventLog, recSize));

                // Read on from the second record: only the third comes.
                var rest = (CM15ResultOfReadData)Answer(connector,
                    connector.SendReadLogTask(ControllerStandIn.Serial, eWellknownObjects.LogEvent, 1, 2, null));
                Assert.Equal(recSize, rest.Data.Length);
            }
        }

        [Fact]
        public void ControlCommandAndPasswordChange_AreAccepted()
        {
            using (var connector = Connect(ControllerStandIn.Password, null))
            {
                WaitFor<CM15ResultOfReadData>(connector, o => o.SpecialType == eCM15RequestSpecialType.ReadObjVers);

                var remoteOn = Answer(connector, connector.SendOpCtrlTask(ControllerStandIn.Serial, 0x0305, 1, null));
                Assert.Equal(eCM15status.OK, remoteOn.Status);

                // Set and set back, so the other tests keep logging in with the same password.
                foreach (var pswd in new[] { "9876", ControllerStandIn.Password })
                    Assert.Equal(eCM15status.OK, Answer(connector, connector.SendOpCtrlTask(ControllerStandIn.Serial, 0x0304, 4, pswd)).Status);
            }
        }

        [Fact]
        public void UploadFirmware_ReportsUploadAndApplySteps()
        {
            var image = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(image, new byte[9000]);
                var seen = new List<CM15ResultBase>();
                using (var connector = Connect(ControllerStandIn.Password, seen))
                {
                    WaitFor<CM15ResultOfReadData>(connector, o => o.SpecialType == eCM15RequestSpecialType.ReadObjVers);

                    var request = connector.SendUploadFwTask(ControllerStandIn.Serial, image, new[] { eCM15FwType.DSP }, null);
                    var done = Answer(connector, request, seen);
                    Assert.Equal(eCM15status.OK, done.Status);

                    var steps = seen.OfType<CM15ResultOfRequestState>().Where(o => o.SubReqDS != null)
                        .Select(o => CM15Connector.GetUploadFwStep(o.SubReqDS.Value, o.SubReqDP.Value)).Distinct().ToArray();
                    Assert.Contains(eCM15FwUploadStep.UploadMPM, steps);
                }
            }
            finally
            {
                File.Delete(image);
            }
        }
    }
}
