/*
 * Draws a rounded field with the loupe icon and hosts a borderless text box that OnLayout places
 * to the right of the icon. Each text change is passed on as RequestChanged, and SetColors takes
 * the colors for the control and the text box from the current palette.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Demo.Controls.Base;
using Demo.Helpers;

namespace Demo.Controls.LeftDockControl
{
    /// <summary>
    /// Search box of the left dock: a rounded field with the loupe icon and a text box.
    /// RequestChanged is raised on each change with the request text as sender.
    /// </summary>
    internal class SearchControl : ColorfullControlBase
    {
        #region Private Fields

        private const int IconSize = 16;

        #endregion Private Fields

        #region Events

        public event EventHandler RequestChanged;

        #endregion Events

        #region Public Properties

        public TextBox SearchRequest { get; }

        #endregion Public Properties

        #region Public Methods

        public SearchControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            SearchRequest = new TextBox
            {
                BorderStyle = BorderStyle.None,
                Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point)
            };
            // Handlers get the text itself as sender, so they cast sender to string rather than to
            // the control.
            SearchRequest.TextChanged += (s, e) => RequestChanged?.Invoke(SearchRequest.Text, EventArgs.Empty);
            Controls.Add(SearchRequest);
            // Must run after SearchRequest is created, because SetColors sets the text box colors.
            SetColors();
        }

        public override void SetColors()
        {
            BackColor = UIStyleUtils.Palette.LeftDockColor;
            SearchRequest.BackColor = UIStyleUtils.Palette.FolderDescriptionColor;
            SearchRequest.ForeColor = UIStyleUtils.Palette.FolderDescriptionTextColor;
            Invalidate();
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// The text box fills the field right of the icon, centred in height.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The text box starts 8 px after the icon's right edge. With Padding.Left 8, left is 8
            // + 16 + 16 = 40, and a 300 px wide control with Padding.Right 8 gives a width of 300
            // - 40 - 8 - 8 = 244.
            int left = Padding.Left + IconSize + 16;
            SearchRequest.Width = Width - left - Padding.Right - 8;
            SearchRequest.Location = new Point(left, (Height - SearchRequest.Height) / 2);
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle field = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            using (SolidBrush brush = new SolidBrush(UIStyleUtils.Palette.FolderDescriptionColor))
            {
                e.Graphics.FillRoundedRectangle(brush, field.X, field.Y, field.Width, field.Height, 4);
            }
            // The icon sits 8 px inside the field and is centred on the control's full height, not
            // on the field's.
            e.Graphics.DrawImage(UIStyleUtils.Palette.Loupe, new Rectangle(field.X + 8, (Height - IconSize) / 2, IconSize, IconSize));
        }

        #endregion Protected Methods
    }
}
