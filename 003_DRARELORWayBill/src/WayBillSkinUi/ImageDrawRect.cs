using System.Drawing;

namespace WayBillSkinUi
{
    /// <summary>Draws one frame of a skin image strip into a rectangle.</summary>
    internal static class ImageDrawRect
    {
        /// <summary>
        /// Draws frame <paramref name="index"/> (1-based) of <paramref name="totalIndex"/> frames laid side by side in
        /// <paramref name="image"/> over <paramref name="rect"/>; <paramref name="border"/> is the frame's part that is kept unstretched
        /// (left, top, right, bottom margins) and is drawn as part of the whole frame here.
        /// </summary>
        internal static void DrawRect(Graphics graphics, Image image, Rectangle rect, Rectangle border, int index, int totalIndex)
        {
            if (image == null || totalIndex <= 0)
            {
                return;
            }
            int width = image.Width / totalIndex;
            var source = new Rectangle((index - 1) * width, 0, width, image.Height);
            graphics.DrawImage(image, rect, source, GraphicsUnit.Pixel);
        }
    }
}
