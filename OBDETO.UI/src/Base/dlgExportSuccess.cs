using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.Localization;

namespace OBDETO.UI
{
    /// <summary>
    /// Tells that an export was written and offers to open the file or the folder holding it.
    /// </summary>
    public class dlgExportSuccess : XtraForm
    {
        private readonly string fPath;

        public dlgExportSuccess(string path, eLangs lang)
        {
            fPath = path;
            Text = T.Export.Get(lang);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(440, 100);

            var lPath = new Label { Text = path, Location = new Point(10, 10), Size = new Size(420, 40), Name = "lPath" };
            var bFile = new SimpleButton { Text = T.open.Get(lang), Location = new Point(170, 66), Size = new Size(80, 24), Name = "bOpenFile" };
            var bFolder = new SimpleButton { Text = T.Folder.Get(lang), Location = new Point(260, 66), Size = new Size(80, 24), Name = "bOpenFolder" };
            var bOK = new SimpleButton { Text = "OK", Location = new Point(350, 66), Size = new Size(80, 24), DialogResult = DialogResult.OK };
            bFile.Click += (s, e) => { Open(fPath); Close(); };
            bFolder.Click += (s, e) => { Open(Path.GetDirectoryName(fPath)); Close(); };
            Controls.AddRange(new Control[] { lPath, bFile, bFolder, bOK });
            AcceptButton = bOK;
            CancelButton = bOK;
        }

        private static void Open(string path)
        {
            try { Process.Start(path); }
            catch (Exception x) { XtraMessageBox.Show(x.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }
    }
}
