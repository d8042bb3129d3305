/*
 * Drives the CM15 recloser board panel. Init builds command blocks from the metabase for each
 * command group and hands them to the seven command controls. It also keeps the combined list, so
 * any recloser assigned later that has no command blocks is loaded with it. SetRecloser stores the
 * feeder and recloser and pushes the recloser into every command control, the connection control,
 * the connection log and the property view; RefreshSessionData then recomputes all
 * connection-dependent state from the recloser and its CM15Session. User actions from the child
 * controls arrive as events and become either tasks on that session or modal dialogs. Init must
 * run before SetRecloser, SetDevMode or SetBuildType have any effect, and SessManager must be set
 * before a session is looked up for a non-null recloser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;
using System.IO;
using MellaVan.Data;
using System.Windows.Forms;
using MellaVan.Data.Dto;
using DevExpress.XtraCharts;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5;
using OBDETO.Data.Nodes;
using System.Globalization;
using OBDETO.CM15;
using OBDETO.CM15.Structs;
using OBDETO.AllDevices;
using OBDETO.UI;
using OBDETO.AllDevices.CM15;
using OBDETO.AllDevices.CM15.Task;
using OBDETO.UI.CMBoard;
using OBDETO.Localization;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraLayout.Utils;
using VeltaRio.Forms;
using DevExpress.XtraBars;

namespace VeltaRio.Controls
{
    public partial class ctrlCM15Board : LocalizedUserControl
    {
        #region Fields...

        /// <summary>
        /// Every command block created in Init, in group order (connect, system, protection,
        /// lifetime, push-button, log, settings). The Recloser setter loads this array into a
        /// recloser whose HasCmdBlocks is false, so each recloser gets the full set once.
        /// </summary>
        private OBDETO.Data.CmdBlockDto[] BlockForInitRecloser;

        /// <summary>
        /// The seven controls that receive SetRecloser, DataChanged, SetDevMode and SetBuildType in
        /// a loop. It stays null until Init, which is how the Recloser setter, SetDevMode and
        /// SetBuildType tell that Init has not run yet.
        /// </summary>
        private ICmdControl[] CmdControls { get; set; }
        /// <summary>
        /// Starts true to match the designer, where tcgCmds is visible; the CmdGroupsVisible setter
        /// only touches the layout when the value actually changes.
        /// </summary>
        private bool fCmdGroupsVisible = true;

        /// <summary>
        /// Command structure tree for CM15, taken from StructTreeCache in Init. CheckBlockSupported
        /// matches blocks against its nodes by data set and data point; while it is null, every
        /// block is reported as supported.
        /// </summary>
        private StructTree _cmdTree;
        /// <summary>
        /// One settings object shared by every CheckBlockSupported call. Each call overwrites its
        /// RC type before visibility expressions are evaluated against it, so it holds only the
        /// type of the latest check.
        /// </summary>
        private CM15Settings _dummySettings;

        #endregion

        /// <summary>
        /// Runs before Init. LocalizeControls therefore sees a null recloser and a null Meta.
        /// Assigning Feeder and Recloser to null runs the setters while CmdControls is still null,
        /// so only the name, description, connection, log and property views are cleared.
        /// </summary>
        public ctrlCM15Board()
        {
            InitializeComponent();

            LocalizeControls(this.Lang);

            Feeder = null;
            Recloser = null;

            llConnectionHistory.LinkColor = MyColors.Link;
            OBDETO.UI.UiHelper.AddLayoutGroupExpandOnClick(this);
        }

        /// <summary>
        /// Raised by bEditProps_Click with the current recloser as argument; that recloser may be
        /// null.
        /// </summary>
        public event OnNodePropEditorHandler OnNodePropEditor;

        /// <summary>
        /// Builds each group's command blocks for the current UI culture's language and initializes
        /// the matching child control. Three of the controls also receive CheckBlockSupported as a
        /// callback. After the controls are listed in CmdControls, Feeder and Recloser are reset to
        /// null so that every command control now gets SetRecloser(null). Any exception is rethrown
        /// to the caller.
        /// </summary>
        public void Init(Metabase meta)
        {
            Meta = meta;

            _cmdTree = StructTreeCache.Get(eSysStructs.CMCmds, eDevSeries.CM15, meta);
            // The numeric arguments are used only to build this placeholder settings object;
            // CheckBlockSupported later changes its RC type on every call.
            _dummySettings = new CM15Settings(60, 18, eCM15RecloserType.Unknown, null, null, Meta, eCMSettingsKinds.Default);

            var lang = CYDENOR.Common.Helper.ToLang(CultureInfo.CurrentUICulture);
            try
            {
                var dev = eDevSeries.CM15;

                var list = new List<CmdBlockDto>();

                var connectCmds = CmdBlockMaker.CreateConnectCmds(Meta, dev, lang);
                ctrlConnect1.Init(Meta, dev, connectCmds);
                list.AddRange(connectCmds);

                var sysCmds = CmdBlockMaker.CreateSysCmds(Meta, dev, lang);
                ctrlSysCmds1.Init(sysCmds, eDataParams.MainSwitch.DsDp(), eDataParams.SyncTime.DsDp(),
                    eDataParams.RemoteOn.DsDp(),
                    eDataParams.ShowEM.DsDp(),
                    CheckBlockSupported);
                list.AddRange(sysCmds);

                var protCmds = CmdBlockMaker.CreateProtCmds(Meta, dev, lang);
                ctrlProtCmds1.Init(protCmds, eDataParams.ProtGroup.DsDp(), CheckBlockSupported);
                list.AddRange(protCmds);

                var lifeCmds = CmdBlockMaker.CreateLifetimeCmds(Meta, dev, lang);
                ctrlLifetimeCmds1.Init(lifeCmds);
                list.AddRange(lifeCmds);

                var buttonCmds = CmdBlockMaker.CreateSimpleCmds(Meta, dev, lang);
                ctrlPushBtnCmds1.Init(buttonCmds, null, null, CheckBlockSupported);
                list.AddRange(buttonCmds);

                var logCmds = CmdBlockMaker.CreateLogCmds(Meta, dev, lang);
                ctrlLogCmds1.Init(logCmds);
                list.AddRange(logCmds);

                var setCmds = CmdBlockMaker.CreateSettingsCmds(Meta, dev, lang);
                // Unlike the other groups, the settings control gets a second flag argument; its
                // meaning lies inside ctrlSettingsCmds.
                ctrlSettingsCmds1.Init(setCmds, true);

                list.AddRange(setCmds);

                // Called after the push-button control is initialized, because the scroll area's
                // minimum height is read from that control's MinHeight.
                RefreshAutoScrollControls();

                BlockForInitRecloser = list.ToArray();

                CmdControls = new ICmdControl[]
                {
                    ctrlConnect1,
                    ctrlSysCmds1, 
                    ctrlProtCmds1, 
                    ctrlLifetimeCmds1, 
                    ctrlPushBtnCmds1,
                    ctrlLogCmds1,
                    ctrlSettingsCmds1,
                };

                Feeder = null;
                Recloser = null;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private Metabase Meta { get; set; }

        #region SessManager

        private CMSessionManager _sessManager;
        /// <summary>
        /// The setter forwards the manager to ctrlConnect1, so the panel and the connection control
        /// always share one manager. GetRecloserSession dereferences it, so it must be set before a
        /// recloser is assigned and refreshed.
        /// </summary>
        public CMSessionManager SessManager
        {
            get { return _sessManager; }
            set { _sessManager = value; ctrlConnect1.SessManager = value; }
        }

        #endregion

        #region Feeder

        private FeederNode _Feeder;
        /// <summary>
        /// Feeder
        /// </summary>
        protected FeederNode Feeder
        {
            get { return _Feeder; }
            // A null value only clears the field. The rated voltage and frequency editors keep
            // whatever they last showed, since they are written only when a feeder is given.
            set
            {
                _Feeder = value;

                if (value != null)
                {
                    teRateVoltage.EditValue = (_Feeder != null) ? _Feeder.RatedVoltage : 0;
                    teRatedFreq.EditValue = value.RatedFrequency;
                }
            }
        }

        #endregion

        #region Scada

        private RecloserNode _recloser;
        /// <summary>
        /// The setter drives all recloser-dependent controls. It first loads the command blocks
        /// from Init if the recloser has none, then refreshes the visible properties, the name and
        /// the description. Status monitor is enabled only for an online recloser, and the
        /// connection control only for a non-detached one. Connection-dependent state beyond that
        /// is left to RefreshSessionData.
        /// </summary>
        private RecloserNode Recloser
        {
            get { return _recloser; }
            set
            {
                _recloser = value;

                if (value != null)
                {
                    if (!value.HasCmdBlocks)
                    {
                        value.LoadCmdBlocks(BlockForInitRecloser);
                    }
                }

                ActualizeVisibleProps(value, this.Lang);

                lName.Text = value != null ? value.Name : null;
                teDescription.Text = value != null ? value.Description : null;
                bStatusMonitor.Enabled = value != null && value.Online;

                // CmdControls is null before Init, for example when the constructor assigns null;
                // in that case the command controls are skipped.
                if (CmdControls != null)
                {
                    foreach (ICmdControl cc in CmdControls)
                    {
                        cc.SetRecloser(value);
                    }
                }

                ctrlConnect1.Enabled = value != null && !value.IsDetached;
                ctrlConnLog1.SetRecloser(value);

                ctrlNodeProps1.Node = value;
            }
        }

        /// <summary>
        /// The feeder is set before the recloser, and RefreshSessionData runs last so it sees both
        /// values.
        /// </summary>
        public void SetRecloser(RecloserNode recloser, FeederNode feeder)
        {
            this.Feeder = feeder;
            this.Recloser = recloser;
            RefreshSessionData();
        }

        #endregion

        /// <summary>
        /// Shows or hides the whole tabbed command group (Control and Other tabs).
        /// RefreshSessionData sets it to true only while the recloser is connected and has a last
        /// system state.
        /// </summary>
        private bool CmdGroupsVisible
        {
            get
            {
                return fCmdGroupsVisible;
            }
            set
            {
                if (fCmdGroupsVisible != value)
                {
                    fCmdGroupsVisible = value;
                    tcgCmds.Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never;
                }
            }
        }

        private static string GetFirmwareCaption(Version assemblyVer, Version psmVer, Version drvmVer)
        {
            string res = null;

            if (assemblyVer != null)
            {
                if (assemblyVer.Revision > 0)
                {
                    res = Helper.Fill("<size=+2><color=gray>{0}.</color><b>{1}.{2}.{3}</b></size>", assemblyVer.Major, assemblyVer.Minor, assemblyVer.Build, assemblyVer.Revision);
                }
                else
                {
                    res = Helper.Fill("<size=+2><b>{0}</b></size>", assemblyVer);
                }
            }

            return res;
        }

        /// <summary>
        /// Called both from localization and from the recloser setter, so it takes the language as
        /// a parameter. With no recloser, it disables the name, clears the three property editors
        /// and hides model, subfunctionality and connection-history content. Captions are resolved
        /// only when Meta is set; before Init the editors keep their previous text.
        /// </summary>
        private void ActualizeVisibleProps(RecloserNode cm, eLangs lang)
        {
            teDevSeries.Text = T.DevSeries_RC7.Get(lang);

            if (cm == null)
            {
                lName.Enabled = false;
                teFunctionality.Text = null;
                teModel.Text = null;
                teSubfunctionality.Text = null;

                lciModel.ContentVisible = false;
                lciSubfunctionality.ContentVisible = false;
                lciConnectionHistory.ContentVisible = false;

                return;
            }

            lName.Enabled = !cm.IsDetached;

            var funcType = OBDETO.AllDevices.RecloserHelper.GetFunctionality(cm);
            // Model content is shown only for a known functionality. The subfunctionality row
            // depends on whether that functionality has subfunctionalities at all. The
            // connection-history link appears only after at least one recorded connection.
            lciModel.ContentVisible = funcType != eCMFunctionality.Unknown;
            lciSubfunctionality.ContentVisible = OBDETO.AllDevices.RecloserHelper.HasSubfunctionality(eDevSeries.CM15, funcType);
            lciConnectionHistory.ContentVisible = cm.LastConnectTime.HasValue;

            if (Meta != null)
            {
                if (funcType == eCMFunctionality.Unknown)
                {
                    teFunctionality.Text = T.Autodetect.Get(lang);
                }
                else
                {
                    teFunctionality.Text = Meta.GetSysEnumValName(null, eSysEnums.CMFunctionality, (int)funcType, lang, true);
                }

                // When no model is found for the recloser's series and RC type, or no enum value
                // is found for the subfunctionality, the editor shows "?" instead of staying
                // blank.
                var model = RecloserHelper.GetModel(cm.Series, cm.RCType);
                string modelCaption = null;
                if (model != null)
                {
                    modelCaption = Meta.GetSysEnumValName(cm.Series, eSysEnums.CMModel, Convert.ToInt32(model), lang, false);
                }
                teModel.Text = modelCaption ?? "?";

                string functionality = null;
                if (cm.SubFunctionality.HasValue)
                {
                    var enumVal = OBDETO.AllDevices.RecloserHelper.GetSubfunctionalityEnumVal(cm.Series, funcType, cm.RCType, cm.SubFunctionality.Value, Meta);
                    if (enumVal != null)
                    {
                        functionality = enumVal.Name.GetByLang(lang);
                    }
                }
                teSubfunctionality.Text = functionality ?? "?";
            }
        }

        /// <summary>
        /// Callback used by the system, protection and push-button controls to decide whether a
        /// command block applies. The session's real RC type, when known, overrides the rcType
        /// argument for visibility evaluation. A block with no matching node in the tree counts as
        /// supported. A matched node is rejected in these cases: its build type differs from
        /// buildType; the firmware version is unsupported; its visibility expression evaluates to
        /// false; or it is the WiFi node and the device does not have WiFi.
        /// </summary>
        private bool CheckBlockSupported(CmdBlockDto block, int rcType, Version fwVer, bool devMode, eBuildTypes buildType)
        {
            if (_cmdTree != null)
            {
                var rec = GetRecloserSession();
                if (rec != null && rec.RealRCType.HasValue)
                {
                    _dummySettings.SetRCType(rec.RealRCType.Value);
                }
                else
                {
                    _dummySettings.SetRCType(rcType);
                }

                Debug.Assert(block.DS != null && block.DP != null);

                // The first node whose last data set and data point equal the block's is used;
                // later duplicates are ignored.
                var node = _cmdTree.Nodes.FirstOrDefault(o => o.LastDS == block.DS && o.LastDP == block.DP);
                if (node != null)
                {
                    if (node.BuildTypeId.HasValue)
                    {
                        if (node.BuildTypeId != buildType || !node.BuildTypeId.HasValue)
                        {
                            return false;
                        }
                    }

                    if (!node.IsSupported(fwVer))
                    {
                        return false;
                    }

                    if (node.HasVisibleExpr && !_cmdTree.CalcNodeVisible(node, _dummySettings, fwVer, null, false))
                    {
                        return false;
                    }

                    // For WiFi the device id must parse as an unsigned integer and fall into a
                    // known CM15 serial range, and that range's CM type and revision must have
                    // WiFi. No session, an unparsable id or an unknown range all hide the block.
                    if (node.Alias == "WiFi")
                    {
                        uint id;
                        if (rec != null && uint.TryParse(rec.DeviceId, out id))
                        {
                            var sn = CM15_SN_Range.Find(id);
                            if (sn != null)
                            {
                                if (!CM15Helper.HasWifi(sn.CMtype, sn.Revision))
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Recomputes everything that depends on the live connection. It requires Init to have run,
        /// because it loops over CmdControls without a null check. "Connected" means the recloser
        /// is online and has no connection error; this flag gates the green name background, the
        /// upgrade and hardware-info buttons, the mismatch warning and the command tabs.
        /// </summary>
        public void RefreshSessionData()
        {
            ActualizeVisibleProps(Recloser, this.Lang);
            
            ctrlConnect1.RefreshSessionData();
            ctrlConnLog1.RefreshSessionData();

            foreach (ICmdControl cc in CmdControls)
            {
                cc.DataChanged();
            }

            bool connected = Recloser != null && Recloser.Online && Recloser.ConnectionError == null;
            
            lName.Appearance.BackColor = connected ? Color.LightGreen : Color.Transparent;

            bFwUpdate.Enabled = connected && Recloser != null && Recloser.HwInfos != null;
            bViewHwInfo.Enabled = connected && Recloser != null && Recloser.HwInfos != null;
            // The firmware caption text is shown only while disconnected; while connected its
            // place goes to the upgrade button, whose content is shown only then.
            lciFirmwareVer.TextVisible = !connected;
            lciFirmwareVer.TextToControlDistance = 5;
            lciUpgrade.ContentVisible = connected;

            if (Recloser != null)
            {
                var fwVer = RecloserHelper.GetFwVer(Recloser);
                if (fwVer != null)
                {
                    // A parsed firmware version is shown through the markup builder; otherwise the
                    // recloser's raw FirmwareVersion string is shown as is.
                    lFirmwares.Text = GetFirmwareCaption(fwVer, null, null);
                }
                else
                {
                    lFirmwares.Text = Recloser.FirmwareVersion;
                }

                {
                    var asmFunc = OBDETO.AllDevices.RecloserHelper.GetFunctionality(Recloser);
                    // The mismatch check runs only while connected, for a recloser whose stored
                    // functionality is known, and only when the session reports a real RC type
                    // different from the stored one. In every other case the warning item is
                    // hidden.
                    if (connected && asmFunc != eCMFunctionality.Unknown)
                    {
                        string info = null;

                        var rcSession = GetRecloserSession();
                        if (rcSession != null)
                        {
                            if (rcSession.RealRCType.HasValue && rcSession.RealRCType.Value != Recloser.RCType)
                            {
                                var deviceFunc = RecloserHelper.GetFunctionality(eDevSeries.CM15, rcSession.RealRCType.Value);
                                if (asmFunc != deviceFunc)
                                {
                                    var asmFuncCaption = Meta.GetSysEnumValName(null, eSysEnums.CMFunctionality, (int)asmFunc, this.Lang, true);
                                    var deviceFuncCaption = Meta.GetSysEnumValName(null, eSysEnums.CMFunctionality, (int)deviceFunc, this.Lang, true);

                                    // Concatenating to a null string in C# yields just the
                                    // appended text, so the first message needs no special start
                                    // value. Later messages are preceded by a blank line.
                                    info += Helper.Fill("<color=red><b>{0}</b></color>{1}", T.FunctionalityMismatch.Get(Lang), Environment.NewLine);
                                    info += Helper.Fill(T._0_in_database_1_2_0_in_device_1_3.Get(this.Lang), "<color=gray>", "</color>", Helper.Fill("<b>{0}</b>", asmFuncCaption), Helper.Fill("<b>{0}</b>", deviceFuncCaption));
                                }

                                var rcModel = RecloserHelper.GetModel(eDevSeries.CM15, Recloser.RCType);
                                var deviceModel = RecloserHelper.GetModel(eDevSeries.CM15, rcSession.RealRCType.Value);

                                // The model derived from the device id's serial range takes
                                // priority. The model derived from the session's real RC type is
                                // compared only when no serial-range model is found, or when it
                                // equals the stored model.
                                Enum modelId = null;
                                if (Recloser.iDeviceId.HasValue)
                                {
                                    var sn = CM15_SN_Range.Find(Recloser.iDeviceId.Value);
                                    if (sn != null)
                                    {
                                        modelId = sn.CMtype;
                                    }
                                }

                                if (rcModel != null)
                                {
                                    if (modelId != null && rcModel.ToInt() != modelId.ToInt())
                                    {
                                        if (!info.IsEmpty())
                                        {
                                            info += Environment.NewLine + Environment.NewLine;
                                        }

                                        string asmModelCaption = Meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.CMModel, rcModel.ToInt(), this.Lang, false);
                                        string devModelCaption = Meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.CMModel, modelId.ToInt(), this.Lang, false);

                                        info += Helper.Fill("<color=red><b>{0}</b></color>{1}", T.CMModelMismatch.Get(Lang), Environment.NewLine);
                                        info += Helper.Fill(T.Must_be_0_according_to_1.Get(Lang), devModelCaption, T.S227.Get(Lang));
                                    }
                                    else if (deviceModel != null && rcModel.ToInt() != deviceModel.ToInt())
                                    {
                                        if (!info.IsEmpty())
                                        {
                                            info += Environment.NewLine + Environment.NewLine;
                                        }

                                        string asmModelCaption = Meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.CMModel, rcModel.ToInt(), this.Lang, false);
                                        string devModelCaption = Meta.GetSysEnumValName(eDevSeries.CM15, eSysEnums.CMModel, deviceModel.ToInt(), this.Lang, false);

                                        info += Helper.Fill("<color=red><b>{0}</b></color>{1}", T.CMModelMismatch.Get(Lang), Environment.NewLine);
                                        info += Helper.Fill(T._0_in_database_1_2_0_in_device_1_3.Get(this.Lang), "<color=gray>", "</color>", Helper.Fill("<b>{0}</b>", asmModelCaption), Helper.Fill("<b>{0}</b>", devModelCaption));
                                    }
                                }
                            }
                        }

                        llMismatchWarn.Text = info;
                        // The warning layout item is shown only when at least one mismatch message
                        // was built.
                        lciMismatchWarn.Visibility = info.IsEmpty() ? LayoutVisibility.Never : LayoutVisibility.Always;
                    }
                    else
                    {
                        lciMismatchWarn.Visibility = LayoutVisibility.Never;
                    }

                    bStatusMonitor.Enabled = connected && Recloser.LastSysState != null;

                    // A pending connection error is shown once, and only when there is no session
                    // or the session is stopped. OnLastErrorShown is called first, so the next
                    // refresh does not show it again.
                    if (Recloser.ConnectionError != null)
                    {
                        if (Recloser.ShowConnectionError)
                        {
                            var session = GetRecloserSession();
                            if (session == null || session.State == eSessionState.Stopped)
                            {
                                Recloser.OnLastErrorShown();

                                var notUniqueIdErr = Recloser.GetConnErr<ConnErrNonUniqueDeviceId>();
                                if (notUniqueIdErr != null)
                                {
                                    XtraMessageBox.Show(
                                        Helper.Fill(T.S25.Get(Lang), notUniqueIdErr.DeviceId, notUniqueIdErr.RecloserPath),
                                        T.S26.Get(Lang),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                                    // This return skips the final CmdGroupsVisible update, so the
                                    // command tabs keep their previous visibility after this
                                    // message box.
                                    return;
                                }
                                else
                                {
                                    ctrlConnect1.ShowLastErrorPopup();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                lFirmwares.Text = null;
                bStatusMonitor.Enabled = false;
            }

            // The && stops before Recloser.LastSysState when connected is false, which covers a
            // null recloser.
            this.CmdGroupsVisible = connected && Recloser.LastSysState != null;
        }

        #region Работа со связью...

        /// <summary>
        /// Handles the connect control's button. Connect always queues a new CM15ConnectTask,
        /// whereas Disconnect and CancelConnect queue a disconnect only when the session is in the
        /// Connected or Connecting state respectively. The panel refreshes afterwards in every
        /// case. Connect dereferences Recloser, Feeder and SessManager, so all three must be set.
        /// </summary>
        private void ctrlConnect1_OnConnect(OnConnectEventArgs e)
        {
            var session = GetRecloserSession();

            // Нажата кнопка подключения
            if (e.Mode == eConnButtonMode.Connect)
            {
                if (!Recloser.IsDevAssociated)
                {
                    Recloser.LastConnectionCfg = e.Cfg;
                }

                // The state send interval is forced to 3 seconds on the configuration before it is
                // stored or sent with the task.
                e.Cfg.StateSendIntervalSec = 3;

                // Pre-increment: a recloser whose MaxSessionId is 4 gets session 5, and the
                // connection log path is built for 5. The counter advances even if the manager
                // later refuses the task.
                int sessId = ++Recloser.MaxSessionId;
                string logPath = Recloser.GetConnLogPath(sessId, true);

                var task = new CM15ConnectTask(Recloser.vId, Feeder.vId, logPath, Recloser.DeviceId, e.Cfg, sessId, Properties.Settings.Default.SaveSessRawResponce, true);
                // The configuration is stored and the recloser's database saved only when the
                // manager accepts the task.
                if (SessManager.EnqueueConnectTask(task))
                {
                    Recloser.LastConnectionCfg = e.Cfg;
                    Recloser.FDb.Save();
                }
            }
            // Нажата кнопка отключения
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

        /// <summary>
        /// Returns null when no recloser is set, and also when the manager's session for this
        /// recloser is not a CM15Session.
        /// </summary>
        private CM15Session GetRecloserSession()
        {
            if (Recloser == null)
            {
                return null;
            }
            return SessManager.GetSession(Recloser.vId, true) as CM15Session;
        }

        #endregion

        /// <summary>
        /// Casts the parent form to frmMain; the call relies on this control being hosted in that
        /// form.
        /// </summary>
        private void RefreshCurrentRecloser()
        {
            // нужно обновить список журналов!
            (ParentForm as VeltaRio.Forms.frmMain).RefreshCurrentNode();
        }

        #region Обработка команд...

        /// <summary>
        /// Single entry point for commands from every command control, and also for the firmware
        /// upload and its abort. With no session, the command is dropped without any message.
        /// Reset-type aliases in the list need a Yes confirmation. ShowEM asks for the energy meter
        /// password only when the session has one. Everything that passes is queued on the session.
        /// </summary>
        private void ctrlCmd_OnCommand(OnCommandEventArgs e)
        {
            var session = GetRecloserSession();
            if (session == null)
            {
                return;
            }

            if (e.CmdAlias.In(new string[] { "RstProtCts", "RstEnergyCts", "RstIndicationTCI", "RstIndicationPCI", "RstIndicationTDI", "ResetFltFlags", "RstFLVals", "RstPswds" }))
            {
                var msg = Helper.Fill(T.ExecCmdConfirm.Get(Lang), e.Block.Name);
                if (XtraMessageBox.Show(msg, e.Block.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }
            else if (e.CmdAlias == "ShowEM" && session.EnergyMeterPassword.IsNotEmpty())
            {
                var frm = new dlgCheckPassword(session.EnergyMeterPassword, T.PasswordVerificationFormTitle.Get(Lang), Lang);
                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            session.EnqueueTaskOnCommand(e, Recloser, Lang);
        }

        /// <summary>
        /// Journal read info is cleared, and files optionally deleted, only when the session
        /// returns a non-empty task id, i.e. only when an erase task was actually queued.
        /// </summary>
        private void ctrlLogCmds1_OnEraseAllLogsCommand(OnEraseAllLogsCommandEventArgs args)
        {
            var session = GetRecloserSession();
            if (session != null)
            {
                if (session.EnqueueTask_EraseAllLogs(Recloser, args.Blocks.Select(o => o)) != Guid.Empty)
                {
                    foreach (var block in args.Blocks)
                    {
                        RecloserHelper.ClearJournalReadInfo(Recloser, block);
                        if (args.DeleteFiles)
                        {
                            RecloserHelper.EraseJournalFiles(Recloser, block.Wko);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The wait cursor covers the synchronous viewer call and is reset when it returns.
        /// </summary>
        private void ctrlDataCmds_OnShowDataViewer(OnShowDataViewerEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            UiHelper.ShowDataViewer(Recloser, e.DataType, Meta, this.Lang, this.DevMode, this.BuildType, this.SessManager);
            this.Cursor = Cursors.Default;
        }

        // Отображение монитора состояния 
        private void bStatusMonitor_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            UiHelper.ShowRecloserStatusMonitor(Recloser, this.Meta, this.Lang, this.DevMode, this.BuildType);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Needs a recloser, a feeder and Meta; a negative RC type is refused with an error
        /// message. The wizard starts from default settings built from the feeder's rated frequency
        /// and voltage. On OK, a clone for merging is merged and saved under the firmware version
        /// string chosen in the wizard. That string also becomes the recloser's FirmwareVersion
        /// when none was set.
        /// </summary>
        private void ctrlSettingsCmds1_OnCreateDefaultProfile(object sender, EventArgs e)
        {
            if (Recloser == null || Feeder == null || Meta == null)
            {
                return;
            }

            if (Recloser.RCType < 0)
            {
                XtraMessageBox.Show(T.UnableCreateSettings.Get(Lang), T.Error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var settings = new CM15Settings((int)Feeder.RatedFrequency, Feeder.RatedVoltage, (eCM15RecloserType)Recloser.RCType, Recloser.FirmwareVersion, Recloser.SubFunctionality, Meta, eCMSettingsKinds.Default);

            var frm = new frmDefaultSettingsWizard(Meta, Recloser, settings, null, Lang, DevMode, BuildType);
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var s = frm.Settings.CloneForMergeChanges();

                    var assoc = RecloserHelper.ToRecloserFirmwareVersionString(frm.FwVer, Recloser.Series);

                    s.MergeChanges(Recloser.RCType, assoc);
                    s.Save(Recloser, assoc);

                    if (Recloser.FirmwareVersion.IsEmpty())
                    {
                        Recloser.FirmwareVersion = assoc;
                        if (Recloser.FDb != null)
                        {
                            Recloser.FDb.Save();
                        }
                    }

                    ctrlSettingsCmds1.DataChanged();
                }
            }
        }

        /// <summary>
        /// Does nothing without a recloser, Meta or session. The dialog prepares the settings, and
        /// the session uploads them only when the dialog returns OK.
        /// </summary>
        private void ctrlSettingsCmds1_OnUploadSettings(object sender, EventArgs e)
        {
            if (Recloser == null || Meta == null)
            {
                return;
            }

            var session = GetRecloserSession();
            if (session != null)
            {
                var frm = new frmUploadSettings(Recloser, Meta, Lang, DevMode, BuildType, session);
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        session.UploadPreparedSettings(Recloser, Lang);
                    }
                }
            }
        }

        /// <summary>
        /// The same saveFileDialog1 is reused on each export. The export directory is therefore
        /// applied only while InitialDirectory is empty, and a later export starts wherever the
        /// dialog was last left.
        /// </summary>
        private void ctrlSettingsCmds1_OnExport(object sender, EventArgs e)
        {
            if (Recloser == null)
            {
                return;
            }

            var sd = saveFileDialog1;
            {

                if (sd.InitialDirectory.IsEmpty())
                {
                    sd.InitialDirectory = PathService.ExportDir;
                }
                sd.Title = T.Export_recloser_settings.Get(Lang);
                sd.Filter = T.SettingsExport_FileFilter.Get(Lang);
                sd.DefaultExt = "cmexp";
                sd.FileName = CMExport.GetExportFilename(Recloser);

                if (sd.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    var sett = DTFactory.ExportSettings(Recloser, Meta, Lang, DevMode, BuildType);
                    CYDENOR.Common.Helper.Serialize(sett, sd.FileName);

                    this.Cursor = Cursors.Default;

                    // The success dialog appears only if the file exists after serialization.
                    if (File.Exists(sd.FileName))
                    {
                        new dlgExportSuccess(sd.FileName, Lang).ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// The type is chosen by file ending, compared case-insensitively: "cmexp" loads a native
        /// export and ".xml" a legacy one. Any other ending leaves setts null and leads to the "no
        /// settings" error. Exceptions from the legacy loader are shown and end the import. After a
        /// successful merge dialog, the current node is refreshed through the main form.
        /// </summary>
        private void ctrlSettingsCmds1_OnImport(object sender, EventArgs e)
        {
            if (Recloser == null)
            {
                return;
            }

            var od = openFileDialog1;
            {
                od.Title = T.Import_recloser_settings.Get(Lang);
                od.Filter = T.SettingsImport_FileFilter.Get(Lang);
                od.DefaultExt = "cmexp";
                od.FileName = null;

                if (od.ShowDialog() == DialogResult.OK)
                {
                    var path = od.FileName;
                    CMExport setts = null;

                    if (path.EndsWithI("cmexp"))
                    {
                        setts = frmCMSettingsImport.LoadExportFile(path, Lang, this);
                    }
                    else if (path.EndsWithI(".xml"))
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            setts = RecloserHelper.LoadLegacyExportFile(path, eDevSeries.CM15, Recloser.RCType, Meta, Lang, DevMode, BuildType);
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception exc)
                        {
                            this.Cursor = Cursors.Default;
                            frmError.ShowError(T.Import_error.Get(Lang), exc);
                            return;
                        }
                    }

                    if (setts == null)
                    {
                        XtraMessageBox.Show(T.NoSettingsForThisTypeOfRecloser.Get(Lang), T.Import_error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    this.Cursor = Cursors.WaitCursor;
                    var frm = frmCMSettingsImport.CreateMerger(setts, path, Recloser, Meta, Lang, DevMode, BuildType);
                    this.Cursor = Cursors.Default;

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        RefreshCurrentRecloser();
                    }
                }
            }
        }

        /// <summary>
        /// Deleting settings only needs the main form to reload the current node.
        /// </summary>
        private void ctrlSettingsCmds1_OnDelete(object sender, EventArgs e)
        {
            RefreshCurrentRecloser();
        }

        #endregion

        private void bEditProps_Click(object sender, EventArgs e)
        {
            if (OnNodePropEditor != null)
            {
                OnNodePropEditor(new OnNodePropEditorEventArgs(Recloser));
            }
        }

        /// <summary>
        /// Re-entrancy guard for tbCheckScrollBar. The handler is wired to both TextChanged and
        /// ClientSizeChanged of teDescription, so if either event fires while a check is running,
        /// that nested call returns at once.
        /// </summary>
        bool busy;
        protected void tbCheckScrollBar(object sender, EventArgs e)
        {
            if (busy)
            {
                return;
            }
            busy = true;

            MyTextBox.CheckScrollBar(sender as System.Windows.Forms.TextBox);

            busy = false;
        }

        /// <summary>
        /// Assumes HwInfos holds a CM15HwInfos, whose component versions are passed to the hardware
        /// version dialog.
        /// </summary>
        private void bViewHwInfo_Click(object sender, EventArgs e)
        {
            if (Recloser != null && Recloser.HwInfos != null)
            {
                var hwInfoSet = Recloser.HwInfos as CM15HwInfos;
                var frm = new frmHwVerInfo(Recloser.Series, hwInfoSet.GetVersions(), DevMode, Lang);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// If an upload is already running, it only reopens the progress form for the existing
        /// session and returns. Otherwise it collects the hardware revision and component versions,
        /// marks components that differ from the recloser's current firmware pack, and may queue a
        /// system settings read for the DSP patch. It then runs the upload wizard and sends the
        /// upload command.
        /// </summary>
        private void bFwUpdate_Click(object sender, EventArgs e)
        {
            if (Recloser == null || Recloser.HwInfos == null)
            {
                return;
            }

            var session = GetRecloserSession();
            if (session == null)
            {
                return;
            }

            frmCM15FwUploadProgress progressForm;

            if (session.FirmwareUpdateInprogress)
            {
                progressForm = new frmCM15FwUploadProgress(session, null, Meta, Lang);
                progressForm.OnUserAbort += FwUpdate_OnUserAbort;
                progressForm.ShowDialog();
                return;
            }

            // Версия аппаратной части из СЗП (КТСС модуль), которая будет используюваться для подбора прошивок
            var hwVer = CM15_SN_Range.FindRevision(Recloser.LastSysState, Recloser.iDeviceId);

            // Maps component type to version string; the entries may be rewritten below before
            // being passed to the wizard.
            var recloserSoftVer = (Recloser.HwInfos as CM15HwInfos).GetVersions();

            var fwVer = RecloserHelper.GetFwVer(Recloser);
            if (fwVer != null)
            {
                foreach (SoftPackDto pack in Meta.SoftPacks)
                {
                    if (pack.DevSeriesId == eDevSeries.CM15)
                    {
                        var packVer = CM15FirmwarePack.ComposeFwVer(pack);

                        // Only the first pack whose composed version equals the recloser's
                        // firmware version is used. Each component whose device version differs
                        // gets the pack version in parentheses: device "1.2" against pack "1.3"
                        // becomes "1.2(1.3)". Keys are copied with ToArray so the dictionary can
                        // be written inside the loop.
                        if (packVer == fwVer)
                        {
                            foreach (var t in recloserSoftVer.Keys.ToArray())
                            {
                                if (pack.Items != null)
                                {
                                    var soft = pack.Items.FirstOrDefault(o => o.TypeId == t);
                                    if (soft != null)
                                    {
                                        var v = recloserSoftVer[t];
                                        if (v != soft.VersionStr)
                                        {
                                            recloserSoftVer[t] = v + Helper.Fill("({0})", soft.VersionStr);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }

            var fwStorageDir = PathService.GetFirmwareStorageDir(eDevSeries.CM15);

            // When a DSP patch is needed and patch values are available, a read of the system
            // settings block is queued on the session before the wizard opens.
            if (RecloserHelper.NeedPatchDsp(Recloser))
            {
                string dummy;
                RecloserHelper.GetValuesToPatchDspFw(Recloser, out dummy, Lang);
                if (dummy != null)
                {
                    var setCmd = Recloser.GetSettingsCmdBlock(eWellknownObjects.SysStngs);
                    session.EnqueueTaskOnCommand(setCmd.CreateReadArgs(), Recloser, Lang, true);
                }
            }

            var frm = new frmUploadFirmwareWizard(fwStorageDir, Recloser, hwVer, recloserSoftVer, Meta, Lang, DevMode, BuildType);
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The optional read-all requests are issued before the upload command, so they
                    // come ahead of it in the session's processing.
                    if (frm.ReadAllSettingsBeforeUpdate)
                    {
                        ctrlSettingsCmds1.PerformReadAll();
                    }
                    if (frm.ReadAllJournalsBeforeUpdate)
                    {
                        ctrlLogCmds1.PerformReadAll(false);
                    }

                    var fwVers = frm.GetSelectedFwVersToUpload();
                    var dspPatch = frm.GetValuesToPatchCM15Dsp();

                    var evtArg = new OnCommandEventArgs(eCMTaskTypes.RC5UploadFirmware, frm.SelectedFirmwarePack.Path, fwVers, dspPatch);
                    this.ctrlCmd_OnCommand(evtArg);

                    progressForm = new frmCM15FwUploadProgress(session, fwVers, Meta, Lang);
                    progressForm.OnUserAbort += FwUpdate_OnUserAbort;
                    // The wizard is disposed before the modal progress form opens; its selections
                    // were read above.
                    frm.Dispose();
                    progressForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Sends an OnCommandEventArgs with eCMTaskTypes.Unknown and null arguments through
        /// ctrlCmd_OnCommand, so it is queued on the current session like any other command.
        /// </summary>
        void FwUpdate_OnUserAbort(object sender, EventArgs e)
        {
            this.ctrlCmd_OnCommand(new OnCommandEventArgs(eCMTaskTypes.Unknown, null, null));
        }

        #region Lang

        /// <summary>
        /// The connection log receives Meta along with the language. Both child controls are
        /// null-checked.
        /// </summary>
        public override void SetLang(eLangs lang)
        {
            base.SetLang(lang);

            if (ctrlConnLog1 != null)
            {
                ctrlConnLog1.SetLang(Meta, lang);
            }

            if (ctrlConnect1 != null)
            {
                ctrlConnect1.SetLang(lang);
            }
        }

        /// <summary>
        /// Sets the push-button scroll area's minimum height to the control's MinHeight, so the
        /// area can scroll when its panel is shorter. It is re-run after Init, SetDevMode and
        /// SetBuildType.
        /// </summary>
        void RefreshAutoScrollControls()
        {
            scrollPushBtns.AutoScrollMinSize = new Size(0, ctrlPushBtnCmds1.MinHeight);
        }

        #endregion

        #region Режим разработчика / Уровень сборки

        private bool DevMode { get; set; }

        /// <summary>
        /// Before Init this returns without doing anything, and DevMode is not stored either. Dev
        /// mode also shows the split container's second panel; otherwise only the push-button panel
        /// is shown.
        /// </summary>
        public void SetDevMode(bool mode)
        {
            if (CmdControls == null)
            {
                return;
            }

            foreach (ICmdControl cc in CmdControls)
            {
                cc.SetDevMode(mode);
            }

            ctrlConnLog1.SetDevMode(mode);

            this.splitContainerControl2.PanelVisibility = mode ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;

            RefreshAutoScrollControls();
            this.DevMode = mode;
        }

        private eBuildTypes BuildType { get; set; }

        /// <summary>
        /// Устанавливает уровень сборки
        /// </summary>
        public void SetBuildType(eBuildTypes buildType)
        {
            // As with SetDevMode, a call made before Init is ignored and BuildType keeps its
            // previous value.
            if (CmdControls == null)
            {
                return;
            }

            foreach (ICmdControl cc in CmdControls)
            {
                cc.SetBuildType(buildType);
            }

            RefreshAutoScrollControls();
            this.BuildType = buildType;
        }

        #endregion

        /// <summary>
        /// The link item is in the layout's hidden items. ActualizeVisibleProps shows its content
        /// only when LastConnectTime has a value. No session manager is passed to the viewer.
        /// </summary>
        private void llConnectionHistory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UiHelper.ShowDataViewer(Recloser, eWellknownObjects.AsmConnectionInfo, Meta, Lang, DevMode, BuildType, null);
        }


        public void SetMainSwitchVisibility(bool visible)
        {
            ctrlSysCmds1.SetMainSwitchVisibility(visible);
        }


        /// <summary>
        /// Restores the persisted expanded state of the lifetime counters group, with layout
        /// updates suspended around the change.
        /// </summary>
        public void LoadSettings()
        {
            layoutControl1.SuspendLayout();
            lcgLifetimeCounters.Expanded = UIS.UISettings.S.ctrlCM15Board_LifetimeCountersExpanded;
            layoutControl1.ResumeLayout();
        }

        public void SaveSettings()
        {
            UIS.UISettings.S.ctrlCM15Board_LifetimeCountersExpanded = lcgLifetimeCounters.Expanded;
        }

        /// <summary>
        /// Reassigns the layout captions, tooltips and button texts for the given language.
        /// ActualizeVisibleProps runs here as well, so the editor texts follow the language too.
        /// </summary>
        protected override void LocalizeControls(eLangs lang)
        {
            lciName.Text = T.S50.Get(lang);
            lciDevSeries.Text = T.S563.Get(lang);
            lciFunctionality.Text = T.Functionality.Get(lang);

            ActualizeVisibleProps(_recloser, lang);

            lciModel.Text = T.CMModel.Get(lang);
            lciSubfunctionality.Text = T.Subfunctionality.Get(lang);
            llConnectionHistory.Text = T.ConnectionHistory.Get(lang);
            bFwUpdate.Text = T.S304.Get(lang);

            lcgCmdControl.Text = T.CmdControl.Get(lang);
            lcgCmdOther.Text = T.S305.Get(lang);
            splitContainerControl2.Panel2.Text = T.S306.Get(lang);

            bEditProps.ToolTip = T.S310.Get(lang);
            bStatusMonitor.Text = bStatusMonitor.ToolTip = T.Status_monitor.Get(lang);

            lcgConnLog.Text = T.S319.Get(lang);
            lcgSettings.Text = T.S266.Get(lang);
            lcgLifetimeCounters.Text = T.S321.Get(lang);
            lcgJournals.Text = T.S264.Get(lang);

            lcgFeederProps.Text = T.S560.Get(lang);
            lciRatedVoltage.Text = T.S561.Get(lang);
            lciRatedFreq.Text = T.S562.Get(lang);

            layoutControlGroup2.Text = T.S258.Get(lang);
            layoutControlGroup3.Text = T.S327.Get(lang);

            lciFirmwareVer.Text = T.S328.Get(lang);
            lciDescription.Text = T.S279.Get(lang);
        }
    }
}
