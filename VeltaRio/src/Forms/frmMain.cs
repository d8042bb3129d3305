/*
 * The main window of a device-management UI that shows a tree of databases, folders, feeders,
 * reclosers and files. The constructor installs DevExpress localizers, then creates one session
 * manager that is shared by both board controls. It sets the language, dev-mode and build-type UI,
 * and loads settings. On Shown it starts the connection dispatcher worker and a visual load of the
 * metabase and feeder tree. Closing while sessions are active triggers a background
 * disconnect-all. The tree-list handlers read each row as a BaseNode to pick icons, styles, sort
 * order, rename validation and filter visibility.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using System.Threading;
using OBDETO.UI;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.UI.DevExLocalizers;
using DevExpress.XtraGrid.Localization;
using System.Net.NetworkInformation;
using OBDETO.AllDevices;
using MellaVan.Data;
using VeltaRio.Loaders;
using OBDETO.Localization;
using DevExpress.XtraTreeList.Nodes;
using VeltaRio.Properties;
using VeltaRio.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraWizard.Localization;
using DevExpress.XtraCharts.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Localization;
using DevExpress.Accessibility;
using DevExpress.XtraLayout.Localization;
using System.Resources;
using OBDETO.RC5.Enums;
using VeltaRio.Controls;
using DevExpress.XtraCharts;

namespace VeltaRio.Forms
{
	public partial class frmMain : LocalizedForm
	{
		public frmMain()
		{
			InitializeComponent();
			// The custom localizers must be installed before the controls are localized.
			// SetLangForDevExCustomLocalizers later casts each Active localizer back to these
			// types, so if any were replaced, its cast yields null and setting Lang throws.
			CreateDevExCustomLocalizers(Lang);
			this.LocalizeControls(Lang);
			CreateInitialProgressBar();
                        
			FormId = Guid.NewGuid().ToString();

			colPosition.SortIndex = 0;
			// The image list is cleared first so that it holds exactly these three drag images, in
			// this order, with magenta treated as transparent.
			tlNodes.Painter.NodeDragImages.Images.Clear();
			tlNodes.Painter.NodeDragImages.Images.Add(Resources.drag_arrow, Color.Magenta);
			tlNodes.Painter.NodeDragImages.Images.Add(Resources.drag_arrow_ins, Color.Magenta);
			tlNodes.Painter.NodeDragImages.Images.Add(Resources.drag_arrow_ins_after, Color.Magenta);

			// Both focus handlers re-run bsDBNodes_CurrentChanged, so state derived from the
			// current node is recomputed whenever the tree gains or loses focus.
			tlNodes.LostFocus += tlNodes_LostFocus;
			tlNodes.GotFocus += tlNodes_GotFocus;

			//---------------- INITIALIZE -------------
			SessMgr = new CMSessionManager();
			// The same session manager instance is used by both boards and by frmMain_FormClosing,
			// which counts its active sessions and hands it to DisconnectAllLoader.
			ctrlRC5Board1.SessManager = SessMgr;
			ctrlCM15Board1.SessManager = SessMgr;
			UiHelper.InitLangSelector(repo_icb_Langs, null, true);
			System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
			// A specific culture such as "en-US" selects its neutral parent "en". A neutral
			// culture such as "en" has no '-' and is used as is.
			beiLang.EditValue = ci.Name.Contains('-') && ci.Parent != null ? (object)ci.Parent : (object)ci;
			//---------------- /INITIALIZE ------------

			lciShowPaneLeft.Visibility = dpanelLeftNav.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;

			this.Culture = System.Globalization.CultureInfo.CurrentUICulture;
			// On screens whose working area is less than 800 pixels tall, the form starts
			// maximized.
			if (Screen.PrimaryScreen.WorkingArea.Height < 800)
				this.WindowState = FormWindowState.Maximized;

			 
			//-------------- USB -----------
			InitUSBControl();

			RefreshNoDatabasesVisibility();
			// Called with null arguments to set the UI state for the current node before any tree
			// has been loaded.
			bsDBNodes_CurrentChanged(null, null);

			ActualizeDevModeUI();
			ActualizeBuildTypeUI();
			ActualizeComparision();

			LoadSettings();
		}

		protected FeederTree Tree { get; private set; }
		protected CMSessionManager SessMgr { get; private set; }
		protected MellaVan.Data.Metabase Meta { get; private set; }

		protected string FormId { get; private set; }

		private DateTime StartTime { get; set; }

		/// <summary>
		/// Returns null when the binding source has no BaseNode current item, or when reading
		/// Current throws IndexOutOfRangeException because the position is out of range.
		/// </summary>
		private BaseNode CurrentNode
		{
			get
			{
				try
				{
					return this.bsDBNodes.Current as BaseNode;
				}
				catch (IndexOutOfRangeException)
				{
					return null;
				}
			}
		}

		private BaseNode ClipboardNode { get; set; }

		private static void CreateDevExCustomLocalizers(eLangs lang)
		{
			GridLocalizer.Active = new MyGridLocalizer(lang);
			Localizer.Active = new MyEditorsLocalizer(lang);
			DevExpress.Utils.Localization.XtraLocalizer<ChartStringId>.Active = new MyChartLocalizer(lang);
			BarLocalizer.Active = new MyBarLocalizer(lang);
			AccLocalizer.Active = new MyAccLocalizer(lang);
			LayoutLocalizer.Active = new MyLayoutLocalizer(lang);
			TreeListLocalizer.Active = new MyTreeListLocalizer(lang);
			WizardLocalizer.Active = new MyWizardLocalizer(lang);
		}

		private static void SetLangForDevExCustomLocalizers(eLangs lang)
		{
			(GridLocalizer.Active as MyGridLocalizer).Lang = lang;
			(Localizer.Active as MyEditorsLocalizer).Lang = lang;
			(DevExpress.Utils.Localization.XtraLocalizer<ChartStringId>.Active as MyChartLocalizer).Lang = lang;
			(BarLocalizer.Active as MyBarLocalizer).Lang = lang;
			(AccLocalizer.Active as MyAccLocalizer).Lang = lang;
			(LayoutLocalizer.Active as MyLayoutLocalizer).Lang = lang;
			(TreeListLocalizer.Active as MyTreeListLocalizer).Lang = lang;
			(WizardLocalizer.Active as MyWizardLocalizer).Lang = lang;
		}

		/// <summary>
		/// Returns null when there is no conflict, or when the parent or its Db is null. Otherwise
		/// it returns the localized error text, filled with the parent. The comparison ignores case
		/// and skips the node being renamed and any sibling with an empty name. Example: siblings
		/// "Line1" (Id 5) and Id 7. Renaming 7 to "LINE1" gives the error, while renaming 5 to
		/// "line1" returns null.
		/// </summary>
		public static string GetNonUniqueNameError(BaseNode parent, int curNodeId, string newName, eLangs lang)
		{
			if (parent == null || parent.Db == null)
				return null;

			BaseNode[] nodes = parent.GetChilds();

			BaseNode exist = nodes.FirstOrDefault(o =>
							o.Id != curNodeId
					 &&
							!o.Name.IsEmpty()
					 &&
							o.Name.Equals(newName, StringComparison.OrdinalIgnoreCase));
			if (exist != null)
			{
				var res = T.NonUniqueNameErr.Get(lang).Fill(parent);
				return res;
			}
			return null;
		}

		#region Control techniques

		private void ActualizeDevModeUI()
		{
			// The header and both visibility helpers are refreshed here as well as in
			// ActualizeBuildTypeUI, because the language selector depends on both DevMode and
			// BuildType.
			this.Text = GetFormHeader(this.Lang);
			ActualizeLangSelectorVisibility();
			ActualizeMainSwitchVisibility();
			bbiRefresh.Visibility = Settings.Default.DevMode ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

			ctrlRC5Board1.SetDevMode(Settings.Default.DevMode);
			ctrlCM15Board1.SetDevMode(Settings.Default.DevMode);
		}

		private void ActualizeBuildTypeUI()
		{
			ActualizeLangSelectorVisibility();
			ActualizeMainSwitchVisibility();

			ctrlRC5Board1.SetBuildType(Program.BuildType);
			ctrlCM15Board1.SetBuildType(Program.BuildType);
		}

		private void ActualizeLangSelectorVisibility()
		{
			beiLang.Visibility = UiHelper.LangSelectorVisibility(Settings.Default.DevMode, Program.BuildType);
		}

		private void ActualizeMainSwitchVisibility()
		{
			ctrlRC5Board1.SetMainSwitchVisibility(!Settings.Default.HideMainSwitch);
			ctrlCM15Board1.SetMainSwitchVisibility(!Settings.Default.HideMainSwitch);
		}

		private void ToggleClipboardCommands()
		{
			// All three commands stay disabled unless the tree is focused, a tree is loaded and
			// the worker is idle. The short-circuit && also keeps Tree.CanPaste from running on a
			// null Tree.
			bool fcCtrls = this.tlNodes.Focused && this.Tree != null && !this.worker.IsBusy;
			this.bbiCopy.Enabled = fcCtrls && FeederDatabase.CanCopy(CurrentNode);
			this.bbiPaste.Enabled = fcCtrls && Tree.CanPaste(ClipboardNode, CurrentNode);
			this.bbiCut.Enabled = fcCtrls && FeederDatabase.CanCut(CurrentNode);
		}

		#endregion

		private void frmMain_Load(object sender, EventArgs e)
		{

		}

		#region Connections

		/// <summary>
		/// There are three paths. If a disconnect-all is running, the worker is cancelled, and
		/// settings are saved before the form closes. If sessions are active and no disconnect-all
		/// is running, the user is asked; Yes starts DisconnectAllLoader, and the close is
		/// cancelled either way. Otherwise settings are saved, and a save error is shown without
		/// stopping the close.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_disconnectAllInprogress && worker.IsBusy && !(worker.CancellationPending))
			{
				worker.CancelAsync();
				// Blocks the UI thread for one second so the worker has time to see the
				// cancellation request.
				Thread.Sleep(1000);
			}
			else if (!_disconnectAllInprogress && SessMgr.GetActiveCount() > 0)
			{
				if (DevExpress.XtraEditors.XtraMessageBox.Show(
						T.ActiveConnectionsConfirm.Get(Lang),
						T.Warning.Get(Lang),
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
				{
					_disconnectAllInprogress = true;
					StartVisualLoad(new LoadArgs()
					{
						LoadDisconnectAll = new DisconnectAllLoader(SessMgr, Lang)
					});
				}
				e.Cancel = true;
				return;
			}

			try
			{
				SaveSettings();
			}
			catch (Exception ex)
			{
				frmError.ShowError("Save settings error", ex);
			}
		}

		private void frmMain_Shown(object sender, EventArgs e)
		{
			this.wrkConnDispatcher.RunWorkerAsync();

			var args = new LoadArgs()
			{
				LoadMeta = new MetabaseLoader(Lang),
				LoadFeederTree = new FeederTreeLoader()
			};
			this.StartVisualLoad(args);
		}

		#region Files tab

		/// <summary>
		/// The extension is lower-cased, so ".PDF" matches ".pdf". Attached files use indices 6 to
		/// 9 and detached ones 16 to 19; for example, a detached ".PDF" gives 19. Any other
		/// extension returns -1, which means no icon.
		/// </summary>
		int GetFileNodeImageIndex(FileNode node)
		{
			switch (node.Ext.ToLower()) // какую иконку установить для файла
			{
				case ".doc":
				case ".docx":
					if (!node.IsDetached)
						return 6;
					return 16;

				case ".txt":
					if (node.IsDetached)
						return 17;
					return 7;

				case ".xls":
				case ".xlsx":
					if (node.IsDetached)
						return 18;
					return 8;

				case ".pdf":
					if (node.IsDetached)
						return 19;
					return 9;
			}
			return -1;
		}

		#endregion

		// Обновляет текущий узел. Нужна для динамического обновления контекстного меню, соответствующего типу узла.
		internal void RefreshCurrentNode()
		{
			this.bsDBNodes.ResetCurrentItem();
			bsDBNodes_CurrentChanged(null, null);
		}

		#endregion

		#region Events

		#region Tree events

		void tlNodes_GetSelectImage(object sender, GetSelectImageEventArgs e)
		{
			// In each branch a detached node wins over an online one. For example, an expanded
			// folder with children that is online and not detached gets 23. A folder that is
			// collapsed or has no children uses the closed-folder indices.
			var node = tlNodes.GetDataRecordByNode(e.Node) as BaseNode;
			if (node is DatabaseNode)
			{
				e.NodeImageIndex = node.IsDetached ? 11 : node.ContainsOnline ? 20 : 0;
				return;
			}
			if (node is FolderNode)
			{
				if (e.Node.Expanded && e.Node.HasChildren)
				{
					e.NodeImageIndex = node.IsDetached ? 13 : node.ContainsOnline ? 23 : 2;
				}
				else
				{
					e.NodeImageIndex = node.IsDetached ? 12 : node.ContainsOnline ? 22 : 1;
				}
				return;
			}
			if (node is FeederNode)
			{
				e.NodeImageIndex = node.IsDetached ? 14 : node.ContainsOnline ? 21 : 3;
				return;
			}
			if (node is RecloserNode)
			{
				e.NodeImageIndex = node.IsDetached ? 15 : node.ContainsOnline ? 5 : 4;
				return;
			}
			if (node is FileNode)
			{
				e.NodeImageIndex = GetFileNodeImageIndex(node as FileNode);
				return;
			}
			if (node is NotFoundDatabaseNode)
			{
				e.NodeImageIndex = 10;
				return;
			}
			e.NodeImageIndex = -1;
		}

		private void tlNodes_GotFocus(object sender, EventArgs e)
		{
			bsDBNodes_CurrentChanged(null, null);
		}

		private void tlNodes_LostFocus(object sender, EventArgs e)
		{
			bsDBNodes_CurrentChanged(null, null);
		}

		private void tlNodes_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if (e.Node == null || e.Column == null) return;

			// The checks run in order, so later ones override earlier colours. Detached and cut
			// nodes turn gray, and cut nodes also get a strikeout font. A recloser added to the
			// comparison gets yellow on blue when focused, or a translucent yellow background
			// otherwise.
			BaseNode node = this.tlNodes.GetDataRecordByNode(e.Node) as BaseNode;
			if (node == null) return;

			if (node.IsDetached)
				e.Appearance.ForeColor = e.Node.Focused ? Color.LightGray : Color.Gray;
			if (node.IsCutted)
			{
				e.Appearance.ForeColor = e.Node.Focused ? Color.LightGray : Color.Gray;
				e.Appearance.Font = new Font(e.Appearance.GetFont(), FontStyle.Strikeout);
			}
			if (node is RecloserNode)
			{
				var reclNode = (RecloserNode)node;
				if (reclNode.AddedToCompare)
				{
					if (e.Node.Focused)
					{
						e.Appearance.ForeColor = Color.Yellow;
						e.Appearance.BackColor = Color.DodgerBlue;
					}
					else
						e.Appearance.BackColor = Color.FromArgb(70, Color.Yellow);
				}
			}
		}

		private void tlNodes_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			TreeList tl = sender as TreeList;
			var hi = tl.CalcHitInfo(e.Location);

			if (hi.Node != null)
			{
				object row = tl.GetDataRecordByNode(hi.Node);

				if (row is FileNode && e.Button == MouseButtons.Left)
				{
					var fnode = row.To<FileNode>();
					fnode.OpenDocument();
				}
			}
		}

		/// <summary>
		/// The tree is focused before the menu opens, so focus-dependent command state is current.
		/// The menu is localized to the current Lang and shown only when the click hit a node.
		/// </summary>
		private void tlNodes_MouseUp(object sender, MouseEventArgs e)
		{
			TreeList tl = sender as TreeList;
			var hi = tl.CalcHitInfo(e.Location);

			if (e.Button == MouseButtons.Right)
			{
				if (!tl.Focused)
					tl.Focus();

				if (hi != null && hi.Node != null)
				{
					LocalizeTreeContextMenu(Lang);

					this.popupMenu1.ShowPopup(Cursor.Position);
				}
			}
			else if (e.Button == MouseButtons.Left)
			{
				var column = hi.Column;
			}
		}

		/// <summary>
		/// Focusing the node under the pointer first makes a following right-click act on that
		/// node. Ctrl plus a left click on any column clears the sorting.
		/// </summary>
		private void tlNodes_MouseDown(object sender, MouseEventArgs e)
		{
			TreeList tl = sender as TreeList;
			var hi = tl.CalcHitInfo(e.Location);
			var column = hi.Column;
			if (hi != null && hi.Node != null)
			{
				this.tlNodes.FocusedNode = hi.Node;
			}
			if (e.Button == MouseButtons.Left && ModifierKeys == Keys.Control)
				if (column != null)
					this.ContextMenuItem_ClearSorting_Click(null, EventArgs.Empty);
		}

		/// <summary>
		/// Enter without modifiers, and with no editor open, opens the document of a file node. For
		/// any other node with children it toggles expansion.
		/// </summary>
		private void tlNodes_KeyDown(object sender, KeyEventArgs e)
		{
			if (!this.tlNodes.Focused)
				return;

			if (this.tlNodes.FocusedNode != null && this.CurrentNode != null && this.tlNodes.ActiveEditor == null
				&& e.KeyCode == Keys.Enter && !e.Control && !e.Alt && !e.Shift)
			{
				if (this.CurrentNode is FileNode)
				{
					var fileNode = this.CurrentNode.To<FileNode>();
					fileNode.OpenDocument();
					return;
				}
				if (this.tlNodes.FocusedNode.HasChildren)
				{
					bool expanded = this.tlNodes.FocusedNode.Expanded;
					this.tlNodes.FocusedNode.Expanded = !expanded;
				}
			}
		}

		/// <summary>
		/// Checks run in order: empty name, then length limit, then uniqueness. Database names must
		/// be unique across the whole tree, matched by vId. Other nodes are checked only against
		/// their siblings through GetNonUniqueNameError, matched by Id. A failed check sets
		/// ErrorText and marks the value invalid.
		/// </summary>
		private void tlNodes_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			if (this.CurrentNode == null)
				return;

			if (this.tlNodes.FocusedColumn == this.colName)
			{
				string newName = e.Value as string;

				if (newName.IsEmpty())
				{
					e.ErrorText = T.S89.Get(Lang);
					e.Valid = false;
					return;
				}
				if (newName.Length > this.CurrentNode.NameMaxLen)
				{
					e.ErrorText = T.S90.Get(Lang).Fill(CurrentNode.NameMaxLen);
					e.Valid = false;
					return;
				}

				if (this.CurrentNode is DatabaseNode)
				{
					var nodes = Tree.GetAll<DatabaseNode>();
					bool exist = nodes.Any(o => o.vId != CurrentNode.vId && !o.Name.IsEmpty() && o.Name.Equals(newName, StringComparison.OrdinalIgnoreCase));
					if (exist)
					{
						e.ErrorText = T.S47.Get(Lang);
						e.Valid = false;
						return;
					}
				}
				else
				{
					var parent = this.CurrentNode.GetParent();
					if (parent != null)
					{
						string nonUniq = GetNonUniqueNameError(parent, this.CurrentNode.Id, newName, Lang);
						if (nonUniq != null)
						{
							e.ErrorText = nonUniq;
							e.Valid = false;
						}
					}
				}
			}
		}

		void tlNodes_HiddenEditor(object sender, EventArgs e)
		{
			// Editing is switched off each time the editor closes, so the tree stays read-only
			// between renames.
			this.tlNodes.OptionsBehavior.Editable = false;
		}

		private void tlNodes_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column == this.colName)
			{
				try
				{
					if (this.CurrentNode != null)
					{
						// The rename is written to the node's database by Save right away. Any
						// exception from either call is shown in the error form.
						this.CurrentNode.Rename(e.Value as string);
						this.CurrentNode.FDb.Save();
					}
				}
				catch (Exception ex)
				{
					frmError.ShowError("Rename error", ex);
				}
			}
		}

		private void tlNodes_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (this.CurrentNode != null)
			{
				// Setting MaxLength for each node means the editor itself stops input longer than
				// the limit that the validating handler also enforces.
				this.repositoryItemTextEdit1.MaxLength = this.CurrentNode.NameMaxLen;
				e.RepositoryItem = this.repositoryItemTextEdit1;
			}
		}

		/// <summary>
		/// A null value sorts before any value, and two equal values (including two nulls) give 0.
		/// For example, (null, 3) gives -1, (5, 3) gives 1 and (3, 3) gives 0.
		/// </summary>
		private static int CompareValues(uint? a, uint? b)
		{
			if (!a.HasValue && b.HasValue)
				return -1;

			if (a.HasValue && !b.HasValue)
				return 1;

			if (a == b)
				return 0;

			return a.Value <= b.Value ? -1 : 1;
		}
		private static int CompareValues(DateTime? a, DateTime? b)
		{
			if (!a.HasValue && b.HasValue)
				return -1;

			if (a.HasValue && !b.HasValue)
				return 1;

			if (a == b)
				return 0;

			return a.Value > b.Value ? 1 : -1;
		}

		/// <summary>
		/// Only a pair of two reclosers is compared by column. Device ID and name use
		/// StringLogicalComparer, and functionality compares the localized names from the metabase.
		/// When no recloser branch matches the column, e.Result is left unchanged. Any other pair,
		/// including a recloser with a non-recloser, is ordered by Position whatever the column,
		/// with the result inverted for descending order.
		/// </summary>
		private void tlNodes_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
			var n1 = e.Node1.TreeList.GetDataRecordByNode(e.Node1) as BaseNode;
			var n2 = e.Node2.TreeList.GetDataRecordByNode(e.Node2) as BaseNode;
			if (n1 == null || n2 == null)
				return;

			if (n1 is RecloserNode && n2 is RecloserNode)
			{
				var r1 = n1 as RecloserNode;
				var r2 = n2 as RecloserNode;

				if (e.Column == this.colDeviceID)
				{
					e.Result = StringLogicalComparer.Compare(r1.DeviceId, r2.DeviceId);
				}
				else if (e.Column == this.colFunctionality)
				{
					string f1 = Meta.GetSysEnumValName(null, eSysEnums.seRcFunctionality, (int)r1.GetFunctionality(), Lang);
					string f2 = Meta.GetSysEnumValName(null, eSysEnums.seRcFunctionality, (int)r2.GetFunctionality(), Lang);
					e.Result = StringLogicalComparer.Compare(f1, f2);
				}
				if (e.Column == this.colDevSeries)
				{
					e.Result = StringLogicalComparer.Compare(r1.Series.ToString(), r2.Series.ToString());
					return;
				}

				if (e.Column == colName)
				{
					e.Result = StringLogicalComparer.Compare(r1.Name, r2.Name);
					return;
				}
				if (e.Column == colMDate)
				{
					e.Result = CompareValues(r1.MDate, r2.MDate);
					return;
				}
				if (e.Column == colCDate)
				{
					// Creation dates are compared inline: equal dates give 0, otherwise the later
					// date sorts after the earlier one.
					if (r1.CDate == r2.CDate)
					{
						e.Result = 0;
						return;
					}
					else
						e.Result = r1.CDate > r2.CDate ? 1 : -1;
				}
			}
			else
			{
				if (n1.Position == n2.Position)
				{
					e.Result = 0;
					return;
				}
				if (e.SortOrder == System.Windows.Forms.SortOrder.Ascending)
				{
					e.Result = n1.Position > n2.Position ? 1 : -1;
				}
				else if (e.SortOrder == System.Windows.Forms.SortOrder.Descending)
				{
					e.Result = n1.Position > n2.Position ? -1 : 1;
				}
			}
		}

		/// <summary>
		/// Setting Handled replaces the default filtering for BaseNode rows. An empty search box
		/// shows every node, and otherwise visibility is whatever MatchPattern returns for the
		/// search text.
		/// </summary>
		private void tlNodes_FilterNode(object sender, FilterNodeEventArgs e)
		{
			var node = this.tlNodes.GetDataRecordByNode(e.Node) as BaseNode;
			if (node != null)
			{
				bool res = true;
				if (!beSearch.Text.IsEmpty())
				{
					res &= MatchPattern(e.Node, beSearch.Text);
				}
				e.Node.Visible = res;
				e.Handled = true;
			}
		}

		#endregion
		#endregion
	}
}
