using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Demo.Controls.FolderControl
{
    /// <summary>
    /// Title bar of a folder: red while the folder is selected, with an expand glyph at its right
    /// end while DrawArrow is set.
    /// </summary>
    internal class FolderTitleControl : Label
    {
        #region Public Properties

        /// <summary>
        /// Set by the folder; the title is repainted by the folder too.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Shows the glyph: down while the folder is closed, up while it is selected.
        /// </summary>
        public bool DrawArrow { get; set; }

        #endregion Public Properties

        #region Public Methods

        public FolderTitleControl()
        {
            DoubleBuffered = true;
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Draws everything itself, so the glyph keeps its place at the right end and the text
        /// stops short of it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = IsSelected ? UIStyleUtils.Palette.MainColorRed : BackColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }

            int glyphWidth = DrawArrow ? Height : 0;
            Rectangle text = new Rectangle(Padding.Left, 0, Width - Padding.Left - Padding.Right - glyphWidth, Height);
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(Text, Font, brush, text, format);
            }

            if (!DrawArrow)
                return;

            // A chevron 10 px wide and 5 px high in the middle of the square at the right end.
            int x = Width - Height / 2;
            int y = Height / 2;
            int d = IsSelected ? -1 : 1;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(ForeColor, 1.5f))
            {
                e.Graphics.DrawLines(pen, new[] { new Point(x - 5, y - 2 * d), new Point(x, y + 3 * d), new Point(x + 5, y - 2 * d) });
            }
        }

        #endregion Protected Methods
    }
}
