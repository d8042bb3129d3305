using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.RC5.Task;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.UI;
using OBDETO.UI.CMBoard;
using VeltaRio.Forms;

namespace VeltaRio.Controls
{
    /// <summary>
    /// The board of an RC5 recloser: its name and description, the connection panel (USB, COM,
    /// TCP/IP through the RC5 comms service), the connection log, the node properties, links to the
    /// recloser's journals and settings (read, erase, and the settings profile commands), to its
    /// status monitor, hardware info, firmware upgrade and connection history. A connect click is
    /// first passed to OnConnectClick, then queued to the session manager as an RC5 connect task,
    /// as the CM15 board does for its controller.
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
        private readonly Button bViewHwInfo = new Button();
        private readonly Button bFwUpdate = new Button();
        private readonly ctrlLogCmds ctrlLogCmds1 = new ctrlLogCmds();
        private readonly ctrlSettingsCmds ctrlSettingsCmds1 = new ctrlSettingsCmds();
        private readonly SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        private readonly OpenFileDialog openFileDialog1 = new OpenFileDialog();
        private CMSessionManager _sessManager;

        /// <summary>
        /// The connect, journal and settings command blocks made in Init; a recloser without
        /// command blocks of its own gets these when it is shown.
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
            bViewHwInfo.Dock = DockStyle.Top;
            bFwUpdate.Dock = DockStyle.Top;
            left.Controls.Add(bFwUpdate);
            left.Controls.Add(bViewHwInfo);
            left.Controls.Add(llStatusMonitor);
            left.Controls.Add(llConnectionHistory);
            left.Controls.Add(llProperties);
            left.Controls.Add(ctrlNodeProps1);
            left.Controls.Add(ctrlConnect1);

            var cmds = new Panel() { Dock = DockStyle.Fill, AutoScroll = true };
            ctrlSettingsCmds1.Dock = DockStyle.Top;
            ctrlLogCmds1.Dock = DockStyle.Top;
            cmds.Controls.Add(ctrlLogCmds1);
            cmds.Controls.Add(ctrlSettingsCmds1);

            ctrlConnLog1.Dock = DockStyle.Bottom;
            ctrlConnLog1.Height = 200;

            Controls.Add(cmds);
            Controls.Add(ctrlConnLog1);
            Controls.Add(left);
            Controls.Add(lDescription);
            Controls.Add(lName);

