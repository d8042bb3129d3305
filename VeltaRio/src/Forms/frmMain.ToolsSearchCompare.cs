/*
 * Handles the main form's tool and menu commands, search over the node tree, the recloser
 * comparison set and saving the form layout. Most commands open another window or process, and
 * each window command first checks for an open one and brings it to the front. Search keeps two
 * handlers in step through the _restoreTreeAfterSearch flag and the ExpandedNodeIds and
 * SelectedNodeId values in UISettings.S.frmMain. These values store the tree's expand and
 * selection state before filtering and restore it when the search box is cleared.
 * ActualizeComparision recounts the flagged reclosers into fComparisionCount, which
 * bbiCompare_ItemClick reads after its dialog closes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI;
using OBDETO.UI.SysState;
using OBDETO.UI.UDDG;
using OBDETO.UI.UIS;
using OBDETO.AllDevices.Base;
using VeltaRio.Controls;
using VeltaRio.Properties;
using VeltaRio.UIS;

using F = System.IO.File;
using D = System.IO.Directory;
using UIS = OBDETO.UI.UIS;

namespace VeltaRio.Forms
{
  public partial class frmMain : LocalizedForm
  {
    // UDDG
    private void bbiUDDGLibraryEditor_ItemClick(object sender, ItemClickEventArgs e)
    {
      // A new library window is built only when FindAndBringToFront returns false; otherwise the
      // click just surfaces the existing one.
      if (!UiHelper.FindAndBringToFront<frmUDDGSamplesLibrary>())
      {
        try
        {
          this.Cursor = Cursors.WaitCursor;

          var f = new frmUDDGSamplesLibrary(PathService.SystemUDDGLibraryPath
            , PathService.UserUDDGLibraryPath
            , Meta
            , Lang
            , Settings.Default.DevMode
            , Program.BuildType);
          f.Show();

          // The cursor is reset both here and in the catch, so a failing constructor or Show does
          // not leave the wait cursor on the main form.
          this.Cursor = Cursors.Default;
        }
        catch (Exception ex)
        {
          this.Cursor = Cursors.Default;
          frmError.ShowError(ex.Message, ex);
        }
      }
    }

    // SysState
    private void bbiSysStatePresetLibrary_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (!UiHelper.FindAndBringToFront<frmSysStatePresetLibrary>())
      {
        try
        {
          this.Cursor = Cursors.WaitCursor;

          var f = new frmSysStatePresetLibrary(PathService.SystemSSPresetsLibraryPath
            , PathService.UserSSPresetsLibraryPath
            , Meta
            , Lang
            , Settings.Default.DevMode
            , Program.BuildType);
          f.Show();

          this.Cursor = Cursors.Default;
        }
        catch (Exception ex)
        {
          this.Cursor = Cursors.Default;
          frmError.ShowError(ex.Message, ex);
        }
      }
    }

    // VALVIZO
    private void bbiTestSequenceGenerator_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Only RU maps to the Russian switch; every other language value sends "lang:en" as the
      // command-line argument.
      string lang = Lang == eLangs.RU ? "lang:ru" : "lang:en";

      var psi = new System.Diagnostics.ProcessStartInfo(PathService.VALVIZOExePath, lang);
      // With the working directory set to the tool's own folder, relative paths it opens resolve
      // there rather than in this process's current directory.
      psi.WorkingDirectory = PathService.VALVIZODir;

      this.Cursor = Cursors.WaitCursor;
      // Process.Start exceptions are shown as an error, and the cursor is reset on both paths.
      try
      {
        System.Diagnostics.Process.Start(psi);
        this.Cursor = Cursors.Default;
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        frmError.ShowError(ex.Message, ex);
      }
    }

    // RC5 Linux
    private void bbiRC5LinuxUpdater_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (!UiHelper.FindAndBringToFront<frmRC5LinuxUpdate>())
      {
        try
        {
          this.Cursor = Cursors.WaitCursor;

          var f = new frmRC5LinuxUpdate(Tree, Meta, Lang, Settings.Default.DevMode);
          f.Show();
          
          this.Cursor = Cursors.Default;
        }
        catch (Exception ex)
        {
          this.Cursor = Cursors.Default;
          frmError.ShowError(ex.Message, ex);
        }
      }
    }

    // Опции
    private void bbiOptions_ItemClick(object sender, ItemClickEventArgs e)
    {
      var f = new frmOptions();
      // Save is called only after OK because of short-circuit evaluation, and the UI refresh runs
      // only when Save returns true.
      if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK && f.Save())
      {
        ActualizeBuildTypeUI();

        // Puts the language picker back in step with Program.Language, which the options dialog
        // may have changed.
        this.beiLang.EditValue = Program.Language.ToCulture();
      }
    }

    private void bbiShowLeftPane_ItemClick(object sender, ItemClickEventArgs e)
    {
      dpanelLeftNav.Show();
      tlNodes.Focus();
    }

    private void bbiAbout_ItemClick(object sender, ItemClickEventArgs e)
    {
      var f = new frmAbout(Meta, Lang, Settings.Default.DevMode, Program.BuildType);
      // DevMode is written and saved only when the dialog returns OK and the value actually
      // differs, so an unchanged About dialog leaves the settings file alone.
      if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK && Settings.Default.DevMode != f.DevMode)
      {
        Settings.Default.DevMode = f.DevMode;
        Settings.Default.Save();
        ActualizeDevModeUI();
        ActualizeBuildTypeUI();
      }
    }

    // Поддерживаемые прошивки
    private void bbiSupportedFirmwares_ItemClick(object sender, ItemClickEventArgs e)
    {
      // When a firmware window is already open, it is brought to the front and no second one is
      // made.
      if (UiHelper.FindAndBringToFront<frmSupportedFirmwares>())
      {
        return;
      }

      this.Cursor = Cursors.WaitCursor;
      var f = new frmSupportedFirmwares(Meta, Lang, Settings.Default.DevMode);
      f.Show();
      this.Cursor = Cursors.Default;
    }

    private void bbiOfflineHelp_ItemClick(object sender, ItemClickEventArgs e)
    {
      var s = PathService.GetObdetoHelpPath(Lang, true);
      Help.ShowHelp(this, "file://" + s);
    }

    /// <summary>
    /// Registers the database in the data tree, rebinds the tree list and updates the no-databases
    /// placeholder. It then appends the root folder to the persisted DbDirs. The collection is
    /// created on first use because the setting can be null. Add does not check for duplicates, so
    /// the same root added twice is stored twice.
    /// </summary>
    private void AddDatabase(FeederDatabase db)
    {
      Tree.AddDatabase(db);
      tlNodes.RefreshDataSource();

      RefreshNoDatabasesVisibility();

      if (Settings.Default.DbDirs == null)
        Settings.Default.DbDirs = new StringCollection();

      Settings.Default.DbDirs.Add(db.RootDir);
      Settings.Default.Save();
    }

    private void ctrlStartWork1_OnCommand(ctrlStartWork.OnStartWorkCommandEventArgs e)
    {
      // Commands other than NewDatabase and ExistingDatabase fall through the switch and are
      // ignored.
      switch (e.Command)
      {
        case ctrlStartWork.eCommands.NewDatabase:
          bbiNewDatabase.PerformClick();
          break;
        case ctrlStartWork.eCommands.ExistingDatabase:
          bbiAddExistingDatabase.PerformClick();
          break;
      }
    }

    #region Tree Utility Routines

    /// <summary>
    /// The node is looked up by its key id; an id with no matching node is ignored silently.
    /// Expansion happens before focusing, so the focused node's children are already shown.
    /// </summary>
    private void SetFocusedNode(string node_vId, bool doExpand)
    {
      var n = tlNodes.FindNodeByKeyID(node_vId);
      if (n != null)
      {
        if (doExpand) n.Expanded = true;
        tlNodes.SetFocusedNode(n);
      }
    }

    private void SetFocusedNode(BaseNode node, bool doExpand)
    {
      if (node == null) return;
      SetFocusedNode(node.vId, doExpand);
    }

    private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
    {
      UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
    }

    /// <summary>
    /// For a RecloserNode the pattern is tested against the device id and firmware version, and
    /// against the IP address only for Ethernet or ModemModule connections. These three use
    /// IndexOf(string), which is case-sensitive, while the name test for any node ignores case.
    /// Example: pattern "abc" matches the name "ABC-1" but not the device id "ABC-1".
    /// </summary>
    private static bool MatchPattern(BaseNode node, string pattern)
    {
      if (node is RecloserNode)
      {
        var rn = (RecloserNode)node;

        if (rn.DeviceId != null && rn.DeviceId.IndexOf(pattern) != -1)
          return true;

        var cfg = rn.LastConnectionCfg;
        if (cfg != null)
        {
          if (cfg.ConnectionType.In(eCMConnectionTypes.Ethernet, eCMConnectionTypes.ModemModule))
          {
            if (cfg.IPAddress != null && cfg.IPAddress.IndexOf(pattern) != -1)
              return true;
          }
        }

        if (rn.FirmwareVersion != null && rn.FirmwareVersion.IndexOf(pattern) != -1)
          return true;
      }

      if (node != null && node.Name != null && node.Name.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) != -1)
        return true;

      return false;
    }

    /// <summary>
    /// Returns true when this node or any descendant matches. On a direct match every ancestor is
    /// expanded so the node becomes visible. Otherwise children are searched depth first and the
    /// loop stops at the first matching subtree, so only that branch's ancestors are expanded by
    /// this call. Nodes with no BaseNode record never match.
    /// </summary>
    private static bool MatchPattern(TreeListNode node, string str)
    {
      var baseNode = node.TreeList.GetDataRecordByNode(node) as BaseNode;
      if (baseNode == null)
        return false;

      if (MatchPattern(baseNode, str))
      {
        TreeListNode pnd;
        for (pnd = node.ParentNode; pnd != null; pnd = pnd.ParentNode)
          pnd.Expanded = true;

        return true;
      }
      else
      {
        if (!node.HasChildren)
          return false;

        foreach (TreeListNode snd in node.Nodes)
          if (MatchPattern(snd, str))
            return true;

        return false;
      }
    }


    /// <summary>
    /// Only two transitions act, and changing from one non-empty text to another does neither.
    /// Going from empty to text snapshots the expand state before filtering expands ancestors.
    /// Going from text to empty marks the tree for restore. It also keeps the current node as the
    /// selection to restore, but only if that node matched the old search text.
    /// </summary>
    private void beSearch_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
      var strOld = e.OldValue as string;
      var strNew = e.NewValue as string;

      if (!strOld.IsEmpty() && strNew.IsEmpty())
      {
        _restoreTreeAfterSearch = true;

        // save current selected node
        if (CurrentNode != null)
        {
          if (MatchPattern(CurrentNode, strOld))
          {
            UISettings.S.frmMain.SelectedNodeId = CurrentNode.vId;
          }
        }
      }
      else if (strOld.IsEmpty() && !strNew.IsEmpty())
      {
        SaveFeederTreeNodeState();
      }
    }

    /// <summary>
    /// EditValueChanging has already run for this edit, so the flag it set is read here after the
    /// filter is applied. The restore then works on the unfiltered tree.
    /// </summary>
    private void beSearch_EditValueChanged(object sender, EventArgs e)
    {
      tlNodes.FilterNodes();
      tlNodes.TopVisibleNodeIndex = 0;

      if (_restoreTreeAfterSearch)
      {
        _restoreTreeAfterSearch = false;
        RestoreFeederTreeNodeState();
      }
    }

    #endregion

    // Покажем подключенную к компьютеру Р3куб
    private void bbiShowUSB_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (RC5USBDeviceConnected)
      {
        ShowRC5USB();
      }
    }

    #region Compare Routines

    /// <summary>
    /// Counts reclosers flagged AddedToCompare and draws that count as a badge on the compare
    /// button; with zero flagged the plain image is set and the button is hidden.
    /// </summary>
    private void ActualizeComparision()
    {
      var image = Resources.compare_16;
      var defaultImage = image;

      var item = bbiCompare;

      Image old_image = null;
      // A glyph not reference-equal to the plain image fetched here is treated as an earlier badge
      // and kept for disposal after replacement.
      if (!ReferenceEquals(item.Glyph, defaultImage))
      {
        old_image = item.Glyph;
      }

      // A null Tree counts as zero flagged reclosers, which hides the button.
      fComparisionCount = Tree == null ? 0 : Tree.GetReclosers().Where(o => o.AddedToCompare).Count();
      if (fComparisionCount > 0)
      {
        item.Glyph = BadgedIcon.CreateBadgedIcon(image, fComparisionCount, Color.White, Color.Black, 6f, "Tahoma");
        item.Visibility = BarItemVisibility.Always;
      }
      else
      {
        item.Glyph = defaultImage;
        item.Visibility = BarItemVisibility.Never;
      }

      // The old badge is disposed only after the new glyph is assigned, so the bar item never
      // holds a disposed image.
      if (old_image != null)
        old_image.Dispose();
    }

    /// <summary>
    /// Only a RecloserNode that is not yet flagged is changed. The badge and command buttons are
    /// then refreshed, and the focused row is repainted to show its new state.
    /// </summary>
    private void bbiAddToCompare_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (CurrentNode == null) return;
      if (!(CurrentNode is RecloserNode)) return;

      var rn = (RecloserNode)CurrentNode;

      if (!rn.AddedToCompare)
      {
        rn.AddedToCompare = true;
        ActualizeComparision();
        ToggleCommandButtons();
        tlNodes.InvalidateNode(tlNodes.FocusedNode);
      }
    }

    /// <summary>
    /// Mirror of adding: only a flagged RecloserNode is cleared, followed by the same badge, button
    /// and repaint refresh.
    /// </summary>
    private void bbiRemoveFromCompare_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (CurrentNode == null) return;
      if (!(CurrentNode is RecloserNode)) return;

      var rn = (RecloserNode)CurrentNode;
      if (rn.AddedToCompare)
      {
        rn.AddedToCompare = false;
        ActualizeComparision();
        ToggleCommandButtons();
        tlNodes.InvalidateNode(tlNodes.FocusedNode);
      }
    }

    private void bbiCompare_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (Tree == null)
        return;

      // здесь выбираем и загружаем необходимье настройки для сравнения
      var dlg = new dlgCompareReclosers(Tree, Meta, Lang);
      // The dialog takes the Tree and can change which reclosers are flagged, so the count is
      // recomputed after it closes whatever the result.
      var res = dlg.ShowDialog();

      ActualizeComparision();

      // The editor opens only on OK with at least one flagged recloser; a null editor from
      // CreateSettingsEditor just skips showing.
      if (res == DialogResult.OK && fComparisionCount > 0)
      {
        var rns = Tree.GetReclosers().Where(o => o.AddedToCompare).ToArray();

        this.Cursor = Cursors.WaitCursor;
                              
        var f = UiHelper.CreateSettingsEditor(dlg.Wko, eStngsEditMode.Compare, rns, null, Meta, Lang, Settings.Default.DevMode, Program.BuildType, SessMgr);
        if (f != null)
          f.Show();

        this.Cursor = Cursors.Default;
      }
    }
    #endregion

    private void dpanelLeftNav_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
    {
      // The layout item holding the show-pane button is visible only while the dock panel is
      // hidden.
      lciShowPaneLeft.Visibility = e.Visibility == DockVisibility.Hidden
        ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
        : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
    }

    private void bShowPaneLeft_Click(object sender, EventArgs e)
    {
      lciShowPaneLeft.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      dpanelLeftNav.Show();
      tlNodes.Focus();
    }

    private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
    {
      // Add and remove are mutually exclusive for a recloser. Both are disabled when there is no
      // tree or the current node is not a RecloserNode.
      bbiAddToCompare.Enabled = Tree != null && CurrentNode is RecloserNode && !((RecloserNode)CurrentNode).AddedToCompare;
      bbiRemoveFromCompare.Enabled = Tree != null && CurrentNode is RecloserNode && ((RecloserNode)CurrentNode).AddedToCompare;

      ToggleClipboardCommands();
      TogglePopupMenuItems();
    }

    private void frm_Shown(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Linear search by item reference; returns null when the item has no link in the collection.
    /// </summary>
    private static DevExpress.XtraBars.LinkPersistInfo FindLinkInfo(LinksInfo infos, BarItem item)
    {
      foreach (DevExpress.XtraBars.LinkPersistInfo info in infos)
        if (info.Item == item)
          return info;

      return null;
    }

    /// <summary>
    /// Sets the caption on the stored link info and, when a live link exists, on the link itself;
    /// an item with no link info is ignored.
    /// </summary>
    private void SetLinkUserCaption(LinksInfo infos, BarItem item, string caption)
    {
      var info = FindLinkInfo(infos, item);
      if (info != null)
      {
        info.UserCaption = caption;
        if (info.Link != null)
        {
          info.Link.Caption = caption;
          info.Link.UserCaption = caption;
        }
      }
    }

    #region Settings

    /// <summary>
    /// Creates the settings object when absent, so SaveSettings can later use it without a null
    /// check. It then applies the window and dock-panel values.
    /// </summary>
    private void LoadSettings()
    {
      if (UISettings.S.frmMain == null)
        UISettings.S.frmMain = new UisMain();

      var ui = UISettings.S.frmMain;

      if (ui.Wnd != null)
        ui.Wnd.Apply(this);

      dpanelLeftNav.Dock = ui.NavPanelDock;
      dpanelLeftNav.Width = ui.NavPanelWidth;
      dpanelLeftNav.Visibility = ui.NavPanelVisibility;

      // Only saved columns that still exist are touched. The six listed columns get index, width
      // and sort order, colErrorCount only its visible index, and any other column keeps its
      // designer defaults. BeginUpdate and EndUpdate batch the changes into one redraw.
      if (ui.TreeColumns != null && ui.TreeColumns.Count > 0)
      {
        tlNodes.BeginUpdate();
        {
          UisColumn cui;
          foreach (TreeListColumn col in tlNodes.Columns)
          {
            cui = ui.TreeColumns.FirstOrDefault(o => o.FieldName == col.FieldName);
            if (cui != null)
            {
              if (col.In(colName, colDeviceID, colFunctionality, colDevSeries, colCDate, colMDate))
              {
                col.VisibleIndex = cui.VisibleIndex;
                col.Width = cui.Width;
                col.SortOrder = cui.SortOrder.ToSortOrder();
              }
              else if (col == colErrorCount)
              {
                col.VisibleIndex = cui.VisibleIndex;
              }
            }
          }

        }
        tlNodes.EndUpdate();
      }

      ctrlDatabaseBoard1.LoadSettings();
      ctrlFeederBoard1.LoadSettings();
      ctrlFileNode1.LoadSettings();
      ctrlRC5Board1.LoadSettings();
      ctrlCM15Board1.LoadSettings();
    }

    /// <summary>
    /// Uses UISettings.S.frmMain without a null check, so LoadSettings has to run first. The column
    /// list is rebuilt from scratch, so every current column is written each time.
    /// </summary>
    private void SaveSettings()
    {
      var ui = UISettings.S.frmMain;

      //
      // wnd
      //
      ui.Wnd = UisForm.Create(this);

      ui.NavPanelDock = dpanelLeftNav.Dock;
      ui.NavPanelWidth = dpanelLeftNav.Width;
      ui.NavPanelVisibility = dpanelLeftNav.Visibility;

      ui.TreeColumns = new System.Collections.Generic.List<UisColumn>();
      UisColumn cui;
      foreach (TreeListColumn col in tlNodes.Columns)
      {
        cui = new UisColumn()
        {
          FieldName = col.FieldName,
          VisibleIndex = col.VisibleIndex,
          Width = col.Width,
          SortOrder = col.SortOrder.ToColumnSortOrder()
        };

        ui.TreeColumns.Add(cui);
      }

      ctrlDatabaseBoard1.SaveSettings();
      ctrlFeederBoard1.SaveSettings();
      ctrlFileNode1.SaveSettings();
      ctrlRC5Board1.SaveSettings();
      ctrlCM15Board1.SaveSettings();

      // The tree state is captured before the two stores are written, so it is included in the
      // saved UI settings.
      SaveFeederTreeNodeState();

      Settings.Default.Save();
      UISettings.S.Save();
    }

    /// <summary>
    /// Records the key-field value of an expanded node; keys that are not strings are skipped.
    /// </summary>
    private void SaveNodeExpandState(TreeListNode node)
    {
      if (node.Expanded)
      {
        var nodeId = node.GetValue(node.TreeList.KeyFieldName) as string;
        if (nodeId != null)
          UISettings.S.frmMain.ExpandedNodeIds.Add(nodeId);
      }
    }

    private void RestoreNodeExpandState(TreeListNode node)
    {
      // A node is expanded only when its string key was recorded as expanded; no node is collapsed
      // here.
      var nodeId = node.GetValue(node.TreeList.KeyFieldName) as string;
      if (nodeId != null && UISettings.S.frmMain.ExpandedNodeIds.Contains(nodeId))
        node.Expanded = true;
    }

    private void RestoreFeederTreeNodeState()
    {
      var tree = tlNodes;
      // The tree is collapsed first so that exactly the saved nodes end up expanded. The saved
      // selection is then focused without expanding it. All of this happens inside one update
      // batch.
      tree.BeginUpdate();
      {
        // первоначальное состояние дерева - все схлопнуто
        tree.CollapseAll();

        if (UISettings.S.frmMain.ExpandedNodeIds != null && UISettings.S.frmMain.ExpandedNodeIds.Count > 0)
          tree.NodesIterator.DoOperation(RestoreNodeExpandState);

        if (!string.IsNullOrEmpty(UISettings.S.frmMain.SelectedNodeId))
          SetFocusedNode(UISettings.S.frmMain.SelectedNodeId, false);
      }
      tree.EndUpdate();
    }

    private void SaveFeederTreeNodeState()
    {
      // A fresh list replaces the old one on each save, so ids of nodes that are no longer
      // expanded drop out; the capacity of 16 only sizes the start.
      UISettings.S.frmMain.ExpandedNodeIds = new System.Collections.Generic.List<string>(16);
      tlNodes.NodesIterator.DoOperation(SaveNodeExpandState);

      // With no current node, the stored selection becomes null, and RestoreFeederTreeNodeState
      // then focuses nothing.
      UISettings.S.frmMain.SelectedNodeId = CurrentNode == null ? null : CurrentNode.vId;
    }


    #endregion


    string GetFormHeader(eLangs lang)
    {
      var ver = new System.Version(Application.ProductVersion);
      var strVer = ver.Build > 0 ? ver.ToString(3) : ver.ToString(2);
      var str = string.Format("{0} v{1}", Application.ProductName, strVer);

      if (Settings.Default.DevMode)
        str += T.DevMode_WndHdrSuffix.Get();

      return str;
    }

    private void LocalizeTreeContextMenu(eLangs lang)
    {
      // Links are matched to their items by reference, and links for any other item keep their
      // current caption.
      foreach (BarItemLink i in popupMenu1.ItemLinks)
      {
        if (ReferenceEquals(i.Item, bbiNewDatabase))
        {
          i.UserCaption = T.S256.Get(lang, false);
        }
        else if (ReferenceEquals(i.Item, bbiAddExistingDatabase))
        {
          i.UserCaption = T.AddExistingDatabase.Get(lang, false);
        }
        else if (ReferenceEquals(i.Item, bbiNewFeeder))
        {
          i.UserCaption = OBDETO.Localization.T.S96.Get(lang, false);
        }
        else if (ReferenceEquals(i.Item, bbiNewRecloser))
        {
          i.UserCaption = OBDETO.Localization.T.S97.Get(lang, false);
        }
        else if (ReferenceEquals(i.Item, bbiNewFolder))
        {
          i.UserCaption = OBDETO.Localization.T.S94.Get(lang, false);
        }
        else if (ReferenceEquals(i.Item, bbiNewDocument))
        {
          i.UserCaption = OBDETO.Localization.T.S95.Get(lang, false);
        }
        else if (ReferenceEquals(i.Item, bbiAddExistingDocument))
        {
          i.UserCaption = T.AddExistingDocument.Get(lang, false);
        }

      }
    }
  }
}
