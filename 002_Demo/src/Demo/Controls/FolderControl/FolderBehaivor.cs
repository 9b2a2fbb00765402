using System;
using Demo.Helpers;

namespace Demo.Controls.FolderControl
{
    /// <summary>
    /// Folder mode: an open folder grows to show its description and reports, a closed one
    /// shrinks back to its title.
    /// </summary>
    internal class FolderBehaivor : IFolderBehavior
    {
        #region Private Fields

        private const int Step = 30;
        private const int Interval = 10;

        private readonly Folder folder;

        #endregion Private Fields

        #region Public Methods

        public FolderBehaivor(Folder folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// Grows the folder to the bottom of its reports panel (title, description and reports).
        /// Right after a mode switch the height is set at once.
        /// </summary>
        public void Expand(bool switchMode)
        {
            folder.IsExpanded = true;
            folder.IsSelected = true;
            folder.UpdateFolderSize();
            ResizeFolder(folder.ReportsPanel.Top + folder.PanelBottom.Height, switchMode);
        }

        public void Collapse(Folder newOpenFolder)
        {
            folder.IsExpanded = false;
            folder.IsSelected = false;
            ResizeFolder(folder.FolderTitle.Height, false);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Animates the height. At once is a single step over the whole distance, made before the
        /// call returns; either way Animation.EndAnimation follows.
        /// </summary>
        private void ResizeFolder(int height, bool atOnce)
        {
            int step = atOnce ? Math.Abs(height - folder.Height) : Step;
            new Animation().Animate(folder, height, step, Interval, AnimationType.Height, atOnce);
        }

        #endregion Private Methods
    }
}
