using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.UI.CMBoard;
using OBDETO.UI.SessLog;
using OBDETO.UI.SysState;
using Xunit;

namespace OBDETO.UI.Tests
{
    /// <summary>
    /// The settings editors, data viewers and device-command panels that 006 hosts, opened as 006 opens
    /// them, on the shipped Metabase. Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class BoardsTests
    {
        static Metabase meta;

        static Metabase Meta
        {
            get
            {
                if (meta == null)
                {
                    if (!PathService.IsInitialized)
                        PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(BoardsTests).Assembly.Location), "OBDETO.exe"));
                    meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true);
                }
                return meta;
            }
        }

        static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (var x in Find<T>(c))
                    yield return x;
            }
        }

        /// <summary>Settings of RC5 reclosers, as the editors get them (synchronous load).</summary>
        static SettingsEditorInitArgs Args(eStngsEditMode mode = eStngsEditMode.AsRecloserNode, int reclosers = 1)
        {
            var cms = new List<vCMInfo>();
            for (int id = 1; id <= reclosers; id++)
            {
                var rec = new RecloserNode("R" + id, eDevSeries.RC5, (int)eRC5RecloserType.Radial) { Id = id };
                ICMSettings stngs = new RC5Settings(50, 10.0, eRC5RecloserType.Radial, Meta);
                cms.AddInfo(rec, stngs);
            }
            return new SettingsEditorInitArgs(mode, null, cms, Meta, eLangs.EN, true, true, false, eBuildTypes.Release);
        }

        /// <summary>The grid views of a form that show rows.</summary>
        static int[] GridRowCounts(Form frm)
        {
            return Find<GridControl>(frm).Select(g => g.MainView as GridView).Where(v => v != null).Select(v => v.RowCount).ToArray();
        }

        [Fact]
        public void SettingsEditor_ShowsTheSettingsOfTheRecloserInItsGrid()
        {
            // The user-defined logic settings of the recloser, as UiHelper.CreateSettingsEditor opens them.
            using (var frm = new OBDETO.UI.UDDG.frmUDDGEditor(Args()))
            {
                frm.Show();
                Application.DoEvents();

                Assert.Contains(GridRowCounts(frm), n => n > 0);
                ((ISettingsEditorForm)frm).ForceClose();
            }
        }

        [Fact]
        public void SettingsEditor_CompareMode_ShowsOneBandPerRecloser()
        {
            using (var frm = new OBDETO.UI.UDDG.frmUDDGEditor(Args(eStngsEditMode.Compare, 2)))
            {
                frm.Show();
                Application.DoEvents();

                var view = Find<GridControl>(frm).Select(g => g.MainView).OfType<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>().First(v => v.RowCount > 0);
                // The information band, then per recloser its band (tagged with its id) and a separator band.
                Assert.Equal(new object[] { 1, 2 }, view.Bands.Cast<DevExpress.XtraGrid.Views.BandedGrid.GridBand>()
                    .Where(b => b.Name.StartsWith("bandRC")).Select(b => b.Tag));
                ((ISettingsEditorForm)frm).ForceClose();
            }
        }

        [Fact]
        public void SysStateViewer_ShowsTheStateRowsOfTheRecloser()
        {
            using (var frm = new frmSysState(Args()))
            {
                frm.Show();
                Application.DoEvents();

                Assert.Contains(GridRowCounts(frm), n => n > 0);
                ((ISettingsEditorForm)frm).ForceClose();
            }
        }

        [Fact]
        public void ProtCmdsPanel_CM15_PressedTogglerSendsItsCommand()
        {
            var cmds = CmdBlockMaker.CreateProtCmds(Meta, eDevSeries.CM15, eLangs.EN);
            using (var frm = new Form())
            {
                var panel = new ctrlProtCmds();
                frm.Controls.Add(panel);
                // No active-group command among them: every command becomes a toggler.
                panel.Init(cmds, new DSDP(-1, -1), (b, t, v, d, bt) => true);
                panel.SetRecloser(new RecloserNode("R1", eDevSeries.CM15, 1) { Id = 1 });
                frm.Show();

                var sent = new List<OnCommandEventArgs>();
                panel.OnCommand += e => sent.Add(e);
                var toggler = Find<TogglerButton>(panel).First(o => o.Tag is vTogglerCmdBlock);
                toggler.PerformClick();

                var args = Assert.Single(sent);
                Assert.Same(toggler.Tag, args.Block);
                Assert.Equal(1, args.Param1);
            }
        }

        [Fact]
        public void ProtCmdsPanel_CM15_WithoutGroupCommand_PressedGroupButtonSendsNothing()
        {
            var cmds = CmdBlockMaker.CreateProtCmds(Meta, eDevSeries.CM15, eLangs.EN);
            using (var frm = new Form())
            {
                var panel = new ctrlProtCmds();
                frm.Controls.Add(panel);
                panel.Init(cmds, new DSDP(-1, -1), (b, t, v, d, bt) => true);
                panel.SetRecloser(new RecloserNode("R1", eDevSeries.CM15, 1) { Id = 1 });
                frm.Show();

                var sent = new List<OnCommandEventArgs>();
                panel.OnCommand += e => sent.Add(e);
                Find<TogglerButton>(panel).First(o => o.Name == "cbGroup2").PerformClick();

                Assert.Empty(sent);
            }
        }

        [Fact]
        public void SettingsCmdsPanel_CM15_ReadAllSendsTheReadOfEachSettingsObject()
        {
            var cmds = CmdBlockMaker.CreateSettingsCmds(Meta, eDevSeries.CM15, eLangs.EN);
            using (var frm = new Form())
            {
                var panel = new ctrlSettingsCmds();
                frm.Controls.Add(panel);
                panel.Init(cmds, true);
                var sent = new List<OnCommandEventArgs>();
                panel.OnCommand += e => sent.Add(e);
                frm.Show();

                // Without a recloser nothing can be read.
                panel.PerformReadAll();
                Assert.Empty(sent);

                panel.SetRecloser(new RecloserNode("R1", eDevSeries.CM15, 1) { Id = 1 });
                panel.PerformReadAll();

                Assert.Equal(cmds.Select(o => o.CmdAlias), sent.Select(o => o.CmdAlias));
            }
        }

        static void PumpUntil(Func<bool> done, int timeoutMs = 20000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void ConnectionHistory_ListsTheSessionsOfTheRecloserLog()
        {
            var dir = Path.Combine(Path.GetTempPath(), "obdeto_ui_" + Guid.NewGuid().ToString("N"));
            try
            {
                FeederDatabase.CreateEmptyAndSave(dir);
                var db = FeederDatabase.Load(dir);
                var feeder = db.NewFeeder(new FeederNode { Name = "F" }, db.GetRootNode());
                db.Nodes.Add(feeder);
                var rec = db.NewRecloser(new RecloserNode("RC", eDevSeries.RC5, 1), feeder);
                var logDir = rec.GetSpecialDir(eWellknownObjects.ConnLog);
                Directory.CreateDirectory(logDir);
                File.WriteAllText(Path.Combine(logDir, "1.connlog.xml"),
                    new ConnLogRec(eConnLogRecTypes.Connected).SerializeToString() + new ConnLogRec(eConnLogRecTypes.Disconnected).SerializeToString());

                using (var frm = new frmConnectionHistory(rec, Meta, eLangs.EN, false))
                {
                    frm.Show();
                    PumpUntil(() => GridRowCounts(frm).Any(n => n > 0));

                    Assert.Contains(GridRowCounts(frm), n => n > 0);
                    frm.Close();
                }
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }
    }
}
