/*
 * Supplies base controls for switch buttons and for recolourable controls. SwitcherButtonBase is
 * double-buffered and raises ModeChanged through OnModeChanged, while SwitcherStateBase just pairs
 * a name, an icon and a ViewMode. ColorfullControlBase ties each instance to the static colour and
 * language events of UIStyleUtils and calls the subclass's SetColors or Localize on each change.
 * IconicButtonBase adds an abstract SetIcons and passes on only left-button releases.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Demo.Helpers;
using Demo.Controls.Base;

namespace Demo.Controls.Base
{
    /// <summary>
    /// FolderSwitcher base control
    /// </summary>
    class SwitcherButtonBase : Control
    {
        #region Events

        public event EventHandler ModeChanged;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Passes the caller's sender on to ModeChanged subscribers, then forces a full garbage
        /// collection on every mode change.
        /// </summary>
        protected void OnModeChanged(object sender, EventArgs args)
        {
            if (ModeChanged != null)
                ModeChanged(sender, args);
            GC.Collect();
        }

        #endregion

        #region Public Methods

        public SwitcherButtonBase()
        {
            DoubleBuffered = true;
        }

        #endregion
    }
    /// <summary>
    /// FolderSwitcher State base class
    /// </summary>
    class SwitcherStateBase : Control
    {
        #region Public properties

        public Image Icon { get; set; }
        public ViewMode Mode { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// The parameters share the property names, so the this-qualified assignments are what
        /// reach the properties.
        /// </summary>
        public SwitcherStateBase(string Name, Image Icon, ViewMode mode)
        {
            this.Name = Name;
            this.Icon = Icon;
            Mode = mode;
        }

        #endregion
    }
    /// <summary>
    /// Base class for buttons with icons
    /// </summary>
    abstract class IconicButtonBase : ColorfullControlBase
    {
        #region Public Methods

        protected IconicButtonBase() : base() { }
        public abstract void SetIcons();

        #endregion

        #region Protected Methods

        /// <summary>
        /// Only left-button releases reach the base handler, so MouseUp subscribers never see right
        /// or middle clicks.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                base.OnMouseUp(e);
        }

        #endregion
    }
    /// <summary>
    /// Custom control with changable colors
    /// </summary>
    internal abstract class ColorfullControlBase : Control, IAbleChangeProperties
    {
        #region Private methods

        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        private void UIStyleUtils_LanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each instance follows colour and language changes from construction until it is
        /// disposed. Subclasses' SetColors and Localize run on each change.
        /// </summary>
        public ColorfullControlBase()
        {
            UIStyleUtils.ColorModeChanged += UIStyleUtils_ColorModeChanged;
            UIStyleUtils.LanguageChanged += UIStyleUtils_LanguageChanged;
        }

        public abstract void SetColors();

        #endregion

        #region Protected Method

        /// <summary>
        /// Removing the handlers from the static events matters: while subscribed, the static
        /// events keep the control reachable, and it would go on recolouring and relocalising after
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UIStyleUtils.ColorModeChanged -= UIStyleUtils_ColorModeChanged;
                UIStyleUtils.LanguageChanged -= UIStyleUtils_LanguageChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This empty override skips Control's own OnPaint, so Paint event handlers attached to
        /// these controls are not invoked. Subclasses do all of their drawing themselves.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Default is a no-op, so subclasses that show no text need not override it.
        /// </summary>
        public virtual void Localize()
        {
        }
    }
}
