/*
 * Code-behind for the main window. On load it hands itself to the app manager and appends the
 * assembly version to the title; on closing it asks the view model whether the app may close, and
 * saves settings only if so. Most of the code is drag-and-drop reordering of the test sequence
 * tree: MouseMove starts a blocking DoDragDrop, DragOver checks each hovered item and runs a
 * one-second auto-expand timer, and Drop records the target. After DoDragDrop returns, MouseMove
 * moves the item through the data context. The fields _draggedItem, _target, _previousItem and
 * _ExpandTmr carry state between these handlers. The rest localizes the docking layout, shows or
 * hides the chart pane, and lets the view model gate tree selection.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using App.Logging;

using C1.WPF;
using C1.WPF.Docking;

using WpfSharedUI;


namespace VALVIZO
{
    /// <summary>
    /// MainWnd.xaml
    /// </summary>
    public partial class MainWnd : Window,
                                   IMainWnd
    {
        #region Fields       

        

        /// <summary>
        /// dragged item
        /// </summary>
        private TreeViewItem _draggedItem;

        /// <summary>
        /// drag target
        /// </summary>
        private TreeViewItem _target;

        /// <summary>
        /// stores previously hovered item
        /// </summary>
        private TreeViewItem _previousItem;

        /// <summary>
        /// item expand timer
        /// </summary>
        private DispatcherTimer _ExpandTmr;

        /// <summary>
        /// horizontal offset of the tree view
        /// </summary>
        private double m_fTreeViewHorizontalOffset;

        #endregion //Fields


        #region Constructors

        public MainWnd()
        {
            InitializeComponent();
        }

        #endregion //Constructors


        #region Event Handlers

        /// <summary>
        /// The manager is initialised with this window before the title is changed. The title gets
        /// the executing assembly's version appended to the text set in XAML.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //init main manager
            App._VALVIZOMngr.Init(this);            

            //Title Content
            var aVer = Assembly.GetExecutingAssembly().GetName().Version;
            var sVer = (aVer.Build > 0) 
                       ? aVer.ToString(3) 
                       : aVer.ToString(2);
            Title = String.Format("{0} v{1}", Title, sVer);
        }



        /// <summary>
        /// If DataContext is not an IRCTSGVM, the window closes without the final settings save.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            var aVM = DataContext as IRCTSGVM;
            if (aVM == null)
                return;
            
            // When the view model refuses, setting e.Cancel keeps the window open. Settings are
            // saved only on a close that really goes ahead.
            if (aVM.IsItTrueToCloseApp())
            {
                //just a last save, test vm saves themselves
                (Application.Current as App).SaveAppStngs();
            }
            else
            {
                e.Cancel = true;
            }
        }

        #endregion //Event Handlers


        #region Methods



        #region TreeView

        /// <summary>
        /// TreeView drag
        /// </summary>
        public void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    _draggedItem = sender as TreeViewItem;

                    // The conditions short-circuit, so DoDragDrop starts only when a source item
                    // and a selected value exist. DoDragDrop blocks until the drop ends, and
                    // during that call TreeView_Drop fills _target. The move happens only if the
                    // drop reported Move and the target passes CheckDropTarget again.
                    if (_draggedItem != null
                        && tv_TestSeqs.SelectedValue != null
                        && DragDrop.DoDragDrop(tv_TestSeqs,
                                               tv_TestSeqs.SelectedValue,
                                               DragDropEffects.Move) == DragDropEffects.Move
                        && _target != null
                        && CheckDropTarget(_draggedItem, _target))
                    {
                        // The pending auto-expand timer is stopped and discarded before the tree
                        // changes, so it cannot fire on an item that has just moved.
                        StopExpandTimer(true);
                        MoveItem(_target, _draggedItem);

                        // Clearing both fields ends this drag, so later DragOver events see no
                        // dragged item until a new drag begins.
                        _target = null;
                        _draggedItem = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.Write("TreeView_MouseMove(). ", ex.Message);
            }
        }


        /// <summary>
        /// drag over func
        /// </summary>
        public void TreeView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // A drag that did not start from this tree's MouseMove has no _draggedItem, so it
                // is refused.
                if (_draggedItem == null)
                {
                    e.Effects = DragDropEffects.None;
                }

                else
                {
                    var _targetItem = sender as TreeViewItem;

                    //timer for auto expand
                    if (_ExpandTmr == null
                        || _previousItem != _targetItem)
                    {
                        _previousItem = _targetItem;
                        StartExpandTimer(_targetItem);
                    }

                    if (CheckDropTarget(_draggedItem, _targetItem))
                    {
                        e.Effects = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effects = DragDropEffects.None;
                    }
                }

                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppLog.Write("TreeView_DragOver(). ", ex.Message);
            }
        }


        /// <summary>
        /// drop func
        /// </summary>
        public void TreeView_Drop(object sender, DragEventArgs e)
        {
            try
            {
                // The effect starts as None and changes to Move only when a target is recorded.
                // DoDragDrop in TreeView_MouseMove returns this effect, so a drop without a valid
                // target does not move anything.
                e.Effects = DragDropEffects.None;
                e.Handled = true;

                //drag tagret
                TreeViewItem _targetItem = sender as TreeViewItem;

                if (_targetItem != null
                    && _draggedItem != null)
                {
                    _target = _targetItem;
                    e.Effects = DragDropEffects.Move;
                }
            }
            catch (Exception ex)
            {
                AppLog.Write("TreeView_Drop(). ", ex.Message);
            }
        }


        /// <summary>
        /// move item
        /// </summary>
        private void MoveItem(TreeViewItem _targetItem, TreeViewItem _sourceItem)
        {
            //get objects
            TestSeqTreeItemVM target  = _targetItem.DataContext as TestSeqTreeItemVM;
            // Nothing moves unless both tree items are bound to TestSeqTreeItemVM objects. If the
            // target is a folder, its TreeViewItem is expanded so the moved item can be seen.
            TestSeqTreeItemVM sorucer = _sourceItem.DataContext as TestSeqTreeItemVM;

            // Flow: the source is removed from its current parent's Children first. A folder
            // target then receives it at its child count, that is, after its existing children.
            // Any other target hands the source its own parent and index. That index is read after
            // the removal. For example, with children [A, B, C], dropping A on C removes A to give
            // [B, C], and IndexOf(C) is 1.
            if (target != null
                && sorucer != null)
            {
                //move items
                MoveTreeViewItem(sorucer, target);

                //expand
                if (target.IsFolder)
                    _targetItem.IsExpanded = true;
            }
        }


        /// <summary>
        /// reorganize items
        /// </summary>
        private void MoveTreeViewItem(TestSeqTreeItemVM a_src, TestSeqTreeItemVM a_trg)
        {
            //Root game
            var dc = DataContext as RCTSGVM;

            //remove
            a_src.Parent.Children.Remove(a_src);

            //insert into folder
            if (a_trg.IsFolder)
            {
                //expand and select new item
                a_trg.IsExpanded = true;

                //set parent
                a_src.Parent = a_trg;

                //move item
                dc.MoveItem(a_src,
                            a_trg,
                            a_trg.Children.Count > 0
                                ? a_trg.Children.Count
                                : 0);
            }

            //insert in folder on trgPos
            else
            {
                //set parent
                a_src.Parent = a_trg.Parent;

                //item number
                int pos = a_trg.Parent.Children.IndexOf(a_trg);

                //move item
                dc.MoveItem(a_src,
                            a_trg.Parent,
                            pos);
            }

            //select event
            a_src.IsSelected = false;
            // Resetting to false first makes this assignment a real change from false to true,
            // even when the item was already selected.
            a_src.IsSelected = true;
        }


        /// <summary>
        /// A drop is refused when either item is not bound to a TestSeqTreeItemVM, when the source
        /// has no parent (the root), when both have the same _nId, or when the target lies inside
        /// the source's subtree.
        /// </summary>
        public bool CheckDropTarget(TreeViewItem _sourceItem, TreeViewItem _targetItem)
        {
            var _isEqual = true;

            if (_sourceItem == null
                || _targetItem == null)
            {
                return true;
            }

            //get objects
            TestSeqTreeItemVM source = _sourceItem.DataContext as TestSeqTreeItemVM;
            TestSeqTreeItemVM target = _targetItem.DataContext as TestSeqTreeItemVM;

            //cannot paste to the same game and paste in childitem
            if (source == null
                || target == null
                || source.Parent == null    //cannot drag rootfolder
                || source._nId == target._nId
                || IsItemChild(source, target))
            {
                _isEqual = false;
            }
            else
            {
                _isEqual = true;
            }

            return _isEqual;
        }


        /// <summary>
        /// Walks up from item through its Parent chain and returns true as soon as source appears
        /// as an ancestor. For example, with Root &gt; F1 &gt; F2 &gt; T, IsItemChild(F1, T) checks
        /// F2, then F1, and returns true. That blocks dropping F1 onto T.
        /// </summary>
        private bool IsItemChild(TestSeqTreeItemVM source, TestSeqTreeItemVM item)
        {
            if (source == null
                || item == null)
            {
                return false;
            }
            if (item.Parent == null)
            {
                return false;
            }
            else if (item.Parent == source)
            {
                return true;
            }
            else
            {
                return IsItemChild(source, item.Parent as TestSeqTreeItemVM);
            }
        }

        /// <summary>
        /// sets tooltip for treeviewitem only if item's text is shriked
        /// </summary>
        public void TreeViewItem_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // The first TextBlock inside the item is taken as its title. Without one, the tooltip
            // opens as usual.
            var tviEdit = (sender as TreeViewItem).GetDescendantByType(typeof(TextBlock)) as TextBlock;
            if (tviEdit == null)
                return;

            //get title width
            var fTVIEditWidth = tviEdit.GetScreenRect().Width;

            var fDisTVIEditWidth = tviEdit.DesiredSize.Width;
            // The tooltip is suppressed when the rendered width plus 7 reaches the desired width,
            // that is, when the text is not visibly cut off. For example, rendered 120 and desired
            // 125 gives 127 ≥ 125, so no tooltip. Desired 140 lets it open.
            if (fTVIEditWidth + 7 >= fDisTVIEditWidth)
            {
                e.Handled = true;
                return;
            }
        }


        private void TreeView_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var _svNew = e.OriginalSource as ScrollViewer;

            if (_svNew != null)
            {
                // The stored offset is passed by reference, so the helper can read and update it
                // across scroll events.
                _svNew.FixHorizontalOffset(e.HorizontalOffset, ref m_fTreeViewHorizontalOffset);
            }
        }


        private void TreeViewItem_RightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var pItem = sender as TreeViewItem;
            if (pItem == null)
                return;

            // Right-clicking focuses the item under the pointer. Marking the event handled stops
            // it going further.
            pItem.Focus();
            e.Handled = true;
        }

        #endregion TreeView



        private void OnExpandTmrTick(object sender, EventArgs e)
        {
            // The item comes from the timer's Tag, so it is read before StopExpandTimer(true)
            // clears _ExpandTmr.
            var _item = _ExpandTmr.Tag as TreeViewItem;

            StopExpandTimer(true);

            if (_item == null)
            {
                return;
            }
            else
            {
                //expand
                if (_item == _previousItem)
                {
                    _item.IsExpanded = true;
                }
            }
        }


        private void StopExpandTimer(bool a_bDisposeTimer)
        {
            if (_ExpandTmr != null)
            {
                _ExpandTmr.Stop();
                // Removing the handler stops an old timer from ever calling OnExpandTmrTick again.
                // Passing true also nulls the field, which makes the next DragOver start a fresh
                // timer.
                _ExpandTmr.Tick -= OnExpandTmrTick;

                if (a_bDisposeTimer)
                {
                    _ExpandTmr = null;
                }
            }
        }


        //sets timer to autoexpand items
        private void StartExpandTimer(TreeViewItem item)
        {
            // The old timer is stopped and unhooked before the field is replaced, so only one
            // timer can be live at a time.
            StopExpandTimer(false);

            _ExpandTmr     = new DispatcherTimer();
            _ExpandTmr.Interval
                           = new TimeSpan(0, 0, 1);
            _ExpandTmr.Tick += OnExpandTmrTick;
            _ExpandTmr.Tag = item;
            _ExpandTmr.Start();
        }


        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            var _oCM   = sender as ContextMenu;

            // A ContextMenu sits in its own visual tree and does not inherit the window's
            // DataContext. It is given the window's view model while open and released again when
            // it closes.
            _oCM.DataContext = DataContext;
        }


        private void ContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            var _oCM   = sender as ContextMenu;

            _oCM.DataContext = null;
        }


        public void TugView()
        {
            // Makes WPF re-evaluate CanExecute on all commands, so buttons and menu items update
            // their enabled state.
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }


        public void SetLanguage(Localization.ILanguage a_Lang)
        {
            // The language is set on the dock control and then pushed down to every tab item it
            // contains.
            dockctrlTests.Language = XmlLanguage.GetLanguage(a_Lang.Code);
            SetDockLanguage(dockctrlTests, dockctrlTests.Language);
        }


        /// <summary>
        /// Recurses through dock controls, tab controls and groups and sets Language only on the
        /// tab items it reaches. Null and any other object types are ignored.
        /// </summary>
        private void SetDockLanguage(Object obj, XmlLanguage lang)
        {
            if (obj == null)
                return;

            if (obj is C1DockControl)
            {
                foreach (var item in (obj as C1DockControl).Items)
                {
                    SetDockLanguage(item, lang);
                }
            }
            else if (obj is C1DockTabControl)
            {
                foreach (var item in (obj as C1DockTabControl).Items)
                {
                    SetDockLanguage(item, lang);
                }
            }
            else if (obj is C1DockTabItem)
            {
                (obj as C1DockTabItem).Language = lang;
            }
            else if (obj is C1DockGroup)
            {
                foreach (var item in (obj as C1DockGroup).Items)
                {
                    SetDockLanguage(item, lang);
                }
            }
        }


        /// <summary>
        /// sets treeview access
        /// </summary>
        public void SetTreeHitTestVisibility(bool a_bState)
        {
            // While false, the tree ignores mouse input, so no drag or selection can start.
            tv_TestSeqs.IsHitTestVisible = a_bState;
        }


        /// <summary>
        /// sets chart visibility
        /// </summary>
        public void SetChartDockMode(bool a_bVis)
        {
            // True attaches the chart pane and false disables it. The tab-item path shows this as
            // Visible or Collapsed.
            DockMode _eDM = a_bVis ? DockMode.Attached
                                   : DockMode.Disabled;
            ItemCollection _iC = null;

            //SearchDG for all  UC_Grid in DockTabDG
            if (dockctrlTests.Items.Count == 1)
            {
                // With a single root item, that item must be a C1DockGroup whose children are
                // searched. If it is anything else, the method returns and changes nothing.
                foreach (var item in dockctrlTests.Items.SourceCollection)
                {
                    //get 1st group
                    var _g = item as C1DockGroup;
                    if (_g == null)
                        return;

                    _iC = _g.Items;
                }
            }
            //empty
            else
            {
                _iC = dockctrlTests.Items;
            }


            SetDockMode(_iC, _eDM);
        }


        /// <summary>
        /// RCursive DockCTRL collection analisis
        /// </summary>
        private bool SetDockMode(ItemCollection ic, DockMode mode)
        {
            // Returns true as soon as one chart tab item or tab control has been updated. Only the
            // first match found is changed.
            if (ic == null)
                return false;

            //check if it`s DockLayoutRoot
            if (ic.Count == 1)
            {
                // A single tab control in the collection is replaced by its own items, so a lone
                // tab container is looked through rather than treated as a leaf.
                foreach (var a in ic.SourceCollection)
                {
                    var o = a as C1DockTabControl;
                    if (o != null)
                        ic = o.Items;
                }

                //set vis for Chart UC
                foreach (var item in ic)
                {
                    if (item is C1DockTabItem
                        && SetDockMode(item as C1DockTabItem, mode))
                    {
                        return true;
                    }
                    //SetDockMode for group
                    else if (item is C1DockGroup
                             && SetDockMode(item as C1DockGroup, mode))
                    {
                        return true;
                    }
                }
            }

            //analize
            foreach (var item in ic)
            {
                // Items that are not tab controls become null here and are skipped by that
                // overload's null check.
                if (SetDockMode(item as C1DockTabControl, mode))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// set mdoe for grouped items
        /// </summary>
        private bool SetDockMode(C1DockGroup item, DockMode mode)
        {
            if (item == null)
                return false;

            //set RCursive
            return SetDockMode(item.Items, mode);
        }


        /// <summary>
        /// set mdoe for tabitem
        /// </summary>
        private bool SetDockMode(C1DockTabItem item, DockMode mode)
        {
            if (item == null)
                return false;

            //check for chart tabitem
            if (item.Content is TSChartUC)
            {
                // Only a tab item whose content is a TSChartUC is changed. Disabled hides it, and
                // any other mode shows it again.
                item.Visibility = mode == DockMode.Disabled
                                  ? Visibility.Collapsed
                                  : Visibility.Visible;   //revert vis
                return true;
            }

            return false;
        }


        /// <summary>
        /// set mdoe for tabitem
        /// </summary>
        private bool SetDockMode(C1DockTabControl item, DockMode mode)
        {
            var tc = item as C1DockTabControl;
            if (tc == null)
                return false;

            //check for chart dm
            if (tc.SelectedContent is TSChartUC)
            {
                // Only the DockMode of a tab control currently showing a TSChartUC is changed. A
                // chart on an unselected tab is not detected by this check.
                tc.DockMode = mode;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Climbs the visual tree from source and returns source itself if it is already a T. It
        /// returns null when no ancestor is a T.
        /// </summary>
        public static T GetFirstAncestorOfType<T>(DependencyObject source) where T : class
        {
            while (source != null && !(source is T))
            {
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);
            }

            return source as T;
        }



        /// <summary>
        /// Runs on the tunnelling preview, before the TreeViewItem handles the click.
        /// </summary>
        void TreeViewItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var _oEl = e.OriginalSource as System.Windows.DependencyObject;

            //get item
            var _pTVI = GetFirstAncestorOfType<TreeViewItem>(_oEl);
            if (_pTVI == null)
                return;

            //tree`s item
            var _oTSItem = _pTVI.Header as TestSeqTreeItemVM;
            if (_oTSItem == null)
                return;

            var _pRsctMngr = DataContext as RCTSGVM;
            if (_pRsctMngr == null)
                return;

            //getting next state
            if (_pRsctMngr.TakeNext(_oTSItem)
                && !_TestSeqUC.IsTestEditing())  //check for teditor control data's safety
            {
                _pTVI.IsSelected = true;
            }
            //Demo or TestEdit mode stop transition
            else
            {
                e.Handled = true;
                return;
            }
        }


        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 runs the help command directly on the view model.
            if (e.Key == Key.F1)
            {
                (DataContext as RCTSGVM).CmdShowHelp_Executed();
            }
        }


        private void dockctrlTests_PickerLoading(object sender, PickerLoadingEventArgs e)
        {
            // Every inner docking indicator in the picker is switched off, so panes cannot be
            // dropped into the inner positions.
            e.ShowBottomInnerPart = e.ShowLeftInnerPart
                                  = e.ShowOverInnerPart
                                  = e.ShowRightInnerPart
                                  = e.ShowTopInnerPart
                                  = false;
        }

        #endregion Methods

    }

}
