/*
 * A control that shows one toggle row per command block plus a fixed four-button group selector,
 * and turns button clicks into OnCommand events. Init must run first: it builds Blocks, lays out
 * the toggle rows in tlpMain and attaches the group block. SetRecloser and DataChanged then push
 * recloser state and firmware version into every block. SetDevMode, SetBuildType and SetLang pass
 * their settings on to the blocks, and Changed tells the host that MinSize may need to be
 * recomputed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.Properties;
using eBuildTypes = CYDENOR.Common.eBuildTypes;
using eLangs = CYDENOR.Common.eLangs;
using Helper = CYDENOR.Common.Helper;

namespace OBDETO.UI.CMBoard
{
	public partial class ctrlProtCmds : LocalizedUserControl, ICmdControl, DevExpress.Utils.Controls.IXtraResizableControl
	{
		public event OnCommandHandler OnCommand;
		/// <summary>
		/// Decides whether the hardware supports a block; while it is null, DataChanged leaves
		/// SupportedByHardware untouched.
		/// </summary>
		private CmdBlockSupportedDelegate _checkBlockSupportFunc;
		private RecloserNode Recloser;
		/// <summary>
		/// Both stay null until their setter is first called, so that first call always applies;
		/// DataChanged reads null as false or build type 0.
		/// </summary>
		private bool? _devMode;
		private eBuildTypes? _buildType;
		/// <summary>
		/// Largest row count used in either column pair; MinHeight depends on it.
		/// </summary>
		private int TogglerRows = 0;

		#region Properties

		/// <summary>
		/// Null until Init runs, so every member that uses it checks for null first.
		/// </summary>
		private System.Collections.Generic.List<PicCmdBlock> Blocks
		{
			get;
			set;
		}
		#endregion Properties

		public ctrlProtCmds()
		{
			this.InitializeComponent();
			LocalizeControls(Lang);
			UiHelper.SetDoubleBuffered(this.tlpActiveGroup);
			UiHelper.SetDoubleBuffered(this.tlpMain);
		}

		private void ResetData()
		{
			if (Blocks != null)
			{
				foreach (PicCmdBlock block in Blocks)
				{
					block.Reset();
				}
			}
		}

		public void DataChanged()
		{
			// Without both a recloser and built blocks, every block is reset instead.
			if (Recloser != null && Blocks != null)
			{
				var vFw = Recloser.GetFwVer();
				foreach (PicCmdBlock block in Blocks)
				{
					// Each block is refreshed from the recloser's command block with the same Id,
					// then given the firmware version, then checked for hardware support.
					block.AssignChangebleProps(Recloser.GetCmdBlock(block.Id));
					block.SetFwVer(vFw);
					if (_checkBlockSupportFunc != null)
					{
						block.SupportedByHardware = _checkBlockSupportFunc(block, Recloser.RCType, vFw, _devMode ?? false, _buildType ?? 0);
					}
				}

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

		#region Creating controls
		private void AddBlock_GroupN(CmdBlockDto dto)
		{
			if (dto == null)
			{
				throw new Exception(T.S13.Get(Lang));
			}

			// The four fixed buttons are bound to indices 0 to 3, cbGroup1 to 0 and cbGroup4 to 3.
			vBtnGroupCmdBlock block = new vBtnGroupCmdBlock(
				this.picGroupN, this.gbGroupN,
				new System.Collections.Generic.Dictionary<TogglerButton, int>
					{
						{this.cbGroup1, 0},
						{this.cbGroup2, 1},
						{this.cbGroup3, 2},
						{this.cbGroup4, 3},
					}, dto);
			Blocks.Add(block);

		}
		private void Init_Togglers(CmdBlockDto[] data)
		{
			var tlp = this.tlpMain;
			tlp.SuspendLayout();

			// Row 0 holds the group selector, so toggle rows start at 1 and one new RowStyle is
			// inserted per item just after it.
			tlp.RowCount = data.Length + 2;

			// Добавляем дополнительные строки в таблицу
			for (int i = 0; i < data.Length; i++)
			{
				tlp.RowStyles.Insert(i + 1, new RowStyle());
			}

			// накидываем элементы
			int tabIndex = 0;
			int row = 0, rowInCompoundTable = 0, maxRowInCompoundTable = 0;

			// The variable row is passed as the column argument. Items 0 to 8 fill columns 0 and
			// 1, and from item 9 on they fill columns 2 and 3, starting again at row 1. With 12
			// items, items 9 to 11 land in rows 1 to 3 and TogglerRows ends at 9.
			for (int i = 0; i < data.Length; i++)
			{
				// Нужно разделить на две колонки
				if (i == 9)
				{
					// Начинаем указывать строку на втором двойном столбике
					row = 2;
					// Возвращаем номер строки в сдвоенной таблице на начало
					rowInCompoundTable = 0;
				}
				var dto = data[i];
				var ds = dto.DSEnumItem;

				PictureEdit pic = new PictureEdit();
				tlp.Controls.Add(pic, row, rowInCompoundTable + 1);
				pic.Dock = DockStyle.Fill;
				pic.Properties.AllowFocused = false;
				pic.Properties.ReadOnly = true;
				pic.Properties.NullText = " ";

				pic.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleCenter;
				pic.Properties.ShowMenu = false;
				pic.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
				pic.Location = new System.Drawing.Point(3, 3);
				pic.Size = new System.Drawing.Size(14, 23);
				pic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
				pic.BackColor = System.Drawing.Color.Transparent;
				pic.TabIndex = tabIndex++;
				pic.TabStop = false;
				pic.Name = Helper.Fill("pic{0}", ds);

				TogglerButton cb = new TogglerButton();
				tlp.Controls.Add(cb, row + 1, rowInCompoundTable + 1);
				cb.UseToggledAppearance = true;
				cb.Appearance.Options.UseTextOptions = true;
				cb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
				cb.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
				cb.Dock = DockStyle.Fill;
				cb.ImageIndex = 0;
				cb.ImageList = this.imgsOnOff;
				cb.Location = new System.Drawing.Point(23, 3);
				cb.Name = Helper.Fill("cb{0}", ds);
				cb.Size = new System.Drawing.Size(103, 23);
				cb.TabIndex = tabIndex++;
				if (cb.GroupIndex <= 0) cb.ImageList = this.imgsOnOff;
				cb.CheckedChanged += checkButton_CheckedChanged;

				// checkButton_CheckedChanged reads cb.Tag as a vTogglerCmdBlock, so it relies on
				// this block being stored there.
				vTogglerCmdBlock block = new vTogglerCmdBlock(pic, cb, dto);

				this.Blocks.Add(block);

				TogglerRows = Math.Max(TogglerRows, rowInCompoundTable + 1);

				rowInCompoundTable++;
			}
			tlp.ResumeLayout(false);
		}
		private void Init(CmdBlockDto[] data, CmdBlockDto cmdGroupN, CmdBlockSupportedDelegate checkBlockSupportFunc)
		{
			this._checkBlockSupportFunc = checkBlockSupportFunc;
			this.Blocks = new System.Collections.Generic.List<PicCmdBlock>();
			// The group descriptor is left out by reference so it does not also show up as a
			// toggle row.
			var list = data.Where(o => !ReferenceEquals(o, cmdGroupN)).ToArray();
			Init_Togglers(list);
			if (cmdGroupN != null)
			{
				AddBlock_GroupN(cmdGroupN);
			}

			// Fired after the rows are built so the host can pick up the new MinSize.
			RaiseChanged();
		}
		public void Init(CmdBlockDto[] data, Enum cmdGroupN, CmdBlockSupportedDelegate checkBlockSupportFunc)
		{
			// Matches on DS text equal to the enum's integer value; with no match, cmdGroupN is
			// null and no group block is added.
			var cmdGroupN_DTO = data.FirstOrDefault(o => o.DS == Helper.ToInt(cmdGroupN).ToString());
			Init(data, cmdGroupN_DTO, checkBlockSupportFunc);
		}
		public void Init(CmdBlockDto[] data, DSDP cmdGroupN, CmdBlockSupportedDelegate checkBlockSupportFunc)
		{
			// Both DS and DP must match for the group descriptor to be found.
			var cmdGroupN_DTO = data.FirstOrDefault(o => o.DS == cmdGroupN.DS && o.DP == cmdGroupN.DP);
			Init(data, cmdGroupN_DTO, checkBlockSupportFunc);
		}

		#endregion Creating controls

		private void checkButton_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is TogglerButton)
			{
				var cb = (TogglerButton)sender;
				var block = (vTogglerCmdBlock)cb.Tag;
				if (OnCommand != null)
				{
					this.OnCommand(block.GetEventArgs());
				}
			}
		}

		private void cbGroup_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is TogglerButton)
			{
				var cb = (TogglerButton)sender;
				// The Tag is read with as, so a group button with no group block raises nothing.
				var block = cb.Tag as vBtnGroupCmdBlock;
				if (OnCommand != null && block != null)
				{
					this.OnCommand(block.GetEventArgs(cb));
				}
			}
		}

		public int MinHeight
		{
			get
			{
				var rh = this.tlpMain.GetRowHeights();
				// Allows 26 px for each toggle row plus two more rows, plus the header row's
				// actual height, or 24 if there are no rows. Example: 9 toggle rows and a 60 px
				// header give 11 * 26 + 60 = 346.
				int h = (this.TogglerRows + 2) * 26 + (rh.Length > 0 ? rh[0] : 24);
				return h;
			}
		}

		#region Changed event

		public event EventHandler Changed;
		private void RaiseChanged()
		{
			if (Changed != null)
			{
				this.Changed(this, EventArgs.Empty);
			}
		}
		#endregion Changed event

		#region IXtraResizableControl

		public bool IsCaptionVisible
		{
			get { return false; }
		}

		public System.Drawing.Size MaxSize
		{
			get { return new System.Drawing.Size(250, 0); }
		}

		public System.Drawing.Size MinSize
		{
			get { return new System.Drawing.Size(200, this.MinHeight); }
		}

		#endregion IXtraResizableControl

		public void SetDevMode(bool mode)
		{
			// Unchanged values are ignored, and Changed is raised only once blocks exist.
			if (!this._devMode.HasValue || this._devMode.Value != mode)
			{
				this._devMode = mode;
				if (this.Blocks != null)
				{
					this.Blocks.ForEach(o => o.SetDevMode(mode));
					RaiseChanged();
				}
			}
		}
		public void SetBuildType(eBuildTypes type)
		{
			if (!this._buildType.HasValue || this._buildType.Value != type)
			{
				this._buildType = type;
				if (this.Blocks != null)
				{
					this.Blocks.ForEach(o => o.SetUIBuildType(type));
					RaiseChanged();
				}
			}
		}

		public override void SetLang(eLangs lang)
		{
			base.SetLang(lang);
			if (this.Blocks != null)
			{
				// The base call localizes this control, and each block gets the language for its
				// own texts.
				this.Blocks.ForEach(o => o.Lang = lang);
			}
		}

		protected override void LocalizeControls(eLangs lang)
		{
			this.gbGroupN.Text = T.S239.Get(lang);
			this.cbGroup1.Text = T.S241.Get(lang);
			this.cbGroup2.Text = T.S240.Get(lang);
			this.cbGroup3.Text = T.S242.Get(lang);
			this.cbGroup4.Text = T.S243.Get(lang);
			this.cbGroup1.ToolTip = this.cbGroup2.ToolTip = this.cbGroup3.ToolTip = this.cbGroup4.ToolTip =
				T.S239.Get(lang);
		}
	}
}
