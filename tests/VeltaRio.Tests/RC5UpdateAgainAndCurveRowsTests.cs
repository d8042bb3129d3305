using System;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using VeltaRio.Forms;
using Xunit;
using T = OBDETO.Localization.T;

namespace VeltaRio.Tests
{
    /// <summary>
    /// A second RC5 firmware update after a cancelled or failed one, the curve view's rows of a read RC5 and the
    /// RC5 protection editor's OC1 without a pickup row of its own. Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class RC5UpdateAgainAndCurveRowsTests
    {
        [Fact]
        public void AfterACancelledOrFailedRC5UpdateFirmwareUpdateOpensTheWizardAndASecondUpdateRunsToItsEnd()
        {
            FirmwareWizardChecksTests.WithUnit("ProtOn=\"0\"", nameof(AfterCancel), string.Join(" ", Enumerable.Repeat("5", 300)) + " 100", "", typeof(RC5UpdateAgainAndCurveRowsTests));
            FirmwareWizardChecksTests.WithUnit("ProtOn=\"0\"", nameof(AfterFailure), "0 20 40 60 100", " FailAt=\"40\" Reason=\"8\"", typeof(RC5UpdateAgainAndCurveRowsTests));
        }

        [Fact] public void CurveViewRowsOfARead2SidedRC5TakeALibraryEachWithoutAnError() { RC5BoardTests.Run(nameof(CurveViewRows), typeof(RC5UpdateAgainAndCurveRowsTests)); }
        [Fact] public void RC5OC1HasNoPickupRowAndItsCurveTypesPickupCurrentsAreUploadedAndReadBack() { RC5BoardTests.Run(nameof(OC1Pickups), typeof(RC5UpdateAgainAndCurveRowsTests)); }

        static void AfterCancel()
        {
            Twice(true, Helper.Fill(T.S32.Get(eLangs.EN), "failedBreakByUser"), T.S31.Get(eLangs.EN));
        }

        static void AfterFailure()
        {
            var failed = Helper.Fill(T.S32.Get(eLangs.EN), "failedSoftwareVersionIncompatibility");
            Twice(false, failed, failed);
        }

        /// <summary>An update (cancelled from the progress window, if cancel) closed, then the board's Firmware update again: the wizard opens and the update runs to its end.</summary>
        static void Twice(bool cancel, string first, string second)
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                Ui.WaitFor(() => r.LastSysState != null, 30);
                string welcome;
                Assert.Equal(first, RC5BoardTests.Upgrade(board, "rc5-first-update", out welcome, false, cancel));
                welcome = null;
                Assert.Equal(second, RC5BoardTests.Upgrade(board, "rc5-second-update", out welcome, false));
                Assert.NotNull(welcome); // the wizard opened
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }

