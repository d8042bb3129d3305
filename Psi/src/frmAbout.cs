using System;
using System.Text;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Localization;

namespace Psi
{
    /// <summary>
    /// Program, version, metabase and executable path. Two clicks on the header reveal the
    /// developer-mode checkbox (shown at once when developer mode is on); the caller reads
    /// DevMode after OK.
    /// </summary>
    public class frmAbout : Form
    {
        readonly eLangs Lang;
        readonly bool InitialDevMode;
        int headerClicks = 0;

        readonly Label llHeader = new Label { AutoSize = true, Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold), Name = "llHeader" };
        readonly Label lProduct = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        readonly TextBox teProduct = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, Name = "teProduct" };
        readonly Label lMetabaseVer = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        readonly TextBox teMetabaseVer = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, Name = "teMetabaseVer" };
        readonly Label lExePath = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        readonly TextBox teExePath = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, Name = "teExePath" };
        readonly Label lDevMode = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        readonly CheckBox cbDevMode = new CheckBox { AutoSize = true, Name = "cbDevMode" };
        readonly Button bCopyInfo = new Button { AutoSize = true, Name = "bCopyInfo" };
        readonly Button bOK = new Button { DialogResult = DialogResult.OK, Name = "bOK" };

        public frmAbout(Metabase meta, eLangs lang, bool devMode)
        {
            Lang = lang;
            InitialDevMode = devMode;

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 220);
            AcceptButton = bOK;
            CancelButton = bOK;

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(llHeader, 0, 0);
            table.SetColumnSpan(llHeader, 2);
            table.Controls.Add(lProduct, 0, 1);
            table.Controls.Add(teProduct, 1, 1);
            table.Controls.Add(lMetabaseVer, 0, 2);
            table.Controls.Add(teMetabaseVer, 1, 2);
            table.Controls.Add(lExePath, 0, 3);
            table.Controls.Add(teExePath, 1, 3);
            table.Controls.Add(lDevMode, 0, 4);
            table.Controls.Add(cbDevMode, 1, 4);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, AutoSize = true };
            buttons.Controls.Add(bOK);
            buttons.Controls.Add(bCopyInfo);
            table.Controls.Add(buttons, 0, 5);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);

            cbDevMode.Checked = devMode;
            SetDevModeVisible(devMode);
            llHeader.Text = Helper.Fill("Psi  {0}", Application.ProductVersion);
            teProduct.Text = T.Recloser_acceptanse_tests.Get(lang);
            teMetabaseVer.Text = meta == null ? null : meta.GetProp("DbDataVer");
            teExePath.Text = Application.ExecutablePath;

            llHeader.Click += llHeader_Click;
            cbDevMode.CheckedChanged += (s, e) => RefreshDevModeText(Lang);
            bCopyInfo.Click += bCopyInfo_Click;
            Load += (s, e) => PsiUISettings.S.ApplyWnd(this);
            FormClosing += (s, e) => PsiUISettings.S.SaveWnd(this);

            LocalizeControls(lang);
        }

        /// <summary>
        /// The checkbox state; the caller saves it after OK.
        /// </summary>
        public bool DevMode { get { return cbDevMode.Checked; } }

        void SetDevModeVisible(bool visible)
        {
            lDevMode.Visible = visible;
            cbDevMode.Visible = visible;
        }

        void RefreshDevModeText(eLangs lang)
        {
            cbDevMode.Text = (cbDevMode.Checked ? T.DevModeEnabled : T.DevModeDisabled).Get(lang);
        }

        void llHeader_Click(object sender, EventArgs e)
        {
            // The first click only counts; the second reveals the toggle.
            if (headerClicks >= 1 && !InitialDevMode)
            {
                SetDevModeVisible(true);
                RefreshDevModeText(Lang);
            }
            else
                headerClicks++;
        }

        void bCopyInfo_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Product     : Psi v{0}", Application.ProductVersion).AppendLine();
            sb.AppendFormat("Metabase    : {0}", teMetabaseVer.Text).AppendLine();
            sb.AppendFormat("ExePath     : {0}", teExePath.Text).AppendLine();
            sb.AppendFormat("Language    : {0}", Lang).AppendLine();
            sb.AppendFormat("DevMode     : {0}", InitialDevMode).AppendLine();
            Clipboard.SetText(sb.ToString());
        }

        void LocalizeControls(eLangs lang)
        {
            Text = T.AboutWndHdr.Get(lang);
            lProduct.Text = T.Product__.Get(lang);
            lMetabaseVer.Text = T.Metabase__.Get(lang);
            lExePath.Text = T.Executable_path__.Get(lang);
            lDevMode.Text = T.DeveloperMode__.Get(lang);
            bCopyInfo.Text = T.CopyInfo.Get(lang);
            bOK.Text = T.OK.Get(lang);
            RefreshDevModeText(lang);
        }
    }
}
