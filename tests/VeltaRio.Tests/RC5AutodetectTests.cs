using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.RC5;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// An Autodetect RC5 recloser (type -1) on the RC5 board: connected over USB to unit 6336 of the
    /// RC5 comms server stand-in, it takes the unit's type, and its logs are read and erased with the
    /// log panel's buttons. Run under Xvfb and in its own network and process namespace.
    /// </summary>
    [Collection("ui")]
    public class RC5AutodetectTests
    {
        [Fact] public void AutodetectRecloserTakesItsTypeOnUSBConnectAndReadsAndErasesItsLogs() { Run(nameof(UsbConnect)); }

        // Each port once in this process: two ports asked for in a row may otherwise be the same, just released.
        static readonly System.Collections.Generic.HashSet<int> GivenPorts = new System.Collections.Generic.HashSet<int>();
        static int FreePort()
        {
            int port;
            bool given;
            do
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                lock (GivenPorts) given = !GivenPorts.Add(port);
            }
            while (given);
            return port;
        }

        /// <summary>The body in an AppDomain whose config puts the RC5 service on a free port.</summary>
        static void Run(string method)
        {
            var bin = Path.GetDirectoryName(typeof(RC5AutodetectTests).Assembly.Location);
            var config = Path.Combine(Ui.TempDir(), "VeltaRio.exe.config");
            File.WriteAllText(config, File.ReadAllText(Path.Combine(bin, "VeltaRio.exe.config")).Replace("127.0.0.1:8540", "127.0.0.1:" + FreePort()));
            Environment.SetEnvironmentVariable("TELCOMMS_PORT", FreePort().ToString());
            var setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = config;
            var domain = AppDomain.CreateDomain(method, null, setup);
            try
            {
                var error = ((Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName)).Run(method);
                if (error != null)
                    throw new Exception(error);
            }
            finally { AppDomain.Unload(domain); }
        }

        class Runner : MarshalByRefObject
        {
            public string Run(string method)
            {
                try
                {
                    typeof(RC5AutodetectTests).GetMethod(method, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException e) { return e.InnerException.ToString(); }
                finally { RC5Session.StopWCFService(null, eLangs.EN); }
            }
        }

        static Control Find(object panel, string name)
        {
            return ((Control)panel).Controls.Find(name, true).Single();
        }

        static void UsbConnect()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            var rec = db.NewRecloser(new RecloserNode("R5", eDevSeries.RC5, (int)eRCTypes.Unknown) { DeviceId = "6336" }, feeder);
            db.Nodes.Add(rec);
            rec.LastConnectionCfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB, TimeoutSec = 20, LoadLogs = false };
            db.Save();

            var f = Ui.StartMain(dir);
            var errors = UiDialogs.CatchErrors();
            var mgr = (CMSessionManager)Ui.Get(f, "SessMgr");
            var r = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers().Single();
            try
            {
                var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
                tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
                var board = Ui.Get(f, "ctrlRC5Board1");
                Ui.Invoke(Ui.Get(board, "ctrlConnect1"), "bConnect_Click", null, EventArgs.Empty);
                Ui.WaitFor(() => r.Online && r.HwInfos != null, 60);
                Assert.Equal(1, r.RCType); // unit 6336's type (CommSrv/RC5Units.xml)

                // the unit reports unread records: a row's Read reads the journal; then Erase all (unit only)
                var logs = Ui.Get(board, "ctrlLogCmds1");
                var wko = eWellknownObjects.FaultProfile;
                var read = (Button)Find(logs, "bRead" + wko);
                var erase = (Button)Find(logs, "bEraseAll");
                Ui.WaitFor(() => read.Enabled, 30);
                read.PerformClick();
                Ui.WaitFor(() => File.Exists(r.GetLastJournalPath(wko) ?? ""), 30);
                Ui.WaitFor(() => erase.Enabled, 30);
                UiDialogs.Shot("rc5-autodetect-usb-logs");
                UiDialogs.WhenMessageBox(DialogResult.No);
                erase.PerformClick();
                Ui.WaitFor(() => Ui.SessionLog(r).OfType<OBDETO.Data.ConnectionLog.ConnLogCMTaskRec>().Any(o => o.CmdAlias == "EraseAllLogs" && o.TaskState == eCMTaskState.Success), 30);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally
            {
                if (mgr.GetActiveCount() > 0)
                {
                    mgr.EnqueueDisconnectAll();
                    Ui.WaitFor(() => mgr.GetActiveCount() == 0, 30);
                }
                Ui.Close(f);
            }
        }
    }
}
