using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Demo.Helpers
{
    /// <summary>
    /// What an animation changes on its control.
    /// </summary>
    internal enum AnimationType { MoveX, Height }

    /// <summary>
    /// Moves a control's left edge or height towards a target in steps on a timer. A new animation
    /// of the same kind on the same control replaces the running one.
    /// </summary>
    internal class Animation
    {
        #region Private Fields

        private static readonly Dictionary<Tuple<Control, AnimationType>, Timer> running = new Dictionary<Tuple<Control, AnimationType>, Timer>();

        #endregion Private Fields

        #region Events

        /// <summary>
        /// Raised with the animated control as sender when it reaches its target.
        /// </summary>
        public static event EventHandler EndAnimation;

        #endregion Events

        #region Public Methods

        /// <summary>
        /// Moves the value by step pixels every interval milliseconds. With wait true the whole
        /// animation runs before the call returns.
        /// </summary>
        public void Animate(Control control, int target, int step, int interval, AnimationType type, bool wait)
        {
            var key = Tuple.Create(control, type);
            if (running.TryGetValue(key, out Timer old))
            {
                old.Dispose();
                running.Remove(key);
            }

            if (wait)
            {
                while (!Step(control, target, step, type))
                    control.Refresh();
                EndAnimation?.Invoke(control, EventArgs.Empty);
                return;
            }

            Timer timer = new Timer { Interval = Math.Max(1, interval) };
            running[key] = timer;
            timer.Tick += (s, e) =>
            {
                if (control.IsDisposed || Step(control, target, step, type))
                {
                    timer.Dispose();
                    running.Remove(key);
                    if (!control.IsDisposed)
                        EndAnimation?.Invoke(control, EventArgs.Empty);
                }
            };
            timer.Start();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Makes one step and tells whether the target is reached.
        /// </summary>
        private static bool Step(Control control, int target, int step, AnimationType type)
        {
            int value = type == AnimationType.MoveX ? control.Left : control.Height;
            int next = value < target ? Math.Min(value + step, target) : Math.Max(value - step, target);
            if (type == AnimationType.MoveX)
                control.Left = next;
            else
                control.Height = next;
            return next == target;
        }

        #endregion Private Methods
    }
}
