using System;
using System.Drawing;
using System.Windows.Forms;
using Demo.Controls.Base;
using Demo.Helpers;
using FastReport.Utils;

namespace Demo.Controls.LeftDockControl.SwitchModeControl
{
    /// <summary>
    /// Switches the left dock between folders and plates. It shows the icon of the current mode
    /// and keeps the mode in the settings.
    /// </summary>
    internal class ViewModeSwitcherButton : SwitcherButtonBase
    {
        #region Private Fields

        private readonly SwitcherStateBase foldersState;
        private readonly SwitcherStateBase platesState;
        private SwitcherStateBase state;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Setting the mode stores it and raises ModeChanged, also when it is the same.
        /// </summary>
        public ViewMode Mode
        {
            get => state.Mode;
            set
            {
                state = value == ViewMode.Plates ? platesState : foldersState;
                Config.Root.FindItem("Demo").SetProp("ViewMode", value.ToString());
                Invalidate();
                OnModeChanged(this, EventArgs.Empty);
            }
        }

        #endregion Public Properties

        #region Public Methods

        public ViewModeSwitcherButton()
        {
            foldersState = new SwitcherStateBase("Folders", UIStyleUtils.Palette.FolderModeIcon, ViewMode.Folders);
            platesState = new SwitcherStateBase("Plates", UIStyleUtils.Palette.PlateModeIcon, ViewMode.Plates);
            state = foldersState;
            Cursor = Cursors.Hand;
            UIStyleUtils.ColorModeChanged += UIStyleUtils_ColorModeChanged;
        }

        /// <summary>
        /// Sets the stored mode, Folders when none is stored.
        /// </summary>
        public void RestoreViewMode()
        {
            Enum.TryParse(Config.Root.FindItem("Demo").GetProp("ViewMode"), out ViewMode mode);
            Mode = mode;
        }

        #endregion Public Methods

        #region Private Methods

        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            foldersState.Icon = UIStyleUtils.Palette.FolderModeIcon;
            platesState.Icon = UIStyleUtils.Palette.PlateModeIcon;
            Invalidate();
        }

        #endregion Private Methods

        #region Protected Methods

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Mode = Mode == ViewMode.Folders ? ViewMode.Plates : ViewMode.Folders;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Draws the icon of the current mode centred, scaled down when it is larger than the
        /// button.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            Image icon = state.Icon;
            float scale = Math.Min(1f, Math.Min(Width / (float)icon.Width, Height / (float)icon.Height));
            float width = icon.Width * scale;
            float height = icon.Height * scale;
            e.Graphics.DrawImage(icon, (Width - width) / 2, (Height - height) / 2, width, height);
        }

        #endregion Protected Methods
    }
}
