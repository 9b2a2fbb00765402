/*
 * Draws a top-bar button as an icon followed by its caption, switching to the hover icon, the
 * hover text colour and a top underline while the pointer is over it. The width is worked out from
 * the measured caption plus the scaled icon, so changing the caption or icons means calling
 * LoadIcons again. The subclasses take their caption from resources and their icons from the
 * palette, and reload both in Localize and SetIcons. SaveTopButton opens its context menu on mouse
 * up and keeps the hover look until that menu closes.
 */
using Demo.Controls.Base;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl
{
    internal class BigTopButton : IconicButtonBase
    {
        #region Protected Fields

        /// <summary>
        /// The normal and hover icons are rescaled copies made by LoadIcons; currentIcon points at
        /// whichever one is being drawn.
        /// </summary>
        protected Image icon;
        protected Image hoverIcon;
        protected Image currentIcon;

        protected Color unHoverFontColor;
        protected Color hoverFontColor;
        protected Color currentFontColor;

        #endregion Protected Fields

        #region Private Fields

        private bool isMenuOpen;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// The caption is kept in Name, and OnPaint draws Name as the text.
        /// </summary>
        public BigTopButton(string text, Image icon, Image hoverIcon)
        {
            // SetColors runs before LoadIcons, so the font colours exist before the first paint.
            this.SetColors();

            this.DoubleBuffered = true;
            this.isMenuOpen = false;
            this.Name = text;

            this.LoadIcons(icon, hoverIcon);
            this.Height = 32;

            this.currentFontColor = this.unHoverFontColor;

            this.MouseLeave += new System.EventHandler(this.BigTopButton_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.BigTopButton_MouseEnter);
        }
        #endregion Constructor

        #region Base voids

        public override void SetColors()
        {
            this.BackColor = UIStyleUtils.Palette.TopPanelColor;
            this.unHoverFontColor = UIStyleUtils.Palette.ForeColor;
            this.hoverFontColor = UIStyleUtils.Palette.MainColorRed;
            // A palette change resets the text to the non-hover colour even while the pointer is
            // over the button, until the next MouseEnter.
            this.currentFontColor = this.unHoverFontColor;
            this.Invalidate();
        }

        public override void SetIcons()
        {
            // Repaints the whole parent, so this requires the button to already have a parent.
            this.Parent.Refresh();
        }

        #endregion Base voids

        #region Event's voids

        private void BigTopButton_MouseEnter(object sender, System.EventArgs e)
        {
            this.currentFontColor = this.hoverFontColor;
            this.currentIcon = this.hoverIcon;
            this.Invalidate();
        }

        private void BigTopButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMenuOpen = true;
        }

        private void ContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.isMenuOpen = false;
            this.BigTopButton_MouseLeave(null, null);
        }

        private void BigTopButton_MouseLeave(object sender, System.EventArgs e)
        {
            // While a menu is open the hover look is kept, even though the pointer has left the
            // button.
            if (this.isMenuOpen)
            {
                return;
            }

            this.currentFontColor = this.unHoverFontColor;
            this.currentIcon = this.icon;
            this.Invalidate();
        }

        #endregion Event's voids

        #region Protected voids

        protected void LoadIcons(Image icon, Image hoverIcon)
        {
            // Icons keep their aspect ratio and are scaled to 26 px high. Example: a 52×26 source
            // gives multiplier 2, so the icons become 52×26.
            float multiplier = (float)icon.Width / icon.Height;
            Size size = new Size((int)(20*multiplier), 20);

            this.icon = new Bitmap(icon, new Size((int)(26*multiplier), 26));
            this.hoverIcon = new Bitmap(hoverIcon, new Size((int)(26 * multiplier), 26));

            using Graphics graphics = this.CreateGraphics();
            using Font font = new Font("Arial", 12, FontStyle.Bold);
            float textWidth = graphics.MeasureString(this.Name, font, 10000).Width;
            // Width = caption width + (20 × multiplier) + 18. With the example above and a 60 px
            // caption, that is 60 + 40 + 18 = 118. The caption is measured in 12 pt bold Arial
            // with a 10000 px wrap limit.
            this.Width = (int)textWidth + size.Width + 8 + 10;
            // The normal icon is shown until the pointer enters.
            this.currentIcon = this.icon;
        }
        #endregion

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using Font font = new Font("Arial", 10.5f, FontStyle.Regular);
            using SolidBrush brush = new SolidBrush(this.currentFontColor);
            // The caption starts 18 px to the right of the icon's width and is centred vertically
            // using the font height.
            e.Graphics.DrawString(this.Name, font, brush, this.icon.Width + 10 + 8, this.Height / 2f - font.GetHeight() / 2f);
            e.Graphics.DrawImage(this.currentIcon, new Point(8, this.Height / 2 - this.icon.Height / 2));
            // The hover state is recognised by the current text colour, and it adds a 4 px
            // underline along the top edge.
            if (this.currentFontColor == this.hoverFontColor)
            {
                using Pen pen = new Pen(UIStyleUtils.Palette.StrokeUnderlineColor, 4);
                e.Graphics.DrawLine(pen, Point.Empty, new Point(this.Width, 0));
            }
        }
        #endregion
    }

    #region Designer

    internal class DesignerTopButton : BigTopButton
    {
        public DesignerTopButton() : base(FastReport.Utils.Res.Get("Preview,DesignText"), UIStyleUtils.Palette.DesignIcon, UIStyleUtils.Palette.DesignIconHover)
        {
        }

        public override void SetIcons()
        {
            // The icons are reloaded from the current palette, which also recomputes the width.
            this.LoadIcons(UIStyleUtils.Palette.DesignIcon, UIStyleUtils.Palette.DesignIconHover);
        }

        public override void Localize()
        {
            // The caption is updated before the icons are reloaded, so the width is measured
            // against the new text.
            this.Name = FastReport.Utils.Res.Get("Preview,DesignText");
            this.SetIcons();
            base.Localize();
        }
    }

    internal class PrintTopButton : BigTopButton
    {
        public PrintTopButton() : base(FastReport.Utils.Res.Get("Preview,PrintText"), UIStyleUtils.Palette.PrintIcon, UIStyleUtils.Palette.PrintIconHover)
        {
        }

        public override void SetIcons()
        {
            this.LoadIcons(UIStyleUtils.Palette.PrintIcon, UIStyleUtils.Palette.PrintIconHover);
        }

        public override void Localize()
        {
            this.Name = FastReport.Utils.Res.Get("Preview,PrintText");
            this.SetIcons();
            base.Localize();
        }
    }

    internal class SaveTopButton : BigTopButton
    {
        #region Private Fields

        private bool isMenuOpen;

        #endregion Private Fields

        #region Constructor

        public SaveTopButton(ContextMenuStrip menuStrip) : base(FastReport.Utils.Res.Get("Preview,SaveText"),
            UIStyleUtils.Palette.SaveIcon, UIStyleUtils.Palette.SaveIconHover)
        {
            // Subscribing to Closed lets the button drop its hover look once the menu goes away.
            this.ContextMenuStrip = menuStrip;
            this.ContextMenuStrip.Closed += ContextMenuStrip_Closed;
        }

        public override void SetIcons()
        {
            this.LoadIcons(UIStyleUtils.Palette.SaveIcon, UIStyleUtils.Palette.SaveIconHover);
        }

        public override void Localize()
        {
            this.Name = FastReport.Utils.Res.Get("Preview,SaveText");
            this.SetIcons();
            base.Localize();
        }

        private void ContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.isMenuOpen = false;
            // Goes through OnMouseLeave, so the flag cleared just above lets the normal state come
            // back.
            this.OnMouseLeave(EventArgs.Empty);
        }

        #endregion

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The menu appears only when it has items, and it opens just below the button's bottom
            // edge.
            if (this.ContextMenuStrip.Items.Count != 0)
            {
                this.ContextMenuStrip.Show(this, new Point(0, this.Height));
                this.isMenuOpen = true;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Returning before base.OnMouseLeave also holds back the MouseLeave event, so the base
            // class's leave handler cannot reset the look while the menu is open.
            if (this.isMenuOpen)
            {
                return;
            }

            this.currentFontColor = this.unHoverFontColor;
            this.currentIcon = this.icon;
            this.Invalidate();
            base.OnMouseLeave(e);
        }
    }

    internal class OpenTopButton : BigTopButton
    {
        public OpenTopButton() : base(FastReport.Utils.Res.Get("Preview,OpenText"), UIStyleUtils.Palette.OpenIcon, UIStyleUtils.Palette.OpenIconHover)
        {
        }

        public override void SetIcons()
        {
            this.LoadIcons(UIStyleUtils.Palette.OpenIcon, UIStyleUtils.Palette.OpenIconHover);
            // Unlike its siblings, this button also repaints its parent after reloading its icons.
            base.SetIcons();
        }

        public override void Localize()
        {
            this.Name = FastReport.Utils.Res.Get("Preview,OpenText");
            this.SetIcons();
            base.Localize();
        }
    }
    #endregion
}
