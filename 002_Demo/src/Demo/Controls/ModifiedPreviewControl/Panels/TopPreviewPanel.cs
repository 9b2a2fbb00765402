/*
 * Builds the top toolbar of the preview: four large buttons, then a zero-width Stroke marker, then
 * eight small buttons, placed in the order added. Releasing the save button opens a context menu
 * of export targets built by InitStrip from the model's export groups, and clicking an entry there
 * raises ButtonExportUp. Releasing the other wired buttons raises ButtonMouseUp, leaving the
 * action to the listener. Buttons holds one button per type name so SetColors can reload their
 * icons when the static theme event fires, and OnPaint draws a divider at the Stroke's position.
 */
using Demo.Controls.Base;
using Demo.Controls.ModifiedPreviewControl.Modules;
using Demo.Controls.ModifiedPreviewControl.SingleElements;
using Demo.DemoModel;
using Demo.Helpers;
using FastReport.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Demo.Controls.ModifiedPreviewControl.Panels
{
    class TopPreviewPanel : FlowLayoutPanel, IAbleChangeProperties
    {

        /// <summary>
        /// Hidden from designer serialization so no fixed color gets written into designer code;
        /// SetColors sets it from the palette.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IconicButtonBase> Buttons { get; set; }

        /// <summary>
        /// Zero-width spacer: its 7-pixel side margins make a gap, and OnPaint draws the divider at
        /// its X position.
        /// </summary>
        private class Stroke : Control
        {
            public Stroke()
            {
                Margin = new Padding(7, 0, 7, 0);
                Width = 0;
            }
        }
        Stroke stroke;
        /// <summary>
        /// Guards AddSmallButton so only one Stroke is added, before the first small button, which
        /// places it between the large and small groups.
        /// </summary>
        bool strokeAdded = false;
        ContextMenuStrip saveStrip;

        public event EventHandler ButtonMouseUp;
        public event EventHandler ButtonExportUp;

        public TopPreviewPanel()
            : base()
        {

            saveStrip = new ContextMenuStrip();
            Buttons = new List<IconicButtonBase>();
            InitStrip();

            DoubleBuffered = true;
            FlowDirection = FlowDirection.TopDown;
            // Runs while Buttons is still empty, so at this point it only sets BackColor and
            // repaints.
            SetColors();
            AddBigButton(new DesignerTopButton());
            AddBigButton(new PrintTopButton());
            // The save button gets the export menu that Button_MouseUp later opens.
            AddBigButton(new SaveTopButton(saveStrip));
            AddBigButton(new OpenTopButton());
            AddSmallButton(new SendEmailTopButton());
            AddSmallButton(new FindTopButton());
            AddSmallButton(new OutlineTopButton());
            AddSmallButton(new PageSetupTopButton());
            AddSmallButton(new EditPageTopButton());
            AddSmallButton(new CopyPageTopButton());
            AddSmallButton(new DeletePageTopButton());
            AddSmallButton(new WatermarkTopButton());
            // A static event; Dispose removes the handler so the panel is not kept alive by it.
            UIStyleUtils.ColorModeChanged += new EventHandler(UIStyleUtils_ColorModeChanged);
            Layout += new LayoutEventHandler(TopPreviewPanel_Layout);
        }

        public void Localize()
        {
        }

        /// <summary>
        /// Update forces any pending repaint to happen right after each layout pass instead of
        /// waiting in the message queue.
        /// </summary>
        void TopPreviewPanel_Layout(object sender, LayoutEventArgs e)
        {
            Update();
        }
        void UIStyleUtils_ColorModeChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                UIStyleUtils.ColorModeChanged -= UIStyleUtils_ColorModeChanged;
            base.Dispose(disposing);
        }

        public void SetColors()
        {
            BackColor = UIStyleUtils.Palette.TopPanelColor;            
            // Layout is suspended so reloading each icon does not trigger a layout per button;
            // ResumeLayout performs one at the end.
            this.SuspendLayout();
            foreach (IconicButtonBase button in Buttons)
            {
                button.SetIcons();
            }
            this.ResumeLayout();
            Invalidate();
        }

        /// <summary>
        /// Delete is only allowed when more than one page exists: 0 or 1 pages disable it, 2 or
        /// more enable it. The button is found by its type among the panel's controls.
        /// </summary>
        public void CheckDeleteButtonEnabled(int TotalPages)
        {
            bool enabled = true;
            if (TotalPages <= 1) enabled = false;
            foreach (Control c in Controls)
            {
                if (c is DeletePageTopButton)
                {
                    c.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Builds the save menu: each export group becomes either a submenu of its items or one
        /// top-level entry. Item icons are chosen by export type name, and group icons by comparing
        /// the group's display name with localized resource strings. An icon number of 0 means no
        /// icon.
        /// </summary>
        void InitStrip()
        {
            saveStrip = new ContextMenuStrip();
            saveStrip.DropShadowEnabled = false;
            saveStrip.Padding = new Padding(0);
            saveStrip.Margin = new Padding(0);
            saveStrip.Renderer = new PopupMenuRender();
            foreach (var group in Model.GetInstance().GetExports())
            {
                List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
                if (group.Items.Count != 0)
                {
                    foreach (var item in group.Items)
                    {
                        int iconNumber = 0;
                        // Types in the same region share one icon; any other type leaves
                        // iconNumber at 0.
                        switch (item.Type.Name)
                        {
                            #region Word
                            case ("RTFExport"):
                            case ("Word2007Export"):
                                {
                                    iconNumber = 190;
                                    break;
                                }
		                    #endregion

                            #region Excel
                            case ("Excel2003Document"):
                            case ("Excel2007Export"):
                                {
                                    iconNumber = 191;
                                    break;
                                }
		                    #endregion

                            #region Cloud
                            case ("BoxStorageClient"):
                            case ("DropboxStorageClient"):
                            case ("FastCloudStorageClient"):
                            case ("GoogleDriveStorageClient"):
                            case ("SkyDriveStorageClient"):
                                {
                                    iconNumber = 238;
                                    break;
                                }
		                    #endregion

                        }
                        // Icon items get the same bitmap for normal and hover. Every item carries
                        // its export type and reports clicks through
                        // TopPreviewPanel_ButtonMouseUp.
                        if (iconNumber != 0)
                        {
                            items.Add(new ToolStripItemHover(item.Name, Res.GetIcon(iconNumber).ToBitmap(), Res.GetIcon(iconNumber).ToBitmap(), new EventHandler(TopPreviewPanel_ButtonMouseUp), item.Type));
                        }
                        else
                        {
                            items.Add(new ToolStripItemHover(item.Name, new EventHandler(TopPreviewPanel_ButtonMouseUp), item.Type));
                        }
                    }
                }
                if (items.Count != 0)
                {
                    int iconNumber = 0;
                    string s = group.Name;
                    // A group whose name matches none of these resource strings keeps iconNumber 0
                    // and gets a submenu without an image.
                    if (s == Res.Get("Export,ExportGroups,Office"))
                    {
                        iconNumber = 190;
                    }
                    else
                        if (s == Res.Get("Export,ExportGroups,XML"))
                        {
                            iconNumber = 191;
                        }
                        else
                            if (s == Res.Get("Export,ExportGroups,Image"))
                            {
                                iconNumber = 103;
                            }
                            else
                                if (s == Res.Get("Export,ExportGroups,DataBase"))
                                {
                                    iconNumber = 53;
                                }
                                else
                                    if (s == Res.Get("Export,ExportGroups,Print"))
                                    {
                                        iconNumber = 195;
                                    }
                                    else
                                        if (s == Res.Get("Export,ExportGroups,Cloud"))
                                        {
                                            iconNumber = 238;
                                            // Adding the text "-" to a ToolStrip item collection
                                            // creates a separator, so the cloud group starts a new
                                            // section of the menu.
                                            saveStrip.Items.Add("-");
                                        }
                                        else
                                        if (s == Res.Get("Export,ExportGroups,Web"))
                                        {
                                            iconNumber = 246;
                                        }
                                        else
                                            if (s == Res.Get("Export,ExportGroups,Messengers"))
                                            {
                                                // Messengers gets a separator before it but no icon.
                                                saveStrip.Items.Add("-");
                                            }

                    if (iconNumber != 0)
                    {

                        saveStrip.Items.Add(new ToolStripItemHover(group.Name, new EventHandler(TopPreviewPanel_ButtonMouseUp), items.ToArray()) { Image = Res.GetIcon(iconNumber).ToBitmap(), Icon = Res.GetIcon(iconNumber).ToBitmap(), HoverIcon = Res.GetIcon(iconNumber).ToBitmap() });
                    }
                    else
                        saveStrip.Items.Add(new ToolStripItemHover(group.Name, new EventHandler(TopPreviewPanel_ButtonMouseUp), items.ToArray()));
                }
                else if (group.Type!=null &&group.Type.Name == "PDFExport")
                {
                    saveStrip.Items.Add(new ToolStripItemHover(group.Name, Res.GetIcon(201).ToBitmap(), Res.GetIcon(201).ToBitmap(), new EventHandler(TopPreviewPanel_ButtonMouseUp), group.Type));
                }
                else
                    saveStrip.Items.Add(new ToolStripItemHover(group.Name, new EventHandler(TopPreviewPanel_ButtonMouseUp)));
            }
        }

        /// <summary>
        /// The clicked menu item is passed on as the sender.
        /// </summary>
        void TopPreviewPanel_ButtonMouseUp(object sender, EventArgs e)
        {
            if(ButtonExportUp != null)
                ButtonExportUp(sender, e);
        }
        /// <summary>
        /// Large buttons are always wired to Button_MouseUp; the height is provisional until
        /// OnResize sets it from the panel's own height.
        /// </summary>
        private void AddBigButton(BigTopButton button)
        {
            AddButtonToList(button);
            button.Height = Height - 2;
            this.Controls.Add(button);
            button.MouseUp += new MouseEventHandler(Button_MouseUp);            
        }

        public void AddSmallButton(SmallTopButton button)
        {
            AddButtonToList(button);
            button.Height = Height - 2;
            if (!strokeAdded)
            {
                stroke = new Stroke();
                this.Controls.Add(stroke);
                strokeAdded = true;
            }
            this.Controls.Add(button);
            if (!button.ShowTooltip)
            {
                button.ShowTooltip = true;
            }
            else
            {
                button.MouseUp += new MouseEventHandler(Button_MouseUp);
                button.MouseLeave += new EventHandler(RefreshEvent);
                button.MouseHover += new EventHandler(RefreshEvent);
            }
            
        }

        /// <summary>
        /// Buttons keeps the first button of each runtime type name, and a later one of the same
        /// name is not listed, though the callers still add it to Controls. Returns whether it was
        /// listed.
        /// </summary>
        bool AddButtonToList(IconicButtonBase control)
        {
            bool useButton = true;
            foreach (var button in Buttons)
            {
                if (button.GetType().Name == control.GetType().Name)
                {
                    useButton = false;
                    break;
                }
            }
            if (useButton)
            {
                Buttons.Add(control);
            }
            return useButton;
        }

        private void RefreshEvent(object sender, EventArgs e)
        {
            Refresh();
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the save button opens a menu, positioned under the button in its own
            // coordinates; releases on other buttons go to ButtonMouseUp.
            if (sender is BigTopButton && sender is SaveTopButton)
            {
                BigTopButton button = sender as BigTopButton;
                button.ContextMenuStrip.Show(button, new Point(0, button.Location.Y + button.Height ));
            }
            else
                if (ButtonMouseUp != null)
                    ButtonMouseUp(sender, e);
        }
        protected override void OnResize(EventArgs eventargs)
        {
            foreach (Control c in Controls)
            {
                // Large buttons get 8 pixels of side margin and small ones 12. With Height 60 a
                // button is 58 high and its top margin is (60 - 58) / 2 - 2 = -1, pulling it up by
                // one pixel.
                if (c is BigTopButton || c is SmallTopButton)
                {
                    int margin = 0;
                    if (c is BigTopButton)
                        margin = 8;
                    else if (c is SmallTopButton)
                            margin = 12;
                    c.Height = Height - 2;
                    c.Margin = new Padding(margin, (Height - c.Height) / 2 - 2, margin, c.Margin.Bottom);
                }
                // Each small button's tooltip is centred horizontally under the button's bottom
                // edge.
                if (c is SmallTopButton)
                {
                    (c as SmallTopButton).ToolTip.Location = new Point(c.Location.X + c.Width / 2 - (c as SmallTopButton).ToolTip.Width / 2, c.Bottom);
                }
            }
            base.OnResize(eventargs);
             Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The divider spans the middle three fifths of the height: at Height 60 it runs from y
            // = 12 to y = 48.
            using (Pen pen = new Pen(Color.FromArgb(210, 210, 210), 3f))
                e.Graphics.DrawLine(pen, stroke.Location.X, Height / 5, stroke.Location.X, Height - Height / 5);
            // A 2-pixel line in the preview background color runs along the bottom edge.
            using (Pen pen = new Pen(UIStyleUtils.Palette.PreviewControlBackColor, 2f))
                e.Graphics.DrawLine(pen, new Point(0, Height - 1), new Point(Width, Height - 2));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Clicking empty toolbar space takes focus onto the panel.
            Focus();
            base.OnMouseDown(e);
        }
    }

    
}
