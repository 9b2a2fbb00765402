/*
 * Builds the left dock: a folder tree, a search box, a view-mode switch and a custom scroll bar
 * kept in step with the tree's own vertical scroll. Events from the folder view are re-raised so
 * the host form can react to them. A search collects matching reports into a temporary folder
 * named "Search" at index 0 and removes it when the request is cleared. Three fields carry state
 * between searches: whether that folder is present, how many folders existed before any search,
 * and which folder was selected before searching began. Switching the view mode swaps the
 * behaviour object of every folder.
 */
using Demo.Controls.Bars;
using Demo.Controls.FolderControl;
using Demo.Controls.LeftDockControl.SwitchModeControl;
using Demo.Controls.PreviewReportControl;
using Demo.DemoModel;
using Demo.Helpers;
using FastReport;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Demo.Controls.LeftDock
{
    internal partial class LeftDockControl : UserControl, IAbleChangeProperties
    {
        #region Private Fields

        /// <summary>
        /// True while the temporary Search folder sits at index 0 of the folder list.
        /// </summary>
        private bool searchFolderAdded;
        /// <summary>
        /// Folder count right after the initial load. A larger control count later means a Search
        /// folder is present.
        /// </summary>
        private int totalFolders;
        /// <summary>
        /// The folder to re-expand once a search is cleared or finds nothing.
        /// </summary>
        private Folder folderBeforeSearch;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Hidden from designer serialization because SetColors assigns the back colour from the
        /// palette at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get => base.BackColor; set => base.BackColor = value; }

        /// <summary>
        /// Selection lives in the folder view; these properties only pass it through.
        /// </summary>
        public Folder SelectedFolder { get => folderView1.SelectedFolder; set => folderView1.SelectedFolder = value; }
        public PreviewReport SelectedReport { get => folderView1.SelectedReport; 
            set => folderView1.SelectedReport = value; }

        public Demo.Helpers.ViewMode Mode { get => modeSwitcher.Mode; set => modeSwitcher.Mode = value; }

        #endregion Public Properties

        #region Events

        public event System.EventHandler ModeChanged;
        public event System.EventHandler SelectedReportChanged;
        public event System.EventHandler SelectedFolderChanged;
        public event System.Windows.Forms.MouseEventHandler FolderMouseUp;

        #endregion Events

        #region Constructors

        /// <summary>
        /// Initializes the new instance of the LeftDockControl.
        /// </summary>
        public LeftDockControl()
        {
            // The designer must create the child controls before InitEvents subscribes to their
            // events.
            this.InitializeComponent();
            this.InitEvents();
            this.SetColors();

            // Folder expand and collapse animations change the tree's height, so the scroll bar is
            // resynced when one finishes.
            Animation.EndAnimation += new System.EventHandler(this.Animation_EndAnimation);
            UIStyleUtils.ColorModeChanged += new System.EventHandler(this.UIStyleUtils_ColorModeChanged);
            this.searchFolderAdded = false;
            // ModeSwitcher_ModeChanged only acts on folders that already exist, so folders are
            // loaded before the saved view mode is restored.
            this.InitFolders();
            this.modeSwitcher.RestoreViewMode();

            GC.Collect();
        }

        private void Animation_EndAnimation(object sender, System.EventArgs e)
        {
            if (sender is Folder)
            {
                this.FolderView1_SizeChanged(null, EventArgs.Empty);
            }
        }

        #endregion Constructor

        #region IAbleChangeProperties

        public void Localize()
        {
        }

        public void SetColors()
        {
            this.BackColor = UIStyleUtils.Palette.LeftDockColor;
            this.modeSwitcher.BackColor = UIStyleUtils.Palette.LeftDockColor;
            this.Invalidate();
        }

        #endregion

        #region Public Voids

        public void InitFirstReport()
        {
            // This expects at least one folder whose first report exists; an empty model makes
            // this index out of range.
            this.folderView1.Folders[0].Expand(false);
            this.folderView1.Folders[0].Reports[0].SetSelected();
        }

        public void InitFolders()
        {
            foreach (FolderStruct item in Model.GetInstance().GetFoldertList())
            {
                Folder folder = new Folder(item);
                this.folderView1.Folders.Add(folder);
            }

            // Recorded before any search, so it counts only the model's folders.
            this.totalFolders = this.folderView1.Controls.Count;
        }

        /// <summary>
        /// Finds the first report in folder order whose Struct equals the given one and selects it.
        /// A null argument or no match leaves the selection unchanged.
        /// </summary>
        public void SetSelectedReport(PreviewReport selectedReport)
        {
            if (selectedReport == null)
            {
                return;
            }

            foreach (Folder folder in folderView1.Folders)
            {
                foreach (PreviewReport report in folder.Reports)
                {
                    if (report.Struct == selectedReport.Struct)
                    {
                        folderView1.SelectedReport = report;
                        return;
                    }
                }
            }
        }

        #endregion Public Voids

        #region Private Voids

        // Subscribed methods -----------------
        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            this.SetColors();
        }

        /// <summary>
        /// Inits event on subscribed events.
        /// </summary>
        private void InitEvents()
        {
            this.Load += new System.EventHandler(this.LeftDockControl_Load);
            // Expanding or collapsing a folder changes the tree height, and the same resync
            // handler as for size changes updates the scroll bar.
            this.folderView1.ExpandOrCollapse += new System.EventHandler(this.FolderView1_SizeChanged);
            this.folderView1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.FolderView1_MouseWheel);
            this.folderView1.SelectedReportChanged += new System.EventHandler(this.FolderView1_SelectedReportChanged);
            this.flatScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.FlatScrollBar1_Scroll);
            this.folderView1.SelectedFolderChanged += new System.EventHandler(this.FolderView1_SelectedFolderChanged);
            this.folderView1.FolderMouseUp += new System.Windows.Forms.MouseEventHandler(this.FolderView1_FolderMouseUp);
            // Resizing the dock also changes the visible height, so it runs the same scroll bar
            // resync.
            this.SizeChanged += new System.EventHandler(this.FolderView1_SizeChanged);
            // The folder view is as wide as the dock and overlaps the scroll bar's column, so the
            // bar is kept on top.
            flatScrollBar1.BringToFront();
            this.searchControl1.RequestChanged += new System.EventHandler(this.SearchControl1_RequestChanged);
        }

        private void FolderView1_FolderMouseUp(object sender, MouseEventArgs e)
        {
            this.FolderMouseUp?.Invoke(sender, e);
        }

        private void FolderView1_SelectedFolderChanged(object sender, EventArgs e)
        {
            this.SelectedFolderChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Changes view mode.
        /// </summary>
        private void ModeSwitcher_ModeChanged(object sender, EventArgs e)
        {
            // Each folder gets a new behaviour object. Folders mode shows the expand arrow in the
            // title, and any other mode uses plates with no arrow.
            foreach (Folder folder in this.folderView1.Folders)
            {
                if (this.Mode == ViewMode.Folders)
                {
                    folder.FolderTitle.DrawArrow = true;
                    folder.FolderTitle.Invalidate();
                    folder.SwitchBehavior(new FolderBehaivor(folder));
                    continue;
                }

                folder.FolderTitle.DrawArrow = false;
                folder.FolderTitle.Invalidate();
                folder.SwitchBehavior(new PlateBehavior(folder));
            }

            this.ModeChanged?.Invoke(sender, e);
        }

        private void FolderView1_SelectedReportChanged(object sender, EventArgs e)
        {
            this.SelectedReportChanged?.Invoke(sender, e);
        }

        #region Search

        /// <summary>
        /// Calls on search request changed.
        /// </summary>
        private void SearchControl1_RequestChanged(object sender, EventArgs e)
        {
            // The search control passes its request text as the sender's string form.
            if(sender.ToString() == string.Empty)
            {
                // An extra control beyond the initial folder count means the Search folder is
                // present at index 0.
                if(this.folderView1.Controls.Count > this.totalFolders)
                {
                    this.folderView1.Folders.RemoveAt(0);
                }

                this.searchFolderAdded = false;
                if (this.folderBeforeSearch != null)
                {
                    this.folderBeforeSearch.Expand(false);
                }
                return;
            }

            //backup selected folder
            if (this.SelectedFolder?.Name != "Search")
            {
                this.folderBeforeSearch = this.SelectedFolder;
            }

            // The request is lower-cased here and report names are lower-cased in DoSearch, so
            // matching ignores case.
            this.DoSearch(sender.ToString().ToLower());
        }

        /// <summary>
        /// Searches reports in search request.
        /// </summary>
        private void DoSearch(string request)
        {
            if (searchFolderAdded)
            {
                // Collapses the previous results before they are rebuilt.
                folderView1.Folders[0].Collapse(this.folderView1.Folders[0]);
            }

            Helpers.WindowInfo.Dispatcher.Invoke(() =>
            {
                // The search box is disabled while the folder list is rebuilt and enabled again on
                // both exit paths.
                this.searchControl1.Enabled = false;
                FolderStruct folder = new FolderStruct();
                // With a Search folder present, i starts at 0 so the first folder (the old
                // results) is skipped. Example: for folders [Search, A, B], only A and B are
                // scanned. Without one, i starts at 1 and nothing is skipped.
                int i = searchFolderAdded ? 0 : 1;
                foreach (Folder f in folderView1.Folders)
                {
                    if (i == 0)
                    {
                        i = 1;
                        continue;
                    }

                    foreach (PreviewReport report in f.Reports)
                    {
                        if (report.Name.ToLower().Contains(request))
                        {
                            // Matching is a substring test on the report name. A report whose name
                            // matches in two folders is added twice.
                            folder.Reports.Add(report.Struct);
                        }
                    }
                }

                // No matches: the old results are dropped, the previous folder is expanded again
                // and focus returns to the search box.
                if (folder.Reports.Count == 0)
                {
                    this.searchControl1.Enabled = true;
                    this.folderView1.Folders[0].Collapse(this.folderBeforeSearch);
                    if (this.searchFolderAdded)
                        this.folderView1.Folders.RemoveAt(0);
                    this.searchFolderAdded = false;
                    this.folderBeforeSearch?.Expand(false);
                    this.ActiveControl = this.searchControl1.SearchRequest;
                    return;
                }

                // This name is what SearchControl1_RequestChanged checks to recognise the results
                // folder.
                folder.FolderName = "Search";
                folder.Description = "This folder contains search results.";
                Folder searchFolder;
                if (!searchFolderAdded)
                {
                    searchFolder = new Folder(folder);
                    this.folderView1.Folders.Insert(searchFolder, 0);
                }
                else
                {
                    // Existing results are replaced with a new folder built from the new matches,
                    // not updated in place.
                    this.folderView1.Folders.RemoveAt(0);
                    searchFolder = new Folder(folder);
                    this.folderView1.Folders.Insert(searchFolder, 0);
                }

                // Mode behaviour is applied only when the mode changes, so a new Search folder has
                // to be given plate behaviour here.
                if (Mode == ViewMode.Plates)
                {
                    this.folderView1.Folders[0].SwitchBehavior(new PlateBehavior(folderView1.Folders[0]));
                }

                (this.folderView1.Controls[0] as Folder).Expand(false);
                this.searchFolderAdded = true;
                this.searchControl1.Enabled = true;
                this.ActiveControl = this.searchControl1.SearchRequest;

            });
        }

        #endregion Search

        #region Folder view and scroll bar events

        private void LeftDockControl_Load(object sender, System.EventArgs e)
        {
            // Syncs the scroll bar once the dock is first shown. The handler ignores its
            // arguments, so passing null is enough.
            this.FolderView1_SizeChanged(null, null);
        }

        private void FolderView1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A wheel scroll moves the folder view directly, so the custom bar copies its position
            // afterwards.
            flatScrollBar1.Value = this.folderView1.VerticalScroll.Value;
            flatScrollBar1.Invalidate();
        }

        private void FolderView1_SizeChanged(object sender, System.EventArgs e)
        {
            // The custom bar mirrors the folder view's range and position only while that view
            // needs vertical scrolling; otherwise it stops painting.
            if (this.folderView1.VerticalScrollVisible)
            {
                flatScrollBar1.IsPainting = true;
                flatScrollBar1.Maximum = this.folderView1.VerticalScroll.Maximum;
                flatScrollBar1.Minimum = this.folderView1.VerticalScroll.Minimum;
                flatScrollBar1.LargeChange = this.folderView1.VerticalScroll.LargeChange;
                float docHeight = this.folderView1.DisplayRectangle.Height;
                // Thumb length is the bar height times the visible share of the content. Example:
                // bar 470 px over 940 px of content gives 470 × 0.5 = 235. docHeight is a float,
                // so the ratio is not truncated to 0.
                this.flatScrollBar1.ThumbHeight = (int)(this.flatScrollBar1.Height * (this.flatScrollBar1.Height / docHeight));
                this.flatScrollBar1.Value = this.folderView1.VerticalScroll.Value;
                this.flatScrollBar1.Invalidate();
                return;
            }

            this.flatScrollBar1.IsPainting = false;
            this.flatScrollBar1.Invalidate();
        }

        private void FlatScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Scrolling the custom bar drives the folder view, the reverse of the wheel sync
            // above.
            this.folderView1.VerticalScroll.Value = this.flatScrollBar1.Value;
        }

        #endregion

        #endregion Private Voids
    }
}
