/*
 * Draws a dark rounded tooltip with an optional triangular pointer above or below, sized from its
 * measured text. It appears by being added to the shared static ParentControl and disappears by
 * being removed from it, so ParentControl must be set before ShowToolTip or HideToolTip. SetText
 * re-measures and resizes. OnPaint places the body, pointer and text from the same padding and
 * margin fields.
 */
using Demo.Controls.Base;
using Demo.DemoModel;
using Demo.Helpers;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl.SingleElements
{
    public class FlatToolTip : Control
    {
        public enum ToolTipArrow : int { Bottom, Top, None };
        ToolTipArrow arrow;
        public static Control ParentControl { get; set; }
        /// <summary>
        /// margin is the height reserved for the pointer; leftright shrinks the pointer's
        /// half-width to margin - leftright = 5.
        /// </summary>
        int margin = 7;
        int leftright = 2;
        SizeF textSize;
        int TopBotPadding = 5;
        int LeftRightPadding = 10;
        public FlatToolTip(string text, ToolTipArrow arrow)
        {
            Text = text;
            Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            using (Graphics graphics = CreateGraphics())
                textSize = graphics.MeasureString(text, Font, 1000000);
            // Text plus 10 pixels each side and 5 above and below, plus 7 for the pointer: 80 by
            // 16 of text gives 100 by 33. With no pointer the size is just the rounded text size.
            Size = new Size((int)textSize.Width + LeftRightPadding * 2, (int)textSize.Height + TopBotPadding * 2 + margin);
            if (arrow == ToolTipArrow.None)
                Size = Size.Round(textSize);
            this.arrow = arrow;
            // Without double buffering the control supports a transparent back color, and
            // OnPaintBackground skips the background, so the parent shows around the rounded
            // corners and pointer.
            EnableDoubleBuffered(false);
        }
        public FlatToolTip(string text, ToolTipArrow arrow, Font f)
            : this(text, arrow)
        {
            Font = f;
        }
        public void EnableDoubleBuffered(bool value)
        {
            DoubleBuffered = value;
            SetStyle(ControlStyles.SupportsTransparentBackColor, !value);
        }

        public void SetText(string newText)
        {
            Text = newText;
            using (Graphics graphics = CreateGraphics())
                textSize = graphics.MeasureString(Text, Font, 1000000);
            if(arrow != ToolTipArrow.None)
                 Size = new Size((int)textSize.Width + LeftRightPadding * 2, (int)textSize.Height + TopBotPadding * 2 + margin);
            else
                Size = new Size((int)textSize.Width, (int)textSize.Height);
            this.Refresh();
        }

        public void HideToolTip()
        {
            ParentControl.Controls.Remove(this);
        }
        public void ShowToolTip()
        {
            ParentControl.Controls.Add(this);
            BringToFront();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int center = Width / 2;
            Point startText = Point.Empty;
            using SolidBrush brush = new SolidBrush(Color.FromArgb(58, 58, 58));
            if (arrow == ToolTipArrow.Top)
            {
                g.FillRoundedRectangle(brush, 0, margin, Width - 1, Height - margin - 1, 4);
                // With the pointer on top, the triangle's tip is at (center, 0) and its base at y
                // = 9 overlaps the body, which starts at y = 7.
                g.FillPolygon(brush, new Point[] { new Point(center - (margin - leftright), margin + leftright), new Point(center, 0), new Point(center + (margin - leftright), margin + leftright) });
                int topText = (Height - margin) / 2 - (int)(textSize.Height / 2) + margin;
                startText = new Point((int)(Width / 2 - textSize.Width / 2) + 2, topText);
            }
            else
                if (arrow == ToolTipArrow.Bottom)
                {
                    g.FillRoundedRectangle(brush, 0, 0, Width - 1, Height - margin - 1, 4);
                    g.FillPolygon(brush, new Point[] { 
                    new Point(center - (margin-leftright), Height - margin - 2), new Point(center, Height), new Point(center + (margin-leftright), Height - margin - 2) });
                    // Text is centred in the body, which is the height without the pointer strip.
                    int topText = (Height - margin) / 2 - (int)(textSize.Height / 2);
                    startText = new Point((int)(Width / 2 - textSize.Width / 2) + 2, topText);
                }
                else
                    if (arrow == ToolTipArrow.None)
                    {
                        startText = Point.Empty;
                    }
            using (SolidBrush textBrush = new SolidBrush(UIStyleUtils.Palette.ForeColor))
                g.DrawString(Text, Font, textBrush, startText);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (DoubleBuffered) base.OnPaintBackground(e);
        }
    }
}
