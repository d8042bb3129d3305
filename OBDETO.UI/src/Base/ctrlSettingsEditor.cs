/*
 * Hosts the settings editor for one or more reclosers: a block tree on the left and, on the right,
 * either a banded grid or a per-block sub-editor tab. The constructor sets up a disabled toolbar.
 * Init stores the arguments, then loads either synchronously or by starting the background worker.
 * LoadData_DoWork builds DT, the grid, the recloser checklist, the sub-editors and the block tree,
 * and LoadData_Completed then enables commands, restores the saved tree state and raises
 * DataLoaded. The checked recloser items drive visibility in the grid and every sub-editor, and
 * saving goes through PostUnsavedData, a confirmation dialog and SaveChanges.
 */
#region usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SpreadsheetGear;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data.Nodes;
using OBDETO.Data.UDDG;
using OBDETO.Localization;
using OBDETO.UI.UIS;
using MellaVan.Data;
using ImageComboBoxItem = DevExpress.XtraEditors.Controls.ImageComboBoxItem;
using RepositoryItemImageComboBox = DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using OBDETO.CM18;
using OBDETO.CM15;
using OBDETO.Data;
using OBDETO.RC5;



#endregion


namespace OBDETO.UI.Base
{
    /// <summary>
    /// Base control to modify setings.
    /// </summary>
    partial class ctrlSettingsEditor : ctrlBandGridSettingsEditor
    {
        #region events
        /// <summary>
        /// Происходит при окончании загрузки данных.
        /// </summary>
        public event EventHandler DataLoaded;

        /// <summary>
        /// Возбуждает событие <see cref="DataLoaded"/>.
        /// </summary>
        protected void RaiseDataLoaded()
        {
            // Subscribers receive null as the sender, so they cannot get the editor from it; the
            // event is raised as the last step of LoadData_Completed.
            if (DataLoaded != null)
                DataLoaded(null, EventArgs.Empty);
        }

        /// <summary>
        /// Происходит при изменении состояния Check у <see cref="vBlock"/> в <see cref="tlBlocks"/>.
        /// </summary>
        public event EventHandler BlockCheckStateChanged;

        void RaiseBlockCheckStateChanged()
        {
            // Unlike DataLoaded, this event passes the editor itself as the sender.
            if (BlockCheckStateChanged != null)
                BlockCheckStateChanged(this, EventArgs.Empty);
        }

        #endregion


        #region properties
        /// <summary>
        /// Ширина панели с деревом блоков, предоставляемая ctrlSettingsEditor.
        /// </summary>
        [Browsable(false)]
        protected int BlockPanelMinWidth { get; set; }

        #endregion


        #region poperties

        /// <summary>
        /// Текущее выбранное состояние.
        /// </summary>
        protected vBlock SelectedBlock
        {
            // Null when the binding source has no current item or that item is not a vBlock;
            // OnSelectedBlockChanged and PostUnsavedData both check for this.
            get { return bsBlocks.Current as vBlock; }
        }

        /// <summary>
        /// Параметры, установленные для этого редактора.
        /// </summary>
        internal SettingsEditorInitArgs InitArgs { get; private set; }

        /// <summary>
        /// Используется для операций копирования и вставки в комбинации с пользовательским состоянием.
        /// </summary>
        internal vContextMenuInfo ClipboardData { get; set; }

        /// <summary>
        /// Сохраненные настройки интерфейса редактора.
        /// </summary>
        protected UisEditorForm UIS { get; private set; }

        /// <summary>
        /// Таймер обновления текстов бэндов.
        /// </summary>
        protected Timer RefreshBandCaptionTimer { get; private set; }

        /// <summary>
        /// About ctrlSettingsEditor HelpTopicId
        /// </summary>
        protected virtual int HelpTopicId
        {
            // Read once in the constructor to set the help keyword, so an override must return a
            // constant that does not depend on fields set later.
            get { return 1; }
        }

        #endregion


        #region constructors

