using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.UI.CMBoard
{
    /// <summary>
    /// A column of on/off commands: one row per command, a state picture and a <see cref="TogglerButton"/>.
    /// Pressing a button asks <see cref="OnBeforeCommand"/> first; a cancelled command puts the button back.
    /// </summary>
    public class ctrlToggler : UserControl
    {
        public const int RowHeight = 24;

        private readonly TableLayoutPanel tlp;
        private readonly List<vTogglerCmdBlock> Blocks = new List<vTogglerCmdBlock>();

        public event OnCommandHandler OnCommand;
        public event OnBeforeCommandHandler OnBeforeCommand;

        public ctrlToggler()
        {
            tlp = new TableLayoutPanel();
            tlp.Dock = DockStyle.Fill;
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.RowCount = 1;
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.Margin = new Padding(0);
            Controls.Add(tlp);
        }

        /// <summary>Draws the buttons of the commands as pressed while on.</summary>
        public bool UseToggledAppearance { get; set; }

        /// <summary>Height the commands need; 0 with no commands.</summary>
        public int MinHeight
        {
            get { return Blocks.Count == 0 ? 0 : Blocks.Count * (RowHeight + 2); }
        }

        public void Init(CmdBlockDto[] data)
        {
            tlp.SuspendLayout();
            tlp.Controls.Clear();
            Blocks.Clear();
            tlp.RowStyles.Clear();
            tlp.RowCount = data.Length + 1;
            for (int i = 0; i < data.Length; i++)
                tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, RowHeight + 2));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            int tabIndex = 0;
            for (int i = 0; i < data.Length; i++)
            {
                var ds = data[i].DS;

                var pic = new PictureEdit();
                tlp.Controls.Add(pic, 0, i);
                pic.Dock = DockStyle.Fill;
                pic.Properties.AllowFocused = false;
                pic.Properties.ReadOnly = true;
                pic.Properties.NullText = " ";
                pic.Properties.ShowMenu = false;
                pic.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
                pic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                pic.BackColor = System.Drawing.Color.Transparent;
                pic.TabIndex = tabIndex++;
                pic.TabStop = false;
                pic.Name = Helper.Fill("pic{0}", ds);

                var cb = new TogglerButton();
                tlp.Controls.Add(cb, 1, i);
                cb.UseToggledAppearance = UseToggledAppearance;
                cb.Appearance.Options.UseTextOptions = true;
                cb.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                cb.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                cb.Dock = DockStyle.Fill;
                cb.Margin = new Padding(3, 1, 3, 1); // 24 px high: Mono draws no text on a button lower than 22 px
                cb.Name = Helper.Fill("cb{0}", ds);
                cb.TabIndex = tabIndex++;
                cb.CheckedChanged += cb_CheckedChanged;

                Blocks.Add(new vTogglerCmdBlock(pic, cb, data[i]));
            }
            tlp.ResumeLayout(false);
            Height = Math.Max(MinHeight, RowHeight);
        }

        public IEnumerable<PicCmdBlock> GetBlocks()
        {
            return Blocks.Cast<PicCmdBlock>().ToArray();
        }

        public void SetDevMode(bool mode)
        {
            Blocks.ForEach(o => o.SetDevMode(mode));
        }

        public void SetBuildType(eBuildTypes buildType)
        {
            Blocks.ForEach(o => o.SetUIBuildType(buildType));
        }

        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as TogglerButton;
            var block = cb == null ? null : cb.Tag as vTogglerCmdBlock;
            if (block == null)
                return;

            var args = block.GetEventArgs(cb.Checked);
            if (OnBeforeCommand != null)
            {
                var before = new OnBeforeCommandEventArgs(args);
                OnBeforeCommand(before);
                if (before.Cancel)
                {
                    cb.SetCheckedNoEvents(!cb.Checked);
                    return;
                }
            }
            if (OnCommand != null)
                OnCommand(args);
        }
    }
}
