/*
 * Runs the main form's node tree commands and the background loading that fills the tree. Paste,
 * rename, delete, move, open and add commands act on CurrentNode and ClipboardNode within the
 * shared Tree. Most edits follow the same order: change the nodes, call tlNodes.RefreshDataSource,
 * save the affected database through FDb.Save, then refocus a node. The order of databases is also
 * kept in Settings.Default.DbDirs, which is rewritten on delete and move. StartVisualLoad hands a
 * LoadArgs to the BackgroundWorker, DoWork runs whichever of its load steps are set, and
 * RunWorkerCompleted applies their Result values to the form on completion.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI;
using VeltaRio.Controls;
using VeltaRio.Properties;
using OBDETO.Localization;

namespace VeltaRio.Forms
{
    public partial class frmMain : LocalizedForm
    {
        /// <summary>
        /// Pastes ClipboardNode relative to the focused node in one of three ways: a cut within the
        /// same database only changes ParentId, a cut across databases copies the node and then
        /// deletes the source, and a copy pastes a new node.
        /// </summary>
        void bbiPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            var newpar = CurrentNode;
            
            // The early return sits outside the try, so the cursor has not been changed yet when
            // it is taken.
            if (Tree == null || !Tree.CanPaste(ClipboardNode, newpar)) return;

            try
            {
                // For a cut inside one database, the node keeps its identity and is moved only by
                // pointing ParentId at the new parent.
                if (ClipboardNode.IsCutted)
                {
                    if (ClipboardNode.Db.Id == newpar.Db.Id)
                    {
                        var id = newpar.vId;

                        // When CanPasteToParent is true, the node becomes a sibling of the target
                        // under the target's parent; otherwise it becomes a child of the target.
                        var parentId = FeederTree.CanPasteToParent(ClipboardNode, newpar) ? newpar.GetParent().Id : newpar.Id;

                        ClipboardNode.ParentId = parentId;

                        ClipboardNode.IsCutted = false;

                        // The target and the cut node share a database here, so saving the
                        // target's FDb also stores the new ParentId.
                        newpar.UpdateBase();
                        newpar.FDb.Save();

                        // A cut is used up by one paste, so the clipboard is emptied and a second
                        // paste finds nothing to move.
                        ClipboardNode = null;
                        tlNodes.RefreshDataSource();

                        // The vId read before the move is used to focus the target again after the
                        // refresh.
                        SetFocusedNode(id, true);
                    }
                    else
                    {
                        // Moves a node across databases by copying it into the target's tree and
                        // then deleting the original from its own database.
                        Cursor = Cursors.WaitCursor;
                        ClipboardNode.IsCutted = false;
                        var newNode = Tree.PasteNode(ClipboardNode, newpar);
                        AddTreeNode(newNode);

                        // The source database is captured before DeleteNode so it can still be
                        // saved once the node has been removed.
                        var lastNodeDb = ClipboardNode.FDb;

                        Tree.DeleteNode(ClipboardNode);

                        tlNodes.RefreshDataSource();

                        lastNodeDb.Save();

                        SetFocusedNode(newNode, true);
                        ClipboardNode = null;
                    }
                }
                else
                {
                    // A copy leaves ClipboardNode in place, so the same node can be pasted again
                    // and again.
                    Cursor = Cursors.WaitCursor;
                    var paste = Tree.PasteNode(ClipboardNode, newpar);
                    SetNewNodePos(paste, newpar);
                    AddTreeNode(paste);
                }
            }
            catch (Exception ex)
            {
                frmError.ShowError(T.FailedPasteNode.Get(Lang), ex);
            }
            finally
            {
                // Restores the cursor after both success and failure on every path that entered
                // the try.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Puts the node into rename mode and opens the in-place editor; the tree is made editable
        /// only for this edit.
        /// </summary>
        void bbiRename_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!FeederDatabase.CanRename(CurrentNode)) return;

            CurrentNode.StartRename();
            tlNodes.OptionsBehavior.Editable = true;
            tlNodes.ShowEditor();
        }

        void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // While an in-place editor is open, the command does nothing, so the Delete key acts
            // on the editor text rather than the node.
            if (tlNodes.ActiveEditor != null) return;

            var curNode = CurrentNode;

            if (!FeederDatabase.CanDelete(curNode))
                return;

            if (tlNodes.FocusedNode == null) return;

            if (IsProhibited(curNode)) return;

            // pv is the node to focus after the deletion: the next sibling by Position, or else
            // the previous one, or else the parent. With siblings at positions 1, 2 and 3,
            // deleting 2 focuses 3, deleting 3 focuses 2, and deleting an only child focuses its
            // parent.
            BaseNode pv = null;
            BaseNode[] childs = null;
            var parent = curNode.GetParent();

            if (parent != null)
            {
                childs = parent.GetChilds(false);
            }
            else if (parent == null)
            {
                // Database nodes are at the root and have no parent, so their siblings are the
                // tree nodes whose ParentId is null.
                if (curNode is DatabaseNode || curNode is NotFoundDatabaseNode)
                {
                    childs = Tree.Nodes.Where(o => o.ParentId == null)
                        .ToArray();
                }
            }

            if (childs != null)
            {
                pv = childs.Where(o => o.Position > curNode.Position)
                    .OrderBy(o => o.Position).FirstOrDefault();
                if (pv == null)
                    pv = childs.Where(o => o.Position < curNode.Position)
                        .OrderByDescending(o => o.Position).FirstOrDefault();
            }

            if (pv == null) pv = parent;

            // A database is removed from the saved DbDirs list and from the Tree. Its folder on
            // disk is deleted only when the user ticks that choice in the dialog.
            if (curNode is DatabaseNode)
            {
                var dbNode = (DatabaseNode)curNode;
                dlgDelDBConfirm dlg = new dlgDelDBConfirm(dbNode, Lang);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // DbDirs is null when no directory list has been saved yet, so there is
                        // nothing to remove.
                        if (Settings.Default.DbDirs != null)
                        {
                            Settings.Default.DbDirs.Remove(dbNode.FDb.RootDir);
                            Settings.Default.Save();
                        }
                        if (dlg.DeleteFiles)
                            Helper.DeleteDirectory(dbNode.FDb.RootDir);
                        Tree.RemoveDatabase(dbNode.FDb);
                        tlNodes.RefreshDataSource();
                        RefreshNoDatabasesVisibility();
                        SetFocusedNode(pv, false);
                    }
                    catch (Exception ex)
                    {
                        frmError.ShowError(T.FailedDeleteDatabase.Get(Lang), ex);
                    }
                }
            }
            else if (curNode is NotFoundDatabaseNode) //Отсутствующая БД
            {
                // A database whose folder was not found is only removed from the list and the
                // tree; no files are touched.
                var dbNode = (NotFoundDatabaseNode)curNode;
                var confirmResult = XtraMessageBox.Show(T.DeleteDatabaseMsg.Get(Lang), T.DeleteDatabaseTitle.Get(Lang),
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (confirmResult == DialogResult.Yes)
                {
                    try
                    {
                        if (Settings.Default.DbDirs != null)
                        {
                            Settings.Default.DbDirs.Remove(dbNode.FDb.RootDir);
                            Settings.Default.Save();
                        }
                        Tree.RemoveDatabase(dbNode.FDb);
                        tlNodes.RefreshDataSource();
                        RefreshNoDatabasesVisibility();
                        SetFocusedNode(pv, false);
                    }
                    catch (Exception ex)
                    {
                        frmError.ShowError(T.FailedDeleteNotFoundDatabase.Get(Lang), ex);
                    }
                }
            }
            else if (curNode != null) //Обычный узел
            {
                // For an ordinary node, open forms tied to it are closed first; the as-cast passes
                // null for any node that is not a RecloserNode. The node's database is captured
                // before DeleteNode and saved after the refresh.
                var confirmResult = XtraMessageBox.Show(T.DeleteNodeMsg.Get(Lang).Fill(curNode), T.DeleteNodeTitle.Get(Lang),
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (confirmResult == DialogResult.Yes)
                {
                    try
                    {
                        var cm = curNode.FDb;
                        UiHelper.CloseAllForms(curNode as RecloserNode);
                        Tree.DeleteNode(curNode);
                        tlNodes.RefreshDataSource();
                        cm.Save();
                        SetFocusedNode(pv, false);
                    }
                    catch (Exception ex)
                    {
                        frmError.ShowError(T.FailedDeleteNode.Get(Lang), ex);
                    }
                }
            }
        }

        void bbiExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Application.Exit();
        }

        void bbiOpenFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only file nodes have a document to open; for any other node the command does
            // nothing.
            if (CurrentNode is FileNode)
                CurrentNode.To<FileNode>().OpenDocument();
        }

        /// <summary>
        /// Adds an existing file as a document. If the focused node cannot hold documents, its
        /// parent is tried instead, and the command stops if the parent cannot hold them either.
        /// </summary>
        void bbiAddExistingDocument_ItemClick(object sender, ItemClickEventArgs e)
        {
            var node = CurrentNode;
            var parentNode = node;

            if (FeederDatabase.CanContainsDocument(node) == false && node != null)
            {
                parentNode = node.GetParent();

                if (FeederDatabase.CanContainsDocument(parentNode) == false) return;
            }

            // Builds one "*ext|*ext" filter pair per allowed extension and joins the pairs with
            // "|"; an extension ".pdf" would give "*.pdf|*.pdf".
            openFileDialog1.Filter = Helper.Join(FileNode.AllowedFileExts
                    .Select(o => Helper.Fill("*{0}|*{1}", o, o))
                    , "|");
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var srcFilePath = openFileDialog1.FileName;

                var name = Path.GetFileNameWithoutExtension(srcFilePath);
                var ext = Path.GetExtension(srcFilePath);

                // The file name without its extension becomes the node name, and the document is
                // created in the parent's database from the chosen source path.
                var fnode = parentNode.FDb.NewDocument(name, parentNode, ext, srcFilePath);

                // The new document is positioned relative to the originally focused node, not the
                // parent that holds it.
                SetNewNodePos(fnode, node);
                AddTreeNode(fnode);
            }
        }

        void bbiAddExistingDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Gives the filter "*.telarmdb|*.telarmdb"; the chosen file only identifies its
            // folder, which is what FeederDatabase.Load receives.
            openFileDialog1.Filter = Helper.Fill("*.{0}|*.{0}", "telarmdb");
            openFileDialog1.InitialDirectory = PathService.DefaultDatabasesDir;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var filePath = openFileDialog1.FileName;

                var dir = Path.GetDirectoryName(filePath);

                var db = FeederDatabase.Load(dir);

                // A database that already exists in the Tree is rejected with a warning instead of
                // being added twice.
                if (db != null && Tree.Exists(db))
                {
                    XtraMessageBox.Show(T.AVirtualCustomerWithTheSameNameAlreadyExists.Get(Lang), T.TitleWarning.Get(Lang),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                AddDatabase(db);
            }

        }

        void bbiAttachDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentNode is DatabaseNode)
                ctrlDatabaseBoard1_OnDeatach(new OnDbDeatachEventArgs(CurrentNode as DatabaseNode, false));
        }

        void bbiDiattachDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentNode is DatabaseNode)
            {
                var db = CurrentNode as DatabaseNode;

                // While the database holds any online recloser, the user is prompted to disconnect
                // rather than the database being detached at once.
                if (db.ContainsOnline)
                {
                    ctrlDatabaseBoard.ShowDisconnectReclosersPrompt(db, Lang);
                }
                else
                {
                    ctrlDatabaseBoard1_OnDeatach(new OnDbDeatachEventArgs(db, true));
                }
            }
        }

        /// <summary>
        /// Swaps Position with the nearest database in the chosen direction, then rewrites DbDirs
        /// in the new Position order. With A=0, B=1, C=2, moving C up swaps it with B to give C=1
        /// and B=2, and saves the list as A, C, B.
        /// </summary>
        void MoveDatabaseNode(DatabaseNode dbNode, eMoveDirections direction)
        {
            var Dbs = Tree.GetAll<DatabaseNode>();

            // && binds tighter than ||, so each direction is paired with its own comparison; the
            // first or last database gets an empty array and nothing moves.
            var DbsForMove = Dbs.Where(
                    o => direction == eMoveDirections.Up && o.Position < dbNode.Position || direction == eMoveDirections.Down && o.Position > dbNode.Position)
                .ToArray();

            if (DbsForMove.Length > 0)
            {
                DatabaseNode ptn = null;

                if (direction == eMoveDirections.Up)
                {
                    ptn = DbsForMove.OrderByDescending(o => o.Position).First();
                }
                else if (direction == eMoveDirections.Down)
                {
                    ptn = DbsForMove.OrderBy(o => o.Position).First();
                }

                var pos = dbNode.Position;
                dbNode.Position = ptn.Position;
                ptn.Position = pos;

                var dbDirs = Settings.Default.DbDirs;
                // Uses a new collection when no list has been saved yet, so the rewrite below
                // always has a target.
                if (dbDirs == null) dbDirs = new StringCollection();

                dbDirs.Clear();

                // The list is rebuilt from all database nodes in Position order, so its order
                // matches the tree after the swap.
                var dbDirsArr = Dbs.OrderBy(o => o.Position)
                                                .Select(o => o.FDb.RootDir)
                                                .ToArray();
                dbDirs.AddRange(dbDirsArr);

                Settings.Default.DbDirs = dbDirs;
                Settings.Default.Save();

                tlNodes.RefreshDataSource();
                SetFocusedNode(dbNode, false);
            }
        }

        /// <summary>
        /// Swaps a node's Position with its nearest sibling in the chosen direction and saves the
        /// node's database.
        /// </summary>
        void MoveNode(BaseNode node, eMoveDirections direction)
        {
            if (node == null) return;

            if (node is RecloserNode)
            {
                // A recloser move shows only when the tree is sorted by the position column alone.
                // If several columns are sorted, or the single sorted column is not colPosition,
                // the user is offered to clear sorting, and refusing cancels the move.
                if (tlNodes.SortedColumnCount > 1 ||
                    (tlNodes.SortedColumnCount == 1 && colPosition.SortOrder == System.Windows.Forms.SortOrder.None))
                {
                    if (XtraMessageBox.Show(T.ChangeRecloserPositionMsg.Get(Lang),
                            T.MenuColumnClearSorting.Get(Lang) + "?", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ContextMenuItem_ClearSorting_Click(null, EventArgs.Empty);
                    }
                    else
                    {
                        return;
                    }
                }
            }

            var sp = node.GetParent();
            // A node without a parent cannot be moved here; databases go through MoveDatabaseNode
            // instead.
            if (sp == null) return;

            var childs = sp.GetChilds(false);

            if (childs != null)
            {
                var nodesForMove = childs.Where(o =>
                        direction == eMoveDirections.Up && o.Position < node.Position ||
                        direction == eMoveDirections.Down && o.Position > node.Position)
                    .ToArray();

                if (nodesForMove.Length > 0)
                {
                    BaseNode ptn = null;

                    if (direction == eMoveDirections.Up)
                    {
                        // Moving up picks the sibling with the largest Position below the node's,
                        // and moving down picks the smallest Position above it, so only adjacent
                        // nodes trade places.
                        ptn = nodesForMove.OrderByDescending(o => o.Position).First();
                    }
                    else if (direction == eMoveDirections.Down)
                    {
                        ptn = nodesForMove.OrderBy(o => o.Position).First();
                    }

                    var pos = node.Position;
                    node.Position = ptn.Position;
                    ptn.Position = pos;

                    node.FDb.Save();

                    tlNodes.RefreshDataSource();
                    SetFocusedNode(node, false);
                }
            }
        }

        /// <summary>
        /// Sends database nodes to MoveDatabaseNode because their order is kept in settings rather
        /// than in a database.
        /// </summary>
        void MoveNode2(BaseNode node, eMoveDirections direction)
        {
            if (node is DatabaseNode)
            {
                MoveDatabaseNode((DatabaseNode)node, direction);
            }
            else
            {
                MoveNode(node, direction);
            }
        }

        void bbiMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveNode2(CurrentNode, eMoveDirections.Up);
        }

        void bbiMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveNode2(CurrentNode, eMoveDirections.Down);
        }

        void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            // Shortcuts take effect only while the tree has focus; otherwise the command is
            // cancelled.
            if (!tlNodes.Focused)
            {
                e.Cancel = true;
                return;
            }

            // Delete is cancelled while a cell editor is open, so the key edits the text instead
            // of deleting the node.
            if (e.Shortcut.Key == Keys.Delete && tlNodes.ActiveEditor != null)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Switches between the tree with its search box and the "no databases" placeholder. When
        /// Tree is null, the content of all of them is hidden.
        /// </summary>
        void RefreshNoDatabasesVisibility()
        {
            lcTree.SuspendLayout();

            if (Tree == null)
            {
                lciSearch.ContentVisible = false;
                simpleSeparator1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciTree.ContentVisible = false;
                lciNoDatabases.ContentVisible = false;
            }
            else
            {
                lciSearch.ContentVisible = true;
                lciTree.ContentVisible = true;
                lciNoDatabases.ContentVisible = true;

                // An empty tree shows only the placeholder, and a non-empty tree shows the search,
                // separator and tree.
                if (Tree.Nodes.Count == 0)
                {
                    lciSearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    simpleSeparator1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciNoDatabases.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                }
                else
                {
                    lciSearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    simpleSeparator1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lciTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lciNoDatabases.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }

            RefreshRC5USBHintVisibility();
            lcTree.ResumeLayout();
        }

        /// <summary>
        /// Shows the progress items and disables the commands and the tree while loading.
        /// ToggleCommandButtons and ToggleClipboardCommands run after these settings.
        /// </summary>
        void ToggleLoading(bool loading)
        {
            beiMarqueeProgress.Visibility = loading
                ? BarItemVisibility.Always
                : BarItemVisibility.Never;

            bsiProgressTime.Visibility = loading
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;

            bsiProgressMessage.Visibility = loading
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;

            bbiRefresh.Enabled = !loading;
            blciTools.Enabled = !loading;
            blciHelp.Enabled = !loading;
            bbiTCCLibraryEditor.Enabled = !loading;
            bbiUDDGLibraryEditor.Enabled = !loading;
            bbiOptions.Enabled = !loading;
            beiLang.Enabled = !loading;
            bbiImport.Enabled = !loading;
            bbiExport.Enabled = !loading;
            blciNew.Enabled = !loading;

            lcTabs.Enabled = !loading;
            tlNodes.Enabled = !loading;

            ToggleCommandButtons();
            ToggleClipboardCommands();
        }

        /// <summary>
        /// Запустит асинхронно отображаемую загрузку
        /// </summary>
        void StartVisualLoad(LoadArgs args)
        {
            // Only one load runs at a time; a request made while the worker is busy is dropped.
            if (worker.IsBusy) return;

            // A metadata load replaces the tabs with a progress bar from zero; RunWorkerCompleted
            // swaps them back after a successful load.
            if (args.LoadMeta != null)
            {
                lcTabs.Visible = false;
                progress.EditValue = 0;
                progress.Visible = true;
            }

            bsiProgressMessage.Caption = "";

            // StartTime is the reference for the elapsed time that timerLoader_Tick displays.
            StartTime = DateTime.Now;
            timerLoader.Start();
            worker.RunWorkerAsync(args);
            ToggleLoading(true);
        }

        void StopVisualLoading()
        {
            ToggleLoading(false);
            timerLoader.Stop();
        }

        void timerLoader_Tick(object sender, EventArgs e)
        {
            var dt = DateTime.Now;
            var ts = (dt - StartTime);

            // Up to 60 seconds the time is shown as minutes:seconds.milliseconds, so 5.25 s reads
            // "00:05.250". Beyond that, the default TimeSpan text is used, so 75.5 s reads
            // "00:01:15.5000000".
            if (ts.TotalSeconds > 60)
            {
                bsiProgressTime.Caption = ts.ToString();
            }
            else
            {
                bsiProgressTime.Caption = Helper.Fill("{0:D2}:{1:D2}.{2:D3}", ts.Minutes, ts.Seconds, ts.Milliseconds);
            }
        }

        /// <summary>
        /// Runs on the worker thread and executes the metadata, tree and disconnect-all steps in
        /// that order. Each step receives the worker so it can report progress.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var loadArgs = (LoadArgs)e.Argument;
            // The arguments are returned as the Result so RunWorkerCompleted can read each step's
            // Result.
            e.Result = loadArgs;

            if (loadArgs.LoadMeta != null)
            {
                loadArgs.LoadMeta.Load(worker);
            }

            if (loadArgs.LoadFeederTree != null)
            {
                loadArgs.LoadFeederTree.Load(worker);
            }

            if (loadArgs.LoadDisconnectAll != null)
            {
                loadArgs.LoadDisconnectAll.Load(worker);
                // The in-progress flag is cleared only after the disconnect step returns; it is
                // not reached if Load throws.
                _disconnectAllInprogress = false;
            }

            // Cancellation is checked only after all steps have run, so a pending cancel does not
            // stop a step already running.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progress.EditValue = e.ProgressPercentage;

            if (e.UserState is string)
            {
                var message = (string)e.UserState;

                // A string state is shown with "..." appended unless it already has it, so
                // "Loading" becomes "Loading...".
                if (!message.EndsWith("..."))
                    message = message + "...";

                bsiProgressMessage.Caption = message;
            }
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Visual loading is stopped first, so the commands are re-enabled after cancellation,
            // failure or success.
            StopVisualLoading();

            if (e.Cancelled)
                return;

            // On error the message is shown and neither Meta nor Tree is replaced.
            if (e.Error != null)
            {
                frmError.ShowError(e.Error.Message, e.Error);
                return;
            }

            var args = e.Result.To<LoadArgs>();

            if (args.LoadMeta != null)
            {
                // The loaded metadata is stored in Meta and passed to each board control with the
                // current dev mode and build type.
                Meta = args.LoadMeta.Result;

                ctrlFeederBoard1.Init(Meta, Settings.Default.DevMode, Program.BuildType);
                ctrlFolderNode1.Init(Meta, Settings.Default.DevMode, Program.BuildType);
                ctrlRC5Board1.Init(Meta);
                ctrlRC5Board1.SetDevMode(Settings.Default.DevMode);
                ctrlRC5Board1.SetBuildType(Program.BuildType);
                ctrlCM15Board1.Init(Meta);
                ctrlCM15Board1.SetDevMode(Settings.Default.DevMode);
                ctrlCM15Board1.SetBuildType(Program.BuildType);

                progress.Visible = false;
                lcTabs.Visible = true;
            }

            if (args.LoadFeederTree != null)
            {
                // Tree may come back null; the binding source then gets null and the visibility
                // refresh hides the tree area.
                Tree = args.LoadFeederTree.Result;
                RefreshNoDatabasesVisibility();
                bsDBNodes.DataSource = Tree == null ? null : Tree.Nodes;
                // Saved node state is restored and the current-node handler is called once so the
                // panels match the focused node.
                RestoreFeederTreeNodeState();
                tlNodes.Focus();
                bsDBNodes_CurrentChanged(null, null);
            }

            if (args.LoadDisconnectAll != null)
            {
                // A completed disconnect-all load ends by closing the form.
                Close();
            }
        }
    }
}
