using Demo.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl.SingleElements
{
    /// <summary>
    /// Shows "current / total". The current page is a text box: a page number typed there is taken
    /// on Enter or when the box loses focus.
    /// </summary>
    internal class CountPageViewer : Control, IAbleChangeProperties
    {
        #region Private Fields

        private TextBox pageBox;
        private Label totalLabel;
        private int currentPage = 1;
        private int totalPages = 1;

        #endregion Private Fields

        #region Events

        /// <summary>
        /// Raised only when the user picks another page, not when the page is set from code.
        /// </summary>
        public event EventHandler CurrentPageChanged;

        #endregion Events

        #region Public Properties

        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                currentPage = value;
                pageBox.Text = value.ToString();
            }
        }

        public int TotalPages
        {
            get { return totalPages; }
            set
            {
                totalPages = value;
                totalLabel.Text = "/ " + value.ToString();
            }
        }

        #endregion Public Properties

        #region Constructor

        public CountPageViewer()
        {
            Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            pageBox = new TextBox();
            pageBox.BorderStyle = BorderStyle.None;
            pageBox.TextAlign = HorizontalAlignment.Right;
            pageBox.Font = Font;
            pageBox.KeyDown += new KeyEventHandler(PageBox_KeyDown);
            pageBox.Leave += new EventHandler(PageBox_Leave);
            totalLabel = new Label();
            totalLabel.TextAlign = ContentAlignment.MiddleLeft;
            totalLabel.Font = Font;
            Controls.Add(pageBox);
            Controls.Add(totalLabel);
            // As high as the arrow buttons beside it.
            Size = new Size(100, 30);
            CurrentPage = currentPage;
            TotalPages = totalPages;
            SetColors();
            UIStyleUtils.ColorModeChanged += new EventHandler(UIStyleUtils_ColorModeChanged);
        }

        #endregion Constructor

        #region IAbleChangeProperties

        public void Localize()
        {
        }

        public void SetColors()
        {
            BackColor = UIStyleUtils.Palette.BottomPanelColor;
            ForeColor = UIStyleUtils.Palette.ForeColor;
            pageBox.BackColor = BackColor;
            pageBox.ForeColor = ForeColor;
            totalLabel.BackColor = BackColor;
            totalLabel.ForeColor = ForeColor;
            Invalidate();
        }

        #endregion IAbleChangeProperties

        #region Protected Methods

        /// <summary>
        /// The box takes the left half, its number ending 3 px before the middle; "/ total" starts
        /// at the middle.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            int half = Width / 2;
            pageBox.SetBounds(0, (Height - pageBox.Height) / 2, half - 3, pageBox.Height);
            totalLabel.SetBounds(half, 0, Width - half, Height);
            base.OnResize(e);
        }

        #endregion Protected Methods

        #region Private Methods

        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        private void PageBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // No beep for Enter in a single-line box.
                e.SuppressKeyPress = true;
                TakeTypedPage();
            }
        }

        private void PageBox_Leave(object sender, EventArgs e)
        {
            TakeTypedPage();
        }

        /// <summary>
        /// A number from 1 to TotalPages becomes the current page; anything else is refused and
        /// the current page is shown again.
        /// </summary>
        private void TakeTypedPage()
        {
            int page;
            if (int.TryParse(pageBox.Text, out page) && page >= 1 && page <= totalPages && page != currentPage)
            {
                currentPage = page;
                if (CurrentPageChanged != null)
                    CurrentPageChanged(this, EventArgs.Empty);
            }
            pageBox.Text = currentPage.ToString();
        }

        #endregion Private Methods
    }
}