        /// <summary>
        /// Initializes a new instance of the ctrlSettingsEditor class.
        /// </summary>
        public ctrlSettingsEditor()
        {
            // Must run first, because every toolbar item, grid and layout item configured below is
            // created here.
            InitializeComponent();
            // The progress bar is shown by StartLoadData while data loads and hidden again by
            // LoadData_Completed.
            CreateInitialProgressBar();

            // Because this runs in the base constructor, a derived override of HelpTopicId is
            // called before the derived constructor body has run.
            helpProvider1.SetHelpKeyword(this, HelpTopicId.ToString(CultureInfo.InvariantCulture));
            helpProvider1.SetHelpNavigator(this, HelpNavigator.TopicId);

            // скрыть заголовки вкладок
            tcSubEditors.ShowTabHeader = DefaultBoolean.False;

            // пока идет загрузка данных, скроем основной контент
            layoutControl1.Visible = false;

            // дефолтное состояние некоторых команд
            bciShowDSDP.Enabled = false;
            // This command and Save stay disabled until LoadData_Completed recalculates them from
            // DT.
            bciDiffView.Enabled = false;
            bbiSave.Enabled = false;

            // Import is hidden and disabled here, and nothing in this class turns it back on.
            bbiImport.Enabled = false;
            bbiImport.Visibility = BarItemVisibility.Never;
            // Export and Excel export are enabled only after a load completes.
            bbiExport.Enabled = false;
            bbiExportToExcel.Enabled = false;
            // History becomes visible only in Edit mode, when the first recloser reports a
            // non-empty history.
            bbiHistory.Visibility = BarItemVisibility.Never;
            bbiHistory.Enabled = false;
            // Upload becomes visible only in Edit mode, for a settings object whose first recloser
            // is online.
            bbiUploadSettings.Visibility = BarItemVisibility.Never;
            bbiUploadSettings.Enabled = false;
            bbiDocumentation.Visibility = IsDocumentationExists ? BarItemVisibility.Always : BarItemVisibility.Never;
            // The recloser filter is enabled later, and only when more than one recloser is
            // loaded.
            beiReclosers.Enabled = false;

            beiLang.Enabled = false;
            beiLoading.Visibility = BarItemVisibility.Never;

            // настройка listbox с чек-боксами рекльузеров
            repoCCBReclosers.Closed += repoCCBReclosers_Closed;
            repoCCBReclosers.ButtonClick += repoCCBReclosers_ButtonClick;
            repoCCBReclosers.CustomDisplayText += repoCCBReclosers_CustomDisplayText;
            // Starts with an empty set of visible recloser ids; LoadData_Completed applies the
            // checked ids once more than one recloser is loaded.
            ActualizeCMFilterStyle(new int[0]);

            // Temporary value; LoadData_Completed replaces it with the saved tree width or, when
            // none was saved, with BlockPanelMinWidth.
            splitterItem1.X = 50; // подобрал экспериментально, чтобы грид приближался к минимальной ширине
            BlockPanelMinWidth = 205;

            // Таймер обновления текстов бэнд
            RefreshBandCaptionTimer = new Timer();
            // Created stopped; LoadData_Completed starts it only in the Edit, CopyAll1, Preview1
            // and Preview2 modes, after which it ticks once per second.
            RefreshBandCaptionTimer.Enabled = false;
            RefreshBandCaptionTimer.Interval = 1000; // 1 sec
            RefreshBandCaptionTimer.Tick += RefreshBandCaptionsTimer_Tick;

            UiHelper.InitLangSelector(repoICBLang, components, false);

            // Pictures
            bbiSetMin.Glyph = GetContextMenuItemImage(eCellMenuItem.SetMin);
            bbiSetMax.Glyph = GetContextMenuItemImage(eCellMenuItem.SetMax);
            bbiUndoChange.Glyph = GetContextMenuItemImage(eCellMenuItem.UndoChange);
            bbiResetToDefault.Glyph = GetContextMenuItemImage(eCellMenuItem.ResetToDefault);
            bbiDocumentation.Glyph = GetContextMenuItemImage(eCellMenuItem.Documentation);
            bbiUploadSettings.Glyph = GetContextMenuItemImage(eCellMenuItem.UploadSettings);

            // Calls the handler directly with null arguments so the tooltip option takes effect
            // before any data exists; LoadData_DoWork calls it again after the grid is built.
            bciExtendedToolTips_CheckedChanged(null,null);

            AssignGrid(gcGrid);
        }

        #endregion


