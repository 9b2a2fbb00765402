/*
 * Fills a rectangle whose chosen corners are rounded. It builds one closed GraphicsPath clockwise
 * from the top-left corner, adding for each corner either a quarter arc or a zero-length line at
 * the corner point, and then fills that path with the brush. The second overload turns integer
 * bounds into a RectangleF and passes the All filter.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Demo.Helpers
{
    internal static class GraphicsExtensions
    {
        /// <summary>
        /// Fills a rectangle whose corners listed in the filter are rounded with the radius; the
        /// others stay square.
        /// </summary>
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, RectangleF rect, int radius, RectangleEdgeFilter filter)
        {
            // d is the diameter, the side of the square that each arc is drawn in. With radius 10
            // the squares are 20 by 20, so the top-right arc starts at Right - 20.
            float d = radius * 2;
            using (GraphicsPath path = new GraphicsPath())
            {
                // A square corner gets a zero-length line at the corner point so that the path
                // still passes through it. GraphicsPath joins consecutive segments of one figure
                // with straight lines, and these lines form the edges between corners. The start
                // angles 180, 270, 0 and 90, each with a 90-degree sweep, go clockwise on screen,
                // which keeps the corners in path order.
                if ((filter & RectangleEdgeFilter.TopLeft) != 0)
                    path.AddArc(rect.Left, rect.Top, d, d, 180, 90);
                else
                    path.AddLine(rect.Left, rect.Top, rect.Left, rect.Top);
                if ((filter & RectangleEdgeFilter.TopRight) != 0)
                    path.AddArc(rect.Right - d, rect.Top, d, d, 270, 90);
                else
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Top);
                if ((filter & RectangleEdgeFilter.BottomRight) != 0)
                    path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
                else
                    path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
                if ((filter & RectangleEdgeFilter.BottomLeft) != 0)
                    path.AddArc(rect.Left, rect.Bottom - d, d, d, 90, 90);
                else
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Bottom);
                // Closing the figure draws the left edge from the bottom-left corner back to the
                // first point.
                path.CloseFigure();
                graphics.FillPath(brush, path);
            }
        }

        /// <summary>
        /// Fills a rectangle with all four corners rounded.
        /// </summary>
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, int x, int y, int width, int height, int radius)
        {
            graphics.FillRoundedRectangle(brush, new RectangleF(x, y, width, height), radius, RectangleEdgeFilter.All);
        }
    }
}
