using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace VeltaRio.Forms
{
    /// <summary>
    /// Asks whether a database is to be deleted, and whether its files on disk go too (unchecked at
    /// first, so a plain OK only takes the database out of the tree).
    /// </summary>
    public class dlgDelDBConfirm : frmDialogBase
    {
        private readonly Label lQuestion = new Label();
        private readonly Label lFolder = new Label();
        private readonly CheckBox ceDeleteFiles = new CheckBox();
        private readonly DatabaseNode DbNode;

        public dlgDelDBConfirm(DatabaseNode dbNode, eLangs lang)
        {
            DbNode = dbNode;
            Culture = lang.ToCulture();
            ceDeleteFiles.AutoSize = true;
            AddField(lQuestion, new Label() { AutoSize = true, Text = dbNode.Name });
            AddField(lFolder, new Label() { AutoSize = true, Text = dbNode.FDb != null ? dbNode.FDb.RootDir : null });
            AddField(new Label(), ceDeleteFiles);
            LocalizeControls(Lang);
        }

        /// <summary>
        /// Whether the database folder is to be deleted from disk as well.
        /// </summary>
        public bool DeleteFiles
        {
            get { return ceDeleteFiles.Checked; }
        }

        protected override void LocalizeControls(eLangs lang)
        {
            Text = T.DeleteDatabaseTitle.Get(lang);
            lQuestion.Text = T.DeleteDatabaseMsg.Get(lang);
            lFolder.Text = T.Folder.Get(lang);
            ceDeleteFiles.Text = T.Delete.Get(lang) + ": " + T.Folder.Get(lang);
            LocalizeButtons(lang);
        }
    }
}
