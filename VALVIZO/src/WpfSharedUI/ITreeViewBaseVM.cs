/*
 * Lets a tree view model supply tooltip content for a TreeViewItem when a tooltip event fires.
 */
using System.Linq.Expressions;

namespace WpfSharedUI
{
  #region ITreeViewBaseVM
  public interface ITreeViewBaseVM
  {
    object GetToolTip(System.Windows.Controls.TreeViewItem sender, System.Windows.Controls.ToolTipEventArgs e);
  }
  #endregion
}