        #region methods
        /// <summary>
        /// Must be called before loading, because StartLoadData and LoadData_DoWork read InitArgs
        /// and UIS; parent must be non-null, since its settings are always loaded and its caption
        /// is set when setFormHeader is true.
        /// </summary>
        internal void Init(SettingsEditorInitArgs args, Form parent, bool setFormHeader = true)
        {
            InitArgs = args;

            beiLang.Visibility = UiHelper.LangSelectorVisibility(InitArgs.DevMode, InitArgs.BuildType);
            bciShowDSDP.Visibility = (InitArgs.DevMode ? BarItemVisibility.Always : BarItemVisibility.Never);
            // Block checkboxes appear only for exactly two CMs in Mirroring mode; for example, two
            // CMs in Mirroring show them, while three CMs or two CMs in Edit mode do not.
            tlBlocks.OptionsView.ShowCheckBoxes = InitArgs.CMs.Count == 2 && InitArgs.Mode == eStngsEditMode.Mirroring;
            tlBlocks.OptionsBehavior.AllowIndeterminateCheckState = InitArgs.CMs.Count == 2 && InitArgs.Mode == eStngsEditMode.Mirroring;

            if (setFormHeader)
                parent.Text = GetFormHeader(InitArgs.Lang);

            // UIS is loaded before any data because column creation and restoring the visible
            // reclosers both read it.
            UIS = LoadFormSettings(parent);

            // Init starts loading only when SyncLoad is set; otherwise it returns without loading.
            if (args.SyncLoad)
                StartLoadData();
        }
        #endregion


        #region CreateSubEditors
        /// <summary>
        /// Индекс вкладки sub-редактора по <see cref="vBlock.Id"/>.
        /// </summary>
        readonly Dictionary<int, int> SubEditorBlockId_x_TabPageIndex = new Dictionary<int, int>();

        /// <summary>
        /// <see cref="ISettingsSubEditor"/> по <see cref="vBlock.Id"/>.
        /// </summary>
        readonly Dictionary<int, ISettingsSubEditor> SubEditorBlockId_x_Editors = new Dictionary<int, ISettingsSubEditor>();

        /// <summary>
        /// Объект синхронизации приема данных от рекльузера.
        /// </summary>
        object _lockRecloser_DataReceive = new object();

        /// <summary>
        /// Создает экземпляр <see cref="ISettingsSubEditor"/> для отображения параметров структуры.
        /// </summary>
        /// <param name="dt">Блок параметров.</param>
        /// <returns>Экземпляр <see cref="ISettingsSubEditor"/>.</returns>
        ISettingsSubEditor CreateSubEditorAndTabPage(SubDT dt)
        {
            // The struct alias names the new tab page and control and, with "_Points_" removed,
            // supplies the tab caption.
            var blockAlias = dt.Block.Member.StructType.Alias;

            // Initial size only; once the control is docked with Fill, it follows the tab page.
            var tabClientSize = new Size(920, 524);

            var tp = new XtraTabPage();

            // The page is added before the control is created, so CreateSubEditors can take its
            // index as TabPages.Count - 1.
            tcSubEditors.TabPages.Add(tp);

            var ctrlSpr = CreateSubEditorControl(dt);

            // The result is used without a null check, so the sub-editor returned must be a
            // UserControl.
            var ctrl = ctrlSpr as UserControl;
            tp.Controls.Add(ctrl);
            tp.Name = Helper.Fill("tp{0}", blockAlias);
            tp.Size = tabClientSize;
            // For example, an alias "A_Points_B" gives the caption "AB".
            tp.Text = blockAlias.Replace("_Points_", "");
            tp.TabStop = false;
            ctrl.Dock = DockStyle.Fill;
            ctrl.Location = new Point(0, 0);
            ctrl.Name = Helper.Fill("ctrl{0}", blockAlias);
            ctrl.Size = tabClientSize;
            ctrl.TabIndex = 0;

            // The sub-editor is initialized with its data only after it has been placed on the
            // page.
            ctrlSpr.Init(dt);

            return ctrlSpr;
        }

