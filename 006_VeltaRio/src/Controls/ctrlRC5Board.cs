using System;
using System.Drawing;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.RC5.Task;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;
using OBDETO.UI.CMBoard;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of an RC5 recloser: its name and description, the connection panel (USB, COM,
    /// TCP/IP through the RC5 comms service), the connection log, the node properties, links to the
    /// recloser's journals and settings, to its status monitor and to its connection history. A
    /// connect click is first passed to OnConnectClick, then queued to the session manager as an
    /// RC5 connect task, as the CM15 board does for its controller.
    /// </summary>
    public class ctrlRC5Board : LocalizedUserControl
    {
        private readonly Label lName = new Label();
        private readonly Label lDescription = new Label();
        private readonly ctrlConnect ctrlConnect1 = new ctrlConnect();
        private readonly ctrlConnLog ctrlConnLog1 = new ctrlConnLog();
        private readonly ctrlNodeProps ctrlNodeProps1 = new ctrlNodeProps();
        private readonly LinkLabel llProperties = new LinkLabel();
        private readonly LinkLabel llConnectionHistory = new LinkLabel();
        private readonly LinkLabel llStatusMonitor = new LinkLabel();
        private readonly ctrlLinkCmds ctrlLogLinks = new ctrlLinkCmds();
        private readonly ctrlLinkCmds ctrlSettingsLinks = new ctrlLinkCmds();
        private CMSessionManager _sessManager;

        /// <summary>
        /// The connect command blocks made in Init; a recloser without command blocks of its own
        /// gets these when it is shown.
        /// </summary>
        private CmdBlockDto[] BlockForInitRecloser;

        public ctrlRC5Board()
        {
            SuspendLayout();

            lName.Dock = DockStyle.Top;
            lName.Height = 28;
            lName.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            lDescription.Dock = DockStyle.Top;
            lDescription.Height = 36;

            var left = new Panel() { Dock = DockStyle.Left, Width = 240 };
            ctrlConnect1.Dock = DockStyle.Top;
            ctrlConnect1.Height = 260;
            ctrlNodeProps1.Dock = DockStyle.Top;
            ctrlNodeProps1.Height = 112;
            llProperties.Dock = DockStyle.Top;
            llConnectionHistory.Dock = DockStyle.Top;
            llStatusMonitor.Dock = DockStyle.Top;
            left.Controls.Add(llStatusMonitor);
            left.Controls.Add(llConnectionHistory);
            left.Controls.Add(llProperties);
            left.Controls.Add(ctrlNodeProps1);
            left.Controls.Add(ctrlConnect1);

            var right = new Panel() { Dock = DockStyle.Right, Width = 220, AutoScroll = true };
            ctrlSettingsLinks.Dock = DockStyle.Top;
            ctrlLogLinks.Dock = DockStyle.Top;
            right.Controls.Add(ctrlLogLinks);
            right.Controls.Add(ctrlSettingsLinks);

            ctrlConnLog1.Dock = DockStyle.Fill;

            Controls.Add(ctrlConnLog1);
            Controls.Add(right);
            Controls.Add(left);
            Controls.Add(lDescription);
            Controls.Add(lName);

            ctrlConnect1.OnConnect += ctrlConnect1_OnConnect;
            llProperties.LinkClicked += llProperties_LinkClicked;
            llConnectionHistory.LinkClicked += llConnectionHistory_LinkClicked;
            llStatusMonitor.LinkClicked += llStatusMonitor_LinkClicked;
            ctrlLogLinks.OnShowDataViewer += ctrlLinks_OnShowDataViewer;
            ctrlSettingsLinks.OnShowDataViewer += ctrlLinks_OnShowDataViewer;

            ResumeLayout();

            LocalizeControls(this.Lang);
            SetRecloser(null, null);
        }

        /// <summary>
        /// Raised on a connect, disconnect or cancel click, before the board acts on it.
        /// </summary>
        public event OnConnectHandler OnConnectClick;

        public event OnNodePropEditorHandler OnNodePropEditor;

        private Metabase Meta { get; set; }
        private bool DevMode { get; set; }
        private eBuildTypes BuildType { get; set; }
        private RecloserNode Recloser { get; set; }
        private FeederNode Feeder { get; set; }

        public CMSessionManager SessManager
        {
            get { return _sessManager; }
            set { _sessManager = value; ctrlConnect1.SessManager = value; }
        }

        public void Init(Metabase meta)
        {
            Meta = meta;
            var lang = this.Lang;
            BlockForInitRecloser = CmdBlockMaker.CreateConnectCmds(meta, eDevSeries.RC5, lang);
            ctrlConnect1.Init(meta, eDevSeries.RC5, BlockForInitRecloser);
            ctrlSettingsLinks.Init(CmdBlockMaker.CreateSettingsCmds(meta, eDevSeries.RC5, lang));
            ctrlLogLinks.Init(CmdBlockMaker.CreateLogCmds(meta, eDevSeries.RC5, lang));
            ctrlConnLog1.SetLang(meta, lang);
        }

        /// <summary>
        /// The feeder is set before the recloser, as the connect handler reads both.
        /// </summary>
        public void SetRecloser(RecloserNode recloser, FeederNode feeder)
        {
            Feeder = feeder;
            Recloser = recloser;

            if (recloser != null && !recloser.HasCmdBlocks && BlockForInitRecloser != null)
                recloser.LoadCmdBlocks(BlockForInitRecloser);

            lName.Text = recloser != null ? recloser.Name : null;
            lDescription.Text = recloser != null ? recloser.Description : null;
            ctrlConnect1.SetRecloser(recloser);
            // Detached nodes cannot be connected.
            ctrlConnect1.Enabled = recloser != null && !recloser.IsDetached;
            ctrlConnLog1.SetRecloser(recloser);
            ctrlNodeProps1.Node = recloser;
            ctrlLogLinks.SetNode(recloser);
            ctrlSettingsLinks.SetNode(recloser);
            llProperties.Enabled = recloser != null;
            llConnectionHistory.Enabled = recloser != null;
            // The monitor shows the state the controller sends, so it needs a live connection.
            llStatusMonitor.Enabled = recloser != null && recloser.Online;

            if (recloser != null)
                RefreshSessionData();
        }

        public void RefreshSessionData()
        {
            if (Recloser == null)
                return;
            ctrlConnect1.RefreshSessionData();
            ctrlConnLog1.RefreshSessionData();
            ctrlConnect1.DataChanged();
            llStatusMonitor.Enabled = Recloser.Online;
        }

        /// <summary>
        /// Connects the current recloser over USB, as the USB hint asks.
        /// </summary>
        public void ConnectUSB()
        {
            ctrlConnect1.ConnectUSB();
        }

        public void SetDevMode(bool mode)
        {
            DevMode = mode;
            ctrlConnect1.SetDevMode(mode);
            ctrlConnLog1.SetDevMode(mode);
            ctrlLogLinks.SetDevMode(mode);
            ctrlSettingsLinks.SetDevMode(mode);
        }

        public void SetBuildType(eBuildTypes buildType)
        {
            BuildType = buildType;
            ctrlConnect1.SetBuildType(buildType);
            ctrlLogLinks.SetBuildType(buildType);
            ctrlSettingsLinks.SetBuildType(buildType);
        }

        /// <summary>
        /// This board has no main-switch command panel, so there is nothing to show or hide.
        /// </summary>
        public void SetMainSwitchVisibility(bool visible)
        {
        }

        public void LoadSettings()
        {
        }

        public void SaveSettings()
        {
        }

        public override void SetLang(eLangs lang)
        {
            base.SetLang(lang);
            if (Meta != null)
                ctrlConnLog1.SetLang(Meta, lang);
            ctrlConnect1.SetLang(lang);
            ctrlLogLinks.SetLang(lang);
            ctrlSettingsLinks.SetLang(lang);
        }

        protected override void LocalizeControls(eLangs lang)
        {
            llProperties.Text = T.S471.Get(lang);
            llConnectionHistory.Text = T.ConnectionHistory.Get(lang);
            llStatusMonitor.Text = T.Status_monitor.Get(lang);
        }

        private void ctrlConnect1_OnConnect(OnConnectEventArgs e)
        {
            if (OnConnectClick != null)
                OnConnectClick(e);

            if (Recloser == null || SessManager == null)
                return;

            var session = SessManager.GetSession(Recloser.vId, true);

            if (e.Mode == eConnButtonMode.Connect)
            {
                if (!Recloser.IsDevAssociated)
                    Recloser.LastConnectionCfg = e.Cfg;

                // Each attempt takes a new session id, which also names its connection log file.
                int sessId = ++Recloser.MaxSessionId;
                string logPath = Recloser.GetConnLogPath(sessId, true);

                var task = new RC5ConnectTask(Recloser.vId, logPath, Recloser.iDeviceId ?? 0, e.Cfg, sessId, Properties.Settings.Default.SaveSessRawResponce);
                // The config is saved to the database only once the task is accepted.
                if (SessManager.EnqueueConnectTask(task))
                {
                    Recloser.LastConnectionCfg = e.Cfg;
                    Recloser.FDb.Save();
                }
            }
            else if (e.Mode == eConnButtonMode.Disconnect && session != null && session.State == eSessionState.Connected)
            {
                session.EnqueueTask_Disconnect();
            }
            else if (e.Mode == eConnButtonMode.CancelConnect && session != null && session.State == eSessionState.Connecting)
            {
                session.EnqueueTask_Disconnect();
            }

            RefreshSessionData();
        }

        private void llProperties_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Recloser != null && OnNodePropEditor != null)
                OnNodePropEditor(new OnNodePropEditorEventArgs(Recloser));
        }

        private void llStatusMonitor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Recloser == null)
                return;
            Cursor = Cursors.WaitCursor;
            UiHelper.ShowRecloserStatusMonitor(Recloser, Meta, Lang, DevMode, BuildType);
            Cursor = Cursors.Default;
        }

        private void ctrlLinks_OnShowDataViewer(OnShowDataViewerEventArgs e)
        {
            if (Recloser == null)
                return;
            Cursor = Cursors.WaitCursor;
            UiHelper.ShowDataViewer(Recloser, e.DataType, Meta, Lang, DevMode, BuildType, SessManager);
            Cursor = Cursors.Default;
        }

        private void llConnectionHistory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UiHelper.ShowDataViewer(Recloser, eWellknownObjects.AsmConnectionInfo, Meta, Lang, DevMode, BuildType, null);
        }
    }
}
