namespace Demo.Controls.FolderControl
{
    /// <summary>
    /// What opening and closing a folder does in the current view mode.
    /// </summary>
    internal interface IFolderBehavior
    {
        /// <summary>
        /// Opens the folder. switchMode is true right after the behaviour was switched.
        /// </summary>
        void Expand(bool switchMode);

        /// <summary>
        /// Closes the folder because newOpenFolder opens (the folder itself when it is clicked
        /// again, null when the behaviour is switched).
        /// </summary>
        void Collapse(Folder newOpenFolder);
    }
}
