using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;
using VeltaRio.Controls;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Exports a node with everything under it into one zip file: the user picks the file, the
    /// kinds of data (settings, history, journals, documents, with their date limits) and may add
    /// a comment. The node's files are collected when the window opens; the export runs in the
    /// background and can be cancelled by closing the window.
    /// </summary>
    public class frmExportWizard : LocalizedForm
    {
        private readonly BaseNode Node;
        private readonly Label lFile = new Label();
        private readonly TextBox teFile = new TextBox();
        private readonly Button bBrowse = new Button();
        private readonly ctrlFileKindFilter ctrlExportOptions = new ctrlFileKindFilter();
        private readonly Label lComments = new Label();
        private readonly TextBox teComments = new TextBox();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Label lStatus = new Label();
        private readonly Button bExport = new Button();
        private readonly Button bClose = new Button();
        private readonly BackgroundWorker wrk = new BackgroundWorker();
        private ExportFileCollector Collector;
        private bool closeRequested;

        public frmExportWizard(BaseNode node, eLangs lang)
        {
            Node = node;
            Culture = lang.ToCulture();

            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 480);
            MinimizeBox = false;
            ShowInTaskbar = false;

            var tbl = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(8) };
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            lFile.AutoSize = true;
            lFile.Anchor = AnchorStyles.Left;
            teFile.Dock = DockStyle.Fill;
            bBrowse.Text = "...";
            bBrowse.Width = 30;
            tbl.Controls.Add(lFile, 0, 0);
            tbl.Controls.Add(teFile, 1, 0);
            tbl.Controls.Add(bBrowse, 2, 0);
            ctrlExportOptions.Dock = DockStyle.Fill;
            ctrlExportOptions.Height = 200;
            tbl.Controls.Add(ctrlExportOptions, 0, 1);
            tbl.SetColumnSpan(ctrlExportOptions, 3);
            lComments.AutoSize = true;
            tbl.Controls.Add(lComments, 0, 2);
            tbl.SetColumnSpan(lComments, 3);
            teComments.Multiline = true;
            teComments.Dock = DockStyle.Fill;
            teComments.Height = 80;
            tbl.Controls.Add(teComments, 0, 3);
            tbl.SetColumnSpan(teComments, 3);
            progressBar.Dock = DockStyle.Fill;
            tbl.Controls.Add(progressBar, 0, 4);
            tbl.SetColumnSpan(progressBar, 3);
            lStatus.AutoSize = true;
            tbl.Controls.Add(lStatus, 0, 5);
            tbl.SetColumnSpan(lStatus, 3);

            var pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 38, Padding = new Padding(4) };
            pnlButtons.Controls.Add(bClose);
            pnlButtons.Controls.Add(bExport);

            Controls.Add(tbl);
            Controls.Add(pnlButtons);
            CancelButton = bClose;

            string name = (node != null ? node.Name : "export").ReplaceInvalidPathChars();
            teFile.Text = Path.Combine(PathService.ExportDir, Helper.Fill("{0} {1:yyyy-MM-dd HH-mm}.zip", name, DateTime.Now));

            wrk.WorkerReportsProgress = true;
            wrk.WorkerSupportsCancellation = true;
            wrk.DoWork += wrk_DoWork;
            wrk.ProgressChanged += wrk_ProgressChanged;
            wrk.RunWorkerCompleted += wrk_RunWorkerCompleted;
            bBrowse.Click += bBrowse_Click;
            bExport.Click += bExport_Click;
            bClose.Click += (s, e) => Close();
            Shown += frmExportWizard_Shown;
            FormClosing += frmExportWizard_FormClosing;

            LocalizeControls(Lang);
            ToggleControls(true);
        }

        /// <summary>
        /// The kind of a node in words, in the current UI language: database, folder, feeder,
        /// recloser or document.
        /// </summary>
        public static string GetNodeTypeName(BaseNode node)
        {
            if (node is DatabaseNode || node is NotFoundDatabaseNode)
                return T.Database.Get();
            if (node is FolderNode)
                return T.Folder.Get();
            if (node is FeederNode)
                return T.Feeder.Get();
            if (node is RecloserNode)
                return T.Recloser.Get();
            if (node is FileNode)
                return T.S428.Get();
            return node == null ? null : node.GetType().Name;
        }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = T.S57.Get(lang) + (Node != null ? " - " + Node.Name : "");
            lFile.Text = T.File_path.Get(lang);
            lComments.Text = T.Description.Get(lang);
            bExport.Text = T.Export.Get(lang);
            bClose.Text = T.Close.Get(lang);
            ctrlExportOptions.LocalizeControls(lang);
        }

        private void ToggleControls(bool busy)
        {
            teFile.Enabled = bBrowse.Enabled = teComments.Enabled = !busy;
            bExport.Enabled = !busy && Collector != null;
            ctrlExportOptions.ToggleControls(busy);
            progressBar.Style = busy ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }

        /// <summary>
        /// Collecting the node's files starts as soon as the window shows.
        /// </summary>
        private void frmExportWizard_Shown(object sender, EventArgs e)
        {
            if (Node == null)
                return;
            lStatus.Text = T.Loading.Get(Lang) + "...";
            wrk.RunWorkerAsync(new ExportFileCollector(Node, RecloserHelper.LoadSettings));
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = "*.zip|*.zip";
                dlg.FileName = Path.GetFileName(teFile.Text);
                string dir = Path.GetDirectoryName(teFile.Text);
                if (Directory.Exists(dir))
                    dlg.InitialDirectory = dir;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    teFile.Text = dlg.FileName;
            }
        }

        private void bExport_Click(object sender, EventArgs e)
        {
            string path = teFile.Text.Trim();
            // With no kind of data chosen, the nodes alone are exported.
            if (path.IsEmpty())
                return;
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            ctrlExportOptions.RefreshSizes();
            lStatus.Text = T.Exporting.Get(Lang) + "...";
            ToggleControls(true);
            wrk.RunWorkerAsync(new Exporter(Node, path, Collector, teComments.Text));
        }

        private void wrk_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            if (e.Argument is ExportFileCollector)
            {
                var collector = (ExportFileCollector)e.Argument;
                collector.Load(worker);
                e.Result = collector;
            }
            else if (e.Argument is Exporter)
            {
                ((Exporter)e.Argument).Process(worker);
                e.Result = e.Argument;
            }
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        private void wrk_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is string)
                lStatus.Text = (string)e.UserState;
        }

        private void wrk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            if (closeRequested)
            {
                Close();
                return;
            }
            lStatus.Text = null;
            if (e.Cancelled)
            {
                lStatus.Text = T.S20.Get(Lang);
            }
            else if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, T.Export_error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.Result is ExportFileCollector)
            {
                Collector = (ExportFileCollector)e.Result;
                ctrlExportOptions.Collector = Collector;
                ctrlExportOptions.SetCheckedFlags(eExpDataTypes.All);
            }
            else if (e.Result is Exporter)
            {
                MessageBox.Show(this, teFile.Text, T.Export.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            ToggleControls(false);
        }

        /// <summary>
        /// Closing while a job runs asks it to stop; the window closes once it has.
        /// </summary>
        private void frmExportWizard_FormClosing(object sender, FormClosingEventArgs e)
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
