using System.Collections.ObjectModel;
using System.Windows.Controls;
using MvvmFoundation.Wpf;

namespace WpfSharedUI
{
  /// <summary>
  /// View model of a lazily loaded tree: the root items and the selected item. While
  /// _bSkipOnSelected is set, selection changes of the items are not passed to SetSelectedItem.
  /// </summary>
  public class TreeViewBaseVM : ObservableObject, ITreeViewBaseVM
  {
    readonly ObservableCollection<TreeViewItemBaseVM> _Items = new ObservableCollection<TreeViewItemBaseVM>();
    public TreeViewItemBaseVM _SelectedItem;
    public bool _bSkipOnSelected;

    public ObservableCollection<TreeViewItemBaseVM> Items { get { return _Items; } }

    /// <summary>Called by an item whose IsSelected changed; the base records a newly selected item.</summary>
    public virtual void SetSelectedItem(TreeViewItemBaseVM item)
    {
      if (item != null && item.IsSelected)
        _SelectedItem = item;
    }

    /// <summary>The item's full header, so a header cut off in the tree can be read.</summary>
    public virtual object GetToolTip(TreeViewItem sender, ToolTipEventArgs e)
    {
      TreeViewItemBaseVM itm = sender == null ? null : sender.DataContext as TreeViewItemBaseVM;
      return itm == null ? null : itm.Header;
    }
  }
}
