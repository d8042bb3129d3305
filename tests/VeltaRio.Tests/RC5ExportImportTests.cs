using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;
using Grid = VeltaRio.Tests.SettingsGridTests;

namespace VeltaRio.Tests
{
    /// <summary>A settings file the RC5 protection editor exported imports back on the board; the editor's read column. Run under Xvfb.</summary>
    [Collection("ui")]
    public class RC5ExportImportTests
    {
        [Fact] public void RC5EditorExportImportsBackOnTheBoardAndTheReadColumnShowsAFractionalTrippingTime() { RC5BoardTests.Run(nameof(ExportImport), typeof(RC5ExportImportTests)); }

        /// <summary>
        /// The protection editor on OC1's definite time: its tripping time typed as 2.5 and pickup as 275, saved; the editor's Export
        /// to a file; the pickup typed as 300, saved and uploaded; the board's Import of the file, every block selected: the pickup
        /// 275 again; uploaded: the editor's read column shows the tripping time read back as 2.50.
        /// </summary>
        static void ExportImport()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
            var file = Path.Combine(Ui.TempDir(), "R5.cmexp");
            try
            {
                RC5BoardTests.CreateDefault(board);
                RC5BoardTests.ReadSys(board, r);
                var grid = Grid.OpenProt(board, r, "Overcurrent 1");
                vEditCell ip;
                try
                {
                    Grid.ShowBlock(grid, "Definite time", "Overcurrent 1");
                    ip = Grid.Cell(grid, ".Group1.OC1.TD.Ip");
                    Grid.Type(grid, Grid.Cell(grid, ".Group1.OC1.TD.Tt"), "2.5");
                    foreach (var v in new[] { "275", "300" })
                    {
                        if (v == "300")
                        {
                            UiDialogs.WhenFileDialog((SaveFileDialog)Ui.Get(grid, "saveFileDialog1"), file);
                            Ui.WhenOpen<OBDETO.UI.dlgExportSuccess>(d => d.Close());
                            ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiExport")).PerformClick();
                            Assert.True(File.Exists(file));
                        }
                        Grid.Type(grid, ip, v);
                        Ui.WhenOpen<OBDETO.UI.dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                        ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();
                    }
                }
                finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
                CM15BoardCommandsTests.UploadAll(panel, r, eWellknownObjects.ProtStngs);

                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(board, "openFileDialog1"), file);
                Ui.WhenOpen<OBDETO.UI.frmCMSettingsImport>(d =>
                {
                    Ui.WaitFor(() => ((DevExpress.XtraLayout.LayoutControlItem)Ui.Get(d, "lciSelectAll")).ContentVisible, 60);
                    ((Button)Ui.Get(d, "bSelectAll")).PerformClick();
                    UiDialogs.Shot("rc5-import-definite-time");
                    var ok = (Button)Ui.Get(d, "bOK");
                    if (ok.Enabled) ok.PerformClick(); else d.Close();
                });
                RC5BoardTests.Click(panel, "bImport");
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.Equal(275, double.Parse(RecloserHelper.LoadSettings(r, eCMSettingsKinds.Current, eWellknownObjects.ProtStngs).GetVal(ip.Node, null).AsString, System.Globalization.CultureInfo.InvariantCulture));

                CM15BoardCommandsTests.UploadAll(panel, r, eWellknownObjects.ProtStngs);
                grid = Grid.OpenProt(board, r, "Overcurrent 1");
                try
                {
                    Grid.ShowBlock(grid, "Definite time", "Overcurrent 1");
                    var dt = (IDT)Ui.Get(grid, "DT");
                    var read = dt.GetCMCells(dt.CMs.Single(o => o.Data.Kind == eCMSettingsKinds.LastRead).Id).OfType<vEditCell>().Single(c => c.Node.FullPath.EndsWith(".Group1.OC1.TD.Tt"));
                    UiDialogs.Shot("rc5-read-column");
                    Grid.AssertShown(grid, read, "2.50");
                }
                finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }
    }
}
