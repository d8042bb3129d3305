namespace OBDETO.UI.Comms
{
    internal sealed partial class ctrlPointsEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlPointsEditor));
            this.gcPoints = new DevExpress.XtraGrid.GridControl();
            this.bgvPoints = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandName = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDesignation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUnits = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.imagesColumns = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // gcPoints
            // 
            this.gcPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPoints.Location = new System.Drawing.Point(0, 0);
            this.gcPoints.MainView = this.bgvPoints;
            this.gcPoints.Margin = new System.Windows.Forms.Padding(0);
            this.gcPoints.Name = "gcPoints";
            this.gcPoints.Size = new System.Drawing.Size(649, 601);
            this.gcPoints.TabIndex = 1;
            this.gcPoints.TabStop = false;
            this.gcPoints.ToolTipController = this.toolTipController1;
            this.gcPoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvPoints});
            // 
            // bgvPoints
            // 
            this.bgvPoints.Appearance.BandPanel.Options.UseTextOptions = true;
            this.bgvPoints.Appearance.BandPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgvPoints.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.bgvPoints.Appearance.Empty.Options.UseBackColor = true;
            this.bgvPoints.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandName});
            this.bgvPoints.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colName,
            this.colUnits,
            this.colDesignation});
            this.bgvPoints.CustomizationFormBounds = new System.Drawing.Rectangle(1297, 751, 225, 225);
            this.bgvPoints.GridControl = this.gcPoints;
            this.bgvPoints.Images = this.imagesColumns;
            this.bgvPoints.Name = "bgvPoints";
            this.bgvPoints.OptionsBehavior.AutoPopulateColumns = false;
            this.bgvPoints.OptionsCustomization.AllowColumnMoving = false;
            this.bgvPoints.OptionsCustomization.AllowGroup = false;
            this.bgvPoints.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bgvPoints.OptionsView.AllowHtmlDrawHeaders = true;
            this.bgvPoints.OptionsView.ColumnAutoWidth = false;
            this.bgvPoints.OptionsView.ShowAutoFilterRow = true;
            this.bgvPoints.OptionsView.ShowGroupPanel = false;
            this.bgvPoints.OptionsView.ShowIndicator = false;
            // 
            // bandName
            // 
            this.bandName.Caption = "Name";
            this.bandName.Columns.Add(this.colName);
            this.bandName.Columns.Add(this.colDesignation);
            this.bandName.Columns.Add(this.colUnits);
            this.bandName.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.bandName.MinWidth = 20;
            this.bandName.Name = "bandName";
            this.bandName.OptionsBand.AllowHotTrack = false;
            this.bandName.OptionsBand.AllowMove = false;
            this.bandName.OptionsBand.AllowPress = false;
            this.bandName.OptionsBand.ShowCaption = false;
            this.bandName.OptionsBand.ShowInCustomizationForm = false;
            this.bandName.Width = 230;
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseTextOptions = true;
            this.colName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 100;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colName.Visible = true;
            this.colName.Width = 150;
            // 
            // colDesignation
            // 
            this.colDesignation.Caption = "Designation";
            this.colDesignation.FieldName = "Designation";
            this.colDesignation.MinWidth = 40;
            this.colDesignation.Name = "colDesignation";
            this.colDesignation.OptionsColumn.AllowEdit = false;
            this.colDesignation.OptionsColumn.AllowFocus = false;
            this.colDesignation.OptionsColumn.AllowMove = false;
            this.colDesignation.OptionsColumn.ReadOnly = true;
            this.colDesignation.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colDesignation.Visible = true;
            this.colDesignation.Width = 40;
            // 
            // colUnits
            // 
            this.colUnits.Caption = "Units";
            this.colUnits.FieldName = "Units";
            this.colUnits.MinWidth = 40;
            this.colUnits.Name = "colUnits";
            this.colUnits.OptionsColumn.AllowEdit = false;
            this.colUnits.OptionsColumn.AllowFocus = false;
            this.colUnits.OptionsColumn.AllowMove = false;
            this.colUnits.OptionsColumn.ReadOnly = true;
            this.colUnits.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colUnits.Visible = true;
            this.colUnits.Width = 40;
            // 
            // imagesColumns
            // 
            this.imagesColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesColumns.ImageStream")));
            // 
            // ctrlPointsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gcPoints);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ctrlPointsEditor";
            this.Size = new System.Drawing.Size(649, 601);
            ((System.ComponentModel.ISupportInitialize)(this.gcPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcPoints;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgvPoints;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnits;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDesignation;
        protected DevExpress.Utils.ImageCollection imagesColumns;
    }
}
