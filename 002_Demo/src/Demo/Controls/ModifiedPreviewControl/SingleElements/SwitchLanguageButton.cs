/*
 * A text button that shows the current locale's two- or three-letter code and, once InitLanguages
 * has run, opens a horizontal popup of one SwitchLanguageButton per locale from the model. Each
 * entry's tooltip holds the locale's native name. Releasing an entry converts that name to
 * English, sets it on the model, calls UIStyleUtils.OnLanguageChanged and closes the popup.
 * Entries are built with a locale and NeedLocalize false so their text stays fixed, while the
 * parameterless toolbar button follows the current locale in Localize. The end arrow used by the
 * bottom navigation follows it.
 */
using Demo.Controls.ModifiedPreviewControl.Modules;
using Demo.DemoModel;
using Demo.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using FastReport.Utils;

namespace Demo.Controls.ModifiedPreviewControl.SingleElements
{
    class SwitchLanguageButton : SmallTopButton
    {

        PopupMenu languagePanel;
        bool isMenuOpen;
        ToolTip tip;
        public bool NeedLocalize;
        public SwitchLanguageButton(Model.FRLocale locale)
        {
            Font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel);
            if (locale != null)
            {
                if (locale.LettersRepeat)
                    Text = locale.ThreeLetters;
                else
                    Text = locale.TwoLetters;
            }
            SetColors();
            NeedLocalize = false;
            tip = new ToolTip();
            tip.UseFading = false;
        }
        public SwitchLanguageButton()
            : this(null)
        {
            // Set after the chained constructor, which leaves it false, so Localize below does
            // update Text.
            NeedLocalize = true;
            Localize();
        }
        public void InitLanguages()
        {

            languagePanel = new PopupMenu();
            languagePanel.Orientation = PopupMenu.MenuOrientation.Horizontal;
            languagePanel.AutoSize = true;
            isMenuOpen = false;
            List<Model.FRLocale> locales = Model.GetInstance().GetLocalesList();
            // Reverse works in place on the returned list and flips the order in which the entries
            // are added to the menu.
            locales.Reverse();
            foreach (Model.FRLocale locale in locales)
            {
                SwitchLanguageButton button = new SwitchLanguageButton(locale);
                tip.SetToolTip(button, locale.NativeName);
                if (locale.LettersRepeat)
                {
                    // Three-letter codes get a wider button, 45 pixels against 35.
                    button.Size = new Size(45, 36);
                }
                else
                {
                    button.Size = new Size(35, 36);
                }
                languagePanel.AddButton(button);

                button.MouseUp += LangButton_MouseUp;

            }
            languagePanel.Show();
            languagePanel.Hide();
            languagePanel.Deactivate += delegate(object sender, EventArgs e)
            {
                HideLangPanel();
            };

            // The toolbar button only opens the popup after this runs; before that, no MouseUp
            // handler is attached.
            MouseUp += SwitchLanguageButton_MouseUp;
        }

        public override void Localize()
        {
            if (!NeedLocalize)
                return;
            Model.FRLocale locale = Model.GetInstance().GetCurrentFRLocale();
            if (locale.LettersRepeat)
                Text = locale.ThreeLetters;
            else
                Text = locale.TwoLetters;
            base.Localize();
        }

        public override void SetColors()
        {
            BackColor = UIStyleUtils.Palette.TopPanelColor;
            Invalidate();
        }

        void LangButton_MouseUp(object sender, MouseEventArgs e)
        {
            Model m = Model.GetInstance();
            // The shared ToolTip doubles as the lookup from entry to locale name.
            string newName = tip.GetToolTip(sender as Control);
            m.SetLocalename(m.FromNativeToEnglish(newName));
            UIStyleUtils.OnLanguageChanged(this);
            HideLangPanel();
        }
        void SwitchLanguageButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (isMenuOpen)
                return;

            isMenuOpen = true;
            Point screenPoint = PointToScreen(Point.Empty);
            int x = screenPoint.X - languagePanel.Width + Width;
            Point menuLocation = new Point(x, screenPoint.Y + Height);
            // If right-aligning would put the popup past the left screen edge, it is moved right
            // one button width at a time, at most one step per entry. Screen X 50, width 40 and
            // popup 300 start at -210; the steps go -210, -170, ..., -10, 30, so 7 or more entries
            // reach 30.
            if (menuLocation.X < 0)
            {
                int offset = Width;
                for (int i = 0; i < languagePanel.Buttons.Count; i++)
                {
                    x = screenPoint.X - languagePanel.Width + offset;
                    offset += Width;
                    menuLocation = new Point(x, screenPoint.Y + Height);
                    if (menuLocation.X >= 0)
                        break;
                }
            }
            // If it is still off screen after the steps, the popup falls back to the right-aligned
            // position.
            if (menuLocation.X < 0)
            {
                screenPoint = PointToScreen(Point.Empty);
                x = screenPoint.X - languagePanel.Width + Width;
                menuLocation = new Point(x, screenPoint.Y + Height);
            }
            languagePanel.Location = menuLocation;
            languagePanel.Show();
            languagePanel.Activate();
        }
        void HideLangPanel()
        {
            isMenuOpen = false;
            languagePanel.Hide();
            base.OnMouseLeave(EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Presses are ignored while the popup is open.
            if (isMenuOpen)
                return;
            base.OnMouseDown(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            if (isMenuOpen)
                return;
            base.OnMouseLeave(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Color color;
            // Hover draws the code in the palette's red, otherwise in the normal text color,
            // centred in the button.
            if (IsHover)
                color = UIStyleUtils.Palette.MainColorRed;
            else
                color = UIStyleUtils.Palette.ForeColor;
            SizeF size = e.Graphics.MeasureString(Text, this.Font);
            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.DrawString(Text, Font, brush, new Point(Width / 2 - (int)size.Width / 2, Height / 2 - (int)size.Height / 2));
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// Navigation arrow for the far-left end. SetIcons reloads the same palette icons the
    /// constructor passed, so the arrow follows a theme change.
    /// </summary>
    class LeftEndArrowButton : BotArrowButton
    {
        public LeftEndArrowButton()
            : base(UIStyleUtils.Palette.BotArrowEnd, true, UIStyleUtils.Palette.BotArrowEndDisable)
        {
        }  
        
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.BotArrowEnd, true, UIStyleUtils.Palette.BotArrowEndDisable);
        }

    }
}
