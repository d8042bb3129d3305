namespace OBDETO.UI.EnergyMeter
{
  partial class ctrlCASlotsEditor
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCASlotsEditor));
      this.gcPoints = new OBDETO.UI.CYDENORXtraGrid.CydenorGridControl();
      this.bgvPoints = new OBDETO.UI.CYDENORXtraGrid.CydenorBandedGridView();
      this.bandName = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
      this.colNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
      this.imagesColumns = new DevExpress.Utils.ImageCollection(this.components);
      this.repoSchedule = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
      this.repoCommands = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
      this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
      this.bbiEdit = new DevExpress.XtraBars.BarButtonItem();
      this.bbiAdd = new DevExpress.XtraBars.BarButtonItem();
      this.bbiInsert = new DevExpress.XtraBars.BarButtonItem();
      this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
      this.bbiPaste = new DevExpress.XtraBars.BarButtonItem();
      this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar2 = new DevExpress.XtraBars.Bar();
      this.bar3 = new DevExpress.XtraBars.Bar();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      ((System.ComponentModel.ISupportInitialize)(this.gcPoints)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bgvPoints)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repoSchedule)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repoCommands)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      this.SuspendLayout();
      // 
      // gcPoints
      // 
      this.gcPoints.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcPoints.Location = new System.Drawing.Point(0, 24);
      this.gcPoints.MainView = this.bgvPoints;
      this.gcPoints.Margin = new System.Windows.Forms.Padding(0);
      this.gcPoints.Name = "gcPoints";
      this.gcPoints.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoSchedule,
            this.repoCommands});
      this.gcPoints.Size = new System.Drawing.Size(649, 555);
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
            this.colNo});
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
      this.bgvPoints.OptionsView.RowAutoHeight = true;
      this.bgvPoints.OptionsView.ShowAutoFilterRow = true;
      this.bgvPoints.OptionsView.ShowGroupPanel = false;
      this.bgvPoints.OptionsView.ShowIndicator = false;
      // 
      // bandName
      // 
      this.bandName.Caption = "Name";
      this.bandName.Columns.Add(this.colNo);
      this.bandName.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
      this.bandName.MinWidth = 20;
      this.bandName.Name = "bandName";
      this.bandName.OptionsBand.AllowHotTrack = false;
      this.bandName.OptionsBand.AllowMove = false;
      this.bandName.OptionsBand.AllowPress = false;
      this.bandName.OptionsBand.ShowCaption = false;
      this.bandName.OptionsBand.ShowInCustomizationForm = false;
      this.bandName.Width = 30;
      // 
      // colNo
      // 
      this.colNo.AppearanceCell.Options.UseTextOptions = true;
      this.colNo.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
      this.colNo.Caption = "№";
      this.colNo.FieldName = "Name";
      this.colNo.MinWidth = 30;
      this.colNo.Name = "colNo";
      this.colNo.OptionsColumn.AllowEdit = false;
      this.colNo.OptionsColumn.AllowFocus = false;
      this.colNo.OptionsColumn.AllowMove = false;
      this.colNo.OptionsColumn.ReadOnly = true;
      this.colNo.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colNo.Visible = true;
      this.colNo.Width = 30;
      // 
      // imagesColumns
      // 
      this.imagesColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imagesColumns.ImageStream")));
      // 
      // repoSchedule
      // 
      this.repoSchedule.Name = "repoSchedule";
      this.repoSchedule.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.repoSchedule.WordWrap = false;
      // 
      // repoCommands
      // 
      this.repoCommands.AllowFocused = false;
      this.repoCommands.AutoHeight = false;
      this.repoCommands.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.repoCommands.Name = "repoCommands";
      this.repoCommands.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.repoCommands.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.CommandEdit_ButtonClick);
      // 
      // popupMenu1
      // 
      this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiInsert),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete, true)});
      this.popupMenu1.Manager = this.barManager1;
      this.popupMenu1.Name = "popupMenu1";
      // 
      // bbiEdit
      // 
      this.bbiEdit.Caption = "Edit";
      this.bbiEdit.Glyph = global::OBDETO.UI.Properties.Resources.edit_16;
      this.bbiEdit.Id = 5;
      this.bbiEdit.Name = "bbiEdit";
      this.bbiEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEdit_ItemClick);
      // 
      // bbiAdd
      // 
      this.bbiAdd.Caption = "Add";
      this.bbiAdd.Glyph = global::OBDETO.UI.Properties.Resources.add_16;
      this.bbiAdd.Id = 0;
      this.bbiAdd.Name = "bbiAdd";
      this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAdd_ItemClick);
      // 
      // bbiInsert
      // 
      this.bbiInsert.Caption = "Insert";
      this.bbiInsert.Glyph = global::OBDETO.UI.Properties.Resources.insert_above_16;
      this.bbiInsert.Id = 1;
      this.bbiInsert.Name = "bbiInsert";
      this.bbiInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiInsert_ItemClick);
      // 
      // bbiCopy
      // 
      this.bbiCopy.Caption = "Copy";
      this.bbiCopy.Glyph = global::OBDETO.UI.Properties.Resources.copy;
      this.bbiCopy.Id = 3;
      this.bbiCopy.Name = "bbiCopy";
      this.bbiCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCopy_ItemClick);
      // 
      // bbiPaste
      // 
      this.bbiPaste.Caption = "Paste";
      this.bbiPaste.Glyph = global::OBDETO.UI.Properties.Resources.paste_16;
      this.bbiPaste.Id = 4;
      this.bbiPaste.Name = "bbiPaste";
      this.bbiPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPaste_ItemClick);
      // 
      // bbiDelete
      // 
      this.bbiDelete.Caption = "Delete";
      this.bbiDelete.Glyph = global::OBDETO.UI.Properties.Resources.delete_16_2;
      this.bbiDelete.Id = 2;
      this.bbiDelete.Name = "bbiDelete";
      this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
      // 
      // barManager1
      // 
      this.barManager1.AllowCustomization = false;
      this.barManager1.AllowMoveBarOnToolbar = false;
      this.barManager1.AllowQuickCustomization = false;
      this.barManager1.AllowShowToolbarsPopup = false;
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
      this.barManager1.CloseButtonAffectAllTabs = false;
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiAdd,
            this.bbiInsert,
            this.bbiDelete,
            this.bbiCopy,
            this.bbiPaste,
            this.bbiEdit});
      this.barManager1.MainMenu = this.bar2;
      this.barManager1.MaxItemId = 6;
      this.barManager1.StatusBar = this.bar3;
      // 
      // bar2
      // 
      this.bar2.BarName = "Main menu";
      this.bar2.DockCol = 0;
      this.bar2.DockRow = 0;
      this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar2.OptionsBar.DrawDragBorder = false;
      this.bar2.OptionsBar.MultiLine = true;
      this.bar2.OptionsBar.UseWholeRow = true;
      this.bar2.Text = "Main menu";
      this.bar2.Visible = false;
      // 
      // bar3
      // 
      this.bar3.BarName = "Status bar";
      this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
      this.bar3.DockCol = 0;
      this.bar3.DockRow = 0;
      this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
      this.bar3.OptionsBar.AllowQuickCustomization = false;
      this.bar3.OptionsBar.DrawDragBorder = false;
      this.bar3.OptionsBar.UseWholeRow = true;
      this.bar3.Text = "Status bar";
      this.bar3.Visible = false;
      // 
      // ctrlCASlotsEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.gcPoints);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "ctrlCAPointsEditor";
      this.Size = new System.Drawing.Size(649, 601);
      ((System.ComponentModel.ISupportInitialize)(this.gcPoints)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bgvPoints)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imagesColumns)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repoSchedule)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repoCommands)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private OBDETO.UI.CYDENORXtraGrid.CydenorGridControl gcPoints;
    private OBDETO.UI.CYDENORXtraGrid.CydenorBandedGridView bgvPoints;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandName;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNo;
    private DevExpress.Utils.ToolTipController toolTipController1;
    protected DevExpress.Utils.ImageCollection imagesColumns;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repoSchedule;
    private DevExpress.XtraBars.PopupMenu popupMenu1;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.Bar bar3;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem bbiAdd;
    private DevExpress.XtraBars.BarButtonItem bbiInsert;
    private DevExpress.XtraBars.BarButtonItem bbiEdit;
    private DevExpress.XtraBars.BarButtonItem bbiCopy;
    private DevExpress.XtraBars.BarButtonItem bbiPaste;
    private DevExpress.XtraBars.BarButtonItem bbiDelete;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoCommands;
  }
}
