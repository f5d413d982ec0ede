/*
 * Builds a closed GraphicsPath outlining a rectangle with the chosen corners rounded. Each style
 * adds its arcs and lines in clockwise order. GraphicsPath joins every new segment to the previous
 * end with a straight line, and CloseFigure adds the last edge, so only sides with no rounded
 * corner need an explicit line.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JustLib.Controls
{
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// The radius is passed as the arc's bounding width and height, so each corner curve spans
        /// radius pixels and its true radius is half that. The returned path is a new disposable
        /// object that the caller owns.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath result = new GraphicsPath();
            // Right and Bottom lie one past the rectangle's last pixel, and an offset of 1 pulls
            // those edges onto it. For rect (0,0,100,50), radius 10 and correction on, the
            // top-right arc box starts at x 89 and the bottom-right one at y 39. RoundStyle.None
            // ignores both radius and offset.
            int offset = correction ? 1 : 0;
            switch (style)
            {
                case RoundStyle.None:
                    result.AddRectangle(rect);
                    break;

                case RoundStyle.All:
                    result.AddArc(rect.X, rect.Y, radius, radius, 180f, 90f);
                    result.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270f, 90f);
                    result.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0f, 90f);
                    result.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90f, 90f);
                    break;

                case RoundStyle.Left:
                    result.AddArc(rect.X, rect.Y, radius, radius, 180f, 90f);
                    result.AddLine(rect.Right - offset, rect.Y, rect.Right - offset, rect.Bottom - offset);
                    result.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90f, 90f);
                    break;

                case RoundStyle.Right:
                    result.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270f, 90f);
                    result.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0f, 90f);
                    result.AddLine(rect.X, rect.Bottom - offset, rect.X, rect.Y);
                    break;

                case RoundStyle.Top:
                    result.AddArc(rect.X, rect.Y, radius, radius, 180f, 90f);
                    result.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270f, 90f);
                    result.AddLine(rect.Right - offset, rect.Bottom - offset, rect.X, rect.Bottom - offset);
                    break;

                case RoundStyle.Bottom:
                    result.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0f, 90f);
                    result.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90f, 90f);
                    result.AddLine(rect.X, rect.Y, rect.Right - offset, rect.Y);
                    break;
            }
            result.CloseFigure();
            return result;
        }
    }

}
