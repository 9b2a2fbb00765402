/*
 * Builds the bottom page-navigation strip of the preview: four arrow buttons around a page
 * counter, laid out left to right by the FlowLayoutPanel in the order they are added. Arrow clicks
 * are only re-raised through ArrowButtonMouseUp for the owner to act on. Counter changes are
 * re-raised through CurrentPageChanged and then drive UpdateButtonStatus. The owner pushes page
 * data in through SetCurrentPage and SetReportPages, and a static theme event re-runs SetColors
 * until Dispose removes the handler.
 */
using Demo.Controls.Base;
using Demo.Controls.ModifiedPreviewControl.Modules;
using Demo.Controls.ModifiedPreviewControl.SingleElements;
using Demo.DemoModel;
using Demo.Helpers;
using FastReport.Utils;
using System;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl.Panels
{
    class MiddleBotPanel : FlowLayoutPanel, IAbleChangeProperties
    {
        CountPageViewer pageViewer;
        BotArrowButton leftend, left, right, rightend;
        public event EventHandler CurrentPageChanged;
        public event EventHandler ArrowButtonMouseUp;
        public MiddleBotPanel(BotPreviewPanel parent)
        {
            Parent = parent;
            pageViewer = new CountPageViewer();
            InitButtons();
            SetColors();
            // The static event keeps a reference to this panel, so Dispose must unsubscribe it.
            UIStyleUtils.ColorModeChanged += UIStyleUtils_ColorModeChanged;
            // This must come after InitButtons, which creates rightend. The counter takes the arrow
            // height so that OnResize gives it the same vertical centring as the arrows.
            pageViewer.Height = rightend.Height;
            pageViewer.CurrentPageChanged += new EventHandler(PageViewer_CurrentPageChanged);
        }

        private void InitButtons()
        {
            leftend = new LeftEndArrowButton();
            left = new LeftArrowButton();
            right = new RightArrowButton();
            rightend = new RightEndArrowButton();
            // The right arrows start enabled. UpdateButtonStatus at the end of InitButtons then sets
            // them from the counter's page values.
            right.IsEnabled = true;
            rightend.IsEnabled = true;

            Controls.Add(leftend);
            Controls.Add(left);
            Controls.Add(pageViewer);
            Controls.Add(right);
            Controls.Add(rightend);
            // All four arrows share one handler, and the sender passed on tells the owner which
            // arrow was released.
            leftend.MouseUp += new MouseEventHandler(ArrowButton_MouseUp);

            left.MouseUp += new MouseEventHandler(ArrowButton_MouseUp);
            right.MouseUp += new MouseEventHandler(ArrowButton_MouseUp);
            rightend.MouseUp += new MouseEventHandler(ArrowButton_MouseUp);
            UpdateButtonStatus();
        }

        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                UIStyleUtils.ColorModeChanged -= UIStyleUtils_ColorModeChanged;
            base.Dispose(disposing);
        }

        private void ArrowButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (ArrowButtonMouseUp != null)
                ArrowButtonMouseUp(sender, e);
        }
        /// <summary>
        /// Listeners hear of the change before the arrows are updated.
        /// </summary>
        void PageViewer_CurrentPageChanged(object sender, EventArgs e)
        {
            if (CurrentPageChanged != null)
                CurrentPageChanged(sender, e);
            UpdateButtonStatus();
        }

        /// <summary>
        /// Each check only sets a pair when its condition holds, so the later checks win. For page
        /// 3 of 5 both pairs end enabled. For page 1 of 1 the first two checks disable both pairs
        /// and the last two do nothing.
        /// </summary>
        private void UpdateButtonStatus()
        {
            if (pageViewer.CurrentPage == pageViewer.TotalPages)
            {
                right.IsEnabled = false;
                rightend.IsEnabled = false;
            }
            if (pageViewer.CurrentPage == 1)
            {
                left.IsEnabled = false;
                leftend.IsEnabled = false;
            }
            if (pageViewer.CurrentPage < pageViewer.TotalPages)
            {
                right.IsEnabled = true;
                rightend.IsEnabled = true;
            }
            if (pageViewer.CurrentPage > 1)
            {
                left.IsEnabled = true;
                leftend.IsEnabled = true;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            // The four arrows take 13% each and the counter 36%, 88% in all, leaving the rest for
            // margins. At Width 400 that is 52 per arrow and 144 for the counter.
            leftend.Width = left.Width = right.Width = rightend.Width = (int)(Width * 0.13);
            pageViewer.Width = (int)(Width * 0.36);
            foreach (Control c in Controls)
            {
                int margin = c.Margin.Left;
                // The outer arrows get no left or bottom margin. The top margin centres each
                // control vertically: Height 40 and a 24-high control give a top margin of 8.
                if (c == leftend || c == rightend) margin = 0;
                c.Margin = new Padding(margin, Height / 2 - c.Height / 2, c.Margin.Right, margin);
            }
            base.OnResize(eventargs);
        }

        public void Localize()
        {
        }

        public void SetColors()
        {
            foreach (Control c in Controls)
            {
                if (c is IconicButtonBase)
                {
                    (c as IconicButtonBase).SetIcons();
                }
            }
            BackColor = UIStyleUtils.Palette.BottomPanelColor;
            // Layout is reapplied after the icons reload, then the panel repaints.
            this.OnResize(EventArgs.Empty);
            this.Invalidate();
        }

        public void SetCurrentPage(int page)
        {
            pageViewer.CurrentPage = page;
            UpdateButtonStatus();
        }

        public void SetReportPages(int pageNo, int count)
        {
            pageViewer.CurrentPage = pageNo;
            pageViewer.TotalPages = count;
            UpdateButtonStatus();
        }
    }
}