            ctrlConnect1.OnConnect += ctrlConnect1_OnConnect;
            ctrlConnect1.OnCommand += ctrlCmd_OnCommand;
            llProperties.LinkClicked += llProperties_LinkClicked;
            llConnectionHistory.LinkClicked += llConnectionHistory_LinkClicked;
            llStatusMonitor.LinkClicked += llStatusMonitor_LinkClicked;
            bViewHwInfo.Click += bViewHwInfo_Click;
            bFwUpdate.Click += bFwUpdate_Click;
            foreach (var c in new ctrlDataCmdsBase[] { ctrlLogCmds1, ctrlSettingsCmds1 })
            {
                c.OnShowDataViewer += ctrlLinks_OnShowDataViewer;
                c.OnCommand += ctrlCmd_OnCommand;
            }
            ctrlLogCmds1.OnEraseAllLogsCommand += ctrlLogCmds1_OnEraseAllLogsCommand;
            ctrlSettingsCmds1.OnCreateDefaultProfile += ctrlSettingsCmds1_OnCreateDefaultProfile;
            ctrlSettingsCmds1.OnUploadSettings += ctrlSettingsCmds1_OnUploadSettings;
            ctrlSettingsCmds1.OnExport += ctrlSettingsCmds1_OnExport;
            ctrlSettingsCmds1.OnImport += ctrlSettingsCmds1_OnImport;
            ctrlSettingsCmds1.OnDelete += ctrlSettingsCmds1_OnDelete;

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
            var connectCmds = CmdBlockMaker.CreateConnectCmds(meta, eDevSeries.RC5, lang);
            ctrlConnect1.Init(meta, eDevSeries.RC5, connectCmds);
            var setCmds = CmdBlockMaker.CreateSettingsCmds(meta, eDevSeries.RC5, lang);
            ctrlSettingsCmds1.Init(setCmds, true);
            var logCmds = CmdBlockMaker.CreateLogCmds(meta, eDevSeries.RC5, lang);
            ctrlLogCmds1.Init(logCmds);
            ctrlSettingsCmds1.Height = ctrlSettingsCmds1.MinSize.Height;
            ctrlLogCmds1.Height = ctrlLogCmds1.MinSize.Height;
            BlockForInitRecloser = connectCmds.Concat<CmdBlockDto>(setCmds).Concat(logCmds).ToArray();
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
            ctrlLogCmds1.SetRecloser(recloser);
            ctrlSettingsCmds1.SetRecloser(recloser);
            llProperties.Enabled = recloser != null;
            llConnectionHistory.Enabled = recloser != null;
            // The monitor shows the state the controller sends, so it needs a live connection.
            llStatusMonitor.Enabled = recloser != null && recloser.Online;
            bViewHwInfo.Enabled = bFwUpdate.Enabled = false;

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
            ctrlLogCmds1.DataChanged();
            ctrlSettingsCmds1.DataChanged();
            llStatusMonitor.Enabled = Recloser.Online;
            // Hardware info and firmware upgrade need the versions the connected controller reported.
            bViewHwInfo.Enabled = bFwUpdate.Enabled = Recloser.Online && Recloser.HwInfos != null;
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
            ctrlLogCmds1.SetDevMode(mode);
            ctrlSettingsCmds1.SetDevMode(mode);
        }

        public void SetBuildType(eBuildTypes buildType)
        {
            BuildType = buildType;
            ctrlConnect1.SetBuildType(buildType);
            ctrlLogCmds1.SetBuildType(buildType);
            ctrlSettingsCmds1.SetBuildType(buildType);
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
            ctrlLogCmds1.SetLang(lang);
            ctrlSettingsCmds1.SetLang(lang);
        }

        protected override void LocalizeControls(eLangs lang)
        {
            llProperties.Text = T.S471.Get(lang);
            llConnectionHistory.Text = T.ConnectionHistory.Get(lang);
            llStatusMonitor.Text = T.Status_monitor.Get(lang);
            bViewHwInfo.Text = T.HwVerInfos.Get(lang);
            bFwUpdate.Text = T.S304.Get(lang);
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

                // The controller sends its system state (and with it the hardware versions) every
                // 3 seconds, as on the CM15 board.
                e.Cfg.StateSendIntervalSec = 3;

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

        /// <summary>
        /// Null with no recloser or no session for it.
        /// </summary>
        private CMSession GetRecloserSession()
        {
            if (Recloser == null || SessManager == null)
                return null;
            return SessManager.GetSession(Recloser.vId, true);
        }

        /// <summary>
        /// Read commands of the journal and settings rows, and the firmware upgrade and its cancel.
        /// </summary>
        private void ctrlCmd_OnCommand(OnCommandEventArgs e)
        {
            var session = GetRecloserSession();
            if (session != null)
                session.EnqueueTaskOnCommand(e, Recloser, Lang);
        }

        private void ctrlLogCmds1_OnEraseAllLogsCommand(OnEraseAllLogsCommandEventArgs args)
        {
            var session = GetRecloserSession();
            // The local read info (and, if asked, the files) goes only once the erase is queued.
            if (session != null && session.EnqueueTask_EraseAllLogs(Recloser, args.Blocks.Select(o => o)) != Guid.Empty)
            {
                foreach (var block in args.Blocks)
                {
                    RecloserHelper.ClearJournalReadInfo(Recloser, block);
                    if (args.DeleteFiles)
                        RecloserHelper.EraseJournalFiles(Recloser, block.Wko);
                }
            }
        }

        /// <summary>
        /// Default settings for the recloser type and the feeder's rated values, for the firmware
        /// the wizard picks; as the CM15 board does.
        /// </summary>
        private void ctrlSettingsCmds1_OnCreateDefaultProfile(object sender, EventArgs e)
        {
            if (Recloser == null || Feeder == null || Meta == null)
                return;
            // An Autodetect recloser has no type yet, so no settings structure (as the CM15 board says).
            if (Recloser.RCType < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(T.UnableCreateSettings.Get(Lang), T.Error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var settings = new RC5Settings((int)Feeder.RatedFrequency, Feeder.RatedVoltage, (eRC5RecloserType)Recloser.RCType, Meta, eCMSettingsKinds.Default);
            using (var frm = new frmDefaultSettingsWizard(Meta, Recloser, settings, null, Lang, DevMode, BuildType))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
                var s = frm.Settings.CloneForMergeChanges();
                var assoc = RecloserHelper.ToRecloserFirmwareVersionString(frm.FwVer, Recloser.Series);
                s.MergeChanges(Recloser.RCType, assoc);
                s.Save(Recloser, assoc);
                if (Recloser.FirmwareVersion.IsEmpty())
                {
                    Recloser.FirmwareVersion = assoc;
                    if (Recloser.FDb != null)
                        Recloser.FDb.Save();
                }
                ctrlSettingsCmds1.DataChanged();
            }
        }

        private void ctrlSettingsCmds1_OnUploadSettings(object sender, EventArgs e)
        {
            var session = GetRecloserSession();
            if (session == null || Meta == null)
                return;
            using (var frm = new frmUploadSettings(Recloser, Meta, Lang, DevMode, BuildType, session))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                    session.UploadPreparedSettings(Recloser, Lang);
            }
        }

        private void ctrlSettingsCmds1_OnExport(object sender, EventArgs e)
        {
            if (Recloser == null)
                return;
            var sd = saveFileDialog1;
            if (sd.InitialDirectory.IsEmpty())
                sd.InitialDirectory = PathService.ExportDir;
            sd.Title = T.Export_recloser_settings.Get(Lang);
            sd.Filter = T.SettingsExport_FileFilter.Get(Lang);
            sd.DefaultExt = "cmexp";
            sd.FileName = CMExport.GetExportFilename(Recloser);
            if (sd.ShowDialog() != DialogResult.OK)
                return;

            Cursor = Cursors.WaitCursor;
            var sett = DTFactory.ExportSettings(Recloser, Meta, Lang, DevMode, BuildType);
            Helper.Serialize(sett, sd.FileName);
            Cursor = Cursors.Default;
            if (File.Exists(sd.FileName))
                new dlgExportSuccess(sd.FileName, Lang).ShowDialog();
        }

        private void ctrlSettingsCmds1_OnImport(object sender, EventArgs e)
        {
            if (Recloser == null)
                return;
            var od = openFileDialog1;
            od.Title = T.Import_recloser_settings.Get(Lang);
            od.Filter = T.SettingsImport_FileFilter.Get(Lang);
            od.DefaultExt = "cmexp";
            od.FileName = null;
            if (od.ShowDialog() != DialogResult.OK)
                return;

            var path = od.FileName;
            CMExport setts = null;
            if (path.EndsWithI("cmexp"))
                setts = frmCMSettingsImport.LoadExportFile(path, Lang, this);
            else if (path.EndsWithI(".xml"))
            {
                try
                {
                    setts = RecloserHelper.LoadLegacyExportFile(path, eDevSeries.RC5, Recloser.RCType, Meta, Lang, DevMode, BuildType);
                }
                catch (Exception exc)
                {
                    frmError.ShowError(T.Import_error.Get(Lang), exc);
                    return;
                }
            }
            if (setts == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(T.NoSettingsForThisTypeOfRecloser.Get(Lang), T.Import_error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var frm = frmCMSettingsImport.CreateMerger(setts, path, Recloser, Meta, Lang, DevMode, BuildType);
            if (frm.ShowDialog() == DialogResult.OK)
                RefreshCurrentRecloser();
        }

        private void ctrlSettingsCmds1_OnDelete(object sender, EventArgs e)
        {
            RefreshCurrentRecloser();
        }

        /// <summary>
        /// The journal and settings rows follow the files of the node, so the node is shown anew.
        /// </summary>
        private void RefreshCurrentRecloser()
        {
            (ParentForm as frmMain).RefreshCurrentNode();
        }

        private void bViewHwInfo_Click(object sender, EventArgs e)
        {
            if (Recloser != null && Recloser.HwInfos != null)
                using (var frm = new frmHwVerInfo(Recloser.Series, Recloser.HwInfos.GetVersions(), DevMode, Lang))
                    frm.ShowDialog();
        }

        /// <summary>
        /// The upgrade wizard with the module versions the controller reported; on OK the chosen
        /// pack goes to the service as an upgrade task and its progress is shown. While an upgrade
        /// runs, the button only reopens the progress window.
        /// </summary>
        private void bFwUpdate_Click(object sender, EventArgs e)
        {
            var hw = Recloser == null ? null : Recloser.HwInfos as RC5HwInfos;
            var session = GetRecloserSession();
            if (hw == null || session == null)
                return;

            FwVerPair[] fwVers = null;
            if (!session.FirmwareUpdateInprogress)
            {
                using (var frm = new frmUploadFirmwareWizard(PathService.GetFirmwareStorageDir(eDevSeries.RC5),
                    hw.MPM == null ? null : hw.MPM.Ver, hw.PSM == null ? null : hw.PSM.Ver, hw.DRVM == null ? null : hw.DRVM.Ver,
                    Recloser, Meta, Lang, DevMode, BuildType))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;
                    if (frm.ReadAllSettingsBeforeUpdate)
                        ctrlSettingsCmds1.PerformReadAll();
                    if (frm.ReadAllJournalsBeforeUpdate)
                        ctrlLogCmds1.PerformReadAll(false);
                    fwVers = frm.GetSelectedFwVersToUpload();
                    ctrlCmd_OnCommand(new OnCommandEventArgs(eCMTaskTypes.UpdateFirmware, frm.SelectedFirmwarePack.Path, fwVers));
                }
            }

            using (var progressForm = new frmRC5FwUploadProgress(session, fwVers, Meta, DevMode, Lang))
            {
                progressForm.OnUserAbort += (s, a) => ctrlCmd_OnCommand(new OnCommandEventArgs(eCMTaskTypes.CancelUpdateFirmware, null, null));
                progressForm.ShowDialog();
            }
        }

        private void llConnectionHistory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UiHelper.ShowDataViewer(Recloser, eWellknownObjects.AsmConnectionInfo, Meta, Lang, DevMode, BuildType, null);
        }
    }
}
