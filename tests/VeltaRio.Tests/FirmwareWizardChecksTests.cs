using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;
using T = OBDETO.Localization.T;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The firmware wizard checks the protection (off), the control mode (local) and, on RC5, the auxiliary
    /// voltages (one on) the unit reports (its whole message shown), and a cancelled RC5 update names its reason. Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class FirmwareWizardChecksTests
    {
        [Fact] public void CM15WizardRefusesWhileProtectionIsOnShowingBothLinesAndTheWarningAndShowsNoErrorOnceTheBoardsCommandsSwitchedItOffAndLocal() { Ui.RunInOwnDomain(typeof(FirmwareWizardChecksTests), nameof(CM15)); }

        [Fact]
        public void RC5WizardRefusesAUnitWithProtectionOnAndUpdatesOneWithProtectionOffLocalAndAnAuxiliaryVoltage()
        {
            WithUnit("ProtOn=\"1\"", nameof(RC5Refused));
            WithUnit("ProtOn=\"0\" RemoteOn=\"0\" FstAuxVolt=\"0\" SecAuxVolt=\"1\"", nameof(RC5Updated));
        }

        [Fact] public void CancelledRC5UpdateNamesTheReason() { WithUnit("ProtOn=\"0\"", nameof(RC5Cancelled), string.Join(" ", Enumerable.Repeat("5", 300))); }

        /// <summary>A step of the progress list that ends in error shows a mark of its own, not the running step's loader.</summary>
        [Fact]
        public void FailedUploadStepDoesNotShowTheRunningLoader()
        {
            var step = new FwUploadStep(eCMTaskTypes.UpgradeFirmware, "step", DateTime.Now, eCMTaskState.InProgress);
            var running = step.StateImg;
            step.State = eCMTaskState.Error;
            Assert.NotNull(step.StateImg);
            Assert.NotSame(running, step.StateImg);
        }

        static readonly string Protection = Helper.Fill(T.S152.Get(eLangs.EN), "Protection", "Off");

        /// <summary>Runs the RC5 board body with unit 6336 of CommSrv/RC5Units.xml given these attributes (and firmware steps with their attributes), put back afterwards.</summary>
        internal static void WithUnit(string attrs, string method, string steps = null, string stepsAttrs = "", Type type = null)
        {
            var units = Path.Combine(Path.GetDirectoryName(typeof(FirmwareWizardChecksTests).Assembly.Location), "CommSrv", "RC5Units.xml");
            var shipped = File.ReadAllText(units);
            var xml = shipped.Replace("PswdMode=\"0\"", "PswdMode=\"0\" " + attrs);
            File.WriteAllText(units, steps == null ? xml : System.Text.RegularExpressions.Regex.Replace(xml, "<FwSteps>[^<]*", "<FwSteps" + stepsAttrs + ">" + steps));
            try { RC5BoardTests.Run(method, type ?? typeof(FirmwareWizardChecksTests)); }
            finally { File.WriteAllText(units, shipped); }
        }

        /// <summary>The wizard the board's Firmware update button opens: its first page's message, whether Next is enabled; closed.
        /// <paramref name="look"/> sees the wizard before it is closed.</summary>
        internal static string Welcome(object board, out bool next, Action<Form> look = null)
        {
            string text = null;
            bool allow = false;
            Ui.WhenOpen<frmUploadFirmwareWizard>(w =>
            {
                Ui.Pump(1000);
                text = ((Control)Ui.Get(w, "lMessage")).Text;
                allow = ((Control)Ui.Get(Ui.Get(w, "wizardControl1"), "BtnNext")).Enabled;
                look?.Invoke(w);
                UiDialogs.Shot("wizard-refuses");
                w.Close();
            });
            Ui.Invoke(board, "bFwUpdate_Click", null, EventArgs.Empty);
            next = allow;
            return text;
        }

        /// <summary>
        /// CM15 stand-in (protection and remote control on): the wizard refuses, naming both; the board's Protection toggle
        /// clicked off and its Control mode set to Local; the next state read shows them off and the wizard shows no error.
        /// </summary>
        static void CM15()
        {
            int port;
            using (var device = CM15BoardTests.StartStandIn(out port))
            {
                RecloserNode r; object board;
                var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
                try
                {
                    bool next;
                    int height = 0, lines = 0;
                    bool above = false;
                    var text = Welcome(board, out next, w =>
                    {   // the whole message is shown, above the check box
                        var message = (Control)Ui.Get(w, "lMessage");
                        height = message.ClientSize.Height - message.Padding.Vertical;
                        lines = message.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Length * message.Font.Height;
                        above = message.Bottom <= ((Control)Ui.Get(w, "ceIgnoreSysStateErrors")).Top;
                    });
                    Assert.False(next);
                    Assert.Contains(Protection, text);
                    Assert.Contains(Helper.Fill(T.S152.Get(eLangs.EN), "Remote control on", "Local"), text);
                    Assert.EndsWith(T.UpdateWarn.Get(eLangs.EN), text);
                    Assert.True(height >= lines, height + " < " + lines);
                    Assert.True(above);

                    // the Protection toggle and the Control mode's Local
                    foreach (var toggle in new[] { Tuple.Create("ctrlProtCmds1", "Protection", true), Tuple.Create("ctrlSysCmds1", "Local", false) })
                    {
                        var b = SettingsGridTests.Controls((Control)Ui.Get(board, toggle.Item1)).OfType<OBDETO.UI.CMBoard.TogglerButton>().Single(o => o.Text == toggle.Item2 && o.Tag != null);
                        Assert.Equal(toggle.Item3, b.Checked);
                        CM15BoardCommandsTests.MouseClick(b, new System.Drawing.Point(b.Width / 2, b.Height / 2));
                    }
                    Ui.WaitFor(() => r.LastSysState.GetVal(2002, 10).AsInt == 0 && r.LastSysState.GetVal(2002, 2).AsInt == 0, 30);
                    Ui.Pump(1000);
                    UiDialogs.Shot("cm15-board-protection-off-local");

                    // no error: Next leads on to the update (CM15FirmwareWizardTests uploads a pack from there)
                    Welcome(board, out next);
                    Assert.True(next);
                }
                finally { CM15BoardCommandsTests.Finish(f, device); }
            }
        }

        static void RC5Refused()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            try
            {
                Ui.WaitFor(() => r.LastSysState != null, 30);
                bool next;
                var text = Welcome(board, out next);
                Assert.False(next);
                Assert.Equal(T.S160.Get(eLangs.EN) + Protection, text.Split(new[] { Environment.NewLine + Environment.NewLine }, StringSplitOptions.None)[0]);
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }

        static void RC5Updated()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            try
            {
                Ui.WaitFor(() => r.LastSysState != null, 30);
                string welcome;
                Assert.Equal(T.S31.Get(eLangs.EN), RC5BoardTests.Upgrade(board, "rc5-updated", out welcome, false));
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }

        /// <summary>An update cancelled with the progress window's Cancel: the window names the cancel's reason.</summary>
        static void RC5Cancelled()
        {
            RecloserNode r; object board;
            var f = RC5BoardTests.Connected(out r, out board);
            try
            {
                Ui.WaitFor(() => r.LastSysState != null, 30);
                string message = null;
                Ui.WhenOpen<frmRC5FwUploadProgress>(p =>
                {
                    var ctrl = Ui.Get(p, "ctrlRC5FwUpload1");
                    var cancel = (Control)Ui.Get(ctrl, "bCancel");
                    Ui.WaitFor(() => Ui.Get(ctrl, "Task") != null && cancel.Enabled, 30);
                    CM15BoardCommandsTests.MouseClick(cancel, new System.Drawing.Point(cancel.Width / 2, cancel.Height / 2));
                    var close = (Control)Ui.Get(ctrl, "bClose");
                    Ui.WaitFor(() => close.Enabled, 60);
                    message = ((Control)Ui.Get(ctrl, "lTaskMessage")).Text;
                    UiDialogs.Shot("rc5-cancelled");
                    ((DevExpress.XtraEditors.SimpleButton)close).PerformClick();
                });
                // the wizard's Start: the progress window above takes over
                var pack = Path.Combine(Ui.TempDir(), "RC5_2.77.bin");
                CMFwUpdater.Tests.FirmwarePackFile.Write(pack, new Version(2, 77, 0), new Version(1, 5), new Version(1, 3));
                Ui.WhenOpen<frmUploadFirmwareWizard>(w =>
                {
                    ((DevExpress.XtraEditors.RadioGroup)Ui.Get(w, "rgPackageSource")).EditValue = 2D;
                    var next = (Button)Ui.Get(Ui.Get(w, "wizardControl1"), "BtnNext");
                    next.PerformClick();
                    UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(w, "openFileDialog1"), pack);
                    Ui.Invoke(w, "beFirmwarePackPath_ButtonClick", null, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(new DevExpress.XtraEditors.Controls.EditorButton()));
                    next.PerformClick();
                    next.PerformClick();
                });
                Ui.Invoke(board, "bFwUpdate_Click", null, EventArgs.Empty);
                Assert.Equal(Helper.Fill(T.S32.Get(eLangs.EN), "failedBreakByUser"), message);
            }
            finally { RC5BoardTests.Finish(f, r, board); }
        }
    }
}
