using System;
using System.Windows.Forms;

namespace OBDETO.UI.FuncConf
{
    public partial class frmCMFuncConfPresetSelector
        : Form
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCMFuncConfPresetSelector));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tpProtConf = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlProtConfEditor1 = new OBDETO.UI.FuncConf.ctrlProtConfEditor();
            this.tpOvrConf = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlOvrConf1 = new OBDETO.UI.FuncConf.ctrlOvrConf();
            this.icbSource = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.tlNodes = new OBDETO.UI.MyTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bsNodes = new System.Windows.Forms.BindingSource();
            this.bOK = new DevExpress.XtraEditors.SimpleButton();
            this.lDescription = new DevExpress.XtraEditors.LabelControl();
            this.bCancel = new DevExpress.XtraEditors.SimpleButton();
            this.beSearch = new OBDETO.UI.SearchBoxEdit();
            this.bePath = new DevExpress.XtraEditors.ButtonEdit();
            this.lciSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTabs = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lcgSource = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tpProtConf.SuspendLayout();
            this.tpOvrConf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(277, 66);
            this.xtraTabControl1.MinimumSize = new System.Drawing.Size(200, 400);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tpProtConf;
            this.xtraTabControl1.Size = new System.Drawing.Size(661, 680);
            this.xtraTabControl1.TabIndex = 23;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpProtConf,
            this.tpOvrConf});
            // 
            // tpProtConf
            // 
            this.tpProtConf.Controls.Add(this.ctrlProtConfEditor1);
            this.tpProtConf.Name = "tpProtConf";
            this.tpProtConf.Size = new System.Drawing.Size(652, 649);
            this.tpProtConf.Text = "Protection";
            // 
            // ctrlProtConfEditor1
            // 
            this.ctrlProtConfEditor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.ctrlProtConfEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProtConfEditor1.Location = new System.Drawing.Point(0, 0);
            this.ctrlProtConfEditor1.MinimumSize = new System.Drawing.Size(200, 0);
            this.ctrlProtConfEditor1.Name = "ctrlProtConfEditor1";
            this.ctrlProtConfEditor1.ShowDSDP = false;
            this.ctrlProtConfEditor1.ShowExtendedToolTips = true;
            this.ctrlProtConfEditor1.Size = new System.Drawing.Size(652, 649);
            this.ctrlProtConfEditor1.TabIndex = 9;
            // 
            // tpOvrConf
            // 
            this.tpOvrConf.Controls.Add(this.ctrlOvrConf1);
            this.tpOvrConf.Name = "tpOvrConf";
            this.tpOvrConf.Size = new System.Drawing.Size(652, 649);
            this.tpOvrConf.Text = "Overrides";
            // 
            // ctrlOvrConf1
            // 
            this.ctrlOvrConf1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOvrConf1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOvrConf1.Name = "ctrlOvrConf1";
            this.ctrlOvrConf1.Size = new System.Drawing.Size(652, 649);
            this.ctrlOvrConf1.TabIndex = 8;
            // 
            // icbSource
            // 
            this.icbSource.Location = new System.Drawing.Point(10, 28);
            this.icbSource.MaximumSize = new System.Drawing.Size(250, 24);
            this.icbSource.MinimumSize = new System.Drawing.Size(150, 24);
            this.icbSource.Name = "icbSource";
            this.icbSource.Properties.AutoHeight = false;
            this.icbSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbSource.Size = new System.Drawing.Size(187, 24);
            this.icbSource.StyleController = this.layoutControl1;
            this.icbSource.TabIndex = 22;
            this.icbSource.EditValueChanged += new System.EventHandler(this.icbSource_EditValueChanged);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.tlNodes);
            this.layoutControl1.Controls.Add(this.bOK);
            this.layoutControl1.Controls.Add(this.lDescription);
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Controls.Add(this.bCancel);
            this.layoutControl1.Controls.Add(this.icbSource);
            this.layoutControl1.Controls.Add(this.beSearch);
            this.layoutControl1.Controls.Add(this.bePath);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSearch});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(944, 833);
            this.layoutControl1.TabIndex = 24;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tlNodes
            // 
            this.tlNodes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
            this.tlNodes.CustomizationFormBounds = new System.Drawing.Rectangle(450, 512, 216, 180);
            this.tlNodes.DataSource = this.bsNodes;
            this.tlNodes.KeyFieldName = "Id";
            this.tlNodes.Location = new System.Drawing.Point(7, 66);
            this.tlNodes.MaximumSize = new System.Drawing.Size(300, 0);
            this.tlNodes.MinimumSize = new System.Drawing.Size(200, 300);
            this.tlNodes.Name = "tlNodes";
            this.tlNodes.OptionsBehavior.AutoPopulateColumns = false;
            this.tlNodes.OptionsBehavior.Editable = false;
            this.tlNodes.OptionsBehavior.EnableFiltering = true;
            this.tlNodes.OptionsBehavior.PopulateServiceColumns = true;
            this.tlNodes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlNodes.OptionsView.ShowColumns = false;
            this.tlNodes.OptionsView.ShowFocusedFrame = false;
            this.tlNodes.OptionsView.ShowHorzLines = false;
            this.tlNodes.OptionsView.ShowIndicator = false;
            this.tlNodes.OptionsView.ShowVertLines = false;
            this.tlNodes.ParentFieldName = "ParentId";
            this.tlNodes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.tlNodes.Size = new System.Drawing.Size(253, 724);
            this.tlNodes.TabIndex = 5;
            this.tlNodes.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlNodes_GetSelectImage);
            this.tlNodes.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlNodes_NodeCellStyle);
            this.tlNodes.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tlNodes_CompareNodeValues);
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
            // bsNodes
            // 
            this.bsNodes.DataSource = typeof(OBDETO.AllDevices.Base.SamplesTreeNode);
            this.bsNodes.CurrentChanged += new System.EventHandler(this.bsNodes_CurrentChanged);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(767, 803);
            this.bOK.MaximumSize = new System.Drawing.Size(70, 24);
            this.bOK.MinimumSize = new System.Drawing.Size(70, 24);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(70, 24);
            this.bOK.StyleController = this.layoutControl1;
            this.bOK.TabIndex = 21;
            this.bOK.Text = "OK";
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // lDescription
            // 
            this.lDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lDescription.Location = new System.Drawing.Point(277, 757);
            this.lDescription.Name = "lDescription";
            this.lDescription.Padding = new System.Windows.Forms.Padding(10);
            this.lDescription.Size = new System.Drawing.Size(661, 33);
            this.lDescription.StyleController = this.layoutControl1;
            this.lDescription.TabIndex = 15;
            this.lDescription.Text = "labelControl1";
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(848, 803);
            this.bCancel.MaximumSize = new System.Drawing.Size(90, 24);
            this.bCancel.MinimumSize = new System.Drawing.Size(90, 24);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(90, 24);
            this.bCancel.StyleController = this.layoutControl1;
            this.bCancel.TabIndex = 20;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // beSearch
            // 
            this.beSearch.Location = new System.Drawing.Point(7, 66);
            this.beSearch.Name = "beSearch";
            this.beSearch.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.beSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Italic);
            this.beSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.beSearch.Properties.Appearance.Options.UseBackColor = true;
            this.beSearch.Properties.Appearance.Options.UseFont = true;
            this.beSearch.Properties.Appearance.Options.UseForeColor = true;
            this.beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null)});
            this.beSearch.Properties.NullText = "Type to search...";
            this.beSearch.Size = new System.Drawing.Size(253, 20);
            this.beSearch.StyleController = this.layoutControl1;
            this.beSearch.TabIndex = 12;
            this.beSearch.EditValueChanged += new System.EventHandler(this.beSearch_EditValueChanged);
            // 
            // bePath
            // 
            this.bePath.Location = new System.Drawing.Point(208, 28);
            this.bePath.MaximumSize = new System.Drawing.Size(0, 24);
            this.bePath.Name = "bePath";
            this.bePath.Properties.AutoHeight = false;
            this.bePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 30, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::OBDETO.UI.Properties.Resources.open_file_16),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 24, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null)});
            this.bePath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bePath.Size = new System.Drawing.Size(727, 24);
            this.bePath.StyleController = this.layoutControl1;
            this.bePath.TabIndex = 19;
            this.bePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bePath_ButtonClick);
            this.bePath.EditValueChanged += new System.EventHandler(this.bePath_EditValueChanged);
            // 
            // lciSearch
            // 
            this.lciSearch.Control = this.beSearch;
            this.lciSearch.CustomizationFormText = " ";
            this.lciSearch.Image = global::OBDETO.UI.Properties.Resources.search_16;
            this.lciSearch.Location = new System.Drawing.Point(0, 59);
            this.lciSearch.Name = "lciSearch";
            this.lciSearch.Size = new System.Drawing.Size(264, 31);
            this.lciSearch.Text = " ";
            this.lciSearch.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSearch.TextSize = new System.Drawing.Size(0, 0);
            this.lciSearch.TextToControlDistance = 0;
            this.lciSearch.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTabs,
            this.lciDescription,
            this.lciTree,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.simpleSeparator4,
            this.lcgSource,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(944, 833);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciTabs
            // 
            this.lciTabs.Control = this.xtraTabControl1;
            this.lciTabs.CustomizationFormText = "layoutControlItem6";
            this.lciTabs.Location = new System.Drawing.Point(270, 59);
            this.lciTabs.MinSize = new System.Drawing.Size(211, 411);
            this.lciTabs.Name = "lciTabs";
            this.lciTabs.Size = new System.Drawing.Size(672, 691);
            this.lciTabs.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciTabs.Text = "lciTabs";
            this.lciTabs.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTabs.TextSize = new System.Drawing.Size(0, 0);
            this.lciTabs.TextToControlDistance = 0;
            this.lciTabs.TextVisible = false;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.lDescription;
            this.lciDescription.CustomizationFormText = "layoutControlItem7";
            this.lciDescription.Location = new System.Drawing.Point(270, 750);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Size = new System.Drawing.Size(672, 44);
            this.lciDescription.Text = "lciDescription";
            this.lciDescription.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciDescription.TextToControlDistance = 0;
            this.lciDescription.TextVisible = false;
            // 
            // lciTree
            // 
            this.lciTree.Control = this.tlNodes;
            this.lciTree.CustomizationFormText = "layoutControlItem8";
            this.lciTree.Location = new System.Drawing.Point(0, 59);
            this.lciTree.Name = "lciTree";
            this.lciTree.Size = new System.Drawing.Size(264, 735);
            this.lciTree.Text = "lciTree";
            this.lciTree.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTree.TextSize = new System.Drawing.Size(0, 0);
            this.lciTree.TextToControlDistance = 0;
            this.lciTree.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.bCancel;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(841, 796);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(101, 35);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 796);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(760, 35);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.bOK;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(760, 796);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(81, 35);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // simpleSeparator4
            // 
            this.simpleSeparator4.CustomizationFormText = "simpleSeparator4";
            this.simpleSeparator4.Location = new System.Drawing.Point(0, 794);
            this.simpleSeparator4.Name = "simpleSeparator4";
            this.simpleSeparator4.Size = new System.Drawing.Size(942, 2);
            this.simpleSeparator4.Text = "simpleSeparator4";
            // 
            // lcgSource
            // 
            this.lcgSource.CustomizationFormText = "Source";
            this.lcgSource.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSource,
            this.lciPath});
            this.lcgSource.Location = new System.Drawing.Point(0, 0);
            this.lcgSource.Name = "lcgSource";
            this.lcgSource.Size = new System.Drawing.Size(942, 59);
            this.lcgSource.Text = "Source";
            // 
            // lciSource
            // 
            this.lciSource.Control = this.icbSource;
            this.lciSource.CustomizationFormText = "Source";
            this.lciSource.Location = new System.Drawing.Point(0, 0);
            this.lciSource.Name = "lciSource";
            this.lciSource.Size = new System.Drawing.Size(198, 35);
            this.lciSource.Text = "Source";
            this.lciSource.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciSource.TextSize = new System.Drawing.Size(0, 0);
            this.lciSource.TextToControlDistance = 0;
            this.lciSource.TextVisible = false;
            // 
            // lciPath
            // 
            this.lciPath.Control = this.bePath;
            this.lciPath.CustomizationFormText = "layoutControlItem2";
            this.lciPath.Location = new System.Drawing.Point(198, 0);
            this.lciPath.Name = "lciPath";
            this.lciPath.Size = new System.Drawing.Size(738, 35);
            this.lciPath.Text = "lciPath";
            this.lciPath.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciPath.TextSize = new System.Drawing.Size(0, 0);
            this.lciPath.TextToControlDistance = 0;
            this.lciPath.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(264, 59);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(6, 735);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Folder");
            this.imageList1.Images.SetKeyName(1, "Folder_open");
            this.imageList1.Images.SetKeyName(2, "Blank");
            this.imageList1.Images.SetKeyName(3, "HasCircuit");
            this.imageList1.Images.SetKeyName(4, "user_folder_16.png");
            this.imageList1.Images.SetKeyName(5, "user_folder_open_16.png");
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 500000000;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // frmCMFuncConfPresetSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 833);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmCMFuncConfPresetSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tpProtConf.ResumeLayout(false);
            this.tpOvrConf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icbSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Controls

        private ctrlOvrConf ctrlOvrConf1;
        private ctrlProtConfEditor ctrlProtConfEditor1;
        private MyTreeList tlNodes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private System.Windows.Forms.BindingSource bsNodes;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private SearchBoxEdit beSearch;
        private DevExpress.XtraEditors.LabelControl lDescription;
        private DevExpress.XtraEditors.ButtonEdit bePath;
        private DevExpress.XtraEditors.SimpleButton bOK;
        private DevExpress.XtraEditors.SimpleButton bCancel;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tpProtConf;
        private DevExpress.XtraTab.XtraTabPage tpOvrConf;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciSource;
        private DevExpress.XtraLayout.LayoutControlItem lciPath;
        private DevExpress.XtraLayout.LayoutControlItem lciSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciTabs;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciTree;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSource;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;

        #endregion
    }
}
