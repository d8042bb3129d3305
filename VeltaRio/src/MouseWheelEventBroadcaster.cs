/*
 * Sends vertical and horizontal mouse wheel messages to the window under the cursor instead of the
 * window that received them, acting as a WinForms message filter through one lazily created shared
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace VeltaRio
{
    class MouseWheelEventBroadcaster : IMessageFilter
    {
        const int WM_MOUSEWHEEL = 0x020A;
        const int WM_MOUSEHWHEEL = 0x020E;

        [DllImport("user32.dll")]
        static extern IntPtr WindowFromPoint(Point p);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        static MouseWheelEventBroadcaster _instance;
        public static MouseWheelEventBroadcaster Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MouseWheelEventBroadcaster();
                }
                return _instance;
            }
        }
       
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_MOUSEWHEEL || m.Msg == WM_MOUSEHWHEEL)
            {
                // Wheel messages carry the screen point in LParam, X in the low 16 bits and Y in
                // the high 16 bits, which the Point(int) constructor splits.
                IntPtr hwnd = WindowFromPoint(new Point(unchecked((int)m.LParam.ToInt64())));
                if (hwnd == m.HWnd)
                {
                    // Returning false lets normal dispatch deliver it once, without resending.
                    return false;
                }

                SendMessage(hwnd, (uint)m.Msg, m.WParam, m.LParam);
                // Returning true keeps the original message from being dispatched.
                return true;
            }
            return false;
        }
    }
}