        /// <summary>
        /// Default settings uploaded and read back; the curve view opened from OC1's library cell; the rows of OC1, OC2, EF1
        /// and EF2 clicked one after the other, a library picked on each.
        /// </summary>
        static void CurveViewRows()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                RC5BoardTests.CreateDefault(board);
                var elements = new[] { "OC1", "OC2", "EF1", "EF2" };
                var grid = SettingsGridTests.OpenProt(board, r, "Overcurrent 1");
                for (int i = 0; i < elements.Length; i++)
                {
                    SettingsGridTests.ShowBlock(grid, new[] { "Overcurrent 1", "Overcurrent 2", "Earth fault 1", "Earth fault 2" }[i]);
                    SettingsGridTests.Pick(grid, SettingsGridTests.Cell(grid, ".Group1." + elements[i] + ".TCCType"), "IEC library");
                }
                Ui.WhenOpen<OBDETO.UI.dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();
                ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose();
                CM15BoardCommandsTests.UploadAll((Control)Ui.Get(board, "ctrlSettingsCmds1"), r, eWellknownObjects.ProtStngs);
                RC5BoardTests.ReadSys(board, r);
                grid = SettingsGridTests.OpenProt(board, r, "Overcurrent 1");
                try
                {
                    var keys = new[] { TCCLibrary.KEY_IEC_VI, TCCLibrary.KEY_IEC_EI, TCCLibrary.KEY_IEC_VI, TCCLibrary.KEY_IEC_EI };
                    Ui.WhenOpen<OBDETO.UI.TCC.frmTCC>(tcc =>
                    {
                        Ui.WaitFor(() => tcc.Rows != null, 30);
                        Ui.Pump(300);
                        for (int i = 0; i < elements.Length; i++)
                            CM15BoardCommandsTests.PickLibrary(tcc, tcc.Rows.FindIndex(o => o.CMInfo.Data.Kind == eCMSettingsKinds.Current
                                && o.GetCell(null, "TCCType").Node.FullPath.EndsWith(".Group1." + elements[i] + ".TCCType")), keys[i], "curve-view-" + elements[i]);
                        Ui.Invoke(tcc, "bOK_Click", null, EventArgs.Empty);
                    });
                    Ui.Invoke(grid, "OnButtonEditButtonClick", SettingsGridTests.Cell(grid, ".Group1.OC1.Library.TCCLibrary"), null);
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                    Assert.Equal(keys, elements.Select(o => Convert.ToString(SettingsGridTests.Cell(grid, ".Group1." + o + ".Library.TCCLibrary").Value)));
                }
                finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }

        [Fact] public void CurveViewRowsOfARead2SidedRC5WithATypedNumberOfSectionsShowWithoutAnError() { RC5BoardTests.Run(nameof(TypedSections), typeof(RC5UpdateAgainAndCurveRowsTests)); }

        /// <summary>The unit read; OC2 and EF1 set to TELI, EF1's number of sections typed; the curve view opened from OC1's library cell, OC2's and EF1's rows clicked.</summary>
        static void TypedSections()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                RC5BoardTests.ReadSys(board, r);
                var grid = SettingsGridTests.OpenProt(board, r, "Overcurrent 1");
                try
                {
                    foreach (var e in new[] { Tuple.Create("Overcurrent 2", "OC2"), Tuple.Create("Earth fault 1", "EF1") })
                    {
                        SettingsGridTests.ShowBlock(grid, e.Item1);
                        SettingsGridTests.Pick(grid, SettingsGridTests.Cell(grid, ".Group1." + e.Item2 + ".TCCType"), "TELI");
                    }
                    SettingsGridTests.ShowBlock(grid, "TELI", "Earth fault 1");
                    SettingsGridTests.Type(grid, SettingsGridTests.Cell(grid, ".Group1.EF1.TELI.NumberOfSections"), "2");
                    Ui.WhenOpen<OBDETO.UI.TCC.frmTCC>(tcc =>
                    {
                        Ui.WaitFor(() => tcc.Rows != null, 30);
                        Ui.Pump(300);
                        var gv = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(tcc, "gvTCC");
                        foreach (var e in new[] { "OC2", "EF1" })
                        {
                            gv.FocusedRowHandle = tcc.Rows.FindIndex(o => o.GetCell(null, "TCCType").Node.FullPath.EndsWith(".Group1." + e + ".TCCType"));
                            Ui.Pump(300);
                            UiDialogs.Shot("curve-view-typed-sections-" + e);
                        }
                        Ui.Invoke(tcc, "bOK_Click", null, EventArgs.Empty);
                    });
                    Ui.Invoke(grid, "OnButtonEditButtonClick", SettingsGridTests.Cell(grid, ".Group1.OC1.Library.TCCLibrary"), null);
                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                }
                finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }

        /// <summary>
        /// The protection editor's Overcurrent 1 has no pickup current row of its own; the pickup current of each of its curve
        /// types (picked in its type cell) typed in its block, saved, uploaded and read back.
        /// </summary>
        static void OC1Pickups()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                RC5BoardTests.CreateDefault(board);
                RC5BoardTests.ReadSys(board, r);
                var types = new[] { Tuple.Create("Definite time", "TD", "121"), Tuple.Create("TELI", "TELI", "122"), Tuple.Create("TELA", "TELA", "123") };
                foreach (var t in types)
                {   // the type picked, its pickup current typed in its block, saved, uploaded and read back
                    var grid = SettingsGridTests.OpenProt(board, r, "Overcurrent 1");
                    vEditCell ip;
                    try
                    {
                        var dt = (IDT)Ui.Get(grid, "DT");
                        Assert.DoesNotContain(dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>(), o => o.Node.Path.EndsWith(".OC1") && o.Node.Alias == "Pickup");
                        ip = SettingsGridTests.Cell(grid, ".Group1.OC1." + t.Item2 + ".Ip");
                        SettingsGridTests.Pick(grid, SettingsGridTests.Cell(grid, ".Group1.OC1.TCCType"), t.Item1);
                        SettingsGridTests.ShowBlock(grid, t.Item1, "Overcurrent 1");
                        SettingsGridTests.Type(grid, ip, t.Item3);
                        UiDialogs.Shot("rc5-oc1-" + t.Item2 + "-pickup");
                        Assert.Equal(decimal.Parse(t.Item3), Convert.ToDecimal(ip.Value));
                        Ui.WhenOpen<OBDETO.UI.dlgSaveSettings>(d => d.DialogResult = DialogResult.Yes);
                        ((DevExpress.XtraBars.BarItem)Ui.Get(grid, "bbiSave")).PerformClick();
                    }
                    finally { ((OBDETO.UI.ISettingsEditorForm)grid.FindForm()).ForceClose(); }
                    CM15BoardCommandsTests.UploadAll((Control)Ui.Get(board, "ctrlSettingsCmds1"), r, eWellknownObjects.ProtStngs);
                    var read = r.LoadSettings(eCMSettingsKinds.LastRead, eWellknownObjects.ProtStngs);
                    Assert.Equal(double.Parse(t.Item3), double.Parse(read.GetVal(ip.Node, null).Val, System.Globalization.CultureInfo.InvariantCulture), 3);
                }
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }
    }
}
