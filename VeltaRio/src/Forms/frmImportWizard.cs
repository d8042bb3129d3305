/*
 * Runs a wizard that imports data from a file into a FeederTree, using one BackgroundWorker for
 * two phases. When the form is shown, the worker loads the source file through an
 * ImportFileCollector or, for legacy files, a LegacyXmlFileCollector. RunWorkerCompleted then
 * fills the item selector and options, and sets up either the destination node selector or the
 * database name and folder. SelectedPageChanging picks the next page from the loaded root node,
 * then starts the second phase: an Importer or LegacyImportIPCServer runs on the same worker,
 * followed by a recloser count refresh. RunWorkerCompleted dispatches on the result type, and
 * ResultRootNode plus DialogResult tell the caller whether anything was imported.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeltaRio.Forms;
using CYDENOR.Common;
using System.IO;
using OBDETO.Data;
using System.ComponentModel;
using OBDETO.Data.Nodes;
using VeltaRio.UIS;
using System.Diagnostics;
using MellaVan.Data;
using OBDETO.Localization;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using System.Linq.Expressions;
using Localization = OBDETO.Localization;

namespace VeltaRio.Forms
{
    public partial class frmImportWizard : Form
    {
        /// <summary>
        /// Path of the file being imported, shown read-only in beSrcPath and passed to the
        /// collector when loading starts.
        /// </summary>
        private readonly string SrcPath;
        private readonly eLangs Lang;
        private readonly Metabase Meta;
        private readonly bool IsLegacy;

        /// <summary>
        /// Destination passed in by the caller; it stays fixed even when the user picks another
        /// node. Page routing uses it to skip the destination page when it can already hold the
        /// imported root.
        /// </summary>
        private readonly BaseNode InitialDstNode;

        /// <summary>
        /// Backing field for the destination node currently chosen in ctrlDstNodeSelector.
        /// </summary>
        private BaseNode fDstNode;
        public BaseNode DstNode
        {
            get { return this.fDstNode; }
            private set
            {
                // Acts only when the node really changes, so picking the same node again does not
                // repeat the device id conflict calculation.
                if(this.fDstNode != value)
                {
                    this.fDstNode = value;
                    // ImportCollector is non-null only for a loaded non-legacy file, so conflicts
                    // are not computed while loading, in the constructor, or for legacy imports.
                    if (Collector != null && ImportCollector != null)
                        this.ImportCollector.CalcDeviceIdConflicts(value);
                }
            }
        }

        /// <summary>
        /// Reads the selector's node into DstNode, checks whether it can contain the imported root,
        /// and either shows the S71 message or hides it. The result enables or disables Next on the
        /// destination page.
        /// </summary>
        private void RefreshDstNode()
        {
            DstNode = ctrlDstNodeSelector.SelectedNode;

            bool AllowNext = FeederDatabase.CanContains(DstNode, ImportFileRootNode);
            if (!FeederDatabase.CanContains(DstNode, ImportFileRootNode))
            {
                // S71 gets the destination type name as {0}, and the imported root's name and type
                // name as {1} and {2}.
                lDstNodeError.Text = Localization.T.S71.Get(Lang).Fill(
                    frmExportWizard.GetNodeTypeName(DstNode),
                    ImportFileRootNode.Name,     //{1}
                    frmExportWizard.GetNodeTypeName(ImportFileRootNode) //{2}
                );
                lciDstNodeError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lciDstNodeError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            // Next stays blocked until a node that can contain the imported root is selected.
            this.pageDstNode.AllowNext = AllowNext;
        }
        private void ctrlDstNodeSelector_OnSelectedNodeChanged(object sender, EventArgs e)
        {
            // Selection changes while another page is active are ignored; RefreshDstNode runs
            // again when the destination page is entered.
            if (this.wizardControl1.SelectedPage == pageDstNode)
            {
                RefreshDstNode();
            }
        }

        /// <summary>
        /// Parent folder chosen by the user. The full database folder shown in beDstDbDir is this
        /// folder combined with the file-system name derived from DstDbName.
        /// </summary>
        private string fDstDbDir;

        /// <summary>
        /// Checks the new database name and target folder, sets both error labels, and enables Next
        /// on the database page only when both checks pass. It runs whenever the name or folder
        /// changes.
        /// </summary>
        private void RefreshDstDbDir()
        {
            bool DbNameIsOk = false;
            // Helper.IsEmpty decides the required-name case; it shows S46.
            if (Helper.IsEmpty(DstDbName))
            {
                lDstDbNameError.Text = Localization.T.S46.Get(Lang);
                lciDstDbNameError.ContentVisible = true;
            }
            else if (FTree.Nodes.Exists(o => (o is DatabaseNode) && o.Name.Equals(DstDbName, StringComparison.OrdinalIgnoreCase)))
            {
                // A DatabaseNode with the same name, ignoring case, already exists in the tree, so
                // the name is rejected with S47.
                lDstDbNameError.Text = Localization.T.S47.Get(Lang);
                lciDstDbNameError.ContentVisible = true;
            }
            else
            {
                DbNameIsOk = true;
                lDstDbNameError.Text = null;
                lciDstDbNameError.ContentVisible = false;
            }

            // With no parent folder chosen, DstFolder stays null and the folder check below fails
            // with the required-field message.
            string DstFolder = null;
            if (!Helper.IsEmpty(fDstDbDir))
                DstFolder = Path.Combine(fDstDbDir, BaseNode.GetFSName(DstDbName));

            // The editor shows the combined path, so DstDbDir later returns the full database
            // folder rather than fDstDbDir.
            this.beDstDbDir.Text = DstFolder;

            bool FolderIsOk = false;
            if (!Helper.IsEmpty(DstFolder))
            {
                // A folder that does not exist yet is accepted. An existing one is accepted only
                // when the test below holds; otherwise S48 is shown.
                if(Directory.Exists(DstFolder))
                {
                    if (Helper.IsEmpty(Name) || (Directory.GetFiles(DstFolder).Length == 0 && Directory.GetDirectories(DstFolder).Length == 0))
                    {
                        FolderIsOk = true;
                    }
                    else
                    {
                        lDstDbDirError.Text = Localization.T.S48.Get(Lang);
                        lciDstDbDirError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                }
                else
                {
                    FolderIsOk = true;
                }
            }
            else
            {
                lDstDbDirError.Text = Localization.T.Required_field.Get(Lang);
                lciDstDbDirError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            // Clears the folder error only after a successful check, so the messages set above
            // stay visible on failure.
            if(FolderIsOk)
            {
                lDstDbDirError.Text = null;
                lciDstDbDirError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Both checks must pass. For example, a valid name with an empty parent folder leaves
            // Next disabled.
            this.pageDatabase.AllowNext = DbNameIsOk ? FolderIsOk : false;
        }

        /// <summary>
        /// The getter returns the combined database folder from the editor, while the setter stores
        /// the parent folder and revalidates.
        /// </summary>
        public string DstDbDir
        {
            get { return this.beDstDbDir.Text; }
            private set
            {
                this.fDstDbDir = value;
                RefreshDstDbDir();
            }
        }

        protected string DstDbName
        {
            get { return beDstDbName.Text; }
            // Setting the name revalidates at once. Passing null clears the editor, which then
            // fails the required-name check.
            private set { this.beDstDbName.Text = value; RefreshDstDbDir(); }
        }

        /// <summary>
        /// Holds whichever collector loaded the source file. It is null until the first worker run
        /// finishes successfully.
        /// </summary>
        FileCollectorBase fFileCollector;
        public FileCollectorBase Collector { get { return fFileCollector; } private set { fFileCollector = value; } }

        /// <summary>
        /// Typed views of the same collector through "as". Each is null when the other kind of
        /// collector is loaded.
        /// </summary>
        public ImportFileCollector ImportCollector { get { return fFileCollector as ImportFileCollector; } }
        public OBDETO.Legacy.LegacyXmlFileCollector LegacyCollector { get { return fFileCollector as OBDETO.Legacy.LegacyXmlFileCollector; } }

        /// <summary>
        /// Root node of the loaded file. It decides page routing, new-database mode, and the names
        /// used in titles and messages.
        /// </summary>
        BaseNode ImportFileRootNode { get; set; }
        /// <summary>
        /// Set only after an Importer or LegacyImportIPCServer run succeeds. It controls the Finish
        /// button and DialogResult.OK.
        /// </summary>
        public BaseNode ResultRootNode { get; private set; }

        /// <summary>
        /// Tree used to check database names for uniqueness and to build the destination selector.
        /// </summary>
        readonly FeederTree FTree;

        /// <summary>
        /// Builds the controls and hides the marquee, the finish memo and all error items. It also
        /// blocks Next on the database and destination pages until validation allows it.
        /// </summary>
        private frmImportWizard()
        {
            InitializeComponent();
            this.lciMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.meFinishText.Visible = false;
            this.pageDatabase.AllowNext = false;
            this.pageDstNode.AllowNext = false;
            this.lciDstDbNameError.ContentVisible = false;
            this.lciDstDbDirError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciDstNodeError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            this.lProgressMessage.Text = null;
        }


        /// <summary>
        /// Applies saved window settings first, then localizes the controls. DstNode is assigned
        /// while no collector exists, so no conflict calculation happens here.
        /// </summary>
        public frmImportWizard(string srcPath, bool isLegacy,
            FeederTree ftree, Metabase meta, eLangs lang, BaseNode dstNode = null) : this()
        {
            LoadSettings();

            this.Lang = lang;
            LocalizeControls(lang);

            SrcPath = srcPath;

            this.IsLegacy = isLegacy;
            this.FTree = ftree;
            this.Meta = meta;
            this.InitialDstNode = dstNode;
            DstNode = dstNode;

            beSrcPath.Text = SrcPath;
        }

        /// <summary>
        /// Builds progress text in the form "recloser - ActualizeCounts label - step".
        /// </summary>
        private string GetActualizeCountsProgressMessage(RecloserNode recloser, string msg)
        {
            return $"{recloser} - {Localization.T.ActualizeCounts.Get(Lang)} - {msg}";
        }
        /// <summary>
        /// Reloads base settings for every recloser under the imported root and, for each of the
        /// five CM types that DTFactory supports for its series, recreates the table and refreshes
        /// its setting counts. Progress is reported through the worker when one is given.
        /// </summary>
        private void CalcRecloserCounts(BaseNode importedRoot, BackgroundWorker wrk)
        {
            if (importedRoot == null || importedRoot.Db == null)
                return;

            // Reclosers are picked from the nodes that GetChilds(true) returns for the imported
            // root.
            var importedChilds = importedRoot.GetChilds(true);
            var recloserNodes = importedChilds.Where(o => o is RecloserNode).ToArray();

            var allCMTypes = new eWellknownObjects[]
            {
                eWellknownObjects.CM15_STNGS_ID,
                eWellknownObjects.CM5_STNGS_ID,
                eWellknownObjects.CM16_STNGS_ID,
                eWellknownObjects.CM16_EXT_STNGS_ID,
                eWellknownObjects.CM21___MODULE___EXT_STNGS_ID
            };

            // Sized at three steps per recloser and CM type, plus one. For example, with 2
            // reclosers MaxProgress is 31 and the first report is 1*100/31 = 3. With 7 reclosers
            // it is 106, so the first report is 0 and ProgressChanged updates only the text.
            int MaxProgress = allCMTypes.Length * recloserNodes.Length * 3 + 1;
            int currProgress = 1;
            foreach (RecloserNode recloser in recloserNodes)
            {
                if (wrk != null)
                    wrk.ReportProgress(currProgress++ * 100 / MaxProgress, GetActualizeCountsProgressMessage(recloser, "#1"));

                // Without base settings no CM type can be processed, so the else branch advances
                // the counter by the two steps per type that would otherwise be reported.
                var setts = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Base);
                if(setts != null)
                {
                    var DbCfgs = recloser.LoadCMFuncConf(eCMSettingsKinds.Base);
                    foreach (eWellknownObjects cmType in allCMTypes)
                    {
                        // A fresh info list is built for each CM type, so entries from the
                        // previous type are not reused.
                        List<vCMInfo> info = new List<vCMInfo>();
                        RecloserHelper.AddInfo(info, recloser, setts, DbCfgs);

                        // DTFactory may return null for a series and type pair; the counter then
                        // moves ahead by the two skipped reports.
                        IDT dt = DTFactory.Create(recloser.Series, cmType, info, Meta);

                        if (dt != null)
                        {
                            if (wrk != null)
                                wrk.ReportProgress(currProgress++ * 100 / MaxProgress, GetActualizeCountsProgressMessage(recloser, "#2"));

                            dt.Create(Lang);
                            dt.ActualizeCMSettingCounts();

                            if (wrk != null)
                                wrk.ReportProgress(currProgress++ * 100 / MaxProgress, GetActualizeCountsProgressMessage(recloser, Localization.T.S35.Get(Lang)));
                        }
                        else
                        {
                            currProgress += 2;
                        }
                    }
                }
                else//Если нет базовых уставок
                {
                    currProgress += allCMTypes.Length * 2;
                }
            }
        }
        #region worker
        /// <summary>
        /// Runs on the worker thread and dispatches on the argument type: two collector kinds for
        /// loading, and two importer kinds for importing. Each one is returned as the result so
        /// RunWorkerCompleted can tell the phases apart.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker wrk = sender as BackgroundWorker;
            if (e.Argument is ImportFileCollector)
            {
                ImportFileCollector ifc = (ImportFileCollector)e.Argument;
                ifc.Load(wrk);
                // The cancellation flag is checked after Load returns. Setting e.Cancel makes
                // RunWorkerCompleted take the cancelled path, where Result is never read.
                if (wrk.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                e.Result = ifc;
                return;
            }
            if (e.Argument is OBDETO.Legacy.LegacyXmlFileCollector)
            {
                OBDETO.Legacy.LegacyXmlFileCollector ifc = (OBDETO.Legacy.LegacyXmlFileCollector)e.Argument;
                ifc.Load(wrk);
                if (wrk.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                e.Result = ifc;
                return;
            }
            if (e.Argument is Importer)
            {
                Importer importer = (Importer)e.Argument;
                importer.Process(wrk);
                if (wrk.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Recloser counts are refreshed on the worker thread after a successful import, so
                // their progress reports continue on the same bar.
                CalcRecloserCounts(importer.ImportedRootNode, wrk);
                e.Result = importer;

                return;
            }
            if(e.Argument is OBDETO.Legacy.LegacyImportIPCServer)
            {
                OBDETO.Legacy.LegacyImportIPCServer importer = (OBDETO.Legacy.LegacyImportIPCServer)e.Argument;
                importer.Run(wrk);
                if (wrk.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Same follow-up as for Importer, applied to the legacy import's root node.
                CalcRecloserCounts(importer.ImportedRootNode, wrk);
                e.Result = importer;
            }
        }

        /// <summary>
        /// Runs on the UI thread. A string state replaces the progress text; a positive percentage
        /// updates the bar and the form title (S76 with percent, root type and name).
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if(e.UserState is String)
            {
                lProgressMessage.Text = (String)e.UserState;
            }
            if(e.ProgressPercentage > 0)
            {
                this.progressBarControl1.EditValue = e.ProgressPercentage;
                this.Text = Localization.T.S76.Get(Lang).Fill(e.ProgressPercentage, frmExportWizard.GetNodeTypeName(ImportFileRootNode), ImportFileRootNode.Name);
            }
        }

        /// <summary>
        /// Re-enables the welcome page controls, then handles, in order: a failure, a loaded
        /// collector, a finished import, or a cancellation.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ctrlImportOptions.Enabled = true;
            ctrlNodesSelector_Import.Enabled = true;
            lciMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // An exception thrown in DoWork ends up here. The message and full exception text are
            // shown on the completion page, and Back and Next are disabled.
            if (e.Error != null)
            {
                this.Text = Localization.T.S77.Get(Lang);
                pageCompletition.Text = Localization.T.S78.Get(this.Lang);
                pageCompletition.FinishText = Localization.T.S78.Get(Lang);
                meFinishText.Visible = true;
                meFinishText.Text = "{0}\r\n\r\n{1}".Fill(e.Error.Message, e.Error.ToString());
  
                wizardControl1.SelectedPage = pageCompletition;
                pageCompletition.AllowBack = false;
                pageCompletition.AllowNext = false;
                return;
            }
            else
            {
                meFinishText.Visible = false;
                meFinishText.Text = null;
            }
            if (!e.Cancelled)
            {
                if (e.Result is ImportFileCollector)
                {
                    // Non-legacy load: subscribe to filter changes, hand the collector to the
                    // options control, and build the multi-select tree from the manifest root.
                    Collector = (ImportFileCollector)e.Result;
                    Collector.OnFilterChanged += this.Collector_OnFilterChanged;
                    ctrlImportOptions.Collector = Collector;
                    ImportFileRootNode = ImportCollector.Manifest.GetRootNode();
                    ctrlNodesSelector_Import.InitAsMultiSelector(ImportFileRootNode, Lang);
                    // A non-database root goes into an existing node, so the destination selector
                    // is prepared and conflicts are computed against the current destination.
                    if (!(ImportFileRootNode is DatabaseNode))
                    {
                        ctrlDstNodeSelector.InitAsImportDestinationSelector(ImportFileRootNode, DstNode, FTree, Lang);
                        this.ImportCollector.CalcDeviceIdConflicts(DstNode);
                    }
                    else
                    {
                        // A database root creates a new database. The name length is capped by the
                        // root's limit, and the name and default folder are preset, each
                        // assignment revalidating the page.
                        this.beDstDbName.Properties.MaxLength = ImportFileRootNode.NameMaxLen;
                        DstDbName = ImportFileRootNode.Name;
                        DstDbDir = PathService.DefaultDatabasesDir;
                    }
                    // All three data kinds start checked.
                    ctrlImportOptions.SetCheckedFlags(eExpDataTypes.NODE | eExpDataTypes.UST | eExpDataTypes.INI);
                }
                else if (e.Result is OBDETO.Legacy.LegacyXmlFileCollector)
                {
                    var lifc = (OBDETO.Legacy.LegacyXmlFileCollector)e.Result;
                    // A legacy file holding only settings cannot be imported here. The wizard
                    // shows an error and closes with Cancel.
                    if (lifc.FileContainsOnlySettings)
                    {
                       
                        XtraMessageBox.Show(Localization.T.SettingsOnlyImportFileErr.Get(Lang), Localization.T.Import_error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                    else
                    {
                        Collector = lifc;
                        Collector.OnFilterChanged += this.Collector_OnFilterChanged;
                        ctrlImportOptions.Collector = Collector;
                        ImportFileRootNode = LegacyCollector.GetRootNode();
                        ctrlNodesSelector_Import.InitAsMultiSelector(ImportFileRootNode, Lang);
                        // Legacy roots always use the destination selector; they never go down the
                        // new-database path.
                        ctrlDstNodeSelector.InitAsImportDestinationSelector(ImportFileRootNode, DstNode, FTree, Lang);
                        ctrlImportOptions.SetCheckedFlags(eExpDataTypes.NODE | eExpDataTypes.UST | eExpDataTypes.INI);
                    }
                }
                else if (e.Result is Importer || e.Result is OBDETO.Legacy.LegacyImportIPCServer)
                {
                    // Import finished: the completion page shows the S84 summary and Back is
                    // blocked. ResultRootNode now makes Finish visible and return OK.
                    this.progressBarControl1.Visible = false;
                    this.Text = Localization.T.S77.Get(Lang);
                    pageCompletition.Text = Localization.T.S83.Get(Lang);
                    pageCompletition.FinishText = Localization.T.S84.Get(Lang).Fill(frmExportWizard.GetNodeTypeName(ImportFileRootNode),
                        ImportFileRootNode.Name);
                    if (e.Result is Importer)
                        ResultRootNode = ((Importer)e.Result).ImportedRootNode;
                    else if (e.Result is OBDETO.Legacy.LegacyImportIPCServer)
                        ResultRootNode = ((OBDETO.Legacy.LegacyImportIPCServer)e.Result).ImportedRootNode;
                    wizardControl1.SelectedPage = pageCompletition;
                    pageCompletition.AllowBack = false;
                }
            }
            else
            {
                // Cancelled run (load or import): S65 is shown and S87 is used as the finish text
                // when a root is known. Back stays allowed, and the backward routing leads to the
                // welcome page.
                this.lProgressMessage.Text = Localization.T.S65.Get(Lang);
                this.lProgressMessage.Visible = true;

                this.Text = Localization.T.S77.Get(Lang);
              
                if (ImportFileRootNode != null)
                    pageCompletition.FinishText = Localization.T.S87.Get(Lang).Fill(
                        frmExportWizard.GetNodeTypeName(ImportFileRootNode),
                        ImportFileRootNode.Name);
                pageCompletition.Text = Localization.T.S88.Get(Lang);
                pageCompletition.AllowBack = true;

                wizardControl1.SelectedPage = pageCompletition;
            }
        }
        #endregion

        /// <summary>
        /// Next on the welcome page requires a null or non-empty node id selection, plus at least
        /// one data kind flag.
        /// </summary>
        private void Collector_OnFilterChanged(object sender, EventArgs e)
        {
            pageWelcome.AllowNext = ((Collector.SelectedNode_vIds == null || Collector.SelectedNode_vIds.Length > 0))
                && Collector.Flags != eExpDataTypes.None;
        }

        private void frmImportWizard_Shown(object sender, EventArgs e)
        {
            // Starts loading only once. When the form is shown again with a collector loaded or a
            // run in progress, nothing happens.
            if (!worker.IsBusy && Collector == null)
            {
                // Input on the welcome page is locked and the marquee shown until
                // RunWorkerCompleted reverses these steps.
                pageWelcome.AllowNext = false;
                lciMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                ctrlImportOptions.Enabled = false;
                ctrlNodesSelector_Import.Enabled = false;

                object warg = null;
                if (this.IsLegacy)
                {
                    warg = new OBDETO.Legacy.LegacyXmlFileCollector(this.SrcPath, this.Meta);
                }
                else
                {
                    warg = new ImportFileCollector(this.SrcPath);
                }

                worker.RunWorkerAsync(warg);
            }
        }

        private void ctrlNodesSelector_Import_OnCheckStateChanged(object sender, EventArgs e)
        {
            // Before a collector is loaded, check changes are ignored. Afterwards the checked
            // nodes' vIds become the selection and the options control updates its sizes.
            if (ctrlImportOptions.Collector != null)
            {
                var nodes = ctrlNodesSelector_Import.GetCheckedNodes();
                ctrlImportOptions.Collector.SelectedNode_vIds = nodes.Select(o => o.vId).ToArray();
                ctrlImportOptions.RefreshSizes();
                ctrlImportOptions.ToggleControls(false);
            }
        }

        private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            // While the worker runs, Cancel requests cancellation and disables itself on the
            // progress page; the form stays open until the worker ends. When idle, Cancel closes
            // the dialog.
            if (worker.IsBusy)
            {
                worker.CancelAsync();
                pageProgress.AllowCancel = false;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Routes forward moves from the welcome page to the database, destination or progress
        /// page, and sends every backward move from the completion, database or destination page to
        /// the welcome page. Entering the progress page starts the import.
        /// </summary>
        private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            if(e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                if (e.PrevPage == pageWelcome)
                {
                    if (ImportFileRootNode is DatabaseNode)
                    {
                        e.Page = pageDatabase;
                    }
                    else if(FeederDatabase.CanContains(this.InitialDstNode, this.ImportFileRootNode))
                    {
                        e.Page = pageProgress;
                    }
                    else
                    {
                        e.Page = pageDstNode;
                    }
                }
                else if(e.PrevPage == pageDatabase)
                {
                    e.Page = pageProgress;
                }
                else if (e.PrevPage == pageDstNode)
                {
                    e.Page = pageProgress;
                }
                if (e.Page == pageDstNode)
                {
                    // Revalidates on entry, since selection changes are ignored while another page
                    // is active.
                    this.RefreshDstNode();
                }
                if(e.Page == pageProgress)
                {
                    // Blocks a second start while the worker is busy, and blocks import before any
                    // file has loaded.
                    if(worker.IsBusy || Collector == null)
                    {
                        e.Cancel = true;
                        return;
                    }

                    this.progressBarControl1.Visible = true;

                    object warg = null;
                    if (IsLegacy)
                    {
                        // Legacy import works in a temporary folder under the destination
                        // database's root. A leftover folder is deleted first, and the move is
                        // cancelled if it still exists afterwards.
                        string TmpDir = Importer.CreateTempDir(DstNode.FDb.RootDir);
                        bool UseNewConnection = true;
                        if (Directory.Exists(TmpDir))
                        {
                            try
                            {
                                // Any deletion error is swallowed here; the existence check below
                                // decides the outcome.
                                Helper.DeleteDirectory(TmpDir);
                            }
                            catch (Exception)
                            {
                            }
                            if (Directory.Exists(TmpDir))
                            {
                                e.Cancel = true;
                                XtraMessageBox.Show($"Can't cleanup directory [{TmpDir}]", Localization.T.Import_error.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        OBDETO.Legacy.LegacyImportCfg Cfg = LegacyCollector.CreateImportConfig(TmpDir, Lang);
                        warg = new OBDETO.Legacy.LegacyImportIPCServer(Cfg, this.DstNode, UseNewConnection);
                    }
                    else
                    {
                        // A database root creates a new database in the combined folder with the
                        // chosen name. Any other root is imported into the selected node.
                        bool CreateNewDb = ImportFileRootNode is DatabaseNode;
                        warg = CreateNewDb ? new Importer(ImportCollector, this.DstDbDir, this.DstDbName) : new Importer(ImportCollector, this.DstNode);
                    }
                    worker.RunWorkerAsync(warg);
                    // Once started, the progress page cannot go back or forward; only
                    // RunWorkerCompleted moves away from it.
                    pageProgress.AllowBack = false;
                    pageProgress.AllowNext = false;
                }
            }
            else if (e.Direction == DevExpress.XtraWizard.Direction.Backward)
            {
                if(e.PrevPage == pageCompletition)
                {
                    e.Page = pageWelcome;
                }
                else if( e.PrevPage == pageDatabase)
                {
                    e.Page = pageWelcome;
                }
                else if (e.PrevPage == pageDstNode)
                {
                    e.Page = pageWelcome;
                }
            }
        }

        private void wizardControl1_CustomizeCommandButtons(object sender, DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e)
        {
            // Finish is shown only after a successful import has set ResultRootNode.
            e.FinishButton.Visible = this.ResultRootNode != null;
        }

        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            if( this.ResultRootNode != null)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void beDstDbDir_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                // The dialog opens from the Desktop root with the parent folder preselected, not
                // the combined database path.
                folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
                folderBrowserDialog1.SelectedPath = fDstDbDir;
                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    DstDbDir = this.folderBrowserDialog1.SelectedPath;
                }
            }
        }

        private void beDstDbName_EditValueChanged(object sender, EventArgs e)
        {
            RefreshDstDbDir();
        }

        private void beDstDbName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // Clearing the name revalidates the page, so the required-name error appears and
                // Next is disabled.
                DstDbName = null;
            }
        }

        private void frmImportWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the window settings whenever the form closes, whatever the DialogResult.
            SaveSettings();
        }

        private void LoadSettings()
        {
            UISettings.S.ApplyWnd(this);
        }

        private void SaveSettings()
        {
            UISettings.S.SaveWnd(this);
        }
        /// <summary>
        /// Replaces designer texts with strings in the chosen language. Called from the constructor
        /// after Lang is set, so messages set later use the same language.
        /// </summary>
        protected void LocalizeControls(eLangs lang)
        {
            this.wizardControl1.FinishText = Localization.T.Finish.Get(lang);
            this.wizardControl1.PreviousText = Localization.T.S598.Get(lang);
            this.wizardControl1.NextText = Localization.T.S597.Get(lang);
            this.wizardControl1.CancelText = Localization.T.Cancel.Get(lang);

            this.pageWelcome.ProceedText = Localization.T.S599.Get(lang);
            this.pageWelcome.Text = Localization.T.S403.Get(lang);
            this.layoutControlGroup2.Text = Localization.T.S405.Get(lang);

            this.pageDstNode.DescriptionText = Localization.T.S406.Get(lang);
            this.pageDstNode.Text = Localization.T.S407.Get(lang);
            this.lDstNodeError.Text = Localization.T.S408.Get(lang);

            this.pageDatabase.DescriptionText = Localization.T.S409.Get(lang);
            this.pageDatabase.Text = Localization.T.S410.Get(lang);

            this.pageProgress.Text = Localization.T.ImportInProgress.Get(lang);
            this.pageProgress.DescriptionText = Localization.T.WaitImportComplete.Get(lang);

            this.beDstDbDir.ToolTip = Localization.T.S371.Get(lang);

            this.layoutControlGroup5.Text = Localization.T.S378.Get(lang);
            this.layoutControlItem2.Text = Localization.T.S413.Get(lang);
            this.layoutControlItem1.Text = Localization.T.S414.Get(lang);
            this.folderBrowserDialog1.Description = Localization.T.S415.Get(lang);

            this.ctrlImportOptions.LocalizeControls(lang);

            this.pageCompletition.ProceedText = Localization.T.WzrdCompletitionProceed.Get(lang);
            this.Text = Localization.T.S77.Get(lang);
        }
    }
}
