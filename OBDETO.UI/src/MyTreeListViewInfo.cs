/*
 * Moves a node's data area left by the width of the select-image slot when the node resolves to no
 * image. It does the same for the state-image slot when the node has no state image, so the text
 * is not indented by empty slots.
 */
using System.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace OBDETO.UI
{
    public class MyTreeListViewInfo : TreeListViewInfo
    {
        public MyTreeListViewInfo(TreeList treeList) : base(treeList)
        { }

        protected override Point GetDataBoundsLocation(TreeListNode node, int top)
        {

            var loc = base.GetDataBoundsLocation(node, top);

            // The focus flag makes MyTreeList fall back to SelectImageIndex rather than
            // ImageIndex.
            var imageIndex = ((MyTreeList)TreeList).Public_GetSelectImage(node, node == TreeList.FocusedNode);
            if (imageIndex == -1 && RC.SelectImageSize != Size.Empty)
            {
                loc.X -= RC.SelectImageSize.Width;
            }
            if (node.StateImageIndex == -1 && RC.StateImageSize != Size.Empty)
            {
                loc.X -= RC.StateImageSize.Width;
            }
            return new Point(loc.X, loc.Y);
        }
    }
}
