/*
 * Handles the events and commands of the node tree (tlNodes) in the main form. It fills the fixed
 * columns, paints error counts, rejects drops that FeederDatabase does not allow, and rebuilds the
 * column header menu. Whenever the current node changes, it turns the command buttons on or off
 * and shows the matching board tab. The create commands share one pattern: pick a parent from
 * CurrentNode, build the node through its FeederDatabase, call SetNewNodePos, then call
 * AddTreeNode, which saves and focuses the node. Copy and cut keep the chosen node in
 * ClipboardNode and mark it with its IsCutted flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;
using OBDETO.UI.Base;

using VeltaRio.Loaders;
using VeltaRio.Properties;
using MellaVan.Data;
using VeltaRio.UIS;
using DevExpress.Skins;
using PS = OBDETO.Data.PathService;


namespace VeltaRio.Forms
{
	public partial class frmMain : LocalizedForm
	{
		#region Event handlers

		/// <summary>
		/// Fills the five fixed columns from the BaseNode bound to the tree row; the tree list
		/// keeps its own value for every other column.
		/// </summary>
		private void tlNodes_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
			// Если выбранный столбец не из свойств БД-узла, значит  он fixed
			if (e.Node != null && e.Column != null)
			{
				if (e.Column.In(new[] { colDeviceID, colFunctionality, colDevSeries, colMDate, colCDate }))
				{
					// When the row's record is not a BaseNode, n is null and every "is
					// RecloserNode" test below fails. The ID, functionality and series cells then
					// get no value, and the date cells are set to null.
					BaseNode n = tlNodes.GetDataRecordByNode(e.Node) as BaseNode;
					if (e.Column == colDeviceID)
					{
						if (n is RecloserNode)
							e.Value = ((RecloserNode)n).DeviceId;
					}
					else if (e.Column == colFunctionality)
					{
						if (n is RecloserNode)
						{
							RecloserNode r = (RecloserNode)n;
							// RecloserHelper returns the functionality as an enum. It is cast to
							// int and turned into the dev_funcs name for the current Lang through
							// Meta.
							e.Value = Meta.GetSysEnumValName(null, eSysEnums.dev_funcs, (int)RecloserHelper.GetFunctionality(r), Lang, true);
						}
					}
					else if (e.Column == colDevSeries)
					{
						if (n is RecloserNode)
						{
							RecloserNode r = (RecloserNode)n;
							e.Value = r.Series.ToString();
						}
					}
					else if (e.Column == colMDate)
					{
						// Date cells keep their bound value only for reclosers; every other node
						// kind shows them blank.
						if ((n is RecloserNode) == false)
							e.Value = null;
					}
					else if (e.Column == colCDate)
					{
						if ((n is RecloserNode) == false)
							e.Value = null;
					}
				}
			}
		}
		/// <summary>
		/// Shows the error count only when it is positive. The cell value is unboxed as int.
		/// </summary>
		private void tlNodes_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			if (e.Column == colErrorCount)
			{
				if ((int)e.CellValue <= 0)
				{	// Броску красить нечего, так как ничего не выводиться
					// A null CellText leaves the cell empty, so a count of 0 shows nothing.
					e.CellText = null;
				}
				else
				{
					// The focused row uses Column_ErrorCount_Focused and the other rows use
					// Column_ErrorCount.
					bool isFocused = e.Node.TreeList.FocusedNode == e.Node;
					e.Appearance.ForeColor = isFocused ? MyColors.Column_ErrorCount_Focused :  MyColors.Column_ErrorCount;
				}
			}
		}
		private void tlNodes_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
		{

		}
		/// <summary>
		/// Called for the target node under the cursor while dragging. If
		/// FeederDatabase.CanContains says the target cannot hold the dragged item, ImageIndex is
		/// set to -1, so no drop image is drawn. Example: if a recloser row is the target and
		/// CanContains returns false for a dragged folder, the indicator disappears.
		/// </summary>
		private void tlNodes_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
		{
			BaseNode n = tlNodes.GetDataRecordByNode(e.Node) as BaseNode;
			if (n != null)
			{
				TreeListNode draggedNode = e.DragArgs.Data.GetData(typeof(TreeListNode)) as TreeListNode;
				if (draggedNode != null)
				{
					BaseNode draggedItem = tlNodes.GetDataRecordByNode(draggedNode) as BaseNode;
					if (draggedItem != null && !FeederDatabase.CanContains(n, draggedItem))
						e.ImageIndex = -1;
				}
			}
		}
		private void tlNodes_DragObjectOver(object sender, DragObjectOverEventArgs e)
		{

		}

		private void tlNodes_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)
		{
			InitTreeListColumnContextMenu(sender as TreeList, e);
		}
		/// <summary>
		/// First pass: reads each built-in item through its TreeListStringId tag. It moves the
		/// group separator between the best-fit items and marks items to hide: customization
		/// outside DevMode, and sorting on columns that cannot sort. It also remembers the index of
		/// Sort Descending. The second pass, between BeginUpdate and EndUpdate, adds the new items
		/// and removes the marked ones.
		/// </summary>
		private void InitTreeListColumnContextMenu(TreeList tview, TreeListMenuEventArgs e)
		{
			TreeListColumnMenu lcMenu = (TreeListColumnMenu)e.Menu;

			List<DevExpress.Utils.Menu.DXMenuItem> itemsToRemove = new List<DevExpress.Utils.Menu.DXMenuItem>();

			// pos stays -1 unless Sort Descending exists and the column allows sorting. curPos
			// counts every item, including the ones that will be removed later.
			int pos = -1;
			int curPos = 0;
			foreach (DevExpress.Utils.Menu.DXMenuItem item in lcMenu.Items)
			{
				TreeListStringId menuId = (TreeListStringId)item.Tag;
				if (menuId == TreeListStringId.MenuColumnBestFit)
				{
					item.BeginGroup = true;
				}
				else if (menuId == TreeListStringId.MenuColumnBestFitAllColumns)
				{
					item.BeginGroup = false;
				}
				else if (menuId == TreeListStringId.MenuColumnColumnCustomization)
				{
					if (VeltaRio.Properties.Settings.Default.DevMode == false)
						{ item.Visible = false; itemsToRemove.Add(item); }
				}
				else if (menuId == TreeListStringId.MenuColumnSortAscending)
				{
					if (!lcMenu.Column.OptionsColumn.AllowSort) { item.Visible = false; itemsToRemove.Add(item); }
					else
					{
						item.Image = Properties.Resources.sort_acs_16;
					}
				}
				else if (menuId == TreeListStringId.MenuColumnSortDescending)
				{
					if (!lcMenu.Column.OptionsColumn.AllowSort) { item.Visible = false; itemsToRemove.Add(item); }
					else
					{
						pos = curPos;
						item.Image = Properties.Resources.sort_desc_16;
					}
				}
				curPos++;
			}

			lcMenu.Items.BeginUpdate();
			{
				if (pos >= 0)
				{
					if (lcMenu.Column.SortOrder != System.Windows.Forms.SortOrder.None)
					{
						DevExpress.Utils.Menu.DXMenuItem item_Clear = new DevExpress.Utils.Menu.DXMenuItem();
						item_Clear.Caption = T.MenuColumnClearSorting.Get(Lang);
						item_Clear.Click += ContextMenuItem_ClearSorting_Click;
						item_Clear.Visible = true;
						item_Clear.Image = Properties.Resources.clear_sorting_16;
						// Example: if Sort Descending was at index 3, Clear Sorting goes to index
						// 4, right after it. This insert happens before any removal, so pos still
						// matches the list that the loop above scanned.
						lcMenu.Items.Insert(pos + 1, item_Clear);
					}
				}

				DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem();
				item.Caption = T.PopupMenuExpandAll.Get(Lang);
				item.Click += ContextMenuItem_ExpandAll_Click;
				item.Visible = true;
				lcMenu.Items.Add(item);

				item = new DevExpress.Utils.Menu.DXMenuItem();
				item.Caption = T.PopupMenuCollapseAll.Get(Lang);
				item.Click += ContextMenuItem_CollapseAll_Click;
				item.Visible = true;
				lcMenu.Items.Add(item);

				// Removal is done here, after all insertions, so the removed items cannot shift
				// pos before it is used.
				for (int i = 0; i < itemsToRemove.Count; i++)
					lcMenu.Items.Remove(itemsToRemove[i]);

				TreeListColumn[] colsToShow =
				{
					colDeviceID,
					colFunctionality,
					colDevSeries,
					colCDate,
					colMDate,
				};

				// The error count column's menu gets no column visibility items.
				if (lcMenu.Column != colErrorCount)
				{
					bool beginGroup = true;
					foreach (TreeListColumn colToShow in colsToShow)
					{
						// Each check item starts from the column's current Visible value. Its Tag
						// pairs the column whose header was clicked with the column to toggle, and
						// ContextMenuItem_ShowTreeColumn_CheckedChanged reads both.
						DevExpress.Utils.Menu.DXMenuCheckItem colVisMenuItem = new DevExpress.Utils.Menu.DXMenuCheckItem(colToShow.Caption, colToShow.Visible);
						colVisMenuItem.CheckedChanged += ContextMenuItem_ShowTreeColumn_CheckedChanged;
						colVisMenuItem.BeginGroup = beginGroup;
						beginGroup = false; // только первый пункт группы меню, пока остальные false
						colVisMenuItem.Tag = new ColumnVisibility_MenuArgs(lcMenu.Column, colToShow);
						lcMenu.Items.Add(colVisMenuItem);
					}
				}
				lcMenu.Items.EndUpdate();
			}
		}
		void ContextMenuItem_ClearSorting_Click(object sender, EventArgs e)
		{
			tlNodes.ClearSorting();
			// After clearing, sorting goes back to ascending by position.
			colPosition.SortOrder = System.Windows.Forms.SortOrder.Ascending; // position по умолчанию
		}
		void ContextMenuItem_CollapseAll_Click(object sender, EventArgs e)
		{
			tlNodes.CollapseAll();
		}
		void ContextMenuItem_ExpandAll_Click(object sender, EventArgs e)
		{
			tlNodes.ExpandAll();
		}
		/// <summary>
		/// Checking an item shows the column right after the clicked one. Example: clicked column
		/// at VisibleIndex 2, shown column gets 3. Unchecking only hides the column.
		/// </summary>
		private void ContextMenuItem_ShowTreeColumn_CheckedChanged(object sender, EventArgs e)
		{
			var miSender = sender as DevExpress.Utils.Menu.DXMenuCheckItem;
			if (miSender != null)
			{
				var ca = miSender.Tag as ColumnVisibility_MenuArgs;
				if (ca != null)
				{
					ca.ColumnToShow.Visible = miSender.Checked;
					if (miSender.Checked)
					{
						ca.ColumnToShow.VisibleIndex = ca.Column.VisibleIndex + 1; // assign new visible position
					}
				}
			}
		}

		/// <summary>
		/// Makes each popup menu link visible only when its bar item is enabled, so the menu
		/// follows the state that ToggleCommandButtons sets. Entries without a link are skipped.
		/// </summary>
		private void TogglePopupMenuItems()
		{
			foreach (DevExpress.XtraBars.LinkPersistInfo c in popupMenu1.LinksPersistInfo)
			{
                if (c.Link != null)
				    c.Link.Visible = c.Item.Enabled;
			}
		}
		private void ToggleCommandButtons()
		{
			// notBusy requires an idle worker, a loaded Tree and a navigation panel that is not
			// hidden. When Tree is null, notBusy is false, so the Tree calls after "&&" below
			// never run.
			bool notBusy = !worker.IsBusy && Tree != null && dpanelLeftNav.Visibility != DockVisibility.Hidden;
			bool focused = tlNodes.Focused;

			// New database and add existing database stay enabled while Tree is null, so a
			// database can be added before any tree exists.
			bbiNewDatabase.Enabled = (Tree == null) || (focused && notBusy && Tree.CanCreateDatabase(CurrentNode));

            bbiAddExistingDatabase.Enabled = (Tree == null) || (focused && notBusy && Tree.CanCreateDatabase(CurrentNode));
			bbiNewFolder.Enabled = notBusy && Tree.CanCreateFolder(CurrentNode);
			bbiNewFeeder.Enabled = notBusy && Tree.CanCreateFeeder(CurrentNode);
			bbiNewRecloser.Enabled = notBusy && Tree.CanCreateRecloser(CurrentNode);
			bbiNewDocument.Enabled = notBusy && Tree.CanCreateDocument(CurrentNode);
			bbiAddExistingDocument.Enabled = notBusy && Tree.CanCreateDocument(CurrentNode);
			bbiRename.Enabled = focused && notBusy && FeederDatabase.CanRename(CurrentNode);
			bbiProperties.Enabled = focused && notBusy && (CurrentNode is RecloserNode || CurrentNode is FeederNode || CurrentNode is DatabaseNode);
			bbiDelete.Enabled = notBusy && FeederDatabase.CanDelete(CurrentNode);
			bbiOpenFile.Enabled = notBusy && CurrentNode is FileNode;
			bbiExport.Enabled = notBusy && FeederDatabase.CanExport(CurrentNode);
			bbiImport.Enabled = notBusy && FeederDatabase.CanImportInto(CurrentNode);
			// Add to compare and remove from compare exclude each other through the recloser's
			// AddedToCompare flag.
			bbiAddToCompare.Enabled = notBusy && CurrentNode is RecloserNode && ((RecloserNode)CurrentNode).AddedToCompare == false;
			bbiRemoveFromCompare.Enabled = notBusy && CurrentNode is RecloserNode && ((RecloserNode)CurrentNode).AddedToCompare == true;
            // Attach needs a detached database node and detach needs an attached one.
            bbiAttachDatabase.Enabled = focused && notBusy && CurrentNode is DatabaseNode && ((DatabaseNode)CurrentNode).Detached;
			bbiDeattachDatabase.Enabled = focused && notBusy && CurrentNode is DatabaseNode && ((DatabaseNode)CurrentNode).Detached == false;
			bbiMoveUp.Enabled = focused && notBusy && CurrentNode != null;
			bbiMoveDown.Enabled = focused && notBusy && CurrentNode != null;
		}

		private void bsDBNodes_CurrentChanged(object sender, EventArgs e)
		{
			ToggleCommandButtons();
			ToggleClipboardCommands();
			// Binds CurrentNode to the board for its node type and selects that board's page. Any
			// other node type, or null, shows pageEmpty.
			if (CurrentNode is DatabaseNode)
			{
				ctrlDatabaseBoard1.Database = (DatabaseNode)CurrentNode;
				xtraTabControl1.SelectedTabPage = pageDatabase;
			}
            else if (CurrentNode is NotFoundDatabaseNode)
            {
                ctrlNotFoundDatabaseBoard1.Database = (NotFoundDatabaseNode)CurrentNode;
                xtraTabControl1.SelectedTabPage = pageNotFoundDatabase;
            }
            else if (CurrentNode is FeederNode)
			{
				ctrlFeederBoard1.Feeder = (FeederNode)CurrentNode;
				xtraTabControl1.SelectedTabPage = pageFeeder;
			}
			else if (CurrentNode is FolderNode)
			{
				ctrlFolderNode1.Folder = (FolderNode)CurrentNode;
				xtraTabControl1.SelectedTabPage = pageFolder;
			} 
			else if (CurrentNode is RecloserNode)
			{
				RecloserNode recloserNode = (RecloserNode)CurrentNode;
				FeederNode feederNode = recloserNode.GetParent() as FeederNode;

				// The board for the other series is cleared with (null, null) before the matching
				// board gets the recloser and its parent feeder. feederNode is null when the
				// parent is not a FeederNode. An unknown series clears both boards.
				if (recloserNode.Series == eDevSeries.RC5)
				{
					ctrlCM15Board1.SetRecloser(null, null);
					ctrlRC5Board1.SetRecloser(recloserNode, feederNode);
					xtraTabControl1.SelectedTabPage = pageRC5Recloser;
				}
				else if (recloserNode.Series == eDevSeries.CM15)
				{
					ctrlRC5Board1.SetRecloser(null, null);
					ctrlCM15Board1.SetRecloser(recloserNode, feederNode);
					xtraTabControl1.SelectedTabPage = pageCM15Recloser;
				}
				else
				{
					ctrlRC5Board1.SetRecloser(null, null);
					ctrlCM15Board1.SetRecloser(null, null);
					xtraTabControl1.SelectedTabPage = pageEmpty;
				}
			}
			else if (CurrentNode is FileNode)
			{
				FileNode file = (FileNode)CurrentNode;
				int ind = GetFileNodeImageIndex(file);
				// The image is taken from imgSelect only when the index is not negative and the
				// list is not empty; otherwise the file board gets null.
				Image img = ind >= 0 && imgSelect.Images.Count > 0 ? imgSelect.Images[ind] : null;
				ctrlFileNode1.SetFile(file, img);
				xtraTabControl1.SelectedTabPage = pageFile;
			}
			else
				xtraTabControl1.SelectedTabPage = pageEmpty;
		}

		/// <summary>
		/// Places newNode right after lastCurNode when both have the same parent, moving later
		/// siblings down by one. Example: siblings at 1, 2 and 3, with lastCurNode at 2, become 1,
		/// 2 and 4, and newNode gets 3. With different parents or a null argument, no position
		/// changes.
		/// </summary>
		private static void SetNewNodePos(BaseNode newNode, BaseNode lastCurNode)
		{
			if (newNode == null || lastCurNode == null)
				return;

			// Установка новой позиции после lastCurNode
			// При этом изменяются позиции некоторых
			// узлов, если они имели одного предка

			var newParent = newNode.GetParent();
			var lastParent = lastCurNode.GetParent();

			if (newParent == lastParent)
			{	
				BaseNode[] childs = newParent.GetChilds();
				foreach (BaseNode n in childs.Where(o => o.Position > lastCurNode.Position).OrderBy(o => o.Position))
				{
                    n.Position++;
				}

				newNode.Position = lastCurNode.Position + 1;
			}
		}
		/// <summary>
		/// Adds the node to both the global Tree list and its own database's list, then saves the
		/// database file before the grid is refreshed and the node is focused.
		/// </summary>
		private void AddTreeNode(BaseNode node)
		{
			// Добавление в список узла и сохранении файла, узел должен содержать правильный путь
			Tree.Nodes.Add(node);
			node.Db.Nodes.Add(node);
			node.FDb.Save();
			tlNodes.RefreshDataSource();
			if (beSearch.Text.IsEmpty() == false)
				beSearch.EditValue = null; // clear and requery
			SetFocusedNode(node, false);
		}
		/// <summary>
		/// Polls LockedForDispatch on the UI thread, 30 times at 50 ms each. On timeout it shows
		/// error S91 and returns, so the caller goes on either way.
		/// </summary>
		private void WaitDispatchingIfNeeded()
		{
			// Если происходит диспетчиризация узлов, подождать немного
			if (Tree != null && Tree.LockedForDispatch)
			{
				this.Cursor = Cursors.WaitCursor;
				for (int i = 0; i < 30; i++) // limit 1.5 secs wait
				{
					if (Tree.LockedForDispatch == false)
					{
						this.Cursor = Cursors.Default;
						return; 
					}
					Thread.Sleep(50);
				}
				this.Cursor = Cursors.Default;
				frmError.ShowError(T.S91.Get(Lang));
			}
		}

		/// <summary>
		/// Returns false for null or for nodes with no online reclosers; otherwise it warns and
		/// returns true. For a container node, the message lists each online recloser below it by
		/// its readable path relative to that node, one per line.
		/// </summary>
		private bool IsProhibited(BaseNode node)
		{
			if (node != null && node.ContainsOnline)
			{
				// Если выбранный узел содержит Online регуляторы, то не нельзя разрешить действия
				string msg = "";
				if (node is RecloserNode)
				{
					msg = T.Operation_prohibited_Disconnect_recloser_first.Get(Lang);
				}
				else
				{
					string reclosers = "";
					var allSubs = node.GetChilds(true);
					if (allSubs != null)
					{
						var reclosersSubs = allSubs.Where(c => c is RecloserNode && ((RecloserNode)c).Online);
						reclosers = Helper.Join(reclosersSubs.Select(s => s.GetReadablePath(" => ", node)), Environment.NewLine);
					}

					msg = T.Disconnect_following_reclosers_first.Get(Lang) + ":" + Environment.NewLine + reclosers;
				}

				XtraMessageBox.Show(msg, T.Warning.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return true;
			}
			return false;
		}
		#endregion

		#region Command Router

		private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			WaitDispatchingIfNeeded();
			// Reloads the whole feeder tree only after any dispatch lock has been waited out.
			StartVisualLoad(new LoadArgs { LoadFeederTree = new FeederTreeLoader() });
		}

		private void bbiNewDatabase_ItemClick(object sender, ItemClickEventArgs e)
		{
			WaitDispatchingIfNeeded();

			// The dialog opens in the last used database folder, or in PS.DefaultDatabasesDir when
			// none is stored.
			frmDatabaseEditor form = new frmDatabaseEditor(T.S93.Get(Lang), UISettings.S.frmDatabaseEditor_Folder.IsEmpty() ? PS.DefaultDatabasesDir : UISettings.S.frmDatabaseEditor_Folder, Tree, Lang);
			if (form.ShowDialog() == DialogResult.OK)
			{
				// Creates and saves an empty database in the chosen folder, then loads it back
				// from disk before adding it to the tree.
				FeederDatabase.CreateEmptyAndSave(form.Folder, form.Database);
				FeederDatabase fd = FeederDatabase.Load(form.Folder);
				AddDatabase(fd);
			}
		}
		private void bbiNewFolder_ItemClick(object sender, ItemClickEventArgs e)
		{
			// c is the selected node and f is the parent that will hold the new folder. When c
			// cannot hold a folder, c's parent is tried, and nothing happens if that fails too.
			BaseNode c = CurrentNode, f = c;

			if (FeederDatabase.CanContainsFolder(c) == false && c != null)
			{
				f = c.GetParent();
				if (FeederDatabase.CanContainsFolder(f) == false)
					return;
			}
			FolderNode id = f.FDb.NewFolder(T.S94.Get(Lang), f);
			// Passing c makes the new folder follow the selected node when both are siblings. When
			// it is created inside c, the parents differ and the position from NewFolder is kept.
			SetNewNodePos(id, c);
			AddTreeNode(id);
		}
		private void bbiNewDocument_ItemClick(object sender, ItemClickEventArgs e)
		{
			BaseNode c = CurrentNode, f = c;

			if (FeederDatabase.CanContainsDocument(c) == false && c != null)
			{
				f = c.GetParent();
				if (FeederDatabase.CanContainsDocument(f) == false)
					return;
			}
			// Follows the folder pattern; the new document gets the ".doc" extension.
			FileNode id = f.FDb.NewDocument(T.S95.Get(Lang), f, ".doc");
			SetNewNodePos(id, c);
			AddTreeNode(id);
		} 
		private void bbiNewFeeder_ItemClick(object sender, ItemClickEventArgs e)
		{
			BaseNode c = CurrentNode, f = c;
			// The Tree-level check runs first, then the same parent fallback as for folders and
			// documents.
			if (Tree.CanCreateFeeder(CurrentNode) == false)
				return;

			if (FeederDatabase.CanContainsFeeder(c) == false && c != null)
			{
				f = c.GetParent();
				if (FeederDatabase.CanContainsFeeder(f) == false)
					return;
			}

			frmFeederEditor form = new frmFeederEditor(T.S96.Get(Lang), f);
			if (form.ShowDialog() == DialogResult.OK)
			{
				FeederNode fid = f.FDb.NewFeeder(form.Feeder, f);
				SetNewNodePos(fid, c);
				AddTreeNode(fid);
			}
		}
		private void bbiNewRecloser_ItemClick(object sender, ItemClickEventArgs e)
		{
			BaseNode tag = CurrentNode;
			if (Tree.CanCreateRecloser(tag) == false)
				return;

			FeederNode feederNode = null;
			// A recloser goes into the selected feeder or into the feeder that holds the selected
			// node; otherwise nothing is created.
			if (tag is FeederNode)
				feederNode = (FeederNode)tag;
			else if (tag != null)
				feederNode = tag.GetParent() as FeederNode;

			if (feederNode == null)
				return;

			// The editor is filled with a unique default name inside this feeder.
			string uniqueName = feederNode.FDb.GetUniqueName(T.S97.Get(Lang), feederNode, 100);

			frmRecloserEditor form = new frmRecloserEditor(uniqueName, feederNode, Meta, Lang);
			if (form.ShowDialog() == DialogResult.OK)
			{
				RecloserNode rid = feederNode.FDb.NewRecloser(form.Recloser, feederNode, true);
				SetNewNodePos(rid, tag);
				AddTreeNode(rid);
			}
		}
		private void bbiProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CurrentNode is DatabaseNode)
				ShowDatabasePropEditor((DatabaseNode)CurrentNode);
			else if (CurrentNode is FeederNode)
				ShowFeederPropEditor((FeederNode)CurrentNode);
			else if (CurrentNode is RecloserNode)
				ShowRecloserPropEditor((RecloserNode)CurrentNode);
		}
		/// <summary>
		/// Clears the cut mark of the previous clipboard node, so only one node is marked at a
		/// time.
		/// </summary>
		private void bbiCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (ClipboardNode != null)
				ClipboardNode.IsCutted = false;
			ClipboardNode = CurrentNode;
			ClipboardNode.IsCutted = false;
			ToggleClipboardCommands();
			tlNodes.Refresh();		// invalidate forecolor
		}
		private void bbiCut_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Cutting a node that contains online reclosers is refused with a warning.
			if (IsProhibited(CurrentNode))
				return;

			if (ClipboardNode != null)
				ClipboardNode.IsCutted = false;
			ClipboardNode = CurrentNode;
			ClipboardNode.IsCutted = true;
			ToggleClipboardCommands();
			tlNodes.Refresh();		// invalidate forecolor
		}
		#endregion


	}
}
