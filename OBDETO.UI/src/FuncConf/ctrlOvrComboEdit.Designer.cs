using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TEL = CYDENOR;

namespace OBDETO.UI.FuncConf
{
    public class ctrlOvrComboEdit : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.icbDefaultVal = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.clbEnumset = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciEnumset = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDefaultVal = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbDefaultVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbEnumset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnumset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefaultVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.icbDefaultVal);
            this.layoutControl1.Controls.Add(this.clbEnumset);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(250, 340);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // icbDefaultVal
            // 
            this.icbDefaultVal.Location = new System.Drawing.Point(46, 315);
            this.icbDefaultVal.Name = "icbDefaultVal";
            this.icbDefaultVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.icbDefaultVal.Size = new System.Drawing.Size(199, 20);
            this.icbDefaultVal.StyleController = this.layoutControl1;
            this.icbDefaultVal.TabIndex = 7;
            this.icbDefaultVal.EditValueChanged += new System.EventHandler(this.icbDefaultVal_EditValueChanged);
            // 
            // clbEnumset
            // 
            this.clbEnumset.CheckOnClick = true;
            this.clbEnumset.Location = new System.Drawing.Point(6, 6);
            this.clbEnumset.Name = "clbEnumset";
            this.clbEnumset.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.clbEnumset.Size = new System.Drawing.Size(239, 298);
            this.clbEnumset.StyleController = this.layoutControl1;
            this.clbEnumset.TabIndex = 5;
            this.clbEnumset.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbEnumset_ItemCheck);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciEnumset,
            this.lciDefaultVal});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(250, 340);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciEnumset
            // 
            this.lciEnumset.Control = this.clbEnumset;
            this.lciEnumset.CustomizationFormText = "layoutControlItem2";
            this.lciEnumset.Location = new System.Drawing.Point(0, 0);
            this.lciEnumset.Name = "lciEnumset";
            this.lciEnumset.Size = new System.Drawing.Size(250, 309);
            this.lciEnumset.Text = " ";
            this.lciEnumset.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciEnumset.TextSize = new System.Drawing.Size(0, 0);
            this.lciEnumset.TextToControlDistance = 0;
            this.lciEnumset.TextVisible = false;
            // 
            // lciDefaultVal
            // 
            this.lciDefaultVal.Control = this.icbDefaultVal;
            this.lciDefaultVal.CustomizationFormText = "layoutControlItem4";
            this.lciDefaultVal.Location = new System.Drawing.Point(0, 309);
            this.lciDefaultVal.Name = "lciDefaultVal";
            this.lciDefaultVal.Size = new System.Drawing.Size(250, 31);
            this.lciDefaultVal.Text = "Default";
            this.lciDefaultVal.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDefaultVal.TextSize = new System.Drawing.Size(35, 0);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // ctrlOvrComboEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlOvrComboEdit";
            this.Size = new System.Drawing.Size(250, 340);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icbDefaultVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbEnumset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnumset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefaultVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbDefaultVal;
        private DevExpress.XtraEditors.CheckedListBoxControl clbEnumset;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraLayout.LayoutControlItem lciEnumset;
        private DevExpress.XtraLayout.LayoutControlItem lciDefaultVal;
        #endregion

        private MellaVan.Data.DAL.ComboEdit _edCfg;
        private OBDETO.Data.EditorOverride _ovr;
        private bool _suspendEvents;
        private TEL.Common.eLangs Lang;

        private System.Drawing.Font _defaultValFont;
        private System.Drawing.Font _nonDefaultValFont;

        public ctrlOvrComboEdit()
        {
            this.InitializeComponent();
            _defaultValFont = icbDefaultVal.Font;
            _nonDefaultValFont = new System.Drawing.Font(_defaultValFont, System.Drawing.FontStyle.Bold);
        }
        public void SetLang(TEL.Common.eLangs lang)
        {
            Lang = lang;
        }

        internal void SetValue(MellaVan.Data.DAL.ComboEdit edCfg, OBDETO.Data.EditorOverride ovr)
        {
            _suspendEvents = true;
            _edCfg = edCfg;
            _ovr = ovr;
            if (edCfg != null)
            {
                if (ovr != null)
                {
                    int[] enumset = ovr.GetEnumset();
                    icbDefaultVal.Properties.ReadOnly = !ovr.Editing;
                    this.clbEnumset.Items.BeginUpdate();
                    this.clbEnumset.Items.Clear();
                    this.icbDefaultVal.Properties.Items.BeginUpdate();
                    this.icbDefaultVal.Properties.Items.Clear();
                    foreach (var curr in _edCfg.Items.OrderBy(o => o.Position))
                    {
                        CheckState checkState = CheckState.Unchecked;
                        if (enumset == null || enumset.Contains(curr.Value))
                        {
                            checkState = CheckState.Checked;
                            icbDefaultVal.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(curr.EnumValue.Name.GetByLang(Lang, false), curr.Value));
                        }
                        this.clbEnumset.Items.Add(curr.Value, curr.EnumValue.Name.GetByLang(Lang, false), checkState, ovr.Editing);
                    }
                    this.clbEnumset.Items.EndUpdate();
                    this.icbDefaultVal.Properties.Items.EndUpdate();
                    icbDefaultVal.EditValue = ovr.iDefaultVal;
                }
                else
                {
                    icbDefaultVal.Properties.ReadOnly = true;
                    this.clbEnumset.Items.BeginUpdate();
                    this.clbEnumset.Items.Clear();
                    this.icbDefaultVal.Properties.Items.BeginUpdate();
                    this.icbDefaultVal.Properties.Items.Clear();
                    foreach (var curr in _edCfg.Items.OrderBy(o => o.Position))
                    {
                        this.icbDefaultVal.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(curr.EnumValue.Name.GetByLang(Lang, false), curr.Value));
                        this.clbEnumset.Items.Add(curr.Value, curr.EnumValue.Name.GetByLang(Lang, false), CheckState.Checked, false);
                    }
                    this.clbEnumset.Items.EndUpdate();
                    this.icbDefaultVal.Properties.Items.EndUpdate();
                    icbDefaultVal.EditValue = _edCfg.DefaultVal.Value;
                }
                SetEditorStyle(icbDefaultVal, icbDefaultVal.EditValue, _edCfg.DefaultVal.Value);
            }
            else
            {
                icbDefaultVal.Properties.Items.Clear();
                icbDefaultVal.EditValue = null;
                clbEnumset.Items.Clear();
            }
            _suspendEvents = false;
        }

        private int[] GetCheckedValues()
        {
            List<int> enumset = new List<int>();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in clbEnumset.Items)
            {
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    enumset.Add((int)item.Value);
            }
            return enumset.ToArray();
        }

        internal bool ValidateEditor()
        {
            dxErrorProvider1.ClearErrors();
            if (_ovr != null)
            {
                _ovr.Validate(true);
                if (!_ovr.IsEnumsetValid) dxErrorProvider1.SetError(clbEnumset, "no value selected");
                if (!_ovr.IsDefaultValValid) dxErrorProvider1.SetError(icbDefaultVal, "Incorrect value");
            }
            return !dxErrorProvider1.HasErrors;


        }

        private void SetEditorStyle(DevExpress.XtraEditors.ComboBoxEdit edit, object value, int defaultVal)
        {
            if (value == null || (int)value == defaultVal)
                edit.Font = _defaultValFont;
            else
                edit.Font = _nonDefaultValFont;
        }

        private void clbEnumset_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (_suspendEvents) return;
            object val = icbDefaultVal.EditValue;
            icbDefaultVal.Properties.Items.BeginUpdate();
            icbDefaultVal.Properties.Items.Clear();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in this.clbEnumset.Items)
            {
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    var curr = _edCfg.Items.First(o => o.Value == (int)item.Value);
                    icbDefaultVal.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(curr.EnumValue.Name.GetByLang(Lang, false), curr.Value));
                }
            }
            this.icbDefaultVal.Properties.Items.EndUpdate();
            icbDefaultVal.EditValue = val;
            if (_ovr != null && _ovr.Editing) _ovr.SetEnumset(GetCheckedValues());
            this.ValidateEditor();
        }

        private void icbDefaultVal_EditValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents) return;
            if (_ovr != null && _ovr.Editing) _ovr.iDefaultVal = Convert.ToInt32(icbDefaultVal.EditValue);
            if (_edCfg != null)
            {
                SetEditorStyle(icbDefaultVal, icbDefaultVal.EditValue, _edCfg.DefaultVal.Value);
            }
            this.ValidateEditor();
        }
    }
}
