// Stand-in for the report engine's DPI helper: scales sizes by the screen DPI.
using System;
using System.Drawing;

namespace FastReport.DevComponents
{
  public static class DpiHelper
  {
    private static float dpi;

    /// <summary>
    /// The value scaled by screen DPI / 96; the flag is accepted and ignored.
    /// </summary>
    public static int ConvertUnits(int value, bool flag)
    {
      if (dpi == 0)
      {
        using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
          dpi = g.DpiX;
      }
      return (int)Math.Round(value * dpi / 96f);
    }
  }
}
