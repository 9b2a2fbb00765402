using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Demo.Controls.FolderControl;

namespace Demo.Collections
{
    /// <summary>
    /// The folders of a view. Each change is made to the view's Controls too, so the controls keep
    /// the order of the list.
    /// </summary>
    internal class FolderList : IEnumerable<Folder>
    {
        #region Private Fields

        private readonly List<Folder> folders = new List<Folder>();
        private readonly Control owner;

        #endregion Private Fields

        #region Public Properties

        public int Count => folders.Count;

        public Folder this[int index] => folders[index];

        #endregion Public Properties

        #region Public Methods

        public FolderList(Control owner)
        {
            this.owner = owner;
        }

        public void Add(Folder folder)
        {
            folders.Add(folder);
            owner.Controls.Add(folder);
        }

        public void Insert(Folder folder, int index)
        {
            folders.Insert(index, folder);
            // Controls.Add appends, so the folder is then moved to its place.
            owner.Controls.Add(folder);
            owner.Controls.SetChildIndex(folder, index);
        }

        public void RemoveAt(int index)
        {
            Folder folder = folders[index];
            folders.RemoveAt(index);
            owner.Controls.Remove(folder);
        }

        public IEnumerator<Folder> GetEnumerator()
        {
            return folders.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion Public Methods
    }
}
