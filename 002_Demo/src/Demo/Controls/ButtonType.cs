/*
 * Lists the window button kinds: none, collapse, full screen and close.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Demo.Controls.FolderControl;
using Demo.Helpers;

namespace Demo.Controls
{
    public enum ButtonType { None, Collapse, FullScreen, Close}
}
