/*
 * Acts as an overflow button: toolbar buttons handed to AddHideButton go into a horizontal popup
 * menu and this button shows itself. Pop takes one back out and hides this button once the menu is
 * empty. A left-button release opens the menu under the button and places each hidden button's
 * tooltip below the menu, and losing activation closes it.
 */
using Demo.Controls.ModifiedPreviewControl.Modules;
using System;
using System.Drawing;
using System.Windows.Forms;

using Demo.Controls.Base;
using Demo.DemoModel;

namespace Demo.Controls.ModifiedPreviewControl.SingleElements
{
    class MoreIconsTopButton : SmallTopButton
    {
        PopupMenu menu;
        bool isMenuOpen;
        public bool CanPop
        {
            get
            {
                return menu.Buttons.Count > 0;
            }
        }
        public MoreIconsTopButton():base("",UIStyleUtils.Palette.TopMoreIcons,UIStyleUtils.Palette.TopMoreIconsHover)
        {
            menu = new PopupMenu();
            menu.Orientation = PopupMenu.MenuOrientation.Horizontal;
            menu.Deactivate += delegate(object sender, EventArgs e)
            {
                HideMenu();
            };
            // Showing and hiding once makes the menu exist as a window before it is first opened.
            menu.Show();
            menu.Hide();
        }

        public void AddHideButton(IconicButtonBase button)
        {
            menu.AddButton(button);
            Show();
        }
        public IconicButtonBase Pop()
        {
            if (CanPop)
            {
                IconicButtonBase button = menu.Buttons.Pop() as IconicButtonBase;
                menu.RecalcSize();
                menu.RecalcButtonsPosition();
                if (menu.Buttons.Count == 0)
                {
                    Hide();
                }
                return button;
            }
            // Called with nothing to pop, it still hides this button and returns null.
            Hide();
            return null;
        }
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.TopMoreIcons, UIStyleUtils.Palette.TopMoreIconsHover);
        }
        void HideMenu()
        {
            isMenuOpen = false;
            menu.Hide();
            // Calls the base handler directly because the override below ignores leave while the
            // menu is open, which clears the hover look.
            base.OnMouseLeave(EventArgs.Empty);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (isMenuOpen)
            {
                HideMenu();
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (isMenuOpen)
            {
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            isMenuOpen = true;
            Point screenPoint = PointToScreen(Point.Empty);
            // The menu's right edge lines up with this button's: at screen X 900, width 30 and
            // menu width 200, the menu starts at X 730.
            menu.Location = new Point(screenPoint.X - menu.Width + Width, screenPoint.Y + Height);

            Point parentScreenPoint = Parent.PointToScreen(Point.Empty);
            foreach (SmallTopButton button in menu.Buttons)
            {
                // Tooltips live in the parent's coordinates, so the menu's screen position is
                // converted by subtracting the parent's screen origin.
                button.ToolTip.Location = new Point(menu.Location.X - parentScreenPoint.X + button.Location.X - button.ToolTip.Width / 2 + button.Width / 2, menu.Location.Y - parentScreenPoint.Y + menu.Height);

            }
            menu.BringToFront();
            menu.Show();
            menu.Focus();

        }
        protected override void OnMouseLeave(EventArgs e)
        {
            if (isMenuOpen)
                return;
            base.OnMouseLeave(e);
        }
    }
}
