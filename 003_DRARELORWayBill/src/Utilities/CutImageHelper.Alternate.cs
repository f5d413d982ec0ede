/*
 * Cuts one or three fixed regions out of a waybill image file and saves each region as its own
 * file in a target folder. The method loads the image and picks an output format from the path's
 * extension. It then selects a row of hard-coded regions from that format and the image's pixel
 * size, and stretches any image matching neither size to 938 by 540 before using row 0. The
 * location argument picks which region columns are cut, and each crop is drawn into a new bitmap
 * and saved.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DRARELOR.Print.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 裁剪图片帮助类
    /// </summary>
    public class CutImageHelper
    {
        /// <summary>
        /// 裁剪面单图片
        /// 尺寸不符的原图先缩放为938*540再裁剪
        /// </summary>
        /// <param name="fileName">图片文件路径（含图片名称 如：c:\\程序\\aa.jpg）</param>
        /// <param name="cutImageFoleder">裁剪图片保存的目录c:\\程序</param>
        /// <param name="newFileName">裁剪后的图片名称aa.jpg</param>
        /// <param name="location">裁剪的位置</param>
        public static void CutImageForDrarelor(string fileName, string cutImageFoleder, string newFileName,
            DrarelorPicLocation location=DrarelorPicLocation.Right)
        {
            // 原始图片（使用Image.FromFile方法，将源图片文件读入Image对象中）  
            Image originalImage = Image.FromFile(fileName);
            // The try starts after loading, so the outer finally disposes whichever image
            // originalImage holds at the end: the loaded one or its stretched replacement.
            try
            {
            RectangleF destRectangle = new RectangleF();
            RectangleF sourceRectangle = new RectangleF();
            //原始图宽  
            int originalWidth = originalImage.Width;
            // 原始图高  
            int originalHeight = originalImage.Height;

            // Row 0 serves JPEG images near 938 by 540 and stretched images, and row 1 serves TIFF
            // images near 1550 by 875. Columns 0, 1 and 2 are the regions for Left, Right and
            // Bottom. In row 0, columns 0 and 1 overlap, since column 1 starts at x 425 while
            // column 0 is 480 wide.
            CellBounds[,] cells = new CellBounds[2, 3];
            cells[0, 0].X = 0;
            cells[0, 0].Y = 86;
            cells[0, 0].Width = 480;
            cells[0, 0].Height = 210;

            cells[0, 1].X = 425;
            cells[0, 1].Y = 86;
            cells[0, 1].Width = 480;
            cells[0, 1].Height = 210;

            cells[0, 2].X = 0;
            cells[0, 2].Y = 279;
            cells[0, 2].Width = 860;
            cells[0, 2].Height = 255;

            cells[1, 0].X = 0;
            cells[1, 0].Y = 150;
            cells[1, 0].Width = 720;
            cells[1, 0].Height = 330;

            cells[1, 1].X = 720;
            cells[1, 1].Y = 150;
            cells[1, 1].Width = 720;
            cells[1, 1].Height = 330;

            cells[1, 2].X = 0;
            cells[1, 2].Y = 470;
            cells[1, 2].Width = 1440;
            cells[1, 2].Height = 420;

            ImageFormat mmt;
            // Each check looks for the extension anywhere in the upper-cased path, not only at its
            // end. A later match overrides an earlier one, and JPEG is kept when none match, so a
            // .bmp path is saved as JPEG.
            var exd = fileName.ToUpper();
            mmt = ImageFormat.Jpeg;
            if (exd.IndexOf(".JPG", StringComparison.Ordinal) != -1)
            {
                mmt = ImageFormat.Jpeg;
            }
            if (exd.IndexOf(".TIF", StringComparison.Ordinal) != -1)
            {
                mmt = ImageFormat.Tiff;
            }
            if (exd.IndexOf(".PNG", StringComparison.Ordinal) != -1)
            {
                mmt = ImageFormat.Png;
            }

            // 选择裁剪区域所在的行
            int row;
            // The bounds are exclusive: a 938x540 JPEG takes row 0 and a 1550x900 TIFF takes row
            // 1, while any PNG, or a JPEG 1000 wide, goes to the stretch branch.
            if (mmt == ImageFormat.Jpeg && originalWidth > 900 && originalWidth < 950
                && originalHeight > 500 && originalHeight < 600)
            {
                row = 0;
            }
            else if (mmt == ImageFormat.Tiff && originalWidth > 1500 && originalWidth < 1600
                && originalHeight > 800 && originalHeight < 950)
            {
                row = 1;
            }
            else
            {
                // This constructor stretches the image to exactly 938x540 without keeping its
                // aspect ratio, so the row 0 coordinates fit. The loaded image is disposed at once
                // because the variable now refers to the copy.
                Bitmap bitmap9 = new Bitmap(originalImage, 938, 540);
                originalImage.Dispose();
                originalImage = bitmap9;
                originalWidth = originalImage.Width;
                originalHeight = originalImage.Height;
                row = 0;
            }

            // The loop covers the half-open column range [i, k): Left gives 0 to 1, Right 1 to 2,
            // Bottom 2 to 3 and All 0 to 3. An undefined enum value falls back to column 0.
            int i = 0;
            int k = 1;
            if (location == DrarelorPicLocation.Right)
            {
                i = 1;
                k = 2;
            }
            else if (location == DrarelorPicLocation.Bottom)
            {
                i = 2;
                k = 3;
            }
            else if (location == DrarelorPicLocation.All)
            {
                k = 3;
            }
            for (int j = i; j < k; j++)
            {
                // 从原始图片的指定位置开始复制 
                float newX = cells[row, j].X;
                float newY = cells[row, j].Y;
                // 截取部分在原始图片里的宽  
                float newWidth = cells[row, j].Width;
                // 截取部分在原始图片里的高  
                float newHeight = cells[row, j].Height;

                // The destination starts at the origin and has the source's size, so each region
                // is copied pixel for pixel without scaling.
                destRectangle.Location = new PointF(0, 0);
                destRectangle.Size = new SizeF(newWidth, newHeight);
                sourceRectangle.Location = new PointF(newX, newY);
                sourceRectangle.Size = new SizeF(newWidth, newHeight);

                //新建一个bmp图片 
                Bitmap bitmap = new Bitmap((int) newWidth, (int) newHeight);
                try
                {
                // 从一个Image对象（原始图片）获取一个Graphics对象，从而创建一个画布  
                Graphics graphics = Graphics.FromImage(bitmap);

                // 在画布上指定位置，按制定大小绘制原始图片指定部分的新的图像 
                graphics.DrawImage(originalImage, destRectangle, sourceRectangle, GraphicsUnit.Pixel);

                // 释放Graphics对象占用的资源    
                graphics.Dispose();

                // The folder check runs for every crop, so the folder exists before each save.
                if (!DirectoryUtil.IsExistDirectory(cutImageFoleder))
                {
                    DirectoryUtil.CreateDirectory(cutImageFoleder);
                }
                // With All each crop gets its region index after the name (a.jpg gives a_0.jpg,
                // a_1.jpg and a_2.jpg), so no crop overwrites another.
                string newImageFile = cutImageFoleder + "\\" + (location == DrarelorPicLocation.All ? Path.GetFileNameWithoutExtension(newFileName) + "_" + j + Path.GetExtension(newFileName) : newFileName);
                // 保存绘制的图像文件  
                bitmap.Save(newImageFile, mmt);
                }
                finally
                {
                    // Each crop bitmap is freed even when drawing or saving throws.
                    bitmap.Dispose();
                }
            }
            }
            finally
            {
                originalImage.Dispose();
            }
        }

        /// <summary>
        /// Holds one region's pixel rectangle in source-image coordinates; its width and height
        /// also size the crop bitmap.
        /// </summary>
        private struct CellBounds
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// Left, Right and Bottom equal the region column they select, and All cuts all three
        /// columns.
        /// </summary>
        public enum DrarelorPicLocation
        {
            Left = 0,
            Right = 1,
            Bottom = 2,
            All = 3,
        }
    }
}
