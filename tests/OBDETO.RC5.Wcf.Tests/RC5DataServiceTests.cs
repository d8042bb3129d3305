using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using OBDETO.Data;
using OBDETO.RC5;
using OBDETO.RC5.Enums.CNotifySrv;
using OBDETO.RC5.Logs;
using OBDETO.RC5.Settings;
using OBDETO.RC5.Wcf.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBDETO.RC5.Wcf.Tests
{
    /// <summary>
    /// The IRC5DataService operations, called through a WCF client on the running
    /// OBDETO.RC5.Wcf.exe, with the comms server stand-in behind it.
    /// </summary>
    public class RC5DataServiceTests : IClassFixture<ServiceHostFixture>
    {
        private readonly ServiceHostFixture F;
        private IRC5DataService C { get { return F.Client; } }
        private static readonly CMConnectionCfg USB = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB };

        public RC5DataServiceTests(ServiceHostFixture f)
        {
            F = f;
            Drain();
        }

        private void Drain()
        {
            for (int i = 0; i < 100 && !string.IsNullOrEmpty(C.ReadResponse(null)); i++) { }
        }

        /// <summary>Reads responses until one matches (10 s at most).</summary>
        private T Wait<T>(Func<T, bool> match = null) where T : class
        {
            var end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                var o = RC5DALHelper.ResponseToObj(C.ReadResponse(null)) as T;
                if (o != null && (match == null || match(o)))
                {
                    return o;
                }
                if (o == null) { Thread.Sleep(50); }
            }
            throw new TimeoutException(typeof(T).Name);
        }

        private RC5SrvNotify WaitNotify(notifyStateChangeTypes type, Func<RC5SrvNotify, bool> match = null)
        {
            RC5SrvNotify res = null;
            Wait<RC5SrvNotifyArray>(a => (res = a.Items.FirstOrDefault(n => n.Type == type && (match == null || match(n)))) != null);
            return res;
        }

        private static uint Par(RC5SrvNotify n, paramTypes p)
        {
            return n.GetParam(p).AsDword;
        }

        private int Rid(string answer)
        {
            var o = RC5DALHelper.ResponseToObj(answer);
            Assert.IsType<RC5SuccessResult>(o);
            return ((RC5SuccessResult)o).RID;
        }

        private void Connect(uint unit, CMConnectionCfg cfg = null)
        {
            Assert.IsType<RC5SuccessResult>(RC5DALHelper.ResponseToObj(C.Connect(unit, cfg ?? USB)));
            WaitNotify(notifyStateChangeTypes.notifyStateChangedConnectedRC);
        }

        private RC5SrvNotify WaitReq(int rid, requestStateTypes state)
        {
            return WaitNotify(notifyStateChangeTypes.notifyStateChangedReq,
                n => Par(n, paramTypes.paramClientReqID) == rid && Par(n, paramTypes.paramRequestState) == (uint)state);
        }

        [Fact]
        public void Versions_of_comms_server_and_DAL()
        {
            Assert.Equal("2.9.0.0", C.GetProviderVersion());
            Assert.Equal("3.8.0.0", C.GetDALVersion());
        }

        [Fact]
        public void Search_finds_every_unit_on_the_link()
        {
            Assert.False(RC5DALHelper.IsErrorResult(C.Connect(uint.MaxValue, USB)));
            var n = WaitNotify(notifyStateChangeTypes.notifyStateChangedConnectionFailed);
            Assert.Equal((uint)failedReasonTypes.failedReasonTypeNone, Par(n, paramTypes.paramConnFailedReason));
            Assert.Equal(ServiceHostFixture.UNIT, Par(n, paramTypes.paramFoundSerNum1));
            Assert.Equal(ServiceHostFixture.UNIT_PSWD, Par(n, paramTypes.paramFoundSerNum2));
            Assert.False(RC5DALHelper.IsErrorResult(C.Disconnect(uint.MaxValue, eCMConnectionTypes.USB)));
        }

        [Fact]
        public void Connect_gives_hardware_info_and_the_state_is_read()
        {
            Assert.IsType<RC5SuccessResult>(RC5DALHelper.ResponseToObj(C.Connect(ServiceHostFixture.UNIT, USB)));
            var hw = WaitNotify(notifyStateChangeTypes.notifyStateChangedConnectedRC);
            Assert.Equal(1u, Par(hw, paramTypes.paramRecloserType));
            Assert.Equal("2.76.0", hw.GetParam(paramTypes.paramMPMVersion).AsString);
            Assert.True(C.IsConnectedToRC(ServiceHostFixture.UNIT));

            int rid = Rid(C.RequestDataAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB, (int)eRC5DataTypes.StateSys));
            var state = Wait<RC5SysState>();
            Assert.Equal((int)eRC5DataTypes.StateSys, state.iDataType);
            Assert.Equal("2.76.0", state.FwVerMPM);
            var hwi = RC5HwInfos.Create(state, CYDENOR.Common.eBuildTypes.Release);
            Assert.Equal(new Version(2, 76), new Version(hwi.MPM.Ver.Major, hwi.MPM.Ver.Minor));
            Assert.Equal("1.5.0", hwi.PSM.VerStr);
            WaitReq(rid, requestStateTypes.requestStateExecOk);

            Assert.False(RC5DALHelper.IsErrorResult(C.Disconnect(ServiceHostFixture.UNIT, eCMConnectionTypes.USB)));
            Assert.False(C.IsConnectedToRC(ServiceHostFixture.UNIT));
        }

        [Fact]
        public void Written_settings_are_read_back()
        {
            Connect(ServiceHostFixture.UNIT);
            const string xml = "<CombinedSettings><Values><i Ds=\"1\" Dp=\"2\" VT=\"3\" Val=\"42\" /></Values></CombinedSettings>";
            int rid = Rid(C.WriteSettingsAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB, (int)eRC5Settings.CmbGrps, xml, null));
            WaitReq(rid, requestStateTypes.requestStateExecOk);

            Rid(C.RequestDataAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB, (int)eRC5DataTypes.CmbStngsGrps));
            var st = Wait<RC5CombinedSettings>();
            Assert.Equal((int)eRC5DataTypes.CmbStngsGrps, st.iDataType);
            var v = Assert.Single(st.Values);
            Assert.Equal(42, v.AsInt);
        }

        [Fact]
        public void A_log_is_read()
        {
            Connect(ServiceHostFixture.UNIT);
            int rid = Rid(C.RequestLogAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB, (int)eRC5LogTypes.ChangeLog, 0, DateTime.MinValue));
            var log = Wait<RC5ChangeLog>();
            Assert.Equal(ServiceHostFixture.UNIT, (uint)log.DeviceId);
            WaitReq(rid, requestStateTypes.requestStateExecOk);
        }

        [Fact]
        public void A_control_command_is_carried_out()
        {
            Connect(ServiceHostFixture.UNIT);
            int rid = Rid(C.OpCommandAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB, 39, 1, 0));
            WaitReq(rid, requestStateTypes.requestStateExecOk);
        }

        [Fact]
        public void Firmware_update_reports_its_steps_then_the_unit_restarts()
        {
            Connect(ServiceHostFixture.UNIT);
            var pack = Path.Combine(F.Dir, "fw.bin");
            File.WriteAllBytes(pack, new byte[16]);
            Rid(C.UpdateFirmwareAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB, pack));

            var steps = new List<uint>();
            RC5SrvNotify n;
            do
            {
                n = WaitNotify(notifyStateChangeTypes.notifyProgrammerStateChanged);
                steps.Add(Par(n, paramTypes.paramRCPrgCurrOperationState));
            }
            while (Par(n, paramTypes.paramRCPrgTaskState) == (uint)rcprgTaskStates.rcprgTaskStateProcessing);

            Assert.Equal((uint)rcprgTaskStates.rcprgStateTaskCompleted, Par(n, paramTypes.paramRCPrgTaskState));
            Assert.Equal(new uint[] { 0, 50, 100, 100 }, steps);
            WaitNotify(notifyStateChangeTypes.notifyStateChangedConnectionFailed);
            Assert.False(C.IsConnectedToRC(ServiceHostFixture.UNIT));
        }

        [Fact]
        public void Firmware_update_is_cancelled()
        {
            Connect(ServiceHostFixture.UNIT);
            var pack = Path.Combine(F.Dir, "fw.bin");
            File.WriteAllBytes(pack, new byte[16]);
            Rid(C.UpdateFirmwareAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB, pack));
            WaitNotify(notifyStateChangeTypes.notifyProgrammerStateChanged);

            Rid(C.CancelFirmwareUpdateAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB));
            var n = WaitNotify(notifyStateChangeTypes.notifyProgrammerStateChanged);
            Assert.Null(n.GetParam(paramTypes.paramRCPrgTaskState)); // the reason alone, which the readers take as the failed state
            Assert.Equal((uint)rcPrgTaskFailedReasons.failedBreakByUser, Par(n, paramTypes.paramRCPrgTaskFailedReason));
            Assert.True(C.IsConnectedToRC(ServiceHostFixture.UNIT));
        }

        [Fact]
        public void Password_is_checked_on_connect_and_on_change()
        {
            var wrong = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB, UsePassword = true, Password = "0000" };
            C.Connect(ServiceHostFixture.UNIT_PSWD, wrong);
            var n = WaitNotify(notifyStateChangeTypes.notifyStateChangedConnectionFailed);
            Assert.Equal((uint)failedReasonTypes.failedReasonAuthFailed, Par(n, paramTypes.paramConnFailedReason));

            // without UsePassword the service sends no password at all
            C.Connect(ServiceHostFixture.UNIT_PSWD, new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB, Password = "1234" });
            WaitNotify(notifyStateChangeTypes.notifyStateChangedConnectionFailed);

            Connect(ServiceHostFixture.UNIT_PSWD, new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB, UsePassword = true, Password = "1234" });
            int rid = Rid(C.SetPasswordAsync(ServiceHostFixture.UNIT_PSWD, eCMConnectionTypes.USB, 1, "9999", "5678"));
            var err = WaitReq(rid, requestStateTypes.requestStateExecError);
            Assert.Equal((uint)reqErrReasons.rsltAuthFailed, Par(err, paramTypes.paramErrReqReasons));
        }

        [Fact]
        public void Requests_to_a_unit_not_connected_fail()
        {
            C.Disconnect(ServiceHostFixture.UNIT_PSWD, eCMConnectionTypes.USB);
            var err = (RC5ErrorResult)RC5DALHelper.ResponseToObj(
                C.RequestDataAsync(ServiceHostFixture.UNIT_PSWD, eCMConnectionTypes.USB, (int)eRC5DataTypes.StateSys));
            Assert.Equal(eRC5ErrorCodes.SockCmdFailed, err.Code);
            Assert.Equal(OBDETO.RC5.Enums.sockCmdRsltTypes.sockCmdRsltNotConnectedToRC, err.SockCmdRes);
        }

        [Fact]
        public void A_missing_firmware_pack_fails_the_update()
        {
            Connect(ServiceHostFixture.UNIT);
            var err = (RC5ErrorResult)RC5DALHelper.ResponseToObj(
                C.UpdateFirmwareAsync(ServiceHostFixture.UNIT, eCMConnectionTypes.USB, Path.Combine(F.Dir, "none.bin")));
            Assert.Equal(eRC5ErrorCodes.FirmwareUpdateFailed, err.Code);
        }

        [Fact]
        public void Without_the_comms_server_ReadResponse_gives_error_3()
        {
            C.CommSrvStop();
            try
            {
                Assert.False(C.CommSrvExists());
                var err = (RC5ErrorResult)RC5DALHelper.ResponseToObj(C.ReadResponse(null));
                Assert.Equal(eRC5ErrorCodes.CommsSrvConnFailed, err.Code);
            }
            finally
            {
                C.CommSrvStart();
                Assert.True(ServiceHostFixture.WaitFor(() => C.CommSrvExists(), 20));
            }
        }

        [Fact]
        public void A_second_copy_on_the_same_port_refuses_to_start()
        {
            using (var p = ServiceHostFixture.StartService(F.Dir, F.Port, F.CommSrvPort, Process.GetCurrentProcess().Id))
            {
                Assert.True(p.WaitForExit(30000));
                Assert.Contains("already started", p.StandardOutput.ReadToEnd());
            }
            Assert.Equal("3.8.0.0", C.GetDALVersion());
        }
    }

    /// <summary>RC5DAL in this process, with no comms server on its port.</summary>
    public class RC5DALWithoutCommsServerTests
    {
        [Fact]
        public void Commands_give_CommsSrvConnFailed_and_queries_give_nothing()
        {
            Environment.SetEnvironmentVariable(RC5DAL.COMMSRV_PORT_ENV, ServiceHostFixture.FreePort().ToString());
            try
            {
                var err = (RC5ErrorResult)RC5DALHelper.ResponseToObj(
                    RC5DAL.Connect(ServiceHostFixture.UNIT, eRC5LocalConnTypes.USB, null, 15, 0, false, 0, null, null));
                Assert.Equal(eRC5ErrorCodes.CommsSrvConnFailed, err.Code);
                Assert.Null(RC5DAL.GetProviderVersion());
                Assert.False(RC5DAL.IsConnectedToRC(ServiceHostFixture.UNIT));
                Assert.False(RC5DAL.CommSrvAnswers());
            }
            finally
            {
                Environment.SetEnvironmentVariable(RC5DAL.COMMSRV_PORT_ENV, null);
            }
        }
    }

    /// <summary>The service process without a test client holding it.</summary>
    public class ServiceProcessTests
    {
        [Fact]
        public void Stop_ends_the_service_and_its_comms_server()
        {
            var dir = ServiceHostFixture.CopyServiceTo(Path.Combine(Path.GetTempPath(), "rc5wcf_" + Guid.NewGuid().ToString("N")));
            int port = ServiceHostFixture.FreePort(), commPort = ServiceHostFixture.FreePort();
            try
            {
                using (var svc = ServiceHostFixture.StartService(dir, port, commPort, Process.GetCurrentProcess().Id))
                {
                    Assert.True(ServiceHostFixture.WaitFor(() => RC5DALHelper.IsWCFServiceExists(port), 60));
                    var f = ServiceHostFixture.CreateFactory(port);
                    var c = f.CreateChannel();
                    c.Init();
                    c.CommSrvStart();
                    Assert.True(ServiceHostFixture.WaitFor(() => c.CommSrvExists(), 20));
                    c.Stop();
                    Assert.True(svc.WaitForExit(30000));
                    Assert.Equal(0, svc.ExitCode);
                    Assert.False(RC5DALHelper.IsWCFServiceExists(port));
                    Assert.False(RC5DALHelper.IsWCFServiceExists(commPort));
                    f.Abort();
                }
            }
            finally
            {
                ServiceHostFixture.KillAllFrom(dir);
                try { Directory.Delete(dir, true); } catch { }
            }
        }

        [Fact]
        public void Started_by_hand_the_service_stops_on_Enter()
        {
            var dir = ServiceHostFixture.CopyServiceTo(Path.Combine(Path.GetTempPath(), "rc5wcf_" + Guid.NewGuid().ToString("N")));
            int port = ServiceHostFixture.FreePort();
            try
            {
                using (var svc = ServiceHostFixture.StartService(dir, port, ServiceHostFixture.FreePort(), null))
                {
                    Assert.True(ServiceHostFixture.WaitFor(() => RC5DALHelper.IsWCFServiceExists(port), 60));
                    svc.StandardInput.WriteLine();
                    Assert.True(svc.WaitForExit(30000));
                    Assert.False(RC5DALHelper.IsWCFServiceExists(port));
                }
            }
            finally
            {
                ServiceHostFixture.KillAllFrom(dir);
                try { Directory.Delete(dir, true); } catch { }
            }
        }

        [Fact]
        public void Test_mode_connects_reads_settings_and_saves_each_response()
        {
            var dir = ServiceHostFixture.CopyServiceTo(Path.Combine(Path.GetTempPath(), "rc5wcf_" + Guid.NewGuid().ToString("N")));
            // TestDAL saves to c:\Temp\1, which MONO_IOMAP=all finds under the working folder
            var saveDir = Path.Combine(dir, "c:", "Temp", "1");
            Directory.CreateDirectory(saveDir);
            try
            {
                var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "OBDETO.RC5.Wcf.exe") + "\" /test")
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, WorkingDirectory = dir,
                };
                psi.EnvironmentVariables[RC5DAL.COMMSRV_PORT_ENV] = ServiceHostFixture.FreePort().ToString();
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (var p = Process.Start(psi))
                {
                    p.StandardInput.Write("\n\n");
                    p.StandardInput.Close();
                    var output = p.StandardOutput.ReadToEndAsync();
                    Assert.True(p.WaitForExit(90000));
                    Assert.Equal(0, p.ExitCode);
                    Assert.Contains("DAL v3.8.0.0", output.Result);
                }
                var saved = Directory.GetFiles(saveDir).Select(File.ReadAllText).ToList();
                Assert.Contains(saved, o => o.Contains("<CombinedSettings"));
                Assert.Contains(saved, o => o.Contains("<NotifyArray"));
            }
            finally
            {
                ServiceHostFixture.KillAllFrom(dir);
                try { Directory.Delete(dir, true); } catch { }
            }
        }

        [Fact]
        public void The_service_stops_when_its_parent_process_exits()
        {
            var dir = ServiceHostFixture.CopyServiceTo(Path.Combine(Path.GetTempPath(), "rc5wcf_" + Guid.NewGuid().ToString("N")));
            int port = ServiceHostFixture.FreePort();
            try
            {
                using (var parent = Process.Start(new ProcessStartInfo("sleep", "15") { UseShellExecute = false }))
                using (var svc = ServiceHostFixture.StartService(dir, port, ServiceHostFixture.FreePort(), parent.Id))
                {
                    Assert.True(ServiceHostFixture.WaitFor(() => RC5DALHelper.IsWCFServiceExists(port), 60));
                    Assert.True(svc.WaitForExit(40000));
                    Assert.False(RC5DALHelper.IsWCFServiceExists(port));
                }
            }
            finally
            {
                ServiceHostFixture.KillAllFrom(dir);
                try { Directory.Delete(dir, true); } catch { }
            }
        }
    }
}
