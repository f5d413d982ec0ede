/*
 * Cuts one or all of three fixed rectangles out of a label image and saves them under a given
 * folder and name (with All, the name followed by the region's index), using the image format
 * chosen from the file extension. A table of pixel regions
 * holds one row for a JPEG size band and one for a TIFF size band, and each row has Left, Right
 * and Bottom columns. Any image that fits neither band is first stretched to 938×540, which falls
 * inside the JPEG band, so the JPEG row's coordinates then apply.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DRARELOR.Print.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    public class CutImageHelper
    {
        /// <summary>
        /// The values map to column indexes in the region table: Left 0, Right 1, Bottom 2, and All
        /// covers 0 to 2.
        /// </summary>
        public enum DrarelorPicLocation
        {
            Left,
            Right,
            Bottom,
            All
        }

        private struct CropRegion
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
        }

        public static void CutImageForDrarelor(string fileName, string cutImageFoleder, string newFileName,
            DrarelorPicLocation location = DrarelorPicLocation.Right)
        {

            Image img = Image.FromFile(fileName);
            try
            {
            var fromRec = new RectangleF();
            var toRec = new RectangleF();

            int width = img.Width;
            int height = img.Height;
            int usw;
            int ush;
            int uow;
            int uoh;
            // Row 0 is measured for JPEGs about 938×540 and row 1 for TIFFs about 1550×900. In row
            // 0 the Left and Right crops overlap by 55 pixels (425 to 480).
            CropRegion[,] regions = new CropRegion[2, 3];
            regions[0, 0].X = 0;
            regions[0, 0].Y = 86;
            regions[0, 0].Width = 480;
            regions[0, 0].Height = 210;
            regions[0, 1].X = 425;
            regions[0, 1].Y = 86;
            regions[0, 1].Width = 480;
            regions[0, 1].Height = 210;
            regions[0, 2].X = 0;
            regions[0, 2].Y = 279;
            regions[0, 2].Width = 860;
            regions[0, 2].Height = 255;
            regions[1, 0].X = 0;
            regions[1, 0].Y = 150;
            regions[1, 0].Width = 720;
            regions[1, 0].Height = 330;
            regions[1, 1].X = 720;
            regions[1, 1].Y = 150;
            regions[1, 1].Width = 720;
            regions[1, 1].Height = 330;
            regions[1, 2].X = 0;
            regions[1, 2].Y = 470;
            regions[1, 2].Width = 1440;
            regions[1, 2].Height = 420;
            ImageFormat format = ImageFormat.Jpeg;
            // Each check matches the extension anywhere in the upper-cased name and the later
            // checks win, so a name containing both ".JPG" and ".PNG" is saved as PNG; names
            // matching none stay JPEG.
            string suffix = fileName.ToUpper();
            if (suffix.IndexOf(".JPG", System.StringComparison.Ordinal) != -1)
            {
                format = ImageFormat.Jpeg;
            }
            if (suffix.IndexOf(".TIF", System.StringComparison.Ordinal) != -1)
            {
                format = ImageFormat.Tiff;
            }
            if (suffix.IndexOf(".PNG", System.StringComparison.Ordinal) != -1)
            {
                format = ImageFormat.Png;
            }
            int group = 0;
            // The bounds are exclusive, so a 950-pixel-wide JPEG misses the band and is resized.
            if (format == ImageFormat.Jpeg && width > 900 && width < 950 && height > 500 && height < 600)
            {
                group = 0;
            }
            else if (format == ImageFormat.Tiff && width > 1500 && width < 1600 && height > 800 && height < 950)
            {
                group = 1;
            }
            else
            {
                // The image is stretched without keeping its aspect ratio; for example, a PNG or a
                // 1600×900 TIFF becomes 938×540 and keeps group 0.
                Image resized = new Bitmap(img, 938, 540);
                img.Dispose();
                img = resized;
            }
            int start = 0;
            int end = 1;
            if (location == DrarelorPicLocation.Right)
            {
                start = 1;
                end = 2;
            }
            else if (location == DrarelorPicLocation.Bottom)
            {
                start = 2;
                end = 3;
            }
            else if (location == DrarelorPicLocation.Left)
            {
                start = 0;
                end = 1;
            }
            else if (location == DrarelorPicLocation.All)
            {
                start = 0;
                end = 3;
            }
            // end is exclusive, so every option except All cuts exactly one region.
            for (int index = start; index < end; index++)
            {
                usw = regions[group, index].X;
                ush = regions[group, index].Y;
                uow = regions[group, index].Width;
                uoh = regions[group, index].Height;
                // Source and destination rectangles have the same size, so pixels are copied one
                // to one with no scaling.
                toRec.Size = new SizeF(uow, uoh); //生成坐标
                toRec.Location = new PointF(0, 0);

                fromRec.Size = new SizeF(uow, uoh); //从指定矩形复制的源矩形
                fromRec.Location = new PointF(usw, ush);

                using (var bitmap = new Bitmap(uow, uoh))
                {
                //创建画板
                using (Graphics gra = Graphics.FromImage(bitmap))
                {
                    //将原图的指定区域绘制到画板上
                    gra.DrawImage(img, toRec, fromRec, GraphicsUnit.Pixel);
                }
                if (!DirectoryUtil.IsExistDirectory(cutImageFoleder)) //如果不存在就创建file文件夹
                {
                    DirectoryUtil.CreateDirectory(cutImageFoleder);
                }
                // With All each crop gets its region index after the name (a.jpg gives a_0.jpg,
                // a_1.jpg and a_2.jpg), so no crop overwrites another.
                string saveName = cutImageFoleder + @"\" + (location == DrarelorPicLocation.All ? System.IO.Path.GetFileNameWithoutExtension(newFileName) + "_" + index + System.IO.Path.GetExtension(newFileName) : newFileName);
                // The crop is written in the format picked from the source extension, not from
                // newFileName.
                bitmap.Save(saveName, format);
                }
            }
            }
            finally
            {
            // Image.FromFile keeps the source file locked until this dispose.
            img.Dispose();
            }
        }
    }
}
