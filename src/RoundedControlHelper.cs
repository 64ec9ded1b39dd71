/*
 * Paints a rounded border inside a Paint handler, each corner with its own radius and outside
 * colour. The outline is built once as a GraphicsPath; each corner square minus that path is
 * filled to mask what lies outside the curve, then the same path is stroked.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DataLink
{
    internal static class RoundedControlHelper
    {
        /// <summary>
        /// Paints the area outside each rounded corner in that corner's colour (a transparent one
        /// leaves it as it is), then draws the rounded border with the given width.
        /// </summary>
        public static void DrawRoundedControl(PaintEventArgs e, Rectangle rect, CornerRadius radius, CornerColors colors, int borderWidth)
        {
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Inset by half the border width so the pen, which straddles the path, stays inside
            // rect; e.g. width 4 on a 100x40 rect gives a path box of (2,2,96,36).
            var bounds = new Rectangle(rect.X + borderWidth / 2, rect.Y + borderWidth / 2, rect.Width - borderWidth, rect.Height - borderWidth);
            using (var path = new GraphicsPath())
            {
                AddCorner(path, bounds.Left, bounds.Top, radius.TopLeft, 180);
                // Each arc's box is 2*radius square, so right and bottom corners start 2*radius in
                // from the edge; start angles 180, 270, 0 and 90 go clockwise from the top-left.
                AddCorner(path, bounds.Right - 2 * radius.TopRight, bounds.Top, radius.TopRight, 270);
                AddCorner(path, bounds.Right - 2 * radius.BottomRight, bounds.Bottom - 2 * radius.BottomRight, radius.BottomRight, 0);
                AddCorner(path, bounds.Left, bounds.Bottom - 2 * radius.BottomLeft, radius.BottomLeft, 90);
                path.CloseFigure();
                FillCorner(g, path, colors.TopLeft, new Rectangle(rect.Left, rect.Top, radius.TopLeft + borderWidth, radius.TopLeft + borderWidth));
                FillCorner(g, path, colors.TopRight, new Rectangle(rect.Right - radius.TopRight - borderWidth, rect.Top, radius.TopRight + borderWidth, radius.TopRight + borderWidth));
                FillCorner(g, path, colors.BottomLeft, new Rectangle(rect.Left, rect.Bottom - radius.BottomLeft - borderWidth, radius.BottomLeft + borderWidth, radius.BottomLeft + borderWidth));
                FillCorner(g, path, colors.BottomRight, new Rectangle(rect.Right - radius.BottomRight - borderWidth, rect.Bottom - radius.BottomRight - borderWidth, radius.BottomRight + borderWidth, radius.BottomRight + borderWidth));
                using (var pen = new Pen(SystemColors.ControlDark, borderWidth))
                {
                    g.DrawPath(pen, path);
                }
            }
        }

        private static void AddCorner(GraphicsPath path, int x, int y, int radius, float startAngle)
        {
            if (radius > 0)
            {
                path.AddArc(x, y, 2 * radius, 2 * radius, startAngle, 90);
            }
            else
            {
                // A zero radius adds a one-point line so the figure still has a sharp corner
                // there.
                path.AddLine(x, y, x, y);
            }
        }

        private static void FillCorner(Graphics g, GraphicsPath path, Color color, Rectangle corner)
        {
            if (color.A == 0)
            {
                return;
            }
            using (var region = new Region(corner))
            using (var brush = new SolidBrush(color))
            {
                // Only the part of the corner square outside the outline is painted, so the fill
                // never covers the inside.
                region.Exclude(path);
                g.FillRegion(brush, region);
            }
        }
    }
}
