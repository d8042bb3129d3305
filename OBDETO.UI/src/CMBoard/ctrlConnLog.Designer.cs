namespace OBDETO.UI.CMBoard
{
    partial class ctrlConnLog
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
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

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colIsError = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoIsError = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcConnLog = new DevExpress.XtraGrid.GridControl();
            this.bsConnLog = new System.Windows.Forms.BindingSource(this.components);
            this.gvConnLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeviceId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProvider = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConverter = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repoIsError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcConnLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConnLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConnLog)).BeginInit();
            this.SuspendLayout();
            // 
            // colIsError
            // 
            this.colIsError.Caption = "IsError";
            this.colIsError.ColumnEdit = this.repoIsError;
            this.colIsError.FieldName = "IsError";
            this.colIsError.Name = "colIsError";
            this.colIsError.OptionsColumn.AllowEdit = false;
            this.colIsError.OptionsColumn.AllowFocus = false;
            this.colIsError.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colIsError.OptionsColumn.AllowMove = false;
            this.colIsError.OptionsColumn.AllowSize = false;
            this.colIsError.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIsError.OptionsColumn.FixedWidth = true;
            this.colIsError.OptionsColumn.ReadOnly = true;
            this.colIsError.OptionsColumn.ShowCaption = false;
            this.colIsError.Visible = true;
            this.colIsError.VisibleIndex = 1;
            this.colIsError.Width = 20;
            // 
            // repoIsError
            // 
            this.repoIsError.AllowFocused = false;
            this.repoIsError.AutoHeight = false;
            this.repoIsError.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repoIsError.Name = "repoIsError";
            this.repoIsError.PictureChecked = global::OBDETO.UI.Properties.Resources.cancel_16;
            this.repoIsError.ReadOnly = true;
            // 
            // gcConnLog
            // 
            this.gcConnLog.DataSource = this.bsConnLog;
            this.gcConnLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcConnLog.Location = new System.Drawing.Point(0, 0);
            this.gcConnLog.MainView = this.gvConnLog;
            this.gcConnLog.Name = "gcConnLog";
            this.gcConnLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoIsError});
            this.gcConnLog.Size = new System.Drawing.Size(391, 266);
            this.gcConnLog.TabIndex = 60;
            this.gcConnLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvConnLog});
            // 
            // bsConnLog
            // 
            this.bsConnLog.DataSource = typeof(OBDETO.Data.ConnectionLog.ConnLogRec);
            this.bsConnLog.CurrentChanged += new System.EventHandler(this.bsConnLog_CurrentChanged);
            // 
            // gvConnLog
            // 
            this.gvConnLog.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.gvConnLog.Appearance.Empty.Options.UseBackColor = true;
            this.gvConnLog.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.gvConnLog.Appearance.Row.Options.UseBackColor = true;
            this.gvConnLog.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvConnLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTime,
            this.colIsError,
            this.colMessage,
            this.colDeviceId,
            this.colProvider,
            this.colConverter});
            this.gvConnLog.CustomizationFormBounds = new System.Drawing.Rectangle(616, 591, 216, 201);
            this.gvConnLog.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colIsError;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.gvConnLog.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gvConnLog.GridControl = this.gcConnLog;
            this.gvConnLog.IndicatorWidth = 40;
            this.gvConnLog.Name = "gvConnLog";
            this.gvConnLog.OptionsBehavior.AutoPopulateColumns = false;
            this.gvConnLog.OptionsBehavior.Editable = false;
            this.gvConnLog.OptionsCustomization.AllowSort = false;
            this.gvConnLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvConnLog.OptionsView.EnableAppearanceEvenRow = true;
            this.gvConnLog.OptionsView.EnableAppearanceOddRow = true;
            this.gvConnLog.OptionsView.ShowGroupPanel = false;
            this.gvConnLog.OptionsView.ShowHorzLines = false;
            this.gvConnLog.OptionsView.ShowIndicator = false;
            this.gvConnLog.OptionsView.ShowVertLines = false;
            this.gvConnLog.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gvConnLog.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvConnLog_RowCellStyle);
            this.gvConnLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvConnLog_KeyDown);
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.DisplayFormat.FormatString = "HH:mm:ss.ff";
            this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.AllowMove = false;
            this.colTime.OptionsColumn.FixedWidth = true;
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 0;
            this.colTime.Width = 70;
            // 
            // colMessage
            // 
            this.colMessage.Caption = "Message";
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 2;
            this.colMessage.Width = 266;
            // 
            // colDeviceId
            // 
            this.colDeviceId.Caption = "DevId";
            this.colDeviceId.FieldName = "DeviceId";
            this.colDeviceId.Name = "colDeviceId";
            this.colDeviceId.OptionsColumn.FixedWidth = true;
            this.colDeviceId.Width = 55;
            // 
            // colProvider
            // 
            this.colProvider.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 6.113208F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.colProvider.AppearanceCell.Options.UseFont = true;
            this.colProvider.Caption = "Provider";
            this.colProvider.FieldName = "ProviderVer";
            this.colProvider.Name = "colProvider";
            this.colProvider.Visible = true;
            this.colProvider.VisibleIndex = 3;
            this.colProvider.Width = 55;
            // 
            // colConverter
            // 
            this.colConverter.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 6.113208F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.colConverter.AppearanceCell.Options.UseFont = true;
            this.colConverter.Caption = "Converter";
            this.colConverter.FieldName = "ConverterVer";
            this.colConverter.Name = "colConverter";
            this.colConverter.Visible = true;
            this.colConverter.VisibleIndex = 4;
            // 
            // ctrlConnLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcConnLog);
            this.Name = "ctrlConnLog";
            this.Size = new System.Drawing.Size(391, 266);
            ((System.ComponentModel.ISupportInitialize)(this.repoIsError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcConnLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConnLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConnLog)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcConnLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvConnLog;
        private System.Windows.Forms.BindingSource bsConnLog;
        private DevExpress.XtraGrid.Columns.GridColumn colDeviceId;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colIsError;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoIsError;
        private DevExpress.XtraGrid.Columns.GridColumn colProvider;
        private DevExpress.XtraGrid.Columns.GridColumn colConverter;
    }
}
