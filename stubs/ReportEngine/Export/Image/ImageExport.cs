// Stand-in for the report engine's image export: it writes real image files of the chosen
// prepared pages, each drawn as the plain sheet the preview shows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using Imaging = System.Drawing.Imaging;

namespace FastReport.Export.Image
{
  public enum ImageExportFormat
  {
    Bmp,
    Png,
    Jpeg,
    Gif,
    Tiff
  }

  /// <summary>
  /// Writes one A4-sized image per chosen page.
  /// </summary>
  public class ImageExport : ExportBase
  {
    public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Png;

    /// <summary>
    /// Dots per inch, default 96; kept within 24..300 when writing.
    /// </summary>
    public int Resolution { get; set; } = 96;

    /// <summary>
    /// The first chosen page goes to fileName; each further page N goes beside it as
    /// "name.N.ext" (N is the page number). Nothing is written when no page is chosen.
    /// </summary>
    public override void Export(Report report, string fileName)
    {
      int dpi = Math.Max(24, Math.Min(Resolution, 300));
      int width = (int)Math.Round(210 / 25.4 * dpi);
      int height = (int)Math.Round(297 / 25.4 * dpi);
      List<int> pages = GetPageIndexes(report.PreparedPages.Count);
      for (int i = 0; i < pages.Count; i++)
      {
        string target = fileName;
        if (i > 0)
          target = Path.Combine(Path.GetDirectoryName(fileName),
            Path.GetFileNameWithoutExtension(fileName) + "." + (pages[i] + 1) + Path.GetExtension(fileName));
        using (Bitmap bitmap = new Bitmap(width, height))
        {
          bitmap.SetResolution(dpi, dpi);
          using (Graphics g = Graphics.FromImage(bitmap))
          {
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            report.PreparedPages[pages[i]].Draw(g, new Rectangle(0, 0, width, height));
          }
          bitmap.Save(target, Format);
        }
      }
    }

    private Imaging.ImageFormat Format
    {
      get
      {
        switch (ImageFormat)
        {
          case ImageExportFormat.Bmp: return Imaging.ImageFormat.Bmp;
          case ImageExportFormat.Jpeg: return Imaging.ImageFormat.Jpeg;
          case ImageExportFormat.Gif: return Imaging.ImageFormat.Gif;
          case ImageExportFormat.Tiff: return Imaging.ImageFormat.Tiff;
          default: return Imaging.ImageFormat.Png;
        }
      }
    }
  }
}
