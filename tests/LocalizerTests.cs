/*
 * Tests saving, loading and image bookkeeping in ExamplesStore, plus the admin-mode highlight drag
 * in ExampleView. Saving and loading are checked by a round trip through a MemoryStream into a new
 * store. Images that come back are new bitmaps, so they are compared pixel by pixel. Shared images
 * must come back shared.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Localizer;
using Xunit;

namespace Tests
{
  public class LocalizerTests
  {
    // ExampleView with its protected mouse handlers reachable from the test.
    class DragView : ExampleView
    {
      /// <summary>
      /// One mouse down at the first point, a single move and a mouse up at the second point, all
      /// with the left button.
      /// </summary>
      public void Drag(int x1, int y1, int x2, int y2)
      {
        OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
        OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
        OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
      }
    }

    /// <summary>
    /// White bitmap with a 5 by 4 block of the given colour at (2, 2), so pictures of the same size
    /// but different colour differ in their pixels.
    /// </summary>
    static Bitmap Picture(Color color, int width, int height)
    {
      Bitmap bitmap = new Bitmap(width, height);
      using (Graphics g = Graphics.FromImage(bitmap))
      using (Brush brush = new SolidBrush(color))
      {
        g.Clear(Color.White);
        g.FillRectangle(brush, 2, 2, 5, 4);
      }
      return bitmap;
    }

    static void AssertSamePixels(Bitmap expected, Image actual)
    {
      // Every pixel is compared as ARGB, so any colour change made by saving and loading fails the
      // test.
      Bitmap bitmap = Assert.IsAssignableFrom<Bitmap>(actual);
      Assert.Equal(expected.Size, bitmap.Size);
      for (int x = 0; x < expected.Width; x++)
        for (int y = 0; y < expected.Height; y++)
          Assert.Equal(expected.GetPixel(x, y).ToArgb(), bitmap.GetPixel(x, y).ToArgb());
    }

    static MemoryStream Saved(ExamplesStore store)
    {
      MemoryStream stream = new MemoryStream();
      store.Save(stream);
      // Rewinds the stream so that Load reads from the start.
      stream.Position = 0;
      return stream;
    }

    static ExamplesStore Reload(ExamplesStore store)
    {
      ExamplesStore loaded = new ExamplesStore();
      loaded.Load(Saved(store));
      return loaded;
    }

    [Fact]
    public void SaveAndLoadKeepItemsImagesAndHighlights()
    {
      ExamplesStore store = new ExamplesStore();
      Bitmap other = Picture(Color.Blue, 30, 15), shared = Picture(Color.Red, 20, 10);
      store.Images.Add(other);
      store.Images.Add(shared);
      store.AddItem("Forms.Zeta").Image = shared;
      // A name with a space and angle brackets must survive the round trip.
      ExampleItem beta = store.AddItem("Forms.Beta <1>");
      beta.Image = shared;
      beta.Highlight = new Rectangle(1, 2, 30, 40);
      store.AddItem("Forms.Gamma").Image = other;

      ExamplesStore loaded = Reload(store);

      // Items come back sorted by name, although they were added as Zeta, Beta, Gamma.
      Assert.Equal(new[] { "Forms.Beta <1>", "Forms.Gamma", "Forms.Zeta" },
        loaded.Items.Cast<ExampleItem>().Select(i => i.Name));
      Assert.Equal(2, loaded.Images.Count);
      ExampleItem b = loaded.GetItem("Forms.Beta <1>"), z = loaded.GetItem("Forms.Zeta");
      Assert.Equal(new Rectangle(1, 2, 30, 40), b.Highlight);
      Assert.Equal(Rectangle.Empty, z.Highlight);
      // Two items that shared one image still share a single loaded instance, and it keeps index 1
      // in Images.
      Assert.Same(b.Image, z.Image);
      Assert.Same(loaded.Images[1], z.Image);
      AssertSamePixels(shared, z.Image);
      AssertSamePixels(other, loaded.GetItem("Forms.Gamma").Image);
    }

    [Fact]
    public void SaveDropsImagesNoItemUses()
    {
      ExamplesStore store = new ExamplesStore();
      Bitmap used = Picture(Color.Green, 12, 8);
      store.Images.Add(Picture(Color.Blue, 30, 15));
      store.Images.Add(used);
      store.AddItem("a").Image = used;

      ExamplesStore loaded = Reload(store);

      // Saving also removes the unused image from the store that was saved, not only from the
      // output.
      Assert.Single(store.Images);
      Assert.Single(loaded.Images);
      AssertSamePixels(used, loaded.GetItem("a").Image);
    }

    [Fact]
    public void ReplaceAndRemoveImageUpdateItems()
    {
      ExamplesStore store = new ExamplesStore();
      Bitmap old = Picture(Color.Red, 10, 10), kept = Picture(Color.Blue, 10, 10), fresh = Picture(Color.Green, 10, 10);
      store.Images.Add(old);
      store.Images.Add(kept);
      ExampleItem a = store.AddItem("a"), b = store.AddItem("b"), c = store.AddItem("c");
      a.Image = b.Image = old;
      c.Image = kept;

      store.ReplaceImage(old, fresh);
      Assert.Same(fresh, a.Image);
      Assert.Same(fresh, b.Image);
      // The old image leaves the list and the new one is added at the end.
      Assert.Equal(new Image[] { kept, fresh }, store.Images.Cast<Image>());

      store.RemoveImage(fresh);
      // Removing an image clears it from every item that used it and leaves the other items alone.
      Assert.Null(a.Image);
      Assert.Null(b.Image);
      Assert.Same(kept, c.Image);
      Assert.Equal(new Image[] { kept }, store.Images.Cast<Image>());
    }

    [Fact]
    public void LoadReplacesTheStoreContent()
    {
      ExamplesStore source = new ExamplesStore();
      Bitmap image = Picture(Color.Red, 10, 10);
      source.Images.Add(image);
      source.AddItem("new").Image = image;
      ExamplesStore store = new ExamplesStore();
      store.Images.Add(Picture(Color.Blue, 10, 10));
      store.AddItem("old");

      store.Load(Saved(source));

      // Load replaces the earlier items and images instead of adding to them.
      Assert.Null(store.GetItem("old"));
      Assert.Single(store.Items);
      Assert.Single(store.Images);
      Assert.Same(store.Images[0], store.GetItem("new").Image);
    }

    [Fact]
    public void AdminDragSetsHighlightAndShortDragClearsIt()
    {
      ExamplesStore store = new ExamplesStore();
      ExampleItem item = store.AddItem("a");
      item.Image = Picture(Color.Red, 100, 100);
      using (DragView view = new DragView { AdminMode = true, ExampleItem = item })
      {
        // view coordinates are the image coordinates shifted by 10 pixels
        view.Drag(20, 30, 70, 60);
        // Down at (20, 30) becomes (10, 20) and up at (70, 60) becomes (60, 50), which gives a
        // width of 50 and a height of 30.
        Assert.Equal(new Rectangle(10, 20, 50, 30), item.Highlight);

        // A drag only 2 pixels tall clears the highlight instead of setting a thin one.
        view.Drag(20, 30, 70, 32);
        Assert.Equal(Rectangle.Empty, item.Highlight);
      }
    }
  }
}
