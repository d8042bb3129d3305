using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.SysState;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI.SysState;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The status monitor of a connected unit shows the shipped read-only preset of its series with the
    /// unit's values; Customize makes a copy in the user library with the fields picked.
    /// </summary>
    [Collection("ui")]
    public class StatusMonitorPresetTests
    {
        [Fact] public void CM15MonitorShowsThePresetsValuesAndCustomizeCopiesItWithTheFieldPicked() { Ui.RunInOwnDomain(typeof(StatusMonitorPresetTests), nameof(CM15)); }
        [Fact] public void RC5MonitorShowsThePresetsValuesAndCustomizeCopiesItWithTheFieldPicked() { RC5BoardTests.Run(nameof(RC5), typeof(StatusMonitorPresetTests)); }

        static void Monitor(object board, eDevSeries series, string open)
        {
            var errors = UiDialogs.CatchErrors();
            Ui.Invoke(board, open, null, null);
            Ui.Pump(1000);
            var mon = Application.OpenForms.OfType<frmStatusMonitor>().Single();
            var preset = (SysStatePreset)((BarEditItem)Ui.Get(mon, "bciPreset")).EditValue;
            Assert.True(preset.ReadOnly && preset.DevSeries == series && preset.NodePaths.Length > 0);
            var dt = (IDT)Ui.Get(Ui.Get(mon, "ctrlSysStatePreset"), "DT");
            var shown = dt.GetCMCells(dt.CMs.Single().Id).OfType<vEditCell>().Where(o => preset.NodePaths.Contains(o.Node.FullPath)).ToArray();
            Assert.Equal(preset.NodePaths.Length, shown.Length);
            Assert.All(shown, o => Assert.False(o.ValueIsNull, o.Node + " shows no value"));
            UiDialogs.Shot("monitor-" + series);

            // Customize: the first field left out in the selector, the copy named.
            string picked = null;
            Ui.WhenOpen<frmSysStateNodesSelector>(dlg =>
            {
                var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(dlg, "tlNodes");
                tl.ExpandAll();
                DevExpress.XtraTreeList.Nodes.TreeListNode first = null;
                tl.NodesIterator.DoOperation(n => { if (first == null && !n.HasChildren && n.Checked) first = n; });
                picked = first.GetDisplayText(0);
                ((TreeNode)Ui.Get(first, "ViewNode")).Checked = false;
                UiDialogs.Shot("customize-" + series);
                Ui.WhenOpen<OBDETO.UI.dlgRename>(d => { UiDialogs.Shot("rename-" + series); ((SimpleButton)d.Controls.Find("bOK", true).Single()).PerformClick(); });
                ((SimpleButton)Ui.Get(dlg, "bOK")).PerformClick();
            });
            ((BarItem)Ui.Get(mon, "bbiCustomize")).PerformClick();
            Ui.Pump(1000);
            var copy = (SysStatePreset)((BarEditItem)Ui.Get(mon, "bciPreset")).EditValue;
            Assert.False(copy.ReadOnly);
            Assert.Equal(preset.NodePaths.Skip(1), copy.NodePaths);
            var saved = Helper.DeserializeFromFile<System.Collections.Generic.List<SamplesTreeNode>>(PathService.UserSSPresetsLibraryPath).OfType<SysStatePreset>();
            Assert.Equal(copy.NodePaths, Assert.Single(saved).NodePaths);
            UiDialogs.Shot("monitor-copy-" + series);
            mon.Close();
            Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
        }

        static void CM15()
        {
            int port;
            var device = CM15BoardTests.StartStandIn(out port);
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            try { Monitor(board, eDevSeries.CM15, "bStatusMonitor_Click"); }
            finally { CM15BoardCommandsTests.Finish(f, device); File.Delete(PathService.UserSSPresetsLibraryPath); }
        }

        static void RC5()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            try { Monitor(board, eDevSeries.RC5, "llStatusMonitor_LinkClicked"); }
            finally { RC5BoardTests.Finish(f, r, board); File.Delete(PathService.UserSSPresetsLibraryPath); }
        }
    }
}
