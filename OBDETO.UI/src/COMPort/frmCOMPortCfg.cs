/*
 * Shows a modal dialog that edits the COM port settings of one recloser node through an embedded
 * settings control. The private constructor builds the layout, starts with OK disabled and
 * forwards the Shown event to the control. The public constructor then restores the saved window
 * state, localizes the text and initializes the control with the recloser's info. OK becomes
 * available only when the control reports unsaved changes, and clicking it stores the edited
 * settings in Result. The window state is saved again on every close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.UIS;
using MellaVan.Data;
using CYDENOR.Common;

namespace OBDETO.UI.COMPort
{
    public class frmCOMPortCfg : Form
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ctrlCOMPortCfg ctrlCOMPortCfg1;
        private LayoutControlItem layoutControlItem1;
        private SimpleButton bOK;
        private SimpleButton bCancel;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleSeparator simpleSeparator1;
        private HelpProvider helpProvider1;

        private frmCOMPortCfg()
        {
            InitializeComponent();

            // OK stays disabled until the first OnDataChanged event finds something to save.
            bOK.Enabled = false;
            Shown += form_Shown;
        }

        public frmCOMPortCfg(RecloserNode recloser, CMComPortSettings cfg, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
            : this()
        {
            LoadSettings();
            LocalizeControls(lang);
            
            // A null cfg is replaced with defaults, so the editor always starts from a settings
            // object.
            if (cfg == null) cfg = CMComPortSettings.CreateDefault();

            List<vCMInfo> devices = new List<vCMInfo>();
            // The editor takes a list of devices, so this single recloser is wrapped in a one-item
            // list.
            RecloserHelper.AddInfo(devices, recloser, cfg, null);

            SettingsEditorInitArgs args = new SettingsEditorInitArgs(eStngsEditMode.ReCol_CM, null, devices, meta, lang, false, false, devMode, buildType, null);
            ctrlCOMPortCfg1.Init(args);
        }

        /// <summary>
        /// Set only in bOK_Click, so it stays null when the dialog is cancelled or closed.
        /// </summary>
        public CMComPortSettings Result { get; private set; }

        private void form_Shown(object sender, EventArgs e)
        {
            ctrlCOMPortCfg1.OnShown(sender, e);
        }

        private void ctrlCOMPortCfg1_OnDataChanged(object sender, EventArgs e)
        {
            // Re-evaluated on every change, so reverting an edit disables OK again.
            bOK.Enabled = ctrlCOMPortCfg1.IsNeedSave();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            Result = ctrlCOMPortCfg1.GetResult();
            // Assigning DialogResult closes the modal dialog. Cancel closes it through its own
            // DialogResult and through CancelButton, which handles Esc.
            DialogResult = DialogResult.OK;
        }

        private void LoadSettings()
        {
            UISettingsBase.S.ApplyWnd(this);
        }

        private void SaveSettings()
        {
            UISettingsBase.S.SaveWnd(this);
        }

        /// <summary>
        /// Runs on every close path, so OK, Cancel and the close box all save the window state.
        /// </summary>
        private void frmCOMPortCfg_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        private void LocalizeControls(eLangs lang)
        {
            Text = T.COM_port_settings.Get(lang);
            ctrlCOMPortCfg1.SetLang(lang);
            
            bOK.Text = T.OK.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);

            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            bOK = new SimpleButton();
            bCancel = new SimpleButton();
            ctrlCOMPortCfg1 = new ctrlCOMPortCfg();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            simpleSeparator1 = new SimpleSeparator();
            helpProvider1 = new HelpProvider();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)simpleSeparator1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomizationMenu = false;
            layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
            layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            layoutControl1.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
            layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            layoutControl1.Controls.Add(bOK);
            layoutControl1.Controls.Add(bCancel);
            layoutControl1.Controls.Add(ctrlCOMPortCfg1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(334, 510);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // bOK
            // 
            bOK.Location = new Point(127, 480);
            bOK.MaximumSize = new Size(90, 24);
            bOK.MinimumSize = new Size(90, 24);
            bOK.Name = "bOK";
            bOK.Size = new Size(90, 24);
            bOK.StyleController = layoutControl1;
            bOK.TabIndex = 6;
            bOK.Text = "OK";
            bOK.Click += bOK_Click;
            // 
            // bCancel
            // 
            bCancel.DialogResult = DialogResult.Cancel;
            bCancel.Location = new Point(228, 480);
            bCancel.MaximumSize = new Size(100, 24);
            bCancel.MinimumSize = new Size(100, 24);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(100, 24);
            bCancel.StyleController = layoutControl1;
            bCancel.TabIndex = 5;
            bCancel.Text = "Cancel";
            // 
            // ctrlCOMPortCfg1
            // 
            ctrlCOMPortCfg1.BackColor = Color.FromArgb(247, 245, 241);
            ctrlCOMPortCfg1.Location = new Point(3, 3);
            ctrlCOMPortCfg1.Name = "ctrlCOMPortCfg1";
            ctrlCOMPortCfg1.ShowDSDP = false;
            ctrlCOMPortCfg1.ShowExtendedToolTips = true;
            ctrlCOMPortCfg1.Size = new Size(329, 468);
            ctrlCOMPortCfg1.TabIndex = 4;
            ctrlCOMPortCfg1.OnDataChanged += ctrlCOMPortCfg1_OnDataChanged;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "Root";
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, emptySpaceItem1, simpleSeparator1 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new Size(334, 510);
            layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Text = "Root";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = ctrlCOMPortCfg1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlItem1.Size = new Size(332, 471);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = bCancel;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(221, 473);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(111, 35);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = bOK;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(120, 473);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(101, 35);
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new Point(0, 473);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(120, 35);
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            simpleSeparator1.Location = new Point(0, 471);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new Size(332, 2);
            simpleSeparator1.Text = "simpleSeparator1";
            // 
            // frmCOMPortCfg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = bCancel;
            ClientSize = new Size(334, 510);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            helpProvider1.SetHelpKeyword(this, "42");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.TopicId);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCOMPortCfg";
            helpProvider1.SetShowHelp(this, true);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "COM port settings";
            FormClosing += frmCOMPortCfg_FormClosing;
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)simpleSeparator1).EndInit();
            ResumeLayout(false);
        }
    }
}
