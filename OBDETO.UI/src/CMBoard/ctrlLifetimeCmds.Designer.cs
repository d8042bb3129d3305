namespace OBDETO.UI.CMBoard
{
    partial class ctrlLifetimeCmds
    {
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.gcLifetimeCntrs = new DevExpress.XtraGrid.GridControl();
            this.gvLifetimeCnts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colImg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoImg = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEditValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryValueTrack = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.colCmd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoBtnSave = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoPercent = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repoNoButtons = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoNone = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoBtnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repoValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcLifetimeCntrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLifetimeCnts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryValueTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoNoButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoValue)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipController1
            // 
            this.toolTipController1.Appearance.Options.UseTextOptions = true;
            this.toolTipController1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // gcLifetimeCntrs
            // 
            this.gcLifetimeCntrs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLifetimeCntrs.Location = new System.Drawing.Point(0, 0);
            this.gcLifetimeCntrs.MainView = this.gvLifetimeCnts;
            this.gcLifetimeCntrs.Name = "gcLifetimeCntrs";
            this.gcLifetimeCntrs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoImg,
            this.repoBtnSave,
            this.repoPercent,
            this.repoNoButtons,
            this.repoNone,
            this.repoBtnEdit,
            this.repoValue,
            this.repositoryValueTrack});
            this.gcLifetimeCntrs.Size = new System.Drawing.Size(338, 237);
            this.gcLifetimeCntrs.TabIndex = 65;
            this.gcLifetimeCntrs.ToolTipController = this.toolTipController1;
            this.gcLifetimeCntrs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLifetimeCnts});
            // 
            // gvLifetimeCnts
            // 
            this.gvLifetimeCnts.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.gvLifetimeCnts.Appearance.Empty.Options.UseBackColor = true;
            this.gvLifetimeCnts.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.gvLifetimeCnts.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvLifetimeCnts.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.gvLifetimeCnts.Appearance.Row.Options.UseBackColor = true;
            this.gvLifetimeCnts.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvLifetimeCnts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImg,
            this.colName,
            this.colEditValue,
            this.colCmd});
            this.gvLifetimeCnts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvLifetimeCnts.GridControl = this.gcLifetimeCntrs;
            this.gvLifetimeCnts.Name = "gvLifetimeCnts";
            this.gvLifetimeCnts.OptionsBehavior.AutoPopulateColumns = false;
            this.gvLifetimeCnts.OptionsCustomization.AllowFilter = false;
            this.gvLifetimeCnts.OptionsCustomization.AllowGroup = false;
            this.gvLifetimeCnts.OptionsCustomization.AllowSort = false;
            this.gvLifetimeCnts.OptionsDetail.EnableMasterViewMode = false;
            this.gvLifetimeCnts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvLifetimeCnts.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvLifetimeCnts.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.gvLifetimeCnts.OptionsView.ShowGroupPanel = false;
            this.gvLifetimeCnts.OptionsView.ShowHorzLines = false;
            this.gvLifetimeCnts.OptionsView.ShowIndicator = false;
            this.gvLifetimeCnts.OptionsView.ShowVertLines = false;
            this.gvLifetimeCnts.RowHeight = 22;
            this.gvLifetimeCnts.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
            this.gvLifetimeCnts.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvLifetimeCnts_RowCellStyle);
            this.gvLifetimeCnts.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GridView_RowStyle);
            this.gvLifetimeCnts.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridView_CustomRowCellEdit);
            this.gvLifetimeCnts.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridView_ShowingEditor);
            this.gvLifetimeCnts.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvLifetimeCnts_CellValueChanging);
            // 
            // colImg
            // 
            this.colImg.Caption = "Loader";
            this.colImg.ColumnEdit = this.repoImg;
            this.colImg.FieldName = "Loader";
            this.colImg.Name = "colImg";
            this.colImg.OptionsColumn.AllowEdit = false;
            this.colImg.OptionsColumn.AllowFocus = false;
            this.colImg.OptionsColumn.FixedWidth = true;
            this.colImg.OptionsColumn.ReadOnly = true;
            this.colImg.Visible = true;
            this.colImg.VisibleIndex = 0;
            this.colImg.Width = 20;
            // 
            // repoImg
            // 
            this.repoImg.AllowFocused = false;
            this.repoImg.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoImg.Name = "repoImg";
            this.repoImg.NullText = " ";
            this.repoImg.PictureAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.repoImg.ReadOnly = true;
            this.repoImg.ShowMenu = false;
            this.repoImg.UseParentBackground = true;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 160;
            // 
            // colEditValue
            // 
            this.colEditValue.Caption = "EditVal";
            this.colEditValue.ColumnEdit = this.repositoryValueTrack;
            this.colEditValue.FieldName = "EditorValue";
            this.colEditValue.MinWidth = 40;
            this.colEditValue.Name = "colEditValue";
            this.colEditValue.OptionsColumn.FixedWidth = true;
            this.colEditValue.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colEditValue.Visible = true;
            this.colEditValue.VisibleIndex = 2;
            this.colEditValue.Width = 60;
            // 
            // repositoryValueTrack
            // 
            this.repositoryValueTrack.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryValueTrack.Maximum = 100;
            this.repositoryValueTrack.Name = "repositoryValueTrack";
            // 
            // colCmd
            // 
            this.colCmd.Caption = "Cmd";
            this.colCmd.ColumnEdit = this.repoBtnSave;
            this.colCmd.MinWidth = 40;
            this.colCmd.Name = "colCmd";
            this.colCmd.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colCmd.Visible = true;
            this.colCmd.VisibleIndex = 3;
            this.colCmd.Width = 98;
            // 
            // repoBtnSave
            // 
            this.repoBtnSave.AllowFocused = false;
            this.repoBtnSave.AutoHeight = false;
            this.repoBtnSave.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoBtnSave.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 20, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::OBDETO.UI.Properties.Resources.refresh_12),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 20, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.repoBtnSave.Name = "repoBtnSave";
            this.repoBtnSave.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repoBtnSave.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoBtnSave_ButtonClick);
            // 
            // repoPercent
            // 
            this.repoPercent.AllowFocused = false;
            this.repoPercent.EndColor = System.Drawing.Color.Silver;
            this.repoPercent.Name = "repoPercent";
            this.repoPercent.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.repoPercent.ShowTitle = true;
            this.repoPercent.StartColor = System.Drawing.Color.Gray;
            this.repoPercent.Step = 1;
            // 
            // repoNoButtons
            // 
            this.repoNoButtons.AllowFocused = false;
            this.repoNoButtons.AutoHeight = false;
            this.repoNoButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoNoButtons.Name = "repoNoButtons";
            this.repoNoButtons.ReadOnly = true;
            this.repoNoButtons.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repoNone
            // 
            this.repoNone.AllowFocused = false;
            this.repoNone.AutoHeight = false;
            this.repoNone.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoNone.Name = "repoNone";
            this.repoNone.ReadOnly = true;
            this.repoNone.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repoBtnEdit
            // 
            this.repoBtnEdit.AllowFocused = false;
            this.repoBtnEdit.AutoHeight = false;
            this.repoBtnEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repoBtnEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 16, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::OBDETO.UI.Properties.Resources.edit_16)});
            this.repoBtnEdit.Name = "repoBtnEdit";
            this.repoBtnEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repoBtnEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoBtnEdit_ButtonClick);
            // 
            // repoValue
            // 
            this.repoValue.AutoHeight = false;
            this.repoValue.Mask.EditMask = "########;";
            this.repoValue.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repoValue.Name = "repoValue";
            this.repoValue.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repoValue_EditValueChanging);
            // 
            // ctrlLifetimeCmds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcLifetimeCntrs);
            this.Name = "ctrlLifetimeCmds";
            this.Size = new System.Drawing.Size(338, 237);
            ((System.ComponentModel.ISupportInitialize)(this.gcLifetimeCntrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLifetimeCnts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryValueTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoNoButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoBtnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.GridControl gcLifetimeCntrs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLifetimeCnts;
        private DevExpress.XtraGrid.Columns.GridColumn colImg;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repoImg;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colEditValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repoPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colCmd;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoBtnSave;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoNoButtons;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoNone;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoBtnEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repoValueTrack;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryValueTrack;
    }
}