        /// <summary>
        /// Создает экземпляр sub-редактора.
        /// </summary>
        void CreateSubEditors()
        {
            // Sub-editors are built only once; any later call returns as soon as the index map has
            // entries.
            if (SubEditorBlockId_x_TabPageIndex.Count > 0)
                return;

            // With no sub-tables, every block is shown in the main grid.
            if (Helper.IsEmpty(DT.SubDTs2))
                return;

            tcSubEditors.SuspendLayout();
            // The tabs are cleared so that each page's position matches the index recorded for its
            // block.
            tcSubEditors.TabPages.Clear();

            foreach (SubDT dt in DT.SubDTs2)
            {
                ISettingsSubEditor subEditor = null;

                // A synchronous load runs on the UI thread and can create controls directly; an
                // asynchronous load runs on the worker thread, so creation is marshalled by
                // Invoke, which waits and returns the editor.
                if (InitArgs.SyncLoad)
                    subEditor = CreateSubEditorAndTabPage(dt);
                else
                    subEditor = (ISettingsSubEditor)Invoke(new CreateSubEditorAndTabPageDelegate(CreateSubEditorAndTabPage), dt);

                // Dictionary.Add throws if two sub-tables share a block id, so block ids must be
                // unique.
                SubEditorBlockId_x_TabPageIndex.Add(dt.Block.Id, tcSubEditors.TabPages.Count - 1);
                SubEditorBlockId_x_Editors.Add(dt.Block.Id, subEditor);
            }

            tcSubEditors.ResumeLayout();
        }
        #endregion


        #region UpdateFilter
        /// <summary>
        /// О событиях контролов связанных с логикой фильтра View.
        /// </summary>
        /// <param name="cell">Измененная ячейка.</param>
        /// <param name="rowHandle">Дескриптор строки.</param>
        /// <param name="column">Измененная колонка.</param>
        /// <param name="recalcAllBlockCounts">Признак пересчета всех счетчиков блоков.</param>
        protected override void OnCellValueChanged(vEditCell cell, int rowHandle, GridColumn column, bool recalcAllBlockCounts)
        {
            // Base handling runs first, and the count columns are then shown or hidden from the
            // counts as they stand afterwards.
            base.OnCellValueChanged(cell, rowHandle, column, recalcAllBlockCounts);

            RefreshBlockTreeCountColumnsVisibility();

            // The block tree filter is re-run only when the changed cell has dependent cells;
            // other edits leave node filtering unchanged.
            if (cell.DependentCells != null)
            {
                tlBlocks.FilterNodes();
            }
        }

        /// <summary>
        /// Выбор блока структуры.
        /// </summary>
        protected void OnSelectedBlockChanged()
        {
            var block = SelectedBlock;
            if (block == null)
                return;

            DT.SetSelectedBlock(block);

            // Exactly one of the two layout items is visible: the sub-editor tabs for a block that
            // has one, otherwise the main grid.
            var hasSubEditor = SubEditorBlockId_x_TabPageIndex.ContainsKey(block.Id);

            // Batching the visibility changes and the tab switch avoids separate layout passes.
            layoutControl1.BeginUpdate();
            lciGrid.Visibility = hasSubEditor ? LayoutVisibility.Never : LayoutVisibility.Always;
            lciSubEditors.Visibility = hasSubEditor ? LayoutVisibility.Always : LayoutVisibility.Never;

            if (hasSubEditor)
            {
                // активируем таб
                tcSubEditors.SelectedTabPageIndex = SubEditorBlockId_x_TabPageIndex[block.Id];
            }
            layoutControl1.EndUpdate();

            // Documentation is enabled only when the block has non-empty documentation.
            bbiDocumentation.Enabled = !Helper.IsEmpty(DT.GetBlockDocumentation(block));
        }

        /// <summary>
        /// Действия по показу\скрытию колонок в дереве блоков, которые содержат счетчики соответствущих ресурсов.
        /// </summary>
        public void RefreshBlockTreeCountColumnsVisibility()
        {
            // Each count column is shown when at least one visible block has a non-zero count; for
            // example, visible blocks with change counts 0, 0 and 3 show colChangesCount.
            var visibleBlocks = DT.VisibleBlocks;

            colChangesCount.Visible = Array.Exists(visibleBlocks, o => o.ChangesCount > 0);
            // A null InitArgs is treated as not CopyLimit; CopyLimit hides every count column
            // except the changes count.
            var isCopyLimit = InitArgs != null && InitArgs.Mode == eStngsEditMode.CopyLimit;
            colErrorsCount.Visible = !isCopyLimit && Array.Exists(visibleBlocks, o => o.ErrorsCount > 0);
            // The not-as-CM column is also hidden for eWellknownObjects.Базы.
            colNotAsCMCount.Visible = DT.Wko != eWellknownObjects.Базы && !isCopyLimit && Array.Exists(visibleBlocks, o => o.DifferFromCMCount > 0);
            colNotEditableErrorsCount.Visible = !isCopyLimit && Array.Exists(visibleBlocks, o => o.NotEditableErrorsCount > 0);
            // The summary footer appears only while at least one of the four count columns is
            // visible.
            tlBlocks.OptionsView.ShowSummaryFooter = colChangesCount.Visible || colErrorsCount.Visible || colNotAsCMCount.Visible || colNotEditableErrorsCount.Visible;
        }

