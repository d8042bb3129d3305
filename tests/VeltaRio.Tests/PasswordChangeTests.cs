using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI.CMBoard;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The password changed from the connect panel of the CM15 and RC5 boards, with real clicks and keys (xdotool on the Xvfb display).</summary>
    [Collection("ui")]
    public class PasswordChangeTests
    {
        [Fact] public void CM15PasswordChangedFromTheConnectPanelIsTheOneTheNextConnectTakes() { Ui.RunInOwnDomain(typeof(PasswordChangeTests), nameof(CM15)); }
        [Fact] public void RC5PasswordChangedFromTheConnectPanelIsTheOneTheNextConnectTakes() { RC5BoardTests.Run(nameof(RC5), typeof(PasswordChangeTests)); }

        static void Type(Control box, string text)
        {
            ConnectPanelTests.Click(box);
            CM15BoardCommandsTests.XDoTool("key End shift+Home BackSpace");
            CM15BoardCommandsTests.XDoTool("type --delay 50 " + text);
        }

        /// <summary>
        /// On the connected board: the panel's password button, 5678 and a differing confirmation refused by the dialog, then
        /// confirmed and sent; disconnected, the old password is refused (the log names the refusal), 5678 typed goes online.
        /// </summary>
        static void ChangeAndReconnect(frmMain f, RecloserNode r, object board, string shot, string refusal)
        {
            var connect = Ui.Get(board, "ctrlConnect1");
            string mismatch = null;
            Ui.WhenOpen<dlgSetPassword>(d =>
            {
                Type((Control)Ui.Get(d, "teNew"), "5678");
                Type((Control)Ui.Get(d, "teConfirm"), "5679");
                ConnectPanelTests.Click(d.Controls.Find("bOK", false).Single());
                mismatch = ((Control)Ui.Get(d, "lHint")).Text;
                UiDialogs.Shot(shot + "-mismatch");
                Type((Control)Ui.Get(d, "teConfirm"), "5678");
                ConnectPanelTests.Click(d.Controls.Find("bOK", false).Single());
            });
            ConnectPanelTests.Click((Control)Ui.Get(connect, "bEditPassword"));
            Assert.Equal("The passwords do not match", mismatch);
            Ui.WaitFor(() => CM15BoardCommandsTests.SessionLogTasks(r).Any(o => o.CmdAlias == "PCIpswd" && o.TaskState == eCMTaskState.Success), 30);

            var mgr = (CMSessionManager)Ui.Get(f, "SessMgr");
            var bConnect = (Control)Ui.Get(connect, "bConnect");
            var links = CM15BoardTests.LinkThreads(f);
            ConnectPanelTests.Click(bConnect);
            Ui.WaitFor(() => !r.Online && mgr.GetActiveCount() == 0, 30);
            CM15BoardTests.Join(links);
            var errors = r.ConnLog.Count(o => o.IsError);
            ConnectPanelTests.Click(bConnect);
            Ui.WaitFor(() => r.ConnLog.Count(o => o.IsError) > errors && mgr.GetActiveCount() == 0, 60);
            Ui.Pump(1000);
            UiDialogs.Shot(shot + "-old-refused");
            Assert.False(r.Online);
            Assert.Contains(r.ConnLog, o => o.IsError && o.Message.EndsWith(refusal));

            ConnectPanelTests.TypeInto(connect, "bePassword", "5678");
            ConnectPanelTests.Click(bConnect);
            Ui.WaitFor(() => r.Online, 60);
            UiDialogs.Shot(shot + "-new-online");
        }

        static void CM15()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            try { ChangeAndReconnect(f, r, board, "cm15-password", "Incorrect PCI password"); }
            finally { CM15BoardCommandsTests.Finish(f, device); }
        }

        /// <summary>The RC5 unit 6336 with the password 1234 (CommSrv/RC5Units.xml, put back afterwards).</summary>
        static void RC5()
        {
            var units = Path.Combine(Path.GetDirectoryName(typeof(RC5BoardTests).Assembly.Location), "CommSrv", "RC5Units.xml");
            var shipped = File.ReadAllText(units);
            File.WriteAllText(units, shipped.Replace("Password=\"\"", "Password=\"1234\""));
            RecloserNode r; object board;
            var f = RC5BoardTests.Board(out r, out board, "1234");
            try
            {
                ConnectPanelTests.Click((Control)Ui.Get(Ui.Get(board, "ctrlConnect1"), "bConnect"));
                Ui.WaitFor(() => r.Online && r.HwInfos != null, 60);
                ChangeAndReconnect(f, r, board, "rc5-password", ": failedReasonAuthFailed");
            }
            finally
            {
                RC5BoardTests.Finish(f, r, board);
                File.WriteAllText(units, shipped);
            }
        }
    }
}
