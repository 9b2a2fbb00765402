/*
 * Draws popup menus in a flat custom style from the UIStyleUtils palette. It gives them a
 * one-pixel dark border and a palette background, with a red background and white text on the
 * selected item. For ToolStripItemHover items, each image render swaps the item's Image between
 * Icon and HoverIcon by selection state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl.Modules
{
    internal class PopupMenuRender : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            var r = e.AffectedBounds;
            // Shrinking by one pixel keeps the right and bottom lines of DrawRectangle inside the
            // affected bounds instead of being clipped off.
            r.Width -= 1;
            r.Height -= 1;
            using (Pen pen = new Pen(Color.FromArgb(58, 58, 58)))
                e.Graphics.DrawRectangle(pen, r);
        }


        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // Nothing is painted here; the strip's BackColor is set to the palette color instead.
            e.ToolStrip.BackColor = UIStyleUtils.Palette.TopPanelColor;
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            if (e.Item.Margin != Padding.Empty) e.Item.Margin = Padding.Empty;
            e.Item.ImageScaling = ToolStripItemImageScaling.SizeToFit;

            // Other item types return before the base call, so this renderer draws no image for
            // them.
            if (!(e.Item is ToolStripItemHover))
            {
                return;
            }

            var item = e.Item as ToolStripItemHover;

            // Image is set before the base call, so the base method draws the icon chosen for the
            // current selection state.
            if (!e.Item.Selected)
            {
                e.Item.Image = item.Icon;
            }
            else
            {
                e.Item.Image = item.HoverIcon;
            }

            base.OnRenderItemImage(e);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // The rectangle starts at Point.Empty because item backgrounds are drawn in the item's
            // own coordinates.
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);

            if (!e.Item.Selected)
            {
                using (SolidBrush brush = new SolidBrush(UIStyleUtils.Palette.TopPanelColor))
                    e.Graphics.FillRectangle(brush, r);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(UIStyleUtils.Palette.MainColorRed))
                    e.Graphics.FillRectangle(brush, r);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Selected items get white text so it stays readable on the red selection background.
            if (!e.Item.Selected)
            {
                e.Item.ForeColor = UIStyleUtils.Palette.ForeColor;
            }
            else
            {
                e.Item.ForeColor = Color.White;
            }

            base.OnRenderItemText(e);
        }

    }
}
