using Demo.Controls.FolderControl;
using Demo.Controls.LeftDockControl.SwitchModeControl;
using Demo.Controls.PreviewReportControl;

namespace Demo.Controls.LeftDock
{
    partial class LeftDockControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.modeSwitcher = new ViewModeSwitcherButton();
            this.modeSwitcher.ModeChanged += new System.EventHandler(this.ModeSwitcher_ModeChanged);
            this.flatScrollBar1 = new Demo.Controls.Bars.FlatScrollBar();
            this.searchControl1 = new Demo.Controls.LeftDockControl.SearchControl();
            this.folderView1 = new FolderView();
            this.SuspendLayout();
            // 
            // modeSwitcher
            // 
            this.modeSwitcher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.modeSwitcher.BackColor = System.Drawing.Color.White;
            this.modeSwitcher.Location = new System.Drawing.Point(347, 16);
            this.modeSwitcher.Name = "modeSwitcher";
            this.modeSwitcher.Size = new System.Drawing.Size(32, 32);
            this.modeSwitcher.TabIndex = 6;
            this.modeSwitcher.Text = "viewModeSwitcherButton2";
            // 
            // flatScrollBar1
            // 
            this.flatScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flatScrollBar1.IsPainting = false;
            this.flatScrollBar1.IsThumbHover = false;
            this.flatScrollBar1.LargeChange = 0;
            this.flatScrollBar1.Location = new System.Drawing.Point(383, 64);
            this.flatScrollBar1.Margin = new System.Windows.Forms.Padding(0);
            this.flatScrollBar1.Maximum = 0;
            this.flatScrollBar1.Minimum = 0;
            this.flatScrollBar1.Name = "flatScrollBar1";
            this.flatScrollBar1.Size = new System.Drawing.Size(17, 470);
            this.flatScrollBar1.SmallChange = 0;
            this.flatScrollBar1.TabIndex = 1;
            this.flatScrollBar1.Text = "flatScrollBar1";
            this.flatScrollBar1.ThumbHeight = 0;
            this.flatScrollBar1.Value = 0;
            // 
            // searchControl1
            // 
            this.searchControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.searchControl1.Location = new System.Drawing.Point(16, 12);
            this.searchControl1.Margin = new System.Windows.Forms.Padding(0);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Padding = new System.Windows.Forms.Padding(3);
            this.searchControl1.Size = new System.Drawing.Size(324, 36);
            this.searchControl1.TabIndex = 2;
            this.searchControl1.Text = "searchControl1";
            // 
            // folderView1
            // 
            this.folderView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.folderView1.AutoScroll = true;
            this.folderView1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.folderView1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.folderView1.Location = new System.Drawing.Point(0, 64);
            this.folderView1.Margin = new System.Windows.Forms.Padding(0);
            this.folderView1.Name = "folderView1";
            this.folderView1.SelectedFolder = null;
            this.folderView1.SelectedReport = null;
            this.folderView1.Size = new System.Drawing.Size(400, 470);
            this.folderView1.TabIndex = 0;
            this.folderView1.WrapContents = false;
            // 
            // LeftDockControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.modeSwitcher);
            this.Controls.Add(this.flatScrollBar1);
            this.Controls.Add(this.searchControl1);
            this.Controls.Add(this.folderView1);
            this.Name = "LeftDockControl";
            this.Size = new System.Drawing.Size(400, 578);
            this.ResumeLayout(false);
        }

        #endregion

        private FolderView folderView1;
        private Bars.FlatScrollBar flatScrollBar1;
        private Demo.Controls.LeftDockControl.SearchControl searchControl1;
        private ViewModeSwitcherButton modeSwitcher;
    }
}
