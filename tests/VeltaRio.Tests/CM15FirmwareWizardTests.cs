using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Tests;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The CM15 board's firmware button against the CM15 controller stand-in: the upgrade wizard
    /// takes a pack from a file, the board sends the upload and its progress window follows it to
    /// the end. On the board's default GSM link the modem addresses kept from the system settings
    /// (data set 908) are restored into the pack's DSP image first; when they are not the address
    /// connected to, the wizard asks to skip that. Run under Xvfb and `flock /tmp/rc5.lock`.
    /// </summary>
    [Collection("ui")]
    public class CM15FirmwareWizardTests
    {
        [Fact]
        public void WizardPackIsUploadedWithItsProgressToTheEnd() { Ui.RunInOwnDomain(typeof(CM15FirmwareWizardTests), nameof(Upgrade)); }

        [Fact]
        public void StorageEnteredAgainWhileItsScanRunsGoesOn() { Ui.RunInOwnDomain(typeof(CM15FirmwareWizardTests), nameof(StorageAgain)); }

        /// <summary>Assembly 13.1.1 (DSP header), comms object version 13, IOM image 3.12.</summary>
        internal static string WritePack(string dir)
        {
            var dsp = new byte[200];
            Encoding.ASCII.GetBytes("#1 42 S13.1.  gi.abc x ").CopyTo(dsp, 16);
            Encoding.ASCII.GetBytes("GprsPrimIP=0.0.0.0").CopyTo(dsp, 64);
            Encoding.ASCII.GetBytes("SatPrimIP=0.0.0.0").CopyTo(dsp, 100);
            var path = Path.Combine(dir, "FS-CS_ImSoft_Assembly_131(x).tar");
            File.WriteAllBytes(path, TarBuilder.Build(
                TarBuilder.Entry("p_compat/objects.yml", "object_versions:\n  CommsSettings: 13\n"),
                Tuple.Create("p_dsp/cm15_Dsp.bin", dsp),
                TarBuilder.Entry("p_hwcode/hwcode", "iom: h3\n"),
                TarBuilder.Entry("p_iom/iom-mp-h3-s12.bin", "iom")));
            return path;
        }

        /// <summary>The history copy of the system settings with both primary modem addresses set to modemIP.</summary>
        static void KeepModemIPs(RecloserNode r, MellaVan.Data.Metabase meta, string modemIP)
        {
            var tree = StructTreeCache.GetPreloadedStngsTree(r.RCType, eDevSeries.CM15);
            var h = new OBDETO.CM15.CM15Settings(50, 10.0, (eCM15RecloserType)r.RCType, r.FirmwareVersion, null, meta, eCMSettingsKinds.History);
            foreach (var dp in new[] { 2, 5 })
                h.SetVal(tree.Nodes.Single(o => o.iLastDS == 908 && o.iLastDP == dp), null, modemIP, true);
            h.MergeChanges(r.RCType, r.FirmwareVersion);
            h.Save(r, r.FirmwareVersion);
        }

        /// <summary>Storage chosen, Next, Back and Next again before the storage scan has ended.</summary>
        static void StorageAgain()
        {
            int port;
            using (var device = CM15BoardTests.StartStandIn(out port))
            {
                RecloserNode r; object board;
                var f = CM15BoardTests.Connected(port, eCMConnectionTypes.GSM, out r, out board);
                try
                {
                    Exception thrown = null;
                    bool scanned = false;
                    Ui.WhenOpen<frmUploadFirmwareWizard>(w =>
                    {
                        var wizard = (DevExpress.XtraWizard.WizardControl)Ui.Get(w, "wizardControl1");
                        ((DevExpress.XtraEditors.CheckEdit)Ui.Get(w, "ceIgnoreSysStateErrors")).Checked = true;
                        ((DevExpress.XtraEditors.RadioGroup)Ui.Get(w, "rgPackageSource")).EditValue = 1D; // Storage
                        try
                        {
                            wizard.SetNextPage();
                            wizard.SetPreviousPage();
                            wizard.SetNextPage();
                        }
                        catch (Exception ex) { thrown = ex; }
                        Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(w, "workerStorage")).IsBusy, 30);
                        scanned = wizard.SelectedPage == Ui.Get(w, "pageFromStorage");
                        w.Close();
                    });
                    Ui.Invoke(board, "bFwUpdate_Click", null, EventArgs.Empty);
                    Assert.Null(thrown);
                    Assert.True(scanned);
                }
                finally { CM15BoardCommandsTests.Finish(f, device); }
            }
        }

        static void Upgrade()
        {
            int port;
            using (var device = CM15BoardTests.StartStandIn(out port))
            {
                var pack = WritePack(Ui.TempDir());
                var errors = UiDialogs.CatchErrors();
                RecloserNode r; object board;
                var f = CM15BoardTests.Connected(port, eCMConnectionTypes.GSM, out r, out board);
                try
                {
                    var meta = (MellaVan.Data.Metabase)Ui.Get(f, "Meta");

                    FwVerPair[] upload = null;
                    object lastPage = null;
                    bool allowNext = false, skip = false, allowNextModem = false, allowNextSkipped = false;
                    string restored = null, error = null;
                    Action<frmUploadFirmwareWizard> answer = w =>
                    {
                        var wizard = (DevExpress.XtraWizard.WizardControl)Ui.Get(w, "wizardControl1");
                        ((DevExpress.XtraEditors.CheckEdit)Ui.Get(w, "ceIgnoreSysStateErrors")).Checked = true;
                        ((DevExpress.XtraEditors.RadioGroup)Ui.Get(w, "rgPackageSource")).EditValue = 2D; // LocalFile
                        wizard.SetNextPage();
                        UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(w, "openFileDialog1"), pack);
                        Ui.Invoke(w, "beFirmwarePackPath_ButtonClick", null, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(new DevExpress.XtraEditors.Controls.EditorButton()));
                        // The pack is not made for this recloser type (a warning): the user goes on anyway.
                        ((DevExpress.XtraEditors.CheckEdit)Ui.Get(w, "ceIgnoreFromFileErrors")).Checked = true;
                        allowNext = wizard.SelectedPage.AllowNext;
                        UiDialogs.Shot("cm15-fw-wizard-pack");
                        wizard.SetNextPage();
                        // The GSM link's page: the modem addresses to restore into the DSP image.
                        restored = ((Control)Ui.Get(w, "lValuesToPatchInDsp")).Text;
                        error = ((Control)Ui.Get(w, "lAdditionalOptionsError")).Text;
                        allowNextModem = wizard.SelectedPage.AllowNext;
                        UiDialogs.Shot(skip ? "cm15-fw-wizard-modem-ips-differ" : "cm15-fw-wizard-modem-ips");
                        if (skip)
                        {
                            ((DevExpress.XtraEditors.CheckEdit)Ui.Get(w, "ceSkipRestoreConnStngs")).Checked = true;
                            allowNextSkipped = wizard.SelectedPage.AllowNext;
                            w.Close();
                            return;
                        }
                        wizard.SetNextPage();
                        lastPage = wizard.SelectedPage;
                        upload = w.GetSelectedFwVersToUpload();
                        Ui.Invoke(w, "wizardControl1_FinishClick", null, new System.ComponentModel.CancelEventArgs());
                    };
                    // Kept addresses other than the one connected to: an error, Next only with Skip;
                    // the board reads the system settings again.
                    KeepModemIPs(r, meta, "10.0.0.9");
                    Assert.False(r.SettingsExists(eCMSettingsKinds.LastRead, eWellknownObjects.SysStngs));
                    skip = true;
                    Ui.WhenOpen(answer);
                    Ui.Invoke(board, "bFwUpdate_Click", null, EventArgs.Empty);
                    Assert.Contains("differs", error);
                    Assert.False(allowNextModem);
                    Assert.True(allowNextSkipped);
                    Ui.WaitFor(() => r.SettingsExists(eCMSettingsKinds.LastRead, eWellknownObjects.SysStngs), 30);

                    // The address connected to: restored into the pack, which is uploaded.
                    KeepModemIPs(r, meta, "127.0.0.1");
                    skip = false;
                    Ui.WhenOpen(answer);
                    string message = null;
                    Ui.WhenOpen<frmCM15FwUploadProgress>(p =>
                    {
                        Ui.WaitFor(() => p.IsFinalState, 90);
                        message = ((Control)Ui.Get(p, "lTaskMessage")).Text;
                        UiDialogs.Shot("cm15-fw-progress-done");
                        p.Close();
                    });
                    Ui.Invoke(board, "bFwUpdate_Click", null, EventArgs.Empty);

                    Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                    Assert.True(allowNext);
                    Assert.Equal("pageCompletion", ((Control)lastPage).Name);
                    Assert.Contains(upload, o => o.Type == MellaVan.Data.DAL.eSoftTypes.IOM && o.New == "3.12");
                    Assert.Equal(OBDETO.Localization.T.S31.Get(eLangs.EN), message);
                    Assert.True(allowNextModem);
                    Assert.True(string.IsNullOrEmpty(error), error);
                    Assert.Contains("GprsPrimIP", restored);
                    var dsp = Encoding.ASCII.GetString(File.ReadAllBytes(pack));
                    Assert.Contains("GprsPrimIP=127.0.0.1", dsp);
                    Assert.Contains("SatPrimIP=127.0.0.1", dsp);
                }
                finally
                {
                    var links = CM15BoardTests.LinkThreads(f);
                    if (r != null && r.Online)
                    {
                        Ui.Invoke(Ui.Get(board, "ctrlConnect1"), "bConnect_Click", null, EventArgs.Empty);
                        Ui.WaitFor(() => !r.Online, 30);
                    }
                    CM15BoardTests.Join(links);
                    Ui.Close(f);
                    device.Kill();
                }
            }
        }
    }
}
