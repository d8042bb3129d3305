/*
 * Defines a fixed set of shared, read-only colors grouped by role: captions, columns, and
 * foreground and background states. The inactive entries copy earlier fields, so changing a base
 * color also changes its alias.
 */
using System.Drawing;

namespace OBDETO.UI
{
    public static class MyColors
    {
        public static readonly Color InactiveCaptionText = Color.FromArgb(67, 78, 84);

        public static readonly Color InactiveBorder = Color.FromArgb(244, 247, 252);

        public static readonly Color InactiveCaption = Color.FromArgb(191, 205, 219);

        public static readonly Color GradientInactiveCaption = Color.FromArgb(215, 228, 242);

        public static readonly Color Info = Color.FromArgb(255, 255, 225);

        public static readonly Color ViewEmptyColor = Color.FromArgb(247, 245, 241);

        public static readonly Color BorderColor = Color.FromArgb(232, 228, 216);

        public static readonly Color Column_UnitsForeColor = Color.DimGray;

        public static readonly Color Column_ErrorCount = Color.Red;
        /// <summary>
        /// Unlike the three-argument calls, which set alpha to 255, this overload takes one packed
        /// 32-bit ARGB value whose top byte is alpha.
        /// </summary>
        public static readonly Color Column_ErrorCount_Focused = Color.FromArgb(16756923);

        public static readonly Color ForeColor_Normal = Color.Black;

        public static readonly Color ForeColor_Error = Color.Red;

        /// <summary>
        /// Static initializers run in textual order, so this alias must stay below
        /// InactiveCaptionText. Placed above it, it would copy the default empty color.
        /// </summary>
        public static readonly Color ForeColor_Inactive = InactiveCaptionText;

        public static readonly Color BackColor_Normal = Color.White;

        public static readonly Color BackColor_Error = Color.LightPink;

        public static readonly Color BackColor_Changed = Color.Yellow;

        public static readonly Color BackColor_IsNotAsCM = Color.LightGreen;

        public static readonly Color BackColor_Inactive = InactiveBorder;

        public static readonly Color Link = Color.FromArgb(0, 122, 204);
    }
}
