/*
 * Lets the user choose which settings blocks of a recloser to write, then stores the choice as
 * prepared files. When the form is first shown, a BackgroundWorker builds one IDT per settings
 * kind from the saved settings. It then walks the struct tree level by level to make vBlock rows
 * that carry error and differ-from-CM counts. On completion the rows are bound to tlBlocks, and
 * any initially selected ones are checked. Each check change recomputes errors and warnings,
 * toggles the message and confirmation box, and gates the OK button. OK deletes the existing
 * preparing files and saves prepared files for the checked paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Diagram.Advanced;
using OBDETO.Localization;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.UI
{
    public partial class frmUploadSettings : Form
    {
        /// <summary>
        /// Used only for the energy meter password check; the code tests it for null before use.
        /// </summary>
        private readonly CMSession Session;
        private readonly RecloserNode Recloser;
        private readonly Metabase Meta;
        private readonly eLangs Lang;
        private readonly bool DevMode;
        private readonly eBuildTypes BuildType;
        /// <summary>
        /// may be null
        /// </summary>
        private readonly eWellknownObjects[] InitiallySelected;
        /// <summary>
        /// Filled on the worker thread in worker_DoWork and read on the UI thread in
        /// worker_RunWorkerCompleted, after the work has finished.
        /// </summary>
        private readonly List<int> _initiallySelectedBlockIds = new List<int>();
        /// <summary>
        /// Filled by CreateDT during the background load; OnAfterCheckNodes asks each entry for
        /// upload warnings.
        /// </summary>
        private readonly List<OBDETO.AllDevices.Base.IDT> DTs;
        /// <summary>
        /// Stays null until worker_DoWork assigns it; frm_Shown uses that null to start the load
        /// only once.
        /// </summary>
        private List<OBDETO.AllDevices.Base.vBlock> Blocks { get; set; }
        /// <summary>
        /// Collects the nodes reported by every created IDT and is passed to SavePreparedFiles when
        /// OK is pressed.
        /// </summary>
        private List<StructTreeNode> NodesSupportedByFw { get; set; }

        /// <summary>
        /// Set by OnAfterCheckNodes when the checked blocks carry counted errors; while true, OK
        /// stays disabled.
        /// </summary>
        private bool _hasErrorsInChecked;
        /// <summary>
        /// Set by OnAfterCheckNodes; OK cannot be enabled while no block is checked.
        /// </summary>
        private bool _someChecked;
       
        /// <summary>
        /// Puts the form in its loading state: the tree, message, confirmation and progress areas
        /// are hidden, and OK is disabled until a valid selection exists.
        /// </summary>
        private frmUploadSettings()
        {
            InitializeComponent();

            bOK.Enabled = false;
            lciBlocks.ContentVisible = false;
            lMessage.Text = null;
            lciMessage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciConfirm.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            NodesSupportedByFw = new List<StructTreeNode>();
        }
        /// <summary>
        /// Chains to the private constructor so the controls are initialised first, then restores
        /// the stored window settings before the fields are set; selected may be null.
        /// </summary>
        public frmUploadSettings(RecloserNode recloser, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, CMSession session, eWellknownObjects[] selected = null)
            : this()
        {
            LoadSettings();
            DTs = new List<OBDETO.AllDevices.Base.IDT>();
            Recloser = recloser;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;
            BuildType = buildType;
            Session = session;
            InitiallySelected = selected;
            LocalizeControls(lang);
        }

        /// <summary>
        /// tlBlocks.GetCheckedNodes fills checkedIds (strict is passed through unchanged). The
        /// bound vBlock list is then filtered by those ids, so the result follows the list order,
        /// not the tree order.
        /// </summary>
        public OBDETO.AllDevices.Base.vBlock[] GetCheckedBlocks(bool strict = true)
        {
            List<int> checkedIds = new List<int>();
            tlBlocks.GetCheckedNodes(tlBlocks.Nodes, checkedIds, strict);
            var list = (bsBlocks.DataSource as List<OBDETO.AllDevices.Base.vBlock>);
            var ret = list.Where(o => checkedIds.Contains(o.Id)).ToArray();
            return ret;
        }
        /// <summary>
        /// Walks the tree recursively and keeps only nodes whose state is exactly Checked. An
        /// indeterminate parent is left out, but its checked children are still found through the
        /// recursion; null input gives an empty list.
        /// </summary>
        private List<DevExpress.XtraTreeList.Nodes.TreeListNode> GetCheckedNodes(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            List<DevExpress.XtraTreeList.Nodes.TreeListNode> ret = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            if (nodes == null)
                return ret;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
            {
                if (node.CheckState == CheckState.Checked) ret.Add(node);
                if (node.HasChildren) ret.AddRange(GetCheckedNodes(node.Nodes));
            }
            return ret;
        }
        /// <summary>
        /// OK needs at least one checked block, no counted errors, and either a hidden confirmation
        /// box or a ticked one. For example, a warning with an unticked box keeps OK disabled.
        /// </summary>
        private void ActualizeOKButton()
        {
            bOK.Enabled = _someChecked && !_hasErrorsInChecked && (
                    lciConfirm.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always && ceConfirm.Checked ||
                    lciConfirm.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
        }

        /// <summary>
        /// Recomputes all selection-dependent state: the two flags, the message text, the
        /// confirmation box and the OK button. It runs after every check change and after the
        /// initial programmatic check.
        /// </summary>
        private void OnAfterCheckNodes()
        {
            var checkedBlocks = this.GetCheckedBlocks();

            _someChecked = checkedBlocks.Length > 0;

            int checkedErrorsCount = 0;
            
            foreach (var block in checkedBlocks)
            {
                // Errors in blocks whose struct type is UDDG, Group1, Group2 or Group3 are not
                // added to the count, so they never block OK.
                if (!block.StructTypeAlias.In(
                        Metabase.GetAlias(eSysStructs.UDDG),
                        Metabase.GetAlias(eSysStructs.Group1),
                        Metabase.GetAlias(eSysStructs.Group2),
                        Metabase.GetAlias(eSysStructs.Group3)

                    ))
                    checkedErrorsCount += block.ErrorsCount;
            }
            string message = null;
            if (checkedErrorsCount > 0)
            {
                // Any counted error shows the S163 text filled with the total and takes priority;
                // in that case DT warnings are not gathered.
                message = T.S163.Get(Lang, false).Fill(checkedErrorsCount);
                _hasErrorsInChecked = true;
            }
            else
            {
                _hasErrorsInChecked = false;
                List<string> warnings = new List<string>();
                // The root struct alias plus a dot is stripped, so the DTs receive paths relative
                // to the root. For example, "Root.Prot" becomes "Prot" when the root alias is
                // "Root".
                var prefix = Metabase.GetAlias(OBDETO.AllDevices.RecloserHelper.GetRootStruct(Recloser)) + '.';
                var checkedPaths = checkedBlocks.Select(o => (o.Member as StructTreeNode).FullPath.RemovePrefix(prefix)).ToArray();
               
                // Null entries are skipped. Warnings from all DTs are concatenated in the order
                // the DTs were created.
                foreach (var dt in DTs)
                {
                    if (dt != null)
                    {
                        var dtWarnings = dt.GetUploadSettingsWarnings(checkedPaths);
                        if (dtWarnings != null && dtWarnings.Length > 0)
                        {
                            warnings.AddRange(dtWarnings);
                        }
                    }
                }

                if (warnings.Count > 0)
                {
                    // Warnings are separated by a blank line in the label.
                    message = warnings.Join("\r\n\r\n");
                }
            }
            lMessage.Text = message;
            lciMessage.Visibility = message.IsEmpty()
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // The confirmation box appears only for warnings without errors. Hiding it also
            // unticks it, so any later warning needs a fresh confirmation.
            if (!_hasErrorsInChecked && !message.IsEmpty())
                lciConfirm.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else
            {
                lciConfirm.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                ceConfirm.Checked = false;
            }

            ActualizeOKButton();
        }
        /// <summary>
        /// Focuses the node that was just checked, so the focused-row colours chosen in
        /// tlBlocks_NodeCellStyle follow it.
        /// </summary>
        private void tlBlocks_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (e != null && e.Node != null)
                e.Node.TreeList.FocusedNode = e.Node;
            OnAfterCheckNodes();
        }
        /// <summary>
        /// Maps a block's member alias to an index in imgsSettingTypes, matching the key order set
        /// in the designer (EnergyMeter is 8, Group1 to Group4 are 4 to 7). Any other alias gets
        /// -1, meaning no image.
        /// </summary>
        private void tlBlocks_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            var block = tlBlocks.GetDataRecordByNode(e.Node) as OBDETO.AllDevices.Base.vBlock;
            if (block == null)
                return;
            if (block.Member.Alias == "Sys")
            {
                e.NodeImageIndex = 0; //system
            }
            else
                if (block.Member.Alias == "Prot")
                {
                    e.NodeImageIndex = 1; //relay protection settings
                }
                else
                    if (block.Member.Alias == "Comms")
                    {
                        e.NodeImageIndex = 2; //communications settings
                    }
                    else
                        if (block.Member.Alias == "UDDG")
                        {
                            e.NodeImageIndex = 3; //UDDG settings
                        }
                        else
                            if (block.Member.Alias == "EnergyMeter")
                            {
                                e.NodeImageIndex = 8;
                            }
                            else
                                if (block.Member.Alias == "Group1")
                                {
                                    e.NodeImageIndex = 4;
                                }
                                else
                                    if (block.Member.Alias == "Group2")
                                    {
                                        e.NodeImageIndex = 5;
                                    }
                                    else
                                        if (block.Member.Alias == "Group3")
                                        {
                                            e.NodeImageIndex = 6;
                                        }
                                        else
                                            if (block.Member.Alias == "Group4")
                                            {
                                                e.NodeImageIndex = 7;
                                            }
                                            else
                                                e.NodeImageIndex = -1;
        }
        /// <summary>
        /// Counts of zero or less, including the -1 used when no count was found, are shown as
        /// blank cells.
        /// </summary>
        private void tlBlocks_GetNodeDisplayValue(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {
            if (e.Column == colErrorsCount || e.Column == colNotAsCMCount)
            {
                int v = (int)e.Value;
                e.Value = v > 0 ? v.ToString() : null;
            }
        }
        /// <summary>
        /// Only positive counts get custom styling. Top-level rows use size 8, bold for errors, and
        /// the focused row uses lighter colours.
        /// </summary>
        private void tlBlocks_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Column == colErrorsCount || e.Column == colNotAsCMCount)
            {
                int v = (int)e.Node.GetValue(e.Column);
                if (v > 0)
                {
                    bool isFocused = e.Node.TreeList.FocusedNode == e.Node;
                    if (e.Column == colErrorsCount)
                    {
                        e.Appearance.ForeColor = isFocused ? MyColors.Column_ErrorCount_Focused : MyColors.Column_ErrorCount;
                        if (e.Node.Level == 0)
                        {
                            e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, 8, FontStyle.Bold);
                        }
                    }
                    else
                    {
                        if (e.Column == colNotAsCMCount)
                        {
                            if (isFocused)
                                e.Appearance.ForeColor = Color.LightGreen;
                            if (e.Node.Level == 0)
                            {
                                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, 8);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates the settings object for one kind in upload mode, records it in DTs and
        /// NodesSupportedByFw, and then reports precent as progress. It is called only from
        /// worker_DoWork, off the UI thread.
        /// </summary>
        private OBDETO.AllDevices.Base.IDT CreateDT(eWellknownObjects wko, List<OBDETO.AllDevices.Base.vCMInfo> cms, BackgroundWorker wrk, int precent)
        {
            var ret = OBDETO.AllDevices.DTFactory.Create(Recloser.Series, wko, cms, Meta, DevMode, BuildType, AllDevices.Base.eStngsEditMode.Upload, null);
            ret.Create(Lang);
            DTs.Add(ret);
            NodesSupportedByFw.AddRange(ret.GetNodesSupportedByFw());
            wrk.ReportProgress(precent);
            return ret;
        }

        #region worker
        /// <summary>
        /// Runs off the UI thread and reports progress at 10, 30, 60, 80, 90, optionally 97, and
        /// finally 100. Only SC150 and RC10 are handled; any other series throws, and the exception
        /// reaches worker_RunWorkerCompleted as e.Error.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            OBDETO.AllDevices.Base.IDT sys = null, prot = null, comms = null;
            OBDETO.AllDevices.Base.IDT uddg = null, ca = null;
            if (Recloser.Series.In(eDevSeries.SC150, eDevSeries.RC10))
            {
                // Saved settings and the saved CM function configuration feed one shared vCMInfo
                // list, which every IDT below receives.
                var settings = OBDETO.AllDevices.RecloserHelper.LoadSettings(Recloser, eCMSettingsKinds.Saved);
                var cmFuncConf = Recloser.LoadCMFuncConf(eCMSettingsKinds.Saved);
                List<OBDETO.AllDevices.Base.vCMInfo> cms = new List<OBDETO.AllDevices.Base.vCMInfo>();
                OBDETO.AllDevices.RecloserHelper.AddInfo(cms, Recloser, settings, cmFuncConf);
                worker.ReportProgress(10);

                sys = CreateDT(eWellknownObjects.SYS, cms, worker, 30);
                prot = CreateDT(eWellknownObjects.RP, cms, worker, 60);
                comms = CreateDT(eWellknownObjects.COMM, cms, worker, 80);
                uddg = CreateDT(eWellknownObjects.UDDG, cms, worker, 90);

                // The EnergyMeter IDT is created only when CA is supported; otherwise ca stays
                // null and its nodes are skipped further down.
                if (OBDETO.AllDevices.RecloserHelper.IsCASupported(Recloser))
                {
                    ca = CreateDT(eWellknownObjects.EnergyMeter, cms, worker, 97);
                }
            }
            else
            {
                throw new UnsupportedDevSeriesException(Recloser.Series);
            }

            Blocks = new List<OBDETO.AllDevices.Base.vBlock>();

            eSysStructs root = OBDETO.AllDevices.RecloserHelper.GetRootStruct(Recloser);
            var tree = Meta.CreateStructTree(root, Recloser.Series, null, 2);
            // Struct nodes at level 0 are excluded. If none remain, Min throws
            // InvalidOperationException, which surfaces as e.Error.
            var structNodes = tree.Where(o => o.IsTypeOfStruct && o.Level > 0).ToList();
            var minLevel = structNodes.Select(o => o.Level).Min();
            var maxLevel = structNodes.Select(o => o.Level).Max();
            // Levels are processed in ascending order, so a node's parent block is already in
            // Blocks when the node looks it up by ParentNodeId.
            for (int level = minLevel; level <= maxLevel; level++)
            {
                foreach (var n in structNodes.Where(o => o.Level == level))
                {
                    //calc parent
                    OBDETO.AllDevices.Base.vBlock parent = Blocks.FirstOrDefault(o => o.Id == n.ParentNodeId);
                    OBDETO.AllDevices.Base.IDT dt = null;
                    // Picks the IDT from the top-level struct the node belongs to. Nodes under
                    // none of these keep dt null and produce no row.
                    if (StructTreeNode.IsNodeBelongsTo(n, "Sys"))
                        dt = sys;
                    else
                        if (StructTreeNode.IsNodeBelongsTo(n, "Prot"))
                            dt = prot;
                        else
                            if (StructTreeNode.IsNodeBelongsTo(n, "Comms"))
                                dt = comms;
                            else
                                if (StructTreeNode.IsNodeBelongsTo(n, "UDDG"))
                                {
                                    // Only the top UDDG node gets a row; its descendants have a
                                    // parent block and are skipped.
                                    if (parent != null)
                                        continue;
                                    dt = uddg;
                                }
                                else
                                    if (StructTreeNode.IsNodeBelongsTo(n, "EnergyMeter"))
                                    {
                                        // The same applies to EnergyMeter, which is also dropped
                                        // entirely when CA is not supported.
                                        if (!OBDETO.AllDevices.RecloserHelper.IsCASupported(Recloser) || parent != null)
                                            continue;
                                        dt = ca;
                                    }
                    if (dt != null)
                    {
                        // Stays -1 when no matching visible block is found, which
                        // tlBlocks_GetNodeDisplayValue shows as blank.
                        int errorsCnt = -1, sentErrorsCnt = -1;
                        // Top-level rows total the counts over all visible blocks of their IDT.
                        if (level == minLevel)
                        {
                            var blocks = dt.VisibleBlocks;
                            errorsCnt = blocks.Sum(o => o.ErrorsCount);
                            sentErrorsCnt = blocks.Sum(o => o.DifferFromCMCount);
                        }
                        else
                        {
                            // Group rows of the protection IDT read counts by group number parsed
                            // from the alias; for example, "Group3" reads GroupNo_x_Counts[3].
                            if (dt == prot && n.Alias.In("Group1", "Group2", "Group3", "Group4"))
                            {
                                int i = int.Parse(n.Alias.RemovePrefix("Group"));
                                var cntObj = (dt as OBDETO.AllDevices.Prot.IProtDT).GroupNo_x_Counts[i];
                                errorsCnt = cntObj.Errors;
                                sentErrorsCnt = cntObj.DifferFromCM;
                            }
                            else
                            {
                                // Other rows take the cascade counts of the first visible block
                                // with the same alias.
                                var v = dt.VisibleBlocks.Where(o => o.Alias == n.Alias).FirstOrDefault();
                                
                                if (v != null)
                                {
                                    errorsCnt = v.ErrorsCountCascade;
                                    sentErrorsCnt = v.DifferFromCMCountCascade;
                                }
                            }
                        }
                       
                        OBDETO.AllDevices.Base.vBlock block = new OBDETO.AllDevices.Base.vBlock(n.NodeId, n, Lang, parent, errorsCnt, sentErrorsCnt);
                        Blocks.Add(block);
                        // Every block whose IDT kind is in InitiallySelected is remembered, so the
                        // completion handler can pre-check it.
                        if (!InitiallySelected.IsEmpty() && InitiallySelected.Contains(dt.Wko))
                        {
                            _initiallySelectedBlockIds.Add(block.Id);
                        }
                    }
                }
            }

            worker.ReportProgress(100);
        }
        /// <summary>
        /// Raised on the UI thread, so the progress bar can be updated directly.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControl1.EditValue = e.ProgressPercentage;
        }
        /// <summary>
        /// On error, the exception text and stack are shown, and the tree stays hidden. bOK keeps
        /// the disabled state set in the constructor, because _someChecked is still false.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lciProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (e.Error != null)
            {
                lMessage.Text = "<color=red>{0}</color>\r\n{1}".Fill(e.Error.Message, e.Error.ToString());
                lciMessage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciConfirm.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                return;
            }
            if (e.Result is string)
            {
                lMessage.Text = (string)e.Result;
                lciMessage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciConfirm.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                return;
            }

            // Binding happens only here, on the UI thread, after Blocks is complete.
            lciBlocks.ContentVisible = true;
            bsBlocks.DataSource = this.Blocks;
            tlBlocks.ExpandAll();

            if (_initiallySelectedBlockIds.Any())
            {
                // The remembered blocks are checked in code, and OnAfterCheckNodes is then called
                // directly so the message and OK state match the preselection.
                tlBlocks.CheckNodes(_initiallySelectedBlockIds, CheckState.Checked);
                OnAfterCheckNodes();
            }
        }
        #endregion
        #region Events - High level
        private void ceIUnderstandRisk_CheckedChanged(object sender, EventArgs e)
        {
            ActualizeOKButton();
        }
        /// <summary>
        /// Builds full struct paths from the exactly Checked nodes. If none remain, OK still closes
        /// the dialog with DialogResult.OK, but no files are written.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            var nodes = GetCheckedNodes(tlBlocks.Nodes);
            List<string> paths = new List<string>();
            foreach (var node in nodes)
            {
                var v = tlBlocks.GetDataRecordByNode(node) as OBDETO.AllDevices.Base.vBlock;
                
                // An EnergyMeter block is left out when the session supports a meter password and
                // the password check fails. Once the password has been accepted, later checks
                // return early.
                if (v.StructTypeAlias == Metabase.GetAlias(eSysStructs.EnergyMeter) && Session!=null && Session.IsEnergyMeterPasswordSupported &&
                    !CheckEnergyMeterPassword())
                    continue;

                var n = v.Member as StructTreeNode;
                if (n != null)
                {
                    string path = StructTreeNode.GetFullPath(n.Path, v.Alias);
                    paths.Add(path);
                }
            }

            if (paths.Count > 0)
            {
                
                if (Recloser.Series.In(eDevSeries.SC150, eDevSeries.RC10))
                {
                    // Every existing preparing file is removed first, so no preparing file from an
                    // earlier run stays beside the newly saved ones.
                    var settings = OBDETO.AllDevices.RecloserHelper.LoadSettings(Recloser, eCMSettingsKinds.Saved);
                    foreach (var w in Recloser.GetSettingsWKOs())
                    {
                        string fpath = Recloser.GetSettingPath(w, eCMSettingsKinds.Preparing, false);
                        if (System.IO.File.Exists(fpath))
                            System.IO.File.Delete(fpath);
                    }
                    settings.SavePreparedFiles(Recloser, paths.ToArray(), NodesSupportedByFw, Meta);
                    
                }
                else
                {
                    throw new UnsupportedDevSeriesException(Recloser.Series);
                }
                
            }
           
            this.Cursor = Cursors.Default;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false without a live session. It returns true when no meter password is
        /// supported, when the password was already verified, or when the password is empty.
        /// Otherwise it prompts for it, and on success marks the session so later calls skip the
        /// prompt.
        /// </summary>
        private bool CheckEnergyMeterPassword()
        {
            if (Session == null || !Session.IsAlive)
                return false;
            if (!Session.IsEnergyMeterPasswordSupported)
                return true;
            if (Session.IsEnergyMeterPasswordChecked)
                return true;

            if (Session.EnergyMeterPassword.IsEmpty())
                return true;

            var dlg = new dlgCheckPassword(Session.EnergyMeterPassword, T.EnterMeterPassword.Get(Lang, false), Lang);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Session.IsEnergyMeterPasswordChecked = true;
                return true;
            }
            return false;
        }
        #endregion
        #region Events - Low level
        /// <summary>
        /// Starts the background load only if it has not produced Blocks yet and is not already
        /// running; the progress bar is shown for its duration.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            if (Blocks == null && !worker.IsBusy)
            {
                lciProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                worker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Stores the window settings on every close, whether the dialog was confirmed or
        /// cancelled.
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }
        #endregion
        #region Load/Save Settings
        /// <summary>
        /// Applies the stored window settings to this form; the constructor calls it right after
        /// the controls are created.
        /// </summary>
        private void LoadSettings()
        {
            OBDETO.UI.UIS.UISettingsBase.S.ApplyWnd(this);
        }
        private void SaveSettings()
        {
            OBDETO.UI.UIS.UISettingsBase.S.SaveWnd(this);
        }
        #endregion
        #region Local settings methods
        /// <summary>
        /// Replaces the designer captions with text in the given language and points the help
        /// provider at the help file for that language.
        /// </summary>
        private void LocalizeControls(eLangs lang)
        {
            this.lHeader.Text = "<size=+2><b>{0}</b></size><br>{1}".Fill(T.S580.Get(lang, false), T.S581.Get(lang, false));
            this.Text = T.S589.Get(lang, false);

            helpProvider1.HelpNamespace = OBDETO.Data.PathService.GetObdetoHelpPath(lang, true);

            colName.Caption = T.S295.Get(lang, false);
            colLevel.Caption = T.S585.Get(lang, false);
            colErrorsCount.Caption = T.S586.Get(lang, false);
            colNotAsCMCount.Caption = T.Differ_from_CM.Get(lang, false);

            ceConfirm.Text = "<b>{0}</b>".Fill(T.Continue.Get(lang, false));

            bCancel.Text = T.Cancel.Get(lang, false);
            bOK.Text = T.OK.Get(lang, false);
        }
        #endregion
    }
}
