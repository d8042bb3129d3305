using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices.RC5;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Looks for the controllers reachable through the given connection (an RC5 on USB): it starts
    /// the RC5 comms service, searches for device ids and reads each one's base information. The
    /// window closes with OK once the search ends, RC5SearchResult holding what was found (null
    /// when nothing was); closing it earlier cancels the search.
    /// </summary>
    public class frmConnectionWizard : LocalizedForm
    {
        private readonly Label lStatus = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button bCancel = new Button();
        private readonly BackgroundWorker wrk = new BackgroundWorker();
        private readonly eDevSeries Series;
        private readonly CMConnectionCfg Cfg;
        private readonly Metabase Meta;
        private bool closeRequested;

        public frmConnectionWizard(eDevSeries series, CMConnectionCfg cfg, Metabase meta, eLangs lang)
        {
            Series = series;
            Cfg = cfg;
            Meta = meta;
            Culture = lang.ToCulture();

            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 110);

            lStatus.Dock = DockStyle.Top;
            lStatus.Height = 36;
            lStatus.Padding = new Padding(8, 8, 8, 0);
            progressBar.Dock = DockStyle.Top;
            progressBar.Style = ProgressBarStyle.Marquee;
            var pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 38, Padding = new Padding(4) };
            bCancel.Click += (s, e) => Close();
            pnlButtons.Controls.Add(bCancel);
            Controls.Add(progressBar);
            Controls.Add(lStatus);
            Controls.Add(pnlButtons);
            CancelButton = bCancel;

            wrk.WorkerReportsProgress = true;
            wrk.WorkerSupportsCancellation = true;
            wrk.DoWork += wrk_DoWork;
            wrk.ProgressChanged += wrk_ProgressChanged;
            wrk.RunWorkerCompleted += wrk_RunWorkerCompleted;
            Shown += (s, e) => wrk.RunWorkerAsync();
            FormClosing += frmConnectionWizard_FormClosing;

            LocalizeControls(Lang);
        }

        /// <summary>
        /// The controllers found, by device id, each with its base information (null when it did
        /// not answer in time).
        /// </summary>
        public Dictionary<uint, RC5BaseInfo> RC5SearchResult { get; private set; }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = T.Connecting.Get(lang);
            lStatus.Text = T.Connecting.Get(lang) + "...";
            bCancel.Text = T.Cancel.Get(lang);
        }

        private void wrk_DoWork(object sender, DoWorkEventArgs e)
        {
            RC5Session.ConnectionWizard_DoWork(Cfg, Lang, (BackgroundWorker)sender, e);
        }

        private void wrk_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var msg = e.UserState as string;
            if (!msg.IsEmpty())
                lStatus.Text = msg.EndsWith("...") ? msg : msg + "...";
        }

        private void wrk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            if (closeRequested || e.Cancelled)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, T.ConnErrorCaption.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            RC5SearchResult = e.Result as Dictionary<uint, RC5BaseInfo>;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closing during the search asks it to stop; the window closes when it has.
        /// </summary>
        private void frmConnectionWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (wrk.IsBusy)
            {
                closeRequested = true;
                wrk.CancelAsync();
                e.Cancel = true;
            }
        }
    }
}
