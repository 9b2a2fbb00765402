namespace Demo.Controls.FolderControl
{
    /// <summary>
    /// Plate mode: the folder does not grow; the selected one shows its arrow (its reports are
    /// shown elsewhere).
    /// </summary>
    internal class PlateBehavior : IFolderBehavior
    {
        #region Private Fields

        private readonly Folder folder;

        #endregion Private Fields

        #region Public Methods

        public PlateBehavior(Folder folder)
        {
            this.folder = folder;
        }

        public void Expand(bool switchMode)
        {
            folder.IsSelected = true;
            folder.DrawArrow = true;
        }

        /// <summary>
        /// Collapsing onto itself (a click on the selected folder) keeps it selected.
        /// </summary>
        public void Collapse(Folder newOpenFolder)
        {
            if (newOpenFolder == folder)
                return;

            folder.IsSelected = false;
            folder.DrawArrow = false;
        }

        #endregion Public Methods
    }
}
