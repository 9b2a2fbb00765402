/*
 * Tests a LeftDockControl hosted in a shown form. They reach its private folder view, search box,
 * mode switcher and scroll bar through reflection, and invoke protected mouse handlers to act as
 * clicks and drags. Opening and closing folders is animated on timers, so tests poll the state
 * with WaitFor, which pumps the message loop, before asserting. The view mode is kept between
 * switcher instances: a new ViewModeSwitcherButton restores Plates after a test chose it. For that
 * reason Dispose puts the mode back to Folders before the next test builds its dock.
 */
using Demo.Collections;
using Demo.Controls.Bars;
using Demo.Controls.FolderControl;
using Demo.Controls.LeftDock;
using Demo.Controls.LeftDockControl;
using Demo.Controls.LeftDockControl.SwitchModeControl;
using Demo.Controls.PreviewReportControl;
using Demo.DemoModel;
using Demo.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The left dock as the program builds it, in a shown window, over the shipped reports.xml.
    /// </summary>
    public class LeftDockTests : IDisposable
    {
        /// <summary>
        /// DraggingTheThumbScrollsTheFoldersInProportion lowers this height to 300 before it checks
        /// that the scroll bar paints.
        /// </summary>
        private readonly Form form = new Form { Size = new Size(420, 600) };
        private readonly LeftDockControl dock = new LeftDockControl { Dock = DockStyle.Fill };

        public LeftDockTests()
        {
            form.Controls.Add(dock);
            // Showing the form creates the window handles that layout, painting and the animation
            // timers work on.
            form.Show();
        }

        public void Dispose()
        {
            // The chosen mode outlives this dock, so it is reset here; otherwise a test that
            // switched to Plates would change the starting mode of every later test.
            dock.Mode = ViewMode.Folders;
            form.Dispose();
        }

        /// <summary>
        /// Reads a private instance field of the dock by name. A field name that does not exist
        /// makes GetField return null, and the call then throws NullReferenceException.
        /// </summary>
        private T Get<T>(string field) => (T)typeof(LeftDockControl).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dock);
        private FolderView View => Get<FolderView>("folderView1");
        /// <summary>
        /// The search runs as soon as Text is set: tests read the rebuilt folder list right after
        /// this call, without pumping messages.
        /// </summary>
        private void TypeRequest(string request) => Get<SearchControl>("searchControl1").SearchRequest.Text = request;

        /// <summary>
        /// Calls a protected mouse handler directly, with the left button, one click, x fixed at 8
        /// and the given y, so no real mouse input is needed.
        /// </summary>
        private static void Mouse(Control control, string handler, int y) => control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 8, y, 0) });

        // Runs the animations' timers until the condition holds, for at most 5 s.
        private static void WaitFor(Func<bool> done)
        {
            // After 5 s the loop simply stops without failing; the assertion that follows reports
            // any state that was never reached.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Selected and expanded, and grown at least to the bottom of its first report inside the
        /// reports panel. The folder must have at least one report, or Reports[0] throws.
        /// </summary>
        private static bool Open(Folder folder) => folder.IsSelected && folder.IsExpanded && folder.Height >= folder.ReportsPanel.Top + folder.Reports[0].Bottom;
        /// <summary>
        /// A closed folder has shrunk back to exactly the height of its title.
        /// </summary>
        private static bool Closed(Folder folder) => !folder.IsSelected && folder.Height == folder.FolderTitle.Height;

        [Fact]
        public void FoldersComeFromReportsXmlAndTheFirstReportIsSelectedAtStart()
        {
            var folders = Model.GetInstance().GetFoldertList();
            // Folder and report names must match the model in the same order.
            Assert.Equal(folders.Select(f => f.FolderName), View.Folders.Select(f => f.Name));
            Assert.Equal(folders.SelectMany(f => f.Reports).Select(r => r.FileName), View.Folders.SelectMany(f => f.Reports).Select(r => r.Name));
            // The view's child controls are exactly its folders, in the same order, with nothing
            // else among them.
            Assert.Equal(View.Folders, View.Controls.Cast<Control>());

            object selected = null;
            // The handler keeps the sender, which is expected to be the selected report itself.
            dock.SelectedReportChanged += (s, e) => selected = s;
            dock.InitFirstReport();
            WaitFor(() => Open(View.Folders[0]));

            Assert.True(Open(View.Folders[0]) && View.Folders[0].Reports[0].IsSelected);
            Assert.Same(View.Folders[0].Reports[0], selected);
        }

        [Fact]
        public void ClickingAnotherFolderOpensItAndClosesTheOpenOne()
        {
            dock.InitFirstReport();
            // Needs at least two folders in the shipped data.
            Folder first = View.Folders[0], second = View.Folders[1];

            // y = 8 falls within the folder's title.
            Mouse(second, "OnMouseUp", 8);
            WaitFor(() => Open(second) && Closed(first));

            Assert.True(Open(second) && Closed(first));
            Assert.Same(second, dock.SelectedFolder);
        }

        [Fact]
        public void SearchPutsTheMatchesFirstAndAnEmptyRequestRestoresTheFolders()
        {
            dock.InitFirstReport();
            Folder first = View.Folders[0];
            int count = View.Folders.Count;
            // The model's matches for the request, compared in lower case, in folder order. Typing
            // "LIST" in capitals therefore checks that the search ignores case.
            var matches = Model.GetInstance().GetFoldertList().SelectMany(f => f.Reports).Select(r => r.FileName).Where(n => n.ToLower().Contains("list"));

            TypeRequest("LIST");
            // The search folder is put in front as soon as the text changes.
            Folder search = View.Folders[0];
            WaitFor(() => Open(search) && Closed(first));

            Assert.Equal("Search", search.Name);
            Assert.Same(search, View.Controls[0]);
            Assert.Equal(matches, search.Reports.Select(r => r.Name));

            TypeRequest("");
            // Clearing the request removes the search folder and opens again the folder that was
            // open before the search.
            WaitFor(() => Open(first));

            Assert.Equal(count, View.Folders.Count);
            Assert.Same(first, View.Controls[0]);
            Assert.True(Open(first));
        }

        [Fact]
        public void ARequestMatchingNothingLeavesTheFoldersAsTheyWere()
        {
            // Before any folder was opened there is none to open again.
            TypeRequest("zzz");
            // No folder is selected before InitFirstReport, and a request with no match selects
            // none.
            Assert.All(View.Folders, f => Assert.False(f.IsSelected));
            TypeRequest("");

            dock.InitFirstReport();
            // Snapshot of the child order, so the tests can check that failed searches leave it
            // unchanged.
            var folders = View.Controls.Cast<Control>().ToList();

            TypeRequest("zzz");
            WaitFor(() => Open(View.Folders[0]));
            Assert.Equal(folders, View.Controls.Cast<Control>());
            Assert.True(Open(View.Folders[0]));

            // Typing on from a request with matches drops the search folder again.
            TypeRequest("list");
            // "listzzz" matches nothing, so the search folder that "list" added is removed.
            TypeRequest("listzzz");
            WaitFor(() => Open(View.Folders[0]));
            Assert.Equal(folders, View.Controls.Cast<Control>());
            Assert.True(Open(View.Folders[0]));
        }

        [Fact]
        public void PlatesSelectFoldersWithoutOpeningThemAndTheModeIsRestored()
        {
            dock.InitFirstReport();
            Folder first = View.Folders[0];

            // One click on the switcher turns the dock to Plates mode.
            Mouse(Get<ViewModeSwitcherButton>("modeSwitcher"), "OnMouseUp", 8);
            Mouse(first, "OnMouseUp", 8);
            // In plate mode a clicked folder stays at title height and shows its arrow instead of
            // opening.
            WaitFor(() => first.Height == first.FolderTitle.Height && first.DrawArrow);

            Assert.Equal(ViewMode.Plates, dock.Mode);
            Assert.All(View.Folders, f => Assert.IsType<PlateBehavior>(f.Behavior));
            Assert.True(first.IsSelected && !first.IsExpanded && first.Height == first.FolderTitle.Height);

            // A fresh switcher reads back the mode saved by the click above.
            ViewModeSwitcherButton restored = new ViewModeSwitcherButton();
            restored.RestoreViewMode();
            Assert.Equal(ViewMode.Plates, restored.Mode);
        }

        [Fact]
        public void SetSelectedReportSelectsTheMatchingReportOfAnotherFolderOnce()
        {
            dock.InitFirstReport();
            // Needs a third folder with at least two reports.
            PreviewReport target = View.Folders[2].Reports[1];
            var raised = new List<object>();
            dock.SelectedReportChanged += (s, e) => raised.Add(s);

            // A new PreviewReport over the same Struct: the dock finds the report by its Struct,
            // not by reference. It raises SelectedReportChanged exactly once, with the existing
            // report as sender.
            dock.SetSelectedReport(new PreviewReport(target.Struct));
            WaitFor(() => Open(View.Folders[2]) && Closed(View.Folders[0]));

            Assert.Equal(new object[] { target }, raised);
            Assert.True(target.IsSelected && !View.Folders[0].Reports[0].IsSelected);
            Assert.True(Open(View.Folders[2]) && Closed(View.Folders[0]));
        }

        [Fact]
        public void DraggingTheThumbScrollsTheFoldersInProportion()
        {
            form.Height = 300;
            dock.InitFirstReport();
            WaitFor(() => Open(View.Folders[0]));
            FlatScrollBar bar = Get<FlatScrollBar>("flatScrollBar1");
            Assert.True(bar.IsPainting);
            // The highest Value the thumb can reach. For example, Maximum 1000 and LargeChange 300
            // give 701.
            int last = bar.Maximum - bar.LargeChange + 1;
            int scrolled = 0;
            bar.Scroll += (s, e) => scrolled++;

            // The press at y = 1 lands on the thumb, which is at the top while Value is 0.
            Mouse(bar, "OnMouseDown", 1);
            // Moving by half of the free track should give about half of the highest value, with
            // one unit of rounding either way. For example, a height of 280 and a thumb of 80 move
            // to y = 101, so Value is about 350 when the highest value is 701.
            Mouse(bar, "OnMouseMove", 1 + (bar.Height - bar.ThumbHeight) / 2);
            Assert.InRange(bar.Value, last / 2 - 1, last / 2 + 1);
            // The folder view scrolls together with the bar.
            Assert.Equal(bar.Value, View.VerticalScroll.Value);

            // Dragging far below the bar stops at the highest value. The press, two moves and the
            // release raise two Scroll events in all.
            Mouse(bar, "OnMouseMove", bar.Height * 2);
            Mouse(bar, "OnMouseUp", bar.Height * 2);
            Assert.Equal(last, bar.Value);
            Assert.Equal(2, scrolled);
        }

        [Fact]
        public void RemovingOrClearingAFoldersReportsTakesTheirPreviewsAway()
        {
            // Runs without InitFirstReport: only the report collection and its panel are involved.
            Folder folder = View.Folders[0];
            var children = folder.Controls.Cast<Control>().ToList();

            // Needs at least two reports. Removing a report drops its preview from the reports
            // panel, and the folder's own child controls stay as they were.
            folder.Reports.RemoveAt(1);
            Assert.Equal(folder.Reports, folder.ReportsPanel.Controls.Cast<Control>());
            Assert.Equal(children, folder.Controls.Cast<Control>());

            folder.Reports.Clear();
            Assert.Empty(folder.ReportsPanel.Controls);
        }

        [Fact]
        public void ReportListRaisesReportRemovedWithTheIndex()
        {
            // A ReportList on its own, not attached to any folder.
            ReportList list = new ReportList();
            PreviewReport a = View.Folders[0].Reports[0], b = View.Folders[0].Reports[1];
            list.Add(a);
            list.Add(b);
            object removed = null;
            list.ReportRemoved += (s, e) => removed = s;

            list.RemoveAt(0);

            // The event's sender is the removed index, boxed, and not the list.
            Assert.Equal(0, removed);
            Assert.Equal(new[] { b }, list);
        }
    }
}
