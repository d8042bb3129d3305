/*
 * Shows read-only details of one tree node in a DevExpress layout panel and lets the user open
 * that node's directory in Windows Explorer. Assigning Node fills the date and author editors and
 * decides whether the folder row is shown. The folder editor's ellipsis button then reads Node
 * again to launch explorer.exe. Captions are translated once, in the constructor. Through
 * IXtraResizableControl the panel reports a fixed height, summed from its three visible rows. An
 * event-argument type is also defined here; it carries the log blocks to erase and a flag for
 * deleting files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using OBDETO.Localization;

namespace OBDETO.UI.CMBoard
{
    #region OnEraseAllLogsCommandEventArgs
    /// <summary>
    /// Аргументы события удаления всех журналов
    /// </summary>
    public class OnEraseAllLogsCommandEventArgs : EventArgs
    {
        /// <summary>
        /// Создает экземпляр класса
        /// </summary>
        /// <param name="blocks">Блоки журнала для удаления</param>
        /// <param name="deleteFiles">Необходимость удалить отчеты и блоки?</param>
        public OnEraseAllLogsCommandEventArgs(IEnumerable<AllDevices.LogCmdBlock> blocks, bool deleteFiles)
        {
            // Both values are set only here; the private setters leave handlers able to read them
            // but not replace them.
            Blocks = blocks;
            DeleteFiles = deleteFiles;
        }

        /// <summary>
        /// Блоки журнала для удаления
        /// </summary>
        public IEnumerable<AllDevices.LogCmdBlock> Blocks { get; private set; }

        /// <summary>
        /// Необходимость удалить отчеты и блоки?
        /// </summary>
        public bool DeleteFiles { get; private set; }
    }
    #endregion

    /// <summary>
    /// Панель свойств элемент дерева
    /// </summary>
    public class ctrlNodeProps : LocalizedUserControl, DevExpress.Utils.Controls.IXtraResizableControl
    {
        #region Поля

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TextEdit teModifiedBy;
        private TextEdit teMDate;
        private TextEdit teCreatedBy;
        private TextEdit teCDate;
        private DevExpress.XtraLayout.LayoutControlItem lciCreatedAt;
        private DevExpress.XtraLayout.LayoutControlItem lciCreatedBy;
        private DevExpress.XtraLayout.LayoutControlItem lciModifyDate;
        private DevExpress.XtraLayout.LayoutControlItem lciModifiedBy;
        private ButtonEdit beFolder;
        private DevExpress.XtraLayout.LayoutControlItem lciFolder;
        /// <summary>
        /// Backing field for Node; beFolder_ButtonClick reads it through Node, so it must hold the
        /// node whose directory should open.
        /// </summary>
        private BaseNode fNode;

        #endregion

        #region Designer

        /// <summary>
        /// Освобождает ресурсы
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer;
            // the base call then disposes the child controls, including layoutControl1.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lciCreatedBy and lciModifiedBy are in HiddenItems, so only the creation date,
        /// modification date and folder rows are laid out. Their positions overlap those rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.beFolder = new ButtonEdit();
            this.teModifiedBy = new TextEdit();
            this.teMDate = new TextEdit();
            this.teCreatedBy = new TextEdit();
            this.teCDate = new TextEdit();
            this.lciCreatedBy = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciModifiedBy = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCreatedAt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciModifyDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFolder = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.beFolder.Properties)).BeginInit();
            ((ISupportInitialize)(this.teModifiedBy.Properties)).BeginInit();
            ((ISupportInitialize)(this.teMDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.teCreatedBy.Properties)).BeginInit();
            ((ISupportInitialize)(this.teCDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.lciCreatedBy)).BeginInit();
            ((ISupportInitialize)(this.lciModifiedBy)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.lciCreatedAt)).BeginInit();
            ((ISupportInitialize)(this.lciModifyDate)).BeginInit();
            ((ISupportInitialize)(this.lciFolder)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.beFolder);
            this.layoutControl1.Controls.Add(this.teModifiedBy);
            this.layoutControl1.Controls.Add(this.teMDate);
            this.layoutControl1.Controls.Add(this.teCreatedBy);
            this.layoutControl1.Controls.Add(this.teCDate);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCreatedBy,
            this.lciModifiedBy});
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.ItemBorderColor = Color.Transparent;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(236, 112);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // beFolder
            // 
            this.beFolder.Location = new Point(68, 68);
            this.beFolder.Name = "beFolder";
            this.beFolder.Properties.Appearance.Options.UseTextOptions = true;
            this.beFolder.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.beFolder.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.beFolder.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.beFolder.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, true, ImageLocation.MiddleCenter, null)});
            this.beFolder.Properties.ReadOnly = true;
            this.beFolder.Size = new Size(163, 20);
            this.beFolder.StyleController = this.layoutControl1;
            this.beFolder.TabIndex = 9;
            this.beFolder.ButtonClick += new ButtonPressedEventHandler(this.beFolder_ButtonClick);
            // 
            // teModifiedBy
            // 
            this.teModifiedBy.Location = new Point(68, 68);
            this.teModifiedBy.Name = "teModifiedBy";
            this.teModifiedBy.Properties.ReadOnly = true;
            this.teModifiedBy.Size = new Size(163, 20);
            this.teModifiedBy.StyleController = this.layoutControl1;
            this.teModifiedBy.TabIndex = 7;
            // 
            // teMDate
            // 
            this.teMDate.Location = new Point(68, 37);
            this.teMDate.Name = "teMDate";
            this.teMDate.Properties.ReadOnly = true;
            this.teMDate.Size = new Size(163, 20);
            this.teMDate.StyleController = this.layoutControl1;
            this.teMDate.TabIndex = 6;
            // 
            // teCreatedBy
            // 
            this.teCreatedBy.Location = new Point(68, 37);
            this.teCreatedBy.Name = "teCreatedBy";
            this.teCreatedBy.Properties.ReadOnly = true;
            this.teCreatedBy.Size = new Size(163, 20);
            this.teCreatedBy.StyleController = this.layoutControl1;
            this.teCreatedBy.TabIndex = 5;
            // 
            // teCDate
            // 
            this.teCDate.Location = new Point(68, 6);
            this.teCDate.Name = "teCDate";
            this.teCDate.Properties.ReadOnly = true;
            this.teCDate.Size = new Size(163, 20);
            this.teCDate.StyleController = this.layoutControl1;
            this.teCDate.TabIndex = 4;
            // 
            // lciCreatedBy
            // 
            this.lciCreatedBy.Control = this.teCreatedBy;
            this.lciCreatedBy.CustomizationFormText = "Created by";
            this.lciCreatedBy.Location = new Point(0, 31);
            this.lciCreatedBy.Name = "lciCreatedBy";
            this.lciCreatedBy.Size = new Size(236, 31);
            this.lciCreatedBy.Text = "Created by";
            this.lciCreatedBy.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCreatedBy.TextSize = new Size(57, 20);
            // 
            // lciModifiedBy
            // 
            this.lciModifiedBy.Control = this.teModifiedBy;
            this.lciModifiedBy.CustomizationFormText = "Modifier";
            this.lciModifiedBy.Location = new Point(0, 62);
            this.lciModifiedBy.Name = "lciModifiedBy";
            this.lciModifiedBy.Size = new Size(236, 31);
            this.lciModifiedBy.Text = "Modifier";
            this.lciModifiedBy.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciModifiedBy.TextSize = new Size(57, 20);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.BorderColor = Color.Transparent;
            this.layoutControlGroup1.AppearanceGroup.Options.UseBorderColor = true;
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCreatedAt,
            this.lciModifyDate,
            this.lciFolder});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(236, 112);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciCreatedAt
            // 
            this.lciCreatedAt.Control = this.teCDate;
            this.lciCreatedAt.CustomizationFormText = "Created at";
            this.lciCreatedAt.Location = new Point(0, 0);
            this.lciCreatedAt.Name = "lciCreatedAt";
            this.lciCreatedAt.Size = new Size(236, 31);
            this.lciCreatedAt.Text = "Created at";
            this.lciCreatedAt.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciCreatedAt.TextSize = new Size(57, 20);
            // 
            // lciModifyDate
            // 
            this.lciModifyDate.Control = this.teMDate;
            this.lciModifyDate.CustomizationFormText = "Modify date";
            this.lciModifyDate.Location = new Point(0, 31);
            this.lciModifyDate.Name = "lciModifyDate";
            this.lciModifyDate.Size = new Size(236, 31);
            this.lciModifyDate.Text = "Modify date";
            this.lciModifyDate.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciModifyDate.TextSize = new Size(57, 20);
            // 
            // lciFolder
            // 
            this.lciFolder.Control = this.beFolder;
            this.lciFolder.CustomizationFormText = "Folder";
            this.lciFolder.Location = new Point(0, 62);
            this.lciFolder.Name = "lciFolder";
            this.lciFolder.Size = new Size(236, 50);
            this.lciFolder.Text = "Folder";
            this.lciFolder.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFolder.TextSize = new Size(57, 20);
            // 
            // ctrlNodeProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlNodeProps";
            this.Size = new Size(236, 112);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.beFolder.Properties)).EndInit();
            ((ISupportInitialize)(this.teModifiedBy.Properties)).EndInit();
            ((ISupportInitialize)(this.teMDate.Properties)).EndInit();
            ((ISupportInitialize)(this.teCreatedBy.Properties)).EndInit();
            ((ISupportInitialize)(this.teCDate.Properties)).EndInit();
            ((ISupportInitialize)(this.lciCreatedBy)).EndInit();
            ((ISupportInitialize)(this.lciModifiedBy)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.lciCreatedAt)).EndInit();
            ((ISupportInitialize)(this.lciModifyDate)).EndInit();
            ((ISupportInitialize)(this.lciFolder)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region ctor

        /// <summary>
        /// Создает экземпляр класса
        /// </summary>
        public ctrlNodeProps()
        {
            // LocalizeControls writes to the layout items created here, so calling it earlier
            // would dereference null fields.
            InitializeComponent();
            // This runs after InitializeComponent so the translated captions replace the
            // designer's English ones.
            LocalizeControls(Lang);
        }
        #endregion

        #region Свойства

        /// <summary>
        /// Экземпляр узла
        /// </summary>
        public BaseNode Node
        {
            get { return fNode; }
            set
            {
                // The setter does not compare with the old node, so assigning the same node again
                // refreshes every editor and re-checks the directory.
                fNode = value;

                // The cast to object gives both branches of the conditional a common type.
                teCDate.EditValue = (value == null ? null : (object)value.CDate);
                // The created-by and modified-by editors are filled even though their layout items
                // sit in HiddenItems, so these values are held but not displayed.
                teCreatedBy.EditValue = (value == null ? null : value.CreatedBy);
                teMDate.EditValue = (value == null ? null : value.MDate);
                teModifiedBy.EditValue = (value == null ? null : value.ModifiedBy);

                // The folder row is shown only for these four node types and only while their
                // directory exists. The early return keeps it visible. Any other node, or null,
                // falls through and hides it.
                if (value is FileNode || value is RecloserNode || value is FeederNode || value is FolderNode)
                {
                    // Directory.Exists returns false for a null or empty path instead of throwing.
                    if (Directory.Exists(value.NodeDir))
                    {
                        lciFolder.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        // beFolder is updated only on this branch, so when the row is hidden it
                        // may still show an earlier node's path; the click handler uses
                        // Node.NodeDir, not this text.
                        beFolder.EditValue = (value == null ? null : value.NodeDir);
                        return;
                    }
                }

                // Reached for a null node, any other node type, or one of the four types whose
                // directory does not exist. For example, a FolderNode whose NodeDir was deleted
                // hides the row.
                lciFolder.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Вызывается при нажатии на кнопку открытия папки узла
        /// </summary>
        private void beFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The directory is checked again on each click because it may have been removed after
            // Node was set.
            if (e.Button.Kind == ButtonPredefines.Ellipsis && Node != null &&
                !Helper.IsEmpty(Node.NodeDir) && Directory.Exists(Node.NodeDir))
            {
                // The path is quoted so explorer receives a path containing spaces as one
                // argument.
                Process.Start("explorer.exe", Helper.Fill("\"{0}\"", Node.NodeDir));
            }
        }

        /// <summary>
        /// Вызывает перевод контролов
        /// </summary>
        protected override void LocalizeControls(eLangs lang)
        {
            // The created-by and modified-by rows are hidden items, but they still get translated
            // captions here.
            lciCreatedAt.Text = T.S290.Get(lang, false);
            // Each caption comes from the localization table for the current language.
            lciCreatedBy.Text = T.S291.Get(lang, false);
            lciModifyDate.Text = T.S292.Get(lang, false);
            lciModifiedBy.Text = T.S293.Get(lang, false);
            lciFolder.Text = T.Folder.Get(lang, false);
        }
        #endregion

        #region События

        /// <summary>
        /// Возникает при изменении данных
        /// </summary>
        public event EventHandler Changed;

        #endregion

        #region IXtraResizableControl

        /// <summary>
        /// Возвращает значение, определяющие - видимо ли окно титульной надписи
        /// </summary>
        public bool IsCaptionVisible
        {
            // The panel shows no caption of its own.
            get { return false; }
        }

        /// <summary>
        /// Возвращает минимальную высоту прилипающего контрола.
        /// </summary>
        public int MinHeight
        {
            // The three visible rows are 31 + 31 + 50 = 112 pixels in the designer, which matches
            // the control's height.
            get { return lciCreatedAt.Height + lciModifyDate.Height + lciFolder.Height; }
        }

        /// <summary>
        /// Возвращает максимальный размер прилипающего контрола.
        /// </summary>
        public System.Drawing.Size MaxSize
        {
            // Only the height is reported; the width is left at 0 by both MaxSize and MinSize.
            get
            {
                // MaxSize and MinSize report the same height, which pins the panel's height.
                Size tmp = new Size(0, MinHeight);
                return tmp;
            }
        }

        /// <summary>
        /// Возвращает минимальный размер прилипающего контрола.
        /// </summary>
        public System.Drawing.Size MinSize
        {
            get
            {
                Size tmp = new Size(0, MinHeight);
                return tmp;
            }
        }
        #endregion
    }
}
