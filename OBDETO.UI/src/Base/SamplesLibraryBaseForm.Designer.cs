namespace OBDETO.UI.Base
{
    partial class SamplesLibraryBaseForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SamplesLibraryBaseForm));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ctrlEditor = new System.Windows.Forms.UserControl();
            this.tlNodes = new MyTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDevSeries = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsNodes = new System.Windows.Forms.BindingSource();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiNewFolder = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNewSample = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCut = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPaste = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEdit = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.beiLang = new DevExpress.XtraBars.BarEditItem();
            this.repoICB_Lang = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repoICB_DevSeriesFilter = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.beSearch = new SearchBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgFilter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSampleEditor = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICB_Lang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICB_DevSeriesFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSampleEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.ctrlEditor);
            this.layoutControl1.Controls.Add(this.tlNodes);
            this.layoutControl1.Controls.Add(this.beSearch);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 27);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(684, 511);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ctrlEditor
            // 
            this.ctrlEditor.Location = new System.Drawing.Point(301, 7);
            this.ctrlEditor.Name = "ctrlEditor";
            this.ctrlEditor.Size = new System.Drawing.Size(377, 498);
            this.ctrlEditor.TabIndex = 12;
            // 
            // tlNodes
            // 
            this.tlNodes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colDevSeries});
            this.tlNodes.CustomizationFormBounds = new System.Drawing.Rectangle(450, 512, 216, 180);
            this.tlNodes.DataSource = this.bsNodes;
            this.tlNodes.KeyFieldName = "Id";
            this.tlNodes.Location = new System.Drawing.Point(7, 40);
            this.tlNodes.MenuManager = this.barManager1;
            this.tlNodes.MinimumSize = new System.Drawing.Size(100, 0);
            this.tlNodes.Name = "tlNodes";
            this.tlNodes.OptionsBehavior.AutoFocusNewNode = true;
            this.tlNodes.OptionsBehavior.AutoPopulateColumns = false;
            this.tlNodes.OptionsBehavior.Editable = false;
            this.tlNodes.OptionsBehavior.EnableFiltering = true;
            this.tlNodes.OptionsBehavior.PopulateServiceColumns = true;
            this.tlNodes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlNodes.OptionsView.ShowFocusedFrame = false;
            this.tlNodes.OptionsView.ShowHorzLines = false;
            this.tlNodes.OptionsView.ShowIndicator = false;
            this.tlNodes.OptionsView.ShowVertLines = false;
            this.tlNodes.ParentFieldName = "ParentId";
            this.tlNodes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.tlNodes.SelectImageList = this.imageList1;
            this.tlNodes.Size = new System.Drawing.Size(277, 465);
            this.tlNodes.TabIndex = 4;
            this.tlNodes.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlNodes_GetSelectImage);
            this.tlNodes.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlNodes_NodeCellStyle);
            this.tlNodes.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.tlNodes_GetNodeDisplayValue);
            this.tlNodes.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tlNodes_CompareNodeValues);
            this.tlNodes.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.tlNodes_ValidatingEditor);
            this.tlNodes.HiddenEditor += new System.EventHandler(this.tlNodes_HiddenEditor);
            this.tlNodes.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlNodes_CellValueChanged);
            this.tlNodes.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.tlNodes_FilterNode);
            this.tlNodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlNodes_KeyDown);
            this.tlNodes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlNodes_MouseDoubleClick);
            this.tlNodes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlNodes_MouseDown);
            this.tlNodes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlNodes_MouseUp);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.repositoryItemTextEdit1;
            this.colName.FieldName = "NodeName";
            this.colName.MinWidth = 35;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 180;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 50;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colDevSeries
            // 
            this.colDevSeries.Caption = "Series";
            this.colDevSeries.FieldName = "DevSeries";
            this.colDevSeries.Name = "colDevSeries";
            this.colDevSeries.OptionsColumn.FixedWidth = true;
            this.colDevSeries.Visible = true;
            this.colDevSeries.VisibleIndex = 1;
            this.colDevSeries.Width = 45;
            // 
            // bsNodes
            // 
            this.bsNodes.DataSource = typeof(OBDETO.AllDevices.Base.SamplesTreeNode);
            this.bsNodes.CurrentChanged += new System.EventHandler(this.bsNodes_CurrentChanged);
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
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiNewSample,
            this.bbiEdit,
            this.bbiCopy,
            this.bbiImport,
            this.bbiExport,
            this.bbiDelete,
            this.beiLang,
            this.bbiNewFolder,
            this.bbiCut,
            this.bbiPaste,
            this.bbiOpenFile});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 19;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoICB_DevSeriesFilter,
            this.repoICB_Lang});
            this.barManager1.StatusBar = this.bar3;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewFolder),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiNewSample, ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOpenFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.beiLang, "", false, true, true, 62)});
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bbiNewFolder
            // 
            this.bbiNewFolder.Caption = "New folder";
            this.bbiNewFolder.Glyph = OBDETO.UI.Properties.Resources.add_folder_16;
            this.bbiNewFolder.Id = 9;
            this.bbiNewFolder.Name = "bbiNewFolder";
            this.bbiNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewFolder_ItemClick);
            // 
            // bbiNewSample
            // 
            this.bbiNewSample.Caption = "New sample";
            this.bbiNewSample.Glyph = OBDETO.UI.Properties.Resources.add_file_16;
            this.bbiNewSample.Id = 0;
            this.bbiNewSample.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.bbiNewSample.Name = "bbiNewSample";
            this.bbiNewSample.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewSample_ItemClick);
            // 
            // bbiOpenFile
            // 
            this.bbiOpenFile.Caption = "Open file";
            this.bbiOpenFile.Glyph = OBDETO.UI.Properties.Resources.open_file_16;
            this.bbiOpenFile.Id = 15;
            this.bbiOpenFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.bbiOpenFile.Name = "bbiOpenFile";
            this.bbiOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenFile_ItemClick);
            // 
            // bbiCut
            // 
            this.bbiCut.Caption = "Cut";
            this.bbiCut.Glyph = OBDETO.UI.Properties.Resources.cut;
            this.bbiCut.Id = 10;
            this.bbiCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X));
            this.bbiCut.Name = "bbiCut";
            this.bbiCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCut_ItemClick);
            // 
            // bbiCopy
            // 
            this.bbiCopy.Caption = "Copy";
            this.bbiCopy.Glyph = OBDETO.UI.Properties.Resources.copy;
            this.bbiCopy.Id = 2;
            this.bbiCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.bbiCopy.Name = "bbiCopy";
            this.bbiCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCopy_ItemClick);
            // 
            // bbiPaste
            // 
            this.bbiPaste.Caption = "Paste";
            this.bbiPaste.Glyph = OBDETO.UI.Properties.Resources.paste_16;
            this.bbiPaste.Id = 11;
            this.bbiPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.bbiPaste.Name = "bbiPaste";
            this.bbiPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPaste_ItemClick);
            // 
            // bbiEdit
            // 
            this.bbiEdit.Caption = "Edit";
            this.bbiEdit.Glyph = OBDETO.UI.Properties.Resources.edit_16;
            this.bbiEdit.Id = 1;
            this.bbiEdit.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.bbiEdit.Name = "bbiEdit";
            this.bbiEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEdit_ItemClick);
            // 
            // bbiDelete
            // 
            this.bbiDelete.Caption = "Delete";
            this.bbiDelete.Glyph = OBDETO.UI.Properties.Resources.delete_16;
            this.bbiDelete.Id = 6;
            this.bbiDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // bbiImport
            // 
            this.bbiImport.Caption = "Import";
            this.bbiImport.Glyph = OBDETO.UI.Properties.Resources.import_16;
            this.bbiImport.Id = 4;
            this.bbiImport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I));
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImport_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export";
            this.bbiExport.Glyph = OBDETO.UI.Properties.Resources.export_16;
            this.bbiExport.Id = 5;
            this.bbiExport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E));
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // beiLang
            // 
            this.beiLang.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.beiLang.Caption = "Language";
            this.beiLang.Edit = this.repoICB_Lang;
            this.beiLang.Id = 8;
            this.beiLang.Name = "beiLang";
            this.beiLang.EditValueChanged += new System.EventHandler(this.beiLang_EditValueChanged);
            // 
            // repoICB_Lang
            // 
            this.repoICB_Lang.AutoHeight = false;
            this.repoICB_Lang.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoICB_Lang.Name = "repoICB_Lang";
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
            // repoICB_DevSeriesFilter
            // 
            this.repoICB_DevSeriesFilter.AutoHeight = false;
            this.repoICB_DevSeriesFilter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repoICB_DevSeriesFilter.Name = "repoICB_DevSeriesFilter";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Folder");
            this.imageList1.Images.SetKeyName(1, "Folder_open");
            this.imageList1.Images.SetKeyName(2, "Blank");
            this.imageList1.Images.SetKeyName(3, "HasCircuit");
            this.imageList1.Images.SetKeyName(4, "Folder_locked");
            this.imageList1.Images.SetKeyName(5, "Folder_open_locked");
            this.imageList1.Images.SetKeyName(6, "Blank_locked");
            this.imageList1.Images.SetKeyName(7, "HasCircuit_locked");
            this.imageList1.Images.SetKeyName(8, "UserFolder");
            this.imageList1.Images.SetKeyName(9, "UserFolder_open");
            // 
            // beSearch
            // 
            this.beSearch.Location = new System.Drawing.Point(31, 7);
            this.beSearch.Name = "beSearch";
            this.beSearch.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.beSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Italic);
            this.beSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.beSearch.Properties.Appearance.Options.UseBackColor = true;
            this.beSearch.Properties.Appearance.Options.UseFont = true;
            this.beSearch.Properties.Appearance.Options.UseForeColor = true;
            this.beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beSearch.Properties.NullText = "Type to search...";
            this.beSearch.Size = new System.Drawing.Size(253, 20);
            this.beSearch.StyleController = this.layoutControl1;
            this.beSearch.TabIndex = 11;
            this.beSearch.EditValueChanged += new System.EventHandler(this.beSearch_EditValueChanged);
            this.beSearch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.beSearch_EditValueChanging);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgFilter,
            this.layoutControlItem7,
            this.lciSampleEditor,
            this.splitterItem1,
            this.simpleSeparator1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(684, 511);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgFilter
            // 
            this.lcgFilter.CustomizationFormText = "Filter";
            this.lcgFilter.GroupBordersVisible = false;
            this.lcgFilter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.lcgFilter.Location = new System.Drawing.Point(0, 0);
            this.lcgFilter.Name = "lcgFilter";
            this.lcgFilter.Size = new System.Drawing.Size(288, 31);
            this.lcgFilter.Text = "Filter";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.beSearch;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Image = OBDETO.UI.Properties.Resources.search_16;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(288, 31);
            this.layoutControlItem5.Text = " ";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(24, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.tlNodes;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 33);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(288, 476);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // lciSampleEditor
            // 
            this.lciSampleEditor.Control = this.ctrlEditor;
            this.lciSampleEditor.CustomizationFormText = "layoutControlItem1";
            this.lciSampleEditor.Location = new System.Drawing.Point(294, 0);
            this.lciSampleEditor.Name = "lciSampleEditor";
            this.lciSampleEditor.Size = new System.Drawing.Size(388, 509);
            this.lciSampleEditor.Text = "lciSampleEditor";
            this.lciSampleEditor.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSampleEditor.TextSize = new System.Drawing.Size(0, 0);
            this.lciSampleEditor.TextToControlDistance = 0;
            this.lciSampleEditor.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(288, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(6, 509);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 31);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(288, 2);
            this.simpleSeparator1.Text = "simpleSeparator1";
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNewSample),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // SamplesLibraryBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 560);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SamplesLibraryBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System status presets";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
            this.Shown += new System.EventHandler(this.frm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICB_Lang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoICB_DevSeriesFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSampleEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiNewSample;
        private DevExpress.XtraBars.BarButtonItem bbiEdit;
        private DevExpress.XtraBars.BarButtonItem bbiCopy;
        private DevExpress.XtraBars.BarButtonItem bbiImport;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICB_DevSeriesFilter;
        private SearchBoxEdit beSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraBars.BarEditItem beiLang;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICB_Lang;
        private System.Windows.Forms.BindingSource bsNodes;
        private DevExpress.XtraBars.BarButtonItem bbiNewFolder;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFilter;
        private DevExpress.XtraBars.BarButtonItem bbiCut;
        private DevExpress.XtraBars.BarButtonItem bbiPaste;
        private System.ComponentModel.BackgroundWorker worker;
        private MyTreeList tlNodes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.Windows.Forms.ImageList imageList1;
        protected System.Windows.Forms.UserControl ctrlEditor;
        private DevExpress.XtraLayout.LayoutControlItem lciSampleEditor;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.BarButtonItem bbiOpenFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDevSeries;
    }
}
