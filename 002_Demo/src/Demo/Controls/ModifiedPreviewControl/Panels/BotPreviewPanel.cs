using Demo.Helpers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl.Panels
{
    /// <summary>
    /// Bottom bar. It keeps its child, the MiddleBotPanel page navigator, centred at full height
    /// and at most MiddleWidth wide.
    /// </summary>
    internal class BotPreviewPanel : Panel, IAbleChangeProperties
    {
        #region Private Fields

        private const int MiddleWidth = 400;

        #endregion Private Fields

        #region Public Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        #endregion Public Properties

        #region Constructor

        public BotPreviewPanel()
        {
            DoubleBuffered = true;
            SetColors();
            UIStyleUtils.ColorModeChanged += new EventHandler(UIStyleUtils_ColorModeChanged);
        }

        #endregion Constructor

        #region IAbleChangeProperties

        public void Localize()
        {
        }

        public void SetColors()
        {
            BackColor = UIStyleUtils.Palette.BottomPanelColor;
            Invalidate();
        }

        #endregion IAbleChangeProperties

        #region Protected Methods

        /// <summary>
        /// MiddleBotPanel joins this bar at the start of its constructor, before its own controls
        /// exist, and cannot be resized then. It is placed on its first resize instead (it raises
        /// one at the end of its constructor), and on each resize after that, so its size stays
        /// the one given here.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.Resize += new EventHandler(Child_Resize);
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.Resize -= new EventHandler(Child_Resize);
            base.OnControlRemoved(e);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            foreach (Control c in Controls)
            {
                PlaceChild(c);
            }
            base.OnResize(eventargs);
        }

        #endregion Protected Methods

        #region Private Methods

        private void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        private void Child_Resize(object sender, EventArgs e)
        {
            PlaceChild(sender as Control);
        }

        /// <summary>
        /// In a 1000 px bar the child is 400 px wide at X 300; in a 300 px bar it fills the width.
        /// </summary>
        private void PlaceChild(Control c)
        {
            int width = Math.Min(MiddleWidth, Width);
            c.SetBounds((Width - width) / 2, 0, width, Height);
        }

        #endregion Private Methods
    }
}
