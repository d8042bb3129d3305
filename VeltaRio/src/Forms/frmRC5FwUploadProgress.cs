using System;
using System.Drawing;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.RC5;
using VeltaRio.Controls;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Progress of an RC5 firmware upgrade, shown by the RC5 board: ctrlRC5FwUpload fed with the
    /// upgrade task's connection log records the session queues while the upgrade runs (the
    /// service's programmer notifications travel in them). Closes only once the task is final or
    /// a cancel is pending.
    /// </summary>
    public class frmRC5FwUploadProgress : Form
    {
        private readonly CMSession Session;
        private readonly ctrlRC5FwUpload ctrlRC5FwUpload1 = new ctrlRC5FwUpload();
        private readonly Timer timer1 = new Timer() { Interval = 200 };

        /// <summary>
        /// Raised when the user cancels the upgrade.
        /// </summary>
        public event EventHandler OnUserAbort;

        public frmRC5FwUploadProgress(CMSession session, FwVerPair[] fwVers, Metabase meta, bool devMode, eLangs lang)
        {
            Session = session;
            ClientSize = new Size(484, 510);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ctrlRC5FwUpload1.Dock = DockStyle.Fill;
            Controls.Add(ctrlRC5FwUpload1);
            ctrlRC5FwUpload1.Init(fwVers, meta, devMode, lang);
            ctrlRC5FwUpload1.OnUserAbort += (s, e) => { if (OnUserAbort != null) OnUserAbort(this, e); };
            ctrlRC5FwUpload1.OnCloseClick += (s, e) => Close();
            timer1.Tick += timer1_Tick;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ConnLogRec rec;
            while ((rec = Session.DequeueConnLog()) != null)
            {
                // Only the upgrade task's records: the link the unit drops when it restarts after
                // the upgrade is not a failure of the upgrade.
                var task = rec as ConnLogCMTaskRec;
                if (task == null || task.TaskType != eCMTaskTypes.UpdateFirmware)
                    continue;
                if (!Helper.IsEmpty(rec.SerializedDetails))
                    ctrlRC5FwUpload1.ReportProgress(Helper.DeserializeFromString<RC5SrvNotify>(rec.SerializedDetails));
                ctrlRC5FwUpload1.ReportProgress(rec);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !ctrlRC5FwUpload1.AllowClose;
            if (!e.Cancel)
                timer1.Stop();
            base.OnFormClosing(e);
        }
    }
}
