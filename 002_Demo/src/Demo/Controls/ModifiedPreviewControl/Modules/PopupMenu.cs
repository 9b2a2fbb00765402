using Demo.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl.Modules
{
    /// <summary>
    /// Borderless pop-up window that lays its buttons in a row or a column. The owner shows it,
    /// and hides it on Deactivate.
    /// </summary>
    internal class PopupMenu : Form, IAbleChangeProperties
    {
        #region Public Enums

        public enum MenuOrientation { Horizontal, Vertical }

        #endregion Public Enums

        #region Public Properties

        public MenuOrientation Orientation { get; set; }

        /// <summary>
        /// The buttons, last added on top. They are laid out in the order the stack enumerates
        /// them, top first. A button popped by the owner no longer counts and leaves the menu on
        /// the next RecalcButtonsPosition.
        /// </summary>
        public Stack<Control> Buttons { get; private set; }

        #endregion Public Properties

        #region Constructor

        public PopupMenu()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Buttons = new Stack<Control>();
            SetColors();
            RecalcSize();
            UIStyleUtils.ColorModeChanged += new EventHandler(UIStyleUtils_ColorModeChanged);
        }

        #endregion Constructor

        #region Public Methods

        public void AddButton(Control button)
        {
            Buttons.Push(button);
            Controls.Add(button);
            RecalcSize();
            RecalcButtonsPosition();
        }

        /// <summary>
        /// Horizontal: as wide as the buttons together and as high as the highest; Vertical the
        /// other way round. An empty menu is 1×1.
        /// </summary>
        public void RecalcSize()
        {
            int width = 0;
            int height = 0;
            foreach (Control button in Buttons)
            {
                if (Orientation == MenuOrientation.Horizontal)
                {
                    width += button.Width;
                    height = Math.Max(height, button.Height);
                }
                else
                {
                    width = Math.Max(width, button.Width);
                    height += button.Height;
                }
            }
            ClientSize = new Size(Math.Max(width, 1), Math.Max(height, 1));
        }

        public void RecalcButtonsPosition()
        {
            // Controls that were popped from Buttons but not taken by another parent leave here.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (!Buttons.Contains(Controls[i]))
                    Controls.RemoveAt(i);
            }
            int offset = 0;
            foreach (Control button in Buttons)
            {
                if (Orientation == MenuOrientation.Horizontal)
                {
                    button.Location = new Point(offset, 0);
                    offset += button.Width;
                }
                else
                {
                    button.Location = new Point(0, offset);
                    offset += button.Height;
                }
            }
        }

        public void Localize()
        {
        }

        public void SetColors()
        {
            BackColor = UIStyleUtils.Palette.TopPanelColor;
            Invalidate();
        }

        #endregion Public Methods

        #region Private Methods

        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        #endregion Private Methods
    }
}
