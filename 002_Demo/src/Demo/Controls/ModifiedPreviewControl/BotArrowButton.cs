using Demo.Controls.Base;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl
{
    /// <summary>
    /// Page navigation arrow of the bottom bar. The icons point right; left-pointing buttons
    /// mirror them. IsEnabled only changes the look: clicks still raise MouseUp.
    /// </summary>
    internal abstract class BotArrowButton : IconicButtonBase
    {
        #region Private Fields

        /// <summary>
        /// Icons are scaled to this height, keeping their aspect ratio.
        /// </summary>
        private const int IconHeight = 20;

        private Image icon;
        private Image disabledIcon;
        private bool isEnabled;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// While false the disabled icon is drawn.
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                Invalidate();
            }
        }

        #endregion Public Properties

        #region Constructor

        protected BotArrowButton(Image icon, bool pointsLeft, Image disabledIcon)
        {
            DoubleBuffered = true;
            Size = new Size(30, 30);
            SetColors();
            LoadIcons(icon, pointsLeft, disabledIcon);
        }

        #endregion Constructor

        #region Public Methods

        public override void SetColors()
        {
            BackColor = UIStyleUtils.Palette.BottomPanelColor;
            Invalidate();
        }

        #endregion Public Methods

        #region Protected Methods

        protected void LoadIcons(Image icon, bool pointsLeft, Image disabledIcon)
        {
            this.icon = Scale(icon, pointsLeft);
            this.disabledIcon = Scale(disabledIcon, pointsLeft);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = isEnabled ? icon : disabledIcon;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.DrawImage(image, new Point(Width / 2 - image.Width / 2, Height / 2 - image.Height / 2));
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Returns a scaled copy, mirrored horizontally when pointsLeft is true; the palette's
        /// image is left as it is.
        /// </summary>
        private static Image Scale(Image image, bool pointsLeft)
        {
            float multiplier = (float)image.Width / image.Height;
            Bitmap copy = new Bitmap(image, new Size((int)(IconHeight * multiplier), IconHeight));
            if (pointsLeft)
                copy.RotateFlip(RotateFlipType.RotateNoneFlipX);
            return copy;
        }

        #endregion Private Methods
    }
}
