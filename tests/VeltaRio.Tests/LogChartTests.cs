using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using OBDETO.AllDevices;
using OBDETO.Data.Nodes;
using OBDETO.UI.Log;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>In the fault-profile chart of an RC5 unit a group is made, renamed, moved and deleted in the "Ordering and grouping" tree.</summary>
    [Collection("ui")]
    public class LogChartTests
    {
        [Fact] public void GroupIsMadeRenamedMovedAndDeletedInTheChartTree() { RC5BoardTests.Run(nameof(Groups), typeof(LogChartTests)); }

        /// <summary>A real click on the bar item's entry in one of the strips.</summary>
        internal static void ClickItem(IEnumerable<ToolStrip> strips, BarItem item)
        {
            var t = strips.SelectMany(o => o.Items.Cast<ToolStripItem>()).First(o => o.Visible && (o.Tag as BarItemLink)?.Item == item);
            CM15BoardCommandsTests.MouseClick(t.Owner, new Point(t.Bounds.X + t.Bounds.Width / 2, t.Bounds.Y + t.Bounds.Height / 2));
        }

        static IEnumerable<ToolStrip> Strips(Form f) { return SettingsGridTests.Controls(f).OfType<ToolStrip>(); }

        static void Center(Control c) { CM15BoardCommandsTests.MouseClick(c, new Point(c.Width / 2, c.Height / 2)); }

        /// <summary>The name dialog, once open: the name typed over and OK clicked.</summary>
        static void WhenNameAsked(string name)
        {
            Ui.WhenOpen<OBDETO.UI.dlgRename>(d =>
            {
                Center(d.Controls.Find("teName", true).Single());
                CM15BoardCommandsTests.TypeOver(name, "Tab");
                Center(d.Controls.Find("bOK", true).Single());
            });
        }

        static void Groups()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                // the event log and the fault profile read from the unit at the connect; Ctrl and a click on the event log's name
                // open the extended event log, whose Fault profile tab's Graph opens the chart
                var logs = (Control)Ui.Get(board, "ctrlLogCmds1");
                foreach (var wko in new[] { eWellknownObjects.EventLog, eWellknownObjects.FaultProfile })
                    Ui.WaitFor(() => File.Exists(r.GetLastJournalPath(wko) ?? ""), 60);
                var link = logs.Controls.Find("hl" + eWellknownObjects.EventLog, true).Single();
                var at = link.PointToScreen(new Point(5, link.Height / 2));
                CM15BoardCommandsTests.XDoTool("mousemove " + at.X + " " + at.Y + " keydown ctrl click 1 keyup ctrl");
                Ui.WaitFor(() => Application.OpenForms.OfType<frmEventLogEx>().Any(), 30);
                var log = Application.OpenForms.OfType<frmEventLogEx>().Single();
                var tabs = (TabControl)Ui.Get(log, "tabLogs");
                var tab = tabs.GetTabRect(tabs.TabPages.IndexOf((TabPage)Ui.Get(log, "tpFltProf")));
                CM15BoardCommandsTests.MouseClick(tabs, new Point(tab.X + tab.Width / 2, tab.Y + tab.Height / 2));
                ClickItem(Strips(log), (BarItem)Ui.Get(log, "bciDisableFilterByEvent")); // all the records, not the focused event's
                Ui.WaitFor(() => ((DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(log, "gvFltProf")).RowCount > 0, 30);
                ClickItem(Strips(log), (BarItem)Ui.Get(log, "bbiGraph"));
                Ui.WaitFor(() => Application.OpenForms.OfType<frmLogChart>().Any(), 30);
                var chart = Application.OpenForms.OfType<frmLogChart>().Single();
                var lc = (ctrlLogChart)Ui.Get(chart, "ctrlLogChart1");
                var tl = (TreeList)Ui.Get(chart, "tlSeries");
                var view = (TreeView)Ui.Get(tl, "View");
                Ui.WaitFor(() => lc.NonGroupSeries.Any() && tl.Nodes.Count > 0, 30);
                Func<string, TreeNode> Row = name => view.Nodes.Cast<TreeNode>().SingleOrDefault(o => o.Text == name);
                // a row picked with clicks, the focus given back to the tree first as a window manager gives it after a dialog (Xvfb runs none)
                Action<string> Pick = name =>
                {
                    tl.Focus();
                    foreach (var row in new[] { view.Nodes.Cast<TreeNode>().First(o => o.Text != name && o != view.SelectedNode), Row(name) })
                        CM15BoardCommandsTests.MouseClick(view, new Point(row.Bounds.Left + 5, row.Bounds.Top + row.Bounds.Height / 2));
                };
                Action<string, BarItem> FromMenu = (name, item) =>
                {
                    Pick(name);
                    CM15BoardCommandsTests.XDoTool("mousedown 3 sleep 0.1 mouseup 3");
                    ClickItem(new[] { (ToolStrip)Ui.Get(Ui.Get(chart, "popupTreeMenu"), "fStrip") }, item);
                };

                // New group from the tree's menu
                WhenNameAsked("Currents");
                FromMenu(view.Nodes[0].Text, (BarItem)Ui.Get(chart, "bbiNewGroup"));
                UiDialogs.Shot("chart-group-made");
                Assert.NotNull(Row("Currents"));

                // renamed with the toolbar's Rename, then moved up
                Pick("Currents");
                WhenNameAsked("Amps");
                ClickItem(Strips(chart), (BarItem)Ui.Get(chart, "bbiRenameGroup"));
                UiDialogs.Shot("chart-group-renamed");
                Assert.NotNull(Row("Amps"));
                var index = Row("Amps").Index;
                Pick("Amps");
                ClickItem(Strips(chart), (BarItem)Ui.Get(chart, "bbiMoveUp"));
                UiDialogs.Shot("chart-group-moved");
                Assert.Equal(index - 1, Row("Amps").Index);

                // deleted from the tree's menu
                FromMenu("Amps", (BarItem)Ui.Get(chart, "bbiDelete"));
                Assert.Null(Row("Amps"));
                Assert.False(lc.Groups.Any());
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                chart.Close();
                log.Close();
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }
    }
}
