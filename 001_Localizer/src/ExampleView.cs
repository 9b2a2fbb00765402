using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Localizer
{
  /// <summary>
  /// Represents a control to view/edit examples.
  /// </summary>
  public class ExampleView : Panel
  {
    #region Private fields

    private bool FAdminMode;
    private ExampleItem FExampleItem;

    // used to resize highlighting rect
    private bool FMouseDown;

    #endregion

    #region Public properties

    /// <summary>
    /// Gets or sets the admin mode. In admin mode, the control lets you define
    /// a highlighting rect, otherwise it acts in read-only mode.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool AdminMode
    {
      get { return FAdminMode; }
      set { FAdminMode = value; }
    }

    /// <summary>
    /// Gets or sets a new example item.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ExampleItem ExampleItem
    {
      get { return FExampleItem; }
      set 
      { 
        FExampleItem = value; 
        this.Refresh();
      }
    }

    #endregion

    #region Protected methods

    /// <inheritdoc/>
    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      g.FillRectangle(SystemBrushes.Window, DisplayRectangle);
      
      // draw the border
      using (Pen pen = new Pen(Color.FromArgb(127, 157, 185)))
        g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);

      // shift origin
      g.TranslateTransform(10, 10);
  
      // draw the image
      if (ExampleItem != null)
        ExampleItem.Draw(g);
    }

    /// <inheritdoc/>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);

      if (ExampleItem != null && ExampleItem.Image != null && AdminMode)
      {
        // start resize
        FMouseDown = true;
        // The mouse position is moved back by the same 10-pixel margin so the rectangle is in
        // image coordinates.
        ExampleItem.Highlight = new Rectangle(e.X - 10, e.Y - 10, 0, 0);
      }
    }

    /// <inheritdoc/>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      if (FMouseDown)
      {
        // translate mouse point to rect coords
        Rectangle rect = ExampleItem.Highlight;
        // Width and height are measured from the start point in image coordinates; dragging up or
        // left gives negative values.
        rect.Width = e.X - rect.X - 10;
        rect.Height = e.Y - rect.Y - 10;
        ExampleItem.Highlight = rect;
        this.Refresh();
      }
    }

    /// <inheritdoc/>
    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);

      if (FMouseDown)
      {
        // A drag under 3 pixels in either direction, including any drag up or left, is treated as
        // a click and clears the highlight.
        if (ExampleItem.Highlight.Width < 3 || ExampleItem.Highlight.Height < 3)
        {
          // size is too small, drop the rect
          ExampleItem.Highlight = Rectangle.Empty;
          this.Refresh();
        }
        FMouseDown = false;
      }
    }
    #endregion

    #region Public methods
    public ExampleView()
    {
      // Double buffering and a full repaint on resize keep the drag rectangle from flickering
      // while it is redrawn on every mouse move.
      this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
        ControlStyles.OptimizedDoubleBuffer, true);
    }
    #endregion
  }
}
