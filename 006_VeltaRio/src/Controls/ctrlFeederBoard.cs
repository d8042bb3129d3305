using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;
using OBDETO.UI.CMBoard;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of a feeder: its rated voltage and frequency and its reclosers, with links to its
    /// properties and to the settings of all its reclosers side by side.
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
        private FeederNode _feeder;

        public ctrlFeederBoard()
        {
            llProperties = AddLink(() =>
            {
                if (Feeder != null && OnNodePropEditor != null)
                    OnNodePropEditor(new OnNodePropEditorEventArgs(Feeder));
            });
            llViewers = Viewers.Select(wko => AddLink(() =>
            {
                if (Feeder != null && OnShowDataViewer != null)
                    OnShowDataViewer(new OnShowDataViewerEventArgs(wko, Feeder));
            })).ToArray();
            LocalizeControls(this.Lang);
        }

        public event OnNodePropEditorHandler OnNodePropEditor;

        public event OnShowDataViewerHandler OnShowDataViewer;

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
