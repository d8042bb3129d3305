/*
 * Shows a dialog for picking members of the system status structure tree for one device series, in
 * a checkable tree list. The constructor flattens the cached structure tree into SimpleNode rows
 * and binds them through bsNodes, so the tree is rebuilt from each row's Id and ParentId. When the
 * form is shown, the paths passed in are checked. GetResult turns the checked rows back into full
 * paths and leaves out struct rows. Typing in the search box filters the rows; the expand state
 * and focus are saved when a search starts and restored when it is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Localization;
using OBDETO.UI.UIS;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.UI.SysState;

public class frmSysStateNodesSelector : Form
{
    #region fields

    /// <summary>
    /// Paths to check when the form is shown; may be null, in which case nothing is pre-checked.
    /// </summary>
    private readonly String[] InitialNodePaths;
    private readonly eDevSeries DevSeries;
    private readonly int? RCType;
    private readonly eLangs Lang;

    /// <summary>
    /// Ids of nodes that were expanded when a search began; filled by SaveTreeNodeState and read by
    /// RestoreTreeNodeState.
    /// </summary>
    private readonly List<int> _expandedNodeIds = new();
    /// <summary>
    /// Key of the node to focus again once the search box is emptied.
    /// </summary>
    private int? _selectedNodeId;
    /// <summary>
    /// Every row bound to the tree; search and result lookups scan this list by Id, ParentId or
    /// FullPath.
    /// </summary>
    private readonly List<SimpleNode> Nodes;

    #endregion

    #region controls

    private IContainer components;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private MyTreeList tlNodes;
    private LayoutControlItem layoutControlItem1;
    private SimpleButton bCancel;
    private SimpleButton bOK;
    private LayoutControlItem lciOK;
    private LayoutControlItem layoutControlItem3;
    private EmptySpaceItem emptySpaceItem1;
    private SimpleSeparator simpleSeparator1;
    private BindingSource bsNodes;
    private SimpleButton bClearSorting;
    private LayoutControlItem lciClearSorting;
    private TreeListColumn colName;
    private TreeListColumn colDesignation;
    private TreeListColumn colUnits;
    private TreeListColumn colFullPath;
    private SearchBoxEdit beSearch;
    private LayoutControlItem layoutControlItem7;
    private SimpleSeparator simpleSeparator2;
    private HelpProvider helpProvider1;

    #endregion

    #region .ctor

    /// <summary>
    /// Builds the controls; the public constructor chains here so bsNodes and the columns exist
    /// before it uses them.
    /// </summary>
    private frmSysStateNodesSelector() => InitializeComponent();

    public frmSysStateNodesSelector(eDevSeries series, int? rcType, Version? fwVer,
        String[]? nodePaths, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType) : this()
    {
        LoadSettings();

        DevSeries = series;
        RCType = rcType;
        InitialNodePaths = nodePaths;
        Lang = lang;

        LocalizeControls(lang);

        var tree = OBDETO.Data.StructTreeCache.GetPreloded(eSysStructs.SystemStatus, series);
        // Struct-typed nodes that have a parent; Min and Max below throw if this sequence is
        // empty.
        StructTreeNode[] roots = tree.Nodes.Where(o=>((StructMember)o).IsTypeOfStruct && o.ParentNodeId.HasValue).ToArray();

        List<SimpleNode> targetProps = new(roots.Length);
        Nodes = new(tree.Nodes.Count);

        int minLevel = roots.Select(o => o.Level).Min();
        int maxLevel = roots.Select(o => o.Level).Max();

        // Levels are walked in ascending order so a struct's parent struct is already decided when
        // the struct itself is examined.
        for (int level = minLevel; level <= maxLevel; level++)
        {
            foreach (StructTreeNode n in roots.Where(o => o.Level == level))
            {
                SimpleNode? parent = targetProps.FirstOrDefault(
                    o => o.Id == n.ParentNodeId && n.ParentNodeId != null);

                // Below the shallowest level a struct is kept only if its parent was kept, so
                // skipping one struct drops its nested structs too; e.g. with levels 2 and 3, a
                // level-3 struct whose level-2 parent was hidden is skipped.
                if (level > minLevel && parent == null)
                    continue;

                if (SkipNode(n, buildType, fwVer))
                    continue;

                SimpleNode sn = new(n, lang);
                targetProps.Add(sn);
            }
        }

        // For each kept struct, the nodes returned by GetChilds that pass SkipNode become rows.
        foreach (SimpleNode mmm in targetProps)
        {
            StructTreeNode n = roots.First(o => o.NodeId == mmm.Id);
            List<StructTreeNode> childs = tree.GetChilds(n, true);

            foreach (StructTreeNode ch in childs)
            {
                if (SkipNode(ch, buildType, fwVer))
                    continue;

                SimpleNode sn = new(ch, lang);
                Nodes.Add(sn);
            }
        }

        // Struct rows go after their children; list order does not matter because the tree links
        // rows through ParentFieldName.
        Nodes.AddRange(targetProps);

        bsNodes.DataSource = Nodes;

        ActualizeClearSortingVisibility();
    }

    /// <summary>
    /// A node is skipped if it is hidden, if it is tied to a build type other than the current one,
    /// or if IsSupported rejects the firmware version, which may be null.
    /// </summary>
    private Boolean SkipNode(StructTreeNode node, eBuildTypes buildType, Version? fwVer)
    {
        if (node.Hidden)
            return true;

        if (node.BuildTypeId != null)
            if (node.BuildTypeId.Value != buildType)
                return true;

        if (!node.IsSupported(fwVer))
            return true;

        return false;
    }

    #endregion


    #region treelist event handling

    /// <summary>
    /// Enter without Ctrl, Alt or Shift toggles the expand state of the focused node when it has
    /// children.
    /// </summary>
    private void tlNodes_KeyDown(Object sender, KeyEventArgs e)
    {
        if (!tlNodes.Focused)
            return;

        if (tlNodes.FocusedNode != null && e.KeyCode == Keys.Return)
            if (!e.Control && !e.Alt && !e.Shift)
                if (tlNodes.FocusedNode.HasChildren)
                {
                    Boolean expanded = tlNodes.FocusedNode.Expanded;
                    tlNodes.FocusedNode.Expanded = !expanded;
                }
    }

    /// <summary>
    /// Moves focus to the node that was just checked, so focus follows the mouse or keyboard check.
    /// </summary>
    private void tlNodes_AfterCheckNode(Object sender, NodeEventArgs e)
    {
        if (e.Node != null)
            e.Node.TreeList.FocusedNode = e.Node;
    }

    /// <summary>
    /// Unchecked rows are drawn gray (lighter when focused) and italic; checked or indeterminate
    /// parent rows are bold. Each font is built once from the first cell's font and then reused.
    /// </summary>
    private void tlNodes_NodeCellStyle(Object sender, GetCustomNodeCellStyleEventArgs e)
    {
        if (tlNodes.OptionsView.ShowCheckBoxes)
        {
            if (e.Node.CheckState == CheckState.Unchecked)
                e.Appearance.ForeColor = e.Node.Focused ? Color.LightGray : Color.Gray;

            if (e.Node.CheckState == CheckState.Unchecked)
            {
                if (FontUnchecked == null)
                    FontUnchecked = new Font(e.Appearance.Font, FontStyle.Italic);
                e.Appearance.Font = FontUnchecked;
            }
            else
            {
                if (e.Node.HasChildren)
                {
                    if (FontCheckedHasChildren == null)
                        FontCheckedHasChildren = new Font(e.Appearance.Font, FontStyle.Bold);
                    e.Appearance.Font = FontCheckedHasChildren;
                }
            }
        }
    }

    private Font FontUnchecked;
    private Font FontCheckedHasChildren;

    private void tlNodes_EndSorting(Object sender, EventArgs e)
    {
        ActualizeClearSortingVisibility();
    }

    #region search tree nodes

    /// <summary>
    /// Overrides the default filter for every SimpleNode row: an empty search shows all rows,
    /// otherwise the instance MatchPattern keeps a row visible when it or any descendant matches,
    /// so the ancestors of a match stay visible.
    /// </summary>
    private void tlNodes_FilterNode(Object sender, FilterNodeEventArgs e)
    {
        SimpleNode sn = tlNodes.GetDataRecordByNode(e.Node) as SimpleNode;

        if (sn != null)
        {
            Boolean visible = true;

            if (!Helper.IsEmpty(beSearch.Text))
                visible &= sn.MatchPattern(beSearch.Text, Nodes);

            e.Node.Visible = visible;
            e.Handled = true;
        }
    }

    /// <summary>
    /// The clear-sorting button is shown only while at least one column is sorted.
    /// </summary>
    private void ActualizeClearSortingVisibility()
    {
        lciClearSorting.Visibility = tlNodes.SortedColumnCount > 0
            ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
            : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
    }

    private void bClearSorting_Click(Object sender, EventArgs e)
    {
        tlNodes.ClearSorting();
        tlNodes.RefreshDataSource();

        ActualizeClearSortingVisibility();
    }

    /// <summary>
    /// Set in EditValueChanging and consumed in EditValueChanged, so the restore runs after
    /// FilterNodes has made every row visible again.
    /// </summary>
    private Boolean _restoreTreeAfterSearch;

    /// <summary>
    /// Fires before the new text is applied. Going from empty to non-empty saves the tree state.
    /// Going from non-empty to empty arms the restore, and if the focused node's own name matched
    /// the old text, its key replaces the saved focus, so a row picked during the search keeps
    /// focus.
    /// </summary>
    private void beSearch_EditValueChanging(Object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
        String oldValue = e.OldValue as String;
        String newValue = e.NewValue as String;

        if (!Helper.IsEmpty(oldValue) && Helper.IsEmpty(newValue))
        {
            _restoreTreeAfterSearch = true;

            if (tlNodes.FocusedNode != null &&
                SimpleNode.MatchPattern(tlNodes.GetDataRecordByNode(tlNodes.FocusedNode) as SimpleNode, oldValue))
            {
                _selectedNodeId = (Int32)tlNodes.FocusedNode.GetValue(tlNodes.KeyFieldName);
            }
        }
        else if (Helper.IsEmpty(oldValue) && !Helper.IsEmpty(newValue))
        {
            SaveTreeNodeState();
        }
    }

    /// <summary>
    /// Re-runs the filter for the new text and scrolls back to the first row.
    /// </summary>
    private void beSearch_EditValueChanged(Object sender, EventArgs e)
    {
        tlNodes.FilterNodes();

        tlNodes.TopVisibleNodeIndex = 0;

        if (_restoreTreeAfterSearch)
        {
            _restoreTreeAfterSearch = false;
            RestoreTreeNodeState();
        }
    }

    private void SaveNodeExpandState(TreeListNode node)
    {
        if (node.Expanded)
        {
            int id = (int)node.GetValue(node.TreeList.KeyFieldName);
            _expandedNodeIds.Add(id);
        }
    }

    private void RestoreNodeExpandState(TreeListNode node)
    {
        int id = (int)node.GetValue(node.TreeList.KeyFieldName);
        if (_expandedNodeIds.Contains(id))
        {
            node.Expanded = true;
        }
    }

    /// <summary>
    /// Collapses everything, then expands the saved ids. If none were saved, only the top-level
    /// nodes are expanded. BeginUpdate and EndUpdate keep the tree from repainting at every step.
    /// </summary>
    private void RestoreTreeNodeState()
    {
        MyTreeList treeList = tlNodes;

        treeList.BeginUpdate();

        treeList.CollapseAll();
        if (_expandedNodeIds.Count > 0)
        {
            treeList.NodesIterator.DoOperation(RestoreNodeExpandState);
        }
        else
        {
            foreach (TreeListNode node in treeList.Nodes)
                node.Expanded = true;
        }

        if (_selectedNodeId != null)
        {
            TreeListNode? focusedNode = treeList.FindNodeByKeyID(_selectedNodeId.Value);
            if (focusedNode != null)
            {
                treeList.SetFocusedNode(focusedNode);
            }
        }

        treeList.EndUpdate();
    }

    /// <summary>
    /// Clears any earlier snapshot before recording which nodes are expanded and the focused key.
    /// </summary>
    private void SaveTreeNodeState()
    {
        MyTreeList treeList = tlNodes;

        _expandedNodeIds.Clear();
        treeList.NodesIterator.DoOperation(SaveNodeExpandState);

        if (treeList.FocusedNode == null)
            _selectedNodeId = null;
        else
            _selectedNodeId = (int)treeList.FocusedNode.GetValue(treeList.KeyFieldName);
    }

    #endregion

    #endregion

    #region public methods

    /// <summary>
    /// Collects the keys of the checked nodes through MyTreeList and maps each one to its row's
    /// FullPath. Keys with no row and struct rows are left out, so only non-struct members are
    /// returned, in the order the keys were collected.
    /// </summary>
    public string[] GetResult()
    {
        List<Int32> checkedIndices = new List<int>();
        List<String> checkedPaths = new List<String>();
        tlNodes.GetCheckedNodes<Int32>(tlNodes.Nodes, checkedIndices, false, null);

        foreach (Int32 id in checkedIndices)
        {
            SimpleNode? sn = Nodes.FirstOrDefault(o => o.Id == id);
            if (sn != null && !sn.IsStruct)
                checkedPaths.Add(sn.FullPath);
        }

        return checkedPaths.ToArray();

    }

    #endregion

    #region private members

    /// <summary>
    /// Looks up each path in Nodes by FullPath; paths with no row are ignored, and the matching
    /// keys are checked together.
    /// </summary>
    private void CheckNodes(String[] nodePaths)
    {
        if (Helper.IsEmpty(nodePaths))
            return;

        List<Int32> ids = new List<int>();

        foreach (String path in nodePaths)
        {
            SimpleNode? sn = Nodes.FirstOrDefault(o => o.FullPath == path);
            if (sn != null)
                ids.Add(sn.Id);
        }

        tlNodes.CheckNodes(ids, CheckState.Checked, null);
    }

    #endregion

    #region event handlers

    /// <summary>
    /// Applies the initial check marks once the form is shown, then gives the tree keyboard focus.
    /// </summary>
    private void frmSysStatePresetEditor_Shown(object sender, EventArgs e)
    {
        if (InitialNodePaths != null)
            CheckNodes(InitialNodePaths);

        tlNodes.Focus();
    }

    /// <summary>
    /// Setting DialogResult closes the modal dialog with OK; Cancel gets the same effect from its
    /// DialogResult set in the designer code.
    /// </summary>
    private void bOK_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
    }

    private void LoadSettings()
    {
        UISettingsBase.S.ApplyWnd(this);
    }

    private void SaveSettings()
    {
        UISettingsBase.S.SaveWnd(this);
    }

    private void frmSysStateNodesSelector_FormClosing(object sender, FormClosingEventArgs e)
    {
        SaveSettings();
    }

    /// <summary>
    /// Replaces the designer captions with strings for the chosen language and points help at that
    /// language's help file.
    /// </summary>
    private void LocalizeControls(eLangs lang)
    {
        Text = T.Customize_system_status_view.Get(lang);
        colName.Caption = T.Name.Get(lang);
        colDesignation.Caption = T.Designation.Get(lang);
        colUnits.Caption = T.Units.Get(lang);

        bClearSorting.ToolTip = T.Clear_sorting.Get(lang);
        beSearch.Properties.NullText = T.TypeNameToSearch.Get(lang);

        helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
    }

    #endregion

    #region designer

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// KeyFieldName "Id" and ParentFieldName "ParentId" must match SimpleNode's property names, or
    /// the bound list will not form a hierarchy.
    /// </summary>
    private void InitializeComponent()
    {
        layoutControl1 = new LayoutControl();
        beSearch = new SearchBoxEdit();
        bClearSorting = new SimpleButton();
        bCancel = new SimpleButton();
        bOK = new SimpleButton();
        tlNodes = new MyTreeList();
        colName = new TreeListColumn();
        colDesignation = new TreeListColumn();
        colUnits = new TreeListColumn();
        colFullPath = new TreeListColumn();
        bsNodes = new BindingSource();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlItem1 = new LayoutControlItem();
        lciOK = new LayoutControlItem();
        layoutControlItem3 = new LayoutControlItem();
        emptySpaceItem1 = new EmptySpaceItem();
        simpleSeparator1 = new SimpleSeparator();
        lciClearSorting = new LayoutControlItem();
        layoutControlItem7 = new LayoutControlItem();
        simpleSeparator2 = new SimpleSeparator();
        helpProvider1 = new HelpProvider();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)beSearch.Properties).BeginInit();
        ((ISupportInitialize)tlNodes).BeginInit();
        ((ISupportInitialize)bsNodes).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)lciOK).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        ((ISupportInitialize)simpleSeparator1).BeginInit();
        ((ISupportInitialize)lciClearSorting).BeginInit();
        ((ISupportInitialize)layoutControlItem7).BeginInit();
        ((ISupportInitialize)simpleSeparator2).BeginInit();
        SuspendLayout();

        layoutControl1.AllowCustomizationMenu = false;
        layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
        layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
        layoutControl1.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
        layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
        layoutControl1.Controls.Add(beSearch);
        layoutControl1.Controls.Add(bClearSorting);
        layoutControl1.Controls.Add(bCancel);
        layoutControl1.Controls.Add(bOK);
        layoutControl1.Controls.Add(tlNodes);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        layoutControl1.Size = new Size(484, 560);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";

        beSearch.Location = new Point(71, 6);
        beSearch.Name = "beSearch";
        beSearch.Properties.Appearance.BackColor = Color.WhiteSmoke;
        beSearch.Properties.Appearance.Font = new Font("Tahoma", 7.471698f, FontStyle.Italic);
        beSearch.Properties.Appearance.ForeColor = Color.Gray;
        beSearch.Properties.Appearance.Options.UseBackColor = true;
        beSearch.Properties.Appearance.Options.UseFont = true;
        beSearch.Properties.Appearance.Options.UseForeColor = true;
        beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph,
                "", -1, true, false, false, ImageLocation.MiddleCenter, null)
        });
        beSearch.Properties.NullText = "Type to search...";
        beSearch.Size = new Size(408, 20);
        beSearch.StyleController = layoutControl1;
        beSearch.TabIndex = 2;
        beSearch.EditValueChanged += beSearch_EditValueChanged;
        beSearch.EditValueChanging += beSearch_EditValueChanging;

        bClearSorting.Image = OBDETO.UI.Properties.Resources.clear_sorting_16;
        bClearSorting.Location = new Point(6, 4);
        bClearSorting.MaximumSize = new Size(30, 24);
        bClearSorting.MinimumSize = new Size(30, 24);
        bClearSorting.Name = "bClearSorting";
        bClearSorting.Size = new Size(30, 24);
        bClearSorting.StyleController = layoutControl1;
        bClearSorting.TabIndex = 8;
        bClearSorting.Click += bClearSorting_Click;

        bCancel.DialogResult = DialogResult.Cancel;
        bCancel.Location = new Point(389, 531);
        bCancel.MaximumSize = new Size(90, 24);
        bCancel.MinimumSize = new Size(90, 24);
        bCancel.Name = "bCancel";
        bCancel.Size = new Size(90, 24);
        bCancel.StyleController = layoutControl1;
        bCancel.TabIndex = 7;
        bCancel.Text = "Cancel";

        bOK.Location = new Point(298, 531);
        bOK.MaximumSize = new Size(150, 24);
        bOK.MinimumSize = new Size(80, 24);
        bOK.Name = "bOK";
        bOK.Size = new Size(80, 24);
        bOK.StyleController = layoutControl1;
        bOK.TabIndex = 6;
        bOK.Text = "OK";
        bOK.Click += bOK_Click;

        tlNodes.Columns.AddRange(new TreeListColumn[] { colName, colDesignation, colUnits, colFullPath });
        tlNodes.DataSource = bsNodes;
        tlNodes.KeyFieldName = "Id";
        tlNodes.Location = new Point(6, 39);
        tlNodes.Name = "tlNodes";
        tlNodes.OptionsBehavior.AllowIndeterminateCheckState = true;
        tlNodes.OptionsBehavior.AutoPopulateColumns = false;
        tlNodes.OptionsBehavior.Editable = false;
        tlNodes.OptionsBehavior.EnableFiltering = true;
        tlNodes.OptionsBehavior.ResizeNodes = false;
        tlNodes.OptionsMenu.EnableColumnMenu = false;
        tlNodes.OptionsMenu.EnableFooterMenu = false;
        tlNodes.OptionsSelection.EnableAppearanceFocusedCell = false;
        tlNodes.OptionsView.ShowCheckBoxes = true;
        tlNodes.OptionsView.ShowHorzLines = false;
        tlNodes.OptionsView.ShowIndicator = false;
        tlNodes.OptionsView.ShowVertLines = false;
        tlNodes.ParentFieldName = "ParentId";
        tlNodes.Size = new Size(473, 479);
        tlNodes.TabIndex = 0;
        tlNodes.NodeCellStyle += tlNodes_NodeCellStyle;
        tlNodes.AfterCheckNode += tlNodes_AfterCheckNode;
        tlNodes.EndSorting += tlNodes_EndSorting;
        tlNodes.FilterNode += tlNodes_FilterNode;
        tlNodes.KeyDown += tlNodes_KeyDown;

        colName.Caption = "Name";
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.OptionsColumn.AllowFocus = false;
        colName.OptionsColumn.ReadOnly = true;
        colName.Visible = true;
        colName.VisibleIndex = 0;
        colName.Width = 330;

        colDesignation.Caption = "Designation";
        colDesignation.FieldName = "Designation";
        colDesignation.MinWidth = 50;
        colDesignation.Name = "colDesignation";
        colDesignation.OptionsColumn.AllowFocus = false;
        colDesignation.OptionsColumn.ReadOnly = true;
        colDesignation.Visible = true;
        colDesignation.VisibleIndex = 1;
        colDesignation.Width = 50;

        colUnits.Caption = "Units";
        colUnits.FieldName = "Units";
        colUnits.MinWidth = 50;
        colUnits.Name = "colUnits";
        colUnits.OptionsColumn.AllowFocus = false;
        colUnits.OptionsColumn.ReadOnly = true;
        colUnits.Visible = true;
        colUnits.VisibleIndex = 2;
        colUnits.Width = 50;

        colFullPath.Caption = "FullPath";
        colFullPath.FieldName = "FullPath";
        colFullPath.Name = "colFullPath";
        colFullPath.OptionsColumn.ReadOnly = true;
        colFullPath.Width = 68;

        bsNodes.DataSource = typeof(SimpleNode);

        layoutControlGroup1.CustomizationFormText = "Root";
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
        {
            layoutControlItem1, lciOK, layoutControlItem3, emptySpaceItem1,
            simpleSeparator1, lciClearSorting, layoutControlItem7, simpleSeparator2
        });
        layoutControlGroup1.Location = new Point(0, 0);
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Size = new Size(484, 560);
        layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup1.Text = "Root";
        layoutControlGroup1.TextVisible = false;

        layoutControlItem1.Control = tlNodes;
        layoutControlItem1.CustomizationFormText = "layoutControlItem1";
        layoutControlItem1.Location = new Point(0, 33);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(484, 490);
        layoutControlItem1.Text = "layoutControlItem1";
        layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
        layoutControlItem1.TextSize = new Size(0, 0);
        layoutControlItem1.TextToControlDistance = 0;
        layoutControlItem1.TextVisible = false;

        lciOK.Control = bOK;
        lciOK.CustomizationFormText = "layoutControlItem2";
        lciOK.Location = new Point(292, 525);
        lciOK.Name = "lciOK";
        lciOK.Size = new Size(91, 35);
        lciOK.Text = "lciOK";
        lciOK.TextLocation = DevExpress.Utils.Locations.Left;
        lciOK.TextSize = new Size(0, 0);
        lciOK.TextToControlDistance = 0;
        lciOK.TextVisible = false;

        layoutControlItem3.Control = bCancel;
        layoutControlItem3.CustomizationFormText = "layoutControlItem3";
        layoutControlItem3.Location = new Point(383, 525);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new Size(101, 35);
        layoutControlItem3.Text = "layoutControlItem3";
        layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
        layoutControlItem3.TextSize = new Size(0, 0);
        layoutControlItem3.TextToControlDistance = 0;
        layoutControlItem3.TextVisible = false;

        emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
        emptySpaceItem1.Location = new Point(0, 525);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(292, 35);
        emptySpaceItem1.Text = "emptySpaceItem1";
        emptySpaceItem1.TextSize = new Size(0, 0);

        simpleSeparator1.CustomizationFormText = "simpleSeparator1";
        simpleSeparator1.Location = new Point(0, 523);
        simpleSeparator1.Name = "simpleSeparator1";
        simpleSeparator1.Size = new Size(484, 2);
        simpleSeparator1.Text = "simpleSeparator1";

        lciClearSorting.Control = bClearSorting;
        lciClearSorting.CustomizationFormText = "lciClearSorting";
        lciClearSorting.Location = new Point(0, 0);
        lciClearSorting.Name = "lciClearSorting";
        lciClearSorting.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 3, 2);
        lciClearSorting.Size = new Size(41, 31);
        lciClearSorting.Text = "lciClearSorting";
        lciClearSorting.TextLocation = DevExpress.Utils.Locations.Left;
        lciClearSorting.TextSize = new Size(0, 0);
        lciClearSorting.TextToControlDistance = 0;
        lciClearSorting.TextVisible = false;
        lciClearSorting.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        layoutControlItem7.Control = beSearch;
        layoutControlItem7.CustomizationFormText = "layoutControlItem7";
        layoutControlItem7.Image = OBDETO.UI.Properties.Resources.search_16;
        layoutControlItem7.ImageAlignment = ContentAlignment.MiddleRight;
        layoutControlItem7.Location = new Point(41, 0);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 5, 5, 5);
        layoutControlItem7.Size = new Size(443, 31);
        layoutControlItem7.Text = " ";
        layoutControlItem7.TextAlignMode = TextAlignModeItem.CustomSize;
        layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
        layoutControlItem7.TextSize = new Size(24, 0);

        simpleSeparator2.CustomizationFormText = "simpleSeparator2";
        simpleSeparator2.Location = new Point(0, 31);
        simpleSeparator2.Name = "simpleSeparator2";
        simpleSeparator2.Size = new Size(484, 2);
        simpleSeparator2.Text = "simpleSeparator2";

        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = bCancel;
        ClientSize = new Size(484, 560);
        Controls.Add(layoutControl1);
        HelpButton = true;
        helpProvider1.SetHelpKeyword(this, "33");
        helpProvider1.SetHelpNavigator(this, HelpNavigator.TopicId);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmSysStateNodesSelector";
        helpProvider1.SetShowHelp(this, true);
        ShowIcon = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "System status nodes selector";
        FormClosing += frmSysStateNodesSelector_FormClosing;
        Shown += frmSysStatePresetEditor_Shown;
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)beSearch.Properties).EndInit();
        ((ISupportInitialize)tlNodes).EndInit();
        ((ISupportInitialize)bsNodes).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)lciOK).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ((ISupportInitialize)simpleSeparator1).EndInit();
        ((ISupportInitialize)lciClearSorting).EndInit();
        ((ISupportInitialize)layoutControlItem7).EndInit();
        ((ISupportInitialize)simpleSeparator2).EndInit();
        ResumeLayout(false);
    }

    #endregion

    #region treelist class

    /// <summary>
    /// One flat row per structure node; the constructor casts the node to StructMember and
    /// NamedObj, so the nodes passed in must be of those types. Units stays null when the member
    /// has no units.
    /// </summary>
    public class SimpleNode
    {
        public SimpleNode(StructTreeNode n, eLangs lang)
        {
            Id = n.NodeId;
            ParentId = n.ParentNodeId;
            IsStruct = ((StructMember)n).IsTypeOfStruct;
            FullPath = n.FullPath;
            Name = ((NamedObj)n).Name.GetByLang(lang);
            Designation = ((StructMember)n).Designation;
            if (((StructMember)n).Units != null)
            {
                Units = ((NamedObj)((StructMember)n).Units).Name.GetByLang(lang);
            }
        }

        public int Id { get; private set; }
        public int? ParentId { get; private set; }
        public bool IsStruct { get; private set; }
        public string Name { get; private set; }
        public string Designation { get; private set; }
        public string Units { get; private set; }
        public string FullPath { get; private set; }

        #region search

        /// <summary>
        /// Ищет совпадения
        /// </summary>
        public static Boolean MatchPattern(SimpleNode? node, String pattern)
        {
            // Spaces are removed from both strings before a case-insensitive substring test; e.g.
            // "oil temp" becomes "oiltemp" and matches "Oil Temperature" ("OilTemperature"). A
            // null node or an empty name never matches.
            if (node != null && !Helper.IsEmpty(node.Name))
            {
                String pattern2 = pattern.Replace(" ", "");
                String nodeName2 = node.Name.Replace(" ", "");

                if (nodeName2.IndexOf(pattern2, StringComparison.OrdinalIgnoreCase) != -1)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True if this row or any descendant matches; it recurses through children found by
        /// scanning the whole list for rows whose ParentId equals this Id.
        /// </summary>
        public Boolean MatchPattern(String str, List<SimpleNode> tree)
        {
            if (MatchPattern(this, str))
                return true;

            foreach (SimpleNode child in tree.Where(o => o.ParentId == Id && o.ParentId != null))
                if (child.MatchPattern(str, tree))
                    return true;

            return false;
        }

        #endregion
    }

    #endregion
}
