// Stand-in for the report engine's prepared pages: a list of named pages, each drawn as a
// plain sheet with the report's name and its page number.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FastReport.Preview
{
  /// <summary>
  /// One prepared page.
  /// </summary>
  public class PreparedPage
  {
    public Report Report { get; }

    /// <summary>
    /// The Name of the ReportPage element it was prepared from.
    /// </summary>
    public string PageName { get; }

    public PreparedPage(Report report, string pageName)
    {
      Report = report;
      PageName = pageName;
    }

    /// <summary>
    /// Draws the page as the largest A4-proportioned sheet centred in the area: white, a thin
    /// border, the report's name near the top and "Page N" below it.
    /// </summary>
    public void Draw(Graphics g, Rectangle area)
    {
      float scale = Math.Min(area.Width / 210f, area.Height / 297f);
      int width = (int)(210 * scale);
      int height = (int)(297 * scale);
      if (width < 2 || height < 2)
        return;
      Rectangle sheet = new Rectangle(area.X + (area.Width - width) / 2, area.Y + (area.Height - height) / 2, width, height);
      g.FillRectangle(Brushes.White, sheet);
      g.DrawRectangle(Pens.DimGray, sheet.X, sheet.Y, width - 1, height - 1);

      float size = width / 20f;
      int number = Report.PreparedPages.IndexOf(this) + 1;
      using (Font title = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold, GraphicsUnit.Pixel))
      using (Font text = new Font(FontFamily.GenericSansSerif, size * 0.7f, GraphicsUnit.Pixel))
      using (StringFormat format = new StringFormat())
      {
        format.Alignment = StringAlignment.Center;
        float top = sheet.Y + height / 12f;
        g.DrawString(Report.ReportName, title, Brushes.Black, new RectangleF(sheet.X, top, width, size * 3), format);
        g.DrawString("Page " + number, text, Brushes.Black, new RectangleF(sheet.X, top + size * 3, width, size * 2), format);
      }
    }
  }

  /// <summary>
  /// The pages of a prepared report, in order.
  /// </summary>
  public class PreparedPages
  {
    private readonly List<PreparedPage> pages = new List<PreparedPage>();

    public int Count => pages.Count;
    public PreparedPage this[int index] => pages[index];

    internal void Add(PreparedPage page) => pages.Add(page);
    internal void Insert(int index, PreparedPage page) => pages.Insert(index, page);
    internal void RemoveAt(int index) => pages.RemoveAt(index);
    internal void Clear() => pages.Clear();
    internal int IndexOf(PreparedPage page) => pages.IndexOf(page);
  }
}
