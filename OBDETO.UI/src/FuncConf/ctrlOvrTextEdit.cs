/*
 * Shows a text editor's configuration (minimum and maximum length, regex mask, default value) and
 * lets an override's default value be edited. SetValue loads a TextEdit configuration and an
 * optional EditorOverride, raising _suspendEvents so the change handlers ignore the values it
 * writes. When the user changes the default-value box while the override is in editing mode, the
 * text is copied back into the override. The box turns bold whenever its text differs from the
 * configuration's default, so overridden values stand out.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using CYDENOR.Common;
using OBDETO.RC5.Enums;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.Data;
using DevExpress.XtraEditors.Mask;

#endregion

namespace OBDETO.UI.FuncConf
{
    public class ctrlOvrTextEdit : UserControl
    {
        TextEdit _edCfg;
        EditorOverride _ovr;
        /// <summary>
        /// True only while SetValue fills the editors, so the EditValueChanged handlers return
        /// early instead of treating loaded values as user edits.
        /// </summary>
        bool _suspendEvents;
        eLangs Lang;

        /// <summary>
        /// Regular font captured from beDefaultVal at construction; used when the shown value
        /// equals the configuration default.
        /// </summary>
        System.Drawing.Font _defaultValFont;
        /// <summary>
        /// Bold copy of the regular font, used when the shown value differs from the configuration
        /// default.
        /// </summary>
        System.Drawing.Font _nonDefaultValFont;

        #region Designer Fields

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit seMaxLen;
        private DevExpress.XtraEditors.SpinEdit seMinLen;
        private DevExpress.XtraLayout.LayoutControlItem lciMinLen;
        private DevExpress.XtraLayout.LayoutControlItem lciMaxLen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ButtonEdit beMask;
        private DevExpress.XtraEditors.ButtonEdit beDefaultVal;
        private DevExpress.XtraLayout.LayoutControlItem lciDefaultVal;
        private DevExpress.XtraLayout.LayoutControlItem lciMask;

        #endregion

        #region Constructors

        public ctrlOvrTextEdit()
        {
            InitializeComponent();

            _defaultValFont = beDefaultVal.Font;
            _nonDefaultValFont = new System.Drawing.Font(_defaultValFont, System.Drawing.FontStyle.Bold);
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Определяет язык.
        /// </summary>
        /// <param name="lang"></param>
        public void SetLang(eLangs lang)
        {
            Lang = lang;
        }

        /// <summary>
        /// With a null edCfg all four editors are cleared and ovr is not used. Otherwise the
        /// default-value box is read-only unless an override is given and its Editing flag is set.
        /// </summary>
        internal void SetValue( TextEdit edCfg, EditorOverride ovr )
        {
            _suspendEvents = true;

            _edCfg = edCfg;
            _ovr = ovr;

            if (_edCfg != null)
            {
                // Both spin editors get the same range [MinLen, MaxLen] as whole numbers; with
                // MinLen 2 and MaxLen 10 each spinner accepts only 2 to 10.
                ConfigureEdit(seMinLen.Properties, _edCfg.MinLen, _edCfg.MaxLen);
                ConfigureEdit(seMaxLen.Properties, _edCfg.MinLen, _edCfg.MaxLen);
                // Limits typed default values to MaxLen characters and to the configured mask.
                ConfigureEdit(beDefaultVal.Properties, _edCfg.Mask, _edCfg.MinLen, _edCfg.MaxLen);

                seMinLen.EditValue = _edCfg.MinLen;
                seMaxLen.EditValue = _edCfg.MaxLen;
                beMask.EditValue = _edCfg.Mask;

                if (ovr != null)
                {
                    beDefaultVal.Properties.ReadOnly = !ovr.Editing;
                    // An override shows its own default value in place of the configuration's.
                    beDefaultVal.EditValue = ovr.sDefaultVal;
                }
                else
                {
                    beDefaultVal.Properties.ReadOnly = true;
                    beDefaultVal.EditValue = _edCfg.DefaultVal;
                }
                // Compares the displayed text with the configuration default; an override value of
                // "abc" against a default of "abd" turns the box bold.
                SetEditorStyle(beDefaultVal, beDefaultVal.Text, _edCfg.DefaultVal);
            }
            else
            {
                seMinLen.EditValue = null;
                seMaxLen.EditValue = null;
                beDefaultVal.EditValue = null;
                beMask.EditValue = null;
            }

            _suspendEvents = false;
        }

        static void ConfigureEdit( RepositoryItemSpinEdit edit, decimal min, decimal max)
        {
            edit.MinValue = min;
            edit.MaxValue = max;
            edit.IsFloatValue = false;
        }

        /// <summary>
        /// A non-empty mask is applied as a regular-expression mask; an empty one resets both the
        /// mask text and the mask type, so a previous configuration's mask does not linger.
        /// </summary>
        static void ConfigureEdit(RepositoryItemTextEdit edit, string mask, int minLen, int maxLen)
        {
            edit.MaxLength = maxLen;
            if ( !Helper.IsEmpty(mask) )
            {
                edit.Mask.EditMask = mask;
                edit.Mask.MaskType = MaskType.RegEx;
            }
            else
            {
                edit.Mask.EditMask = "";
                edit.Mask.MaskType = MaskType.None;
            }
        }

        void SetEditorStyle(DevExpress.XtraEditors.TextEdit edit, string value, string defaultVal)
        {
            // Plain string equality, so any difference in case or whitespace counts as
            // non-default.
            if (value == defaultVal)
                edit.Font = _defaultValFont;
            else
                edit.Font = _nonDefaultValFont;
        }

        #endregion

        #endregion

        #region Event Handlers

        private void seMinLen_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            if ( _ovr != null )
            {
                if (_ovr.Editing)
                {
                }
            }
        }

        private void seMaxLen_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            if (_ovr != null)
            {
                if (_ovr.Editing)
                {
                }
            }
        }

        /// <summary>
        /// Copies the text into the override only in editing mode, but refreshes the bold/regular
        /// style whenever a configuration is loaded.
        /// </summary>
        private void beDefaultVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            if (_ovr != null)
            {
                if (_ovr.Editing)
                {
                    _ovr.sDefaultVal = beDefaultVal.Text;
                }
            }

            if (_edCfg != null)
            {
                SetEditorStyle(beDefaultVal, beDefaultVal.Text, _edCfg.DefaultVal);
            }
        }

        private void beDefaultVal_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_suspendEvents)
                return;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the four editors in one layout group: default value, mask, minimum length,
        /// maximum length, with the change handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.beMask = new DevExpress.XtraEditors.ButtonEdit();
            this.beDefaultVal = new DevExpress.XtraEditors.ButtonEdit();
            this.seMaxLen = new DevExpress.XtraEditors.SpinEdit();
            this.seMinLen = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciMask = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMaxLen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMinLen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDefaultVal = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDefaultVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMinLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefaultVal)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.beMask);
            this.layoutControl1.Controls.Add(this.beDefaultVal);
            this.layoutControl1.Controls.Add(this.seMaxLen);
            this.layoutControl1.Controls.Add(this.seMinLen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(265, 161);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // beMask
            // 
            this.beMask.Location = new System.Drawing.Point(64, 37);
            this.beMask.Name = "beMask";
            this.beMask.Properties.ReadOnly = true;
            this.beMask.Size = new System.Drawing.Size(196, 20);
            this.beMask.StyleController = this.layoutControl1;
            this.beMask.TabIndex = 13;
            // 
            // beDefaultVal
            // 
            this.beDefaultVal.Location = new System.Drawing.Point(64, 6);
            this.beDefaultVal.Name = "beDefaultVal";
            this.beDefaultVal.Size = new System.Drawing.Size(196, 20);
            this.beDefaultVal.StyleController = this.layoutControl1;
            this.beDefaultVal.TabIndex = 12;
            this.beDefaultVal.EditValueChanged += new System.EventHandler(this.beDefaultVal_EditValueChanged);
            this.beDefaultVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.beDefaultVal_EditValueChanging);
            // 
            // seMaxLen
            // 
            this.seMaxLen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seMaxLen.Location = new System.Drawing.Point(64, 99);
            this.seMaxLen.Name = "seMaxLen";
            this.seMaxLen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seMaxLen.Properties.ReadOnly = true;
            this.seMaxLen.Size = new System.Drawing.Size(196, 20);
            this.seMaxLen.StyleController = this.layoutControl1;
            this.seMaxLen.TabIndex = 9;
            this.seMaxLen.EditValueChanged += new System.EventHandler(this.seMaxLen_EditValueChanged);
            // 
            // seMinLen
            // 
            this.seMinLen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seMinLen.Location = new System.Drawing.Point(64, 68);
            this.seMinLen.Name = "seMinLen";
            this.seMinLen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seMinLen.Properties.ReadOnly = true;
            this.seMinLen.Size = new System.Drawing.Size(196, 20);
            this.seMinLen.StyleController = this.layoutControl1;
            this.seMinLen.TabIndex = 8;
            this.seMinLen.EditValueChanged += new System.EventHandler(this.seMinLen_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lciMask,
            this.lciMaxLen,
            this.lciMinLen,
            this.lciDefaultVal});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(265, 161);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 124);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(265, 37);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciMask
            // 
            this.lciMask.Control = this.beMask;
            this.lciMask.CustomizationFormText = "Mask";
            this.lciMask.Location = new System.Drawing.Point(0, 31);
            this.lciMask.Name = "lciMask";
            this.lciMask.Size = new System.Drawing.Size(265, 31);
            this.lciMask.Text = "Mask";
            this.lciMask.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMask.TextSize = new System.Drawing.Size(53, 0);
            // 
            // lciMaxLen
            // 
            this.lciMaxLen.Control = this.seMaxLen;
            this.lciMaxLen.CustomizationFormText = "layoutControlItem6";
            this.lciMaxLen.Location = new System.Drawing.Point(0, 93);
            this.lciMaxLen.Name = "lciMaxLen";
            this.lciMaxLen.Size = new System.Drawing.Size(265, 31);
            this.lciMaxLen.Text = "Max length";
            this.lciMaxLen.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMaxLen.TextSize = new System.Drawing.Size(53, 0);
            // 
            // lciMinLen
            // 
            this.lciMinLen.Control = this.seMinLen;
            this.lciMinLen.CustomizationFormText = "layoutControlItem5";
            this.lciMinLen.Location = new System.Drawing.Point(0, 62);
            this.lciMinLen.Name = "lciMinLen";
            this.lciMinLen.Size = new System.Drawing.Size(265, 31);
            this.lciMinLen.Text = "Min length";
            this.lciMinLen.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMinLen.TextSize = new System.Drawing.Size(53, 0);
            // 
            // lciDefaultVal
            // 
            this.lciDefaultVal.Control = this.beDefaultVal;
            this.lciDefaultVal.CustomizationFormText = "Default";
            this.lciDefaultVal.Location = new System.Drawing.Point(0, 0);
            this.lciDefaultVal.Name = "lciDefaultVal";
            this.lciDefaultVal.Size = new System.Drawing.Size(265, 31);
            this.lciDefaultVal.Text = "Default";
            this.lciDefaultVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDefaultVal.TextSize = new System.Drawing.Size(53, 0);
            // 
            // ctrlOvrTextEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlOvrTextEdit";
            this.Size = new System.Drawing.Size(265, 161);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDefaultVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxLen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMinLen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefaultVal)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
