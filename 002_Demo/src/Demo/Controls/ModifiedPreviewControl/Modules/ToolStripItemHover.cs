/*
 * A menu item that carries a normal and a hover image plus a Type value, for use with
 * PopupMenuRender. That renderer swaps Image between Icon and HoverIcon. Each constructor calls
 * BaseInit first to set the shared look, then sets the name and wires the click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl.Modules
{
    internal class ToolStripItemHover : ToolStripMenuItem
    {
        public Image Icon { get; set; }
        public Image HoverIcon { get; set; }
        public Type Type { get; set; }

        /// <summary>
        /// Icon and HoverIcon stay null in this constructor, and only this one and the image
        /// constructor set Type.
        /// </summary>
        public ToolStripItemHover(string Name, EventHandler clickEvent, Type type) : base(Name)
        {
            BaseInit();
            this.Type = type;
            this.Name = Name;
            this.Click += clickEvent;
        }

        /// <summary>
        /// Builds a parent item from child items, and clickEvent is also attached to the parent
        /// itself.
        /// </summary>
        public ToolStripItemHover(string Name, EventHandler clickEvent, params ToolStripMenuItem[] items) : base(Name)
        {
            BaseInit();

            this.DropDownItems.AddRange(items);
            this.Name = Name;
            this.Click += clickEvent;
        }

        public ToolStripItemHover(string Name, Image image, Image imagehover, EventHandler clickEvent, Type type) : base(Name, image)
        {
            BaseInit();

            // Icon keeps a copy of the normal image so the renderer can restore it after HoverIcon
            // was shown.
            this.Image = image;
            Icon = image;
            HoverIcon = imagehover;
            this.Name = Name;
            this.Click += clickEvent;
            this.Type = type;
        }

        private void BaseInit()
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.Margin = new Padding(0);
            this.Padding = new Padding(0);
            // Each item gets its own new Font, 11 points.
            this.Font = new Font("Arial", 11,
                FontStyle.Regular, GraphicsUnit.Point);
        }
    }
}
