/*
 * Declares native-style value types: an enum of window-walk commands, an enum of hit-test codes
 * and a message record with handle, message id, parameters, time and point.
 */
using FastReport.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Demo.Controls.Base
{
    #region Structures

    /// <summary>
    /// The explicit numbers carry the meaning and match the Win32 GetWindow command codes of the
    /// same names, so they must not be renumbered.
    /// </summary>
    public enum GetWindow_Cmd : uint
    {
        GW_HWNDFIRST = 0,
        GW_HWNDLAST = 1,
        GW_HWNDNEXT = 2,
        GW_HWNDPREV = 3,
        GW_OWNER = 4,
        GW_CHILD = 5,
        GW_ENABLEDPOPUP = 6,
    }

    /// <summary>
    /// The negative values mark error and transparent areas; the rest name client, caption, border
    /// and button regions.
    /// </summary>
    public enum HitTestValues
    {
        HTERROR = (-2),
        HTTRANSPARENT = (-1),
        HTNOWHERE = 0,
        HTCLIENT = 1,
        HTCAPTION = 2,
        HTSYSMENU = 3,
        HTGROWBOX = 4,
        HTMENU = 5,
        HTHSCROLL = 6,
        HTVSCROLL = 7,
        HTMINBUTTON = 8,
        HTMAXBUTTON = 9,
        HTLEFT = 10,
        HTRIGHT = 11,
        HTTOP = 12,
        HTTOPLEFT = 13,
        HTTOPRIGHT = 14,
        HTBOTTOM = 15,
        HTBOTTOMLEFT = 16,
        HTBOTTOMRIGHT = 17,
        HTBORDER = 18,
        HTOBJECT = 19,
        HTCLOSE = 20,
        HTHELP = 21,
    }

    /// <summary>
    /// The field order and types follow the Win32 MSG layout, with the point held as a
    /// System.Drawing.Point.
    /// </summary>
    public struct NativeMessage
    {
        public IntPtr handle;
        public uint msg;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public System.Drawing.Point p;
    }
    #endregion
}
