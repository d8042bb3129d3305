namespace OBDETO.UI
{
    partial class ctrlNodeSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlNodeSelector));
            this.tlNodes = new MyTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPosition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDevSeries = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bsDBNodes = new System.Windows.Forms.BindingSource(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tlNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDBNodes)).BeginInit();
            this.SuspendLayout();
            // 
            // tlNodes
            // 
            this.tlNodes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlNodes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colDescription,
            this.colPosition,
            this.colDevSeries});
            this.tlNodes.CustomizationFormBounds = new System.Drawing.Rectangle(450, 512, 216, 180);
            this.tlNodes.DataSource = this.bsDBNodes;
            this.tlNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlNodes.KeyFieldName = "vId";
            this.tlNodes.Location = new System.Drawing.Point(0, 0);
            this.tlNodes.Name = "tlNodes";
            this.tlNodes.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlNodes.OptionsBehavior.AutoPopulateColumns = false;
            this.tlNodes.OptionsBehavior.Editable = false;
            this.tlNodes.OptionsBehavior.EnableFiltering = true;
            this.tlNodes.OptionsBehavior.PopulateServiceColumns = true;
            this.tlNodes.OptionsBehavior.ResizeNodes = false;
            this.tlNodes.OptionsMenu.EnableColumnMenu = false;
            this.tlNodes.OptionsMenu.EnableFooterMenu = false;
            this.tlNodes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlNodes.OptionsView.ShowColumns = false;
            this.tlNodes.OptionsView.ShowFocusedFrame = false;
            this.tlNodes.OptionsView.ShowHorzLines = false;
            this.tlNodes.OptionsView.ShowIndicator = false;
            this.tlNodes.OptionsView.ShowVertLines = false;
            this.tlNodes.ParentFieldName = "vParentId";
            this.tlNodes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.tlNodes.SelectImageList = this.imageList2;
            this.tlNodes.Size = new System.Drawing.Size(224, 241);
            this.tlNodes.TabIndex = 1;
            this.tlNodes.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlNodes_GetSelectImage);
            this.tlNodes.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tlNodes_NodeCellStyle);
            this.tlNodes.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.tlNodes_GetNodeDisplayValue);
            this.tlNodes.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tlNodes_AfterCheckNode);
            this.tlNodes.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tlNodes_CompareNodeValues);
            this.tlNodes.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.tlNodes_FilterNode);
            this.tlNodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlNodes_KeyDown);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.ColumnEdit = this.repositoryItemTextEdit1;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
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
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Width = 90;
            // 
            // colPosition
            // 
            this.colPosition.Caption = "Pos";
            this.colPosition.FieldName = "Position";
            this.colPosition.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPosition.Name = "colPosition";
            this.colPosition.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            // 
            // colDevSeries
            // 
            this.colDevSeries.Caption = "Series";
            this.colDevSeries.FieldName = "Series";
            this.colDevSeries.Name = "colDevSeries";
            this.colDevSeries.OptionsColumn.FixedWidth = true;
            this.colDevSeries.Visible = true;
            this.colDevSeries.VisibleIndex = 1;
            this.colDevSeries.Width = 45;
            // 
            // bsDBNodes
            // 
            this.bsDBNodes.DataSource = typeof(OBDETO.Data.Nodes.BaseNode);
            this.bsDBNodes.CurrentChanged += new System.EventHandler(this.bsDBNodes_CurrentChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Database");
            this.imageList2.Images.SetKeyName(1, "Folder");
            this.imageList2.Images.SetKeyName(2, "Folder_open");
            this.imageList2.Images.SetKeyName(3, "Feeder");
            this.imageList2.Images.SetKeyName(4, "RC5");
            this.imageList2.Images.SetKeyName(5, "RC5_online");
            this.imageList2.Images.SetKeyName(6, "Doc");
            this.imageList2.Images.SetKeyName(7, "Txt");
            this.imageList2.Images.SetKeyName(8, "Xls");
            this.imageList2.Images.SetKeyName(9, "Pdf");
            this.imageList2.Images.SetKeyName(10, "database_notexists");
            this.imageList2.Images.SetKeyName(11, "database_detached_16.png");
            this.imageList2.Images.SetKeyName(12, "folder_disabled_16.png");
            this.imageList2.Images.SetKeyName(13, "folder_open_disabled_16.png");
            this.imageList2.Images.SetKeyName(14, "feeder_disabled_16.png");
            this.imageList2.Images.SetKeyName(15, "recloser_disabled_16.png");
            this.imageList2.Images.SetKeyName(16, "file_word_disabled.png");
            this.imageList2.Images.SetKeyName(17, "file_txt_disabled.png");
            this.imageList2.Images.SetKeyName(18, "file_excel_disabled.png");
            this.imageList2.Images.SetKeyName(19, "file_pdf_disabled.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Database");
            this.imageList1.Images.SetKeyName(1, "Folder");
            this.imageList1.Images.SetKeyName(2, "Folder_open");
            this.imageList1.Images.SetKeyName(3, "Feeder");
            this.imageList1.Images.SetKeyName(4, "RC5");
            this.imageList1.Images.SetKeyName(5, "RC5_online");
            this.imageList1.Images.SetKeyName(6, "Doc");
            this.imageList1.Images.SetKeyName(7, "Txt");
            this.imageList1.Images.SetKeyName(8, "Xls");
            this.imageList1.Images.SetKeyName(9, "Pdf");
            // 
            // ctrlNodeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlNodes);
            this.Name = "ctrlNodeSelector";
            this.Size = new System.Drawing.Size(224, 241);
            ((System.ComponentModel.ISupportInitialize)(this.tlNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDBNodes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MyTreeList tlNodes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private System.Windows.Forms.BindingSource bsDBNodes;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPosition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDevSeries;
    }
}
