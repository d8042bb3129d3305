using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The connect panel of the CM15 and RC5 boards, used with real clicks and keys (xdotool on the Xvfb display).</summary>
    [Collection("ui")]
    public class ConnectPanelTests
    {
        [Fact] public void CM15TypePickedAddressWithPortAndPasswordTypedGoesOnline() { Ui.RunInOwnDomain(typeof(ConnectPanelTests), nameof(CM15)); }
        [Fact] public void RC5PasswordTypedGoesOnline() { RC5BoardTests.Run(nameof(RC5), typeof(ConnectPanelTests)); }

        internal static void Click(Control c) { CM15BoardCommandsTests.MouseClick(c, new System.Drawing.Point(c.Width / 2, c.Height / 2)); }

        /// <summary>Clicks a text editor's box (not its buttons) and types the text.</summary>
        internal static void TypeInto(object connect, string editor, string text)
        {
            Click(((TextEdit)Ui.Get(connect, editor)).InnerControl);
            CM15BoardCommandsTests.XDoTool("key End shift+Home BackSpace");
            CM15BoardCommandsTests.XDoTool("type --delay 50 " + text);
        }

        /// <summary>
        /// A CM15 (RLE4) never connected: its panel names every type; the second (TCP/IP, Ethernet) picked from the list, 127.0.0.1 with no port
        /// is refused by the address box, 127.0.0.1:port and the password typed go online; the history names the link.
        /// </summary>
        static void CM15()
        {
            int port;
            using (var device = CM15BoardTests.StartStandIn(out port, eCM15RecloserType.RLE4))
            {
                var dir = Path.Combine(Ui.TempDir(), "Grid");
                FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
                var db = FeederDatabase.Load(dir);
                var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
                db.Nodes.Add(feeder);
                db.Nodes.Add(db.NewRecloser(new RecloserNode("R1", eDevSeries.CM15, (int)eCM15RecloserType.RLE4) { DeviceId = "CM15-006-01" }, feeder));
                db.Save();
                var errors = UiDialogs.CatchErrors();
                var f = Ui.StartMain(dir);
                var r = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers().Single();
                try
                {
                    var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
                    tl.FocusedNode = tl.FindNodeByKeyID(r.vId);
                    var board = Ui.Get(f, "ctrlCM15Board1");
                    var connect = Ui.Get(board, "ctrlConnect1");
                    var types = (ImageComboBoxEdit)Ui.Get(connect, "icbLocalConnType");
                    Assert.DoesNotContain(types.Properties.Items.Cast<ImageComboBoxItem>(), o => o.Description == "");
                    Click(types);
                    UiDialogs.Shot("cm15-types");
                    CM15BoardCommandsTests.XDoTool("key Down Return");
                    UiDialogs.Shot("cm15-ethernet");
                    Click((Control)Ui.Get(connect, "ceUsePassword"));
                    TypeInto(connect, "bePassword", "4321");
                    TypeInto(connect, "beIPAddress", "127.0.0.1");
                    var bConnect = (Control)Ui.Get(connect, "bConnect");
                    Click(bConnect);
                    UiDialogs.Shot("cm15-no-port");
                    Assert.Equal("", ((Control)Ui.Get(connect, "beIPAddress")).Text);
                    Assert.Null(((OBDETO.AllDevices.CMSessionManager)Ui.Get(f, "SessMgr")).GetSession(r.vId));

                    TypeInto(connect, "beIPAddress", "127.0.0.1:" + port);
                    Click(bConnect);
                    Ui.WaitFor(() => r.Online && r.HwInfos != null, 60);
                    UiDialogs.Shot("cm15-online");
                    Assert.Equal(eCMConnectionTypes.Ethernet, r.LastConnectionCfg.ConnectionType);

                    var links = CM15BoardTests.LinkThreads(f);
                    Click(bConnect);
                    Ui.WaitFor(() => !r.Online, 30);
                    CM15BoardTests.Join(links);
                    Ui.Invoke(board, "llConnectionHistory_LinkClicked", null, null);
                    var history = Application.OpenForms.OfType<OBDETO.UI.SessLog.frmConnectionHistory>().Single();
                    Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(history, "worker")).IsBusy, 30);
                    Ui.Pump(500);
                    UiDialogs.Shot("cm15-history");
                    var gv = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(history, "gvSession");
                    Assert.Equal(eCMConnectionTypes.Ethernet.ToString(), gv.GetRowCellDisplayText(0, (DevExpress.XtraGrid.Columns.GridColumn)Ui.Get(history, "colConnType")));
                    history.Close();
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                }
                finally
                {
                    Ui.Close(f);
                    device.Kill();
                }
            }
        }

        /// <summary>The RC5 unit 6336 with the password 1234 (CommSrv/RC5Units.xml, put back afterwards): its panel names every type, and 1234 typed over the saved 0000 goes online.</summary>
        static void RC5()
        {
            var units = Path.Combine(Path.GetDirectoryName(typeof(RC5BoardTests).Assembly.Location), "CommSrv", "RC5Units.xml");
            var shipped = File.ReadAllText(units);
            File.WriteAllText(units, shipped.Replace("Password=\"\"", "Password=\"1234\""));
            RecloserNode r; object board;
            var f = RC5BoardTests.Board(out r, out board, "0000");
            try
            {
                var connect = Ui.Get(board, "ctrlConnect1");
                Assert.DoesNotContain(((ImageComboBoxEdit)Ui.Get(connect, "icbLocalConnType")).Properties.Items.Cast<ImageComboBoxItem>(), o => o.Description == "");
                TypeInto(connect, "bePassword", "1234");
                Click((Control)Ui.Get(connect, "bConnect"));
                Ui.WaitFor(() => r.Online && r.HwInfos != null, 60);
                UiDialogs.Shot("rc5-online");
            }
            finally
            {
                RC5BoardTests.Finish(f, r, board);
                File.WriteAllText(units, shipped);
            }
        }
    }
}
