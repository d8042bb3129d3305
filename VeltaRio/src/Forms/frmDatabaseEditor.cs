using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using VeltaRio.UIS;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Edits a database node: its name, description and time zone. Made for a new database it also
    /// asks for the folder the database goes into; the database's own folder is then that folder
    /// plus the name. Names must be set, at most 30 characters and unique among the databases.
    /// </summary>
    public class frmDatabaseEditor : frmDialogBase
    {
        private readonly Label lName = new Label();
        private readonly Label lDescription = new Label();
        private readonly Label lTimeZone = new Label();
        private readonly Label lFolder = new Label();
        private readonly TextBox teName = new TextBox();
        private readonly TextBox teDescription = new TextBox();
        private readonly ComboBox cbTimeZone = new ComboBox();
        private readonly TextBox teFolder = new TextBox();
        private readonly Button bBrowse = new Button();
        private static readonly TDict TimeZoneCaption = new TDict("Time zone", "Часовой пояс");

        private readonly FeederTree Tree;
        private readonly bool IsNew;

        /// <summary>
        /// For a new database, to be made in a folder under parentFolder.
        /// </summary>
        public frmDatabaseEditor(string name, string parentFolder, FeederTree tree, eLangs lang)
            : this(new DatabaseNode(0, name), tree, lang, true)
        {
            teFolder.Text = parentFolder;
        }

        /// <summary>
        /// For the properties of an existing database; the node itself is not changed, the edits
        /// land in a copy returned as Database.
        /// </summary>
        public frmDatabaseEditor(DatabaseNode dbNode, FeederTree tree, eLangs lang)
            : this(dbNode.Clone(), tree, lang, false)
        {
        }

        private frmDatabaseEditor(DatabaseNode database, FeederTree tree, eLangs lang, bool isNew)
        {
            Culture = lang.ToCulture();
            Tree = tree;
            IsNew = isNew;
            Database = database;

            teName.MaxLength = database.NameMaxLen;
            teName.Text = database.Name;
            teDescription.Text = database.Description;
            cbTimeZone.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTimeZone.Items.Add("");
            foreach (var tz in TimeZoneInfo.GetSystemTimeZones())
                cbTimeZone.Items.Add(tz.Id);
            cbTimeZone.SelectedItem = database.TimeZoneId ?? "";
            if (cbTimeZone.SelectedIndex < 0)
                cbTimeZone.SelectedIndex = 0;

            AddField(lName, teName);
            AddField(lDescription, teDescription);
            AddField(lTimeZone, cbTimeZone);
            if (isNew)
            {
                var pnlFolder = new Panel() { Height = teFolder.PreferredHeight + 2 };
                teFolder.Dock = DockStyle.Fill;
                bBrowse.Text = "...";
                bBrowse.Width = 30;
                bBrowse.Dock = DockStyle.Right;
                bBrowse.Click += bBrowse_Click;
                pnlFolder.Controls.Add(teFolder);
                pnlFolder.Controls.Add(bBrowse);
                AddField(lFolder, pnlFolder);
            }
            LocalizeControls(Lang);
        }

        /// <summary>
        /// The database node with the entered values.
        /// </summary>
        public DatabaseNode Database { get; private set; }

        /// <summary>
        /// The folder of the new database: the chosen folder plus the name.
        /// </summary>
        public string Folder { get; private set; }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = IsNew ? T.S93.Get(lang) : T.S471.Get(lang);
            lName.Text = T.Name.Get(lang);
            lDescription.Text = T.Description.Get(lang);
            lTimeZone.Text = TimeZoneCaption.Get(lang);
            lFolder.Text = T.Folder.Get(lang);
            LocalizeButtons(lang);
        }

        protected override bool ValidateInput()
        {
            string name = teName.Text.Trim();
            if (name.IsEmpty())
            {
                errors.SetError(teName, T.S89.Get(Lang));
                return false;
            }
            bool exist = Tree != null && Tree.GetAll<DatabaseNode>().Any(o => o.vId != Database.vId && !o.Name.IsEmpty() && o.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (exist)
            {
                errors.SetError(teName, T.S47.Get(Lang));
                return false;
            }
            if (IsNew)
            {
                string parent = teFolder.Text.Trim();
                // The default folder the dialog offers (My Documents\OBDETO Lite\Databases) is made
                // on first use; any other folder must exist.
                if (parent == PathService.DefaultDatabasesDir && !Directory.Exists(parent))
                    Directory.CreateDirectory(parent);
                if (parent.IsEmpty() || !Directory.Exists(parent))
                {
                    errors.SetError(teFolder, T.S48.Get(Lang));
                    return false;
                }
                string dir = Path.Combine(parent, name.ReplaceInvalidPathChars());
                if (FeederDatabase.Exists(dir))
                {
                    errors.SetError(teName, T.S47.Get(Lang));
                    return false;
                }
                Folder = dir;
                UISettings.S.frmDatabaseEditor_Folder = parent;
            }

            Database.Name = name;
            Database.Description = teDescription.Text;
            Database.TimeZoneId = (cbTimeZone.SelectedItem as string).IsEmpty() ? null : (string)cbTimeZone.SelectedItem;
            return true;
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = teFolder.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    teFolder.Text = dlg.SelectedPath;
            }
        }
    }
}
