/*
 * Builds a rounded outline with GraphicsPathHelper and installs it as the control's Region,
 * disposing the previous one.
 */
namespace RoundedRegions
{
    using JustLib.Controls;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal static class RoundedRegionHelper
    {
        public static void ApplyRoundedRegion(object control, Rectangle rect)
        {
            GraphicsPath path = GraphicsPathHelper.CreatePath(rect, 8, RoundStyle.All, false);
            try
            {
                // A non-Control argument fails this cast with InvalidCastException after the path
                // exists, so the finally block still releases it.
                if (((Control)control).Region != null)
                {
                    ((Control)control).Region.Dispose();
                }
                ((Control)control).Region = new Region(path);
            }
            finally
            {
                // Runs on every exit, including failures.
                if (path != null)
                {
                    ((IDisposable)path).Dispose();
                }
            }
        }
    }
}
