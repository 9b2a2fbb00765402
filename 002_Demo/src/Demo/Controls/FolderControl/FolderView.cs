using System;
using System.ComponentModel;
using System.Windows.Forms;
using Demo.Collections;
using Demo.Controls.PreviewReportControl;

namespace Demo.Controls.FolderControl
{
    /// <summary>
    /// The scrolling list of folders in the left dock. One folder is open at a time and one
    /// report is selected across all folders.
    /// </summary>
    internal class FolderView : FlowLayoutPanel
    {
        #region Private Fields

        /// <summary>
        /// Width kept free at the right for the scroll bar.
        /// </summary>
        private const int ScrollBarWidth = 17;

        private Folder selectedFolder;
        private PreviewReport selectedReport;

        #endregion Private Fields

        #region Events

        /// <summary>
        /// Raised when a folder has opened or closed.
        /// </summary>
        public event EventHandler ExpandOrCollapse;
        public event EventHandler SelectedFolderChanged;
        public event EventHandler SelectedReportChanged;
        public event MouseEventHandler FolderMouseUp;

        #endregion Events

        #region Public Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FolderList Folders { get; }

        /// <summary>
        /// The folder opened last. Setting a folder opens it; null forgets the selection.
        /// </summary>
        public Folder SelectedFolder
        {
            get => selectedFolder;
            set
            {
                if (value == null)
                    selectedFolder = null;
                else
                    value.Expand(false);
            }
        }

        /// <summary>
        /// Setting a report of any folder opens its folder and selects it, which raises
        /// SelectedReportChanged once. Null deselects the selected report.
        /// </summary>
        public PreviewReport SelectedReport
        {
            get => selectedReport;
            set
            {
                if (value == null)
                {
                    if (selectedReport != null)
                        selectedReport.IsSelected = false;
                    selectedReport = null;
                    return;
                }

                foreach (Folder folder in Folders)
                {
                    foreach (PreviewReport report in folder.Reports)
                    {
                        if (report == value)
                        {
                            folder.Expand(false);
                            report.SetSelected();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the folders are taller than the view.
        /// </summary>
        public bool VerticalScrollVisible => DisplayRectangle.Height > ClientSize.Height;

        #endregion Public Properties

        #region Public Methods

        public FolderView()
        {
            DoubleBuffered = true;
            Folders = new FolderList(this);
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Folder folder = (Folder)e.Control;
            FitWidth(folder);
            folder.PreviewExpand += Folder_PreviewExpand;
            folder.AfterExpand += Folder_AfterExpand;
            folder.AfterCollapse += Folder_AfterCollapse;
            folder.SelectedReportChanged += Folder_SelectedReportChanged;
            folder.MouseUp += Folder_MouseUp;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            Folder folder = (Folder)e.Control;
            folder.PreviewExpand -= Folder_PreviewExpand;
            folder.AfterExpand -= Folder_AfterExpand;
            folder.AfterCollapse -= Folder_AfterCollapse;
            folder.SelectedReportChanged -= Folder_SelectedReportChanged;
            folder.MouseUp -= Folder_MouseUp;
            if (selectedFolder == folder)
                selectedFolder = null;
            base.OnControlRemoved(e);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            foreach (Folder folder in Folders)
                FitWidth(folder);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Makes the folder as wide as the view less the scroll bar.
        /// </summary>
        private void FitWidth(Folder folder)
        {
            folder.Width = Width - ScrollBarWidth - folder.Margin.Horizontal;
            // The arrow is anchored to the right edge, but a slide started before the resize
            // (Folder.Init hides the arrow with one) still ends at the old edge. Sliding it again
            // to its state ends it at the new one.
            folder.DrawArrow = folder.DrawArrow;
        }

        /// <summary>
        /// Closes every other open folder before the folder opens.
        /// </summary>
        private void Folder_PreviewExpand(object sender, EventArgs e)
        {
            foreach (Folder folder in Folders)
            {
                if (folder != sender && folder.IsSelected)
                    folder.Collapse((Folder)sender);
            }
        }

        private void Folder_AfterExpand(object sender, EventArgs e)
        {
            selectedFolder = (Folder)sender;
            SelectedFolderChanged?.Invoke(sender, e);
            ExpandOrCollapse?.Invoke(sender, e);
        }

        private void Folder_AfterCollapse(object sender, EventArgs e)
        {
            ExpandOrCollapse?.Invoke(sender, e);
        }

        /// <summary>
        /// The folder has already deselected its own previous report; one selected in another
        /// folder is deselected here.
        /// </summary>
        private void Folder_SelectedReportChanged(object sender, EventArgs e)
        {
            if (selectedReport != null && selectedReport != sender)
                selectedReport.IsSelected = false;
            selectedReport = (PreviewReport)sender;
            SelectedReportChanged?.Invoke(sender, e);
        }

        private void Folder_MouseUp(object sender, MouseEventArgs e)
        {
            FolderMouseUp?.Invoke(sender, e);
        }

        #endregion Private Methods
    }
}
