using Demo.Controls.Base;
using Demo.Controls.ModifiedPreviewControl.SingleElements;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl
{
    /// <summary>
    /// Icon-only toolbar button. Its caption is shown in a tooltip under it while the mouse is over
    /// it, and it draws the hover icon then, or the disabled icon while Enabled is false.
    /// </summary>
    internal class SmallTopButton : IconicButtonBase
    {
        #region Protected Fields

        protected Image icon;
        protected Image hoverIcon;
        protected Image disabledIcon;

        #endregion Protected Fields

        #region Private Fields

        /// <summary>
        /// Icons are scaled to this height, keeping their aspect ratio.
        /// </summary>
        private const int IconHeight = 24;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// True for a button made with a caption. The tooltip is shown on hover only while true.
        /// </summary>
        public bool ShowTooltip { get; set; }

        /// <summary>
        /// Holds the caption. Its owner positions it; it is shown in FlatToolTip.ParentControl.
        /// </summary>
        public FlatToolTip ToolTip { get; set; }

        public bool IsHover { get; private set; }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// A button without caption and icons; subclasses draw it themselves.
        /// </summary>
        public SmallTopButton()
            : this("", null, null, null)
        {
        }

        public SmallTopButton(string caption, Image icon, Image hover)
            : this(caption, icon, hover, null)
        {
        }

        public SmallTopButton(string caption, Image icon, Image hover, Image disabled)
        {
            DoubleBuffered = true;
            Size = new Size(32, 32);
            Name = caption;
            ShowTooltip = !string.IsNullOrEmpty(caption);
            ToolTip = new FlatToolTip(caption, FlatToolTip.ToolTipArrow.Top);
            SetColors();
            if (icon != null)
                LoadIcons(icon, hover, disabled);
        }

        #endregion Constructors

        #region Public Methods

        public override void SetColors()
        {
            BackColor = UIStyleUtils.Palette.TopPanelColor;
            Invalidate();
        }

        /// <summary>
        /// Subclasses reload their icons from the palette first; this repaints with them.
        /// </summary>
        public override void SetIcons()
        {
            Invalidate();
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Without a disabled icon the normal one is drawn while the button is disabled.
        /// </summary>
        protected void LoadIcons(Image icon, Image hover)
        {
            LoadIcons(icon, hover, null);
        }

        protected void LoadIcons(Image icon, Image hover, Image disabled)
        {
            this.icon = Scale(icon);
            hoverIcon = Scale(hover);
            disabledIcon = disabled == null ? null : Scale(disabled);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            IsHover = true;
            if (ShowTooltip && FlatToolTip.ParentControl != null)
            {
                // Centred under the button in the window's coordinates: the owners place it in
                // their own, which differ when the toolbar does not start at the window's corner.
                Point bottomCentre = FlatToolTip.ParentControl.PointToClient(PointToScreen(new Point(Width / 2, Height)));
                ToolTip.Location = new Point(bottomCentre.X - ToolTip.Width / 2, bottomCentre.Y);
                ToolTip.ShowToolTip();
            }
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            IsHover = false;
            if (FlatToolTip.ParentControl != null)
                ToolTip.HideToolTip();
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = IsHover ? hoverIcon : icon;
            if (!Enabled && disabledIcon != null)
                image = disabledIcon;
            if (image == null)
                return;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            // The icon is centred: a 24 px icon on a 32×48 button is drawn at (4, 12).
            e.Graphics.DrawImage(image, new Point(Width / 2 - image.Width / 2, Height / 2 - image.Height / 2));
        }

        #endregion Protected Methods

        #region Private Methods

        private static Image Scale(Image image)
        {
            float multiplier = (float)image.Width / image.Height;
            return new Bitmap(image, new Size((int)(IconHeight * multiplier), IconHeight));
        }

        #endregion Private Methods
    }
}
