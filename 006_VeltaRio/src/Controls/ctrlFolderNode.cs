using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of a folder: how many feeders and reclosers it holds, with links to the settings of
    /// all the reclosers in it side by side.
    /// </summary>
    public class ctrlFolderNode : ctrlNodeBoardBase
    {
        private static readonly eWellknownObjects[] Viewers =
        {
            eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs,
            eWellknownObjects.UDDGStngs, eWellknownObjects.SysState,
        };

        private readonly LinkLabel[] llViewers;
        private FolderNode _folder;

        public ctrlFolderNode()
        {
            llViewers = Viewers.Select(wko => AddLink(() =>
            {
                if (Folder != null && OnShowDataViewer != null)
                    OnShowDataViewer(new OnShowDataViewerEventArgs(wko, Folder));
            })).ToArray();
            LocalizeControls(this.Lang);
        }

        public event OnShowDataViewerHandler OnShowDataViewer;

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
        }

        protected override void LocalizeControls(eLangs lang)
        {
            for (int i = 0; i < Viewers.Length; i++)
                llViewers[i].Text = T.GetWkoName(Viewers[i], lang);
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
