using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Demo.DemoModel;

namespace Demo.Controls.PreviewReportControl
{
    /// <summary>
    /// Thumbnail of a report with a strip at the bottom that shows its name over the blurred
    /// thumbnail. A left click selects it.
    /// </summary>
    internal class PreviewReport : Control
    {
        #region Events

        public event EventHandler SelectedChanged;

        #endregion Events

        #region Private Fields

        /// <summary>
        /// The exported page is far larger than any preview, so the decoded images are kept at
        /// most this wide.
        /// </summary>
        private const int ImageWidth = 400;
        private const int FrameWidth = 3;

        private readonly Image thumbnail;
        private readonly Image bluredThumbnail;
        private readonly ReportTitle title;
        private bool isSelected;

        #endregion Private Fields

        #region Public Properties

        public ReportStruct Struct { get; }

        /// <summary>
        /// The strip at the bottom that shows the report's name.
        /// </summary>
        public Control Title => title;

        public Size StandartTitleSize { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                Invalidate();
                title.Invalidate();
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Loads the report's thumbnail and its blurred copy once; painting only draws them.
        /// </summary>
        public PreviewReport(ReportStruct reportStruct)
        {
            Struct = reportStruct;
            Name = reportStruct.FileName;
            DoubleBuffered = true;
            ResizeRedraw = true;
            Cursor = Cursors.Hand;
            BackColor = Color.White;
            Size = new Size(117, 142);

            thumbnail = Decode(Model.GetInstance().GetThumbnailData(reportStruct.File));
            bluredThumbnail = Decode(Model.GetInstance().GetBluredThumbnailData(reportStruct.File, thumbnail));

            // The title takes 21.5% of the height, the share Folder.ResizeReport keeps.
            StandartTitleSize = new Size(Width, (int)(Height / 100f * 21.5f));
            title = new ReportTitle(this)
            {
                Size = StandartTitleSize,
                Location = new Point(0, Height - StandartTitleSize.Height),
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom
            };
            Controls.Add(title);
        }

        /// <summary>
        /// Selects the report and raises SelectedChanged, as a click does.
        /// </summary>
        public void SetSelected()
        {
            IsSelected = true;
            SelectedChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                SetSelected();
            base.OnMouseClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.DrawImage(thumbnail, ImageBounds(thumbnail));
            if (IsSelected)
                DrawFrame(e.Graphics);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                thumbnail.Dispose();
                bluredThumbnail.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private static Image Decode(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            using (Image image = Image.FromStream(stream))
            {
                int width = Math.Min(image.Width, ImageWidth);
                Bitmap result = new Bitmap(width, image.Height * width / image.Width);
                using (Graphics g = Graphics.FromImage(result))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(image, 0, 0, result.Width, result.Height);
                }
                return result;
            }
        }

        /// <summary>
        /// The image covers the whole preview: scaled to fill it, centred across and aligned to the
        /// top, so the top of the page shows.
        /// </summary>
        private RectangleF ImageBounds(Image image)
        {
            float scale = Math.Max(Width / (float)image.Width, Height / (float)image.Height);
            float width = image.Width * scale;
            return new RectangleF((Width - width) / 2, 0, width, image.Height * scale);
        }

        private void DrawFrame(Graphics g)
        {
            using (SolidBrush brush = new SolidBrush(UIStyleUtils.Palette.MainColorRed))
            {
                g.FillRectangle(brush, 0, 0, Width, FrameWidth);
                g.FillRectangle(brush, 0, Height - FrameWidth, Width, FrameWidth);
                g.FillRectangle(brush, 0, 0, FrameWidth, Height);
                g.FillRectangle(brush, Width - FrameWidth, 0, FrameWidth, Height);
            }
        }

        /// <summary>
        /// Draws the title strip in the preview's coordinates: the part of the blurred thumbnail
        /// under the strip, a dark veil, the name and the strip's part of the frame.
        /// </summary>
        private void PaintTitle(Graphics g)
        {
            g.TranslateTransform(-title.Left, -title.Top);
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.DrawImage(bluredThumbnail, ImageBounds(bluredThumbnail));
            Rectangle strip = title.Bounds;
            using (SolidBrush veil = new SolidBrush(Color.FromArgb(150, 58, 58, 58)))
            {
                g.FillRectangle(veil, strip);
            }
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                RectangleF text = new RectangleF(strip.X + 6, strip.Y, strip.Width - 12, strip.Height);
                g.DrawString(Name, title.Font, Brushes.White, text, format);
            }
            if (IsSelected)
                DrawFrame(g);
        }

        #endregion Private Methods

        /// <summary>
        /// The name strip. It is drawn by its preview and selects it on a left click.
        /// </summary>
        private class ReportTitle : Control
        {
            private readonly PreviewReport owner;

            public ReportTitle(PreviewReport owner)
            {
                this.owner = owner;
                DoubleBuffered = true;
                ResizeRedraw = true;
                Cursor = Cursors.Hand;
                Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point);
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                    owner.SetSelected();
                base.OnMouseClick(e);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                owner.PaintTitle(e.Graphics);
                base.OnPaint(e);
            }
        }
    }
}