        /// <summary>
        /// Выполняет прекоммит фильтров и интерфейса.
        /// </summary>
        internal void PostUpdateFilter()
        {
            // Counts and visibility are recalculated first, because the column visibility check
            // right after it reads those counts.
            DT.CalсBlocksVisibilityAndCounts(null);

            RefreshBlockTreeCountColumnsVisibility();

            // Rebinding makes the tree show the new block visibility and counts.
            tlBlocks.RefreshDataSource();
        }

        /// <summary>
        /// Применяет фильтр видимых рекльузеров к гриду и sub-редакторам.
        /// </summary>
        protected override void OnUpdateFilter()
        {
            // The same id array goes to the main grid and to every sub-editor, so all views show
            // the same reclosers.
            var visibleCMInfoIds = GetVisibleCMInfoIds();
            SetVisibleCMs(visibleCMInfoIds);

            foreach (KeyValuePair<int, ISettingsSubEditor> kvp in SubEditorBlockId_x_Editors)
                kvp.Value.SetVisibleCMs(visibleCMInfoIds);

            PostUpdateFilter();
        }
        #endregion


        #region UIFwVerChanged
        /// <summary>
        /// Выполняет действия при изменении версии прошивки.
        /// </summary>
        /// <param name="cmInfoId">Идентификатор.</param>
        /// <param name="ver">Версия.</param>
        protected override void OnUIFwVerChanged(int cmInfoId, Version ver)
        {
            // The main tree and columns are refreshed first, and then each sub-editor is told
            // about the new firmware version.
            RefreshBlockTreeCountColumnsVisibility();
            tlBlocks.RefreshDataSource();

            foreach (KeyValuePair<int, ISettingsSubEditor> kvp in SubEditorBlockId_x_Editors)
                kvp.Value.OnUIFwVerChanged(cmInfoId, ver);
        }
        #endregion


        /// <summary>
        /// Hides the content and shows progress; LoadData_Completed reverses both.
        /// </summary>
        void StartLoadData()
        {
            // скрываем основной контент
            layoutControl1.Visible = false;
            progress.Visible = true;

            // A toolbar turned off by the arguments is hidden for the whole load.
            if (!InitArgs.ToolbarVisible)
                barMain.Visible = false;

            // In synchronous mode both phases run in turn on the calling thread, inside one timed
            // region.
            if (InitArgs.SyncLoad)
            {
                using (StopwatchRegion.New("LoadData"))
                {
                    LoadData_DoWork();
                    LoadData_Completed();
                }
            }
            else
                worker.RunWorkerAsync();
        }

