namespace OBDETO.UI.Base
{
    internal partial class ctrlSettingsEditor : ctrlBandGridSettingsEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private System.ComponentModel.BackgroundWorker worker;
        private DevExpress.XtraBars.BarEditItem beiLang;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repoICBLang;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraBars.BarButtonItem bbiExportToExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.BindingSource bsBlocks;
        private DevExpress.XtraBars.BarCheckItem bciShowDSDP;
        private DevExpress.XtraBars.BarEditItem beiReclosers;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repoCCBReclosers;
        private MyTreeList tlBlocks;

        #region Columns
        protected DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStructTypeAlias;
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTab.XtraTabControl tcSubEditors;
        private DevExpress.Utils.ToolTipController toolTipController_grid;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.BarStaticItem bsiProgressMessage;
        private DevExpress.XtraLayout.LayoutControlItem lciBlocks;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciSubEditors;
        protected DevExpress.XtraBars.BarButtonItem bbiSave;
        private OBDETO.UI.CYDENORXtraGrid.CydenorGridControl gcGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private CYDENORXtraGrid.CydenorBandedGridView bgvView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        protected DevExpress.XtraBars.BarManager barManager1;
        protected DevExpress.Utils.ImageCollection imagesColumns;
        private DevExpress.XtraBars.BarCheckItem bciDiffView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private SearchBoxEdit beSearch;
        private DevExpress.XtraLayout.LayoutControlItem lciFilterBlockName;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        protected DevExpress.XtraTreeList.Columns.TreeListColumn colChangesCount;
        protected DevExpress.XtraTreeList.Columns.TreeListColumn colErrorsCount;
        protected DevExpress.XtraTreeList.Columns.TreeListColumn colNotAsCMCount;
        private DevExpress.XtraBars.BarButtonItem bbiResetToDefault;
        private DevExpress.XtraBars.BarButtonItem bbiUndoChange;
        private DevExpress.XtraBars.BarButtonItem bbiSetMax;
        private DevExpress.XtraBars.BarButtonItem bbiSetMin;
        protected DevExpress.XtraTreeList.Columns.TreeListColumn colNotEditableErrorsCount;
        private DevExpress.XtraBars.BarButtonItem bbiHistory;
        protected DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem bbiDocumentation;
        private DevExpress.XtraBars.BarCheckItem bciExtendedToolTips;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        protected DevExpress.XtraBars.BarButtonItem bbiImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.SimpleButton bClearSorting;
        private DevExpress.XtraLayout.LayoutControlItem lciClearSorting;
        private DevExpress.XtraBars.BarButtonItem bbiRefreshLastRead;
        private DevExpress.Utils.ToolTipController toolTipController_tree;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraBars.BarButtonItem bbiUploadSettings;
        private DevExpress.XtraBars.BarEditItem beiLoading;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;

        private System.Drawing.Font Font_CMFilter_Empty;
        private System.Drawing.Font Font_CMFilter_NotEmpty;

        #region Components Designer
        
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
        #endregion
    }
}
