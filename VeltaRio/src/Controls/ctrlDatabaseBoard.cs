using System;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.CMBoard;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of a database node: its name, description, folder and dates, with links to its
    /// properties and to detach or attach it.
    /// </summary>
    public class ctrlDatabaseBoard : ctrlNodeBoardBase
    {
        private readonly LinkLabel llProperties;
        private readonly LinkLabel llDeatach;
        private DatabaseNode _database;

        public ctrlDatabaseBoard()
        {
            llProperties = AddLink(() =>
            {
                if (Database != null && OnNodePropEditor != null)
                    OnNodePropEditor(new OnNodePropEditorEventArgs(Database));
            });
            llDeatach = AddLink(DeatachClick);
            LocalizeControls(this.Lang);
        }

        public event OnNodePropEditorHandler OnNodePropEditor;

        /// <summary>
        /// Raised when the user detaches or attaches the database.
        /// </summary>
        public event OnDbDeatachHandler OnDeatach;

        public DatabaseNode Database
        {
            get { return _database; }
            set
            {
                _database = value;
                ShowNode(value);
                RefreshProps(this.Lang);
            }
        }

        /// <summary>
        /// Tells the user which reclosers of the database are online and have to be disconnected
        /// before it can be detached.
        /// </summary>
        public static void ShowDisconnectReclosersPrompt(DatabaseNode db, eLangs lang)
        {
            var all = db.GetChilds(true);
            var online = all == null ? new BaseNode[0] : all.Where(c => c is RecloserNode && ((RecloserNode)c).Online).ToArray();
            string reclosers = Helper.Join(online.Select(s => s.GetReadablePath(" => ", db)), Environment.NewLine);
            XtraMessageBox.Show(T.Disconnect_following_reclosers_first.Get(lang) + ":" + Environment.NewLine + reclosers,
                T.Warning.Get(lang), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void LoadSettings()
        {
        }

        public void SaveSettings()
        {
        }

        protected override void LocalizeControls(eLangs lang)
        {
            llProperties.Text = T.S471.Get(lang);
            RefreshProps(lang);
        }

        private void RefreshProps(eLangs lang)
        {
            var db = _database;
            if (db == null)
            {
                ShowProps();
                return;
            }
            ShowProps(
                T.Database.Get(lang), db.FDb != null ? db.FDb.RootDir : null,
                T.CreationDate.Get(lang), db.CDate.ToString());
            llDeatach.Text = db.Detached ? T.AttachDatabase.Get(lang) : T.DeattachDatabase.Get(lang);
        }

        /// <summary>
        /// A database holding online reclosers is not detached; the user is told which ones to
        /// disconnect first.
        /// </summary>
        private void DeatachClick()
        {
            var db = Database;
            if (db == null)
                return;
            bool deatach = !db.Detached;
            if (deatach && db.ContainsOnline)
            {
                ShowDisconnectReclosersPrompt(db, Lang);
                return;
            }
            if (OnDeatach != null)
                OnDeatach(new OnDbDeatachEventArgs(db, deatach));
            RefreshProps(Lang);
        }
    }
}
