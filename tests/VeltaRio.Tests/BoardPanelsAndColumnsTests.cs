using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Prot;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The CM15 board's panels show their rows, whose Read buttons and editor links the mouse reaches;
    /// the protection editor's value columns are headed by their group and side.
    /// </summary>
    [Collection("ui")]
    public class BoardPanelsAndColumnsTests
    {
        [Fact] public void CM15BoardReadButtonsAndSettingsLinksAreClickedWithTheMouse() { Ui.RunInOwnDomain(typeof(BoardPanelsAndColumnsTests), nameof(CM15Board)); }
        [Fact] public void ProtectionColumnsNameGroupAndSideAndAValueTypedInGroup2SideReachesTheUnit() { RC5BoardTests.Run(nameof(ProtColumns), typeof(BoardPanelsAndColumnsTests)); }

        /// <summary>The control lies inside the visible client area of every control holding it, so the mouse reaches it.</summary>
        static void AssertSeen(Control c)
        {
            Assert.True(c.Visible && c.Height > 0, c.Name + " is not shown");
            for (var p = c.Parent; p != null; p = p.Parent)
                Assert.True(p.ClientRectangle.Contains(p.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))), p.Name + " hides " + c.Name);
        }

        static bool Done(RecloserNode r, eWellknownObjects wko)
        {
            return Ui.SessionLog(r).OfType<ConnLogCMTaskRec>().Any(o => o.Wko == wko && o.TaskState == eCMTaskState.Success);
        }

        /// <summary>
        /// The connected CM15 board: each panel filled from its command blocks is as high as it needs (the lifetime counters
        /// once their group is expanded by its caption's button); each Read of the settings and logs panels is clicked and
        /// reads its object, then each settings row's link, clicked, opens its editor.
        /// </summary>
        static void CM15Board()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var layout = (Control)Ui.Get(board, "layoutControl1");
                var lifetime = (DevExpress.XtraLayout.LayoutControlGroup)Ui.Get(board, "lcgLifetimeCounters");
                if (!lifetime.Expanded) // its caption's button shows +
                    CM15BoardCommandsTests.MouseClick(layout.Controls.Find("lcgLifetimeCountersExpand", false).Single(), new Point(10, 10));
                Assert.True(lifetime.Expanded);
                foreach (var name in new[] { "ctrlSysCmds1", "ctrlProtCmds1", "ctrlLifetimeCmds1", "ctrlLogCmds1", "ctrlSettingsCmds1" })
                {
                    var panel = (Control)Ui.Get(board, name);
                    AssertSeen(panel);
                    Assert.True(panel.Height >= ((DevExpress.Utils.Controls.IXtraResizableControl)panel).MinSize.Height, name + " is " + panel.Height + " px high");
                }
                UiDialogs.Shot("cm15-board-panels");
                foreach (var name in new[] { "ctrlSettingsCmds1", "ctrlLogCmds1" })
                    foreach (var read in ((Control)Ui.Get(board, name)).Controls.Find("tlp", false).Single().Controls.OfType<Button>().Where(o => o.Visible))
                    {
                        var wko = (eWellknownObjects)Enum.Parse(typeof(eWellknownObjects), read.Name.Substring(5));
                        AssertSeen(read);
                        CM15BoardCommandsTests.MouseClick(read, new Point(read.Width / 2, read.Height / 2));
                        Ui.WaitFor(() => Done(r, wko), 60);
                    }
                Ui.Pump(500);
                foreach (var link in ((Control)Ui.Get(board, "ctrlSettingsCmds1")).Controls.Find("tlp", false).Single().Controls.OfType<LinkLabel>())
                {
                    AssertSeen(link);
                    CM15BoardCommandsTests.MouseClick(link, new Point(5, link.Height / 2));
                    Ui.WaitFor(() => Application.OpenForms.OfType<OBDETO.UI.ISettingsEditorForm>().Any(), 30);
                    Ui.Pump(1000);
                    var editor = Assert.Single(Application.OpenForms.OfType<OBDETO.UI.ISettingsEditorForm>());
                    UiDialogs.Shot("cm15-" + link.Name);
                    editor.ForceClose(); // while the editor still loads, it closes once its load stops
                    Ui.WaitFor(() => !Application.OpenForms.OfType<OBDETO.UI.ISettingsEditorForm>().Any(), 30);
                }
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { CM15BoardCommandsTests.Finish(f, device); }
        }

        /// <summary>
        /// The protection editor of a two-sided RC5 (Create new): each value column's header names its group and side; a number
        /// typed into group 2, side 1's cell (a click, the digits, Enter) is saved, uploaded and read back from the unit there.
        /// </summary>
        static void ProtColumns()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                RC5BoardTests.CreateDefault(board);
                var grid = SettingsGridTests.OpenProt(board, r, "Overcurrent 1");
                try
                {
                    var dt = (OBDETO.AllDevices.Base.IDT)Ui.Get(grid, "DT");
                    var cm = dt.CMs.Single(o => o.Data.Kind == eCMSettingsKinds.Current);
                    var dgv = SettingsGridTests.Controls(grid).OfType<DataGridView>().First(o => o.Columns.Count > 8);
                    var headers = dt.GetCMColumns(cm.Id).Select(c => dgv.Columns.Cast<DataGridViewColumn>().Single(o => ((DevExpress.XtraGrid.Columns.GridColumn)o.Tag).FieldName == c).HeaderText.Split('\n').Last()).ToArray();
                    Assert.True(dgv.ColumnHeadersVisible && dgv.ColumnHeadersHeight > 2 * dgv.Font.Height); // the band's caption and the column's
                    Assert.Equal(Enumerable.Range(1, 4).SelectMany(g => new[] { "Group " + g + ", Side 1", "Group " + g + ", Side 2" }), headers);
                    SettingsGridTests.ShowBlock(grid, "Definite time", "Overcurrent 1");
                    var cell = dt.GetCMCells(cm.Id).OfType<OBDETO.AllDevices.Base.vEditCell>().Single(o => o.Node.FullPath.EndsWith(".Group2.OC1.TD.Ip"));
                    SettingsGridTests.Type(grid, cell, "123");
                    UiDialogs.Shot("rc5-prot-group2");
                    Assert.Equal(123, Convert.ToDecimal(cell.Value));
                    Ui.WhenOpen<OBDETO.UI.dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                    ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();
                    CM15BoardCommandsTests.UploadAll((Control)Ui.Get(board, "ctrlSettingsCmds1"), r, eWellknownObjects.ProtStngs);
                    var read = r.LoadSettings(eCMSettingsKinds.LastRead, eWellknownObjects.ProtStngs);
                    Assert.Equal(123, double.Parse(read.GetVal(cell.Node, null).Val, System.Globalization.CultureInfo.InvariantCulture), 3);
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                }
                finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }
    }
}
