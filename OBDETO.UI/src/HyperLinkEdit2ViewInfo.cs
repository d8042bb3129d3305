/*
 * View info that records whether the mouse is over the editor's bounds, so the painter can choose
 * between link and plain drawing.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace OBDETO.UI
{
    public class HyperLinkEdit2ViewInfo : HyperLinkEditViewInfo
    {
        public HyperLinkEdit2ViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        public override bool IsRequiredUpdateOnMouseMove
        {
            // Asks for updates on every mouse move so MouseInside follows the pointer.
            get { return true; }
        }

        public override bool UpdateObjectState(MouseButtons mouseButtons, Point mousePosition)
        {
            // Set before the base update so the state is current when redrawn.
            MouseInside = Bounds.Contains(mousePosition);
            return base.UpdateObjectState(mouseButtons, mousePosition);
        }

        public bool MouseInside { get;set; }
    }
}
