using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using OBDETO.AllDevices;
using OBDETO.CM15.Logs;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5.Enums;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The tree lists' names are readable, a right click on a node opens its menu.</summary>
    [Collection("ui")]
    public class TreeListTests
    {
        [Fact] public void DatabaseTreeShowsTheWholeNames() { Ui.RunInOwnDomain(typeof(TreeListTests), nameof(TreeNames)); }
        [Fact] public void RightClickOnARecloserNodeOpensItsMenu() { Ui.RunInOwnDomain(typeof(TreeListTests), nameof(RightClick)); }
        [Fact] public void UploadDialogShowsItsRowsNamesAndWritesOnlyTheCheckedComms() { Ui.RunInOwnDomain(typeof(TreeListTests), nameof(UploadComms)); }

        static frmMain Start(out TreeList tl, out TreeView view, out RecloserNode r)
        {
            var dir = Path.Combine(Ui.TempDir(), "Velta8 substation");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Velta8 substation"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "Feeder 12 North" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            db.Nodes.Add(db.NewRecloser(new RecloserNode("R1 Hill road", eDevSeries.RC5, (int)eRC5RecloserType.Radial) { DeviceId = "R1" }, feeder));
            db.Save();
            var f = Ui.StartMain(dir);
            tl = (TreeList)Ui.Get(f, "tlNodes");
            view = (TreeView)Ui.Get(tl, "View");
            r = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers().Single();
            tl.ExpandAll();
            Ui.Pump(300);
            return f;
        }

        /// <summary>Every point of each row's name lies in the name column: the name is drawn whole there.</summary>
        static void AssertNamesInColumn(TreeList tl, TreeListColumn col)
        {
            var view = (TreeView)Ui.Get(tl, "View");
            foreach (var n in tl.GetNodeList())
            {
                var row = (TreeNode)Ui.Get(n, "ViewNode");
                for (int x = row.Bounds.Left; x < row.Bounds.Right; x++)
                    Assert.True(col == tl.CalcHitInfo(tl.PointToClient(view.PointToScreen(new Point(x, row.Bounds.Top + row.Bounds.Height / 2)))).Column, row.Text + " is cut at " + x);
            }
        }

        static void TreeNames()
        {
            TreeList tl; TreeView view; RecloserNode r;
            var f = Start(out tl, out view, out r);
            try
            {
                UiDialogs.Shot("tree-names");
                AssertNamesInColumn(tl, (TreeListColumn)Ui.Get(f, "colName"));
            }
            finally { Ui.Close(f); }
        }

        static void RightClick()
        {
            TreeList tl; TreeView view; RecloserNode r;
            var f = Start(out tl, out view, out r);
            var errors = UiDialogs.CatchErrors();
            ThreadExceptionEventHandler thrown = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += thrown;
            try
            {
                var row = (TreeNode)Ui.Get(tl.FindNodeByKeyID(r.vId), "ViewNode");
                CM15BoardCommandsTests.MouseClick(view, new Point(row.Bounds.Left + row.Bounds.Width / 2, row.Bounds.Top + row.Bounds.Height / 2));
                // a real right click (xdotool), with its button given
                CM15BoardCommandsTests.XDoTool("mousedown 3 sleep 0.1 mouseup 3");
                UiDialogs.Shot("node-menu");
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.Equal(r.vId, ((BaseNode)tl.GetDataRecordByNode(tl.FocusedNode)).vId);
                Assert.True(((DevExpress.XtraBars.PopupMenu)Ui.Get(f, "popupMenu1")).Visible);
                CM15BoardCommandsTests.XDoTool("key Escape");
            }
            finally { Application.ThreadException -= thrown; Ui.Close(f); }
        }

        /// <summary>
        /// On a connected CM15 board with new settings, the Upload dialog's rows show their names; a click on the comms row's
        /// check box and on OK write the comms settings alone: the controller's change log gains one record, comms uploaded.
        /// </summary>
        static void UploadComms()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port, eCM15RecloserType.RLE4);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board, eCM15RecloserType.RLE4);
            var links = CM15BoardTests.LinkThreads(f);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
                Ui.WhenOpen<frmDefaultSettingsWizard>(d => Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty));
                ((Button)panel.Controls.Find("bCreateDefault", true).Single()).PerformClick();
                Ui.WhenOpen<OBDETO.UI.frmUploadSettings>(d =>
                {
                    Ui.WaitFor(() => ((DevExpress.XtraLayout.LayoutControlItem)Ui.Get(d, "lciBlocks")).ContentVisible, 60);
                    Ui.Pump(500);
                    var tl = (TreeList)Ui.Get(d, "tlBlocks");
                    var view = (TreeView)Ui.Get(tl, "View");
                    AssertNamesInColumn(tl, (TreeListColumn)Ui.Get(d, "colName"));
                    var comms = (TreeNode)Ui.Get(tl.GetNodeList().Single(n => ((OBDETO.AllDevices.Base.vBlock)tl.GetDataRecordByNode(n)).Member.Alias == "Comms"), "ViewNode");
                    int y = comms.Bounds.Top + comms.Bounds.Height / 2;
                    CM15BoardCommandsTests.MouseClick(view, new Point(Enumerable.Range(0, comms.Bounds.Left).First(x => view.HitTest(x, y).Location == TreeViewHitTestLocations.StateImage) + 3, y));
                    UiDialogs.Shot("upload-comms");
                    Assert.True(tl.GetNodeList().All(n => n.Expanded || !n.HasChildren), "the rows collapsed"); // as ExpandAll left them
                    var ok = (Control)Ui.Get(d, "bOK");
                    Assert.True(ok.Enabled);
                    CM15BoardCommandsTests.MouseClick(ok, new Point(ok.Width / 2, ok.Height / 2));
                });
                ((Button)panel.Controls.Find("bUpload", true).Single()).PerformClick();

                Ui.WaitFor(() => Ui.SessionLog(r).OfType<OBDETO.Data.ConnectionLog.ConnLogCMTaskRec>().Any(o => o.Wko == eWellknownObjects.CommsStngs && o.TaskType == eCMTaskTypes.ReadSettings && o.TaskState == eCMTaskState.Success), 60);
                // the controller's change log, read with the journal panel's Read
                var read = (Control)((Control)Ui.Get(board, "ctrlLogCmds1")).Controls.Find("bRead" + eWellknownObjects.ChangeLog, true).Single();
                Ui.WaitFor(() => read.Enabled, 30);
                ((Button)read).PerformClick();
                Ui.WaitFor(() => File.Exists(r.GetLastJournalPath(eWellknownObjects.ChangeLog) ?? ""), 60);
                var uploads = CM15ChangeLog.LoadRecordsFromStorage(r.GetLastJournalPath(eWellknownObjects.ChangeLog), null, false).Select(o => o.iEvent).Where(o => o != 0);
                Assert.Equal(new[] { 3 }, uploads); // 011 eChangeLogMsg: 3 comms settings uploaded (1 system, 2 protection)
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally
            {
                var mgr = (CMSessionManager)Ui.Get(f, "SessMgr");
                mgr.EnqueueDisconnectAll();
                try { Ui.WaitFor(() => mgr.GetActiveCount() == 0, 30); } catch (TimeoutException) { }
                CM15BoardTests.Join(links);
                Ui.Close(f);
                device.Kill();
            }
        }
    }
}
