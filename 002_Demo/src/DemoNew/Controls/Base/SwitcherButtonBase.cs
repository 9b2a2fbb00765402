/*
 * A double-buffered WinForms control base that lets subclasses raise ModeChanged, then forces a
 * garbage collection after handlers return.
 */
using System;
using System.Windows.Forms;

namespace DemoNew.Controls.Base
{
    class SwitcherButtonBase : Control
    {
        public event EventHandler ModeChanged;

        /// <summary>
        /// The sender is passed through as given, so subclasses choose what handlers see.
        /// </summary>
        protected void OnModeChanged(object sender, EventArgs args)
        {
            ModeChanged?.Invoke(sender, args);
            GC.Collect();
        }

        public SwitcherButtonBase() : base()
        {
            this.DoubleBuffered = true;
        }
    }
}
