/*
 * Holds a window handle, callback message id, edge code, a RECT and an integer parameter as public
 * fields.
 */
using FastReport.Utils;
using System;
using System.Windows.Forms;

namespace Demo.Controls.Base
{
    public struct APPBARDATA
    {
        public int cbSize;
        public IntPtr hWnd;
        public uint uCallbackMessage;
        public uint uEdge;
        public RECT rc;
        public int lParam;
    }
}
