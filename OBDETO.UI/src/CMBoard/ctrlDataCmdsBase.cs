using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace OBDETO.UI.CMBoard
{
    /// <summary>
    /// Common part of the settings and journal panels of a recloser board: one row per data block
    /// with its state picture, its name as a link that opens the data viewer, its info text and a Read
    /// button. The rows follow the blocks of the selected recloser (through <see cref="DataChanged"/>).
    /// </summary>
    public abstract class ctrlDataCmdsBase : LocalizedUserControl, ICmdControl, DevExpress.Utils.Controls.IXtraResizableControl
    {
        protected const int ROW_HEIGHT = 23;
        private const string ReadText = "Read";

        protected sealed class Row
        {
            public DataCmdBlock Block;
            public PictureBox Pic;
            public LinkLabel Link;
            public Label Info;
            public Button Read;
        }

        protected readonly TableLayoutPanel tlp;
        protected readonly List<Row> Rows = new List<Row>();
        protected RecloserNode Recloser { get; private set; }
        private bool? fDevMode;
        private eBuildTypes? fBuildType;

        public event OnCommandHandler OnCommand;
        public event OnShowDataViewerHandler OnShowDataViewer;
        public event EventHandler Changed;

        protected ctrlDataCmdsBase()
        {
            tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1, Name = "tlp" };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Controls.Add(tlp);
            UiHelper.SetDoubleBuffered(tlp);
        }

        /// <summary>Builds one row per block; the blocks are copies, filled from the recloser's own.</summary>
        protected void InitRows(IEnumerable<DataCmdBlock> blocks)
        {
            tlp.SuspendLayout();
            tlp.Controls.Clear();
            tlp.RowStyles.Clear();
            Rows.Clear();
            var list = blocks.ToArray();
            tlp.RowCount = list.Length + 1;
            int tabIndex = 0;
            for (int i = 0; i < list.Length; i++)
            {
                tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, ROW_HEIGHT));
                var block = (DataCmdBlock)((CmdBlockDto)list[i]).Clone();
                var row = new Row { Block = block };
                row.Pic = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage, Name = Helper.Fill("pic{0}", block.Wko) };
                row.Link = new LinkLabel { Dock = DockStyle.Fill, Text = block.Name, TextAlign = ContentAlignment.MiddleLeft, LinkColor = MyColors.Link,
                    Name = Helper.Fill("hl{0}", block.Wko), Tag = row, TabIndex = tabIndex++ };
                row.Info = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Name = Helper.Fill("l{0}", block.Wko) };
                row.Read = new Button { Dock = DockStyle.Fill, Margin = new Padding(3, 0, 3, 0), Text = ReadText, Name = Helper.Fill("bRead{0}", block.Wko), Tag = row, TabIndex = tabIndex++ };
                row.Link.LinkClicked += (s, e) => RaiseOnShowDataViewer(new OnShowDataViewerEventArgs(row.Block.Wko, Recloser));
                row.Read.Click += (s, e) => ReadBlock(row.Block);
                block.PropertyChanged += (s, e) => RefreshRowLater(row);
                tlp.Controls.Add(row.Pic, 0, i);
                tlp.Controls.Add(row.Link, 1, i);
                tlp.Controls.Add(row.Info, 2, i);
                tlp.Controls.Add(row.Read, 3, i);
                Rows.Add(row);
                RefreshRow(row);
            }
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.ResumeLayout(false);
            RaiseChanged();
        }

        /// <summary>Sends the read command of a block.</summary>
        protected abstract OnCommandEventArgs CreateReadArgs(DataCmdBlock block);

        protected virtual bool CanRead(DataCmdBlock block)
        {
            return Recloser != null && block.ComplexEnabled;
        }

        protected virtual string GetInfoText(DataCmdBlock block)
        {
            return block.Info;
        }

        protected void ReadBlock(DataCmdBlock block)
        {
            if (CanRead(block))
                RaiseOnCommand(CreateReadArgs(block));
        }

        protected void RaiseOnCommand(OnCommandEventArgs args)
        {
            if (OnCommand != null && args != null)
                OnCommand(args);
        }

        protected void RaiseOnShowDataViewer(OnShowDataViewerEventArgs args)
        {
            if (OnShowDataViewer != null)
                OnShowDataViewer(args);
        }

        protected void RaiseChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        private void RefreshRowLater(Row row)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new Action<Row>(RefreshRow), row);
            else
                RefreshRow(row);
        }

        protected virtual void RefreshRow(Row row)
        {
            var block = row.Block;
            row.Pic.Image = GridRowCmdBlock.GetRowStateImage(block.BlockState);
            row.Link.Text = block.Name;
            row.Link.Enabled = Recloser != null && block.DataExists;
            row.Info.Text = GetInfoText(block);
            row.Read.Enabled = CanRead(block);
            row.Read.Visible = block.ComplexVisible;
        }

        #region ICmdControl
        public void SetRecloser(RecloserNode recloser)
        {
            Recloser = recloser;
            DataChanged();
        }

        /// <summary>Takes the state of the recloser's blocks (or clears the rows without a recloser).</summary>
        public virtual void DataChanged()
        {
            foreach (var row in Rows)
            {
                if (Recloser != null)
                {
                    var src = Recloser.GetCmdBlock(row.Block.Id);
                    if (src != null)
                        row.Block.AssignChangebleProps(src);
                    row.Block.DataExists = DataFileExists(row.Block.Wko);
                    row.Block.SetFwVer(Recloser.GetFwVer());
                }
                else
                {
                    row.Block.Reset();
                    row.Block.DataExists = false;
                }
                RefreshRow(row);
            }
        }

        /// <summary>Whether the recloser has the block's data on disk (as ctrlLinkCmds.ActualizeLinks decides).</summary>
        private bool DataFileExists(eWellknownObjects wko)
        {
            string path = null;
            if (wko == eWellknownObjects.CMResSysStatus)
                path = Recloser.GetLastSysStatePath();
            else if (Recloser.GetJournalWKOs().Contains(wko))
                path = Recloser.GetLastJournalPath(wko);
            else if (Recloser.GetSettingsWKOs().Contains(wko))
                path = Recloser.GetSettingPath(wko, eCMSettingsKinds.Settings, false);
            return !Helper.IsEmpty(path) && System.IO.File.Exists(path);
        }

        public void SetDevMode(bool mode)
        {
            fDevMode = mode;
            Rows.ForEach(o => o.Block.SetDevMode(mode));
            Rows.ForEach(RefreshRow);
        }

        public void SetBuildType(eBuildTypes buildType)
        {
            fBuildType = buildType;
            Rows.ForEach(o => o.Block.SetUIBuildType(buildType));
            Rows.ForEach(RefreshRow);
        }
        #endregion

        public override void SetLang(eLangs lang)
        {
            base.SetLang(lang);
            foreach (var row in Rows)
            {
                row.Block.Lang = lang;
                row.Read.Text = ReadText;
                RefreshRow(row);
            }
        }

        #region IXtraResizableControl
        public bool IsCaptionVisible { get { return true; } }
        protected virtual int MinHeight { get { return Math.Max(1, Rows.Count) * ROW_HEIGHT + 4; } }
        public Size MinSize { get { return new Size(300, MinHeight); } }
        public Size MaxSize { get { return new Size(0, MinHeight); } }
        #endregion
    }
}
