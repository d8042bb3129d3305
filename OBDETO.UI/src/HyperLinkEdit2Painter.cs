/*
 * Draws hyperlink text in the normal link style only while the mouse is inside the editor;
 * otherwise it draws the text plainly in a chosen color.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace OBDETO.UI
{
    public class HyperLinkEdit2Painter : HyperLinkEditPainter
    {
        public HyperLinkEdit2Painter()
        {
        }

        protected override void DrawString(ControlGraphicsInfoArgs info, Rectangle bounds, string text, AppearanceObject appearance)
        {
            // An explicit cast, so it throws if the view info is not HyperLinkEdit2ViewInfo.
            var vi = (HyperLinkEdit2ViewInfo)info.ViewInfo;
            if(vi.MouseInside)
                base.DrawString(info, bounds, text, appearance);
            else
            {
                // A selected cell keeps the appearance fore color; any other cell uses the view
                // info's text color.
                Brush brush = info.Cache.GetSolidBrush(vi.IsCellSelected ? appearance.ForeColor : vi.GetTextColor());
                Font font = ResourceCache.DefaultCache.GetFont(appearance.Font, appearance.Font.Style);
                StringFormat format = appearance.GetStringFormat(info.ViewInfo.DefaultTextOptions);

                // Uses the appearance's font and string format with the chosen brush.
                appearance.DrawString(info.Cache, text, bounds, font, brush, format);
            }
        }
    }
}
