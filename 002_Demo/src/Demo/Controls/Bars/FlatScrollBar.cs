using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Demo.Helpers;

namespace Demo.Controls.Bars
{
    /// <summary>
    /// Thin drawn vertical scroll bar. Its owner sets the range and the thumb height; dragging the
    /// thumb sets Value and raises Scroll. Nothing but the background is drawn while IsPainting is
    /// false.
    /// </summary>
    internal class FlatScrollBar : Control
    {
        #region Private Fields

        private const int ThumbWidth = 6;

        private bool isDragging;
        /// <summary>
        /// Distance from the thumb's top to the point where the drag started.
        /// </summary>
        private int dragOffset;

        #endregion Private Fields

        #region Events

        public event ScrollEventHandler Scroll;

        #endregion Events

        #region Public Properties

        public bool IsPainting { get; set; }
        public bool IsThumbHover { get; set; }
        public int LargeChange { get; set; }
        public int Maximum { get; set; }
        public int Minimum { get; set; }
        public int SmallChange { get; set; }
        public int ThumbHeight { get; set; }
        public int Value { get; set; }

        #endregion Public Properties

        #region Public Methods

        public FlatScrollBar()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        #endregion Public Methods

        #region Private Properties

        /// <summary>
        /// The largest value: the top of the last page, as for a standard scroll bar.
        /// </summary>
        private int MaxValue => Maximum - LargeChange + 1;

        private int Track => Height - ThumbHeight;

        private Rectangle ThumbBounds
        {
            get
            {
                int range = MaxValue - Minimum;
                int top = range > 0 ? (int)((long)(Value - Minimum) * Track / range) : 0;
                return new Rectangle((Width - ThumbWidth) / 2, top, ThumbWidth, ThumbHeight);
            }
        }

        #endregion Private Properties

        #region Protected Methods

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (IsPainting && e.Button == MouseButtons.Left)
            {
                // The whole width of the bar grips the thumb, which is only a few pixels wide.
                Rectangle thumb = ThumbBounds;
                if (e.Y >= thumb.Top && e.Y < thumb.Bottom)
                {
                    isDragging = true;
                    dragOffset = e.Y - thumb.Top;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (isDragging)
            {
                // The thumb's top within the track gives the value in proportion.
                int top = e.Y - dragOffset;
                top = top < 0 ? 0 : top > Track ? Track : top;
                int value = Track > 0 ? Minimum + (int)((long)top * (MaxValue - Minimum) / Track) : Minimum;
                Value = value < Minimum ? Minimum : value > MaxValue ? MaxValue : value;
                Invalidate();
                Scroll?.Invoke(this, new ScrollEventArgs(ScrollEventType.ThumbTrack, Value));
            }
            else
            {
                Rectangle thumb = ThumbBounds;
                bool hover = IsPainting && e.Y >= thumb.Top && e.Y < thumb.Bottom;
                if (hover != IsThumbHover)
                {
                    IsThumbHover = hover;
                    Invalidate();
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isDragging = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!isDragging && IsThumbHover)
            {
                IsThumbHover = false;
                Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(UIStyleUtils.Palette.LeftDockColor);
            if (!IsPainting)
                return;

            Color color = IsThumbHover || isDragging ? UIStyleUtils.Palette.MainColorRed : Color.FromArgb(159, 159, 159);
            Rectangle thumb = ThumbBounds;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRoundedRectangle(brush, thumb.X, thumb.Y, thumb.Width, thumb.Height, ThumbWidth / 2);
            }
        }

        #endregion Protected Methods
    }
}
