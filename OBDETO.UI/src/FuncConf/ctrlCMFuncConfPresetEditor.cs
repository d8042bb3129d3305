/*
 * Edits one recommended configuration preset: its name, description and device series in the
 * header, protection settings on one tab and data-point overrides on the other, with Save and
 * Cancel at the bottom. SetValue shows the preset itself when it has no edit copy and blocks
 * changes, or binds every editor to the edit copy. It builds per-preset caches of protection
 * values and override dictionaries, and per-series structure nodes, which the two nested editors
 * change in place. Save validates, writes the cached values into FuncConf, accepts the edit copy,
 * raises the version and reloads. Init must run before SetValue, because the protection defaults
 * and the settings editor use the Meta, DevMode and Lang it stores.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.FuncConf;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.CM18;
using OBDETO.Localization;
using OBDETO.UI.Base;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace OBDETO.UI.FuncConf
{
	/// <summary>
	/// Редактор уставок рекомендуемой конфигурации
	/// </summary>
	class ctrlCMFuncConfPresetEditor : UserControl, ISampleEditor
	{
		#region Фрагмент кода, автоматически созданный конструктором Windows Forms

		/// <summary>
		/// Container that owns dxErrorProvider1; Dispose releases it with the control.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The components container is released only on an explicit dispose; base.Dispose then
		/// disposes the layout control and, through it, the hosted editors.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a header row with name, version and series, a description row, a
		/// two-tab group for protection and overrides, and a bottom row with Save and Cancel;
		/// change handlers are wired here for the name, description, series and both buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.beVersion = new DevExpress.XtraEditors.ButtonEdit();
			this.meDescription = new DevExpress.XtraEditors.MemoExEdit();
			this.ctrlProtConfEditor1 = new OBDETO.UI.FuncConf.ctrlProtConfEditor();
			this.ctrlOvrConf1 = new OBDETO.UI.FuncConf.ctrlOvrConf();
			this.icbDevSeries = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.bCancel = new DevExpress.XtraEditors.SimpleButton();
			this.bSave = new DevExpress.XtraEditors.SimpleButton();
			this.beName = new DevExpress.XtraEditors.ButtonEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciSave = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.lciDevSeries = new DevExpress.XtraLayout.LayoutControlItem();
			this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
			this.lcgProtConf = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciProtConf = new DevExpress.XtraLayout.LayoutControlItem();
			this.lcgOvrConf = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciOvrConf = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.beVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.meDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbDevSeries.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcgProtConf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciProtConf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcgOvrConf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciOvrConf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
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
			this.layoutControl1.Controls.Add(this.beVersion);
			this.layoutControl1.Controls.Add(this.meDescription);
			this.layoutControl1.Controls.Add(this.ctrlProtConfEditor1);
			this.layoutControl1.Controls.Add(this.ctrlOvrConf1);
			this.layoutControl1.Controls.Add(this.icbDevSeries);
			this.layoutControl1.Controls.Add(this.bCancel);
			this.layoutControl1.Controls.Add(this.bSave);
			this.layoutControl1.Controls.Add(this.beName);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(703, 785);
			this.layoutControl1.TabIndex = 1;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// beVersion
			// 
			this.beVersion.Location = new System.Drawing.Point(342, 7);
			this.beVersion.MaximumSize = new System.Drawing.Size(60, 0);
			this.beVersion.Name = "beVersion";
			this.beVersion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
			this.beVersion.Properties.ReadOnly = true;
			this.beVersion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.beVersion.Size = new System.Drawing.Size(60, 20);
			this.beVersion.StyleController = this.layoutControl1;
			this.beVersion.TabIndex = 12;
			// 
			// meDescription
			// 
			this.meDescription.Location = new System.Drawing.Point(66, 38);
			this.meDescription.Name = "meDescription";
			this.meDescription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.meDescription.Properties.ShowIcon = false;
			this.meDescription.Size = new System.Drawing.Size(631, 20);
			this.meDescription.StyleController = this.layoutControl1;
			this.meDescription.TabIndex = 11;
			this.meDescription.EditValueChanged += new System.EventHandler(this.meDescription_EditValueChanged);
			// 
			// ctrlProtConfEditor1
			// 
			this.ctrlProtConfEditor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
			this.ctrlProtConfEditor1.Location = new System.Drawing.Point(16, 100);
			this.ctrlProtConfEditor1.MaximumSize = new System.Drawing.Size(500, 0);
			this.ctrlProtConfEditor1.MinimumSize = new System.Drawing.Size(200, 0);
			this.ctrlProtConfEditor1.Name = "ctrlProtConfEditor1";
			this.ctrlProtConfEditor1.ShowDSDP = false;
			this.ctrlProtConfEditor1.ShowExtendedToolTips = true;
			this.ctrlProtConfEditor1.Size = new System.Drawing.Size(500, 630);
			this.ctrlProtConfEditor1.TabIndex = 9;
			// 
			// ctrlOvrConf1
			// 
			this.ctrlOvrConf1.Location = new System.Drawing.Point(16, 100);
			this.ctrlOvrConf1.Name = "ctrlOvrConf1";
			this.ctrlOvrConf1.Size = new System.Drawing.Size(669, 630);
			this.ctrlOvrConf1.TabIndex = 8;
			// 
			// icbDevSeries
			// 
			this.icbDevSeries.Location = new System.Drawing.Point(472, 7);
			this.icbDevSeries.MaximumSize = new System.Drawing.Size(100, 20);
			this.icbDevSeries.Name = "icbDevSeries";
			this.icbDevSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.icbDevSeries.Size = new System.Drawing.Size(100, 20);
			this.icbDevSeries.StyleController = this.layoutControl1;
			this.icbDevSeries.TabIndex = 2;
			this.icbDevSeries.EditValueChanged += new System.EventHandler(this.icbDevSeries_EditValueChanged);
			// 
			// bCancel
			// 
			this.bCancel.Location = new System.Drawing.Point(607, 755);
			this.bCancel.MaximumSize = new System.Drawing.Size(90, 24);
			this.bCancel.MinimumSize = new System.Drawing.Size(90, 24);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(90, 24);
			this.bCancel.StyleController = this.layoutControl1;
			this.bCancel.TabIndex = 6;
			this.bCancel.Text = "Cancel";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(506, 755);
			this.bSave.MaximumSize = new System.Drawing.Size(90, 24);
			this.bSave.MinimumSize = new System.Drawing.Size(90, 24);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(90, 24);
			this.bSave.StyleController = this.layoutControl1;
			this.bSave.TabIndex = 5;
			this.bSave.Text = "Save";
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// beName
			// 
			this.beName.Location = new System.Drawing.Point(66, 7);
			this.beName.MaximumSize = new System.Drawing.Size(250, 20);
			this.beName.MinimumSize = new System.Drawing.Size(100, 0);
			this.beName.Name = "beName";
			this.beName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.beName.Size = new System.Drawing.Size(250, 20);
			this.beName.StyleController = this.layoutControl1;
			this.beName.TabIndex = 1;
			this.beName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beName_ButtonClick);
			this.beName.EditValueChanged += new System.EventHandler(this.beName_EditValueChanged);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciName,
			this.lciSave,
			this.lciCancel,
			this.simpleSeparator1,
			this.emptySpaceItem1,
			this.lciDevSeries,
			this.tabbedControlGroup1,
			this.lciDescription,
			this.layoutControlItem1});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(703, 785);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "Root";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// lciName
			// 
			this.lciName.Control = this.beName;
			this.lciName.CustomizationFormText = "Name";
			this.lciName.Location = new System.Drawing.Point(0, 0);
			this.lciName.Name = "lciName";
			this.lciName.Size = new System.Drawing.Size(320, 31);
			this.lciName.Text = "Name";
			this.lciName.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciName.TextSize = new System.Drawing.Size(54, 20);
			// 
			// lciSave
			// 
			this.lciSave.Control = this.bSave;
			this.lciSave.CustomizationFormText = "lciSave";
			this.lciSave.Location = new System.Drawing.Point(499, 748);
			this.lciSave.Name = "lciSave";
			this.lciSave.Size = new System.Drawing.Size(101, 35);
			this.lciSave.Text = "lciSave";
			this.lciSave.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciSave.TextSize = new System.Drawing.Size(0, 0);
			this.lciSave.TextToControlDistance = 0;
			this.lciSave.TextVisible = false;
			// 
			// lciCancel
			// 
			this.lciCancel.Control = this.bCancel;
			this.lciCancel.CustomizationFormText = "lciCancel";
			this.lciCancel.Location = new System.Drawing.Point(600, 748);
			this.lciCancel.Name = "lciCancel";
			this.lciCancel.Size = new System.Drawing.Size(101, 35);
			this.lciCancel.Text = "lciCancel";
			this.lciCancel.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
			this.lciCancel.TextToControlDistance = 0;
			this.lciCancel.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 746);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(701, 2);
			this.simpleSeparator1.Text = "simpleSeparator1";
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 748);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(499, 35);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// lciDevSeries
			// 
			this.lciDevSeries.Control = this.icbDevSeries;
			this.lciDevSeries.CustomizationFormText = "Dev. series";
			this.lciDevSeries.Location = new System.Drawing.Point(406, 0);
			this.lciDevSeries.Name = "lciDevSeries";
			this.lciDevSeries.Size = new System.Drawing.Size(295, 31);
			this.lciDevSeries.Text = "Dev. series";
			this.lciDevSeries.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciDevSeries.TextSize = new System.Drawing.Size(54, 20);
			// 
			// tabbedControlGroup1
			// 
			this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
			this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 62);
			this.tabbedControlGroup1.Name = "tabbedControlGroup1";
			this.tabbedControlGroup1.SelectedTabPage = this.lcgProtConf;
			this.tabbedControlGroup1.SelectedTabPageIndex = 0;
			this.tabbedControlGroup1.Size = new System.Drawing.Size(701, 684);
			this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lcgProtConf,
			this.lcgOvrConf});
			this.tabbedControlGroup1.Text = "tabbedControlGroup1";
			// 
			// lcgProtConf
			// 
			this.lcgProtConf.CustomizationFormText = "Protection configuration";
			this.lcgProtConf.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciProtConf});
			this.lcgProtConf.Location = new System.Drawing.Point(0, 0);
			this.lcgProtConf.Name = "lcgProtConf";
			this.lcgProtConf.Size = new System.Drawing.Size(680, 641);
			this.lcgProtConf.Text = "Protection";
			// 
			// lciProtConf
			// 
			this.lciProtConf.Control = this.ctrlProtConfEditor1;
			this.lciProtConf.CustomizationFormText = "layoutControlItem2";
			this.lciProtConf.Location = new System.Drawing.Point(0, 0);
			this.lciProtConf.Name = "lciProtConf";
			this.lciProtConf.Size = new System.Drawing.Size(680, 641);
			this.lciProtConf.Text = "lciProtConf";
			this.lciProtConf.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciProtConf.TextSize = new System.Drawing.Size(0, 0);
			this.lciProtConf.TextToControlDistance = 0;
			this.lciProtConf.TextVisible = false;
			// 
			// lcgOvrConf
			// 
			this.lcgOvrConf.CustomizationFormText = "Overrides configuration";
			this.lcgOvrConf.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciOvrConf});
			this.lcgOvrConf.Location = new System.Drawing.Point(0, 0);
			this.lcgOvrConf.Name = "lcgOvrConf";
			this.lcgOvrConf.Size = new System.Drawing.Size(680, 641);
			this.lcgOvrConf.Text = "Overrides";
			// 
			// lciOvrConf
			// 
			this.lciOvrConf.Control = this.ctrlOvrConf1;
			this.lciOvrConf.CustomizationFormText = "layoutControlItem1";
			this.lciOvrConf.Location = new System.Drawing.Point(0, 0);
			this.lciOvrConf.Name = "lciOvrConf";
			this.lciOvrConf.Size = new System.Drawing.Size(680, 641);
			this.lciOvrConf.Text = "lciOvrConf";
			this.lciOvrConf.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciOvrConf.TextSize = new System.Drawing.Size(0, 0);
			this.lciOvrConf.TextToControlDistance = 0;
			this.lciOvrConf.TextVisible = false;
			// 
			// lciDescription
			// 
			this.lciDescription.Control = this.meDescription;
			this.lciDescription.CustomizationFormText = "Description";
			this.lciDescription.Location = new System.Drawing.Point(0, 31);
			this.lciDescription.Name = "lciDescription";
			this.lciDescription.Size = new System.Drawing.Size(701, 31);
			this.lciDescription.Text = "Description";
			this.lciDescription.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciDescription.TextSize = new System.Drawing.Size(54, 20);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.beVersion;
			this.layoutControlItem1.CustomizationFormText = "v.";
			this.layoutControlItem1.Location = new System.Drawing.Point(320, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(86, 31);
			this.layoutControlItem1.Text = "v.";
			this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(10, 20);
			// 
			// dxErrorProvider1
			// 
			this.dxErrorProvider1.ContainerControl = this;
			// 
			// ctrlCMFuncConfPresetEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "ctrlCMFuncConfPresetEditor";
			this.Size = new System.Drawing.Size(703, 785);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.beVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.meDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbDevSeries.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDevSeries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcgProtConf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciProtConf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcgOvrConf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciOvrConf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		/// <summary>
		/// Button 0 of this editor is a Delete button; beName_ButtonClick uses it to clear the
		/// name.
		/// </summary>
		private DevExpress.XtraEditors.ButtonEdit beName;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem lciName;
		private DevExpress.XtraEditors.SimpleButton bCancel;
		private DevExpress.XtraEditors.SimpleButton bSave;
		private DevExpress.XtraLayout.LayoutControlItem lciSave;
		private DevExpress.XtraLayout.LayoutControlItem lciCancel;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		/// <summary>
		/// Items hold boxed eDevSeries values, so EditValue is either null or an eDevSeries.
		/// </summary>
		private DevExpress.XtraEditors.ImageComboBoxEdit icbDevSeries;
		private DevExpress.XtraLayout.LayoutControlItem lciDevSeries;
		/// <summary>
		/// HasErrors on this provider decides the result of ValidateEditors, so any error mark left
		/// on a header editor blocks Save.
		/// </summary>
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private ctrlOvrConf ctrlOvrConf1;
		private ctrlProtConfEditor ctrlProtConfEditor1;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup lcgProtConf;
		private DevExpress.XtraLayout.LayoutControlItem lciProtConf;
		private DevExpress.XtraLayout.LayoutControlGroup lcgOvrConf;
		private DevExpress.XtraLayout.LayoutControlItem lciOvrConf;
		private DevExpress.XtraEditors.MemoExEdit meDescription;
		private DevExpress.XtraLayout.LayoutControlItem lciDescription;
		/// <summary>
		/// Shows FuncConf.sVersion and is always read-only; its text is never written back.
		/// </summary>
		private DevExpress.XtraEditors.ButtonEdit beVersion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		#endregion


		/// <summary>
		/// Хэш-таблица для хранения кэшированных структурных деревьев устройства, на основании которых заполнялись списки структурных нод
		/// Ключ - серия устройства, значение - массив структурных нод, на основе которого заполнялись списки
		/// </summary>
		private readonly Dictionary<eDevSeries, StructTreeNode[]> Series_x_StructNodes = new Dictionary<eDevSeries, StructTreeNode[]>();

		/// <summary>
		/// Хэш-таблица для хранения кэшированных значений уставок защит рекомендованной конфигурации
		/// Ключ - рекомендованная конфигурация, значение - значения уставок защит
		/// </summary>
		private readonly Dictionary<CMFuncConfPreset, ICMSettings> Preset_x_ProtConfEditValue = new Dictionary<CMFuncConfPreset, ICMSettings>();

		/// <summary>
		/// Хэш-таблица для хранения кэшированных значений оверрайдов рекомендованной конфигурации
		/// Ключ - рекомендованная конфигурация, значение - хэш-таблица для переагрегации оверрайдов в удобном для приведения к XML создаваемых при редактировании, где
		/// Ключ - структурная нода, значение - оверрайд
		/// </summary>
		private readonly Dictionary<CMFuncConfPreset, Dictionary<StructTreeNode, DataPointOverride>> Preset_x_OvrConfEditValue = new Dictionary<CMFuncConfPreset, Dictionary<StructTreeNode, DataPointOverride>>();

		/// <summary>
		/// Optional check of the name against the preset's Id, ParentId and the selected series;
		/// when null, the name is not checked.
		/// </summary>
		private ValidateNameDelegate NameValidator;
		/// <summary>
		/// Passed to ctrlOvrConf1.Init, to the DT factory when default protection values are built,
		/// and to the settings editor's init args.
		/// </summary>
		private Metabase Meta;
		private Boolean DevMode;
		/// <summary>
		/// Language used to read and write every Translation text and to pick captions; changed
		/// only through SetLang.
		/// </summary>
		private eLangs Lang;
		/// <summary>
		/// Preset currently shown; its EditValue, when present, is the copy that the editors
		/// change.
		/// </summary>
		private CMFuncConfPreset _preset;

		/// <summary>
		/// The series list is filled once here, so it exists before Init or any SetValue call.
		/// </summary>
		public ctrlCMFuncConfPresetEditor()
		{
			InitializeComponent();
			InitDevSeriesSelector();
		}

		/// <summary>
		/// LoadSettings runs first, then the fields are stored, then SetLang sets Lang and the
		/// captions, and ctrlOvrConf1 gets the Metabase last.
		/// </summary>
		public void Init(ValidateNameDelegate nameValidator, Metabase meta, eLangs lang, bool devMode)
		{
			LoadSettings();
			NameValidator = nameValidator;
			Meta = meta;
			DevMode = devMode;

			SetLang(lang);

			ctrlOvrConf1.Init(meta);
		}

        /// <summary>
        /// Raised by bSave_Click only after Save has returned true.
        /// </summary>
        public event EventHandler OnAcceptChanges;

        /// <summary>
        /// Raised by bCancel_Click after the edit copy was restored and the editors were reloaded
        /// from it.
        /// </summary>
        public event EventHandler OnCancelChanges;

		/// <summary>
		/// Reads as false until the first assignment, because a null backing value counts as not
		/// read-only.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Boolean Readonly { 
            get
            {
                return _readonly.HasValue && _readonly.Value;
            }
            private set
            {
                // _readonly starts as null, so the first assignment always applies the control
                // state, even when it is false.
                if (_readonly != value)
                {
                    _readonly = value;

                    // Button 0 of beName is its Delete button; button 0 of icbDevSeries is its
                    // drop-down button.
                    beName.Properties.ReadOnly = value;
                    beName.Properties.Buttons[0].Visible = !value;
                    meDescription.Properties.ReadOnly = value;
                    icbDevSeries.Properties.ReadOnly = value;
                    icbDevSeries.Properties.Buttons[0].Visible = !value;
                    bCancel.Enabled = !value;
                    bSave.Enabled = !value;

                    // Layout is suspended so hiding or showing the separator, spacer and buttons
                    // is laid out once. In read-only mode these items are removed from the layout,
                    // not just disabled.
                    layoutControl1.SuspendLayout();
                    LayoutVisibility lvisibility = value ? LayoutVisibility.Never : LayoutVisibility.Always;
                    simpleSeparator1.Visibility = lvisibility;
                    emptySpaceItem1.Visibility = lvisibility;
                    lciCancel.Visibility = lvisibility;
                    lciSave.Visibility = lvisibility;
                    layoutControl1.ResumeLayout();
                }
            } 
        }

        /// <summary>
        /// Null means the control state has never been applied; the setter compares against it so
        /// the first SetValue always configures the editors.
        /// </summary>
        private Boolean? _readonly;

        /// <summary>
        /// The preset's edit copy, or null when no preset is shown or the preset has no copy; the
        /// change handlers and Save write only into this object.
        /// </summary>
        private CMFuncConfPreset EditValue
        {
            get
            {
                return _preset == null ? null : (CMFuncConfPreset)_preset.EditValue;
            }
        }

        /// <summary>
        /// Возвращает предварительно загруженное структурное дерево устройства
        /// </summary>
        /// <param name="preset">Рекомендованная конфигурация</param>
        /// <returns></returns>
        private StructTree GetStructTree(CMFuncConfPreset preset)
        {
            // Gives null when there is no preset or no series; otherwise the tree comes from
            // StructTreeCache for that series.
            StructTree structTree = null;
            if (preset != null && preset.DevSeries != null)
                structTree = StructTreeCache.GetPreloadedStngsTree(0, preset.DevSeries.Value);

            return structTree;
        }

        /// <summary>
        /// Возвращает структурные ноды устройства
        /// </summary>
        /// <param name="preset">Рекомендованная конфигурация</param>
        /// <returns></returns>
        private StructTreeNode[] GetStructTreeNodes(CMFuncConfPreset preset)
        {
            StructTreeNode[] structNodes = null;
            if (preset != null && preset.DevSeries != null)
            {
                StructTree structTree;
                // Nodes are prepared once per series and reused, so the override dictionaries and
                // ctrlOvrConf1 always get the same node instances as keys. A null DevSeries gives
                // null.
                if (!Series_x_StructNodes.TryGetValue(preset.DevSeries.Value, out structNodes))
                {
                    structTree = GetStructTree(preset);
                    structNodes = DataPointOverride.PrepareNodes(structTree);
                    Series_x_StructNodes.Add(preset.DevSeries.Value, structNodes);
                }
            }

            return structNodes;
        }

        /// <summary>
        /// Возвращает значения оверрайдов редактора
        /// </summary>
        /// <param name="preset">Рекомендованная конфигурация</param>
        /// <returns></returns>
        private Dictionary<StructTreeNode, DataPointOverride> GetOvrConfEditValue(CMFuncConfPreset preset)
        {
            // Needs a non-null preset with a FuncConf, because the dictionary is built from
            // preset.FuncConf.OvrConf and the series nodes.
            Dictionary<StructTreeNode, DataPointOverride> hash;
            // Keyed by preset, so repeated SetValue calls reuse the same dictionary and keep
            // unsaved override edits. Save removes an entry so it is rebuilt from
            // FuncConf.OvrConf.
            if (!Preset_x_OvrConfEditValue.TryGetValue(preset, out hash))
            {
                hash = DataPointOverride.CreateHashTable(GetStructTreeNodes(preset), preset.FuncConf.OvrConf);
                Preset_x_OvrConfEditValue.Add(preset, hash);
            }

            return hash;
        }

        /// <summary>
        /// Возвращает значения защитных уставок редактора
        /// </summary>
        /// <param name="preset">Рекомендованная конфигурация</param>
        /// <returns></returns>
        private ICMSettings GetProtConfEditValue(CMFuncConfPreset preset)
        {
            // Cached per preset instance, so switching back to a preset shows its unsaved
            // protection edits again.
            ICMSettings editValue;
            if (!Preset_x_ProtConfEditValue.TryGetValue(preset, out editValue))
            {
                // A preset with stored protection values wraps them. Otherwise defaults for CM18
                // at FwMin are built: a stand-alone recloser node with Full settings is passed to
                // a DT editor whose Create call runs before MergeChanges. The editor object is not
                // kept.
                if (!Helper.IsEmpty(preset.FuncConf.ProtConf))
                    editValue = new CM18ProtConfWrapper(preset.FuncConf, null, eCMSettingsKinds.Current);
                else
                {
                    RecloserNode recloserNode = new RecloserNode("CM18", eDevSeries.CM18, 0, null);
                    recloserNode.FirmwareVersion = preset.FuncConf.FwMin;

                    List<vCMInfo> cmInfos = new List<vCMInfo>();
                    CM18ProtConfWrapper protSettings = new CM18ProtConfWrapper(recloserNode.FirmwareVersion, eCMSettingsKinds.Undefined);
                    RecloserHelper.AddInfo(cmInfos, recloserNode, protSettings, null);
                    AllDevices.Base.IDT dtEditor = AllDevices.DTFactory.Create(recloserNode.Series, eWellknownObjects.None, cmInfos, Meta, DevMode, eBuildTypes.None, eStngsEditMode.CMSet, null);
                    dtEditor.Create(Lang);

                    protSettings.MergeChanges(recloserNode.FirmwareVersion);
                    // The cache holds a Current-kind clone, not the Full-kind object used while
                    // building it.
                    editValue = (ICMSettings)protSettings.Clone(eCMSettingsKinds.Current);
                }

                Preset_x_ProtConfEditValue.Add(preset, editValue);
            }

            return editValue;
        }

		/// <summary>
		/// Assigning the header editors below fires their change handlers; in edit mode they write
		/// the shown texts and series back into the edit copy, and every call clears the error
		/// marks they own.
		/// </summary>
		public void SetValue(CMFuncConfPreset value)
		{
            _preset = value;

            // A missing preset, or one with no EditValue, is shown read-only; only a preset with
            // an edit copy can be changed.
            Readonly = value == null || value.EditValue == null;
            // In edit mode the editors bind to the edit copy, so typing changes only that copy
            // until Save accepts it or Cancel discards it.
            CMFuncConfPreset preset = Readonly ? value : EditValue;

            // The name and description come from the Translation text for Lang, so a preset shows
            // the current language's texts.
            beName.EditValue = preset != null ? preset.Name.GetByLang(Lang) : null;
            // The version field is cleared when there is no preset or no FuncConf.
            beVersion.EditValue = preset != null && preset.FuncConf != null ? preset.FuncConf.sVersion : null;
            meDescription.Text = (preset != null && preset.Description != null) ? preset.Description.GetByLang(Lang) : null;
            // The cast to eDevSeries? gives both branches one type so null can clear the combo
            // box.
            icbDevSeries.EditValue = preset == null ? (eDevSeries?)null : preset.DevSeries;
            // With a null preset only the header fields are cleared; the two tab editors are left
            // as they were.
            if (preset != null)
            {
                // The override editor gets the cached dictionary for this preset, the shared node
                // array for its series, the series tree and the read-only flag.
                ctrlOvrConf1.SetValue(GetOvrConfEditValue(preset), GetStructTreeNodes(preset), GetStructTree(preset), Readonly);
                // The settings editor is built only on the first shown preset. Later presets reuse
                // its CM list and replace the data of entry 0, the only entry added here.
                if (ctrlProtConfEditor1.InitArgs == null)
                {
                    // This node and list exist only to feed the settings editor; the node's
                    // firmware version comes from FuncConf.FwMin of the first shown preset.
                    RecloserNode recloserNode = new RecloserNode("CM18", eDevSeries.CM18, 0, null);
                    recloserNode.FirmwareVersion = preset.FuncConf.FwMin;
                    // The settings editor takes its read-only state from this recloser node, not
                    // from this control.
                    recloserNode.ReadonlySettings = Readonly;
                    List<vCMInfo> cmInfos = new List<vCMInfo>();
                    RecloserHelper.AddInfo(cmInfos, recloserNode, GetProtConfEditValue(preset), null);
                    SettingsEditorInitArgs initArgs = new SettingsEditorInitArgs(default(eStngsEditMode), null, cmInfos, Meta, Lang, true, false, DevMode, eBuildTypes.None, null);
                    ctrlProtConfEditor1.Init(initArgs, null, false);
                    ctrlProtConfEditor1.OnShown(null, EventArgs.Empty);
                }
                else
                {
                    // The list held by the editor's init args is changed in place and passed back
                    // through UpdateCMs.
                    List<vCMInfo> cmInfos = ctrlProtConfEditor1.InitArgs.CMs;
                    cmInfos[0].Recloser.ReadonlySettings = Readonly;
                    cmInfos[0].SetData(GetProtConfEditValue(preset));
                    ctrlProtConfEditor1.UpdateCMs(cmInfos);
                }
            }

            // Error marks from the previous preset never carry over to the one just shown.
            dxErrorProvider1.ClearErrors();
		}

        /// <summary>
        /// Any node that is not a CMFuncConfPreset arrives as null and is shown read-only with
        /// empty header fields.
        /// </summary>
        public void SetValue(SamplesTreeNode value)
        {
            SetValue(value as CMFuncConfPreset);
        }


		/// <summary>
		/// Each item shows the series name and carries the enum value. For example, CM18 gives text
		/// "CM18" and value eDevSeries.CM18. BeginUpdate and EndUpdate add all items in one batch.
		/// </summary>
		private void InitDevSeriesSelector()
		{
			ImageComboBoxEdit imcb = icbDevSeries;
			imcb.Properties.Items.BeginUpdate();

			// Only CM18 is offered. ValidateEditors also rejects any other series, so both places
			// must change together.
			foreach (eDevSeries series in new eDevSeries[] { eDevSeries.CM18, })
			{
				ImageComboBoxItem item = new ImageComboBoxItem(series.ToString(), series);
				imcb.Properties.Items.Add(item);
			}

			imcb.Properties.Items.EndUpdate();
		}

		/// <summary>
		/// Every change clears the name error, so a mark set by ValidateEditors disappears as soon
		/// as the user edits the name.
		/// </summary>
		private void beName_EditValueChanged(object sender, EventArgs e)
		{
			dxErrorProvider1.SetError(beName, null);
			String name = beName.Text;

			// The clear button is shown only when editing is allowed and the name is not empty.
			beName.Properties.Buttons[0].Visible = !Readonly && !Helper.IsEmpty(name);

			if (!Readonly && EditValue != null)
			{
				// A preset without a name gets a new Translation with Id -1 before any text is
				// stored in it.
				if (EditValue.Name == null)
				{
					EditValue.Name = new Translation();
					EditValue.Name.Id = -1;
				}

				// The text is stored for Lang only, through SetText.
				EditValue.Name.SetText(name, Lang);
			}
		}

		/// <summary>
		/// Clearing EditValue fires beName_EditValueChanged, which stores the empty name in the
		/// edit copy and hides this button.
		/// </summary>
		private void beName_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if(beName.Enabled && !beName.Properties.ReadOnly)
				beName.EditValue = null;
		}

		/// <summary>
		/// Clears the error marks on all three header editors, then copies the selection into the
		/// edit copy; a cleared selection sets DevSeries to null.
		/// </summary>
		private void icbDevSeries_EditValueChanged(object sender, EventArgs e)
		{
			// The name error is cleared too, because the name validator takes the selected series
			// as an argument.
			dxErrorProvider1.SetError(icbDevSeries, null);
			dxErrorProvider1.SetError(beName, null);
			dxErrorProvider1.SetError(meDescription, null);

			if (!Readonly && EditValue != null)
			{
				if (icbDevSeries.EditValue == null)
					EditValue.DevSeries = null;
				else
					EditValue.DevSeries = (eDevSeries)icbDevSeries.EditValue;
			}
		}

		/// <summary>
		/// A preset without a description gets a new Translation on the first change, then the text
		/// is stored for Lang.
		/// </summary>
		private void meDescription_EditValueChanged(object sender, EventArgs e)
		{
			if (!Readonly && EditValue != null)
			{
				String description = meDescription.Text;
				if(EditValue.Description == null)
					EditValue.Description = new Translation();
				EditValue.Description.SetText(description, Lang);
			}
		}

		/// <summary>
		/// Does nothing in read-only mode or without an edit copy, so listeners hear about a cancel
		/// only when one took place.
		/// </summary>
		private void bCancel_Click(object sender, EventArgs e)
		{
			if (Readonly || EditValue == null)
				return;

            // The edit copy is restored before the editors are reloaded from it.
            _preset.CancelEdit();
            SetValue(_preset);

            if (OnCancelChanges != null)
                OnCancelChanges(this, EventArgs.Empty);
		}

		/// <summary>
		/// Existing marks are not cleared here; they are cleared by the change handlers and by
		/// SetValue. The result is false when the overrides check fails or any error mark is set.
		/// </summary>
		private Boolean ValidateEditors()
		{
            if (NameValidator != null)
            {
                String message = null;
                // The result depends on the series in the combo box as well as the name and the
                // preset's Id and ParentId.
                if (!NameValidator(beName.Text, _preset.Id, _preset.ParentId, (eDevSeries?)icbDevSeries.EditValue, out message))
                    dxErrorProvider1.SetError(beName, message);
            }
			// An empty series gets the required-field message in the current language.
			if (icbDevSeries.EditValue == null)
				dxErrorProvider1.SetError(icbDevSeries, T.Required_field.Get(Lang));

			// A null series was already flagged as required. This check only applies to a set
			// value and overwrites that error.
			if (icbDevSeries.EditValue is eDevSeries)
			{
				// Helper.In checks the selected value against the listed series, here only CM18.
				if (!Helper.In((eDevSeries)icbDevSeries.EditValue, eDevSeries.CM18))
					dxErrorProvider1.SetError(icbDevSeries, T.Not_supported_device_series.Get(Lang));
			}

            // A failed overrides check returns at once and brings the overrides tab forward.
            // Errors already set on the header editors stay visible.
            if (!ctrlOvrConf1.ValidateEditor())
			{
				tabbedControlGroup1.SelectedTabPage = lcgOvrConf;
				return false;
			}

			// Counts marks set in this call and any left from earlier, such as an invalid name
			// that was not edited since.
			return !dxErrorProvider1.HasErrors;
		}

		/// <summary>
		/// Returns false and writes nothing when the control is read-only, has no edit copy, or
		/// validation fails.
		/// </summary>
		private Boolean Save()
		{
			if (Readonly || EditValue == null)
				return false;
			if (!ValidateEditors())
				return false;
			
			// All values are written into the edit copy first, and _preset.AcceptChanges must come
			// after them.
			CMFuncConfPreset tmp = _preset.EditValue as CMFuncConfPreset;

            // The lookup uses the edit copy as the key, so the protection values shown for it are
            // the ones merged; if they are not a CM18ProtConfWrapper, ProtConf keeps its value.
            CM18ProtConfWrapper protSettings = GetProtConfEditValue(tmp) as CM18ProtConfWrapper;
			if (protSettings != null)
			{
                // After merging, the cache gets a fresh Current-kind clone, and the merged values
                // go into ProtConf.
                protSettings.MergeChanges(tmp.FuncConf.FwMin);
				Preset_x_ProtConfEditValue[_preset] = (ICMSettings)protSettings.Clone(eCMSettingsKinds.Current);

				// The merged values become the new ProtConf array of the edit copy's FuncConf.
				CMVal[] protConf = protSettings.GetValues();
				tmp.FuncConf.ProtConf = protConf;
			}

            // Every node-to-override entry is visited, including entries for nodes the user never
            // changed.
            Dictionary<StructTreeNode, DataPointOverride> editValue = GetOvrConfEditValue(tmp);
            List<DataPointOverride> ovrConfs = new List<DataPointOverride>();
            foreach (KeyValuePair<StructTreeNode, DataPointOverride> keyAndValue in editValue)
			{
				DataPointOverride ovrConf = keyAndValue.Value;
                StructTreeNode node = keyAndValue.Key;

				// A pending override edit is committed before Finalize so its values are included.
				if (ovrConf.Editing)
					ovrConf.AcceptChanges();

                // Finalize gets the structure node the override is keyed by, before NeedSave is
                // asked about the same node.
                ovrConf.Finalize((StructTreeNode)node);
                // Only overrides that report NeedSave are stored. With none, OvrConf becomes an
                // empty array, not null.
                if (ovrConf.NeedSave(node))
                    ovrConfs.Add(ovrConf);
			}

            tmp.FuncConf.OvrConf = ovrConfs.ToArray();

            // Если изменились значения, то увеличиваем версию рекомендованной конфигурации
            if (tmp.FuncConf.sVersion != _preset.FuncConf.sVersion)
                _preset.FuncConf.IncrementVersion(0, 1, 0, 0);

            // Called only after ProtConf and OvrConf were written into the edit copy, so the
            // accepted values include them.
            _preset.AcceptChanges();

            // The node name is refreshed after AcceptChanges so it reflects the accepted name in
            // the current language. FuncConf.Name copies it.
            _preset.ActualizeNodeName(Lang);
            _preset.FuncConf.Name = _preset.NodeName;

            // The save time is stored in local time.
            _preset.FuncConf.Time = DateTime.Now;

            _preset.FuncConf.IncrementVersion(0, 1, 0, 0);

            // Dropping the cached overrides makes the next SetValue rebuild them from the saved
            // OvrConf.
            Preset_x_OvrConfEditValue.Remove(_preset);

            // Reloads every editor from the saved preset and clears error marks.
            SetValue(_preset);

			return true;
		}

		/// <summary>
		/// Listeners get OnAcceptChanges only when Save wrote and accepted the changes; a failed
		/// validation leaves the error marks shown and raises nothing.
		/// </summary>
		private void bSave_Click(object sender, EventArgs e)
		{
			if (!Save())
				return;

            // Listeners are notified only after Save succeeds.
            if (OnAcceptChanges != null)
                OnAcceptChanges(this, EventArgs.Empty);
		}

        private void toolTipController1_GetActiveObjectInfo(object sender,
                        DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {

        }

        public void OnShown(object sender, EventArgs e)
        { 
                                          
        }

        /// <summary>
        /// Only the captions and the override editor's language change here; the name and
        /// description already shown stay in the old language until the next SetValue.
        /// </summary>
        public void SetLang(eLangs lang)
        {
            Lang = lang;
            ctrlOvrConf1.SetLang(lang);

            LocalizeControls(lang);
        }

        /// <summary>
        /// Загрузка и применение настрое редактора
        /// </summary>
        private void LoadSettings()
        {
        
        }

        /// <summary>
        /// Сохранение настроек редактора
        /// </summary>
        public void SaveSettings()
        { 
        
        }

        /// <summary>
        /// Локализация компонентов
        /// </summary>
        /// <param name="lang"></param>
        private void LocalizeControls(eLangs lang)
        {
            // Captions are set inside one suspend and resume pair so the layout is recalculated
            // once.
            layoutControl1.SuspendLayout();
            // The version caption and the two tab captions are not set here and keep their
            // designer texts.
            lciName.Text = T.Name.Get(lang);
            lciDescription.Text = T.Description.Get(lang);
            lciDevSeries.Text = T.Device_series.Get(lang);

            bSave.Text = T.Save.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);
            layoutControl1.ResumeLayout();
        }
	}
}
