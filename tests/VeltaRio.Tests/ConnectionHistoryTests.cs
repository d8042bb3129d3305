using System;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The CM15 board's connection history lists every session after several connects (CM15 controller stand-in).</summary>
    [Collection("ui")]
    public class ConnectionHistoryTests
    {
        [Fact] public void ConnectionHistoryListsEachSessionAfterSeveralConnects() { Ui.RunInOwnDomain(typeof(ConnectionHistoryTests), nameof(History)); }

        static void History()
        {
            int port;
            using (var device = CM15BoardTests.StartStandIn(out port))
            {
                var errors = UiDialogs.CatchErrors();
                RecloserNode r; object board;
                var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
                try
                {
                    var connect = Ui.Get(board, "ctrlConnect1");
                    for (int i = 0; i < 2; i++)
                    {
                        if (i > 0)
                        {
                            r.HwInfos = null;
                            Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                            Ui.WaitFor(() => r.Online && r.HwInfos != null, 60);
                            Ui.Pump(2000);
                        }
                        var links = CM15BoardTests.LinkThreads(f);
                        Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                        Ui.WaitFor(() => !r.Online, 30);
                        CM15BoardTests.Join(links);
                        Ui.Pump(1000);
                    }
                    Ui.Invoke(board, "llConnectionHistory_LinkClicked", null, null);
                    var history = Application.OpenForms.OfType<OBDETO.UI.SessLog.frmConnectionHistory>().Single();
                    var worker = (System.ComponentModel.BackgroundWorker)Ui.Get(history, "worker");
                    Ui.Pump(500);
                    Ui.WaitFor(() => !worker.IsBusy, 30);
                    Ui.Pump(500);
                    UiDialogs.Shot("cm15-connection-history-sessions");
                    var sessions = (System.Collections.IList)((BindingSource)Ui.Get(history, "bsSessions")).List;
                    Assert.Equal(2, sessions.Count);
                    history.Close();
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                }
                finally
                {
                    var mgr = (OBDETO.AllDevices.CMSessionManager)Ui.Get(f, "SessMgr");
                    var links = CM15BoardTests.LinkThreads(f);
                    mgr.EnqueueDisconnectAll();
                    Ui.WaitFor(() => mgr.GetActiveCount() == 0, 30);
                    CM15BoardTests.Join(links);
                    Ui.Close(f);
                    device.Kill();
                }
            }
        }
    }
}
