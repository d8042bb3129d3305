using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using Xunit;
using Grid = VeltaRio.Tests.SettingsGridTests;

namespace VeltaRio.Tests
{
    /// <summary>A settings file the RC5 protection editor exported with a library curve imports back on the board. Run under Xvfb.</summary>
    [Collection("ui")]
    public class RC5LibraryCurveImportTests
    {
        [Fact] public void RC5EditorExportWithALibraryCurveImportsBackOnTheBoard() { RC5BoardTests.Run(nameof(ExportImport), typeof(RC5LibraryCurveImportTests)); }

        /// <summary>
        /// The protection editor: OC1 on IEC library VI picked in the curve view, its pickup typed as 275, saved and exported; the pickup
        /// typed as 365, saved and uploaded; the board's Import of the file, Select all, OK: the pickup 275 and VI in the current settings
        /// and, uploaded, in those read back; no error.
        /// </summary>
        static void ExportImport()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            System.Threading.ThreadExceptionEventHandler thrown = (s, e) => errors.Add(e.Exception.ToString()); // a real click's exception, as TccLibraryTests
            Application.ThreadException += thrown;
            var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
            var file = Path.Combine(Ui.TempDir(), "R5lib.cmexp");
            var vi = TCCLibraryManager.Cached.Values.Single(o => o.StorageType == eTCCStorages.Preset && o.Type == eTCCTypes.IEC && o.Name == "VI");
            try
            {
                RC5BoardTests.CreateDefault(board);
                RC5BoardTests.ReadSys(board, r);
                var grid = Grid.OpenProt(board, r, "Overcurrent 1");
                vEditCell ip, lib;
                try
                {
                    Grid.Pick(grid, Grid.Cell(grid, ".Group1.OC1.TCCType"), "IEC library");
                    lib = Grid.Cell(grid, ".Group1.OC1.Library.TCCLibrary");
                    ip = Grid.Cell(grid, ".Group1.OC1.Library.Ip");
                    Grid.ShowBlock(grid, "Library curve", "Overcurrent 1");
                    CM15BoardCommandsTests.PickInCurveView(grid, lib, vi.UniqueKey, "curve-view");
                    Grid.AssertShown(grid, lib, vi.GetDisplayName(false, true, true));
                    foreach (var v in new[] { "275", "365" })
                    {
                        if (v == "365")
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
                    UiDialogs.Shot("editor-365");
                }
                finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
                CM15BoardCommandsTests.UploadAll(panel, r, eWellknownObjects.ProtStngs);
                Func<eCMSettingsKinds, vEditCell, string> val = (k, c) => RecloserHelper.LoadSettings(r, k, eWellknownObjects.ProtStngs).GetVal(c.Node, null).AsString;
                Assert.Equal(365, double.Parse(val(eCMSettingsKinds.LastRead, ip), System.Globalization.CultureInfo.InvariantCulture));

                var ok = false;
                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(board, "openFileDialog1"), file);
                Ui.WhenOpen<OBDETO.UI.frmCMSettingsImport>(d =>
                {
                    Ui.WaitFor(() => ((DevExpress.XtraLayout.LayoutControlItem)Ui.Get(d, "lciSelectAll")).ContentVisible, 60);
                    var all = (Button)Ui.Get(d, "bSelectAll");
                    CM15BoardCommandsTests.MouseClick(all, new System.Drawing.Point(all.Width / 2, all.Height / 2));
                    Ui.Pump(500);
                    UiDialogs.Shot("rc5-import-library-curve");
                    var bOK = (Button)Ui.Get(d, "bOK");
                    ok = bOK.Enabled;
                    if (ok) CM15BoardCommandsTests.MouseClick(bOK, new System.Drawing.Point(bOK.Width / 2, bOK.Height / 2)); else d.Close();
                });
                RC5BoardTests.Click(panel, "bImport");
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.True(ok);
                grid = Grid.OpenProt(board, r, "Overcurrent 1"); // the editor's grid after the import
                try
                {
                    Grid.ShowBlock(grid, "Library curve", "Overcurrent 1");
                    UiDialogs.Shot("editor-after-import");
                    Grid.AssertShown(grid, Grid.Cell(grid, ".Group1.OC1.Library.TCCLibrary"), vi.GetDisplayName(false, true, true));
                    Grid.AssertShown(grid, Grid.Cell(grid, ".Group1.OC1.Library.Ip"), "275");
                }
                finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
                foreach (var k in new[] { eCMSettingsKinds.Current, eCMSettingsKinds.LastRead })
                {
                    if (k == eCMSettingsKinds.LastRead) CM15BoardCommandsTests.UploadAll(panel, r, eWellknownObjects.ProtStngs);
                    Assert.Equal(275, double.Parse(val(k, ip), System.Globalization.CultureInfo.InvariantCulture));
                    Assert.Equal(vi.UniqueKey, val(k, lib));
                }
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Application.ThreadException -= thrown; RC5BoardTests.Finish(f, r, board); }
        }
    }
}