        /// <summary>
        /// Загрузка данных для рекльузеров.
        /// </summary>
        void LoadData_DoWork()
        {
            using (StopwatchRegion.New("LoadData_DoWork"))
            {
                // DT is created first because every later stage reads it.
                DT = CreateDT(InitArgs.CMs, InitArgs.Meta, InitArgs.DevMode, InitArgs.BuildType, InitArgs.Mode);

                // Each cancellation check returns at once, skipping the remaining stages.
                if (worker.CancellationPending)
                    return;

                // Progress goes 10, 40, 50, 60 and 100, with the stage name passed as the user
                // state.
                worker.ReportProgress(10, "FillDTData");
                using (StopwatchRegion.New("FillDTData"))
                {
                    DT.Create(InitArgs.Lang);
                    DT.ActualizeCMSettingCounts();
                }

                if (worker.CancellationPending)
                    return;

                // The scan stops at the first CM whose cells are not editable; the column is shown
                // if any such CM exists.
                var anyCNE = false;
                foreach (vCMInfo cm in DT.CMs)
                    if (DT.IsCMCellsNotEditable(cm))
                    {
                        anyCNE = true;
                        break;
                    }
                colNotEditableErrorsCount.Visible = anyCNE;

                worker.ReportProgress(40, "InitGView");
                gcGrid.BeginInit();
                using (StopwatchRegion.New("InitGView"))
                {
                    // Columns are created from the CMs and the saved UI settings before the loop
                    // below reads CMInfoId_x_BandName for each CM.
                    CreateOrModifyColumns(DT.CMs, eCMModifyType.Create, UIS);

                    #region RecloserCheckedComboBox

                    repoCCBReclosers.BeginInit();
                    foreach (vCMInfo cm in DT.CMs)
                    {
                        var bandName = CMInfoId_x_BandName[cm.Id];
                        var band = GView.Bands[bandName];
                        // When no band exists under that name, the recloser's ToString text labels
                        // the item.
                        var bandText = band == null ? cm.Recloser.ToString() : band.GetTextCaption();

                        // Each item's value is the CM id; GetVisibleCMInfoIds and the visibility
                        // restore below read it.
                        repoCCBReclosers.Items.Add(cm.Id, bandText);
                    }
                    repoCCBReclosers.EndInit();

                    #endregion


                    gcGrid.DataSource = DT.Table;

                    if (!Helper.IsEmpty(DT.ColSpans))
                    {
                        // Column spans need a row id field, so "RowId" is set before any span is
                        // added.
                        bgvView.RowIdFieldName = "RowId";
                        foreach (vColSpan colSpan in DT.ColSpans)
                            bgvView.AddColSpan(colSpan.RowId, colSpan.ColNames);
                    }
                }

                if (worker.CancellationPending)
                    return;

                worker.ReportProgress(50, "CreateSubEditors");
                using (StopwatchRegion.New("CreateSubEditors"))
                    CreateSubEditors();

                if (worker.CancellationPending)
                    return;

                #region Partial visibiliy CMs

                // Saved visible reclosers are restored only in the CopyAll1 and Preview1 modes,
                // and only when more than one was saved and more than one CM is loaded.
                if ((InitArgs.Mode == eStngsEditMode.CopyAll1 || InitArgs.Mode == eStngsEditMode.Preview1)
                    && UIS != null && UIS.VisibleCMs != null && UIS.VisibleCMs.Count > 1 && DT.CMs.Count > 1)
                {
                    var vCMsKeys = new List<int>();

                    foreach (vCMInfo cm in DT.CMs)
                    {
                        // Saved entries are recloser vIds, while the items hold CM ids, so they
                        // are mapped here; for example, with saved {A, B} and three CMs, two of
                        // which have recloser vId A or B, those two items become Checked and the
                        // third Unchecked.
                        if (UIS.VisibleCMs.Contains(cm.Recloser.vId))
                            vCMsKeys.Add(cm.Id);
                    }

                    // If no saved vId matches, the check states are left as they are.
                    if (vCMsKeys.Count > 0)
                        foreach (CheckedListBoxItem item in repoCCBReclosers.Items)
                            item.CheckState = vCMsKeys.Contains((int)item.Value) ? CheckState.Checked : CheckState.Unchecked;
                }

                #endregion


                // From here on, every change in the change count recalculates whether Save is
                // enabled.
                DT.OnChangesCountChanged += DT_OnChangesCountChanged;

                // The filter is applied to the new grid and sub-editors before the grid's EndInit.
                OnUpdateFilter();

                gcGrid.EndInit();

                if (worker.CancellationPending)
                    return;

                worker.ReportProgress(60, "InitBlockTree");
                using (StopwatchRegion.New("InitBlockTree"))
                {
                    tlBlocks.BeginInit();
                    // The tree is bound and fully expanded; LoadData_Completed may then restore
                    // the saved expand state.
                    bsBlocks.DataSource = DT.Blocks;
                    tlBlocks.ExpandAll();
                    tlBlocks.EndInit();
                }

                bciExtendedToolTips_CheckedChanged(null, null);

                worker.ReportProgress(100, "Ready");
            }
        }

        void DT_OnChangesCountChanged( object sender, EventArgs e )
        {
            // Save is enabled exactly while DT reports unsaved changes.
            bbiSave.Enabled = DT.IsNeedSave();
        }

