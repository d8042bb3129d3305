using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Localization;

namespace OBDETO.UI.CMBoard
{
    /// <summary>Raised when the user asks to erase every journal of the device.</summary>
    public delegate void OnEraseAllLogsCommandHandler(OnEraseAllLogsCommandEventArgs args);

    /// <summary>
    /// Journals panel of a recloser board: one row per journal (state, name opening the journal
    /// viewer, size and fill level, Read), and Erase all, which asks first and whether the local
    /// copies go too.
    /// </summary>
    public class ctrlLogCmds : ctrlDataCmdsBase
    {
        private readonly Button bEraseAll;

        public event OnEraseAllLogsCommandHandler OnEraseAllLogsCommand;

        public ctrlLogCmds()
        {
            bEraseAll = new Button { Dock = DockStyle.Bottom, Height = ROW_HEIGHT, Name = "bEraseAll", Text = T.Erase_all.Get(Lang) };
            bEraseAll.Click += bEraseAll_Click;
            Controls.Add(bEraseAll);
        }

        public void Init(LogCmdBlock[] data)
        {
            InitRows(data);
            RefreshEraseAll();
        }

        private LogCmdBlock[] LogBlocks
        {
            get { return Rows.Select(o => (LogCmdBlock)o.Block).ToArray(); }
        }

        protected override OnCommandEventArgs CreateReadArgs(DataCmdBlock block)
        {
            return ((LogCmdBlock)block).CreateReadArgs();
        }

        protected override bool CanRead(DataCmdBlock block)
        {
            return base.CanRead(block) && ((LogCmdBlock)block).ReadEnabled;
        }

        protected override string GetInfoText(DataCmdBlock block)
        {
            var log = (LogCmdBlock)block;
            if (log.FillingPercent == null)
                return log.Info;
            return Helper.Fill("{0} {1} ({2}%)", log.Size, log.SizeUnits, log.FillingPercent);
        }

        /// <summary>Reads every journal that can be read now; ignoreDeltaRead reads them whole.</summary>
        public void PerformReadAll(bool ignoreDeltaRead)
        {
            foreach (var block in LogBlocks)
                if (CanRead(block))
                    RaiseOnCommand(block.CreateReadArgs(ignoreDeltaRead));
        }

        public override void DataChanged()
        {
            base.DataChanged();
            RefreshEraseAll();
        }

        private void RefreshEraseAll()
        {
            bEraseAll.Enabled = Recloser != null && LogBlocks.Any(o => o.EraseEnabled);
        }

        private void bEraseAll_Click(object sender, EventArgs e)
        {
            var blocks = LogBlocks.Where(o => o.EraseEnabled).ToArray();
            if (blocks.Length == 0 || OnEraseAllLogsCommand == null)
                return;
            var answer = XtraMessageBox.Show(T.EraseAllConfirmText.Get(Lang), T.EraseAllConfirmCaption.Get(Lang),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel)
                return;
            // Yes also deletes the journal files kept on this computer; No erases the device only.
            OnEraseAllLogsCommand(new OnEraseAllLogsCommandEventArgs(blocks, answer == DialogResult.Yes));
        }

        public override void SetLang(eLangs lang)
        {
            base.SetLang(lang);
            bEraseAll.Text = T.Erase_all.Get(lang);
        }

        protected override int MinHeight { get { return base.MinHeight + ROW_HEIGHT; } }
    }
}
