using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of a folder: how many feeders and reclosers it holds, with links to the settings of
    /// all the reclosers in it side by side, to their logs and connection history.
    /// </summary>
    public class ctrlFolderNode : ctrlNodeBoardBase
    {
        private static readonly eWellknownObjects[] Viewers =
        {
            eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs,
            eWellknownObjects.UDDGStngs, eWellknownObjects.SysState,
        };

        private readonly LinkLabel[] llViewers;
        private readonly LinkLabel llConnectionHistory;
        private FolderNode _folder;

        public ctrlFolderNode()
        {
            llViewers = Viewers.Select(wko => AddLink(() => ShowDataViewer(wko))).ToArray();
            llConnectionHistory = AddLink(() => ShowDataViewer(eWellknownObjects.ConnectionHistory));
            LocalizeControls(this.Lang);
        }

        public event OnShowDataViewerHandler OnShowDataViewer;

        private void ShowDataViewer(eWellknownObjects wko)
        {
            if (Folder != null && OnShowDataViewer != null)
                OnShowDataViewer(new OnShowDataViewerEventArgs(wko, Folder));
        }

        private Metabase Meta { get; set; }

        public FolderNode Folder
        {
            get { return _folder; }
            set
            {
                _folder = value;
                ShowNode(value);
                RefreshProps(this.Lang);
            }
        }

        public void Init(Metabase meta, bool devMode, eBuildTypes buildType)
        {
            Meta = meta;
            // the logs of its reclosers, as the recloser boards name them
            foreach (var log in CmdBlockMaker.CreateLogCmds(meta, this.Lang))
                AddLink(() => ShowDataViewer(log.Wko)).Text = log.Name;
        }

        protected override void LocalizeControls(eLangs lang)
        {
            for (int i = 0; i < Viewers.Length; i++)
                llViewers[i].Text = T.GetWkoName(Viewers[i], lang);
            llConnectionHistory.Text = T.ConnectionHistory.Get(lang);
            RefreshProps(lang);
        }

        private void RefreshProps(eLangs lang)
        {
            var f = _folder;
            if (f == null)
            {
                ShowProps();
                return;
            }
            var all = f.GetChilds(true) ?? new BaseNode[0];
            ShowProps(
                T.S51.Get(lang), all.Count(o => o is FeederNode).ToString(),
                T.S50.Get(lang), all.Count(o => o is RecloserNode).ToString());
        }
    }
}