        /// <summary>
        /// Поиск первого выбираемого блока.
        /// </summary>
        /// <param name="parent">Нода дерева, для которой ищется первый selectable descendant.</param>
        /// <returns>Первый выбираемый блок.</returns>
        TreeListNode GetFirstSelectableNode(TreeListNode parent = null)
        {
            // Depth-first and in tree order; a hidden node is skipped together with its whole
            // subtree.
            foreach (TreeListNode node in (parent == null ? tlBlocks.Nodes : parent.Nodes))
            {
                if (!node.Visible)
                    continue;

                // The key field value is cast to int, so block keys must be int.
                var blockId = (int)node.GetValue(tlBlocks.KeyFieldName);
                var o = DT.Blocks.FirstOrDefault(o1 => o1.Id == blockId);

                // A node is returned when its block is visible and has edit cells; otherwise its
                // children are searched. For example, for a root with no edit cells whose first
                // child is hidden and whose second child has edit cells, the second child is
                // returned.
                if (o != null && o.Visible && o.HasEditCells)
                    return node;

                if (node.HasChildren)
                {
                    var n1 = GetFirstSelectableNode(node);
                    if (n1 != null)
                        return n1;
                }
            }
            // Null when no visible block anywhere has edit cells.
            return null;
        }

        void LoadData_Completed()
        {
            using (StopwatchRegion.New("LoadData_Completed"))
            {
                beiLang.EditValue = DTLang;

                progress.Visible = false;

                bciDiffView.Enabled = true;

                // With a single CM the recloser filter stays disabled and its text empty.
                if (DT.CMs.Count > 1)
                {
                    #region RecloserCheckedComboBox
                    var visibleCMInfoIds = GetVisibleCMInfoIds();
                    // The text shows the checked CM ids, joined with a separator built from the
                    // combo's SeparatorChar.
                    beiReclosers.EditValue = Helper.Join(visibleCMInfoIds.Select(o => o.ToString()), Helper.Fill("{0} ", repoCCBReclosers.SeparatorChar));
                    ActualizeCMFilterStyle(visibleCMInfoIds);
                    #endregion

                    beiReclosers.Enabled = true;
                }

                bciShowDSDP.Enabled = true;

                beiLang.Enabled = true;

                #region Заполняем списки предыдущих версий доступных настроек
                // History and upload are checked only in Edit mode, and only against the first
                // CM's recloser.
                if( InitArgs.Mode == eStngsEditMode.Edit && DT.CMs.Count > 0 )
                {
                    try
                    {
                        var hist = DT.CMs[ 0 ].Recloser.GetHistory( DT.Wko );
                        if( hist != null && hist.Count > 0 )
                        {
                            bbiHistory.Enabled = true;
                            bbiHistory.Visibility = BarItemVisibility.Always;
                        }
                    }
                    catch( Exception )
                    {}

                    var showToCM = Helper.IsStngs( DT.Wko ) && 
                                    DT.CMs[ 0 ].Recloser.Online;
                    bbiUploadSettings.Enabled = showToCM;
                    bbiUploadSettings.Visibility = showToCM ? BarItemVisibility.Always : BarItemVisibility.Never;
                }
                #endregion

                #region Save, DiffView, Export and ExportToExcel

                bbiSave.Enabled = DT.IsNeedSave();
                bciDiffView.Enabled = DiffViewEnabled();

                bbiExport.Enabled = true;
                bbiExportToExcel.Enabled = true;
                #endregion

                #region btw: TreeState, CurrentBlock
                // Saved expand state is applied only when a non-empty list was saved; otherwise
                // the tree stays fully expanded.
                if (UIS != null && UIS.ExpandedBlocks != null && UIS.ExpandedBlocks.Count > 0)
                {
                    tlBlocks.BeginUpdate();
                    tlBlocks.NodesIterator.DoOperation(UIS.LoadNodeExpandState);
                    tlBlocks.EndUpdate();
                }

                bool isNeedSelectBlock1stVisible = true;
                if (UIS != null && !Helper.IsEmpty(UIS.SelectedBlock))
                // find block in vBlocks
                {
                    // The saved selection is matched by block path; if it is missing, hidden, or
                    // has no tree node, the first selectable node is focused instead.
                    var block = DT.Blocks.FirstOrDefault(o => o.GetPath() == UIS.SelectedBlock);
                    if (block != null && block.Visible)
                        // find corresponded node
                    {
                        var node = tlBlocks.FindNodeByKeyID(block.Id);
                        if (node != null)
                        {
                            tlBlocks.SetFocusedNode(node);

                            isNeedSelectBlock1stVisible = false;
                        }
                    }
                }

                if (isNeedSelectBlock1stVisible)
                {
                    var n0 = GetFirstSelectableNode();
                    if (n0 != null) tlBlocks.SetFocusedNode(n0);
                }
                #endregion

                ActualizeClearSortingVisibility();

                // The content is shown only after the block is selected and the tree state
                // restored.
                layoutControl1.Visible = true;

                // A saved width of 0 counts as not saved, so the splitter falls back to
                // BlockPanelMinWidth, 205.
                if (UIS != null && UIS.TreeWidth != 0)
                    splitterItem1.X = UIS.TreeWidth;
                else
                    splitterItem1.X = BlockPanelMinWidth;

                CalcCellCommandsVisibility(GetFocusedEditCell());

                if (InitArgs.Mode == eStngsEditMode.Edit || 
                    InitArgs.Mode == eStngsEditMode.CopyAll1 ||
                    InitArgs.Mode == eStngsEditMode.Preview1 ||
                    InitArgs.Mode == eStngsEditMode.Preview2)
                    RefreshBandCaptionTimer.Start();

                // CM event handlers are attached only after all data and UI are ready.
                SubscribeCMEventHandlers(InitArgs.CMs);

                // Raised last, so subscribers see a fully loaded editor.
                RaiseDataLoaded();
            }
        }

