/*
 * Builds small bitmaps that place a count badge to the right of an icon. CreateTextOverlay
 * measures the text and paints it on a filled, bordered box with cut corners. CreateBadgedIcon
 * makes that overlay only for a positive number, widens a transparent canvas to fit it, and draws
 * the icon and then the overlay. The caller owns the returned bitmap, and the overlays are
 * disposed once they are drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace OBDETO.UI
{
    public class BadgedIcon
    {
        /// <summary>
        /// The corners are cut by straight diagonals of length radius, not arcs, giving an
        /// eight-sided closed outline.
        /// </summary>
        private static GraphicsPath GetRoundedBox(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLines(new Point[] 
            { 
                new Point(x + radius, y), 
                new Point(x, y + radius), new Point(x, y + height - radius), 
                new Point(x + radius, y + height), new Point(x + width - radius, y + height), 
                new Point(x + width, y + height - radius), new Point(x + width, y + radius), 
                new Point(x + width - radius, y) 
            });
            gp.CloseFigure();
            return gp;
        }

        public static Image CreateTextOverlay(string text, Font font, Color textColor, Color backColor)
        {
            SizeF size;
            // A 1x1 scratch bitmap supplies a Graphics object for measuring before the real size
            // is known.
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
                size = graphics.MeasureString(text, font);

            int height = (int)size.Height;
            int width = (int)size.Width;
            // Width is at least the height, so short text such as one digit gets a square badge.
            var result = new Bitmap(Math.Max(width, height), height);
            using (Graphics g = Graphics.FromImage(result))
            {
                Color borderColor = Color.DarkOrange;
                // The box is one pixel smaller than the bitmap so the pen's right and bottom edges
                // stay inside it.
                using (var path = GetRoundedBox(0, 0, result.Width - 1, result.Height - 1, 1))
                using (Pen borderPen = new Pen(borderColor))
                using (SolidBrush backBrush = new SolidBrush(backColor))
                {
                    g.FillPath(backBrush, path);
                    g.DrawPath(borderPen, path);
                }

                using (SolidBrush textBrush = new SolidBrush(textColor))
                using (StringFormat sf = new StringFormat())
                {
                    // Text is centred only when the badge was widened to a square; wider text
                    // stays left-aligned.
                    if (width <= height) sf.Alignment = StringAlignment.Center;
                    
                    g.DrawString(text, font, textBrush, new RectangleF(0, 0, result.Width + 1, result.Height), sf);
                    g.Save();
                }
            }

            return result;
        }

        /// <summary>
        /// Example: a 16x16 icon with an overlay measured at 9x10 becomes a 10x10 overlay. The
        /// result is 16+10+1 = 27 wide, and the overlay is drawn at x=15.
        /// </summary>
        public static Bitmap CreateBadgedIcon(Image icon, int number, Color foreColor, Color backColor, float fontSize = 6, string fontFamilyName = "Tahoma")
        {
            List<Image> overlays = new List<Image>();
            if (number > 0)
                overlays.Add(CreateTextOverlay(number.ToString(), new Font(fontFamilyName, fontSize, FontStyle.Bold), foreColor, backColor));

            int width = icon.Width;
            // The canvas height stays the icon's height, so a taller overlay is clipped at the
            // bottom.
            int height = icon.Height;
            foreach (Image overlay in overlays)
                width += overlay.Width + 1;

            var result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            result.MakeTransparent();
            using (Graphics grfx = Graphics.FromImage(result))
            {
                grfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                var iconDestRect = new Rectangle(0, 0, icon.Width, icon.Height);
                grfx.DrawImage(icon, iconDestRect, iconDestRect, GraphicsUnit.Pixel);

                // Starting at Width-1 makes the first overlay overlap the icon's last pixel
                // column.
                int overlayOffsetX = icon.Width - 1;
                foreach (Image overlay in overlays)
                {
                    grfx.DrawImage(overlay, new Rectangle(overlayOffsetX, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, overlay.Width, overlay.Height), GraphicsUnit.Pixel);
                    overlayOffsetX += overlay.Width + 1;
                }
                grfx.Save();
            }

            overlays.ForEach(o => o.Dispose());
            return result;
        }

    }
}
