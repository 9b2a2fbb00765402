/*
 * Builds the main window in code and links the left dock, the toolbar, the page navigator and the
 * report preview through event handlers. Choosing a report in the dock, or on a plate, loads and
 * prepares it through the model and shows it in the preview. In plate mode, a panel of plates for
 * the selected folder replaces the preview. Page position flows both ways between the preview and
 * the bottom navigator. Toolbar buttons are mapped by their type to preview or report actions, and
 * buttons that pass the toolbar's width are moved into an overflow button.
 */
using Demo.Controls.BigReportPanelControl;
using Demo.Controls.Base;
using Demo.Controls.FolderControl;
using Demo.Controls.LeftDock;
using Demo.Controls.ModifiedPreviewControl;
using Demo.Controls.ModifiedPreviewControl.Modules;
using Demo.Controls.ModifiedPreviewControl.Panels;
using Demo.Controls.ModifiedPreviewControl.SingleElements;
using Demo.Controls.PreviewReportControl;
using Demo.DemoModel;
using Demo.Helpers;
using FastReport;
using FastReport.Preview;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Demo
{
    /// <summary>
    /// The program's window: the left dock, the toolbar, the page navigator and the engine's
    /// preview (or the plates of the selected folder in plate mode), joined together.
    /// </summary>
    internal class MainForm : Form
    {
        #region Private Fields

        private LeftDockControl leftDock;
        private Panel rightSide;
        private Panel topStrip;
        /// <summary>
        /// Holds the overflow and language buttons at fixed spots. Its width of 90 fits the 32-wide
        /// overflow button at x 4 (ending at 36) and the 45-wide language button at x 40 (ending at
        /// 85).
        /// </summary>
        private Panel topRightEnd;
        private TopPreviewPanel topPanel;
        private MoreIconsTopButton moreIcons;
        private SwitchLanguageButton languageButton;
        private BotPreviewPanel botPanel;
        private MiddleBotPanel middlePanel;
        private PreviewControl preview;
        private BigReportPanel bigReportPanel;
        /// <summary>
        /// The report now in the preview, used by the designer and export actions. It is null until
        /// ShowReport first runs.
        /// </summary>
        private Report report;
        /// <summary>
        /// Compared against a plate's Struct, so that choosing the plate of the report already
        /// shown does not reload it.
        /// </summary>
        private ReportStruct shownReport;

        #endregion Private Fields

        #region Constructor

        public MainForm()
        {
            this.Text = "Reports Demo";
            this.Size = new Size(1280, 800);
            this.StartPosition = FormStartPosition.CenterScreen;
            FlatToolTip.ParentControl = this;

            // The preview and the plate panel both fill the right side. ShowPreview and ShowPlates
            // make exactly one of them visible.
            this.preview = new PreviewControl { Dock = DockStyle.Fill };
            this.bigReportPanel = new BigReportPanel { Dock = DockStyle.Fill, Visible = false };
            this.botPanel = new BotPreviewPanel { Dock = DockStyle.Bottom, Height = 40 };
            // Only botPanel is added to the layout. middlePanel is given botPanel and is used here
            // for its events and for SetReportPages.
            this.middlePanel = new MiddleBotPanel(this.botPanel);
            this.topPanel = new TopPreviewPanel { Dock = DockStyle.Fill };
            this.moreIcons = new MoreIconsTopButton { Size = new Size(32, 32), Location = new Point(4, 9) };
            this.moreIcons.Hide();
            this.languageButton = new SwitchLanguageButton { Size = new Size(45, 36), Location = new Point(40, 7) };
            this.languageButton.InitLanguages();
            this.topRightEnd = new Panel { Dock = DockStyle.Right, Width = 90 };
            this.topRightEnd.Controls.Add(this.moreIcons);
            this.topRightEnd.Controls.Add(this.languageButton);
            this.topStrip = new Panel { Dock = DockStyle.Top, Height = 50 };
            // WinForms docks a container's controls starting from the last one added. topRightEnd
            // therefore takes its 90 pixels on the right first, and the Fill topPanel gets the
            // rest.
            this.topStrip.Controls.Add(this.topPanel);
            this.topStrip.Controls.Add(this.topRightEnd);

            this.rightSide = new Panel { Dock = DockStyle.Fill };
            // Docked in reverse order of adding: topStrip takes the top 50 pixels, botPanel the
            // bottom 40, and the two Fill panels share what is left.
            this.rightSide.Controls.Add(this.preview);
            this.rightSide.Controls.Add(this.bigReportPanel);
            this.rightSide.Controls.Add(this.botPanel);
            this.rightSide.Controls.Add(this.topStrip);

            this.leftDock = new LeftDockControl { Dock = DockStyle.Left, Width = 400 };
            // leftDock is added last, so it is laid out first and takes its 400 pixels. rightSide
            // then fills the remaining width.
            this.Controls.Add(this.rightSide);
            this.Controls.Add(this.leftDock);

            // Handlers are attached before the dock picks its first report, so that any event
            // raised by InitFirstReport reaches them. The mode handler is then called directly so
            // the right side matches the dock's starting mode.
            this.InitEvents();
            this.SetColors();
            this.leftDock.InitFirstReport();
            this.LeftDock_ModeChanged(null, EventArgs.Empty);
        }

        #endregion Constructor

        #region Private Methods

        private void InitEvents()
        {
            this.leftDock.SelectedReportChanged += new EventHandler(this.LeftDock_SelectedReportChanged);
            this.leftDock.ModeChanged += new EventHandler(this.LeftDock_ModeChanged);
            this.leftDock.SelectedFolderChanged += new EventHandler(this.LeftDock_SelectedFolderChanged);
            // A mouse-up on a folder goes to the same handler as a folder change. In plate mode,
            // clicking the folder whose plates are already shown rebuilds them, as long as the
            // event's sender is the Folder.
            this.leftDock.FolderMouseUp += new MouseEventHandler(this.LeftDock_SelectedFolderChanged);
            this.bigReportPanel.ReportSelected += new EventHandler(this.BigReportPanel_ReportSelected);
            this.middlePanel.ArrowButtonMouseUp += new EventHandler(this.MiddlePanel_ArrowButtonMouseUp);
            this.middlePanel.CurrentPageChanged += new EventHandler(this.MiddlePanel_CurrentPageChanged);
            this.preview.PageChanged += new EventHandler(this.Preview_PageChanged);
            this.topPanel.ButtonMouseUp += new EventHandler(this.TopPanel_ButtonMouseUp);
            this.topPanel.ButtonExportUp += new EventHandler(this.TopPanel_ButtonExportUp);
            // FitToolbar runs again when the toolbar's size changes, when the window is first
            // shown, and after a language change, because each of these can change which buttons
            // fit.
            this.topPanel.SizeChanged += (s, e) => this.FitToolbar();
            this.Shown += (s, e) => this.FitToolbar();
            UIStyleUtils.LanguageChanged += (s, e) => this.FitToolbar();
            UIStyleUtils.ColorModeChanged += (s, e) => this.SetColors();
        }

        /// <summary>
        /// Runs once from the constructor and again on every colour mode change. It reads the
        /// palette current at that moment.
        /// </summary>
        private void SetColors()
        {
            this.preview.BackColor = UIStyleUtils.Palette.PreviewControlBackColor;
            this.topStrip.BackColor = UIStyleUtils.Palette.TopPanelColor;
            this.topRightEnd.BackColor = UIStyleUtils.Palette.TopPanelColor;
        }

        /// <summary>
        /// Loads the report file, registers the demo data, prepares it and shows it in the preview.
        /// </summary>
        private void ShowReport(ReportStruct reportStruct)
        {
            Model model = Model.GetInstance();
            // The new report is fully loaded, prepared and shown before the old one is disposed.
            // If Load or Prepare throws, report and shownReport keep their previous values.
            Report newReport = new Report();
            // The path is a plain string join, so ReportsFolder must end with a path separator.
            newReport.Load(model.ReportsFolder + reportStruct.File);
            model.RegisterData(newReport);
            // Assigning Preview before Prepare and ShowPrepared sends the prepared pages into this
            // form's control instead of a separate preview window.
            newReport.Preview = this.preview;
            newReport.Prepare();
            newReport.ShowPrepared();
            this.report?.Dispose();
            this.report = newReport;
            this.shownReport = reportStruct;
            // Called directly so the navigator and the delete button reflect the new report's page
            // count straight away.
            this.Preview_PageChanged(null, EventArgs.Empty);
        }

        private void ShowPreview()
        {
            this.bigReportPanel.Visible = false;
            this.preview.Visible = true;
        }

        /// <summary>
        /// Fills the plates with the folder's reports and shows them instead of the preview.
        /// </summary>
        private void ShowPlates(Folder folder)
        {
            // Old plates are cleared first. New PreviewReport controls are built from each
            // report's Struct rather than reusing the folder's own items.
            this.bigReportPanel.Reports.Clear();
            this.bigReportPanel.ReportsFolder = folder;
            foreach (PreviewReport folderReport in folder.Reports)
            {
                PreviewReport plate = new PreviewReport(folderReport.Struct);
                plate.Size = new Size(220, 280);
                plate.StandartTitleSize = new Size(plate.Width, 60);
                plate.Title.Size = plate.StandartTitleSize;
                // The title spans the plate's width at its bottom: 280 - 60 places it at y 220.
                plate.Title.Location = new Point(0, plate.Height - plate.Title.Height);
                this.bigReportPanel.Reports.Add(plate);
            }
            this.bigReportPanel.CenterControls(true);
            this.preview.Visible = false;
            this.bigReportPanel.Visible = true;
        }

        /// <summary>
        /// Small buttons that pass the toolbar's right edge go into the overflow button, and come
        /// back while they fit.
        /// </summary>
        private void FitToolbar()
        {
            // Layout is forced first so that the buttons' Right values match the toolbar's current
            // width before they are compared.
            this.topPanel.PerformLayout();
            while (true)
            {
                // Each pass finds the last SmallTopButton in the collection. While that button
                // ends past the client width, it is moved into the overflow and the search
                // repeats. For example, with a width of 500, a last button ending at 520 is moved,
                // and then the next last one is checked. Controls of other types are never moved.
                SmallTopButton last = null;
                foreach (Control c in this.topPanel.Controls)
                {
                    if (c is SmallTopButton)
                        last = c as SmallTopButton;
                }
                if (last == null || last.Right <= this.topPanel.ClientSize.Width)
                    break;
                this.topPanel.Controls.Remove(last);
                this.moreIcons.AddHideButton(last);
            }

            // Buttons then come back from the overflow one at a time. A button whose Right passes
            // the edge once it is added goes straight back and stops the loop, so the strip keeps
            // only what fits.
            while (this.moreIcons.CanPop)
            {
                IconicButtonBase button = this.moreIcons.Pop();
                this.topPanel.Controls.Add(button);
                if (button.Right > this.topPanel.ClientSize.Width)
                {
                    this.topPanel.Controls.Remove(button);
                    this.moreIcons.AddHideButton(button);
                    break;
                }
            }
        }

        #endregion Private Methods

        #region Event Handlers

        private void LeftDock_SelectedReportChanged(object sender, EventArgs e)
        {
            // Only a PreviewReport sender carries a report; any other sender is ignored.
            PreviewReport selected = sender as PreviewReport;
            if (selected == null)
                return;
            this.ShowReport(selected.Struct);
            this.ShowPreview();
        }

        private void LeftDock_ModeChanged(object sender, EventArgs e)
        {
            // Plates need both plate mode and a selected folder. Otherwise, including at start
            // when no folder is selected, the preview is shown.
            if (this.leftDock.Mode == ViewMode.Plates && this.leftDock.SelectedFolder != null)
                this.ShowPlates(this.leftDock.SelectedFolder);
            else
                this.ShowPreview();
        }

        private void LeftDock_SelectedFolderChanged(object sender, EventArgs e)
        {
            if (this.leftDock.Mode == ViewMode.Plates && sender is Folder)
                this.ShowPlates(sender as Folder);
        }

        private void BigReportPanel_ReportSelected(object sender, EventArgs e)
        {
            PreviewReport plate = sender as PreviewReport;
            this.leftDock.SetSelectedReport(plate);
            // Choosing the plate of the report already shown only switches back to the preview,
            // without preparing the report again.
            if (this.shownReport != plate.Struct)
                this.ShowReport(plate.Struct);
            this.ShowPreview();
        }

        private void MiddlePanel_ArrowButtonMouseUp(object sender, EventArgs e)
        {
            // The arrow's type decides the step: the end arrows jump to the first or last page,
            // and the plain arrows move one page.
            if (sender is LeftEndArrowButton)
                this.preview.First();
            else if (sender is LeftArrowButton)
                this.preview.Prior();
            else if (sender is RightArrowButton)
                this.preview.Next();
            else if (sender is RightEndArrowButton)
                this.preview.Last();
        }

        private void MiddlePanel_CurrentPageChanged(object sender, EventArgs e)
        {
            // The sender must be a CountPageViewer, whose CurrentPage becomes the preview's page.
            this.preview.PageNo = (sender as CountPageViewer).CurrentPage;
        }

        private void Preview_PageChanged(object sender, EventArgs e)
        {
            this.middlePanel.SetReportPages(this.preview.PageNo, this.preview.PageCount);
            this.topPanel.CheckDeleteButtonEnabled(this.preview.PageCount);
        }

        private void TopPanel_ButtonMouseUp(object sender, EventArgs e)
        {
            // Only the designer button works on the report object. Every other button works on the
            // preview's prepared pages.
            if (sender is DesignerTopButton)
                this.report.Design();
            else if (sender is PrintTopButton)
                this.preview.Print();
            else if (sender is OpenTopButton)
                this.preview.Load();
            else if (sender is SendEmailTopButton)
                this.preview.SendEmail();
            else if (sender is FindTopButton)
                this.preview.Find();
            else if (sender is OutlineTopButton)
                this.preview.OutlineVisible = !this.preview.OutlineVisible;
            else if (sender is PageSetupTopButton)
                this.preview.PageSetup();
            else if (sender is EditPageTopButton)
                this.preview.EditPage();
            else if (sender is CopyPageTopButton)
                this.preview.CopyPage();
            else if (sender is DeletePageTopButton)
                this.preview.DeletePage();
            else if (sender is WatermarkTopButton)
                this.preview.EditWatermark();
        }

        /// <summary>
        /// An entry with a type exports through the model; the entry without a type and without
        /// sub-items is the native save; a group does nothing itself.
        /// </summary>
        private void TopPanel_ButtonExportUp(object sender, EventArgs e)
        {
            // The sender must be a ToolStripItemHover. Exports take this.report, the report last
            // shown.
            ToolStripItemHover item = sender as ToolStripItemHover;
            if (item.Type != null)
                Model.GetInstance().OpenExportDialog(item.Type, this.report);
            else if (item.DropDownItems.Count == 0)
                this.preview.Save();
        }

        #endregion Event Handlers
    }
}
