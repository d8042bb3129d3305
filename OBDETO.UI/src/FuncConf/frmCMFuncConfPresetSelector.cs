/*
 * Shows a modal dialog for picking a function-configuration preset, either from the system and
 * user preset libraries or from a file, with a preview on a protection tab and an overrides tab.
 * Changing the source combo drives all loading. Storage loads a tree from the two library paths,
 * while File opens a file dialog, and the chosen path either loads a library tree or reads a
 * single preset. Tree selection goes through bsNodes_CurrentChanged into SetValue, which fills the
 * description, enables OK, feeds both editors and sets Result. Editor values are cached per
 * preset, and struct nodes per device series, so selecting an item again reuses what was built the
 * first time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using CYDENOR.Common;
using OBDETO.AllDevices.FuncConf;
using OBDETO.CM15;
using OBDETO.CM15.Structs;
using OBDETO.CM18;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.UI.FuncConf
{
    public partial class frmCMFuncConfPresetSelector
        : Form
    {
        /// <summary>
        /// Device series of the dialog: only presets of this series pass the tree filter, it picks
        /// the protection wrapper, and a bare configuration read from a file is wrapped with it.
        /// </summary>
        private readonly eDevSeries Series;
        private readonly Version FwVer;
        private readonly Metabase Meta;
        private bool DevMode;
        private eLangs Lang;
        /// <summary>
        /// Currently loaded preset tree, or null when nothing is loaded; the image handler uses it
        /// to recognise the user's own samples folder.
        /// </summary>
        private CMFuncConfTree Tree;

        /// <summary>
        /// Prepared struct nodes, built once per device series by GetStructTreeNodes and then
        /// reused.
        /// </summary>
        private readonly Dictionary<eDevSeries, StructTreeNode[]> Series_x_StructNodes = new Dictionary<eDevSeries, StructTreeNode[]>();
        /// <summary>
        /// Protection edit value per preset, so selecting the same preset again reuses its wrapper
        /// instead of building a new one.
        /// </summary>
        private readonly Dictionary<CMFuncConfPreset, ICMSettings> Preset_x_ProtConfEditValue = new Dictionary<CMFuncConfPreset, ICMSettings>();
        /// <summary>
        /// Override edit value per preset, built from the cached struct nodes and the preset's
        /// override configuration.
        /// </summary>
        private readonly Dictionary<CMFuncConfPreset, Dictionary<StructTreeNode, DataPointOverride>> Preset_x_OvrConfEditValue = new Dictionary<CMFuncConfPreset, Dictionary<StructTreeNode, DataPointOverride>>();

        /// <summary>
        /// Only builds the designer controls; the public constructor chains here and then sets the
        /// state.
        /// </summary>
        private frmCMFuncConfPresetSelector()
        {
            InitializeComponent();
        }

        public frmCMFuncConfPresetSelector(eDevSeries series, Version fwVer, Metabase meta, eLangs lang, bool devMode)
            : this()
        {
            Series = series;
            FwVer = fwVer;
            Meta = meta;
            Lang = lang;
            DevMode = devMode;
            // The combo items must exist before EditValue is set, because that assignment triggers
            // loading.
            InitSourceSelector(lang);
            ctrlOvrConf1.Init(meta);
            SetLang(lang);
            LoadSettings();
            // Setting the source raises icbSource_EditValueChanged, which loads the storage tree;
            // Series, Meta and Lang are already set at this point because that load and the filter
            // need them.
            icbSource.EditValue = eSource.Storage;
        }

        /// <summary>
        /// The preset last passed to SetValue: null when nothing is selected or loading failed, and
        /// possibly an empty preset, in which case OK stays disabled.
        /// </summary>
        public CMFuncConfPreset Result { get; private set; }

        private enum eSource { None, File, Storage }

        /// <summary>
        /// Returns None whenever the combo holds anything that is not an eSource, such as null
        /// before the first assignment.
        /// </summary>
        private eSource CurrentSource
        {
            get
            {
                if (icbSource.EditValue is eSource)
                    return (eSource)icbSource.EditValue;
                return eSource.None;
            }
        }

        private SamplesTreeNode CurrentNode
        {
            get
            {
                return bsNodes.Current as SamplesTreeNode;
            }
        }

        /// <summary>
        /// Maps a source to its localized caption; the default branch falls back to the enum name.
        /// </summary>
        private static string GetSourceName(eSource src, eLangs lang)
        {
            switch (src)
            {
                case eSource.None: return T.None.Get(lang);
                case eSource.File: return T.S510.Get(lang);
                case eSource.Storage: return T.S509.Get(lang);
                default: return src.ToString();
            }
        }

        private void InitSourceSelector(eLangs lang)
        {
            var c = icbSource;
            c.Properties.Items.BeginUpdate();
            // Only Storage and File are offered; None is never a selectable item.
            foreach (var i in new[] { eSource.Storage, eSource.File })
                c.Properties.Items.Add(new ImageComboBoxItem
                {
                    Description = GetSourceName(i, lang),
                    Value = i
                });
            c.Properties.Items.EndUpdate();
        }

        /// <summary>
        /// Returns null when the preset or its series is missing.
        /// </summary>
        private StructTree GetStructTree(CMFuncConfPreset preset)
        {
            StructTree res = null;
            if (preset != null && preset.DevSeries != null)
            {
                res = StructTreeCache.GetPreloadedStngsTree(preset.DevSeries.Value);
            }
            return res;
        }

        /// <summary>
        /// Builds the nodes on the first request for a series and caches them; a null preset or
        /// series returns null and adds nothing to the cache.
        /// </summary>
        private StructTreeNode[] GetStructTreeNodes(CMFuncConfPreset preset)
        {
            StructTreeNode[] res = null;
            if (preset != null && preset.DevSeries != null)
            {
                if (!Series_x_StructNodes.TryGetValue(preset.DevSeries.Value, out res))
                {
                    var tree = GetStructTree(preset);
                    res = DataPointOverride.PrepareNodes(tree);
                    Series_x_StructNodes.Add(preset.DevSeries.Value, res);
                }
            }
            return res;
        }

        /// <summary>
        /// The preset must be non-null because its FuncConf is read on a cache miss.
        /// </summary>
        private Dictionary<StructTreeNode, DataPointOverride> GetOvrConfEditValue(CMFuncConfPreset preset)
        {
            Dictionary<StructTreeNode, DataPointOverride> res = null;
            if (!Preset_x_OvrConfEditValue.TryGetValue(preset, out res))
            {
                res = DataPointOverride.CreateHashTable(
                    GetStructTreeNodes(preset),
                    preset.FuncConf.OvrConf);
                Preset_x_OvrConfEditValue.Add(preset, res);
            }
            return res;
        }

        /// <summary>
        /// Only the CM18 series is supported, and an empty ProtConf is rejected; both cases throw
        /// before anything is cached, so a failing preset is retried on its next selection. Callers
        /// catch these exceptions, reset the selection and show an error.
        /// </summary>
        private ICMSettings GetProtConfEditValue(CMFuncConfPreset preset)
        {
            ICMSettings res = null;
            if (Preset_x_ProtConfEditValue.TryGetValue(preset, out res))
                return res;
            if (!preset.FuncConf.ProtConf.IsEmpty())
            {
                // This checks the dialog's Series, not the preset's own DevSeries.
                if (Series == eDevSeries.CM18)
                {
                    res = new CM18ProtConfWrapper(preset.FuncConf, null, eCMSettingsKinds.Undefined);
                }
                else
                {
                    throw new UnsupportedDevSeriesException(Series);
                }
            }
            else
            {
                throw new Exception("Empty ProtConf");
            }
            Preset_x_ProtConfEditValue.Add(preset, res);
            return res;
        }

        private void SetValue(CMFuncConfPreset value)
        {
            // The description is shown in the current language; a null or empty text hides the
            // description row on the next line.
            lDescription.Text = (value != null && value.Description != null) ? value.Description.GetByLang(Lang) : null;
            lciDescription.Visibility = Helper.IsEmpty(lDescription.Text) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // OK is enabled only for a non-null preset that is not empty.
            bOK.Enabled = (value != null) && !value.IsEmpty; 
            if (value != null)
            {
                // tabs
                lciTabs.ContentVisible = true;

                // override
                ctrlOvrConf1.SetValue(
                    GetOvrConfEditValue(value),
                    GetStructTreeNodes(value),
                    GetStructTree(value),
                    true);

                // protection
                if (ctrlProtConfEditor1.InitArgs == null)
                {
                    // On the first selection the protection editor is set up around a read-only
                    // recloser node, using the preset's series and minimum firmware version; later
                    // selections take the other branch and reuse these InitArgs.
                    var device = new RecloserNode("CM18", value.DevSeries.Value, 0, null)
                    {
                        FirmwareVersion = value.FuncConf.FwMin,
                        ReadonlySettings = true
                    };

                    var cmnfs = new List<vCMInfo>();
                    // Fills cmnfs from the device and the preset's protection edit value; this
                    // list becomes the editor's CMs.
                    RecloserHelper.AddInfo(
                        cmnfs,
                        device,
                        GetProtConfEditValue(value),
                        null);
                    var initArgs = new SettingsEditorInitArgs(
                            eStngsEditMode.Normal,
                            null,
                            cmnfs,
                            Meta,
                            Lang,
                            true,
                            false,
                            DevMode,
                            eBuildTypes.FullVersion,
                            null);
                    ctrlProtConfEditor1.Init(initArgs, null, false);
                    ctrlProtConfEditor1.OnShown(null, EventArgs.Empty);
                }
                else
                {
                    // Reuses the CM list created at the first initialisation: its first entry is
                    // set read-only again, gets the new preset's data, and the list is pushed back
                    // to the editor.
                    var cmnfs = ctrlProtConfEditor1.InitArgs.CMs;
                    cmnfs[0].Recloser.ReadonlySettings = true;
                    cmnfs[0].SetData(GetProtConfEditValue(value));
                    ctrlProtConfEditor1.UpdateCMs(cmnfs);
                }
            }
            else
            {
                lciTabs.ContentVisible = false;
            }
            // Result is assigned last, so if any step above throws, the previous Result stays
            // until the caller's catch calls SetValue(null).
            Result = value;
        }

        #region treeList event

        /// <summary>
        /// Indices refer to imageList1: 0 and 1 are the closed and open folder, 4 and 5 the user
        /// folder, 2 an empty preset and 3 a preset with content. The open image is used only for
        /// an expanded node that has children, and -1 shows no image.
        /// </summary>
        private void tlNodes_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            var node = tlNodes.GetDataRecordByNode(e.Node) as SamplesTreeNode;
            if (node is SamplesFolder)
            {
                if (Tree != null && Tree.IsMySamplesFolder(node))
                {
                    if (e.Node.Expanded && e.Node.HasChildren)
                        e.NodeImageIndex = 5;
                    else
                        e.NodeImageIndex = 4;
                }
                else
                {
                    if (e.Node.Expanded && e.Node.HasChildren)
                        e.NodeImageIndex = 1;
                    else
                        e.NodeImageIndex = 0;
                }
            }
            else if (node is CMFuncConfPreset)
            {
                var node1 = (CMFuncConfPreset)node;
                e.NodeImageIndex = node1.IsEmpty ? 2 : 3;
            }
            else
                e.NodeImageIndex = -1;
        }

        /// <summary>
        /// Nodes flagged as cut are drawn in gray; every other node keeps the default style.
        /// </summary>
        private void tlNodes_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == null || e.Column == null) return;

            var node = tlNodes.GetDataRecordByNode(e.Node) as SamplesTreeNode;
            if (node == null) return;

            if (node.IsCutted)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Double-clicking a preset node acts like pressing OK; double-clicking a folder or empty
        /// space does nothing here.
        /// </summary>
        private void tlNodes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var tl = sender as DevExpress.XtraTreeList.TreeList;
            var hi = tl.CalcHitInfo(e.Location);
            if (hi.Node != null)
            {
                var node = tl.GetDataRecordByNode(hi.Node) as SamplesTreeNode;
                if (node != null)
                {
                    if (node is CMFuncConfPreset)
                    {
                        bOK.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// right button mouse up doesn't activate a control
        /// </summary>
        private void tlNodes_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                if (!tlNodes.Focused)
                tlNodes.Focus();
        }

        /// <summary>
        /// mouse down sets focus to the node under the mouse
        /// </summary>
        private void tlNodes_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and left clicks both move focus to the node under the cursor, so the selection
            // follows the clicked node.
            var hi = tlNodes.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if (hi != null && hi.Node != null)
            {
                tlNodes.FocusedNode = hi.Node;
            }
        }

        /// <summary>
        /// Enter toggles expansion of the focused node, but only with no modifier keys, no active
        /// editor, and a node that has children.
        /// </summary>
        private void tlNodes_KeyDown(object sender, KeyEventArgs e)
        {
            if (!tlNodes.Focused)
                return;
            if (tlNodes.FocusedNode != null &&
                CurrentNode != null &&
                tlNodes.ActiveEditor == null &&
                e.KeyCode == Keys.Return && !e.Control && !e.Alt && !e.Shift && tlNodes.FocusedNode.HasChildren)
            {
                var expanded = tlNodes.FocusedNode.Expanded;
                tlNodes.FocusedNode.Expanded = !expanded;
            }
        }

        /// <summary>
        /// For the name column, a folder and a non-folder are ordered by the sign chosen from the
        /// sort order. Two folders, or two non-folders, are ordered by StringLogicalComparer on
        /// NodeName. With no sort order the result is left unchanged.
        /// </summary>
        private void tlNodes_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
        {
            if (e.Column == colName)
            {
                var node1 = tlNodes.GetDataRecordByNode(e.Node1) as SamplesTreeNode;
                var node2 = tlNodes.GetDataRecordByNode(e.Node2) as SamplesTreeNode;
                var folder1 = node1 is SamplesFolder;
                var folder2 = node2 is SamplesFolder;
                if (folder1 && !folder2) { e.Result = e.SortOrder == SortOrder.Ascending ? -1 : 1; }
                else if (!folder1 && folder2) { e.Result = e.SortOrder == SortOrder.Ascending ? 1 : -1; }
                else if (e.SortOrder != SortOrder.None) e.Result = StringLogicalComparer.Compare(node1.NodeName, node2.NodeName);
            }
        }

        /// <summary>
        /// A node stays visible if the search is empty or the node or one of its descendants
        /// matches it; presets must in addition belong to the dialog's Series. Folders are not
        /// checked against the series. Setting Handled replaces the tree's built-in filtering.
        /// </summary>
        private void tlNodes_FilterNode(object sender, DevExpress.XtraTreeList.FilterNodeEventArgs e)
        {
            var obj = tlNodes.GetDataRecordByNode(e.Node) as SamplesTreeNode;
            if (obj != null)
            {
                bool visible = true;
                if (!Helper.IsEmpty(beSearch.Text))
                {
                    visible &= MatchPattern(e.Node, beSearch.Text, Lang);
                }
                if (obj is CMFuncConfPreset)
                {
                    // A preset whose DevSeries is null never equals Series, so it is hidden.
                    visible &= Series == ((CMFuncConfPreset)obj as CMFuncConfPreset).DevSeries;
                }
                e.Node.Visible = visible;
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Any failure while previewing clears the selection and shows an error instead of leaving
        /// half-filled editors.
        /// </summary>
        private void bsNodes_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                SetValue(CurrentNode as CMFuncConfPreset);
            }
            catch (Exception ex)
            {
                SetValue(null);
                frmError.ShowError(T.Loading_error.Get(Lang), ex);
            }
        }
        
        /// <summary>
        /// Checks for a case-insensitive substring in the node's name in the given language, then
        /// searches children depth-first and stops at the first match. For example, searching
        /// "over" with a preset "Overcurrent" inside folder A makes A match through its child, and
        /// the child's own match expands A so the hit can be seen.
        /// </summary>
        private static bool MatchPattern(TreeListNode node, string str, eLangs lang)
        {
            var obj = node.TreeList.GetDataRecordByNode(node) as SamplesTreeNode;
            if (obj == null)
                return false;
            if (obj.Name.GetByLang(lang).IndexOf(str, StringComparison.OrdinalIgnoreCase) != -1)
            {
                // Expands every ancestor of the match so the matching node is reachable without
                // manual expanding.
                for (var parentNode = node.ParentNode; parentNode != null; parentNode = parentNode.ParentNode)
                    parentNode.Expanded = true; 
                return true;
            }
            if (!node.HasChildren)
                return false;
            foreach (TreeListNode childNode in node.Nodes)
            {
                if (MatchPattern(childNode, str, lang))
                    return true;
            }
            return false;
        }

        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
        }

        /// <summary>
        /// Filters the tree again on each keystroke and scrolls back to the top so the first
        /// matches are in view.
        /// </summary>
        private void beSearch_EditValueChanged(object sender, EventArgs e)
        {
            tlNodes.FilterNodes();
            tlNodes.TopVisibleNodeIndex = 0;
        }

        private void OpenFile()
        {

            // Offers library files, single configuration files, XML files and all files, with
            // fncfg as the default extension.
            openFileDialog1.Filter = Helper.Fill("{0}|*.{1}|{2}|*.{3}|{4}|*.xml|{5}",
                                                 T.CMFuncConfLibFile.Get(Lang),
                                                 "fncfglib",
                                                 T.CMFuncConfFile.Get(Lang),
                                                 "fncfg",
                                                 T.XmlFile.Get(Lang),
                                                 T.AllFiles_FileFilter.Get(Lang));
            openFileDialog1.DefaultExt = "fncfg";
            openFileDialog1.FileName = "";
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                // Assigning the path raises bePath_EditValueChanged, which does the actual
                // loading; cancelling the dialog leaves the path unchanged.
                bePath.EditValue = openFileDialog1.FileName;
            }
        }

        private void bePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The delete button clears the path, and nothing else is reset here.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                bePath.EditValue = null;
                return;
            }

            // The open-file glyph button, or an ellipsis button, opens the file dialog.
            if (e.Button.Kind == ButtonPredefines.Ellipsis
                || e.Button.Kind == ButtonPredefines.Glyph)
            {
                OpenFile();
            }
        }

        private void icbSource_EditValueChanged(object sender, EventArgs e)
        {
            // Switching to File drops the loaded tree and selection, hides the tree and search,
            // and opens the file dialog at once.
            if (CurrentSource == eSource.File)
            {
                Tree = null;
                bsNodes.DataSource = null;
                SetValue(null);
                lciPath.ContentVisible = true;
                lciSearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The path is cleared first so that picking the same file again still counts as a
                // change and reloads it.
                bePath.EditValue = null;
                OpenFile();
            }
            else if (CurrentSource == eSource.Storage)
            {
                // Switching to Storage drops the previous state, shows the tree and search, and
                // loads the system and user libraries together.
                Tree = null;
                bsNodes.DataSource = null;
                SetValue(null);
                lciPath.ContentVisible = false;
                lciSearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    Tree = null;
                    var arg = new LoadCMFuncConfTreeArgs(
                        PathService.SystemFuncConfLibraryPath,
                        PathService.UserFuncConfLibraryPath,
                        null,
                        Meta,
                        Lang);
                    // Loads synchronously on the UI thread under the wait cursor; a null Result
                    // leaves the tree empty and shows no error.
                    arg.Load(null);
                    if (arg.Result != null)
                    {
                        Tree = arg.Result;
                        bsNodes.DataSource = Tree == null ? null : Tree.Nodes;
                        tlNodes.Focus();
                        // Called directly so the preview matches whichever record is current after
                        // the rebinding.
                        bsNodes_CurrentChanged(null, null);
                    }
                    Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    SetValue(null);
                    frmError.ShowError(T.Loading_error.Get(Lang), ex);
                }
            }
            else
            {
                // Any other source value only hides the path, search and tree items.
                lciPath.ContentVisible = false;
                lciSearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Only acts in File mode with a non-empty path. A path ending in fncfglib (ignoring case)
        /// is loaded as a library tree; for example "x.fncfg" is read as a preset, and if that
        /// fails it is read again as a bare CMFuncConf and wrapped with this dialog's Series.
        /// </summary>
        private void bePath_EditValueChanged(object sender, EventArgs e)
        {
            var path = bePath.Text;
            if (CurrentSource == eSource.File && !Helper.IsEmpty(path))
            {
                var isTree = Helper.EndsWithI(path, "fncfglib");
                if (isTree)
                {
                    lciSearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lciTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lciTabs.ContentVisible = true;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        Tree = null;
                        var arg = new LoadCMFuncConfTreeArgs(path, null, null, Meta, Lang);
                        arg.Load(null);
                        if (arg.Result != null)
                        {
                            Tree = arg.Result;
                            bsNodes.DataSource = Tree == null ? null : Tree.Nodes;
                            tlNodes.Focus();
                            bsNodes_CurrentChanged(null, null);
                        }
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        SetValue(null);
                        frmError.ShowError(T.Loading_error.Get(Lang), ex);
                    }
                }
                else
                {
                    lciSearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciTree.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    try
                    {
                        CMFuncConfPreset preset = null;
                        try
                        {
                            // Any exception here falls back to the bare configuration format; if
                            // that also throws, the outer catch clears the selection and reports
                            // it.
                            preset = Helper.DeserializeFromFile<CMFuncConfPreset>(path);
                        }
                        catch (Exception)
                        {
                            var funcConf = Helper.DeserializeFromFile<CMFuncConf>(path);
                            preset = new CMFuncConfPreset(funcConf, Series);
                        }
                        SetValue(preset);
                    }
                    catch (Exception ex)
                    {
                        SetValue(null);
                        frmError.ShowError(T.Loading_error.Get(Lang), ex);
                    }
                }
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; after OK the caller reads Result.
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Load\Save settings

        private void LoadSettings()
        {
        }

        private void SaveSettings()
        {
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Exceptions while saving are swallowed so that closing the form is never blocked.
                SaveSettings();
            }
            catch (Exception) { }
        }

        #endregion

        #region Lang
        /// <summary>
        /// Stores the language, passes it to the override editor and localizes this form's own
        /// captions.
        /// </summary>
        private void SetLang(eLangs lang)
        {
            Lang = lang;
            ctrlOvrConf1.SetLang(lang);
            LocalizeControls(lang);
        }

        private void LocalizeControls(eLangs lang)
        {
            Text = T.CMFuncCfg_library_WndHdr.Get(lang);
            beSearch.Properties.NullText = T.TypeNameToSearch.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);
            bOK.Text = T.OK.Get(lang);
            colName.Caption = T.Name.Get(lang);
            // The help file path also depends on the language.
            helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
        }
        #endregion

    }
}