        /// <summary>
        /// Returns a list of visible recloser ids.
        /// </summary>
        /// <returns>List of ids.</returns>
        protected int[] GetVisibleCMInfoIds()
        {
            // Only items that are fully Checked count; the ids come back in item order.
            var data = new List<int>();
            foreach (CheckedListBoxItem item in repoCCBReclosers.Items)
                if (item.CheckState == CheckState.Checked)
                    data.Add((int)item.Value);
            return data.ToArray();
        }

        void PostUnsavedData(out ISettingsSubEditor subEditor)
        {
            // Commits any value still being edited in the main grid, so that DT.GetChangesTree
            // sees it.
            GView.CloseEditor();
            GView.UpdateCurrentRow();

            subEditor = null;
            // The selected block's sub-editor, if any, is committed too and returned, so
            // SaveChanges can refresh its rows; otherwise subEditor is null.
            if (SelectedBlock != null && SubEditorBlockId_x_Editors.TryGetValue(SelectedBlock.Id, out subEditor))
            {
                subEditor.GView.CloseEditor();
                subEditor.GView.UpdateCurrentRow();
            }
        }

        void SaveChanges(List<vChange> chngTree, ISettingsSubEditor subEditor)
        {
            // Changes are saved first, the per-CM counts recalculated, and then the tree, the grid
            // and the sub-editor rows repainted from the new state.
            DT.SaveChanges(chngTree);
            DT.ActualizeCMSettingCounts();

            tlBlocks.Refresh();

            GView.RefreshData();

            if (subEditor != null) subEditor.RefreshGridRows();
        }

        /// <summary>
        /// Сохраняет изменения если нужно.
        /// </summary>
        /// <param name="isCanceled">Опрос результата операции пользователем.</param>
        public void SaveChangesIfNeeded(out bool isCanceled, MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel)
        {
            // isCanceled becomes true only when the dialog returns Cancel; No leaves the changes
            // unsaved, with isCanceled false.
            isCanceled = false;

            try
            {
                ISettingsSubEditor subEditor;
                PostUnsavedData(out subEditor);
                var chngTree = DT.GetChangesTree();
                // With no changes, it returns without showing any dialog.
                if (chngTree.Count == 0)
                {
                    return;
                }

                var dlg = new dlgSaveSettings(chngTree, buttons, DTLang);
                var dr = dlg.ShowDialog();
                // The dialog is disposed before its result is acted on.
                dlg.Dispose();

                if (dr == DialogResult.Cancel)
                {
                    isCanceled = true;
                    return;
                }
                if (dr == DialogResult.Yes)
                    SaveChanges(chngTree, subEditor);
            }
            catch (Exception x)
            {
                // Errors are reported in the data's language, and isCanceled keeps the value it
                // had when the error occurred.
                frmError.ShowError(T.CalcChangesError.Get(DTLang, false), x);
            }
        }
    }
}
