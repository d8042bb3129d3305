/*
 * Settings panel for the "TELA" block of the TCC_Digital system structure, built on
 * ctrlTCCStngs_Base. It hands the base class its layout, block alias, system structure and an
 * alias-to-control map covering three spin editors (Ip, Tmin, Tmax) and one check box. The
 * constructor builds the controls first, then styles the check box and subscribes the spin-editor
 * handlers. Check-box changes are written straight into Data under the block alias, then ranges
 * are recalculated and the change event is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MellaVan.Data;
using DevExpress.XtraLayout;
using CYDENOR.Common;
using OBDETO.Diagram;
using OBDETO.Localization;

namespace OBDETO.UI.TCC
{
    class ctrlTCCStngs_TELA : ctrlTCCStngs_Base
    {
        #region Поля
        /// <summary>
        /// Built lazily by Alias_x_Control on first access and null until then.
        /// </summary>
        private Dictionary<string, Control> fAlias_x_Control;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup lcgRoot;
        private MySpinEdit mseIp;
        private MySpinEdit mseTmax;
        private MySpinEdit mseTmin;
        private LayoutControlItem lciTmin;
        private LayoutControlItem lciTmax;
        private LayoutControlItem lciIp;
        private DevExpress.XtraEditors.CheckEdit ceCoordinateWithFuse;
        private LayoutControlItem layoutControlItem1;
        #endregion

        #region Конструкторы
        public ctrlTCCStngs_TELA()
        {
            // Must run before the next two calls, since they work on the editors it creates.
            InitializeComponent();

            UiHelper.MakeCheckBoxWhite(ceCoordinateWithFuse);

            // Подписаться на событие изменения значений контролов
            AddSpinEditEventHandlers();
        }
        #endregion

        #region Свойства
        protected override Dictionary<string, Control> Alias_x_Control
        {
            get
            {
                // Built once and then reused, so each alias keeps pointing at the same control;
                // the "CoordinateWithFuseTCC" key matches the value name written by the check-box
                // handler.
                if (fAlias_x_Control == null)
                {
                    fAlias_x_Control = new Dictionary<string, Control>
                    {
                        {"Tmin", mseTmin},
                        {"Tmax", mseTmax},
                        {"Ip", mseIp},
                        {"CoordinateWithFuseTCC", ceCoordinateWithFuse }
                    };
                }
                return fAlias_x_Control;
            }
        }
        /// <summary>
        /// Алиас блока, для которого предназначен текущий контрол
        /// </summary>
        protected override string BlockAlias
        {
            // Also used as the block key in Data.SetValue.
            get { return "TELA"; }
        }
        protected override eSysStructs SysStruct
        {
            get { return eSysStructs.TCC_Digital; }
        }
        protected override LayoutControl LayoutControl { get { return layoutControl1; } }
        #endregion

        #region Обработчики событий
        private void ceCoordinateWithFuse_CheckedChanged(object sender, EventArgs e)
        {
            // Returns before writing anything, so changes made while SuspendEditValueChanged is
            // set neither update Data nor raise the event.
            if (SuspendEditValueChanged) return;
            // With no Data attached, the value is not stored, but ranges are still recalculated
            // and the event is still raised.
            if (Data != null)
                Data.SetValue(BlockAlias, "CoordinateWithFuseTCC", ceCoordinateWithFuse.Checked);

            // Пересчитать диапазоны
            RecalcEditRanges(sender as Control);
            RaiseEditValueChanged();
        }
        #endregion

        #region Методы
        protected override void LocalizeControls(eLangs lang)
        {
            // Replaces the designer caption for the chosen language before the base localizes the
            // remaining controls.
            ceCoordinateWithFuse.Properties.Caption = T.Coordinate_with_fuse_TCC.Get(lang, false);
            base.LocalizeControls(lang);
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal and only if it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ceCoordinateWithFuse = new DevExpress.XtraEditors.CheckEdit();
            this.mseIp = new OBDETO.UI.MySpinEdit();
            this.mseTmax = new OBDETO.UI.MySpinEdit();
            this.mseTmin = new OBDETO.UI.MySpinEdit();
            this.lcgRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTmax = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTmin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceCoordinateWithFuse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.Controls.Add(this.ceCoordinateWithFuse);
            this.layoutControl1.Controls.Add(this.mseIp);
            this.layoutControl1.Controls.Add(this.mseTmax);
            this.layoutControl1.Controls.Add(this.mseTmin);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgRoot;
            this.layoutControl1.Size = new System.Drawing.Size(300, 148);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ceCoordinateWithFuse
            // 
            this.ceCoordinateWithFuse.Location = new System.Drawing.Point(6, 105);
            this.ceCoordinateWithFuse.Name = "ceCoordinateWithFuse";
            this.ceCoordinateWithFuse.Properties.Caption = "Coordinate with fuse TCC";
            this.ceCoordinateWithFuse.Size = new System.Drawing.Size(289, 19);
            this.ceCoordinateWithFuse.StyleController = this.layoutControl1;
            this.ceCoordinateWithFuse.TabIndex = 40;
            this.ceCoordinateWithFuse.CheckedChanged += new System.EventHandler(this.ceCoordinateWithFuse_CheckedChanged);
            // 
            // mseIp
            // 
            this.mseIp.Designation = "Ip";
            this.mseIp.DesignationWidth = 35;
            this.mseIp.EditBoxWidth = 80;
            this.mseIp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mseIp.Location = new System.Drawing.Point(79, 4);
            this.mseIp.MaximumSize = new System.Drawing.Size(0, 26);
            this.mseIp.MaxValue = new decimal(new int[] {
            1280,
            0,
            0,
            0});
            this.mseIp.MinimumSize = new System.Drawing.Size(180, 26);
            this.mseIp.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mseIp.Name = "mseIp";
            this.mseIp.Size = new System.Drawing.Size(216, 26);
            this.mseIp.TabIndex = 39;
            this.mseIp.Units = "A";
            this.mseIp.UnitsWidth = 15;
            this.mseIp.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // mseTmax
            // 
            this.mseTmax.Designation = "Tmax";
            this.mseTmax.DesignationWidth = 35;
            this.mseTmax.EditBoxWidth = 80;
            this.mseTmax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.mseTmax.Location = new System.Drawing.Point(79, 70);
            this.mseTmax.MaximumSize = new System.Drawing.Size(0, 26);
            this.mseTmax.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mseTmax.MinimumSize = new System.Drawing.Size(180, 26);
            this.mseTmax.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.mseTmax.Name = "mseTmax";
            this.mseTmax.Size = new System.Drawing.Size(216, 26);
            this.mseTmax.TabIndex = 38;
            this.mseTmax.Units = "s";
            this.mseTmax.UnitsWidth = 15;
            this.mseTmax.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // mseTmin
            // 
            this.mseTmin.Designation = "Tmin";
            this.mseTmin.DesignationWidth = 35;
            this.mseTmin.EditBoxWidth = 80;
            this.mseTmin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.mseTmin.Location = new System.Drawing.Point(79, 37);
            this.mseTmin.MaximumSize = new System.Drawing.Size(0, 26);
            this.mseTmin.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mseTmin.MinimumSize = new System.Drawing.Size(180, 26);
            this.mseTmin.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.mseTmin.Name = "mseTmin";
            this.mseTmin.Size = new System.Drawing.Size(216, 26);
            this.mseTmin.TabIndex = 37;
            this.mseTmin.Units = "s";
            this.mseTmin.UnitsWidth = 15;
            this.mseTmin.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lcgRoot
            // 
            this.lcgRoot.CustomizationFormText = "Root";
            this.lcgRoot.GroupBordersVisible = false;
            this.lcgRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTmax,
            this.lciIp,
            this.lciTmin,
            this.layoutControlItem1});
            this.lcgRoot.Location = new System.Drawing.Point(0, 0);
            this.lcgRoot.Name = "lcgRoot";
            this.lcgRoot.Size = new System.Drawing.Size(300, 148);
            this.lcgRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgRoot.Text = "lcgRoot";
            this.lcgRoot.TextVisible = false;
            // 
            // lciTmax
            // 
            this.lciTmax.Control = this.mseTmax;
            this.lciTmax.CustomizationFormText = "Tmax";
            this.lciTmax.Location = new System.Drawing.Point(0, 66);
            this.lciTmax.Name = "lciTmax";
            this.lciTmax.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 3);
            this.lciTmax.Size = new System.Drawing.Size(300, 33);
            this.lciTmax.Text = "Maximum time";
            this.lciTmax.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTmax.TextSize = new System.Drawing.Size(68, 20);
            // 
            // lciIp
            // 
            this.lciIp.Control = this.mseIp;
            this.lciIp.CustomizationFormText = "Ip";
            this.lciIp.Location = new System.Drawing.Point(0, 0);
            this.lciIp.Name = "lciIp";
            this.lciIp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 3);
            this.lciIp.Size = new System.Drawing.Size(300, 33);
            this.lciIp.Text = "Pickup current";
            this.lciIp.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciIp.TextSize = new System.Drawing.Size(68, 20);
            // 
            // lciTmin
            // 
            this.lciTmin.Control = this.mseTmin;
            this.lciTmin.CustomizationFormText = "Tmin";
            this.lciTmin.Location = new System.Drawing.Point(0, 33);
            this.lciTmin.Name = "lciTmin";
            this.lciTmin.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 3);
            this.lciTmin.Size = new System.Drawing.Size(300, 33);
            this.lciTmin.Text = "Minimum time";
            this.lciTmin.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTmin.TextSize = new System.Drawing.Size(68, 20);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ceCoordinateWithFuse;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 99);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(300, 49);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // ctrlTCCParams_TELA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlTCCParams_TELA";
            this.Size = new System.Drawing.Size(300, 148);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceCoordinateWithFuse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
