using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Localizer;

namespace LocalizerExample
{
  static class Program
  {
    // Draws a small picture of a dialog, so each example item has something to show.
    static Image DrawImage(string title, Color color)
    {
      Bitmap bitmap = new Bitmap(320, 200);
      using (Graphics g = Graphics.FromImage(bitmap))
      using (Font font = new Font(FontFamily.GenericSansSerif, 11))
      using (Brush brush = new SolidBrush(color))
      {
        g.Clear(Color.WhiteSmoke);
        g.FillRectangle(brush, 0, 0, 320, 28);
        g.DrawString(title, font, Brushes.White, 8, 5);
        g.DrawString("Name:", font, Brushes.Black, 20, 44);
        g.DrawRectangle(Pens.Gray, 20, 66, 180, 24);
        g.FillEllipse(Brushes.Orange, 230, 60, 60, 60);
        g.DrawRectangle(Pens.Black, 200, 160, 100, 28);
        g.DrawString("OK", font, Brushes.Black, 238, 165);
      }
      return bitmap;
    }

    [STAThread]
    static void Main()
    {
      string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "examples.xml");

      // build a store with two items and two images, and save it
      ExamplesStore store = new ExamplesStore();
      Image first = DrawImage("Options", Color.SteelBlue);
      Image second = DrawImage("Export", Color.SeaGreen);
      store.Images.Add(first);
      store.Images.Add(second);
      store.AddItem("Forms.Options").Image = first;
      store.AddItem("Forms.Export").Image = second;
      store.Save(fileName);

      // load it back into a new store
      ExamplesStore loaded = new ExamplesStore();
      loaded.Load(fileName);

      // show one item in admin mode: a mouse drag sets the red highlight
      Application.EnableVisualStyles();
      Form form = new Form { Text = "Localizer example - drag to highlight", ClientSize = new Size(360, 240) };
      ExampleView view = new ExampleView { Dock = DockStyle.Fill, AdminMode = true };
      form.Controls.Add(view);
      view.ExampleItem = loaded.GetItem("Forms.Options");
      form.FormClosed += (s, e) => loaded.Save(fileName);
      Application.Run(form);
    }
  }
}
