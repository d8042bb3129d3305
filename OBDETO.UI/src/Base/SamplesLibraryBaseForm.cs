/*
 * Hosts a library of samples and folders: a derived form supplies the tree, editor, file filters
 * and texts through virtual hooks, while this class runs the shared commands. Nodes of Tree are
 * bound through bsNodes to tlNodes, which links rows by Id and ParentId. A file is loaded on the
 * background worker from the LoadSamplesTreeArgs that a derived form passes to StartVisualLoad; on
 * success the result becomes Tree. Add, paste after cut, delete, import, rename and accepted edits
 * each write the whole tree through Save. bsNodes_CurrentChanged refreshes every command and the
 * editor panel from the current node, and calls Tree without a null check, so Tree must be set
 * before it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Localization;
using OBDETO.RC5.Enums;
using OBDETO.UI.UIS;
using MellaVan.Data;
using MellaVan.Data.DAL;
using CYDENOR.Common;


namespace OBDETO.UI.Base
{
    public partial class SamplesLibraryBaseForm : Form
    {
        /// <summary>
        /// When non-empty, Save writes here, with true as the second Save argument, instead of to
        /// PrimaryLibPath.
        /// </summary>
        protected readonly string SecondaryLibPath;
        /// <summary>
        /// Metabase given to the protected constructor and kept for derived forms.
        /// </summary>
        protected readonly Metabase Meta;
        /// <summary>
        /// Adds the suffix to the window header in GetHeaderText and, with the build type, decides
        /// whether the language selector is shown.
        /// </summary>
        protected readonly bool DevMode;
        /// <summary>
        /// Created by UiHelper over this form; shown in place of layoutControl1 while a load with
        /// arguments runs, and fed by worker_ProgressChanged.
        /// </summary>
        private readonly ProgressBarControl progress;
        /// <summary>
        /// Set when the search text goes from non-empty to empty; beSearch_EditValueChanged clears
        /// it after re-applying the saved tree state once.
        /// </summary>
        private bool _restoreTreeAfterSearch;

        /// <summary>
        /// Only reachable through this() in the protected constructor, so every instance builds the
        /// controls before any field is assigned.
        /// </summary>
        private SamplesLibraryBaseForm()
        {
            InitializeComponent();
            // Needs the controls from InitializeComponent, because the bar is placed on this form.
            progress = UiHelper.CreateInitialProgressBar(this);
            UiHelper.InitLangSelector(repoICB_Lang, components, false);
            
            // HelpTopicId is virtual and is read during base construction, so an override runs
            // before the derived constructor body and must not depend on derived fields.
            helpProvider1.SetHelpKeyword(this, HelpTopicId.ToString());
            helpProvider1.SetHelpNavigator(this, HelpNavigator.TopicId);
        }

        /// <summary>
        /// Readonly fields can only be set here. The order matters: settings are applied first, and
        /// LocalizeControls comes last because the header text reads both DevMode and Lang.
        /// </summary>
        protected SamplesLibraryBaseForm(string primaryLibPath, string secondaryLibPath,
            Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType) : this()
        {
            LoadSettings();
            PrimaryLibPath = primaryLibPath;
            SecondaryLibPath = secondaryLibPath;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;
            beiLang.Visibility = UiHelper.LangSelectorVisibility(devMode, buildType);
            LocalizeControls(lang);
            // A caller that fixes the library file also hides and disables Open file, so the path
            // cannot be switched from this form.
            if (!Helper.IsEmpty(primaryLibPath))
            {
                bbiOpenFile.Enabled = false;
                bbiOpenFile.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Replaced by the path chosen in Save's dialog and by PrimaryPath after a successful load.
        /// </summary>
        protected string PrimaryLibPath { get; private set; }
        protected eLangs Lang { get; private set; }
        protected virtual int HelpTopicId { get { return 1; } }
        /// <summary>
        /// Null until CreateEmptyTree runs or a load with arguments completes.
        /// </summary>
        private SamplesTree Tree { get; set; }

        /// <summary>
        /// Any current item that is not a SamplesTreeNode, and any IndexOutOfRangeException from
        /// the binding source, yields null, which callers treat as no selection.
        /// </summary>
        private SamplesTreeNode CurrentNode
        {
            get
            {
                try { return bsNodes.Current as SamplesTreeNode; }
                catch (IndexOutOfRangeException) { return null; }
            }
        }

        /// <summary>
        /// The base returns null, yet AddEditorControl, bbiEdit_ItemClick and
        /// bsNodes_CurrentChanged call it for samples without a check, so forms that show samples
        /// must override it.
        /// </summary>
        protected virtual ISampleEditor SampleEdit { get { return null; } }

        /// <summary>
        /// Placeholder defaults; derived forms override these to give the header, dialog filters,
        /// file names and the pattern for new sample names.
        /// </summary>
        protected virtual string GetHeader() { return "?"; }
        protected virtual string GetFileFilter() { return "?"; }
        protected virtual string GetExportFileFilter(SamplesTreeNode expNode) { return GetFileFilter(); }
        protected virtual string GetDefaultExt() { return "?"; }
        protected virtual string GetDefaultFilename() { return "?"; }
        /// <summary>
        /// Used for the root's name by CreateSamplesRootAndFocusTree when no PrimaryLibPath is set.
        /// </summary>
        protected virtual TDict GetTreeRootName() { return T.NULL; }
        protected virtual string GetNewSampleNamePattern() { return "?"; }
        /// <summary>
        /// Also used by Export and Import to build temporary trees, so an override must return a
        /// new tree on every call.
        /// </summary>
        protected virtual SamplesTree CreateTree() { return null; }
        protected virtual void ActualizeSamplesPreview(SamplesTree tree) { }
        protected virtual void OnFormShown(object sender, EventArgs e) { }
        /// <summary>
        /// bbiOpenFile_ItemClick passes the result to StartVisualLoad; null makes the worker run
        /// without loading anything.
        /// </summary>
        protected virtual LoadSamplesTreeArgs CreateLoadArgs(string path) { return null; }

        /// <summary>
        /// Starts a layout update that only AddEditorControl ends, so the two must be called as a
        /// pair with this one first.
        /// </summary>
        protected void RemoveEditorControl()
        {
            layoutControl1.BeginUpdate();
            lciSampleEditor.Control = null;
            layoutControl1.Controls.Remove(ctrlEditor);
            ctrlEditor.Dispose();
            ctrlEditor = null;
        }

        /// <summary>
        /// Gives the new control the placeholder's location, name, size and tab index so the layout
        /// item hosts it in the same place.
        /// </summary>
        protected void AddEditorControl(UserControl ctrl)
        {
            ctrl.Location = new Point(301, 7);
            ctrl.Name = "ctrlEditor";
            ctrl.Size = new Size(377, 498);
            ctrl.TabIndex = 12;

            layoutControl1.Controls.Add(ctrl);
            lciSampleEditor.Control = ctrl;

            // Closes the layout update opened in RemoveEditorControl.
            layoutControl1.EndUpdate();
            // SampleEdit must already return the new editor here; each call adds another pair of
            // handlers.
            SampleEdit.OnAcceptChanges += ctrlEditor_OnAcceptChanges;
            SampleEdit.OnCancelChanges += ctrlEditor_OnCancelChanges;
        }

        /// <summary>
        /// Starts with an empty tree from CreateTree, without a file or the worker.
        /// </summary>
        protected void CreateEmptyTree()
        {
            Tree = CreateTree();
            // Tree is assigned first because setting the value can raise beiLang_EditValueChanged,
            // which reads Tree.
            beiLang.EditValue = Lang;
            bsNodes.DataSource = Tree.Nodes;
            tlNodes.Focus();
            // Called directly, so the commands and the editor panel match the new tree.
            bsNodes_CurrentChanged(null, null);
        }

        protected void CreateSamplesRootAndFocusTree()
        {
            // Without a library path the root is named from GetTreeRootName; otherwise its
            // Translation is built from PrimaryLibPath.
            var prmTranslation = Helper.IsEmpty(PrimaryLibPath)
                ? new Translation(GetTreeRootName())
                : new Translation(PrimaryLibPath, null, null, null, null, null);
            var node = SamplesRoot.Create(prmTranslation, Lang);
            Tree.AddNode(node);
            // The tree list only shows the added node after its data source is reloaded.
            tlNodes.RefreshDataSource();
            bsNodes_CurrentChanged(null, null);
        }

        /// <summary>
        /// Returns true with a null message when there is no tree; otherwise Tree.ValidateName
        /// returns null for a valid name or the error text.
        /// </summary>
        protected bool ValidateName(string newName, string nodeId, string parentId, eDevSeries? series,
            out string errMsg)
        {
            errMsg = null;
            if (Tree != null)
                errMsg = Tree.ValidateName(newName, nodeId, parentId, series);
            return errMsg == null;
        }

        private string GetHeaderText()
        {
            string text = GetHeader();
            if (DevMode)
                text += T.DevMode_WndHdrSuffix.Get(Lang, false);
            return text;
        }

        /// <summary>
        /// Writes a subtree into a new file. A non-root node goes in as a clone with ParentId null,
        /// followed by clones of the nodes that Tree.GetChilds returns. For the root only those
        /// nodes are written, and its direct children lose their ParentId. Example: root R holds
        /// folder F with sample S; exporting R writes F with no parent and S under F, and exporting
        /// F writes the same two nodes.
        /// </summary>
        protected virtual void Export(SamplesTreeNode expNode, string path)
        {
            SamplesTree tmp = CreateTree();
            if (!(expNode is SamplesRoot))
            {
                SamplesTreeNode root = expNode.Clone();
                root.ParentId = null;
                tmp.AddNode(root);
            }
            SamplesTreeNode[] childs = Tree.GetChilds(expNode, true);
            foreach (SamplesTreeNode node in childs)
            {
                SamplesTreeNode clone = node.Clone();
                if (expNode is SamplesRoot && clone.ParentId == expNode.Id)
                    clone.ParentId = null;
                tmp.AddNode(clone);
            }
            // Uses false as the second argument, as Save does for the primary file.
            tmp.Save(path, false);
        }

        /// <summary>
        /// Loads the file into a temporary tree and refreshes previews for the current language.
        /// Returns null when the file gives no nodes; bbiImport_ItemClick treats null and empty
        /// alike and places the nodes itself through Tree.ImportNodes.
        /// </summary>
        protected virtual IEnumerable<SamplesTreeNode> Import(string path, SamplesTreeNode targetNode)
        {
            SamplesTree tmp = CreateTree();
            tmp.Load(path, null);
            if (tmp.Nodes != null && tmp.Nodes.Count() > 0)
            {
                ActualizeSamplesPreview(tmp);
                return tmp.Nodes;
            }
            return null;
        }
        
        /// <summary>
        /// Writes the whole tree. With no primary path the user must choose a file first;
        /// cancelling the dialog returns without saving. Failures are shown, not rethrown, so
        /// callers go on with their refresh.
        /// </summary>
        private void Save()
        {
            if (Helper.IsEmpty(PrimaryLibPath))
            {
                saveFileDialog1.Filter = GetFileFilter();
                saveFileDialog1.DefaultExt = GetDefaultExt();
                saveFileDialog1.FileName = GetDefaultFilename();
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    PrimaryLibPath = saveFileDialog1.FileName;
                else
                    return;
            }
            try
            {
                if (Helper.IsEmpty(SecondaryLibPath))
                    Tree.Save(PrimaryLibPath, false);
                else
                    Tree.Save(SecondaryLibPath, true);
                // Refreshes the command states once the write succeeds.
                bsNodes_CurrentChanged(null, EventArgs.Empty);
            }
            catch (Exception e)
            {
                frmError.ShowError(T.Library_save_error.Get(Lang, false), e);
            }
        }

        /// <summary>
        /// Clipboard commands are enabled only while the tree list has focus and Tree allows them
        /// for the current node.
        /// </summary>
        private void ToggleClipboardCommands()
        {
            bool isTreeFocused = tlNodes.Focused && Tree != null;
            bbiCopy.Enabled = isTreeFocused && Tree.CanCopy(CurrentNode);
            bbiPaste.Enabled = isTreeFocused && Tree.CanPaste(CurrentNode);
            bbiCut.Enabled = isTreeFocused && Tree.CanCut(CurrentNode);
        }

        /// <summary>
        /// Turns every library command off or on; Open file is not included and stays usable.
        /// </summary>
        private void ToggleLoading(bool loading)
        {
            bbiNewSample.Enabled = !loading;
            bbiNewFolder.Enabled = !loading;
            bbiCut.Enabled = !loading;
            bbiCopy.Enabled = !loading;
            bbiPaste.Enabled = !loading;
            bbiEdit.Enabled = !loading;
            bbiDelete.Enabled = !loading;
            bbiImport.Enabled = !loading;
            bbiExport.Enabled = !loading;
            beiLang.Enabled = !loading;
        }

        private void ActualizeEditButton()
        {
            bbiEdit.Enabled = Tree != null && Tree.CanEdit(CurrentNode);
        }

        /// <summary>
        /// Ignored while a load runs. With null arguments the worker still runs, but the tree stays
        /// visible and no progress bar is shown.
        /// </summary>
        protected void StartVisualLoad(LoadSamplesTreeArgs args)
        {
            if (worker.IsBusy)
                return;

            if (args != null)
            {
                layoutControl1.Visible = false;
                progress.EditValue = 0;
                progress.Visible = true;
            }

            ToggleLoading(true);
            worker.RunWorkerAsync(args);
        }

        /// <summary>
        /// ToggleLoading(false) enables every command, and ToggleClipboardCommands narrows the
        /// clipboard ones; the rest are narrowed only on success, when bsNodes_CurrentChanged runs.
        /// </summary>
        private void StopVisualLoading()
        {
            progress.Visible = false;
            progress.EditValue = 0;
            layoutControl1.Visible = true;
            ToggleLoading(false);
            ToggleClipboardCommands();
        }

        /// <summary>
        /// Runs off the UI thread, so it must not touch controls. The arguments are stored as the
        /// result first, so completion receives the same object carrying PrimaryPath and Result.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = e.Argument as LoadSamplesTreeArgs;
            e.Result = args;

            if (args != null)
                args.Load(worker);

            // Set when frm_FormClosing requested cancellation while Load ran.
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progress.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Reading e.Result throws when the work was cancelled or failed, so both checks must stay
        /// before it.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StopVisualLoading();
            if (e.Cancelled)
                return;

            if (e.Error != null)
            {
                frmError.ShowError(T.Loading_error.Get(Lang, false), e.Error);
                return;
            }

            var args = e.Result as LoadSamplesTreeArgs;
            if (args != null)
            {
                PrimaryLibPath = args.PrimaryPath;
                Tree = args.Result;
                // Raises beiLang_EditValueChanged, which takes Lang from Tree.Lang, finds the two
                // equal and only relocalizes the controls.
                beiLang.EditValue = Tree.Lang;
                bsNodes.DataSource = Tree == null ? null : Tree.Nodes;
                // Re-applies the stored tree state when one exists; otherwise expands only the
                // top-level nodes.
                if (UIS != null)
                    UIS.ApplyTree(tlNodes);
                else
                    foreach (TreeListNode node in tlNodes.Nodes)
                        node.Expanded = true;
                tlNodes.Focus();
                bsNodes_CurrentChanged(null, null);
                Text = GetHeaderText();
            }
        }

        /// <summary>
        /// New samples go into the current folder, into the parent folder of the current node, or
        /// to the top level when neither is a folder. Example: with sample S in folder F focused,
        /// the new sample is added to F, saved, focused and then opened in the editor by the Edit
        /// click.
        /// </summary>
        private void bbiNewSample_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Tree.CanCreateSample(CurrentNode))
                return;

            SamplesFolder parent = null;
            if (CurrentNode is SamplesFolder)
                parent = (SamplesFolder) CurrentNode;
            else if (CurrentNode != null)
                parent = Tree.GetParent(CurrentNode) as SamplesFolder;

            SamplesTreeNode node = Tree.NewSample(GetNewSampleNamePattern(), parent);
            AddTreeNode(node);
            bsNodes_CurrentChanged(null, null);
            bbiEdit.PerformClick();
        }

        /// <summary>
        /// The folder goes into the current node when it may hold folders, otherwise into that
        /// node's parent; nothing is created when neither may.
        /// </summary>
        private void bbiNewFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            var parent = CurrentNode;
            if (!Tree.CanContainsFolder(CurrentNode))
            {
                parent = Tree.GetParent(CurrentNode);
                if (!Tree.CanContainsFolder(parent))
                    return;
            }
            SamplesFolder node = Tree.NewFolder(T.NewFolder.Get(Lang, false), parent);
            AddTreeNode(node);
        }

        /// <summary>
        /// The file is loaded on the worker; Tree is replaced only when the load succeeds.
        /// </summary>
        private void bbiOpenFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            openFileDialog1.Filter = GetFileFilter();
            openFileDialog1.DefaultExt = GetDefaultExt();
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadSamplesTreeArgs args = CreateLoadArgs(openFileDialog1.FileName);
                StartVisualLoad(args);
            }
        }

        /// <summary>
        /// Clears the mark on any earlier clipboard node so only one node is greyed. Nothing moves
        /// until Paste, which re-parents the marked node.
        /// </summary>
        private void bbiCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Tree.ClipboardNode != null)
                Tree.ClipboardNode.IsCutted = false;

            if (CurrentNode != null)
            {
                Tree.ClipboardNode = CurrentNode;
                Tree.ClipboardNode.IsCutted = true;
                ToggleClipboardCommands();
                tlNodes.Refresh();
            }
        }

        /// <summary>
        /// Clears any cut mark, so a later Paste clones the node instead of moving it.
        /// </summary>
        private void bbiCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Tree.ClipboardNode != null)
                Tree.ClipboardNode.IsCutted = false;

            if (CurrentNode != null)
            {
                Tree.ClipboardNode = CurrentNode;
                Tree.ClipboardNode.IsCutted = false;
                ToggleClipboardCommands();
                tlNodes.Refresh();
            }
        }

        /// <summary>
        /// A cut node is moved under the current node, or to the top level when CanPasteTo refuses,
        /// and the clipboard is emptied. A copied node is cloned by Tree.PasteNode and stays on the
        /// clipboard, so it can be pasted again.
        /// </summary>
        private void bbiPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Tree == null || !Tree.CanPaste(CurrentNode))
                return;

            try
            {
                if (Tree.ClipboardNode.IsCutted)
                {
                    // Read before the refresh, which can change the binding source's current item,
                    // so focus can return to this node.
                    string focusedNodeId = CurrentNode.Id;
                    Tree.ClipboardNode.ParentId = Tree.CanPasteTo(CurrentNode) ? CurrentNode.Id : null;
                    Tree.ClipboardNode.IsCutted = false;
                    Tree.ClipboardNode = null;
                    Save();
                    tlNodes.RefreshDataSource();
                    SetFocusedNode(focusedNodeId);
                }
                else
                {
                    var clone = Tree.PasteNode(CurrentNode);
                    AddTreeNode(clone);
                }
            }
            catch (Exception ex)
            {
                frmError.ShowError(T.CantPaste.Get(Lang, false), ex);
            }
        }

        private void bbiEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Tree != null && Tree.CanEdit(CurrentNode))
            {
                // Folders are renamed in place; Editable is switched on only here and switched off
                // again by tlNodes_HiddenEditor.
                if (CurrentNode is SamplesFolder)
                {
                    CurrentNode.BeginEdit();
                    tlNodes.OptionsBehavior.Editable = true;
                    tlNodes.ShowEditor();
                }
                else if (Tree.IsSample(CurrentNode))
                {
                    // Samples are edited in the side panel; a sample whose EditValue is non-null
                    // is starred in the tree and listed when the form closes.
                    CurrentNode.BeginEdit();
                    SampleEdit.SetValue(CurrentNode);
                }
                ActualizeEditButton();
            }
        }

        /// <summary>
        /// The suggested file name is the node's text, or the default name when that is empty, with
        /// invalid path characters replaced by '_'; the default extension is cleared so the chosen
        /// filter decides it.
        /// </summary>
        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            SamplesTreeNode expNode = CurrentNode;
            if (expNode != null)
            {
                saveFileDialog1.Filter = GetExportFileFilter(expNode);
                saveFileDialog1.DefaultExt = "";
                var fileName = expNode.ToString();
                if (Helper.IsEmpty(fileName))
                    fileName = GetDefaultFilename();
                saveFileDialog1.FileName = Helper.ReplaceInvalidPathChars(fileName, '_');

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        Export(expNode, saveFileDialog1.FileName);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        frmError.ShowError(T.Export_error.Get(Lang, false), ex);
                    }
                }
            }
        }

        /// <summary>
        /// The target is taken before the dialog opens; nodes are placed under it by
        /// Tree.ImportNodes, then the tree is reloaded and saved.
        /// </summary>
        private void bbiImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            SamplesTreeNode targetNode = CurrentNode;
            openFileDialog1.Filter = GetFileFilter();
            openFileDialog1.FileName = "";
            openFileDialog1.DefaultExt = GetDefaultExt();

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var path = openFileDialog1.FileName;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    IEnumerable<SamplesTreeNode> nodes = Import(path, targetNode);
                    if (nodes == null || nodes.Count() == 0)
                    {
                        Cursor = Cursors.Default;
                        XtraMessageBox.Show(T.No_data_to_import.Get(Lang, false), "", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                    Tree.ImportNodes(nodes, targetNode);
                    tlNodes.RefreshDataSource();
                    Save();
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    frmError.ShowError(T.Import_error.Get(Lang, false), ex);
                }
            }
        }

        private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Does nothing while the inline editor is open, so the Delete key keeps editing text
            // there.
            if (tlNodes.ActiveEditor != null)
                return;

            SamplesTreeNode node = CurrentNode;
            if (!Tree.CanDelete(node))
                return;

            if (tlNodes.FocusedNode == null)
                return;
            
            // The node above is captured before deletion so focus has somewhere to go; when there
            // is none, the states are refreshed for whatever becomes current.
            TreeListNode prevNode = tlNodes.FocusedNode != null ? tlNodes.FocusedNode.PrevVisibleNode : null;
            if (node != null)
            {
                DialogResult rslt = XtraMessageBox.Show(
                    Helper.Fill(T.S103.Get(Lang, false), node),
                    T.S104.Get(Lang, false),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (rslt == DialogResult.Yes)
                {
                    try
                    {
                        Tree.DeleteNode(node);
                        tlNodes.RefreshDataSource();
                        Save();
                        if (prevNode != null)
                            tlNodes.SetFocusedNode(prevNode);
                        else
                            bsNodes_CurrentChanged(null, EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        frmError.ShowError(T.S105.Get(Lang, false), ex);
                    }
                }
            }
        }


        /// <summary>
        /// Cancelling here stops the item from running for that keystroke.
        /// </summary>
        private void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            if (!tlNodes.Focused) // command keys must be triggered only when tree is focused
            {
                e.Cancel = true;
                return;
            }
            if (e.Shortcut.Key == Keys.Delete && tlNodes.ActiveEditor != null)
                // command key Del must not be working when editor is shown (so you can correct text)
                e.Cancel = true;
        }

        /// <summary>
        /// Makes the binding source re-read the current item, then refreshes commands and the
        /// editor.
        /// </summary>
        private void RefreshCurrentNode()
        {
            bsNodes.ResetCurrentItem();
            bsNodes_CurrentChanged(null, null);
        }

        /// <summary>
        /// Indexes follow the image list keys: 0 folder, 1 open folder, 2 empty sample, 3 sample
        /// with content, plus 4 for the read-only version of each; 8 and 9 are the user folder.
        /// Example: an expanded read-only folder with children gets 1 + 4 = 5. The root gets no
        /// image, and the user folder never gets the read-only offset.
        /// </summary>
        private void tlNodes_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            var node = tlNodes.GetDataRecordByNode(e.Node) as SamplesTreeNode;

            if (node is SamplesRoot)
            {
                e.NodeImageIndex = -1;
                return;
            }
            if (node is SamplesFolder)
            {
                if (Tree != null && Tree.IsMySamplesFolder(node))
                {
                    if (e.Node.Expanded && e.Node.HasChildren)
                        e.NodeImageIndex = 9;
                    else
                        e.NodeImageIndex = 8;
                    return;
                }
                if (e.Node.Expanded && e.Node.HasChildren)
                    e.NodeImageIndex = 1;
                else
                    e.NodeImageIndex = 0;
                if (node.ReadOnly)
                    e.NodeImageIndex += 4;
            }
            else if (Tree.IsSample(node))
            {
                e.NodeImageIndex = node.IsEmpty ? 2 : 3;
                if (node.ReadOnly)
                    e.NodeImageIndex += 4;
            }
            else
            {
                e.NodeImageIndex = -1;
            }
        }

        /// <summary>
        /// Focus changes enable or disable the clipboard commands, so the states are recomputed.
        /// </summary>
        private void tlNodes_GotFocus(object sender, EventArgs e)
        {
            bsNodes_CurrentChanged(null, null);
        }

        private void tlNodes_LostFocus(object sender, EventArgs e)
        {
            bsNodes_CurrentChanged(null, null);
        }

        /// <summary>
        /// Greys out the node marked by Cut until it is pasted or the mark is cleared.
        /// </summary>
        private void tlNodes_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == null || e.Column == null)
                return;

            var node = tlNodes.GetDataRecordByNode(e.Node) as SamplesTreeNode;
            if (node == null)
                return;

            if (node.IsCutted)
                e.Appearance.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Only samples open on double-click; folders keep the tree's own expand behaviour.
        /// </summary>
        private void tlNodes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var tree = sender as TreeList;
            TreeListHitInfo hitInfo = tree.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
            {
                SamplesTreeNode node = tree.GetDataRecordByNode(hitInfo.Node) as SamplesTreeNode;

                if (node != null && Tree.IsSample(node))
                    bbiEdit.PerformClick();
            }
        }

        /// <summary>
        /// The context menu appears only when the right-click lands on a node.
        /// </summary>
        private void tlNodes_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!tlNodes.Focused)
                    tlNodes.Focus();

                TreeListHitInfo hitInfo = tlNodes.CalcHitInfo(new Point(e.X, e.Y));
                if (hitInfo != null && hitInfo.Node != null)
                    popupMenu1.ShowPopup(Cursor.Position);
            }
        }

        /// <summary>
        /// Focuses the node under the pointer for any button, so the context menu and commands act
        /// on the clicked node.
        /// </summary>
        private void tlNodes_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo info = tlNodes.CalcHitInfo(new Point(e.X, e.Y));
            if (info != null && info.Node != null)
                tlNodes.FocusedNode = info.Node;
        }

        /// <summary>
        /// Enter without modifiers toggles the focused node's expansion when it has children and no
        /// editor is open.
        /// </summary>
        private void tlNodes_KeyDown(object sender, KeyEventArgs e)
        {
            if (!tlNodes.Focused)
                return;

            if (tlNodes.FocusedNode != null && CurrentNode != null && tlNodes.ActiveEditor == null && e.KeyCode == Keys.Return 
                && !e.Control && !e.Alt && !e.Shift && tlNodes.FocusedNode.HasChildren)
            {
                bool expanded = tlNodes.FocusedNode.Expanded;
                tlNodes.FocusedNode.Expanded = !expanded;
            }
        }

        /// <summary>
        /// Only the name column is checked; a name refused by Tree.ValidateName marks the value
        /// invalid and shows its message as the error.
        /// </summary>
        private void tlNodes_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (CurrentNode == null)
                return;
            if (tlNodes.FocusedColumn == colName)
            {
                string msg = Tree.ValidateName(e.Value as string, CurrentNode.Id, CurrentNode.ParentId,
                    CurrentNode.DevSeries);
                if (msg != null)
                {
                    e.ErrorText = msg;
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Any closed editor makes the tree read-only again, so inline editing only starts from the
        /// Edit command.
        /// </summary>
        private void tlNodes_HiddenEditor(object sender, EventArgs e)
        {
            tlNodes.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// The new name is set for the current language on the node's edit value, accepted, copied
        /// to the displayed name and saved at once.
        /// </summary>
        private void tlNodes_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colName)
            {
                try
                {
                    if (CurrentNode != null)
                    {
                        CurrentNode.EditValue.Name.SetText(e.Value as string, Lang);
                        CurrentNode.AcceptChanges();
                        CurrentNode.ActualizeNodeName(Lang);
                        Save();
                    }
                }
                catch (Exception ex)
                {
                    frmError.ShowError("Rename error", ex);
                }
            }
        }

        /// <summary>
        /// Folders always sort before samples: in ascending order a folder against a sample gives
        /// -1, in descending order 1, whatever their names. Nodes of the same kind are compared on
        /// NodeName by StringLogicalComparer.
        /// </summary>
        private void tlNodes_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            if (e.Column == colName)
            {
                var node1 = tlNodes.GetDataRecordByNode(e.Node1) as SamplesTreeNode;
                var node2 = tlNodes.GetDataRecordByNode(e.Node2) as SamplesTreeNode;
                bool isNode1Folder = node1 is SamplesFolder;
                bool isNode2Folder = node2 is SamplesFolder;

                if (isNode1Folder && !isNode2Folder)
                {
                    e.Result = e.SortOrder == SortOrder.Ascending ? -1 : 1;
                    return;
                }
                if (!isNode1Folder && isNode2Folder)
                {
                    e.Result = e.SortOrder == SortOrder.Ascending ? 1 : -1;
                    return;
                }
                if (e.SortOrder != SortOrder.None)
                    e.Result = StringLogicalComparer.Compare(node1.NodeName, node2.NodeName);
            }
        }


        /// <summary>
        /// Handled overrides the built-in filter; with empty search text every node is visible.
        /// </summary>
        private void tlNodes_FilterNode(object sender, FilterNodeEventArgs e)
        {
            SamplesTreeNode node = tlNodes.GetDataRecordByNode(e.Node) as SamplesTreeNode;
            if (node != null)
            {
                bool visible = true;
                if (!Helper.IsEmpty(beSearch.Text))
                    visible &= MatchPattern(e.Node, beSearch.Text, Lang);
                e.Node.Visible = visible;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds a star to samples that have pending edits.
        /// </summary>
        private void tlNodes_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            var node = tlNodes.GetDataRecordByNode(e.Node) as SamplesTreeNode;
            if (node != null && Tree.IsSample(node) && node.EditValue != null)
                e.Value = node.NodeName + "*";
        }

        /// <summary>
        /// Hides context menu links whose items are disabled.
        /// </summary>
        private void TogglePopupMenuItems()
        {
            foreach (LinkPersistInfo info in popupMenu1.LinksPersistInfo)
                if (info.Link != null)
                    info.Link.Visible = info.Item.Enabled;
        }

        /// <summary>
        /// Called directly with null arguments after most changes, so it acts as the general
        /// refresh. The editor panel is filled and shown for samples and hidden for folders or no
        /// selection; for any other node it keeps its visibility.
        /// </summary>
        private void bsNodes_CurrentChanged(object sender, EventArgs e)
        {
            var node = CurrentNode;
            bbiNewFolder.Enabled = Tree.CanCreateFolder(node);
            bbiNewSample.Enabled = Tree.CanCreateSample(node);
            ToggleClipboardCommands();
            ActualizeEditButton();
            bbiDelete.Enabled = Tree.CanDelete(node);
            bbiExport.Enabled = Tree.CanExport(node);
            bbiImport.Enabled = Tree.CanImportInto(node);

            if (Tree.IsSample(node))
            {
                SampleEdit.SetValue(node);
                lciSampleEditor.ContentVisible = true;
            }
            else if (node is SamplesFolder)
            {
                lciSampleEditor.ContentVisible = false;
            }
            else if (node == null)
            {
                lciSampleEditor.ContentVisible = false;
            }
        }

        private void beiLang_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared selector falls back to the default language value.
            Lang = beiLang.EditValue == null ? default(eLangs) : (eLangs) beiLang.EditValue;
            Cursor = Cursors.WaitCursor;
            LocalizeControls(Lang);
            // Previews are rebuilt only when the tree's language really changes.
            if (Tree != null && Tree.Lang != Lang)
            {
                Tree.Lang = Lang;
                ActualizeSamplesPreview(Tree);
                tlNodes.Refresh();
                bsNodes_CurrentChanged(null, null);
            }
            Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// Finds the node by its Id key; an unknown Id changes nothing.
        /// </summary>
        private void SetFocusedNode(string nodeId, bool doExpand = true)
        {
            TreeListNode newNode = tlNodes.FindNodeByKeyID(nodeId);
            if (newNode != null)
            {
                if (doExpand)
                    newNode.Expanded = true;
                tlNodes.SetFocusedNode(newNode);
            }
        }

        /// <summary>
        /// Saves the tree with the new node, then clears any search text so it is unfiltered when
        /// the new node is focused.
        /// </summary>
        private void AddTreeNode(SamplesTreeNode node)
        {
            Tree.AddNode(node);
            Save();
            tlNodes.RefreshDataSource();
            if (!Helper.IsEmpty(beSearch.Text))
                beSearch.EditValue = null;
            SetFocusedNode(node.Id);
        }
        
        /// <summary>
        /// Case-insensitive substring match on the name in the given language; for example "ab"
        /// matches "Cable".
        /// </summary>
        private static bool MatchPattern(SamplesTreeNode node, string pattern, eLangs lang)
        {
            return node != null && node.Name.GetByLang(lang, false)
                .IndexOf(pattern, StringComparison.OrdinalIgnoreCase) != -1;
        }

        /// <summary>
        /// A node matches if its own name does, or any node below it does; each match expands all
        /// its ancestors. Example: folder F holds "Alpha" and "Beta" and the search is "bet": F
        /// fails, Alpha fails, Beta matches, so F is expanded and stays visible.
        /// </summary>
        private static bool MatchPattern(TreeListNode node, string str, eLangs lang)
        {
            var samplesNode = node.TreeList.GetDataRecordByNode(node) as SamplesTreeNode;
            if (samplesNode == null)
                return false;

            if (MatchPattern(samplesNode, str, lang))
            {
                for (TreeListNode cur = node.ParentNode; cur != null; cur = cur.ParentNode)
                    cur.Expanded = true;
                return true;
            }
            if (!node.HasChildren)
                return false;

            foreach (TreeListNode child in node.Nodes)
                if (MatchPattern(child, str, lang))
                    return true;

            return false;
        }

        /// <summary>
        /// Accepted editor changes are written to file only when the current node is a sample.
        /// </summary>
        private void ctrlEditor_OnAcceptChanges(object sender, EventArgs e)
        {
            if (Tree.IsSample(CurrentNode))
                Save();
        }

        /// <summary>
        /// Re-running the refresh loads the node into the editor again.
        /// </summary>
        private void ctrlEditor_OnCancelChanges(object sender, EventArgs e)
        {
            bsNodes_CurrentChanged(null, EventArgs.Empty);
        }

        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
        }

        /// <summary>
        /// Clearing the search sets the restore flag and, if the focused node matched the old text,
        /// records its Id for the restore. Starting a search saves the tree state first. Changing
        /// one non-empty text to another does neither.
        /// </summary>
        private void beSearch_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var oldText = e.OldValue as string;
            var newText = e.NewValue as string;
            if (!Helper.IsEmpty(oldText) && Helper.IsEmpty(newText))
            {
                _restoreTreeAfterSearch = true;
                if (CurrentNode != null && MatchPattern(CurrentNode, oldText, Lang) && UIS != null)
                    UIS.SelectedNodeId = CurrentNode.Id;
            }
            else if (Helper.IsEmpty(oldText) && !Helper.IsEmpty(newText))
                if (UIS != null)
                    UIS.SaveTree(tlNodes);
        }

        /// <summary>
        /// Filters again, scrolls to the top, then re-applies the saved tree state once after a
        /// search was cleared.
        /// </summary>
        private void beSearch_EditValueChanged(object sender, EventArgs e)
        {
            tlNodes.FilterNodes();
            tlNodes.TopVisibleNodeIndex = 0;
            if (_restoreTreeAfterSearch)
            {
                _restoreTreeAfterSearch = false;
                if (UIS != null)
                    UIS.ApplyTree(tlNodes);
            }
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            OnFormShown(sender, e);
        }

        /// <summary>
        /// While loading, only cancellation is requested; the close goes on and settings are not
        /// saved. Otherwise nodes with pending edits are listed, one name in «» per line; No keeps
        /// the form open, and Yes closes without saving those edits.
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (worker.IsBusy)
            {
                worker.CancelAsync();
                return;
            }

            if (Tree != null)
            {
                var changed = Tree.Nodes.Where(o => o.EditValue != null).ToArray();
                if (changed.Length > 0)
                {
                    string names = Helper.Join(changed.Select(o => Helper.Fill("«{0}»", o.NodeName)), "\r\n");
                    var rslt = XtraMessageBox.Show(
                        T.Discard_changes_and_exist.Get(Lang, false) + "\r\n\r\n" + names,
                        "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (rslt == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            SaveSettings();
        }

        /// <summary>
        /// Repaints the tree so cell styles are applied again.
        /// </summary>
        private void bciColorize_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            tlNodes.Refresh();
        }

        /// <summary>
        /// Applies the stored window placement and tree width; a width of zero or less keeps the
        /// designer's splitter position.
        /// </summary>
        private void LoadSettings()
        {
            if (UIS != null)
            {
                if (UIS.Wnd != null)
                    UIS.Wnd.Apply(this);
                if (UIS.TreeWidth > 0)
                    splitterItem1.X = UIS.TreeWidth;
            }
        }

        /// <summary>
        /// Creates the settings object on first use, then stores the window, the tree state and the
        /// splitter position.
        /// </summary>
        private void SaveSettings()
        {
            if (UIS == null)
                UIS = new UisSamplesLibraryForm();

            UIS.Wnd = UisForm.Create(this);
            UIS.SaveTree(tlNodes);
            UIS.TreeWidth = splitterItem1.X;
        }

        /// <summary>
        /// Captions and hints get the same text; the help file is chosen for the language.
        /// </summary>
        private void LocalizeControls(eLangs lang)
        {
            Text = GetHeaderText();
            beSearch.Properties.NullText = T.TypeNameToSearch.Get(lang, false);
            bbiNewFolder.Caption = bbiNewFolder.Hint = T.Create_new_folder.Get(lang, false);
            bbiNewSample.Caption = bbiNewSample.Hint = T.Create_new.Get(lang, false);
            bbiCut.Caption = bbiCut.Hint = T.Cut.Get(lang, false);
            bbiCopy.Caption = bbiCopy.Hint = T.Copy.Get(lang, false);
            bbiPaste.Caption = bbiPaste.Hint = T.Paste.Get(lang, false);
            bbiEdit.Caption = bbiEdit.Hint = T.Edit.Get(lang, false);
            bbiDelete.Caption = bbiDelete.Hint = T.Delete.Get(lang, false);
            bbiExport.Caption = bbiExport.Hint = T.Export.Get(lang, false);
            bbiImport.Caption = bbiImport.Hint = T.Import.Get(lang, false);
            colName.Caption = T.Name.Get(lang, false);
            if (SampleEdit != null)
                SampleEdit.SetLang(lang);
            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }

        
    }
}
