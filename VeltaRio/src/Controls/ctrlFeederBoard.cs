using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;
using OBDETO.UI.CMBoard;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of a feeder: its rated voltage and frequency and its reclosers, with links to its
    /// properties, to the settings of all its reclosers side by side, to their logs and connection history.
    /// </summary>
    public class ctrlFeederBoard : ctrlNodeBoardBase
    {
        /// <summary>
        /// The settings a feeder shows for all its reclosers at once.
        /// </summary>
        private static readonly eWellknownObjects[] Viewers =
        {
            eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs,
            eWellknownObjects.UDDGStngs, eWellknownObjects.SysState,
        };

        private readonly LinkLabel llProperties;
        private readonly LinkLabel[] llViewers;
        private readonly LinkLabel llConnectionHistory;
        private FeederNode _feeder;

        public ctrlFeederBoard()
        {
            llProperties = AddLink(() =>
            {
                if (Feeder != null && OnNodePropEditor != null)
                    OnNodePropEditor(new OnNodePropEditorEventArgs(Feeder));
            });
            llViewers = Viewers.Select(wko => AddLink(() => ShowDataViewer(wko))).ToArray();
            llConnectionHistory = AddLink(() => ShowDataViewer(eWellknownObjects.ConnectionHistory));
            LocalizeControls(this.Lang);
        }

        public event OnNodePropEditorHandler OnNodePropEditor;

        public event OnShowDataViewerHandler OnShowDataViewer;

        private void ShowDataViewer(eWellknownObjects wko)
        {
            if (Feeder != null && OnShowDataViewer != null)
                OnShowDataViewer(new OnShowDataViewerEventArgs(wko, Feeder));
        }

        private Metabase Meta { get; set; }

        public FeederNode Feeder
        {
            get { return _feeder; }
            set
            {
                _feeder = value;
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

        public void LoadSettings()
        {
        }

        public void SaveSettings()
        {
        }

        protected override void LocalizeControls(eLangs lang)
        {
            llProperties.Text = T.S471.Get(lang);
            for (int i = 0; i < Viewers.Length; i++)
                llViewers[i].Text = T.GetWkoName(Viewers[i], lang);
            llConnectionHistory.Text = T.ConnectionHistory.Get(lang);
            RefreshProps(lang);
        }

        private void RefreshProps(eLangs lang)
        {
            var f = _feeder;
            if (f == null)
            {
                ShowProps();
                return;
            }
            var reclosers = f.GetReclosers();
            ShowProps(
                T.S561.Get(lang), f.RatedVoltage.ToString(),
                T.S562.Get(lang), f.RatedFrequency.ToString(),
                T.S50.Get(lang), reclosers == null ? "0" : reclosers.Length.ToString());
        }
    }
}
