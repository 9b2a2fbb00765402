/*
 * Stores a rectangle as four edges rather than position and size, with a factory that converts
 * from position-and-size form.
 */
using FastReport.Utils;
using System.Windows.Forms;

namespace Demo.Controls.Base
{
    #region Structures

    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        /// <summary>
        /// Right and bottom are found by addition: x 10 and width 5 give left 10 and right 15, with
        /// no overflow check.
        /// </summary>
        public static RECT FromXYWH(int x, int y, int width, int height)
        {
            return new RECT(x, y, x + width, y + height);
        }
    }

    #endregion
}
