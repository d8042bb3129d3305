using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of a database whose folder is gone: it names the folder that was looked for.
    /// </summary>
    public class ctrlNotFoundDatabaseBoard : ctrlNodeBoardBase
    {
        private NotFoundDatabaseNode _database;

        public ctrlNotFoundDatabaseBoard()
        {
            LocalizeControls(this.Lang);
        }

        public NotFoundDatabaseNode Database
        {
            get { return _database; }
            set
            {
                _database = value;
                ShowNode(value);
                LocalizeControls(this.Lang);
            }
        }

        protected override void LocalizeControls(eLangs lang)
        {
            if (_database == null)
                ShowProps();
            else
                ShowProps(T.S483.Get(lang), _database.FDb != null ? _database.FDb.RootDir : null);
        }
    }
}
