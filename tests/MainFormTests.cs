/*
 * Tests a shown MainForm through the controls a user would click. They read private fields such as
 * preview, middlePanel, topPanel, moreIcons, leftDock and bigReportPanel through reflection, and
 * invoke protected OnMouseUp to act as clicks. The preview's page number and count are checked
 * against the CountPageViewer in the middle panel, which must follow the preview. Dispose closes
 * the export dialogs a test opened, resets the left dock's lasting view mode and only hides the
 * window.
 */
using Demo;
using Demo.Controls.BigReportPanelControl;
using Demo.Controls.LeftDock;
using Demo.Controls.ModifiedPreviewControl;
using Demo.Controls.ModifiedPreviewControl.Modules;
using Demo.Controls.ModifiedPreviewControl.Panels;
using Demo.Controls.ModifiedPreviewControl.SingleElements;
using Demo.Controls.PreviewReportControl;
using Demo.DemoModel;
using Demo.Helpers;
using FastReport.Forms;
using FastReport.Preview;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the window does, driven through the controls a user clicks.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            form.Show();
        }

        private T Get<T>(string field) => (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        private PreviewControl Preview => Get<PreviewControl>("preview");
        /// <summary>
        /// The first CountPageViewer among the middle panel's children; First throws if the panel
        /// has none.
        /// </summary>
        private CountPageViewer Navigator => (CountPageViewer)Get<MiddleBotPanel>("middlePanel").Controls.Cast<Control>().First(c => c is CountPageViewer);

        private static void Click(Control control)
        {
            // A left click at (1, 1) delivered straight to the control's protected OnMouseUp.
            control.GetType().GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        // A toolbar button that does not fit the window stands in the more-icons menu.
        private T Button<T>() where T : Control => Get<TopPreviewPanel>("topPanel").Controls.OfType<T>()
            .Concat(((Form)typeof(MoreIconsTopButton).GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Get<MoreIconsTopButton>("moreIcons"))).Controls.OfType<T>()).First();
        private T Arrow<T>() where T : Control => Get<MiddleBotPanel>("middlePanel").Controls.OfType<T>().First();

        public void Dispose()
        {
            // Copied with ToList because closing a form changes Application.OpenForms during the
            // loop.
            foreach (StandInForm dialog in Application.OpenForms.OfType<StandInForm>().ToList())
                dialog.Close();
            Get<LeftDockControl>("leftDock").Mode = ViewMode.Folders;
            // Hidden, not closed: disposed controls stay subscribed to the palette events.
            form.Hide();
        }

        [Fact]
        public void AtStartTheFirstReportIsShownOnPageOne()
        {
            var first = Model.GetInstance().GetFoldertList()[0].Reports[0];

            // The preview's ReportName is the report's FileName.
            Assert.Equal(first.FileName, Preview.Report.ReportName);
            Assert.Equal(1, Preview.PageNo);
            Assert.Equal(1, Navigator.CurrentPage);
            Assert.Equal(Preview.PageCount, Navigator.TotalPages);
        }

        [Fact]
        public void ChoosingAnotherReportShowsIt()
        {
            SelectCatalog();

            Assert.Equal("Catalog", Preview.Report.ReportName);
            // Catalog has five pages.
            Assert.Equal(5, Preview.PageCount);
            Assert.Equal(5, Navigator.TotalPages);
        }

        [Fact]
        public void ArrowsMoveThePreviewAndTheNavigatorFollows()
        {
            SelectCatalog();

            // Next goes to 2, last to 5, previous to 4 and first to 1, with the navigator
            // following.
            Click(Arrow<RightArrowButton>());
            Assert.Equal(2, Preview.PageNo);
            Click(Arrow<RightEndArrowButton>());
            Assert.Equal(5, Preview.PageNo);
            Assert.Equal(5, Navigator.CurrentPage);
            Click(Arrow<LeftArrowButton>());
            Assert.Equal(4, Preview.PageNo);
            Click(Arrow<LeftEndArrowButton>());
            Assert.Equal(1, Preview.PageNo);
        }

        [Fact]
        public void CopyPageAddsAPageAndDeletePageRemovesOne()
        {
            int pages = Preview.PageCount;

            Click(Button<CopyPageTopButton>());
            Assert.Equal(pages + 1, Preview.PageCount);
            Assert.Equal(pages + 1, Navigator.TotalPages);
            Assert.True(Button<DeletePageTopButton>().Enabled);

            Click(Button<DeletePageTopButton>());
            Assert.Equal(pages, Preview.PageCount);
            // Delete stays enabled only while more than one page remains.
            Assert.Equal(pages > 1, Button<DeletePageTopButton>().Enabled);
        }

        [Fact]
        public void ThePdfEntryReachesThePdfExportWithTheShownReport()
        {
            var strip = Button<SaveTopButton>().ContextMenuStrip;
            // The PDF entry is found by its Type, not by its text, so the current locale does not
            // matter.
            var pdf = strip.Items.OfType<ToolStripItemHover>().First(i => i.Type == typeof(FastReport.Export.Pdf.PDFExport));

            pdf.PerformClick();

            // Single: the export opened exactly one dialog titled "PDFExport".
            var dialog = Application.OpenForms.OfType<StandInForm>().Single(f => f.Text == "PDFExport");
            Assert.Contains(dialog.Lines, l => l.Contains(Preview.Report.ReportName));
        }

        [Fact]
        public void ASaveGroupKeepsItsSubMenuOpenWhileTheMenuRepaints()
        {
            var save = Button<SaveTopButton>();
            // Found by the localized group title, so the text follows the current locale.
            var image = save.ContextMenuStrip.Items.OfType<ToolStripItemHover>().First(i => i.Text == FastReport.Utils.Res.Get("Export,ExportGroups,Image"));
            // A menu that lays itself out again on each paint never stops painting, and under Mono
            // closes the sub-menu that is opening; the count ends such a loop.
            int paints = 0;
            save.ContextMenuStrip.Paint += (sender, e) => { if (++paints > 20) save.ContextMenuStrip.Close(); };

            Click(save);
            // One DoEvents pass lets the menu paint and the sub-menu open before the check.
            image.ShowDropDown();
            Application.DoEvents();

            Assert.True(image.DropDown.Visible);
            // Closes the menu so it stays out of the tests that follow.
            save.ContextMenuStrip.Close();
        }

        [Fact]
        public void PlateModeShowsTheFolderReportsAndAPlateShowsItsReport()
        {
            var leftDock = Get<LeftDockControl>("leftDock");
            var plates = Get<BigReportPanel>("bigReportPanel");

            // Plate mode shows the plate panel with the reports of the selected folder, in order.
            leftDock.Mode = ViewMode.Plates;
            Assert.True(plates.Visible);
            Assert.Equal(leftDock.SelectedFolder.Reports.Cast<PreviewReport>().Select(r => r.Name), plates.Reports.Cast<PreviewReport>().Select(r => r.Name));

            // Another folder's plates take the place of the first ones, which are released.
            var shown = plates.Reports.ToList();
            var second = leftDock.Controls.OfType<Demo.Controls.FolderControl.FolderView>().First().Folders[1];
            leftDock.SelectedFolder = second;
            Assert.Equal(second.Reports.Select(r => r.Name), plates.Reports.Select(r => r.Name));
            // The plates replaced by the new folder's plates are all disposed.
            Assert.All(shown, plate => Assert.True(plate.IsDisposed));

            PreviewReport last = plates.Reports[plates.Reports.Count - 1];
            // Choosing a plate hides the plate panel and shows that report in the preview. The
            // left dock selects the report with the same Struct.
            last.SetSelected();
            Assert.False(plates.Visible);
            Assert.Equal(last.Name, Preview.Report.ReportName);
            Assert.Same(last.Struct, leftDock.SelectedReport.Struct);
        }

        private void SelectCatalog()
        {
            var leftDock = Get<LeftDockControl>("leftDock");
            // Selects by Struct through a new PreviewReport, the same way the left dock matches
            // reports.
            leftDock.SetSelectedReport(new PreviewReport(FindStruct(leftDock, "Catalog")));
        }

        private static ReportStruct FindStruct(LeftDockControl leftDock, string name)
        {
            var view = leftDock.Controls.OfType<Demo.Controls.FolderControl.FolderView>().First();
            // First throws if no report of that name is found.
            return view.Folders.Cast<Demo.Controls.FolderControl.Folder>().SelectMany(f => f.Reports.Cast<PreviewReport>()).First(r => r.Name == name).Struct;
        }
    }
}
