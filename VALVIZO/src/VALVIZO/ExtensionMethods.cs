/*
 * Extension helpers for WPF visuals. They compute an element's visible rectangle relative to its
 * root visual, clipped by every ancestor. They find the first descendant whose type matches
 * exactly. They also pin a ScrollViewer's horizontal offset to a value the caller keeps, which
 * moves only when the user works the scrollbar.
 */
using System.Windows;
using System.Windows.Media;
using JulMar.Windows.Extensions;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System;

namespace VALVIZO
{
    /// <summary>
    /// Extension method class
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Get the rectangle for this control on the main screen.
        /// </summary>
        /// <param name="item">Control</param>
        /// <returns>Rectangle on the screen in screen coordinates</returns>
        public static Rect GetScreenRect(this FrameworkElement item)
        {
            // An element not connected to a presentation source is not being displayed, so it gets
            // Rect.Empty.
            var source = PresentationSource.FromVisual(item);
            if (source == null)
                return Rect.Empty;

            var rootVisual = source.RootVisual;
            var t = item.TransformToAncestor(rootVisual);

            // The rectangle built from the transformed top-left and bottom-right corners is the
            // element's bounds in root-visual coordinates.
            var ret = new Rect(
                t.Transform(new Point(0.0, 0.0)),
                t.Transform(new Point(item.ActualWidth, item.ActualHeight)));

            DependencyObject parent = VisualTreeHelper.GetParent(item);
            // Intersecting with each ancestor's bounds trims parts hidden by smaller containers.
            // If any ancestor does not overlap, the result becomes Empty.
            while (parent != null)
            {
                var visual = parent as Visual;
                var element = parent as FrameworkElement;

                if (visual != null && element != null)
                {
                    t = visual.TransformToAncestor(rootVisual);
                    Point tl = t.Transform(new Point(0.0, 0.0));
                    Point br = t.Transform(new Point(element.ActualWidth, element.ActualHeight));
                    ret.Intersect(new Rect(tl, br));
                }

                parent = VisualTreeHelper.GetParent(parent);
            }

            return ret;
        }

        public static Visual GetDescendantByType(this Visual element, Type type)
        {
            if (element == null) return null;
            // Matching is by exact type, so subclasses do not match. The search is depth-first,
            // the first match in child order wins, and null means no match.
            if (element.GetType() == type) return element;
            Visual foundElement = null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                foundElement = GetDescendantByType(VisualTreeHelper.GetChild(element, i) as Visual, type);
                if (foundElement != null) break;
            }
            return foundElement;
        }

        public static void FixHorizontalOffset(this ScrollViewer sv, double offset, ref double savedOffset)
        {
            if (sv != null)
            {
                // The user counts as scrolling when the mouse is over a repeat button or the
                // horizontal scrollbar. Only then does savedOffset take the current offset.
                var buttons = sv.FindVisualChildren<RepeatButton>();
                foreach (var b in buttons)
                {
                    if (b.IsMouseOver)
                    {
                        savedOffset = offset;
                        break;
                    }
                }
                var sb = sv.FindTemplateName<ScrollBar>("PART_HorizontalScrollBar");
                if (sb.IsMouseOver)
                    savedOffset = offset;

                // In every other case, any drift is undone by scrolling back to savedOffset.
                if (sb.Value != savedOffset)
                    sv.ScrollToHorizontalOffset(savedOffset);
            }
        }
    }
}
