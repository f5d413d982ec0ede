/*
 * Shrinks, re-encodes, rotates and flips System.Drawing images, and converts images or image files
 * to Base64 strings. CompressImageToBase64 scales by a percentage and then encodes JPEG at a
 * chosen quality through GetCodecInfo, and CalculateScalePercent can supply a percentage that fits
 * a picture inside 800×600. The rotation methods each draw the source onto a new bitmap through a
 * Graphics translate–rotate–translate sequence, some growing the canvas to the rotated bounding
 * box. The two Base64 methods catch any exception, write it to PictureLogHelper and return null
 * instead of throwing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DRARELOR.WayBill.Utilities;
using System.Drawing.Drawing2D;

namespace ImageProcessing
{
    //图片处理辅助类
    internal sealed class ImageHelper2
    {
        #region 图片压缩
        /// <summary>
        /// Compares each installed encoder's MimeType to the argument with ordinal, case-sensitive
        /// equality, so "image/jpeg" matches but "IMAGE/JPEG" does not; returns null when nothing
        /// matches.
        /// </summary>
        public ImageCodecInfo GetCodecInfo(string mineType)
        {
            ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < CodecInfo.Length; i++)
            {
                if (CodecInfo[i].MimeType == mineType)
                {
                    return CodecInfo[i];
                }
            }
            return null;
        }

        #region 将图片压缩成字符并返回
        public string CompressImageToBase64(Image haveImg, int quality, int percentb)
        {
            string ToBase64Str = "";
            try
            {
                // Integer arithmetic truncates: a 1000×750 image at percentb 50 gives 500×375. A
                // percentage small enough to give a zero side makes the Bitmap constructor throw,
                // which ends in the catch and a null result.
                int newWidth = haveImg.Width * percentb / 100;
                int newHeight = haveImg.Height * percentb / 100;
                Bitmap newBm = new Bitmap(newWidth, newHeight);
                //新建画布
                //在画布上绘制图片
                Graphics g = Graphics.FromImage(newBm);
                //选择质量属性 对应图像
                System.Drawing.Imaging.EncoderParameter eQuality = new EncoderParameter(Encoder.Quality, quality);
                //指定一个参数也可以不指定所有使用默认的
                EncoderParameters parts = new EncoderParameters(1);
                parts.Param[0] = eQuality;
                MemoryStream MStream = new MemoryStream();

                // Drawing into the rectangle stretches the whole source onto the smaller canvas,
                // so the JPEG below encodes the scaled copy and not haveImg.
                g.DrawImage(haveImg, new Rectangle(0, 0, newWidth, newHeight));
                //关键此处不能用原始图像保存压缩后的图像
                newBm.Save(MStream, GetCodecInfo("image/jpeg"), parts);
                string base64 = Convert.ToBase64String(MStream.ToArray());
                newBm.Dispose();
                g.Dispose();
                MStream.Close();
                ToBase64Str = base64;
            }
            catch (Exception ex)
            {
                // Any failure, such as an invalid size or an encoder error, is logged with its
                // full exception text, and callers get null rather than an exception.
                new PictureLogHelper().WriteLog("图片压缩" + ex.ToString());
                ToBase64Str = null;
            }
            return ToBase64Str;
        }
        #endregion

        #region 把图片转换成Base64
        public string ConvertFileToBase64(string haveImg)
        {
            string strtest = "";
            Bitmap b = null;
            try
            {
                MemoryStream strm = new MemoryStream();
                // Loads the file from its path, so a missing or unreadable file throws here and
                // ends as a logged null.
                b = new Bitmap(haveImg);
                //使用截取的这段后缀
                string imgext = haveImg.Substring(haveImg.LastIndexOf(".", StringComparison.Ordinal), haveImg.Length - haveImg.LastIndexOf(".", StringComparison.Ordinal)).ToLower();
                if (imgext == ".jpg")
                {
                    b.Save(strm, ImageFormat.Jpeg);
                }
                else if (imgext == ".bmp")
                {
                    b.Save(strm, ImageFormat.Bmp);
                }
                else if (imgext == ".jpeg")
                {
                    b.Save(strm, ImageFormat.Jpeg);
                }
                else if (imgext == ".gif")
                {
                    b.Save(strm, ImageFormat.Gif);
                }
                else if (imgext == ".png")
                {
                    b.Save(strm, ImageFormat.Png);
                }
                else if (imgext == ".tif")
                {
                    b.Save(strm, ImageFormat.Tiff);
                }
                else if (imgext == ".tiff")
                {
                    b.Save(strm, ImageFormat.Tiff);
                }
                else
                {
                    // Extensions outside the listed ones produce null without logging; the finally
                    // block still disposes the bitmap.
                    strtest = null;
                    return strtest;
                }
                string strbaser64 = Convert.ToBase64String(strm.ToArray());
                b.Dispose();
                strm.Close();
                strtest = strbaser64;
            }
            catch (Exception ex)
            {
                new PictureLogHelper().WriteLog("转Base64编码" + ex.ToString());
                strtest = null;

            }
            finally
            {
                // Runs on every exit path, including the early return for an unknown extension and
                // the exception path, so the loaded bitmap is released each time.
                if (b != null)
                {
                    b.Dispose();
                }
            }

            return strtest;
        }
        #endregion

        //根据宽高计算缩放比例
        public int CalculateScalePercent(int width, int height)
        {
            // Each dimension gets its own percentage and the smaller one wins. For example,
            // 1600×900 gives 80000/1600 = 50 and 60000/900 = 66, so 50 is returned, and 800×450 is
            // within 800×600. Sizes already within the limits return 100.
            int percent = 100, percentwidth = 100;
            if (width > 800)
            {

                //计算缩放比例
                percent = (int)(80000 / width);
            }
            if (height > 600)
            {
                percentwidth = (int)(60000 / height);
            }
            if (percentwidth < percent)
            { percent = percentwidth; }
            return percent;

        }

        #endregion

        #region 图片旋转(可选择保留完整图片)
        public static Bitmap RotateAndCropBitmap(object image, float centerX, float centerY, float angle, bool keepWholeImage)
        {
            Image b = (Image)image;
            int newWidth;

            int newHeight;
            int offsetX;
            int offsetY;
            // When set, the canvas grows to the bounding box of the rotated image; otherwise it
            // keeps the source size, and corners rotated outside it are cut off.
            if (keepWholeImage)
            {
                double w1 = (double)b.Width;
                double h1 = (double)b.Height;
                double absAngle = Math.Abs(angle);
                // For angles above 90, subtracting 90 swaps the roles of width and height in the
                // bounding-box formula. The constant converts degrees to radians.
                if (absAngle > 90)
                {
                    absAngle -= 90;
                    double radian = 0.0174532925 * absAngle;
                    double sin = Math.Abs(Math.Sin(radian));
                    double cos = Math.Abs(Math.Cos(radian));
                    newWidth = (int)(w1 * sin + h1 * cos);
                    newHeight = (int)(h1 * sin + w1 * cos);
                }
                else
                {
                    double radian = 0.0174532925 * absAngle;
                    double sin = Math.Sin(radian);
                    double cos = Math.Cos(radian);
                    newWidth = (int)(h1 * sin + w1 * cos);
                    newHeight = (int)(w1 * sin + h1 * cos);
                }
                // For example, 100×50 at 90° gives a 50×100 canvas and offsets of -25 and 25.
                // These offsets centre the source on the new canvas and can be negative when a
                // side shrinks.
                offsetX = (newWidth - b.Width) / 2;
                offsetY = (newHeight - b.Height) / 2;
            }
            else
            {
                newWidth = b.Width;
                newHeight = b.Height;
                offsetX = 0;
                offsetY = 0;
            }
            //开始旋转图片
            Bitmap dstImage = new Bitmap(newWidth, newHeight);
            dstImage.SetResolution(b.HorizontalResolution, b.VerticalResolution);
            Graphics graphics = Graphics.FromImage(dstImage);
            // The rotation pivot is the caller's centre point shifted by the same offset that the
            // image is drawn at, so it stays at the same spot on the picture.
            graphics.TranslateTransform(centerX + offsetX, centerY + offsetY);
            graphics.RotateTransform(angle);
            graphics.TranslateTransform(-centerX - offsetX, -centerY - offsetY);
            graphics.DrawImage(b, new PointF((float)offsetX, (float)offsetY));
            graphics.Dispose();

            return dstImage;

        }
        #endregion

        #region 旋转方法(可自定义角度)
        /// <summary>
        /// Keeps the original width and height and pivots on the image centre, so any angle that is
        /// not a multiple of 180 crops the corners.
        /// </summary>
        public static Bitmap RotateBitmapCentered(object image, float angle)
        {
            Image initImage = (Image)image;
            Bitmap returnBitmap = new Bitmap(initImage.Width, initImage.Height);

            Graphics g = Graphics.FromImage(returnBitmap);

            //移动画布坐标原点到图片中心
            g.TranslateTransform((float)initImage.Width / 2, (float)initImage.Height / 2);

            //在指定坐标下旋转画布
            g.RotateTransform(angle);

            //现在还原画布坐标原点到左上角
            g.TranslateTransform((float)-initImage.Width / 2, (float)-initImage.Height / 2);

            //用设定好了的画布，把图片按照起点(0,0)绘制到设定好了的画布上

            g.DrawImage(initImage, new Point(0, 0));
            g.Dispose();
            return returnBitmap;

        }
        #endregion

        public Image RotateImage(Image b, int angle)
        {
            // Reduces the angle with %, so 450 becomes 90 and -90 stays -90; the trigonometry
            // below works for either sign.
            angle = angle % 360;
            //开始旋转图片
            int h = b.Height;
            int w = b.Width;
            double ad = angle * Math.PI / 180.0;
            double cos = Math.Cos(ad);
            double sin = Math.Sin(ad);
            // Gives the axis-aligned bounding box of the rotated rectangle. For example, 100×50 at
            // 90° gives new_w = max(|0-50|, |0+50|) = 50 and new_h = 100.
            int new_w = (int)Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin));
            int new_h = (int)Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos));
            System.Drawing.Bitmap dsImage = new Bitmap(new_w, new_h);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(dsImage);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;
            //计算偏移量

            Point Offset = new Point((new_w - w) / 2, (new_h - h) / 2);

            //构造图像显示区域：让图像的中心与窗口的中心点一致

            Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h);

            // With the offset above, the rectangle's centre is the canvas centre. For example, for
            // 100×50 at 90° the offset is (-25, 25) and the centre is (25, 50), so rotation
            // happens about the middle of the new bitmap.
            Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            g.TranslateTransform(center.X, center.Y);

            g.RotateTransform(angle);

            //恢复图像在水平和垂直方向的平移

            g.TranslateTransform(-center.X, -center.Y);

            g.DrawImage(b, rect);

            //重至绘图的所有转换

            g.ResetTransform();

            g.Save();
            g.Dispose();

            return dsImage;
        }

        public Image RotateImageFile(string path, int angle)
        {
            // The using block disposes the loaded image, which releases the file that
            // Image.FromFile holds open. This is only possible because RotateImage has already
            // copied the pixels into its own new bitmap.
            using (Image source = LoadImage(path))
            {
                return RotateImage(source, angle);
            }
        }

        public Image LoadImage(string path)
        {
            return Image.FromFile(path);
        }

        //逐像素水平翻转
        public Bitmap MirrorPixelsHorizontally(Bitmap source, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            // Reads each row from right to left while writing left to right, so source column
            // width-1 lands in column 0. width and height must not exceed the source's size, or
            // GetPixel throws.
            for (int y = height - 1; y >= 0; y--)
            {
                int newX = 0;
                for (int x = width - 1; x >= 0; x--)
                {
                    Color color = source.GetPixel(x, y);
                    // Building the colour from R, G and B alone sets alpha to 255, so transparent
                    // pixels become opaque.
                    result.SetPixel(newX++, y, Color.FromArgb(color.R, color.G, color.B));
                }
            }
            return result;
        }

        //逐像素处理
        public Bitmap RotatePixelsClockwise(Bitmap source, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            for (int x = 0; x < width; x++)
            {
                int newY = 0;
                // Within each column, source row height-1 is written to result row 0, moving down
                // as y decreases. As with the mirror method, alpha is dropped and the result has
                // the passed-in width and height.
                for (int y = height - 1; y >= 0; y--)
                {
                    Color color = source.GetPixel(x, y);
                    result.SetPixel(x, newY++, Color.FromArgb(color.R, color.G, color.B));
                }
            }
            return result;
        }
    }
}
