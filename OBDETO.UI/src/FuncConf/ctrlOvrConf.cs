/*
 * Shows a tree of parameter nodes for the chosen devices and, for the selected parameter, an
 * editor page for its override; the overrides live in a dictionary the caller passes to SetValue,
 * which is changed in place. Init, then SetLang, then SetValue must run in that order, because
 * node display reads Meta, error rows read Lang, and validation walks the dictionary. Selecting a
 * tree node runs bsStructsTree_CurrentChanged. For a plain parameter it finds or creates a
 * DataPointOverride; for a parameter with variants it fills the variant grid, whose handler finds
 * or creates an EditorVariantOverride. Both paths end in SetCurrentOvr, which picks the tab page
 * and flags and moves event subscriptions to the current override. ValidateEditor rebuilds the
 * error list, IsValidChanged patches it, and clicking a row navigates the tree. A search box and
 * two filter buttons filter the tree through FilterNode, and the expand state is saved when a
 * search starts and restored when it is cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Columns;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data;
using OBDETO.Localization;
using CYDENOR.Common;

namespace OBDETO.UI.FuncConf
{
    /// <summary>
    /// Конфигурация всех выбранных устройств на этапе создания конфигурации.  
    /// </summary>
    public class ctrlOvrConf : UserControl
    {
        //===============================================================================================
        // Fields
        //===============================================================================================

        private Metabase Meta;
        /// <summary>
        /// Language for node path names and error texts built by CreateOvrError; it keeps the
        /// enum's default value until SetLang is called.
        /// </summary>
        private CYDENOR.Common.eLangs Lang;
        /// <summary>
        /// Overrides keyed by tree node; the dictionary comes from the caller through SetValue and
        /// is changed in place.
        /// </summary>
        private Dictionary<StructTreeNode, DataPointOverride> _editValue;
        /// <summary>
        /// Used only to build the path names shown in error rows.
        /// </summary>
        private StructTree _structTree;
        /// <summary>
        /// Backing field of CurOvr; assign through the property so that event subscriptions stay
        /// paired with the value.
        /// </summary>
        private EditorOverride _curOvr;
        /// <summary>
        /// Editor configuration last passed to SetCurrentOvr; UndoEdit restarts editing with it and
        /// ValidateOvrEdit picks its page by it.
        /// </summary>
        private Editor _curEdCfg;
        /// <summary>
        /// The node's Configurable flag as last passed to SetCurrentOvr; RefreshCurrentOvr reuses
        /// it.
        /// </summary>
        private bool _curConfigurable;
        /// <summary>
        /// Backing field of Readonly; false until Init sets it to true.
        /// </summary>
        private bool _readonly;
        /// <summary>
        /// Set when the search box is cleared and consumed by the next EditValueChanged.
        /// </summary>
        private bool _restoreTreeAfterSearch;
        /// <summary>
        /// NodeId keys of the nodes that were expanded when the current search began; null before
        /// the first search.
        /// </summary>
        private List<int> _expandedNodeIds;
        /// <summary>
        /// The node to refocus after a search is cleared; null when none was selected.
        /// </summary>
        private int? _selectedNodeId = null;

        //===============================================================================================
        // Constructors
        //===============================================================================================

        public ctrlOvrConf()
        {
            // Must run before the next two settings, because it creates xtraTabControl1 and
            // gvErrors and wires every event handler.
            InitializeComponent();
            // Tab pages are switched only from code, so their headers are hidden.
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            gvErrors.OptionsView.ShowColumnHeaders = false;
        }

        //===============================================================================================
        // Private properties
        //===============================================================================================             

        private EditorOverride CurOvr
        {
            get { return _curOvr; }
            set
            {
                // The handlers move with the value, so only the current override's events reach
                // this control. Assigning the same instance again changes nothing.
                if (_curOvr != value)
                {
                    if (_curOvr != null)
                    {
                        // Removing through a new delegate instance works because delegates compare
                        // equal by target and method.
                        _curOvr.EditValueChanged -= new EditorOverride.EditValueChangedEventHandler(CurOvr_EditValueChanged);
                        _curOvr.IsValidChanged -= new EventHandler(CurOvr_IsValidChanged);
                    }                              
                    
                    _curOvr = value;
                    
                    if (_curOvr != null)
                    {
                        _curOvr.EditValueChanged += new EditorOverride.EditValueChangedEventHandler(CurOvr_EditValueChanged);
                        _curOvr.IsValidChanged += new EventHandler(CurOvr_IsValidChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Control-wide mode, separate from an override's own Readonly flag, which ceReadonly shows
        /// and edits.
        /// </summary>
        private bool Readonly
        {
            get { return _readonly; }
            set
            {
                _readonly = value;
                // In read-only mode the button bar is removed from the layout altogether;
                // SetCurrentOvr further shows or hides it for each override.
                lciOvrButtons.Visibility = (value) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Reads the binding source rather than the tree, so it follows whatever row the tree focus
        /// moved bsStructsTree to.
        /// </summary>
        private StructTreeNode CurrentStructNode
        {
            get
            {
                // Null when the binding source has no current tree node, e.g. for an empty list.
                if (bsStructsTree.Current is StructTreeNode)
                    return bsStructsTree.Current as StructTreeNode;
                else
                    return null;
            }
        }

        /// <summary>
        /// Null when the variant list is unbound or empty; bsEditorVariants_CurrentChanged throws
        /// if it is null for a node that has variants.
        /// </summary>
        private EditorVariant CurrentEditorVariant
        {
            get
            {
                if (bsEditorVariants.Current is EditorVariant)
                    return bsEditorVariants.Current as EditorVariant;
                else
                    return null;
            }
        }

        //===============================================================================================
        // Public methods
        //===============================================================================================

        public void Init(Metabase meta)
        {
            // Meta supplies the struct definitions used to render condition groups, so it must be
            // set before SetValue shows a node with a non-constant expression or variants.
            this.Meta = meta;
            // Stays read-only until SetValue says otherwise.
            Readonly = true;
        }

        public void SetLang(CYDENOR.Common.eLangs lang)
        {
            // Error rows already in the list keep the text they were created with until
            // ValidateEditor rebuilds them.
            this.Lang = lang;
            // Every editor page gets the language, because any of them may be shown.
            ctrlOvrCheckEdit1.SetLang(lang);
            ctrlOvrComboEdit1.SetLang(lang);
            ctrlOvrDateTimeEdit1.SetLang(lang);
            ctrlOvrNumericEdit1.SetLang(lang); 
            ctrlOvrTextEdit1.SetLang(lang);
            ctrlOvrTimeSpanEdit1.SetLang(lang);
        }
                   
        /// <summary>
        /// nodes is a flat array; the tree builds the hierarchy from its NodeId and ParentNodeId
        /// fields, as set on tlStructTree in InitializeComponent.
        /// </summary>
        public void SetValue(Dictionary<StructTreeNode, DataPointOverride> value, StructTreeNode[] nodes, StructTree tree, bool readOnly)
        {
            // The dictionary is owned by the caller and changed in place: selecting a node in edit
            // mode adds overrides, and deleting removes them.
            this._editValue = value;
            this._structTree = tree;
            bsStructsTree.DataSource = nodes;
            // Reapplies the current search text and both filter buttons to the new nodes.
            tlStructTree.FilterNodes();
            // Readonly is set before the current node is shown, so no override is created for a
            // read-only view.
            Readonly = readOnly;
            // Called directly so the editor panel reflects the new data even when the current
            // position does not change.
            bsStructsTree_CurrentChanged(null, EventArgs.Empty);
            // The error list is rebuilt last, once the dictionary and tree are in place.
            ValidateEditor();
        }

        /// <summary>
        /// Row for a parameter-level error; with no variant attached, CurOvr_IsValidChanged matches
        /// it by node path alone.
        /// </summary>
        OvrValidationInfo CreateOvrError(StructTreeNode node)
        {
            // Path names are joined with "->" in the current language.
            string nodePath = this._structTree.GetNodePathName(node, this.Lang, false, "->");

            return new OvrValidationInfo(node, nodePath, T.InvalidValue_tooltip.Get(this.Lang, false));
        }
        
        /// <summary>
        /// Row for one invalid variant; it carries the matching EditorVariant and its condition
        /// text, so navigation can later focus that variant row.
        /// </summary>
        OvrValidationInfo CreateOvrError(StructTreeNode node, EditorVariantOverride v)
        {
            // First throws if none of the node's variants matches v.
            EditorVariant ev = node.Variants.First(o => v.IsMatch(o));
            
            // Rendered against this node, the same way the variant grid renders its condition
            // column.
            string condString = ev.ConditionGroup.ToString(Meta.Structs, node);
            string nodePath = this._structTree.GetNodePathName(node, this.Lang, false, "->"); 
            
            return new OvrValidationInfo(node, nodePath, T.InvalidValue_tooltip.Get(this.Lang, false), condString, ev);
        }

        /// <summary>
        /// The splitter and the errors group are shown or hidden together, so no empty splitter is
        /// left above a hidden group.
        /// </summary>
        void ActualizeErrorPanelVisibility()
        { 
            if (bsErrors.Count > 0)
            {
                splitterErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;                
                lcgErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Columns are fitted whenever the panel is shown with rows.
                gvErrors.BestFitColumns();
            }
            else
            {
                splitterErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lcgErrors.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Public entry that rechecks every override in the shared dictionary and returns whether
        /// all passed, besides updating the error grid.
        /// </summary>
        public bool ValidateEditor()
        {   
            // The error list is rebuilt from scratch on every call.
            bsErrors.SuspendBinding();
            bsErrors.Clear();
            
            // Before SetValue the dictionary is null, and this foreach throws a
            // NullReferenceException.
            foreach (KeyValuePair<StructTreeNode, DataPointOverride> item in _editValue)
            {
                DataPointOverride ovr = item.Value;
                StructTreeNode node = item.Key;

                // An invalid override gives one row per invalid variant, or one row for the
                // parameter when it has no variants.
                if (!ovr.Validate(false))
                {
                    if(!Helper.IsEmpty(ovr.Variants))
                    {
                        // For example, an override whose variants A, B and C have B and C invalid
                        // gives two rows, one for each of them.
                        foreach (EditorVariantOverride v in ovr.Variants)
                        {
                            if (!v.IsValid)
                                bsErrors.Add(CreateOvrError(node, v));
                        }
                    }
                    else
                    {
                        bsErrors.Add(CreateOvrError(node));
                    }
                }
            }
            
            bsErrors.ResumeBinding();
            
            // The panel appears when at least one row was added and disappears when the list ended
            // up empty.
            ActualizeErrorPanelVisibility();
            
            // True only when no error row remains.
            return bsErrors.Count == 0;
        }

        /// <summary>
        /// Returns null instead of throwing when the node has no entry; callers treat null as
        /// "create one" when not read-only.
        /// </summary>
        private DataPointOverride GetNodeOvr(StructTreeNode node)
        {
            DataPointOverride ovr = null;
            if (_editValue.TryGetValue(node, out ovr))
            {
                return ovr;
            }
            return null;
        }

        /// <summary>
        /// Shows the override editor that matches the editor configuration.
        /// </summary>
        /// <param name="ovr"></param>
        /// <param name="edCfg"></param>
        /// <param name="configurable"></param>
        private void SetCurrentOvr(EditorOverride ovr, Editor edCfg, bool configurable)
        {
            // The read-only and hidden flags apply only to a whole parameter or to the default
            // variant; other variants never show them.
            bool editorAvailable = ovr != null && configurable != false && (
                        ovr is DataPointOverride ||
                        (ovr is EditorVariantOverride && (ovr as EditorVariantOverride).IsDefault)
                    );

            // While not editing, a flag box is still shown when its flag is set, so a read-only
            // view displays it.
            lciReadonly.ContentVisible = editorAvailable && (ovr.Editing || ovr.Readonly);
            lciHidden.ContentVisible = editorAvailable && (ovr.Editing || ovr.Hidden);

            // The flag boxes stay visible for a non-editing override but cannot be changed,
            // because they are locked whenever editing is off or the flags do not apply.
            ceHidden.Properties.ReadOnly = ceReadonly.Properties.ReadOnly = !editorAvailable || !ovr.Editing;

            // Only the first configured editor kind is used, in the order numeric, combobox,
            // check, text, date-time, time span. Check and text editors are not validated here.
            if (edCfg != null)
            {
                // For example, an Editor with both NumericEditor and CheckEditor set shows only
                // the numeric page.
                if (edCfg.NumericEditor != null)
                {
                    ctrlOvrNumericEdit1.SetValue(edCfg.NumericEditor, ovr);
                    // Validation runs after the page has received the override, so it checks the
                    // values just shown.
                    ctrlOvrNumericEdit1.ValidateEditor();

                    xtraTabControl1.SelectedTabPage = tpNumericEdit;
                }
                else if (edCfg.ComboboxEditor != null)
                {
                    ctrlOvrComboEdit1.SetValue(edCfg.ComboboxEditor, ovr);
                    ctrlOvrComboEdit1.ValidateEditor();

                    xtraTabControl1.SelectedTabPage = tpComboboxEdit;
                }
                else if (edCfg.CheckEditor != null)
                {
                    ctrlOvrCheckEdit1.SetValue(edCfg.CheckEditor, ovr);

                    xtraTabControl1.SelectedTabPage = tpCheckboxEdit;
                }
                else if (edCfg.TextEditor != null)
                {
                    ctrlOvrTextEdit1.SetValue(edCfg.TextEditor, ovr);
                    xtraTabControl1.SelectedTabPage = tpTextEdit;
                }
                else if (edCfg.DateTimeEditor != null)
                {
                    ctrlOvrDateTimeEdit1.SetValue(edCfg.DateTimeEditor, ovr);
                    ctrlOvrDateTimeEdit1.ValidateEditor();

                    xtraTabControl1.SelectedTabPage = tpDateTimeEdit;
                }
                else if (edCfg.TimeSpanEditor != null)
                {
                    ctrlOvrTimeSpanEdit1.SetValue(edCfg.TimeSpanEditor, ovr);
                    ctrlOvrTimeSpanEdit1.ValidateEditor();

                    xtraTabControl1.SelectedTabPage = tpTimeSpanEdit;
                }
                else 
                {
                    // An Editor with none of the six kinds set falls back to the empty page, just
                    // as a null configuration does.
                    xtraTabControl1.SelectedTabPage = tpEmpty;
                }                
            }
            else
            {
                xtraTabControl1.SelectedTabPage = tpEmpty;
            }

            // This hides the buttons inside the bar; the Readonly setter removes the whole bar
            // item from the layout.
            lciOvrButtons.ContentVisible = ovr != null && configurable != false && !Readonly && ovr.Editing;
            // Moves the event subscriptions to the new override, so from here on its
            // EditValueChanged and IsValidChanged reach this control.
            CurOvr = ovr;
            
            // The override must be current before these check boxes are set. Their CheckedChanged
            // handlers write into CurOvr, so setting the boxes first would copy the new node's
            // flags into the previous override.
            ceHidden.Checked = edCfg != null && ovr != null && ovr.Hidden;
            ceReadonly.Checked = edCfg != null && ovr != null && ovr.Readonly;

            // Kept so RefreshCurrentOvr can redraw with the same arguments after undo, reset or
            // delete.
            _curEdCfg = edCfg;
            _curConfigurable = configurable;
            
            // Both buttons read CurOvr, so they are recomputed only after it has been replaced.
            ActualizeUndoButton();
            ActualizeResetButton();
        }

        /// <summary>
        /// Afterwards CurOvr and the stored configuration are null, so a later RefreshCurrentOvr
        /// keeps the empty state.
        /// </summary>
        private void ClearCurrentOvr()
        {
            // Shows the empty page and hides the flags and buttons.
            SetCurrentOvr(null, null, false);
        }

        /// <summary>
        /// Redraws the panel after the current override's values were changed from code, as by
        /// undo, reset or delete.
        /// </summary>
        private void RefreshCurrentOvr()
        {
            SetCurrentOvr(CurOvr, _curEdCfg, _curConfigurable);
        }

        /// <summary>
        /// Uses the same priority order as SetCurrentOvr. It returns false with no override or
        /// configuration, for check and text editors, and when no editor kind is set.
        /// </summary>
        private bool ValidateOvrEdit()
        {
            if (CurOvr != null && _curEdCfg != null)
            {
                if (_curEdCfg.NumericEditor != null)
                {
                    return ctrlOvrNumericEdit1.ValidateEditor();
                }
                else if (_curEdCfg.ComboboxEditor != null)
                {
                    return ctrlOvrComboEdit1.ValidateEditor();
                }
                else if (_curEdCfg.CheckEditor == null && _curEdCfg.TextEditor == null)
                {
                    if (_curEdCfg.DateTimeEditor != null)
                    {
                        return ctrlOvrDateTimeEdit1.ValidateEditor();
                    }
                    else if (_curEdCfg.TimeSpanEditor != null)
                    {
                        return ctrlOvrTimeSpanEdit1.ValidateEditor();
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing in read-only mode; with no current override it only redraws.
        /// </summary>
        private void UndoEdit()
        {
            if (Readonly)
                return;

            if (CurOvr != null)
            {
                // Cancelling and restarting the edit brings back the original values while keeping
                // the override editable.
                CurOvr.CancelChanges();
                CurOvr.StartEdit(_curEdCfg);
            }
            RefreshCurrentOvr();
        }
                
        /// <summary>
        /// After ResetToDefaults the redraw shows the restored values, and Reset hides itself once
        /// IsFactoryDefault is true.
        /// </summary>
        private void ResetOvr()
        {
            if (Readonly)
                return;

            if (CurOvr != null)
            {
                CurOvr.ResetToDefaults();
                RefreshCurrentOvr();
            }
        }

        /// <summary>
        /// Read-only mode is a no-op. Otherwise the current override, either a whole parameter or a
        /// single variant, is removed from the shared dictionary.
        /// </summary>
        private void DeleteOvr()
        {
            if (Readonly)
                return;

            if (CurOvr != null)
            {
                // Pending edits are dropped before the override is removed.
                CurOvr.CancelChanges();

                // The tree's current node is taken as the owner of CurOvr, because SetCurrentOvr
                // is driven from the handlers of that node.
                var node = CurrentStructNode;

                if (node != null)
                {
                    if (CurOvr is DataPointOverride)
                    {
                        // The whole parameter override is dropped. The editor stays visible
                        // without an override until the node is selected again.
                        this._editValue.Remove(node);

                        if (node.LastEditor != null)
                            SetCurrentOvr(null, node.LastEditor, node.Configurable);
                        else
                            ClearCurrentOvr();
                    }
                    else if (CurOvr is EditorVariantOverride)
                    {
                        var nodeOvr = GetNodeOvr(node);
                        // Removes only this variant's override from the parameter override; the
                        // other variants stay.
                        nodeOvr.DeleteVariant(CurOvr as EditorVariantOverride);

                        // The node's entry goes away with its last variant override.
                        if (Helper.IsEmpty(nodeOvr.Variants))
                            this._editValue.Remove(node);

                        // Re-running the variant handler creates a fresh override for the
                        // still-selected variant when not read-only, so the panel shows it anew
                        // rather than empty.
                        bsEditorVariants_CurrentChanged(null, EventArgs.Empty);
                    }
                }
            }
                
            // Redraws with whatever CurOvr now holds, even when nothing was deleted.
            RefreshCurrentOvr();
        }

        /// <summary>
        /// Fills the expression memos first, then handles one of four cases: a struct node, a
        /// parameter with variants, a plain parameter with a LastEditor, or one without.
        /// </summary>
        private void bsStructsTree_CurrentChanged(object sender, EventArgs e)
        {
            var node = CurrentStructNode;

            if (node != null)
            {
                #region Expressions

                // Each expression is either a constant boolean, shown as "True" or "False" by
                // bool.ToString, or a condition group rendered as text.
                var vis_expr = node.VisibleExpr;
                var en_expr = node.EnableExpr;

                lciVisibleIF.ContentVisible = (vis_expr != null);
                lciEnableIF.ContentVisible = (en_expr != null);

                if (vis_expr != null)
                {
                    if (vis_expr.IsConstant)
                    {
                        meVisibleIF.Text = vis_expr.BoolVal.ToString();
                    }
                    else
                    {
                        meVisibleIF.Text = vis_expr.ConditionGroup.ToString(this.Meta.Structs, node);
                    }
                }
                else
                {
                    // Clearing the text keeps a hidden memo from still holding the previous node's
                    // expression.
                    meVisibleIF.Text = null;
                }

                if (en_expr != null)
                {
                    if (en_expr.IsConstant)
                    {
                        meEnableIF.Text = en_expr.BoolVal.ToString();
                    }
                    else
                    {
                        meEnableIF.Text = en_expr.ConditionGroup.ToString(this.Meta.Structs, node);
                    }
                }
                else
                {
                    meEnableIF.Text = null;
                }

                #endregion Expressions

                // Struct nodes have no editor, so the panel is hidden and no override is created.
                if (node.IsTypeOfStruct)
                {
                    ClearCurrentOvr();
                    lciEditorVariants.ContentVisible = false;
                    // Unbinding the variant list also stops a variant row from an earlier node
                    // from driving the editor.
                    bsEditorVariants.DataSource = null;
                    lciOvrEdit.ContentVisible = false;
                    return;
                }

                if (!Helper.IsEmpty(node.Variants))
                {
                    lciEditorVariants.ContentVisible = true;

                    // Copying into a new list means adding the default row below leaves
                    // node.Variants unchanged.
                    List<EditorVariant> variants = new List<EditorVariant>();
                    variants.AddRange(node.Variants);
                    // The synthetic default variant goes last: its Position equals the number of
                    // real variants, e.g. 3 when the node has three. It edits the node's own
                    // editor configuration and is a new object on every selection.
                    variants.Add(new EditorVariant() { 
                            Position = variants.Count, 
                            ConditionGroup = new CondGroup() { Name = "[Default]" },
                            EditorConfig = node.EditorConfig
                        });
                    // Assigning the list moves the current row and so runs
                    // bsEditorVariants_CurrentChanged, which builds the override for that variant.
                    bsEditorVariants.DataSource = variants;
                }
                else
                {
                    lciEditorVariants.ContentVisible = false;                    
                    // The variant handler returns at once for nodes without variants, so unbinding
                    // here creates no variant override.
                    bsEditorVariants.DataSource = null;

                    // In edit mode an override is added to the shared dictionary as soon as the
                    // node is selected, even with no change. This is why the changes filter also
                    // skips factory-default overrides and ones that need no save.
                    DataPointOverride nodeOvr = GetNodeOvr(node);       // Получаем пользовательское переопределение параметров  

                    // Without a LastEditor there is nothing to edit, so the empty page is shown.
                    if (node.LastEditor != null)
                    {
                        // Поиск/создание таблички с отредактивравнными парамтрами редактора
                        if (nodeOvr == null && Readonly == false)
                        {
                            // если запись не существует, создать новое переопределние параметров
                            nodeOvr = new DataPointOverride(node);
                            // Add would throw on a duplicate key, but this runs only after
                            // GetNodeOvr found no entry.
                            _editValue.Add(node, nodeOvr);
                        }
                        // StartEdit runs only when the override is not already editing, so
                        // returning to a node keeps the edits already in progress.
                        if (nodeOvr != null && node.Configurable && !Readonly && !nodeOvr.Editing)
                        {
                            // переключить таблицу в режим редактирвания                        
                            nodeOvr.StartEdit(node.LastEditor);
                        }

                        // In read-only mode with no stored override, nodeOvr is null here; the
                        // page then gets null and the flags stay hidden.
                        SetCurrentOvr(nodeOvr, node.LastEditor, node.Configurable);
                    }
                    else
                    {
                        ClearCurrentOvr();
                    }
                }

                // Shown for every non-struct node, even when ClearCurrentOvr chose the empty page.
                lciOvrEdit.ContentVisible = true;
            }
            else
            { 
                // No current node, e.g. an empty node array: every part of the right-hand panel is
                // hidden.
                ClearCurrentOvr();
                bsEditorVariants.DataSource = null;
                lciEditorVariants.ContentVisible = false;
                lciVisibleIF.ContentVisible = false;
                lciEnableIF.ContentVisible = false;
                lciOvrEdit.ContentVisible = false;
            }
        }

        /// <summary>
        /// Runs when the user picks a variant row, when the variant list is assigned, and when
        /// DeleteOvr calls it directly.
        /// </summary>
        private void bsEditorVariants_CurrentChanged(object sender, EventArgs e)
        {
            var node = CurrentStructNode;
            if (node != null)
            {
                // Returns without any effect for nodes without variants, so clearing the list for
                // such nodes creates nothing.
                if (!Helper.IsEmpty(node.Variants))
                { 
                    EditorVariant variant = CurrentEditorVariant;
                    if (variant != null)
                    {                        
                        EditorVariantOverride nodeOvr = null;
                        DataPointOverride nodeDataPointOvr = GetNodeOvr(node);

                        if (nodeDataPointOvr == null && Readonly == false)
                        {
                            nodeDataPointOvr = new DataPointOverride(node);
                            // The indexer is used instead of Add; no entry exists at this point,
                            // so the two have the same effect here.
                            _editValue[node] = nodeDataPointOvr;
                        }

                        if (nodeDataPointOvr != null)
                        {
                            // Looks up the override already stored for this variant; null when
                            // none exists yet.
                            nodeOvr = nodeDataPointOvr.GetVariant(variant);
                            // A missing override for the default condition group is added through
                            // the data-point override. Other variants get a new one below, and
                            // only outside read-only mode.
                            if (nodeOvr == null  && variant.ConditionGroup != null && variant.ConditionGroup.IsDefault())
                                nodeOvr = nodeDataPointOvr.AddVariant(variant);
                        }

                        if (nodeOvr == null && Readonly == false)
                        {
                            // создать новое переопределние параметров с переданными
                            nodeOvr = new EditorVariantOverride(variant);
                            // nodeDataPointOvr is not null here, because outside read-only mode it
                            // was created above when missing.
                            nodeDataPointOvr.SetVariant(variant, nodeOvr);
                        }
                        // For the synthetic default row, variant.EditorConfig is
                        // node.EditorConfig, so editing starts against the node's own editor.
                        if (nodeOvr != null &&  node.Configurable && !Readonly && !nodeOvr.Editing)
                        {
                            // переключить таблицу в режим редактирвания                        
                            nodeOvr.StartEdit(variant.EditorConfig);
                        }

                        SetCurrentOvr(nodeOvr, variant.EditorConfig, node.Configurable);
                    }
                    else throw new NullReferenceException("CurrentEditorVariant");
                }
            }
        }

        /// <summary>
        /// The buttons are hidden in read-only mode, and the methods they call also return early
        /// then.
        /// </summary>
        private void bUndo_Click(object sender, EventArgs e)
        {
            UndoEdit();
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            ResetOvr();
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            DeleteOvr();
        }

        private void ceReadonly_CheckedChanged(object sender, EventArgs e)
        {
            // Writes only while editing, so SetCurrentOvr updating the box for a non-editing
            // override leaves that override unchanged.
            if (CurOvr != null && CurOvr.Editing)
                CurOvr.Readonly = ceReadonly.Checked;
        }

        /// <summary>
        /// Same guard as the Readonly box: only an editing override takes the new value.
        /// </summary>
        private void ceHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (CurOvr != null && CurOvr.Editing)
                CurOvr.Hidden = ceHidden.Checked;
        }

        private void CurOvr_EditValueChanged(object sender, EditorOverride.EditValueChangedEventArgs e)
        {
            // Events from any override other than the current one are ignored.
            if (sender != null && sender == CurOvr)
            {
                // Both buttons depend on IsChanged and IsFactoryDefault, which can change with
                // each edit.
                ActualizeUndoButton();
                ActualizeResetButton();
            }
        }

        /// <summary>
        /// Patches the error list for the current override instead of rebuilding it through
        /// ValidateEditor. Rows are tied to the current tree node, which is the owner of CurOvr.
        /// </summary>
        private void CurOvr_IsValidChanged(object sender, EventArgs e)
        {
            if (sender != null && sender == CurOvr && bsErrors.DataSource != null && CurrentStructNode != null)
            {
                // Removal is skipped while the error panel is hidden, because the list is then
                // empty. Adding a row may show the panel, and removing one may empty it.
                if (CurOvr.IsValid && lcgErrors.Visibility != DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
                    return;

                if (CurOvr.IsValid)
                {
                    OvrValidationInfo removeErr = null;
                    
                    foreach (OvrValidationInfo err in bsErrors)
                    {
                        // Rows are matched by the node's full path, and for variant errors also by
                        // the selected variant. Only the first match is removed.
                        if (err.NodeFullPath == this.CurrentStructNode.FullPath)
                        {
                            if (err.EdVar != null)
                            {
                                // Compared by reference with the row's EditorVariant, which
                                // CreateOvrError took from node.Variants.
                                if (CurrentEditorVariant == err.EdVar)
                                {
                                    removeErr = err;
                                    break;
                                }
                            }
                            else
                            {
                                removeErr = err;
                                break;
                            }
                        }
                    }

                    if (removeErr != null)
                    {
                        // ActualizeErrorPanelVisibility then hides the panel if this was the last
                        // row.
                        bsErrors.Remove(removeErr);
                        ActualizeErrorPanelVisibility();
                    }
                }
                else
                {
                    // The new row is built from the current node, and for a variant override it
                    // also carries the condition text and the variant.
                    if (CurOvr is EditorVariantOverride)
                        bsErrors.Add(CreateOvrError(CurrentStructNode, CurOvr as EditorVariantOverride));
                    else
                        bsErrors.Add(CreateOvrError(CurrentStructNode));
                    ActualizeErrorPanelVisibility();
                }
            }
        }
        
        /// <summary>
        /// Undo appears only after a change to an override being edited.
        /// </summary>
        private void ActualizeUndoButton()
        {
            bUndo.Visible = !Readonly && CurOvr != null && CurOvr.Editing && CurOvr.IsChanged;
        }
        
        /// <summary>
        /// Reset appears only while the values differ from the factory defaults.
        /// </summary>
        private void ActualizeResetButton()
        {
            bReset.Visible = !Readonly && CurOvr != null && CurOvr.Editing && !CurOvr.IsFactoryDefault;
        }

        /// <summary>
        /// Runs when the error grid's current row changes, and from gvErrors_DoubleClick, to bring
        /// the erroneous node into view.
        /// </summary>
        private void bsErrors_CurrentChanged(object sender, EventArgs e)
        {
            // The search is cleared first so the target node is not filtered out. The edit-value
            // events this raises also restore the expand state saved when the search began.
            if (!Helper.IsEmpty(beSearch.Text))
                beSearch.EditValue = null;

            // Null when the list is empty, e.g. right after ValidateEditor clears it.
            var err = bsErrors.Current as OvrValidationInfo;

            if (err != null && !Helper.IsEmpty(err.NodeFullPath))
            {
                // Path segments are matched against Alias level by level, skipping the first one:
                // for "a.b.c", "b" is looked up among the top-level nodes and "c" among b's
                // children. Each matched node is expanded, and when a segment finds no match the
                // deepest match so far is selected.
                var path = err.NodeFullPath.Split('.');
                TreeListNode nodeToSelect = null;
                // The walk starts at the top level of the tree as currently filtered.
                TreeListNodes dataNodes = tlStructTree.Nodes;
                
                for(int i = 1; i < path.Length; i++)
                {
                    bool hasNext = false;
                    
                    foreach (TreeListNode dataNode in dataNodes)
                    {
                        var item = dataNode.TreeList.GetDataRecordByNode(dataNode) as StructTreeNode;
                        
                        if (item.Alias == path[i])
                        {
                            hasNext = true;
                            nodeToSelect = dataNode;
                            dataNode.Expanded = true;
                            if (!dataNode.HasChildren)
                                break;
                            dataNodes = dataNode.Nodes;
                            break;
                        }
                    }
                    
                    if (!hasNext)
                        break;
                }
                
                if (nodeToSelect != null)
                {
                    // Focusing moves the tree to the node, and the deepest matched node is focused
                    // even when the path was not matched to its end.
                    tlStructTree.SetFocusedNode(nodeToSelect);
                    
                    // Variant rows are looked up only after the node is focused, because the
                    // variant list belongs to the focused node. They are matched by reference, so
                    // the synthetic default row never matches.
                    if (err.EdVar != null)
                    {
                        for (int i = 0; i < bsEditorVariants.Count; i++)
                        {
                            if (err.EdVar == bsEditorVariants[i] as EditorVariant)
                            {
                                // The grid sorts variants by Position, so the data index is
                                // converted to a row handle before focusing.
                                gvVaraints.FocusedRowHandle = gvVaraints.GetRowHandle(i);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces only the text of the condition column; the other columns keep their default
        /// display text.
        /// </summary>
        private void gvVaraints_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colVariantCondGroup)
            {
                var cond = e.Value as CondGroup;
                if (cond != null)
                {
                    // Condition groups are rendered against the currently selected tree node.
                    e.DisplayText = cond.ToString(this.Meta.Structs, this.CurrentStructNode);                    
                }
            }
        }
        
        private void gvErrors_DoubleClick(object sender, EventArgs e)
        {
            // Re-runs navigation, because clicking the row that is already current raises no
            // CurrentChanged.
            bsErrors_CurrentChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Orders sibling nodes by Position instead of by cell value. For example, positions 2 and
        /// 5 give -1 when ascending, so 2 comes first, and 1 when descending.
        /// </summary>
        private void tlStructTree_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            StructTreeNode node1 = e.Node1.TreeList.GetDataRecordByNode(e.Node1) as StructTreeNode;
            StructTreeNode node2 = e.Node2.TreeList.GetDataRecordByNode(e.Node2) as StructTreeNode;
            // When either record is not a StructTreeNode, e.Result is left as the tree set it.
            if (node1 == null || node2 == null)
                return;
            // Nodes are ordered only by Position. Equal positions, including two nulls, compare as
            // equal.
            if (node1.Position == node2.Position)
            {
                e.Result = 0;
                return;
            }
            if (e.SortOrder == SortOrder.Ascending)
            {
                e.Result = node1.Position > node2.Position && node1.Position.HasValue && node2.Position.HasValue ? 1 : -1;
            }
            else if (e.SortOrder == SortOrder.Descending)
            {
                e.Result = node1.Position > node2.Position && node1.Position.HasValue && node2.Position.HasValue ? -1 : 1;
            }
        }

        /// <summary>
        /// Called for each node when FilterNodes runs, which happens from SetValue, the search box
        /// and both filter buttons.
        /// </summary>
        private void tlStructTree_FilterNode(object sender, FilterNodeEventArgs e)
        {
            StructTreeNode node = e.Node.TreeList.GetDataRecordByNode(e.Node) as StructTreeNode;
            if (node != null)
            { 
                bool visible = true;
                
                // The TreeListNode overload of IsMatchToFilter lets a node through when it or any
                // descendant matches.
                if (!Helper.IsEmpty(beSearch.Text) || cbFilterConfigurables.Checked || cbFilterChanges.Checked)
                {
                    visible &= IsMatchToFilter(e.Node, beSearch.Text, cbFilterConfigurables.Checked, cbFilterChanges.Checked);
                }

                e.Node.Visible = visible;
                // Handled keeps the tree from applying its own filtering to this node. With no
                // search text and both filter buttons off, every node is shown.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Tests one record against both filter buttons and the search pattern; a null node never
        /// matches.
        /// </summary>
        private bool IsMatchToFilter(StructTreeNode node, string pattern, bool configurablesOnly, bool changesOnly)
        {
            if (node != null)
            {
                // With the configurable filter on, a non-configurable node fails before any text
                // is compared.
                if (configurablesOnly && !node.Configurable)
                    return false;
                
                // The changes filter hides three kinds of node: those without an override, those
                // whose override is at factory defaults, and those whose override is editing but
                // that NeedSave reports as not needing a save.
                if (changesOnly)
                {
                    DataPointOverride ovr = GetNodeOvr(node);
                    if ( ovr == null)
                        return false;
                    if (ovr.IsFactoryDefault)
                        return false;

                    if (ovr.Editing && !ovr.NeedSave(node))
                        return false;
                }

                #region pattern

                // An empty pattern matches any node that passed the flag filters above.
                if (Helper.IsEmpty(pattern))
                    return true;

                #region определим с учетом регистра или без учета регистра

                // Smart case: any uppercase letter makes the search case-sensitive, and an
                // all-lowercase pattern ignores case.
                bool exactMatching = false;
                // For example, "Feed" contains an uppercase letter and is compared with Ordinal,
                // while "feed" uses OrdinalIgnoreCase; char.IsUpper also counts Cyrillic capitals.
                foreach (var c in pattern)
                {
                    if (char.IsUpper(c))
                    {
                        exactMatching = true;
                        break;
                    }
                }

                StringComparison comparisonMode = exactMatching ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

                #endregion определим с учетом регистра или без учета регистра

                // Patterns of up to three characters must start an English or Russian name; longer
                // ones may occur anywhere. So "fee" matches "Feeder" but not "Coin feeder", while
                // "eder" matches both.
                if (pattern.Length <= 3)
                {
                    // For example, "fee" has three characters, so it matches "Feeder" through
                    // StartsWith ignoring case.
                    if ((node.NameEN != null && node.NameEN.StartsWith(pattern, comparisonMode)) ||
                        (node.NameRU != null && node.NameRU.StartsWith(pattern, comparisonMode)))
                        return true;
                }
                else
                {
                    if ((node.NameEN != null && node.NameEN.IndexOf(pattern, comparisonMode) != -1) ||
                        (node.NameRU != null && node.NameRU.IndexOf(pattern, comparisonMode) != -1))
                        return true;
                }
                
                // The designation is compared exactly, whatever the pattern length or case.
                if (node.Designation == pattern)
                    return true;
               
                #endregion pattern
            }

            // Reached for a null node, and when neither a name nor the designation matched.
            return false;
        }

        /// <summary>
        /// A tree node passes when its record or any descendant passes, so matching leaves keep
        /// their ancestors visible. Nodes without a StructTreeNode record never pass.
        /// </summary>
        private bool IsMatchToFilter(TreeListNode node, string searchText, bool configurablesOnly,  bool changesOnly)
        {
            // Recurses once per tree level; a node matching by itself returns before its children
            // are checked.
            StructTreeNode item = node.TreeList.GetDataRecordByNode(node) as StructTreeNode;

            if (item == null)
                return false;

            if (IsMatchToFilter(item, searchText, configurablesOnly, changesOnly))
            {
                return true;
            }

            if (!node.HasChildren)
                return false;

            // For example, with the search "eder", a parent named "Motors" fails by itself but
            // returns true when one of its children is named "Feeder".
            foreach (TreeListNode child in node.Nodes)
            {
                if (IsMatchToFilter(child, searchText, configurablesOnly, changesOnly))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Run by NodesIterator for each node; a collapsed node adds nothing to the list.
        /// </summary>
        private void SaveNodeExpandState(TreeListNode node)
        {
            if (node.Expanded)
            {
                // The key column is NodeId, read as int; the same id finds the node again after
                // filtering.
                var nodeId = (int)node.GetValue(node.TreeList.KeyFieldName);
                _expandedNodeIds.Add(nodeId);
            }
        }
        
        /// <summary>
        /// Reads the key the same way as SaveNodeExpandState, so the saved ids match; the cast
        /// throws if the key value is not an int.
        /// </summary>
        private void RestoreNodeExpandState(TreeListNode node)
        {
            var nodeId = (int)node.GetValue(node.TreeList.KeyFieldName);
            if (_expandedNodeIds.Contains(nodeId))
            {
                node.Expanded = true;
            }
        }

        /// <summary>
        /// Runs after the search is cleared and the tree is unfiltered again; restores the
        /// expansion and selection saved when the search began.
        /// </summary>
        private void RestoreFeederTreeNodeState()
        {
            tlStructTree.BeginUpdate();

            // Collapse everything first so only nodes recorded as expanded end up open.
            // BeginUpdate and EndUpdate keep the tree from repainting for each node.
            tlStructTree.CollapseAll();

            // _expandedNodeIds is null until a search has started.
            if (_expandedNodeIds != null && _expandedNodeIds.Count > 0)
                tlStructTree.NodesIterator.DoOperation(new TreeListOperationDelegate(RestoreNodeExpandState));

            // Focuses without expanding, because the expansion comes from the saved ids.
            if (_selectedNodeId != null)
                this.SetFocusedNode((int)_selectedNodeId, false);
            
            tlStructTree.EndUpdate();
        }

        /// <summary>
        /// Runs when a search starts, before the first filtering, so the saved state is that of the
        /// unfiltered tree.
        /// </summary>
        private void SaveFeederTreeNodeState()
        {
            // A new list each time, so only the expansion at the latest search start is restored.
            _expandedNodeIds = new List<int>();
            tlStructTree.NodesIterator.DoOperation(new TreeListOperationDelegate(SaveNodeExpandState));

            // Saved by NodeId, not by tree node, because the key still finds the node after
            // filtering changes what is shown.
            _selectedNodeId = CurrentStructNode == null ? (int?)null : CurrentStructNode.NodeId;
        }

        /// <summary>
        /// Looks the node up by its key value; when no node has that id, nothing happens.
        /// </summary>
        private void SetFocusedNode(int nodeId, bool doExpand)
        {
            TreeListNode focusedNode = tlStructTree.FindNodeByKeyID(nodeId);
            if (focusedNode != null)
            {
                if (doExpand)
                    focusedNode.Expanded = true;

                tlStructTree.SetFocusedNode(focusedNode);
            }
        }

        /// <summary>
        /// A null node is ignored; otherwise the lookup is by its NodeId.
        /// </summary>
        private void SetFocusedNode(StructTreeNode node, bool doExpand)
        {
            if (node == null)
                return;

            SetFocusedNode(node.NodeId, doExpand);
        }

        /// <summary>
        /// Handles the value before it changes, so the old search text is still available for the
        /// match test below.
        /// </summary>
        void beSearch_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var oldVal = e.OldValue as string;
            var newVal = e.NewValue as string;

            // The search was cleared, and the tree is restored after filtering in
            // EditValueChanged. A node selected during the search becomes the one to reselect, but
            // only if it still matched the old search; otherwise the selection saved when the
            // search began is kept.
            if (!Helper.IsEmpty(oldVal) && Helper.IsEmpty(newVal))
            {
                _restoreTreeAfterSearch = true;

                // For example, searching "fee" and selecting "Feeder" during the search makes
                // "Feeder" the node to reselect once the box is cleared.
                if (CurrentStructNode != null && IsMatchToFilter(CurrentStructNode, oldVal, cbFilterConfigurables.Checked, cbFilterChanges.Checked))
                    _selectedNodeId = CurrentStructNode.NodeId;
            }
            else if (Helper.IsEmpty(oldVal) && !Helper.IsEmpty(newVal))
            {
                // The search has started: remember expansion and selection before the filter
                // changes what is shown. Changing from one non-empty text to another saves
                // nothing.
                SaveFeederTreeNodeState();
            }
        }

        private void beSearch_EditValueChanged(object sender, EventArgs e)
        {
            // Reruns FilterNode for every node with the new text.
            tlStructTree.FilterNodes();
            // Scrolls back to the first visible node, so the top matches are in view.
            tlStructTree.TopVisibleNodeIndex = 0;

            // Restoring follows FilterNodes so the saved expansion applies to the unfiltered tree.
            // The flag is cleared first so each clear restores only once.
            if (_restoreTreeAfterSearch)
            {
                _restoreTreeAfterSearch = false;
                                
                RestoreFeederTreeNodeState();
            }
        }

        private void cbFilterConfigurable_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the search box, the filter buttons save and restore no expand state.
            tlStructTree.FilterNodes();
        }

        private void cbFilterChanges_CheckedChanged(object sender, EventArgs e)
        {
            tlStructTree.FilterNodes();
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds the image collection and the three binding sources created with it; Dispose
        /// releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// KeyFieldName NodeId and ParentFieldName ParentNodeId build the hierarchy, and
        /// EnableFiltering lets FilterNode hide nodes. Only the name, code, units, LastEditor and
        /// Configurable columns are visible.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlStructTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNodeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colParentNodeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAlias;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDesignation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUnits;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPosition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAtomTypeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEditorTypeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEditorId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDS;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDP;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEnumType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStructType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLastEditorConfig;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameEN;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameRU;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescriptionEN;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescriptionRU;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsOverriden;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDefaultValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMinVal;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMaxVal;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStep;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEnumSet;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPath;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHasVisibleExpr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHasEnableExpr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHasEditorExpr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colScale;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFWMin;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFWMax;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colReadonly;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHidden;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFWs;
        private DevExpress.Utils.ImageCollection imgsColumns;
        /// <summary>
        /// Bound to the node array by SetValue; its CurrentChanged drives the whole right-hand
        /// panel.
        /// </summary>
        private System.Windows.Forms.BindingSource bsStructsTree;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gcEditVariants;
        /// <summary>
        /// Bound to the node's variants plus the synthetic default row; its CurrentChanged builds
        /// the variant override.
        /// </summary>
        private System.Windows.Forms.BindingSource bsEditorVariants;
        /// <summary>
        /// Sorted ascending by Position, so the default row, which has the highest position, is
        /// listed last.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvVaraints;
        private DevExpress.XtraGrid.Columns.GridColumn colVariantCondGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colVariantEditorConfig;
        private DevExpress.XtraGrid.Columns.GridColumn colVariantPos;
        private DevExpress.XtraLayout.LayoutControlItem lciEditorVariants;
        /// <summary>
        /// Read-only memos for the node's visibility and enable expressions; their layout items
        /// start among the layout's hidden items.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit meVisibleIF;
        private DevExpress.XtraLayout.LayoutControlItem lciVisibleIF;
        private DevExpress.XtraEditors.MemoEdit meEnableIF;
        private DevExpress.XtraLayout.LayoutControlItem lciEnableIF;
        private SearchBoxEdit beSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton bReset;
        private DevExpress.XtraEditors.SimpleButton bUndo;
        /// <summary>
        /// Holds one page per editor kind plus an empty page; the designer selects the numeric
        /// page, and SetCurrentOvr switches pages after that.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tpNumericEdit;
        private ctrlOvrNumericEdit ctrlOvrNumericEdit1;
        private DevExpress.XtraTab.XtraTabPage tpEmpty;
        private DevExpress.XtraTab.XtraTabPage tpTextEdit;
        private ctrlOvrTextEdit ctrlOvrTextEdit1;
        private DevExpress.XtraTab.XtraTabPage tpCheckboxEdit;
        private ctrlOvrCheckEdit ctrlOvrCheckEdit1;
        private DevExpress.XtraTab.XtraTabPage tpComboboxEdit;
        private ctrlOvrComboEdit ctrlOvrComboEdit1;
        private DevExpress.XtraTab.XtraTabPage tpDateTimeEdit;
        private ctrlOvrDateTimeEdit ctrlOvrDateTimeEdit1;
        private DevExpress.XtraTab.XtraTabPage tpTimeSpanEdit;
        private ctrlOvrTimeSpanEdit ctrlOvrTimeSpanEdit1;
        private DevExpress.XtraLayout.LayoutControlItem lciOvrEdit;
        /// <summary>
        /// Its CheckedChanged writes into CurOvr only while that override is editing; ceHidden
        /// below works the same way.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ceReadonly;
        private DevExpress.XtraLayout.LayoutControlItem lciReadonly;
        private DevExpress.XtraEditors.CheckEdit ceHidden;
        private DevExpress.XtraLayout.LayoutControlItem lciHidden;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Holds the Reset and Undo buttons; the Readonly setter sets its Visibility, and
        /// SetCurrentOvr sets its ContentVisible.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lciOvrButtons;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.GridControl gcErrors;
        /// <summary>
        /// Not editable; a double click reruns navigation to the focused row's node.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvErrors;
        /// <summary>
        /// Group around the error grid; ActualizeErrorPanelVisibility shows and hides it together
        /// with splitterErrors.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup lcgErrors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterErrors;
        /// <summary>
        /// Holds OvrValidationInfo rows built by ValidateEditor and CurOvr_IsValidChanged; its
        /// CurrentChanged navigates the tree.
        /// </summary>
        private System.Windows.Forms.BindingSource bsErrors;
        private DevExpress.XtraGrid.Columns.GridColumn colNodeName;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorText;
        private DevExpress.XtraGrid.Columns.GridColumn colIsError;
        private DevExpress.XtraGrid.Columns.GridColumn colConditionName;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConfigurable;
        /// <summary>
        /// Toggle button for the configurable filter; its CheckedChanged reruns tree filtering.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton cbFilterConfigurables;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        /// <summary>
        /// Toggle button for the changes filter, which shows only nodes whose overrides differ from
        /// factory defaults and need saving.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton cbFilterChanges;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        /// <summary>
        /// Disposing components releases the image collection and the binding sources; base.Dispose
        /// releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, binds the tree and both grids to their binding sources, and wires
        /// each handler in this class; the BeginInit and EndInit calls and the layout suspension
        /// bracket the setup so the properties apply together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlOvrConf));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlStructTree = new DevExpress.XtraTreeList.TreeList();
            this.colNodeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colParentNodeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAlias = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDesignation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUnits = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPosition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAtomTypeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEditorTypeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEditorId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEnumType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStructType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLastEditorConfig = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameEN = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNameRU = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescriptionEN = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescriptionRU = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIsOverriden = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDefaultValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMinVal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMaxVal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStep = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEnumSet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPath = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHasVisibleExpr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHasEnableExpr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHasEditorExpr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colScale = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFWMin = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFWMax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFWs = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colReadonly = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHidden = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConfigurable = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.imgsColumns = new DevExpress.Utils.ImageCollection(this.components);
            this.bsStructsTree = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbFilterConfigurables = new DevExpress.XtraEditors.CheckButton();
            this.gcErrors = new DevExpress.XtraGrid.GridControl();
            this.bsErrors = new System.Windows.Forms.BindingSource(this.components);
            this.gvErrors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsError = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colNodeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConditionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.bReset = new DevExpress.XtraEditors.SimpleButton();
            this.bUndo = new DevExpress.XtraEditors.SimpleButton();
            this.ceHidden = new DevExpress.XtraEditors.CheckEdit();
            this.ceReadonly = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tpNumericEdit = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlOvrNumericEdit1 = new ctrlOvrNumericEdit();
            this.tpEmpty = new DevExpress.XtraTab.XtraTabPage();
            this.tpTextEdit = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlOvrTextEdit1 = new ctrlOvrTextEdit();
            this.tpCheckboxEdit = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlOvrCheckEdit1 = new ctrlOvrCheckEdit();
            this.tpComboboxEdit = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlOvrComboEdit1 = new ctrlOvrComboEdit();
            this.tpDateTimeEdit = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlOvrDateTimeEdit1 = new ctrlOvrDateTimeEdit();
            this.tpTimeSpanEdit = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlOvrTimeSpanEdit1 = new ctrlOvrTimeSpanEdit();
            this.beSearch = new SearchBoxEdit();
            this.meEnableIF = new DevExpress.XtraEditors.MemoEdit();
            this.meVisibleIF = new DevExpress.XtraEditors.MemoEdit();
            this.gcEditVariants = new DevExpress.XtraGrid.GridControl();
            this.bsEditorVariants = new System.Windows.Forms.BindingSource(this.components);
            this.gvVaraints = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colVariantPos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVariantCondGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVariantEditorConfig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lciEnableIF = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVisibleIF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditorVariants = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.lciOvrButtons = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOvrEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReadonly = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHidden = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgErrors = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterErrors = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbFilterChanges = new DevExpress.XtraEditors.CheckButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlStructTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStructsTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceReadonly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tpNumericEdit.SuspendLayout();
            this.tpTextEdit.SuspendLayout();
            this.tpCheckboxEdit.SuspendLayout();
            this.tpComboboxEdit.SuspendLayout();
            this.tpDateTimeEdit.SuspendLayout();
            this.tpTimeSpanEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meEnableIF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meVisibleIF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEditVariants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEditorVariants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVaraints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableIF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVisibleIF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditorVariants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOvrButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOvrEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReadonly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHidden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ReadOnly = true;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.PictureChecked = global::OBDETO.UI.Properties.Resources.checked_simple_thin_16;
            // 
            // tlStructTree
            // 
            this.tlStructTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNodeId,
            this.colParentNodeId,
            this.colAlias,
            this.colDesignation,
            this.colUnits,
            this.colPosition,
            this.colAtomTypeId,
            this.colEditorTypeId,
            this.colEditorId,
            this.colDS,
            this.colDP,
            this.colEnumType,
            this.colStructType,
            this.colLastEditorConfig,
            this.colNameEN,
            this.colNameRU,
            this.colDescriptionEN,
            this.colDescriptionRU,
            this.colIsOverriden,
            this.colDefaultValue,
            this.colMinVal,
            this.colMaxVal,
            this.colStep,
            this.colEnumSet,
            this.colPath,
            this.colHasVisibleExpr,
            this.colHasEnableExpr,
            this.colHasEditorExpr,
            this.colScale,
            this.colFWMin,
            this.colFWMax,
            this.colFWs,
            this.colReadonly,
            this.colHidden,
            this.colConfigurable});
            this.tlStructTree.ColumnsImageList = this.imgsColumns;
            this.tlStructTree.CustomizationFormBounds = new System.Drawing.Rectangle(528, 370, 264, 586);
            this.tlStructTree.DataSource = this.bsStructsTree;
            this.tlStructTree.KeyFieldName = "NodeId";
            this.tlStructTree.Location = new System.Drawing.Point(6, 39);
            this.tlStructTree.Name = "tlStructTree";
            this.tlStructTree.OptionsBehavior.AutoPopulateColumns = false;
            this.tlStructTree.OptionsBehavior.Editable = false;
            this.tlStructTree.OptionsBehavior.EnableFiltering = true;
            this.tlStructTree.OptionsBehavior.PopulateServiceColumns = true;
            this.tlStructTree.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlStructTree.OptionsView.EnableAppearanceEvenRow = true;
            this.tlStructTree.OptionsView.EnableAppearanceOddRow = true;
            this.tlStructTree.OptionsView.ShowIndicator = false;
            this.tlStructTree.ParentFieldName = "ParentNodeId";
            this.tlStructTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit4});
            this.tlStructTree.Size = new System.Drawing.Size(865, 363);
            this.tlStructTree.TabIndex = 9;
            this.tlStructTree.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tlStructTree_CompareNodeValues);
            this.tlStructTree.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.tlStructTree_FilterNode);
            // 
            // colNodeId
            // 
            this.colNodeId.Caption = "NodeId";
            this.colNodeId.FieldName = "NodeId";
            this.colNodeId.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNodeId.Name = "colNodeId";
            this.colNodeId.Width = 38;
            // 
            // colParentNodeId
            // 
            this.colParentNodeId.Caption = "ParentNodeId";
            this.colParentNodeId.FieldName = "ParentNodeId";
            this.colParentNodeId.Name = "colParentNodeId";
            this.colParentNodeId.Width = 38;
            // 
            // colAlias
            // 
            this.colAlias.Caption = "Alias";
            this.colAlias.FieldName = "Alias";
            this.colAlias.MinWidth = 120;
            this.colAlias.Name = "colAlias";
            this.colAlias.Width = 220;
            // 
            // colDesignation
            // 
            this.colDesignation.Caption = "Code";
            this.colDesignation.FieldName = "Designation";
            this.colDesignation.Name = "colDesignation";
            this.colDesignation.OptionsColumn.FixedWidth = true;
            this.colDesignation.Visible = true;
            this.colDesignation.VisibleIndex = 1;
            this.colDesignation.Width = 50;
            // 
            // colUnits
            // 
            this.colUnits.Caption = "Units";
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.OptionsColumn.FixedWidth = true;
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 2;
            this.colUnits.Width = 50;
            // 
            // colPosition
            // 
            this.colPosition.Caption = "Pos";
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            this.colPosition.OptionsColumn.FixedWidth = true;
            this.colPosition.Width = 40;
            // 
            // colAtomTypeId
            // 
            this.colAtomTypeId.Caption = "Atom";
            this.colAtomTypeId.FieldName = "AtomTypeId";
            this.colAtomTypeId.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAtomTypeId.Name = "colAtomTypeId";
            this.colAtomTypeId.Width = 45;
            // 
            // colEditorTypeId
            // 
            this.colEditorTypeId.Caption = "Editor";
            this.colEditorTypeId.FieldName = "EditorTypeId";
            this.colEditorTypeId.Name = "colEditorTypeId";
            this.colEditorTypeId.Width = 89;
            // 
            // colEditorId
            // 
            this.colEditorId.Caption = "EditorId";
            this.colEditorId.FieldName = "EditorId";
            this.colEditorId.Name = "colEditorId";
            this.colEditorId.Width = 42;
            // 
            // colDS
            // 
            this.colDS.Caption = "DS";
            this.colDS.FieldName = "LastDS";
            this.colDS.Name = "colDS";
            this.colDS.OptionsColumn.FixedWidth = true;
            // 
            // colDP
            // 
            this.colDP.Caption = "DP";
            this.colDP.FieldName = "LastDP";
            this.colDP.Name = "colDP";
            this.colDP.OptionsColumn.FixedWidth = true;
            // 
            // colEnumType
            // 
            this.colEnumType.Caption = "Enum";
            this.colEnumType.FieldName = "EnumType";
            this.colEnumType.MinWidth = 80;
            this.colEnumType.Name = "colEnumType";
            this.colEnumType.Width = 80;
            // 
            // colStructType
            // 
            this.colStructType.Caption = "Struct";
            this.colStructType.FieldName = "StructType";
            this.colStructType.MinWidth = 80;
            this.colStructType.Name = "colStructType";
            this.colStructType.Width = 80;
            // 
            // colLastEditorConfig
            // 
            this.colLastEditorConfig.Caption = "LastEditor";
            this.colLastEditorConfig.FieldName = "LastEditor";
            this.colLastEditorConfig.Name = "colLastEditorConfig";
            this.colLastEditorConfig.Visible = true;
            this.colLastEditorConfig.VisibleIndex = 3;
            this.colLastEditorConfig.Width = 259;
            // 
            // colNameEN
            // 
            this.colNameEN.Caption = "Name EN";
            this.colNameEN.FieldName = "NameEN";
            this.colNameEN.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.colNameEN.MinWidth = 200;
            this.colNameEN.Name = "colNameEN";
            this.colNameEN.OptionsColumn.ReadOnly = true;
            this.colNameEN.Visible = true;
            this.colNameEN.VisibleIndex = 0;
            this.colNameEN.Width = 399;
            // 
            // colNameRU
            // 
            this.colNameRU.Caption = "Name RU";
            this.colNameRU.FieldName = "NameRU";
            this.colNameRU.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.colNameRU.MinWidth = 120;
            this.colNameRU.Name = "colNameRU";
            this.colNameRU.OptionsColumn.ReadOnly = true;
            this.colNameRU.Width = 120;
            // 
            // colDescriptionEN
            // 
            this.colDescriptionEN.Caption = "Description EN";
            this.colDescriptionEN.FieldName = "DescriptionEN";
            this.colDescriptionEN.Name = "colDescriptionEN";
            this.colDescriptionEN.OptionsColumn.ReadOnly = true;
            this.colDescriptionEN.Width = 42;
            // 
            // colDescriptionRU
            // 
            this.colDescriptionRU.Caption = "Description RU";
            this.colDescriptionRU.FieldName = "DescriptionRU";
            this.colDescriptionRU.Name = "colDescriptionRU";
            this.colDescriptionRU.OptionsColumn.ReadOnly = true;
            this.colDescriptionRU.Width = 42;
            // 
            // colIsOverriden
            // 
            this.colIsOverriden.Caption = "Ovr";
            this.colIsOverriden.FieldName = "IsOverriden";
            this.colIsOverriden.Name = "colIsOverriden";
            this.colIsOverriden.OptionsColumn.FixedWidth = true;
            this.colIsOverriden.Width = 45;
            // 
            // colDefaultValue
            // 
            this.colDefaultValue.Caption = "DefVal";
            this.colDefaultValue.FieldName = "DefaultVal";
            this.colDefaultValue.Name = "colDefaultValue";
            // 
            // colMinVal
            // 
            this.colMinVal.Caption = "Min";
            this.colMinVal.FieldName = "MinVal";
            this.colMinVal.Name = "colMinVal";
            this.colMinVal.Width = 55;
            // 
            // colMaxVal
            // 
            this.colMaxVal.Caption = "Max";
            this.colMaxVal.FieldName = "MaxVal";
            this.colMaxVal.Name = "colMaxVal";
            this.colMaxVal.Width = 55;
            // 
            // colStep
            // 
            this.colStep.Caption = "Step";
            this.colStep.FieldName = "Step";
            this.colStep.Name = "colStep";
            this.colStep.Width = 55;
            // 
            // colEnumSet
            // 
            this.colEnumSet.Caption = "Range";
            this.colEnumSet.FieldName = "EnumSet";
            this.colEnumSet.Name = "colEnumSet";
            // 
            // colPath
            // 
            this.colPath.Caption = "Path";
            this.colPath.FieldName = "Path";
            this.colPath.Name = "colPath";
            // 
            // colHasVisibleExpr
            // 
            this.colHasVisibleExpr.Caption = "Visible binding";
            this.colHasVisibleExpr.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colHasVisibleExpr.FieldName = "HasVisibleExpr";
            this.colHasVisibleExpr.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colHasVisibleExpr.ImageIndex = 1;
            this.colHasVisibleExpr.Name = "colHasVisibleExpr";
            this.colHasVisibleExpr.OptionsColumn.FixedWidth = true;
            this.colHasVisibleExpr.Width = 30;
            // 
            // colHasEnableExpr
            // 
            this.colHasEnableExpr.Caption = "Enable binding";
            this.colHasEnableExpr.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colHasEnableExpr.FieldName = "HasEnableExpr";
            this.colHasEnableExpr.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colHasEnableExpr.ImageIndex = 2;
            this.colHasEnableExpr.Name = "colHasEnableExpr";
            this.colHasEnableExpr.OptionsColumn.FixedWidth = true;
            this.colHasEnableExpr.Width = 30;
            // 
            // colHasEditorExpr
            // 
            this.colHasEditorExpr.Caption = "Editor binding";
            this.colHasEditorExpr.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colHasEditorExpr.FieldName = "HasEditorExpr";
            this.colHasEditorExpr.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colHasEditorExpr.ImageIndex = 0;
            this.colHasEditorExpr.Name = "colHasEditorExpr";
            this.colHasEditorExpr.OptionsColumn.FixedWidth = true;
            this.colHasEditorExpr.Width = 30;
            // 
            // colScale
            // 
            this.colScale.Caption = "Scale";
            this.colScale.FieldName = "Scale";
            this.colScale.Name = "colScale";
            this.colScale.Width = 25;
            // 
            // colFWMin
            // 
            this.colFWMin.Caption = "fw Min";
            this.colFWMin.FieldName = "FWMin";
            this.colFWMin.Name = "colFWMin";
            this.colFWMin.OptionsColumn.FixedWidth = true;
            this.colFWMin.Width = 55;
            // 
            // colFWMax
            // 
            this.colFWMax.Caption = "fw Max";
            this.colFWMax.FieldName = "FWMax";
            this.colFWMax.Name = "colFWMax";
            this.colFWMax.Width = 55;
            // 
            // colFWs
            // 
            this.colFWs.Caption = "FWs";
            this.colFWs.FieldName = "FWs";
            this.colFWs.Name = "colFWs";
            // 
            // colReadonly
            // 
            this.colReadonly.Caption = "Readonly";
            this.colReadonly.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colReadonly.FieldName = "Readonly";
            this.colReadonly.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colReadonly.ImageIndex = 3;
            this.colReadonly.Name = "colReadonly";
            this.colReadonly.OptionsColumn.FixedWidth = true;
            this.colReadonly.Width = 30;
            // 
            // colHidden
            // 
            this.colHidden.Caption = "Hidden";
            this.colHidden.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colHidden.FieldName = "Hidden";
            this.colHidden.Name = "colHidden";
            this.colHidden.OptionsColumn.FixedWidth = true;
            this.colHidden.Width = 30;
            // 
            // colConfigurable
            // 
            this.colConfigurable.Caption = "Configurable";
            this.colConfigurable.ColumnEdit = this.repositoryItemCheckEdit4;
            this.colConfigurable.CustomizationCaption = "Configurable";
            this.colConfigurable.FieldName = "Configurable";
            this.colConfigurable.Name = "colConfigurable";
            this.colConfigurable.OptionsColumn.FixedWidth = true;
            this.colConfigurable.Visible = true;
            this.colConfigurable.VisibleIndex = 4;
            this.colConfigurable.Width = 40;
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.repositoryItemCheckEdit4.PictureChecked = global::OBDETO.UI.Properties.Resources.checked_simple_thin_16;
            // 
            // imgsColumns
            // 
            this.imgsColumns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgsColumns.ImageStream")));
            // 
            // bsStructsTree
            // 
            this.bsStructsTree.DataSource = typeof(MellaVan.Data.Dto.StructTreeNode);
            this.bsStructsTree.CurrentChanged += new System.EventHandler(this.bsStructsTree_CurrentChanged);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.cbFilterChanges);
            this.layoutControl1.Controls.Add(this.cbFilterConfigurables);
            this.layoutControl1.Controls.Add(this.gcErrors);
            this.layoutControl1.Controls.Add(this.flowLayoutPanel1);
            this.layoutControl1.Controls.Add(this.ceHidden);
            this.layoutControl1.Controls.Add(this.ceReadonly);
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Controls.Add(this.beSearch);
            this.layoutControl1.Controls.Add(this.meEnableIF);
            this.layoutControl1.Controls.Add(this.meVisibleIF);
            this.layoutControl1.Controls.Add(this.gcEditVariants);
            this.layoutControl1.Controls.Add(this.tlStructTree);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciEnableIF,
            this.lciVisibleIF});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1093, 615);
            this.layoutControl1.TabIndex = 10;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cbFilterConfigurables
            // 
            this.cbFilterConfigurables.Location = new System.Drawing.Point(792, 6);
            this.cbFilterConfigurables.Name = "cbFilterConfigurables";
            this.cbFilterConfigurables.Size = new System.Drawing.Size(79, 22);
            this.cbFilterConfigurables.StyleController = this.layoutControl1;
            this.cbFilterConfigurables.TabIndex = 24;
            this.cbFilterConfigurables.Text = "Configurables";
            this.cbFilterConfigurables.ToolTip = "Show configurable only";
            this.cbFilterConfigurables.CheckedChanged += new System.EventHandler(this.cbFilterConfigurable_CheckedChanged);
            // 
            // gcErrors
            // 
            this.gcErrors.DataSource = this.bsErrors;
            this.gcErrors.Location = new System.Drawing.Point(5, 437);
            this.gcErrors.MainView = this.gvErrors;
            this.gcErrors.MaximumSize = new System.Drawing.Size(0, 300);
            this.gcErrors.MinimumSize = new System.Drawing.Size(200, 100);
            this.gcErrors.Name = "gcErrors";
            this.gcErrors.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
            this.gcErrors.Size = new System.Drawing.Size(867, 174);
            this.gcErrors.TabIndex = 23;
            this.gcErrors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvErrors});
            // 
            // bsErrors
            // 
            this.bsErrors.DataSource = typeof(OvrValidationInfo);
            this.bsErrors.CurrentChanged += new System.EventHandler(this.bsErrors_CurrentChanged);
            // 
            // gvErrors
            // 
            this.gvErrors.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvErrors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsError,
            this.colNodeName,
            this.colErrorText,
            this.colConditionName});
            this.gvErrors.GridControl = this.gcErrors;
            this.gvErrors.Name = "gvErrors";
            this.gvErrors.OptionsBehavior.Editable = false;
            this.gvErrors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvErrors.OptionsView.ShowGroupPanel = false;
            this.gvErrors.OptionsView.ShowIndicator = false;
            this.gvErrors.DoubleClick += new System.EventHandler(this.gvErrors_DoubleClick);
            // 
            // colIsError
            // 
            this.colIsError.Caption = "Err";
            this.colIsError.ColumnEdit = this.repositoryItemCheckEdit2;
            this.colIsError.FieldName = "IsError";
            this.colIsError.Name = "colIsError";
            this.colIsError.OptionsColumn.FixedWidth = true;
            this.colIsError.OptionsColumn.ShowCaption = false;
            this.colIsError.Visible = true;
            this.colIsError.VisibleIndex = 0;
            this.colIsError.Width = 30;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.PictureChecked = global::OBDETO.UI.Properties.Resources.cancel_16;
            // 
            // colNodeName
            // 
            this.colNodeName.Caption = "Source";
            this.colNodeName.FieldName = "NodeName";
            this.colNodeName.Name = "colNodeName";
            this.colNodeName.Visible = true;
            this.colNodeName.VisibleIndex = 1;
            this.colNodeName.Width = 542;
            // 
            // colErrorText
            // 
            this.colErrorText.Caption = "Error";
            this.colErrorText.FieldName = "ErrorText";
            this.colErrorText.Name = "colErrorText";
            this.colErrorText.Visible = true;
            this.colErrorText.VisibleIndex = 3;
            this.colErrorText.Width = 313;
            // 
            // colConditionName
            // 
            this.colConditionName.Caption = "Condition";
            this.colConditionName.FieldName = "ConditionName";
            this.colConditionName.Name = "colConditionName";
            this.colConditionName.Visible = true;
            this.colConditionName.VisibleIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.bReset);
            this.flowLayoutPanel1.Controls.Add(this.bUndo);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(888, 573);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 37);
            this.flowLayoutPanel1.TabIndex = 22;
            // 
            // bReset
            // 
            this.bReset.Image = global::OBDETO.UI.Properties.Resources.restore_default_16;
            this.bReset.Location = new System.Drawing.Point(3, 3);
            this.bReset.MaximumSize = new System.Drawing.Size(80, 22);
            this.bReset.MinimumSize = new System.Drawing.Size(60, 22);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(80, 22);
            this.bReset.TabIndex = 20;
            this.bReset.Text = "Reset";
            this.bReset.ToolTip = "Reset";
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // bUndo
            // 
            this.bUndo.Image = global::OBDETO.UI.Properties.Resources.undo_16;
            this.bUndo.Location = new System.Drawing.Point(89, 3);
            this.bUndo.MaximumSize = new System.Drawing.Size(90, 22);
            this.bUndo.MinimumSize = new System.Drawing.Size(60, 22);
            this.bUndo.Name = "bUndo";
            this.bUndo.Size = new System.Drawing.Size(71, 22);
            this.bUndo.TabIndex = 15;
            this.bUndo.Text = "Undo";
            this.bUndo.Click += new System.EventHandler(this.bUndo_Click);
            // 
            // ceHidden
            // 
            this.ceHidden.Location = new System.Drawing.Point(1022, 206);
            this.ceHidden.Name = "ceHidden";
            this.ceHidden.Properties.AutoWidth = true;
            this.ceHidden.Properties.Caption = "Hidden";
            this.ceHidden.Size = new System.Drawing.Size(56, 19);
            this.ceHidden.StyleController = this.layoutControl1;
            this.ceHidden.TabIndex = 21;
            this.ceHidden.CheckedChanged += new System.EventHandler(this.ceHidden_CheckedChanged);
            // 
            // ceReadonly
            // 
            this.ceReadonly.Location = new System.Drawing.Point(888, 206);
            this.ceReadonly.Name = "ceReadonly";
            this.ceReadonly.Properties.AutoWidth = true;
            this.ceReadonly.Properties.Caption = "Readonly";
            this.ceReadonly.Size = new System.Drawing.Size(68, 19);
            this.ceReadonly.StyleController = this.layoutControl1;
            this.ceReadonly.TabIndex = 17;
            this.ceReadonly.CheckedChanged += new System.EventHandler(this.ceReadonly_CheckedChanged);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.Location = new System.Drawing.Point(888, 236);
            this.xtraTabControl1.MinimumSize = new System.Drawing.Size(200, 200);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tpNumericEdit;
            this.xtraTabControl1.Size = new System.Drawing.Size(200, 326);
            this.xtraTabControl1.TabIndex = 11;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpEmpty,
            this.tpNumericEdit,
            this.tpTextEdit,
            this.tpCheckboxEdit,
            this.tpComboboxEdit,
            this.tpDateTimeEdit,
            this.tpTimeSpanEdit});
            this.xtraTabControl1.TabStop = false;
            // 
            // tpNumericEdit
            // 
            this.tpNumericEdit.Controls.Add(this.ctrlOvrNumericEdit1);
            this.tpNumericEdit.Name = "tpNumericEdit";
            this.tpNumericEdit.Size = new System.Drawing.Size(191, 295);
            this.tpNumericEdit.Text = "Numeric";
            // 
            // ctrlOvrNumericEdit1
            // 
            this.ctrlOvrNumericEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOvrNumericEdit1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOvrNumericEdit1.Name = "ctrlOvrNumericEdit1";
            this.ctrlOvrNumericEdit1.Size = new System.Drawing.Size(191, 295);
            this.ctrlOvrNumericEdit1.TabIndex = 0;
            // 
            // tpEmpty
            // 
            this.tpEmpty.Name = "tpEmpty";
            this.tpEmpty.Size = new System.Drawing.Size(191, 285);
            this.tpEmpty.Text = "Empty";
            // 
            // tpTextEdit
            // 
            this.tpTextEdit.Controls.Add(this.ctrlOvrTextEdit1);
            this.tpTextEdit.Name = "tpTextEdit";
            this.tpTextEdit.Size = new System.Drawing.Size(191, 285);
            this.tpTextEdit.Text = "Text";
            // 
            // ctrlOvrTextEdit1
            // 
            this.ctrlOvrTextEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOvrTextEdit1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOvrTextEdit1.Name = "ctrlOvrTextEdit1";
            this.ctrlOvrTextEdit1.Size = new System.Drawing.Size(191, 285);
            this.ctrlOvrTextEdit1.TabIndex = 0;
            // 
            // tpCheckboxEdit
            // 
            this.tpCheckboxEdit.Controls.Add(this.ctrlOvrCheckEdit1);
            this.tpCheckboxEdit.Name = "tpCheckboxEdit";
            this.tpCheckboxEdit.Size = new System.Drawing.Size(191, 285);
            this.tpCheckboxEdit.Text = "Checkbox";
            // 
            // ctrlOvrCheckEdit1
            // 
            this.ctrlOvrCheckEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOvrCheckEdit1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOvrCheckEdit1.Name = "ctrlOvrCheckEdit1";
            this.ctrlOvrCheckEdit1.Size = new System.Drawing.Size(191, 285);
            this.ctrlOvrCheckEdit1.TabIndex = 0;
            // 
            // tpComboboxEdit
            // 
            this.tpComboboxEdit.Controls.Add(this.ctrlOvrComboEdit1);
            this.tpComboboxEdit.Name = "tpComboboxEdit";
            this.tpComboboxEdit.Size = new System.Drawing.Size(191, 285);
            this.tpComboboxEdit.Text = "Combobox";
            // 
            // ctrlOvrComboEdit1
            // 
            this.ctrlOvrComboEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOvrComboEdit1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOvrComboEdit1.Name = "ctrlOvrComboEdit1";
            this.ctrlOvrComboEdit1.Size = new System.Drawing.Size(191, 285);
            this.ctrlOvrComboEdit1.TabIndex = 0;
            // 
            // tpDateTimeEdit
            // 
            this.tpDateTimeEdit.Controls.Add(this.ctrlOvrDateTimeEdit1);
            this.tpDateTimeEdit.Name = "tpDateTimeEdit";
            this.tpDateTimeEdit.Size = new System.Drawing.Size(191, 285);
            this.tpDateTimeEdit.Text = "DateTime";
            // 
            // ctrlOvrDateTimeEdit1
            // 
            this.ctrlOvrDateTimeEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOvrDateTimeEdit1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOvrDateTimeEdit1.Name = "ctrlOvrDateTimeEdit1";
            this.ctrlOvrDateTimeEdit1.Size = new System.Drawing.Size(191, 285);
            this.ctrlOvrDateTimeEdit1.TabIndex = 0;
            // 
            // tpTimeSpanEdit
            // 
            this.tpTimeSpanEdit.Controls.Add(this.ctrlOvrTimeSpanEdit1);
            this.tpTimeSpanEdit.Name = "tpTimeSpanEdit";
            this.tpTimeSpanEdit.Size = new System.Drawing.Size(191, 285);
            this.tpTimeSpanEdit.Text = "TimeSpan";
            // 
            // ctrlOvrTimeSpanEdit1
            // 
            this.ctrlOvrTimeSpanEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlOvrTimeSpanEdit1.Location = new System.Drawing.Point(0, 0);
            this.ctrlOvrTimeSpanEdit1.Name = "ctrlOvrTimeSpanEdit1";
            this.ctrlOvrTimeSpanEdit1.Size = new System.Drawing.Size(191, 285);
            this.ctrlOvrTimeSpanEdit1.TabIndex = 0;
            // 
            // beSearch
            // 
            this.beSearch.Location = new System.Drawing.Point(6, 6);
            this.beSearch.Name = "beSearch";
            this.beSearch.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.beSearch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Italic);
            this.beSearch.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.beSearch.Properties.Appearance.Options.UseBackColor = true;
            this.beSearch.Properties.Appearance.Options.UseFont = true;
            this.beSearch.Properties.Appearance.Options.UseForeColor = true;
            this.beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this.beSearch.Properties.NullText = "Type to search...";
            this.beSearch.Size = new System.Drawing.Size(686, 20);
            this.beSearch.StyleController = this.layoutControl1;
            this.beSearch.TabIndex = 15;
            this.beSearch.EditValueChanged += new System.EventHandler(this.beSearch_EditValueChanged);
            this.beSearch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.beSearch_EditValueChanging);
            // 
            // meEnableIF
            // 
            this.meEnableIF.Location = new System.Drawing.Point(785, 225);
            this.meEnableIF.Name = "meEnableIF";
            this.meEnableIF.Properties.ReadOnly = true;
            this.meEnableIF.Size = new System.Drawing.Size(303, 35);
            this.meEnableIF.StyleController = this.layoutControl1;
            this.meEnableIF.TabIndex = 13;
            // 
            // meVisibleIF
            // 
            this.meVisibleIF.Location = new System.Drawing.Point(785, 225);
            this.meVisibleIF.Name = "meVisibleIF";
            this.meVisibleIF.Properties.ReadOnly = true;
            this.meVisibleIF.Size = new System.Drawing.Size(303, 109);
            this.meVisibleIF.StyleController = this.layoutControl1;
            this.meVisibleIF.TabIndex = 11;
            // 
            // gcEditVariants
            // 
            this.gcEditVariants.DataSource = this.bsEditorVariants;
            this.gcEditVariants.Location = new System.Drawing.Point(888, 6);
            this.gcEditVariants.MainView = this.gvVaraints;
            this.gcEditVariants.Name = "gcEditVariants";
            this.gcEditVariants.Size = new System.Drawing.Size(200, 183);
            this.gcEditVariants.TabIndex = 7;
            this.gcEditVariants.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVaraints});
            // 
            // bsEditorVariants
            // 
            this.bsEditorVariants.DataSource = typeof(MellaVan.Data.DAL.EditorVariant);
            this.bsEditorVariants.CurrentChanged += new System.EventHandler(this.bsEditorVariants_CurrentChanged);
            // 
            // gvVaraints
            // 
            this.gvVaraints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVariantPos,
            this.colVariantCondGroup,
            this.colVariantEditorConfig});
            this.gvVaraints.CustomizationFormBounds = new System.Drawing.Rectangle(1255, 569, 216, 201);
            this.gvVaraints.GridControl = this.gcEditVariants;
            this.gvVaraints.Name = "gvVaraints";
            this.gvVaraints.OptionsBehavior.Editable = false;
            this.gvVaraints.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvVaraints.OptionsView.ShowGroupPanel = false;
            this.gvVaraints.OptionsView.ShowIndicator = false;
            this.gvVaraints.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colVariantPos, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvVaraints.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvVaraints_CustomColumnDisplayText);
            // 
            // colVariantPos
            // 
            this.colVariantPos.Caption = "Pos";
            this.colVariantPos.FieldName = "Position";
            this.colVariantPos.Name = "colVariantPos";
            this.colVariantPos.OptionsColumn.FixedWidth = true;
            this.colVariantPos.Width = 45;
            // 
            // colVariantCondGroup
            // 
            this.colVariantCondGroup.Caption = "Condition";
            this.colVariantCondGroup.FieldName = "ConditionGroup";
            this.colVariantCondGroup.Name = "colVariantCondGroup";
            this.colVariantCondGroup.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colVariantCondGroup.Visible = true;
            this.colVariantCondGroup.VisibleIndex = 0;
            this.colVariantCondGroup.Width = 433;
            // 
            // colVariantEditorConfig
            // 
            this.colVariantEditorConfig.Caption = "EditorConfig";
            this.colVariantEditorConfig.FieldName = "EditorConfig";
            this.colVariantEditorConfig.Name = "colVariantEditorConfig";
            this.colVariantEditorConfig.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colVariantEditorConfig.Visible = true;
            this.colVariantEditorConfig.VisibleIndex = 1;
            this.colVariantEditorConfig.Width = 253;
            // 
            // lciEnableIF
            // 
            this.lciEnableIF.Control = this.meEnableIF;
            this.lciEnableIF.CustomizationFormText = "Enable IF";
            this.lciEnableIF.Location = new System.Drawing.Point(779, 194);
            this.lciEnableIF.Name = "lciEnableIF";
            this.lciEnableIF.Size = new System.Drawing.Size(314, 71);
            this.lciEnableIF.Text = "Enable IF";
            this.lciEnableIF.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciEnableIF.TextSize = new System.Drawing.Size(45, 20);
            // 
            // lciVisibleIF
            // 
            this.lciVisibleIF.Control = this.meVisibleIF;
            this.lciVisibleIF.CustomizationFormText = "Visible IF";
            this.lciVisibleIF.Location = new System.Drawing.Point(779, 194);
            this.lciVisibleIF.Name = "lciVisibleIF";
            this.lciVisibleIF.Size = new System.Drawing.Size(314, 145);
            this.lciVisibleIF.Text = "Visible IF";
            this.lciVisibleIF.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciVisibleIF.TextSize = new System.Drawing.Size(45, 20);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.lciEditorVariants,
            this.splitterItem1,
            this.lciOvrButtons,
            this.lciOvrEdit,
            this.lciReadonly,
            this.lciHidden,
            this.splitterItem2,
            this.emptySpaceItem1,
            this.lcgErrors,
            this.splitterErrors,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1093, 615);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tlStructTree;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 33);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(876, 374);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.beSearch;
            this.layoutControlItem2.CustomizationFormText = "Search";
            this.layoutControlItem2.Image = global::OBDETO.UI.Properties.Resources.search_16;
            this.layoutControlItem2.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(697, 33);
            this.layoutControlItem2.Text = " ";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciEditorVariants
            // 
            this.lciEditorVariants.Control = this.gcEditVariants;
            this.lciEditorVariants.CustomizationFormText = "layoutControlItem3";
            this.lciEditorVariants.Location = new System.Drawing.Point(882, 0);
            this.lciEditorVariants.MinSize = new System.Drawing.Size(111, 31);
            this.lciEditorVariants.Name = "lciEditorVariants";
            this.lciEditorVariants.Size = new System.Drawing.Size(211, 194);
            this.lciEditorVariants.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciEditorVariants.Text = "lciEditorVariants";
            this.lciEditorVariants.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciEditorVariants.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditorVariants.TextToControlDistance = 0;
            this.lciEditorVariants.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(882, 194);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(211, 6);
            // 
            // lciOvrButtons
            // 
            this.lciOvrButtons.Control = this.flowLayoutPanel1;
            this.lciOvrButtons.CustomizationFormText = "OvrButtons";
            this.lciOvrButtons.Location = new System.Drawing.Point(882, 567);
            this.lciOvrButtons.MaxSize = new System.Drawing.Size(0, 48);
            this.lciOvrButtons.MinSize = new System.Drawing.Size(111, 48);
            this.lciOvrButtons.Name = "lciOvrButtons";
            this.lciOvrButtons.Size = new System.Drawing.Size(211, 48);
            this.lciOvrButtons.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOvrButtons.Text = "lciButtons";
            this.lciOvrButtons.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciOvrButtons.TextSize = new System.Drawing.Size(0, 0);
            this.lciOvrButtons.TextToControlDistance = 0;
            this.lciOvrButtons.TextVisible = false;
            // 
            // lciOvrEdit
            // 
            this.lciOvrEdit.Control = this.xtraTabControl1;
            this.lciOvrEdit.CustomizationFormText = "layoutControlItem5";
            this.lciOvrEdit.Location = new System.Drawing.Point(882, 230);
            this.lciOvrEdit.Name = "lciOvrEdit";
            this.lciOvrEdit.Size = new System.Drawing.Size(211, 337);
            this.lciOvrEdit.Text = "lciOvrEdit";
            this.lciOvrEdit.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciOvrEdit.TextSize = new System.Drawing.Size(0, 0);
            this.lciOvrEdit.TextToControlDistance = 0;
            this.lciOvrEdit.TextVisible = false;
            // 
            // lciReadonly
            // 
            this.lciReadonly.Control = this.ceReadonly;
            this.lciReadonly.CustomizationFormText = "Readonly";
            this.lciReadonly.Location = new System.Drawing.Point(882, 200);
            this.lciReadonly.Name = "lciReadonly";
            this.lciReadonly.Size = new System.Drawing.Size(134, 30);
            this.lciReadonly.Text = "Readonly";
            this.lciReadonly.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciReadonly.TextSize = new System.Drawing.Size(0, 0);
            this.lciReadonly.TextToControlDistance = 0;
            this.lciReadonly.TextVisible = false;
            // 
            // lciHidden
            // 
            this.lciHidden.Control = this.ceHidden;
            this.lciHidden.CustomizationFormText = "Hidden";
            this.lciHidden.Location = new System.Drawing.Point(1016, 200);
            this.lciHidden.Name = "lciHidden";
            this.lciHidden.Size = new System.Drawing.Size(67, 30);
            this.lciHidden.Text = "Hidden";
            this.lciHidden.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciHidden.TextSize = new System.Drawing.Size(0, 0);
            this.lciHidden.TextToControlDistance = 0;
            this.lciHidden.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(876, 0);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(6, 615);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(1083, 200);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 30);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgErrors
            // 
            this.lcgErrors.CaptionImage = global::OBDETO.UI.Properties.Resources.cancel_16;
            this.lcgErrors.CustomizationFormText = "Errors";
            this.lcgErrors.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.lcgErrors.Location = new System.Drawing.Point(0, 413);
            this.lcgErrors.Name = "lcgErrors";
            this.lcgErrors.Size = new System.Drawing.Size(876, 202);
            this.lcgErrors.Text = "Errors";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gcErrors;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem3.Size = new System.Drawing.Size(870, 177);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // splitterErrors
            // 
            this.splitterErrors.CustomizationFormText = "splitterErrors";
            this.splitterErrors.Location = new System.Drawing.Point(0, 407);
            this.splitterErrors.Name = "splitterErrors";
            this.splitterErrors.Size = new System.Drawing.Size(876, 6);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbFilterConfigurables;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(786, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(90, 33);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // cbFilterChanges
            // 
            this.cbFilterChanges.Location = new System.Drawing.Point(703, 6);
            this.cbFilterChanges.Name = "cbFilterChanges";
            this.cbFilterChanges.Size = new System.Drawing.Size(78, 22);
            this.cbFilterChanges.StyleController = this.layoutControl1;
            this.cbFilterChanges.TabIndex = 25;
            this.cbFilterChanges.Text = "Changes";
            this.cbFilterChanges.ToolTip = "Show changes only";
            this.cbFilterChanges.CheckedChanged += new System.EventHandler(this.cbFilterChanges_CheckedChanged);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cbFilterChanges;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(697, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(89, 33);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // ctrlOvrConf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ctrlOvrConf";
            this.Size = new System.Drawing.Size(1093, 615);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlStructTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgsColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStructsTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceReadonly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tpNumericEdit.ResumeLayout(false);
            this.tpTextEdit.ResumeLayout(false);
            this.tpCheckboxEdit.ResumeLayout(false);
            this.tpComboboxEdit.ResumeLayout(false);
            this.tpDateTimeEdit.ResumeLayout(false);
            this.tpTimeSpanEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meEnableIF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meVisibleIF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEditVariants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEditorVariants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVaraints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableIF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVisibleIF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditorVariants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOvrButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOvrEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReadonly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHidden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
