/*
 * Shows a panel of command controls for a recloser: a main switch with close and open buttons, the
 * device clock with a sync button, local or remote control mode, an optional EM and PQI visibility
 * group, and a ctrlToggler that holds every other command. One of the Init overloads must run
 * first. It splits the command DTOs between ctrlTogglers and the blocks built here, then merges
 * them all into Blocks. SetRecloser and DataChanged then copy the recloser's values into each
 * block and update the warnings and row visibility. User clicks go through confirmation handlers
 * and come out as OnCommand, and layout changes raise Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.Properties;

namespace OBDETO.UI.CMBoard
{
    public partial class ctrlSysCmds : LocalizedUserControl, ICmdControl, IXtraResizableControl
    {
        public event OnCommandHandler OnCommand;
        /// <summary>
        /// Forwards command arguments to subscribers of OnCommand. If nobody subscribes, the
        /// command is dropped.
        /// </summary>
        private void RaiseOnCommandEvent(OnCommandEventArgs args)
        {
            if (OnCommand != null)
                OnCommand(args);
        }

        /// <summary>
        /// Holds every block that DataChanged refreshes and SetLang updates: the blocks from
        /// ctrlTogglers first, then OwnBlocks. It stays null until Init runs.
        /// </summary>
        private List<PicCmdBlock> Blocks;
        private CmdBlockSupportedDelegate _checkBlockSupportFunc;
        private RecloserNode Recloser;
        /// <summary>
        /// Remembers whether the time-fix link is shown, so DataChanged raises Changed only when
        /// that changes. MinHeight also reads it.
        /// </summary>
        private bool _fixTimeVisible;
        /// <summary>
        /// Remembers whether the EM row is shown, so the row height changes only when the block's
        /// ComplexVisible flips.
        /// </summary>
        private bool _showEMVisible;
        private vBtnGroupCmdBlock fblock_MainSwitch;
        private vButtonEditCmdBlock fblock_SyncTime;
        private vBtnGroupCmdBlock fblock_ControlMode;
        private vBtnGroupCmdBlock fblock_ShowEM;
        /// <summary>
        /// Holds only the blocks built in this class. SetDevMode and SetBuildType apply to these,
        /// and pass the call on to ctrlTogglers for the rest.
        /// </summary>
        private List<PicCmdBlock> OwnBlocks;

        public ctrlSysCmds()
        {
            InitializeComponent();

			// The time warning and the EM row start hidden, and DataChanged shows them when the
			// data calls for it. The row at RowStyles.Count - 2 is row 4 of the six, the EM row.
			llFixTime.Visible = false;

			tlpMain.RowStyles[tlpMain.RowStyles.Count - 2].Height = 0;
			gbShowEM.Visible = false;
			picShowEM.Visible = false;

            // No block exists yet here, so GetMainSwitchStatus returns null and the status label
            // starts empty.
            LocalizeControls(Lang);

            UiHelper.SetDoubleBuffered(tableLayoutPanel2);
            UiHelper.SetDoubleBuffered(tableLayoutPanel1);
            UiHelper.SetDoubleBuffered(tlpMain);

			// Sets the initial back colours from the designer state, where cbOpen starts checked.
			ActualizeMainSwitchColors();
        }

        private void ResetData()
        {
            if (Blocks != null)
                foreach (var item in Blocks)
                {
                    item.Reset();
                }
        }


        /// <summary>
        /// Needs both a recloser and an Init call; without them every block is reset. Each block
        /// first takes its changeable properties from Recloser.GetCmdBlock by Id. The firmware
        /// version is then set before the support check, because the check receives that same
        /// version.
        /// </summary>
        public void DataChanged()
        {
            if (Recloser != null && Blocks != null)
            {
                // Becomes true when the time warning or the EM row changes visibility. Those are
                // the changes that alter MinHeight, so they raise Changed.
                bool b = false;

                var rcVer = RecloserHelper.GetFwVer(Recloser);

                foreach (var item in Blocks)
                {
                    item.AssignChangebleProps(Recloser.GetCmdBlock(item.Id));

                    if (ReferenceEquals(item, fblock_SyncTime))
                    {
                        bool inTimeShift = false;
                        if (item.Value is DateTime)
                        {
                            DateTime time = (DateTime)item.Value;
                            // Duration makes the difference absolute, so a device clock that is
                            // ahead and one that is behind are treated alike. For example, device
                            // 12:00 and PC 12:11 give 11 minutes, which is over the 10-minute
                            // threshold, so the time turns red and the fix link appears.
                            TimeSpan diff = DateTime.Now.Subtract(time).Duration();

                            if (diff > IncorrectTimeThreshold)
							{
								inTimeShift = true;
                            }
                        }

						beDeviceTime.ForeColor = (inTimeShift) ? Color.Red : Color.Black;
						if (_fixTimeVisible != inTimeShift)
                        {
							llFixTime.Visible = inTimeShift;
							_fixTimeVisible = inTimeShift;

                            b = true;
						}
                    }
					else if (ReferenceEquals(item, fblock_MainSwitch))
					{
						lMainSwitchStatus.Text = GetMainSwitchStatus(Lang);
					}

                    item.SetFwVer(rcVer);

                    // Without a checker, which is the case for the Enum overload of Init,
                    // SupportedByHardware is left as it was.
                    if (_checkBlockSupportFunc != null)
						item.SupportedByHardware = _checkBlockSupportFunc(item, Recloser.RCType, rcVer);


					if (ReferenceEquals(item, fblock_ShowEM))
					{
						if (item.ComplexVisible != _showEMVisible)
						{
							_showEMVisible = item.ComplexVisible;

							// Gives the EM row HEIGHT_ShowEM pixels when shown and collapses it to
							// 0 when hidden.
							tlpMain.RowStyles[tlpMain.RowStyles.Count - 2].Height = _showEMVisible ? HEIGHT_ShowEM : 0;
							gbShowEM.Visible = _showEMVisible;
							picShowEM.Visible = _showEMVisible;

							b = true;
						}
					}
                }

				// Recomputed after every refresh because the blocks may have changed which switch
				// button is checked.
				ActualizeMainSwitchColors();


                if (b)
                    RaiseChanged();
            }
            else
            {
                ResetData();
            }
        }

        public void SetRecloser(RecloserNode recloser)
        {
            this.Recloser = recloser;
            DataChanged();
        }

        /// <summary>
        /// The dictionary maps each button to its command value, with close as 1 and open as 0.
        /// GetMainSwitchStatus relies on this when it reads a true value as closed.
        /// </summary>
        private void AddBlock_MainSwitch(CmdBlockDto dto)
        {
            // A null DTO stops Init with a localized exception. The same rule holds in
            // AddBlock_SyncTime and AddBlock_ControlMode.
            if (dto == null)
            {
                throw new Exception(T.S14.Get(Lang));
            }

            var block = new vBtnGroupCmdBlock(picMainSwitch, grpMainSwitch,
                    new Dictionary<TogglerButton, int>() { { cbClose, 1 }, { cbOpen, 0 } },
                    dto);
            block.SetSuccess();
            OwnBlocks.Add(block);

            fblock_MainSwitch = block;
        }

        private void AddBlock_SyncTime(CmdBlockDto dto)
        {
            if (dto == null)
            {
                throw new Exception(T.S15.Get(Lang));
            }

            var block = new vButtonEditCmdBlock(picDeviceTime, beDeviceTime, 0, dto);
            OwnBlocks.Add(block);

            fblock_SyncTime = block;
        }

        private void AddBlock_ControlMode(CmdBlockDto dto)
        {
            if (dto == null)
            {
                throw new Exception(T.S16.Get(Lang));
            }

            var block = new vBtnGroupCmdBlock(picControlMode, gbControlMode,
                                new Dictionary<TogglerButton, int>() { { cbModeLocal, 0 }, { cbModeRemote, 1 } },
                                dto);
            OwnBlocks.Add(block);

            fblock_ControlMode = block;
        }

        /// <summary>
        /// Unlike the three blocks above, this one has no null check, because Init calls it only
        /// when cmdShowEM is present.
        /// </summary>
        private void AddBlock_ShowEM(CmdBlockDto dto)
		{
			var block = new vBtnGroupCmdBlock(picShowEM, gbShowEM,
							new Dictionary<TogglerButton, int>() { { cbEMhidden, 0 }, { cbEMvisible, 1 } },
                            dto);
			OwnBlocks.Add(block);

			fblock_ShowEM = block;
		}

        private void Init(CmdBlockDto[] data, CmdBlockDto cmdCloseOpen, CmdBlockDto cmdSyncTime, CmdBlockDto cmdRemoteOn, CmdBlockDto cmdShowEM, CmdBlockSupportedDelegate checkBlockSupportFunc)
        {
			_checkBlockSupportFunc = checkBlockSupportFunc;

            // Removes the four dedicated DTOs from the list, so ctrlTogglers gets only the
            // remaining commands and none is shown twice.
            var dataTogglers = data.Where(o =>
            {
                return !(o.In(cmdCloseOpen, cmdSyncTime, cmdRemoteOn) || ReferenceEquals(o, cmdShowEM));
            }).ToArray();

            ctrlTogglers.Init(dataTogglers);

            Blocks = new List<PicCmdBlock>();
            Blocks.AddRange(ctrlTogglers.GetBlocks());

            OwnBlocks = new List<PicCmdBlock>();
            // If any one of the three core commands is given, all three are built. A missing one
            // then throws from its AddBlock method.
            if (cmdCloseOpen != null ||
                cmdSyncTime != null ||
                cmdRemoteOn != null)
            {
                AddBlock_MainSwitch(cmdCloseOpen);
                AddBlock_SyncTime(cmdSyncTime);
                AddBlock_ControlMode(cmdRemoteOn);
            }

            if (cmdShowEM != null)
            {
                AddBlock_ShowEM(cmdShowEM);

				cbEMvisible.ToolTip = fblock_ShowEM.Description;
				cbEMhidden.ToolTip = fblock_ShowEM.Description;
            }
            else
            {
				// With no EM command, the EM row stays collapsed even after a second Init.
				picShowEM.Visible = false;
				gbShowEM.Visible = false;
				tlpMain.RowStyles[tlpMain.RowStyles.Count - 2].Height = 0;
            }

            Blocks.AddRange(OwnBlocks);

            // Init changes the row heights and the number of toggler blocks, so listeners are told
            // to size the control again.
            RaiseChanged();
        }

        public void Init(CmdBlockDto[] data, DSDP cmdCloseOpen, DSDP cmdSyncTime, DSDP cmdRemoteOn, DSDP cmdShowEM, CmdBlockSupportedDelegate checkBlockSupportFunc)
        {
            // Looks up each command by both DS and DP. FirstOrDefault yields null when nothing
            // matches, and the private Init handles that null as described above.
            var dto_OpenClose = data.FirstOrDefault(o => o.DS == cmdCloseOpen.DS && o.DP == cmdCloseOpen.DP);
            var dto_SyncTime = data.FirstOrDefault(o => o.DS == cmdSyncTime.DS && o.DP == cmdSyncTime.DP);
            var dto_RemoteOn = data.FirstOrDefault(o => o.DS == cmdRemoteOn.DS && o.DP == cmdRemoteOn.DP);
			var dto_ShowEM = data.FirstOrDefault(o => o.DS == cmdShowEM.DS && o.DP == cmdShowEM.DP);
            Init(data, dto_OpenClose, dto_SyncTime, dto_RemoteOn, dto_ShowEM, checkBlockSupportFunc);
        }

        public void Init(CmdBlockDto[] data, Enum cmdCloseOpen, Enum cmdSyncTime, Enum cmdLocalOn)
        {
            // Matches only on DS, against the enum's integer value as text; for example, a member
            // with value 5 matches DS "5". There is no EM command and no support checker here.
            var dto_OpenClose = data.FirstOrDefault(o => o.DS == cmdCloseOpen.ToInt().ToString());
            var dto_SyncTime = data.FirstOrDefault(o => o.DS == cmdSyncTime.ToInt().ToString());
            var dto_RemoteOn = data.FirstOrDefault(o => o.DS == cmdLocalOn.ToInt().ToString());
            Init(data, dto_OpenClose, dto_SyncTime, dto_RemoteOn, null, null);
        }

        private void ctrlTogglers_OnBeforeCommand(OnBeforeCommandEventArgs e)
        {
            // Asks for confirmation only for the RTUon command with parameter 0. Answering
            // anything but Yes sets Cancel and blocks the command.
            if (e.CmdAlias == "RTUon" && (int)e.Param1 == 0) //<< выключить питание УСО
            {
                string text = T.ExecRTUSupplyOffCmdConfirm.Get(Lang).Fill(e.Block.Name);
                if (XtraMessageBox.Show(text, e.Block.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        private void ctrlTogglers_OnCommand(OnCommandEventArgs e)
        {
            RaiseOnCommandEvent(e);
        }

        /// <summary>
        /// Shared CheckedChanged handler. It picks the command arguments by the type of the
        /// button's Tag; a Tag of any other type raises no command, but the colour update below
        /// still runs for the switch buttons.
        /// </summary>
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is TogglerButton)
            {
                TogglerButton btn = (TogglerButton)sender;

                if (btn.Tag is vBtnGroupCmdBlock)
                {
                    var occ = (vBtnGroupCmdBlock)btn.Tag;
                    RaiseOnCommandEvent(occ.GetEventArgs(btn));
                }
                else if (btn.Tag is vTogglerCmdBlock)
                {
                    var vcb = (vTogglerCmdBlock)btn.Tag;
                    RaiseOnCommandEvent(vcb.GetEventArgs());
                }

				if (ReferenceEquals(btn, cbClose) || ReferenceEquals(btn, cbOpen))
				{
					ActualizeMainSwitchColors();
				}
			}
        }

        private void beDeviceTime_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The glyph button sends the time sync command from its block. The Close button
            // toggles the fix-time link by hand and raises Changed, because that changes
            // MinHeight.
            if (e.Button.Tag is vButtonEditCmdBlock)
            {
                var bec = (vButtonEditCmdBlock)e.Button.Tag;
                RaiseOnCommandEvent(bec.GetEventArgs());
            }
            else if (e.Button.Kind == ButtonPredefines.Close)
            {
                _fixTimeVisible = !_fixTimeVisible;
				llFixTime.Visible = _fixTimeVisible;

                RaiseChanged();
            }
        }

        private void cbCloseOpen_CheckedChanging(object sender, CheckedChangingEventArgs e)
        {
            var msg = e.NewValue ? T.CloseText : T.TripText;
            var capt = e.NewValue ? T.CloseCaption : T.TripCaption;
            var res = XtraMessageBox.Show(msg.Get(Lang),
                capt.Get(Lang),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes)
                e.Cancel = true;
        }

        /// <summary>
        /// Checking cbClose needs a Yes in the confirmation box. A direct attempt to uncheck it is
        /// always cancelled. cbOpen_CheckedChanging below does the same with the trip texts.
        /// </summary>
        private void cbClose_CheckedChanging(object sender, CheckedChangingEventArgs e)
        {
            if (e.NewValue)
            {
                var msg = T.CloseText;
                var capt = T.CloseCaption;
                var res = XtraMessageBox.Show(msg.Get(Lang),
                    capt.Get(Lang),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes)
                    e.Cancel = true;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void cbOpen_CheckedChanging(object sender, CheckedChangingEventArgs e)
        {
            if (e.NewValue)
            {
                var msg = T.TripText;
                var capt = T.TripCaption;
                var res = XtraMessageBox.Show(msg.Get(Lang),
                    capt.Get(Lang),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes)
                    e.Cancel = true;
            }
            else
            {
                e.Cancel = true;
            }
        }

		/// <summary>
		/// Sends the same command as the sync button on beDeviceTime. Before Init builds
		/// fblock_SyncTime, the link does nothing.
		/// </summary>
		private void llFixTime_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (fblock_SyncTime != null)
			{
				RaiseOnCommandEvent(fblock_SyncTime.GetEventArgs());
			}
		}

		string GetMainSwitchText(eLangs lang)
		{
			var res = T.S248.Get(lang);

			if (fblock_MainSwitch != null && fblock_MainSwitch.Value != null)
			{
				// Convert.ToBoolean reads the block value as the switch state, where true is
				// closed, matching the value 1 given to cbClose.
				bool status = Convert.ToBoolean(fblock_MainSwitch.Value);

				res = res + "\r\n";
				if (fblock_MainSwitch.Loading)
				{
					res = res + T.MainSwitch_Waiting.Get(lang);
				}
				else
				{
					res = res + Helper.Fill("  «{0}»", (status) ? T.MainSwitchStatus_Closed.Get(lang) : T.MainSwitchStatus_Opened.Get(lang));
				}
			}

			return res;
		}

		void ActualizeMainSwitchColors()
		{
			// Highlights only the checked button, pink for closed and green for open. Color.Empty
			// returns the other button to its default look.
			cbClose.Appearance.BackColor = (cbClose.Checked) ? Color.FromArgb(255, 192, 192) : Color.Empty;
			cbOpen.Appearance.BackColor = (cbOpen.Checked) ? Color.FromArgb(192, 255, 192) : Color.Empty;
		}

		/// <summary>
		/// Returns null when there is no block or no value, which leaves the label empty. While the
		/// block is loading, the waiting text replaces the state.
		/// </summary>
		string GetMainSwitchStatus(eLangs lang)
		{
			string res = null;
			if (fblock_MainSwitch != null && fblock_MainSwitch.Value != null)
			{
				bool status = Convert.ToBoolean(fblock_MainSwitch.Value);
				if (fblock_MainSwitch.Loading)
				{
					res = T.MainSwitch_Waiting.Get(lang);
				}
				else
				{
					res = (status) ? T.MainSwitchStatus_Closed.Get(lang) : T.MainSwitchStatus_Opened.Get(lang);
				}
			}

            return res;
		}

		public override void SetLang(eLangs lang)
        {
            base.SetLang(lang);

            if (Blocks != null)
                foreach (var item in Blocks)
                {
                    item.Lang = lang;
                }
        }

        private const int HEIGHT_ShowEM = 80;

        /// <summary>
        /// Adds up the rows one by one instead of using the total height. Row 2 always counts as 50
        /// when the fix link shows and 5 when it is hidden. For example, 85 + 30 + 5 + 80 + 80 =
        /// 280; if the toggler's MinHeight is 24, that adds 34 for 314.
        /// </summary>
        public int MinHeight
        {
            get
            {
                int res = 0;
				int[] heights = tlpMain.GetRowHeights();
                res = heights[0] + heights[1] + ((_fixTimeVisible) ? 50 : 5) + heights[3] + heights[4];
				if (ctrlTogglers.MinHeight > 0)
				{
					res += ctrlTogglers.MinHeight + 10;
				}

				return res;
            }
        }

		public event EventHandler Changed;
		private void RaiseChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

        public bool IsCaptionVisible
        {
            get { return false; }
        }

        public Size MaxSize
        {
            get { return new Size(300, MinHeight); }
        }

        public Size MinSize
        {
            get { return new Size(200, MinHeight); }
        }

        /// <summary>
        /// Does nothing before Init, while OwnBlocks is still null. SetBuildType below follows the
        /// same rule.
        /// </summary>
        public void SetDevMode(bool mode)
        {
            if (OwnBlocks != null)
            {
                OwnBlocks.ForEach(o => o.SetDevMode(mode));
                ctrlTogglers.SetDevMode(mode);
                RaiseChanged();
            }
        }

        public void SetBuildType(eBuildTypes buildType)
        {
            if (OwnBlocks != null)
            {
                OwnBlocks.ForEach(o => o.SetUIBuildType(buildType));
                ctrlTogglers.SetBuildType(buildType);
                RaiseChanged();
            }
        }

        public void SetMainSwitchVisibility(bool visible)
        {
            picMainSwitch.Visible = visible;
			grpMainSwitch.Visible = visible;
        }

        protected override void LocalizeControls(eLangs lang)
        {
			lMainSwitchStatus.Text = GetMainSwitchStatus(lang);
            gbControlMode.Text = T.S249.Get(lang);
            cbModeLocal.Text = T.S250.Get(lang);
            cbModeRemote.Text = T.S251.Get(lang);

			cbEMvisible.Text = T.EM_Visible.Get(lang);
			cbEMhidden.Text = T.EM_Hidden.Get(lang);

			if (fblock_ShowEM != null)
			{
				cbEMvisible.ToolTip = fblock_ShowEM.Description;
				cbEMhidden.ToolTip = fblock_ShowEM.Description;
            }

			// The link covers everything from the first line break to the end. For the designer
			// text "Incorrect recloser time\r\nFix error", IndexOf gives 23 and the length is 34,
			// so the link spans the 11 characters "\r\nFix error".
			string text = T.S603.Get(lang);
			int linkStart = text.IndexOf("\r\n");
			int linkLen = text.Length - linkStart;
			llFixTime.Text = text;
			llFixTime.LinkArea = new LinkArea(linkStart, linkLen);

			// Only the glyph (sync) button gets a tooltip; the Close button keeps none.
			foreach (EditorButton button in beDeviceTime.Properties.Buttons)
			{
                if (button.Kind == ButtonPredefines.Glyph)
                {
					button.ToolTip = T.S594.Get(lang);
				}
			}
		}

		/// <summary>
		/// Device time counts as wrong once it differs from PC time by more than this in either
		/// direction.
		/// </summary>
		static readonly TimeSpan IncorrectTimeThreshold = TimeSpan.FromMinutes(10);
	}
}
