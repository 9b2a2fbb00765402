using System;
using System.Windows.Forms;

namespace Demo.Helpers
{
    /// <summary>
    /// Gives access to the thread of the program's window.
    /// </summary>
    internal static class WindowInfo
    {
        public static WindowDispatcher Dispatcher { get; } = new WindowDispatcher();

        internal class WindowDispatcher
        {
            /// <summary>
            /// Runs the action on the thread of the first open window, or at once when there is no
            /// window or the caller is already on its thread.
            /// </summary>
            public void Invoke(Action action)
            {
                Form window = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                if (window != null && window.InvokeRequired)
                    window.Invoke(action);
                else
                    action();
            }
        }
    }
}
