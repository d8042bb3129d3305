using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The feeder board opens its reclosers' event log and connection history, each narrowed to one
    /// recloser in its Reclosers box; units 6336 and 6337 (a copy) of the RC5 comms server stand-in. Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class FeederLogsTests
    {
        [Fact]
        public void FeederBoardOpensTheEventLogAndConnectionHistoryOfOneOfItsTwoReclosers()
        {
            var units = Path.Combine(Path.GetDirectoryName(typeof(FeederLogsTests).Assembly.Location), "CommSrv", "RC5Units.xml");
            var shipped = File.ReadAllText(units);
            int at = shipped.IndexOf("<Unit "), end = shipped.IndexOf("</Unit>") + 7;
            File.WriteAllText(units, shipped.Insert(end, shipped.Substring(at, end - at).Replace("Serial=\"6336\"", "Serial=\"6337\"")));
            try { RC5BoardTests.Run(nameof(Run), typeof(FeederLogsTests)); }
            finally { File.WriteAllText(units, shipped); }
        }

        static void Run()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            foreach (var serial in new[] { "6336", "6337" })
            {
                var rec = db.NewRecloser(new RecloserNode("R" + serial, eDevSeries.RC5, 1) { DeviceId = serial }, feeder);
                rec.LastConnectionCfg = new CMConnectionCfg { ConnectionType = eCMConnectionTypes.USB, TimeoutSec = 20, LoadLogs = true };
                db.Nodes.Add(rec);
            }
            db.Save();
            var f = Ui.StartMain(dir);
            var errors = UiDialogs.CatchErrors();
            var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
            var reclosers = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers();
            try
            {
                // each recloser connected from its board reads its event log, then is disconnected
                foreach (var r in reclosers)
                {
                    tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
                    var connect = Ui.Get(Ui.Get(f, "ctrlRC5Board1"), "ctrlConnect1");
                    Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                    Ui.WaitFor(() => r.Online && r.GetLogCmdBlock(eWellknownObjects.EventLog).NewRecordsCount > 0, 60);
                    Ui.Invoke(connect, "bConnect_Click", null, EventArgs.Empty);
                    Ui.WaitFor(() => !r.Online, 30);
                }
                tl.FocusedNode = tl.FindNodeByKeyID(reclosers[0].GetFeeder().vId);
                var board = (Control)Ui.Get(f, "ctrlFeederBoard1");
                Ui.Pump(500);
                UiDialogs.Shot("feeder-board");

                // the event log: both reclosers' records, then R6336's alone once picked in the Reclosers box
                var journal = Open<OBDETO.UI.Log.frmJournal>(board, "RECLOSER log");
                var grid = (DevExpress.XtraGrid.GridControl)Ui.Get(journal, "gcLog");
                Func<int> rows = () => grid.DataSource is System.Data.DataTable t ? t.Rows.Count : -1;
                Ui.WaitFor(() => rows() == 4, 30);
                PickOne(journal, reclosers[0]);
                Ui.WaitFor(() => rows() == 2, 30);
                Assert.Equal(2, ((System.Data.DataTable)grid.DataSource).Select("CMId = " + reclosers[0].Id).Length);
                UiDialogs.Shot("feeder-logs-event-log");
                journal.Close();

                // the connection history: a session of each, then R6336's alone
                var history = Open<OBDETO.UI.SessLog.frmConnectionHistory>(board, OBDETO.Localization.T.ConnectionHistory.Get(eLangs.EN));
                var sessions = (BindingSource)Ui.Get(history, "bsSessions");
                Ui.WaitFor(() => sessions.Count == 2, 30);
                PickOne(history, reclosers[0]);
                Ui.WaitFor(() => sessions.Count == 1, 30);
                Assert.Equal(reclosers[0].vId, Ui.Get(sessions[0], "RecloserId"));
                UiDialogs.Shot("feeder-connection-history");
                history.Close();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { RC5BoardTests.Finish(f, reclosers[0], null); }
        }

        /// <summary>The viewer the board's link of this name opens, clicked with the mouse.</summary>
        internal static T Open<T>(Control board, string link) where T : Form
        {
            var ll = SettingsGridTests.Controls(board).OfType<LinkLabel>().Single(o => o.Text == link);
            CM15BoardCommandsTests.MouseClick(ll, new System.Drawing.Point(5, ll.Height / 2));
            Ui.WaitFor(() => Application.OpenForms.OfType<T>().Any(), 30);
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>The Reclosers box's button clicked with the mouse, only this recloser left checked in the selector, OK.</summary>
        internal static void PickOne(Form viewer, RecloserNode keep)
        {
            Ui.WhenOpen<dlgCMsSelector>(d =>
            {
                var list = (CheckedListBox)Ui.Get(d, "clbReclosers");
                for (int i = 0; i < list.Items.Count; i++)
                    if ((string)list.Items[i] != keep.Name)
                        CM15BoardCommandsTests.MouseClick(list, list.GetItemRectangle(i).Location + new System.Drawing.Size(8, 8));
                UiDialogs.Shot("reclosers-box");
                ((IButtonControl)Ui.Get(d, "AcceptButton")).PerformClick();
            });
            var button = SettingsGridTests.Controls(viewer).OfType<Button>().Single(o => o.Text == "..." && o.Visible);
            CM15BoardCommandsTests.MouseClick(button, new System.Drawing.Point(button.Width / 2, button.Height / 2));
        }
    }
}
