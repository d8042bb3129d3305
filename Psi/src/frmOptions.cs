using System;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Localization;
using Psi.Properties;

namespace Psi
{
    /// <summary>
    /// Station options: interface language, workplace (with its production operation from
    /// AISUiK) and the log folder. OK saves them to the user settings.
    /// </summary>
    public class frmOptions : Form
    {
        static readonly TDict WorkplaceName = new TDict("Workplace", "Рабочее место");
        static readonly TDict LogDirName = new TDict("Log folder", "Папка журналов");

        readonly eLangs Lang;
        readonly CswProductionOperation[] ProdOperations;

        readonly Label lLanguage = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        readonly ComboBox cbLanguage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "cbLanguage" };
        readonly Label lWorkplace = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        readonly ComboBox cbWorkplace = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "cbWorkplace" };
        readonly Label lLogDir = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        readonly TextBox teLogDir = new TextBox { Dock = DockStyle.Fill, Name = "teLogDir" };
        readonly Button bLogDir = new Button { Text = "...", Width = 30, Name = "bLogDir" };
        readonly Button bOK = new Button { DialogResult = DialogResult.OK, Name = "bOK" };
        readonly Button bCancel = new Button { DialogResult = DialogResult.Cancel, Name = "bCancel" };

        static readonly eLangs[] Languages = { eLangs.RU, eLangs.EN };

        class WorkplaceItem
        {
            public int No;
            public string Text;
            public override string ToString() { return Text; }
        }

        public frmOptions(CswProductionOperation[] prodOperations, eLangs lang)
        {
            Lang = lang;
            ProdOperations = prodOperations ?? new CswProductionOperation[0];

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(480, 150);
            AcceptButton = bOK;
            CancelButton = bCancel;

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.Controls.Add(lLanguage, 0, 0);
            table.Controls.Add(cbLanguage, 1, 0);
            table.Controls.Add(lWorkplace, 0, 1);
            table.Controls.Add(cbWorkplace, 1, 1);
            table.Controls.Add(lLogDir, 0, 2);
            table.Controls.Add(teLogDir, 1, 2);
            table.Controls.Add(bLogDir, 2, 2);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, AutoSize = true };
            buttons.Controls.Add(bCancel);
            buttons.Controls.Add(bOK);
            table.Controls.Add(buttons, 0, 3);
            table.SetColumnSpan(buttons, 3);
            table.SetColumnSpan(cbLanguage, 2);
            table.SetColumnSpan(cbWorkplace, 2);
            Controls.Add(table);

            foreach (eLangs l in Languages) cbLanguage.Items.Add(l);
            eLangs current;
            cbLanguage.SelectedItem = Enum.TryParse(Settings.Default.Language, out current) && Languages.Contains(current) ? current : lang;

            // Workplaces 1-3, each named after its production operation when AISUiK lists one.
            for (int no = 1; no <= 3; no++)
            {
                var op = ProdOperations.FirstOrDefault(o => o.Workplace == no);
                var item = new WorkplaceItem { No = no, Text = op == null ? no.ToString() : Helper.Fill("{0} - {1}", no, op.CompositeName) };
                cbWorkplace.Items.Add(item);
                if (no == Settings.Default.Workplace) cbWorkplace.SelectedItem = item;
            }

            teLogDir.Text = Settings.Default.LogDir;
            bLogDir.Click += bLogDir_Click;
            bOK.Click += bOK_Click;
            Load += (s, e) => PsiUISettings.S.ApplyWnd(this);
            FormClosing += (s, e) => PsiUISettings.S.SaveWnd(this);

            LocalizeControls(lang);
        }

        void bLogDir_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = teLogDir.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK) teLogDir.Text = dlg.SelectedPath;
            }
        }

        void bOK_Click(object sender, EventArgs e)
        {
            Settings.Default.Language = cbLanguage.SelectedItem.ToString();
            if (cbWorkplace.SelectedItem != null) Settings.Default.Workplace = ((WorkplaceItem)cbWorkplace.SelectedItem).No;
            Settings.Default.LogDir = teLogDir.Text;
            Settings.Default.Save();
        }

        void LocalizeControls(eLangs lang)
        {
            Text = T.S451.Get(lang);
            lLanguage.Text = T.Language.Get(lang);
            lWorkplace.Text = WorkplaceName.Get(lang);
            lLogDir.Text = LogDirName.Get(lang);
            bOK.Text = T.OK.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);
        }
    }
}
