/*
 * Lays out report previews in wrapping rows, centres each row and paints a soft shadow around
 * every preview. The public Reports list drives the panel: ReportAdded puts each new preview on
 * the panel and ItemsClear disposes them all. Clicking a preview deselects the previous one,
 * stores the new one in SelectedReport and raises ReportSelected. CenterControls widens the left
 * margin of the first preview in each row, and it runs on every resize. Colours come from the
 * shared palette and update when the colour mode changes.
 */
using Demo.Controls.FolderControl;
using Demo.Controls.PreviewReportControl;
using Demo.Helpers;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Demo.Controls.BigReportPanelControl
{
    internal partial class BigReportPanel : FlowLayoutPanel, IAbleChangeProperties
    {
        #region Private Fields

        /// <summary>
        /// Width at the last centring pass. CenterControls skips its work while Width still equals
        /// this, unless the caller forces it.
        /// </summary>
        private int savedWidth;

        #endregion Private Fields

        #region Public Properties

        public Folder ReportsFolder { get; set; }

        /// <summary>
        /// The ReportAdded and ItemsClear events of this list decide which previews the panel
        /// holds.
        /// </summary>
        public Collections.ReportList Reports;

        public PreviewReport SelectedReport { get; set; }

        #endregion Public Properties

        #region Constructor

        public BigReportPanel()
        {
            // Double buffering limits flicker when OnPaint redraws the shadows around every child.
            this.DoubleBuffered = true;
            this.SetColors();
            this.AutoScroll = true;
            this.Reports = new Collections.ReportList();
            this.Reports.ReportAdded += new System.EventHandler(this.Reports_ReportAdded);
            this.Reports.ItemsClear += new System.EventHandler(this.Reports_ItemsClear);
            // This is a static event, so the panel follows palette switches made anywhere at run
            // time.
            UIStyleUtils.ColorModeChanged += new System.EventHandler(this.UIStyleUtils_ColorModeChanged);
            
        }

        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            this.SetColors();
        }

        #endregion

        public void SetColors()
        {
            this.BackColor = UIStyleUtils.Palette.PreviewControlBackColor;
            this.Invalidate();
        }

        private void Reports_ReportAdded(object sender, System.EventArgs e)
        {
            // The list raises ReportAdded with the new report as sender. Each report starts with a
            // uniform 10 px margin, and CenterControls later widens the left margin of the first
            // report in each row.
            PreviewReport r = sender as PreviewReport;
            r.Margin = new Padding(10);
            this.Controls.Add(r);
            // Selection is wired per report, so Report_SelectedChanged learns which preview the
            // user picked.
            r.SelectedChanged += new System.EventHandler(this.Report_SelectedChanged);
            this.Invalidate();
        }

        private void Reports_ItemsClear(object sender, System.EventArgs e)
        {
            // Every child is cast to PreviewReport, so no other control type may be added.
            // Controls.Clear does not dispose, hence the explicit Dispose. Disposing removes the
            // child, so a copy of the list is walked.
            foreach (PreviewReport report in new System.Collections.ArrayList(this.Controls))
            {
                report.Dispose();
            }
            this.Controls.Clear();
        }

        private void Report_SelectedChanged(object sender, System.EventArgs e)
        {
            // Only one report stays selected: the previous selection is cleared before the sender
            // replaces it.
            if (this.SelectedReport != null)
            {
                this.SelectedReport.IsSelected = false;
            }

            this.SelectedReport = sender as PreviewReport;
            this.ReportSelected?.Invoke(sender, e);
        }

        public event System.EventHandler ReportSelected;

        /// <summary>
        /// Counts how many report slots fit in one row, then gives the first report of every row a
        /// left margin that centres the row. The count comes from Controls, while the margins are
        /// set on Reports by index.
        /// </summary>
        public void CenterControls(bool ignoreWidthCheck)
        {
            if (this.Reports.Count == 0)
                return;
            if (this.savedWidth == this.Width && !ignoreWidthCheck)
                return;
            this.savedWidth = this.Width;
            // One slot is a report's width plus its 10 px left and right margins. All reports are
            // taken to share the first report's width.
            int totalWidth = this.Reports[0].Width + 20;
            int counter = 0;
            int entryRowWidth = 0;
            bool breakFlag = false;
            foreach (object x in this.Controls)
            {
                entryRowWidth += totalWidth;
                // A slot counts only if the row plus 17 spare pixels still fits inside Width.
                if (entryRowWidth + 17 < this.Width)
                    ++counter;
                else
                {
                    breakFlag = true;
                    break;
                }
            }
            // Removes the slot that overflowed. If every control fitted, no slot is removed and
            // the row width is the full sum.
            if (breakFlag) entryRowWidth -= totalWidth;
            // Example: Width 700 with 200 px reports gives 220 px slots. Three slots fit (660 + 17
            // < 700), the fourth overflows (897), so the row is 660 wide and pad = (700 - 660) / 2
            // = 20.
            int pad = (this.Width - entryRowWidth) / 2;
            for (int index = 0; index < this.Reports.Count; ++index)
            {
                PreviewReport ctl = this.Reports[index];
                // When not even one slot fits, counter is 0. This test then avoids a modulo by
                // zero and gives every report the pad margin.
                if (counter == 0 || index % counter == 0)
                    ctl.Margin = new Padding(pad, 10, 10, 10);
                else
                    ctl.Margin = new Padding(10);
            }
        }

        protected override void OnResize(System.EventArgs eventargs)
        {
            // Passing false means centring reruns only when the width really changed, not on a
            // height-only resize.
            this.CenterControls(false);
            base.OnResize(eventargs);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Shadows are drawn only for light palettes. Under the dark palette the panel shows
            // the plain background.
            if(UIStyleUtils.Palette is DarkPalette)
            {
                return;
            }

            Color shadowColor = Color.FromArgb(224, 224, 224);
            foreach (Control ctrl in this.Controls)
            {
                // Each child gets four 6 px strips, one on each side, that fade from the panel
                // background to light grey.
                Rectangle rect = new Rectangle(ctrl.Left - 6, ctrl.Location.Y - 3, 6, ctrl.Height + 6);
                // The gradient angles (0, 180, 90, 270) put the grey end of every strip against
                // the control's edge, so the shadow is darkest next to the preview.
                using (LinearGradientBrush b = new LinearGradientBrush(rect, this.BackColor, shadowColor, 0f))
                    e.Graphics.FillRectangle(b, rect);
                rect = new Rectangle(ctrl.Right, ctrl.Location.Y - 3, 6, ctrl.Height + 6);
                using (LinearGradientBrush b = new LinearGradientBrush(rect, this.BackColor, shadowColor, 180f))
                    e.Graphics.FillRectangle(b, rect);
                rect = new Rectangle(ctrl.Left - 3, ctrl.Location.Y - 6, ctrl.Width + 6, 6);
                using (LinearGradientBrush b = new LinearGradientBrush(rect, this.BackColor, shadowColor, 90f))
                    e.Graphics.FillRectangle(b, rect);
                rect = new Rectangle(ctrl.Left - 3, ctrl.Bottom, ctrl.Width + 6, 6);
                using (LinearGradientBrush b = new LinearGradientBrush(rect, this.BackColor, shadowColor, 270f))
                    e.Graphics.FillRectangle(b, rect);
            }
        }

        public void Localize()
        {
        }
    }
}
