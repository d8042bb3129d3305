using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// A feeder's event-log journal lists the records of all its reclosers, each read at its own time:
    /// a CM15 (the controller stand-in's 3 records of the last minutes) and an RC5 (unit 6336 given 4 records, the last an
    /// hour old). Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class FeederJournalTests
    {
        [Fact]
        public void FeederEventLogListsTheRecordsOfACM15AndAnRC5ReadAtDifferentTimes()
        {
            var units = Path.Combine(Path.GetDirectoryName(typeof(FeederJournalTests).Assembly.Location), "CommSrv", "RC5Units.xml");
            var shipped = File.ReadAllText(units);
            var records = string.Concat(Enumerable.Range(1, 4).Select(i => string.Format("<r Id=\"{0}\" Time=\"{1:s}\" EventType=\"{2}\" />", i, DateTime.Now.AddHours(-1).AddMinutes(i - 4), i % 2)));
            File.WriteAllText(units, Regex.Replace(shipped, "<EventLog><Records>.*?</Records>", "<EventLog><Records>" + records + "</Records>"));
            try { RC5BoardTests.Run(nameof(Run), typeof(FeederJournalTests)); }
            finally { File.WriteAllText(units, shipped); }
        }

        static void Run()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            var cm15 = db.NewRecloser(new RecloserNode("R1", eDevSeries.CM15, (int)OBDETO.CM15.Structs.eCM15RecloserType.RLE6) { DeviceId = "CM15-006-01" }, feeder);
            cm15.LastConnectionCfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.Ethernet, IPAddress = "127.0.0.1:" + port, UsePassword = true, Password = "4321", TimeoutSec = 10, LoadLogs = true };
            db.Nodes.Add(cm15);
            var rc5 = db.NewRecloser(new RecloserNode("R5", eDevSeries.RC5, 1) { DeviceId = "6336" }, feeder);
            rc5.LastConnectionCfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB, TimeoutSec = 20, LoadLogs = true };
            db.Nodes.Add(rc5);
            db.Save();
            var f = Ui.StartMain(dir);
            var errors = UiDialogs.CatchErrors();
            var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
            var reclosers = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers();
            try
            {
                // each recloser connected from its board reads its logs, then is disconnected
                foreach (var r in reclosers)
                {
                    tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
                    var connect = Ui.Get(Ui.Get(f, r.Series == eDevSeries.CM15 ? "ctrlCM15Board1" : "ctrlRC5Board1"), "ctrlConnect1");
                    Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                    Ui.WaitFor(() => r.Online && r.GetLogCmdBlock(eWellknownObjects.EventLog).NewRecordsCount > 0 && !r.LogCmdBlocks.Any(o => o.Loading), 60);
                    var links = CM15BoardTests.LinkThreads(f);
                    Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                    Ui.WaitFor(() => !r.Online, 30);
                    CM15BoardTests.Join(links);
                }
                tl.FocusedNode = tl.FindNodeByKeyID(feeder.vId);
                Ui.Pump(500);

                // the feeder's event log: the 3 + 4 records; the CM15's alone once picked in the Reclosers box; its clear button: all again
                var journal = FeederLogsTests.Open<OBDETO.UI.Log.frmJournal>((Control)Ui.Get(f, "ctrlFeederBoard1"), "RECLOSER log");
                var grid = (DevExpress.XtraGrid.GridControl)Ui.Get(journal, "gcLog");
                Func<int> rows = () => grid.DataSource is System.Data.DataTable t ? t.Rows.Count : -1;
                Ui.WaitFor(() => rows() == 7, 30);
                UiDialogs.Shot("feeder-journal-event-log");
                FeederLogsTests.PickOne(journal, reclosers.Single(o => o.Series == eDevSeries.CM15));
                Ui.WaitFor(() => rows() == 3, 30);
                var clear = SettingsGridTests.Controls(journal).OfType<Button>().Single(o => o.Text == "✕" && o.Visible);
                UiDialogs.Shot("feeder-event-log-narrowed");
                CM15BoardCommandsTests.MouseClick(clear, new System.Drawing.Point(clear.Width / 2, clear.Height / 2));
                Ui.WaitFor(() => rows() == 7, 30);
                UiDialogs.Shot("feeder-event-log-cleared");
                journal.Close();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { CM15BoardCommandsTests.Finish(f, device); }
        }
    }
}
