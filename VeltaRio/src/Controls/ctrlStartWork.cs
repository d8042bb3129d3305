using System;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Localization;
using OBDETO.UI;

namespace VeltaRio.Controls
{
    /// <summary>
    /// Shown in place of the tree while there is no database: two links, to create a new database
    /// or to add an existing one.
    /// </summary>
    public class ctrlStartWork : LocalizedUserControl
    {
        public enum eCommands
        {
            NewDatabase,
            ExistingDatabase
        }

        public class OnStartWorkCommandEventArgs : EventArgs
        {
            public OnStartWorkCommandEventArgs(eCommands command)
            {
                Command = command;
            }

            public eCommands Command { get; private set; }
        }

        public delegate void OnStartWorkCommandHandler(OnStartWorkCommandEventArgs e);

        private readonly Label lHint = new Label();
        private readonly LinkLabel llNewDatabase = new LinkLabel();
        private readonly LinkLabel llExistingDatabase = new LinkLabel();

        public ctrlStartWork()
        {
            var pnl = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            lHint.AutoSize = true;
            lHint.MaximumSize = new System.Drawing.Size(180, 0);
            llNewDatabase.AutoSize = true;
            llExistingDatabase.AutoSize = true;
            llNewDatabase.LinkColor = llExistingDatabase.LinkColor = MyColors.Link;
            pnl.Controls.Add(lHint);
            pnl.Controls.Add(llNewDatabase);
            pnl.Controls.Add(llExistingDatabase);
            Controls.Add(pnl);

            llNewDatabase.LinkClicked += (s, e) => RaiseCommand(eCommands.NewDatabase);
            llExistingDatabase.LinkClicked += (s, e) => RaiseCommand(eCommands.ExistingDatabase);

            LocalizeControls(this.Lang);
        }

        public event OnStartWorkCommandHandler OnCommand;

        protected override void LocalizeControls(eLangs lang)
        {
            lHint.Text = T.There_are_no_databases_Create_one_first.Get(lang);
            llNewDatabase.Text = T.S93.Get(lang);
            llExistingDatabase.Text = T.AddExistingDatabase.Get(lang);
        }

        private void RaiseCommand(eCommands command)
        {
            if (OnCommand != null)
                OnCommand(new OnStartWorkCommandEventArgs(command));
        }
    }
}
