/*
 * Holds a form's window state, position and size in a serializable object. Create captures them
 * from a form, and Apply writes them back before the form is shown. Sizable forms keep their
 * state, location and size, while other border styles keep only their location. Apply centres the
 * form when nothing was saved. It falls back to the Windows default location when the saved
 * rectangle would sit almost entirely off every screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBDETO.UI.UIS
{
    [Serializable]
    public class UisForm
    {
        /// <summary>
        /// True only when every field still has its default value, meaning nothing was captured.
        /// </summary>
        public bool IsEmpty => Location.IsEmpty && Size.IsEmpty && WindowState == FormWindowState.Normal;
        public FormWindowState WindowState { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }

        public static bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            // The rectangle shrinks by 5 pixels on each side, so a window that overlaps a screen
            // only at a thin edge counts as not visible. For example, X 1915 and width 100 become
            // X 1920 and width 90, which no longer meets a working area that ends at 1920.
            rect = new Rectangle(rect.X + 5, rect.Y + 5, rect.Width - 10, rect.Height - 10);
            foreach (var screen in Screen.AllScreens)
                if (screen.WorkingArea.IntersectsWith(rect))
                    return true;
            return false;
        }

        public void Apply(Form frm)
        {
            if (frm.FormBorderStyle == FormBorderStyle.Sizable)
            {
                if (IsEmpty)
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    return;
                }
                frm.StartPosition = FormStartPosition.Manual;
                // The window state is restored only on forms with a control box, which matches the
                // condition Create uses when saving it.
                if (frm.ControlBox)
                {
                    frm.WindowState = WindowState;
                    // A saved minimized state opens as Normal.
                    if (frm.WindowState == FormWindowState.Minimized)
                        frm.WindowState = FormWindowState.Normal;
                }

                if (IsVisibleOnAnyScreen(new Rectangle(Location, Size)))
                {
                    frm.Location = Location;
                    frm.Size = Size;
                }
                else
                    frm.StartPosition = FormStartPosition.WindowsDefaultLocation;
            }
            else
            {
                if (Location.IsEmpty)
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    return;
                }
                if (IsVisibleOnAnyScreen(new Rectangle(Location, frm.Size)))
                {
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = Location;
                }
                else
                    frm.StartPosition = FormStartPosition.WindowsDefaultLocation;
            }
        }

        public static UisForm Create(Form frm)
        {
            var result = new UisForm();
            if (frm.FormBorderStyle == FormBorderStyle.Sizable)
            {
                // Without a control box, WindowState keeps its default, Normal.
                if (frm.ControlBox)
                    result.WindowState = frm.WindowState;
                if (frm.WindowState == FormWindowState.Normal)
                {
                    result.Location = frm.Location;
                    result.Size = frm.Size;
                }
                else
                {
                    // RestoreBounds holds the normal-state bounds, so a maximized form is saved
                    // with the size it returns to.
                    result.Location = frm.RestoreBounds.Location;
                    result.Size = frm.RestoreBounds.Size;
                }
            }
            else
            {
                if (frm.WindowState == FormWindowState.Normal)
                    result.Location = frm.Location;
                else
                    result.Location = frm.RestoreBounds.Location;
            }
            return result;
        }
    }
}
