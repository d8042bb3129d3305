using System;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Localization;

namespace OBDETO.UI.CMBoard
{
    /// <summary>
    /// Settings panel of a recloser board: one row per settings object (state, name opening the
    /// settings editor, info, Read) and, under them, the commands on the whole settings profile:
    /// create default, upload, export, import, delete. Those are handed to the host as events
    /// (Delete after deleting the settings files).
    /// </summary>
    public class ctrlSettingsCmds : ctrlDataCmdsBase
    {
        private readonly FlowLayoutPanel pCommands;
        private readonly Button bCreateDefault, bUpload, bExport, bImport, bDelete;
        private bool fShowProfileCommands = true;

        public event EventHandler OnCreateDefaultProfile;
        public event EventHandler OnUploadSettings;
        public event EventHandler OnExport;
        public event EventHandler OnImport;
        public event EventHandler OnDelete;

        public ctrlSettingsCmds()
        {
            pCommands = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = ROW_HEIGHT + 6, Name = "pCommands", WrapContents = false };
            bCreateDefault = AddButton("bCreateDefault", (s, e) => Raise(OnCreateDefaultProfile));
            bUpload = AddButton("bUpload", (s, e) => Raise(OnUploadSettings));
            bExport = AddButton("bExport", (s, e) => Raise(OnExport));
            bImport = AddButton("bImport", (s, e) => Raise(OnImport));
            bDelete = AddButton("bDelete", bDelete_Click);
            Controls.Add(pCommands);
            LocalizeButtons(Lang);
        }

        private Button AddButton(string name, EventHandler click)
        {
            var b = new Button { Name = name, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Height = ROW_HEIGHT };
            b.Click += click;
            pCommands.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Deletes the recloser's settings files once the user confirms, then tells the host, which
        /// shows the node anew.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            if (Recloser == null || DevExpress.XtraEditors.XtraMessageBox.Show(T.Existing_recloser_settings_will_be_deleted.Get(Lang), T.Delete.Get(Lang),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            RecloserHelper.DeleteSettings(Recloser, false);
            Raise(OnDelete);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <param name="showProfileCommands">Shows the create default / upload / export / import / delete commands.</param>
        public void Init(SettingsCmdBlock[] data, bool showProfileCommands)
        {
            fShowProfileCommands = showProfileCommands;
            pCommands.Visible = showProfileCommands;
            InitRows(data);
            RefreshCommands();
        }

        protected override OnCommandEventArgs CreateReadArgs(DataCmdBlock block)
        {
            return ((SettingsCmdBlock)block).CreateReadArgs();
        }

        /// <summary>Reads every settings object that can be read now.</summary>
        public void PerformReadAll()
        {
            foreach (var row in Rows)
                ReadBlock(row.Block);
        }

        public override void DataChanged()
        {
            base.DataChanged();
            RefreshCommands();
        }

        private void RefreshCommands()
        {
            bool hasRecloser = Recloser != null;
            bool hasData = hasRecloser && Rows.Any(o => o.Block.DataExists);
            bool online = hasRecloser && Recloser.Online;
            bCreateDefault.Enabled = hasRecloser;
            bUpload.Enabled = online && hasData;
            bExport.Enabled = hasData;
            bImport.Enabled = hasRecloser;
            bDelete.Enabled = hasData;
        }

        private void LocalizeButtons(eLangs lang)
        {
            bCreateDefault.Text = T.Create_new.Get(lang);
            bUpload.Text = T.Upload.Get(lang);
            bExport.Text = T.Export.Get(lang);
            bImport.Text = T.Import.Get(lang);
            bDelete.Text = T.Delete.Get(lang);
        }

        public override void SetLang(eLangs lang)
        {
            base.SetLang(lang);
            LocalizeButtons(lang);
        }

        protected override int MinHeight { get { return base.MinHeight + (fShowProfileCommands ? ROW_HEIGHT + 6 : 0); } }
    }
}
