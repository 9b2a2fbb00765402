/*
 * Provides a collapsible folder control: a coloured square with a folder icon, a title, a
 * description, a sliding arrow and a flow panel of report previews. Adding to Reports sizes each
 * preview for three per row and puts it in the panel, and removing or clearing takes previews back
 * out. A left click on the title, the description or the body toggles Expand or Collapse, which
 * raise Preview and After events around calls into the IFolderBehavior. IsSelected drives how the
 * square and icon are painted, and FolderArrow draws the chevron that ArrowInversion flips.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using FastReport.Utils;

using Demo.Helpers;
using Demo.Collections;
using Demo.DemoModel;
using Demo.Controls.Base;
using Demo.Controls.PreviewReportControl;

namespace Demo.Controls.FolderControl
{
    /// <summary>
    /// Provides folder behaior, animation, and contains collection of reports
    /// </summary>
    internal class Folder : ColorfullControlBase
    {
        #region Events

        /// <summary>
        /// Expand and Collapse raise the Preview events before calling Behavior and the After
        /// events after it.
        /// </summary>
        public event EventHandler PreviewExpand;
        public event EventHandler AfterExpand;
        public event EventHandler PreviewCollapse;
        public event EventHandler AfterCollapse;
        public event EventHandler SelectedReportChanged;
        public event EventHandler PreviewSelectedReportChanged;

        #endregion

        #region Private Fields

        /// <summary>
        /// Init replaces this with a new list and hooks its add, clear and remove events; a list
        /// assigned later through Reports does not get those hooks.
        /// </summary>
        private ReportList reports;
        private bool isSelected;
        /// <summary>
        /// Row cursor for RelocateReport: curItemX counts 1 to 3 across a row, curItemsY is the row
        /// top and reportsHeight the summed height, starting at 6.
        /// </summary>
        private float curItemsY;
        private int curItemX;
        private int reportsHeight;
        private PreviewReport selectedReport;
        private Image folderOpenedImg;
        private Image folderClosedImg;
        private bool isExpanded;
        /// <summary>
        /// Holds the panel size after UpdateFolderSize but the whole folder size after
        /// FlowLayoutPanel1_SizeChanged; it is exposed as PanelBottom.
        /// </summary>
        private Size standartFolderSize;
        private IContainer components;
        private FolderTitleControl folderTitle;
        private Label folderDescription;
        private FolderArrow folderArrow1;
        private FlowLayoutPanel flowLayoutPanel1;

        #endregion

        #region Public Fields

        /// <summary>
        /// Contains link to Reports in folder
        /// </summary>
        public FlowLayoutPanel ReportsPanel => flowLayoutPanel1;
        /// <summary>
        /// Contains link to folders title
        /// </summary>
        public FolderTitleControl FolderTitle => folderTitle;
        /// <summary>
        /// Contains summ of reports height in folder
        /// </summary>
        public int ReportsHeight => reportsHeight;
        public Label FolderDescription => folderDescription;
        /// <summary>
        /// Provides needed behavior of folder
        /// </summary>
        public IFolderBehavior Behavior { get; private set; }
        /// <summary>
        /// Contains size of bottom panel
        /// </summary>
        public Size PanelBottom => standartFolderSize;

        #endregion

        #region Public Properties

        /// <summary>
        /// Collection of reports in folder
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReportList Reports
        {
            get => reports;
            set => reports = value;
        }
        /// <summary>
        /// Contains select report in folder
        /// </summary>
        public PreviewReport SelectedReport
        {
            get => selectedReport;
            // The preview event's sender is the outgoing report (null the first time), and the
            // changed event's sender is the incoming one.
            set
            {
                PreviewSelectedReportChanged?.Invoke(SelectedReport, new EventArgs());
                selectedReport = value;
                SelectedReportChanged?.Invoke(SelectedReport, new EventArgs());
            }
        }
        public bool IsSelected
        {
            get => isSelected;
            // Mirrors the flag to the title and repaints both, since OnPaint picks the square
            // colour and icon from it.
            set
            {
                isSelected = value;
                folderTitle.IsSelected = value;
                folderTitle.Invalidate();
                Invalidate();
            }
        }
        /// <summary>
        /// Indicates if the folder is opened or not
        /// </summary>
        public bool IsExpanded
        {
            get => isExpanded;
            set => isExpanded = value;
        }
        /// <summary>
        /// Indicates if the folder arrow is shown or not
        /// </summary>
        public bool DrawArrow
        {
            // Compares edges rather than reading a flag, so it reflects where the arrow currently
            // is.
            get => folderArrow1.Right == FolderTitle.Right;
            set
            {
                // Slides the arrow to x = title right minus arrow width when shown, or to x =
                // title right when hidden.
                Animation animation = new Animation();
                if (value)
                    animation.Animate(folderArrow1, (FolderTitle.Right - folderArrow1.Width), 50, 1, AnimationType.MoveX, false);
                else
                    animation.Animate(folderArrow1, (FolderTitle.Right), 50, 1, AnimationType.MoveX, false);
            }
        }
        public bool ArrowInversion
        {
            get => folderArrow1.Inversion;
            set
            {
                // Turning inversion on hides the arrow, flips it and shows it again; turning it
                // off flips it in place.
                if (value)
                {
                    DrawArrow = false;
                    folderArrow1.Inversion = value;
                    DrawArrow = true;
                }
                else
                {
                    folderArrow1.Inversion = value;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor of folder control
        /// </summary>
        /// <param name="folderStruct">Used for generate folder with needed params</param>
        public Folder(FolderStruct folderStruct)
        {
            // InitializeComponent must run first, because every later step uses the child controls
            // it creates.
            InitializeComponent();

            UIStyleUtils.ColorModeChanged += UIStyleUtils_ColorModeChanged;

            ResizeRedraw = false;
            // Only this constructor sets Behavior; the parameterless one leaves it null until
            // SwitchBehavior supplies one.
            Behavior = new FolderBehaivor(this);
            Name = folderStruct.FolderName;
            folderTitle.Text = Name;
            if (folderStruct.Description == "")
                folderDescription.Text = string.Empty;
            folderDescription.Text = folderStruct.Description;

            // Init creates Reports and hooks its events, so it must come before the loop. Each Add
            // then runs Reports_ReportAdded, which sizes the preview and puts it in the panel.
            Init();

            foreach (var reportStruct in folderStruct.Reports)
            {
                Reports.Add(new PreviewReport(reportStruct));
            }
        }
        public Folder()
        {
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// Updates the height of the reports panel to fit its reports
        /// </summary>
        public void UpdateFolderSize()
        {
            // Requires at least one control in the panel, since the height comes from the last
            // one's Bottom. Resizing the panel fires FlowLayoutPanel1_SizeChanged, which can
            // change the folder's Height while it is expanded, so the saved size is put back
            // afterwards.
            Size size = Size;
            flowLayoutPanel1.Height = flowLayoutPanel1.Controls[flowLayoutPanel1.Controls.Count - 1].Bottom;
            standartFolderSize = flowLayoutPanel1.Size;
            Size = size;
        }
        public override void SetColors()
        {
            BackColor = UIStyleUtils.Palette.LeftDockColor;

            FolderDescription.BackColor = UIStyleUtils.Palette.FolderDescriptionColor;
            FolderDescription.ForeColor = UIStyleUtils.Palette.FolderDescriptionTextColor;

            Invalidate();
        }

        /// <summary>
        /// Does nothing unless the folder is selected. AfterCollapse is raised only if Behavior
        /// left it unselected. NewOpenFolder is passed through: null from SwitchBehavior, or this
        /// folder from a click.
        /// </summary>
        public void Collapse(Folder NewOpenFolder)
        {
            if (IsSelected)
            {
                PreviewCollapse?.Invoke(this, new EventArgs());
                Behavior.Collapse(NewOpenFolder);
                if (!IsSelected)
                    AfterCollapse?.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// Does nothing when the folder is already selected; layout is suspended while Behavior
        /// moves the children, so they are laid out once.
        /// </summary>
        public void Expand(bool switchMode = false)
        {
            if (!IsSelected)
            {
                PreviewExpand?.Invoke(this, new EventArgs());
                SuspendLayout();
                Behavior.Expand(switchMode);
                ResumeLayout();
                AfterExpand?.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// An expanded folder is collapsed through the old behavior and re-expanded through the new
        /// one with switchMode set, so switching keeps it open.
        /// </summary>
        public void SwitchBehavior(IFolderBehavior behavior)
        {
            var wasExpanded = false;
            if (Behavior != null && IsSelected)
            {
                Collapse(null);
                wasExpanded = true;
            }
            Behavior = behavior;
            if (wasExpanded)
                Expand(true);
        }

        #endregion

        #region Private Methods

        private void Init()
        {
            Reports = new ReportList();
            ResizeRedraw = false;

            // Starts with the arrow hidden.
            DrawArrow = false;
            var toolTip = new ToolTip { UseAnimation = true };
            // The tooltip takes the title text current at this point: the folder name from the
            // first constructor, or the designer text "Title" from the second.
            toolTip.SetToolTip(FolderTitle, FolderTitle.Text);
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            BackColor = Color.Transparent;
            folderDescription.ForeColor = Color.FromArgb(58, 58, 58);

            curItemX = 0;
            // Uses Height before it is shrunk below: with the designer height 248 this starts at
            // 254.
            curItemsY = Height + 6;
            reportsHeight = 6;
            // The collapsed height is the title strip, 40 in the designer layout.
            Height = folderTitle.Height;
            IsExpanded = false;
            // Both icons are scaled to 27 by 22 and owned by this control, which disposes them.
            folderClosedImg = new Bitmap(ResourceLight.folder_close, new Size(27, 22));
            folderOpenedImg = new Bitmap(ResourceLight.folder_open, new Size(27, 22));

            Reports.ReportAdded += Reports_ReportAdded;
            Reports.ItemsClear += Reports_ItemsClear;
            reports.ReportRemoved += Reports_ReportRemoved;
            FolderDescription.MouseUp += (s, e) => FolderDescription_MouseUp(s, e);

            FolderTitle.MouseMove += (s, e) => OnMouseMove(s, e);
            FolderDescription.MouseMove += (s, e) => OnMouseMove(s, e);
            folderTitle.MouseUp += (s, e) => FolderTitle_MouseUp(s, e);
            flowLayoutPanel1.Resize += (s, e) => FlowLayoutPanel1_SizeChanged(s, e);
            SetColors();
        }
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }
        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            SetColors();
        }
        /// <summary>
        /// When the folder is expanded and its width differs from the stored width, this fits the
        /// panel to its last control and the folder to the panel's bottom. It then stores the
        /// folder size, so later resizes at that width are skipped.
        /// </summary>
        private void FlowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            if (IsExpanded)
            {
                if (standartFolderSize.Width != Width)
                {
                    flowLayoutPanel1.Height = flowLayoutPanel1.Controls[flowLayoutPanel1.Controls.Count - 1].Bottom;
                    Height = flowLayoutPanel1.Bottom;
                    standartFolderSize = Size;
                }
            }
        }
        private void FolderTitle_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }
        private void FolderDescription_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }
        private void Reports_ReportRemoved(object sender, EventArgs e)
        {
            // The sender carries the removed index as a boxed int, which must match the preview's
            // position in the panel.
            flowLayoutPanel1.Controls.RemoveAt((int)sender);
            // Resets the row cursor; the loop then relocates each PreviewReport found directly in
            // this control's Controls, in order.
            curItemX = 0;
            curItemsY = Height + 2 + folderDescription.Height;
            reportsHeight = 6;
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is PreviewReport)
                    RelocateReport(Controls[i] as PreviewReport);
            }
        }
        private void ResizeReport(PreviewReport report)
        {
            // Read before resizing: the title height is 21.5% of the previous height, truncated,
            // so 200 gives 43.
            float height = report.Height;
            // This gives three previews per row. With width 365, 365 / 3 - 4 = 117. The height is
            // the description's bottom, 40 + 102 = 142.
            report.Size = new Size(Width / 3 - 4, folderDescription.Location.Y + folderDescription.Height);
            report.StandartTitleSize = new Size(report.Width, (int)((height / 100) * 21.5));
            report.Title.Size = report.StandartTitleSize;
            report.Title.Location = new Point(0, report.Height - report.Title.Height);
        }
        private void Reports_ReportAdded(object sender, EventArgs e)
        {
            // The sender is the added preview itself.
            PreviewReport addedReport = sender as PreviewReport;
            ResizeReport(addedReport);
            addedReport.Margin = new Padding(16, 16, 0, 0);
            flowLayoutPanel1.Controls.Add(addedReport);
            addedReport.SelectedChanged += Report_SelectedChanged;
        }
        /// <summary>
        /// Fills a three-column grid with columns at 0, width+6 and 2*width+12; the fourth call
        /// wraps to column 1 and moves down by height+6. With height 142, the first report raises
        /// reportsHeight from 6 to 148, and the fourth adds 148 more, giving 296.
        /// </summary>
        private void RelocateReport(PreviewReport report)
        {
            curItemX++;
            if (curItemX == 4)
            {
                curItemX = 1;
                curItemsY += report.Height + 6;
                reportsHeight += report.Height + 6;
            }
            if (reportsHeight == 6)
                reportsHeight += report.Height;
            switch (curItemX)
            {
                case 1:
                    report.Location = new Point(0, (int)(curItemsY));
                    break;
                case 2:
                    report.Location = new Point(report.Width + 6, (int)(curItemsY));
                    break;
                case 3:
                    report.Location = new Point(report.Width * 2 + 12, (int)(curItemsY));
                    break;
                default:
                    break;
            }
        }
        private void Reports_ItemsClear(object sender, EventArgs e)
        {
            // Each removal shifts later controls down one index, so i is stepped back to revisit
            // the same slot; controls that are not previews stay.
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                if (flowLayoutPanel1.Controls[i] is PreviewReport)
                {
                    flowLayoutPanel1.Controls.Remove(flowLayoutPanel1.Controls[i]);
                    i--;
                }
            }
        }
        /// <summary>
        /// Deselects the previous preview, then assigns the sender through the setter, which raises
        /// both events, and marks the new preview selected.
        /// </summary>
        private void Report_SelectedChanged(object sender, EventArgs e)
        {
            if (SelectedReport != null)
                SelectedReport.IsSelected = false;
            SelectedReport = sender as PreviewReport;
            selectedReport.IsSelected = true;
        }
        /// <summary>
        /// Only the left button toggles, and the title and description forward their releases here.
        /// A selected folder collapses with itself as NewOpenFolder.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {				
			if (e.Button != MouseButtons.Left)
				return;
			
			if (!IsSelected)
                Expand();
            else
                Collapse(this);
            base.OnMouseUp(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // With the title at x 56 and a 27 by 22 icon, x = 28 - 13 + 7.5 = 22.5 and y = 20 - 11
            // = 9, which centres the icon in the square from x 16 to 56.
            PointF imagePoint = new PointF(folderTitle.Location.X / 2 - folderClosedImg.Width / 2 + 7.5f, folderTitle.Height / 2 - folderClosedImg.Height / 2);
            if (IsSelected)
            {
                using SolidBrush brush = new SolidBrush(UIStyleUtils.Palette.MainColorRed);
                // When expanded, the square is 40 high with only its top-left corner rounded, so
                // it meets the description at y 40; otherwise it is 39 high with both left corners
                // rounded.
                if (isExpanded)
                    e.Graphics.FillRoundedRectangle(brush, new RectangleF(16, 0, 40, 40), 4, RectangleEdgeFilter.TopLeft);
                else
                    e.Graphics.FillRoundedRectangle(brush, new RectangleF(16, 0, 40, 39), 4, RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft);
                e.Graphics.DrawImage(folderOpenedImg, imagePoint);
            }
            else
            {
                using SolidBrush brush = new SolidBrush(Color.FromArgb(159, 159, 159));
                e.Graphics.FillRoundedRectangle(brush, new RectangleF(16, 0, 40, 39), 4, RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft);
                e.Graphics.DrawImage(folderClosedImg, imagePoint);
            }
        }
        protected override void OnMouseMove(MouseEventArgs e) 
        {
            // The hand cursor applies only from x 5 rightward.
            Rectangle rect = new Rectangle(5, 0, Width - 5, Height);
            if(rect.Contains(e.Location))
                Cursor = Cursors.Hand;
            base.OnMouseMove(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            if(Cursor == Cursors.Hand)
                Cursor = Cursors.Default;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// The icons and the extra ColorModeChanged subscription belong to this control; the base
        /// call removes the base class's own subscriptions.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                folderClosedImg.Dispose();
                folderOpenedImg.Dispose();
                UIStyleUtils.ColorModeChanged -= UIStyleUtils_ColorModeChanged;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the square spans x 16 to 56, the title 56 to 365, and the description
        /// 16 to 365 from y 40 to 142, where the panel starts. The arrow sits at x 365, just
        /// outside the 365-wide folder.
        /// </summary>
        private void InitializeComponent()
        {
            folderDescription = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            folderArrow1 = new FolderArrow();
            folderTitle = new FolderTitleControl();
            SuspendLayout();
            //
            // folderDescription
            //
            folderDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top| AnchorStyles.Left) | AnchorStyles.Right)));
            folderDescription.AutoEllipsis = true;
            folderDescription.BackColor = Color.FromArgb(238, 238, 238);
            folderDescription.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point,((byte)(204)));
            folderDescription.ForeColor = Color.Cornsilk;
            folderDescription.Location = new Point(16, 40);
            folderDescription.Name = "folderDescription";
            folderDescription.Padding = new Padding(12, 9, 12, 9);
            folderDescription.Size = new Size(349, 102);
            folderDescription.TabIndex = 1;
            folderDescription.Text = "Description";
            //
            // flowLayoutPanel1
            //
            flowLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)| AnchorStyles.Left) | AnchorStyles.Right)));
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.BackColor = Color.Transparent;
            flowLayoutPanel1.Location = new Point(0, 142);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(365, 106);
            flowLayoutPanel1.TabIndex = 3;
            //
            // folderArrow1
            //
            folderArrow1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            folderArrow1.BackColor = Color.FromArgb(185, 36, 30);
            folderArrow1.Location = new Point(365, 0);
            folderArrow1.Name = "folderArrow1";
            folderArrow1.Size = new Size(22, 40);
            folderArrow1.TabIndex = 2;
            folderArrow1.Text = "folderArrow1";
            //
            // folderTitle
            //
            folderTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            folderTitle.AutoEllipsis = true;
            folderTitle.BackColor = Color.FromArgb(58, 58, 58);
            folderTitle.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            folderTitle.ForeColor = Color.White;
            folderTitle.IsSelected = false;
            folderTitle.Location = new Point(56, 0);
            folderTitle.Name = "folderTitle";
            folderTitle.Padding = new Padding(10, 0, 0, 0);
            folderTitle.Size = new Size(309, 40);
            folderTitle.TabIndex = 0;
            folderTitle.Text = "Title";
            folderTitle.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Folder
            //
            Controls.Add(flowLayoutPanel1);
            Controls.Add(folderArrow1);
            Controls.Add(folderDescription);
            Controls.Add(folderTitle);
            DoubleBuffered = true;
            Margin = new Padding(3, 3, 3, 10);
            Name = "Folder";
            Size = new Size(365, 248);
            ResumeLayout(false);

        }

        #endregion
    }
    /// <summary>
    /// Arrow of the folder 
    /// </summary>
    internal class FolderArrow : ColorfullControlBase
    {
        #region Private Fields

        private bool inversion;

        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Inversion
        {
            get => inversion;
            set
            {
                inversion = value;
                Invalidate();
            }
        }

        #region Public Methods

        /// <summary>
        /// Starts at zero width, with colours read from the palette at construction.
        /// </summary>
        public FolderArrow()
        {
            DoubleBuffered = true;
            ResizeRedraw = false;
            SetColors();
            Inversion = false;
            Width = 0;
        }
        public override void SetColors()
        {
            BackColor = UIStyleUtils.Palette.MainColorRed;
            Invalidate();
        }

        #endregion
        /// <summary>
        /// Clears to the dock colour, fills a red tab with rounded right corners (x -1 hides its
        /// left edge), then draws a white chevron. At 22 by 40, the normal chevron runs (6,10) to
        /// (16,20) to (6,30), pointing right, and the inverted one runs (16,10) to (6,20) to
        /// (16,30), pointing left.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(UIStyleUtils.Palette.LeftDockColor);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(UIStyleUtils.Palette.MainColorRed))
                e.Graphics.FillRoundedRectangle(brush, new Rectangle(-1, 0, Width, Height - 1), 4, RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight);
            using Pen pen = new Pen(Color.White, 1f);

            if (!Inversion)
            {
                e.Graphics.DrawLine(pen, (Width / 2) - (Width / 4), (Height / 4), (Width / 2) + (Width / 4), (Height / 2));
                e.Graphics.DrawLine(pen, (Width / 2) + (Width / 4), (Height / 2), (Width / 2) - (Width / 4), (Height / 4) + (Height / 2));
            }
            else
            {   
                e.Graphics.DrawLine(pen, (Width / 2) - (Width / 4), Height / 2, (Width / 2) + (Width / 4), (Height / 4) + (Height / 2));
                e.Graphics.DrawLine(pen, (Width / 2) + (Width / 4), (Height / 4), (Width / 2) - (Width / 4), (Height / 2));
            }
        }
    }
}
