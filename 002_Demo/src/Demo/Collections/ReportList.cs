using System;
using System.Collections;
using System.Collections.Generic;
using Demo.Controls.PreviewReportControl;

namespace Demo.Collections
{
    /// <summary>
    /// List of report previews that tells its owner about each change.
    /// </summary>
    internal class ReportList : IEnumerable<PreviewReport>
    {
        #region Private Fields

        private readonly List<PreviewReport> reports = new List<PreviewReport>();

        #endregion Private Fields

        #region Events

        /// <summary>
        /// Raised after a report is added, with the report as sender.
        /// </summary>
        public event EventHandler ReportAdded;
        /// <summary>
        /// Raised after a report is removed, with its former index (boxed) as sender.
        /// </summary>
        public event EventHandler ReportRemoved;
        /// <summary>
        /// Raised after the list is cleared.
        /// </summary>
        public event EventHandler ItemsClear;

        #endregion Events

        #region Public Properties

        public int Count => reports.Count;

        public PreviewReport this[int index] => reports[index];

        #endregion Public Properties

        #region Public Methods

        public void Add(PreviewReport report)
        {
            reports.Add(report);
            ReportAdded?.Invoke(report, EventArgs.Empty);
        }

        public void RemoveAt(int index)
        {
            reports.RemoveAt(index);
            ReportRemoved?.Invoke(index, EventArgs.Empty);
        }

        public void Clear()
        {
            reports.Clear();
            ItemsClear?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<PreviewReport> GetEnumerator()
        {
            return reports.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion Public Methods
    }
}
