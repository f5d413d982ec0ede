/*
 * Resizes an image by a percentage and encodes it as JPEG at a chosen quality. Also re-encodes
 * image files to Base64 in the format their extension names, computes a percentage that fits an
 * image inside 800×600, and rotates, mirrors or flips bitmaps. The two Base64 methods share one
 * path: draw or load into a GDI+ bitmap, save it to a MemoryStream, then convert the stream's
 * written bytes. On any exception they write the error through PictureLogHelper and return null.
 * ComputeScalePercent returns a percentage in the same unit that CompressImageToBase64 takes as
 * its third argument. The rotate and flip methods return new bitmaps, leave the source unchanged
 * and catch nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRARELOR.WayBill.Utilities;


namespace ImageProcessing
{
    internal sealed class ImageConverter
    {


        /// <summary>
        /// Looks up an installed GDI+ encoder by exact, case-sensitive MIME type such as
        /// "image/jpeg", returning the first match or null when none matches.
        /// </summary>
        public System.Drawing.Imaging.ImageCodecInfo FindImageEncoder(String mimeType)
        {
            int j;
            System.Drawing.Imaging.ImageCodecInfo[] encoders;
            encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// 压缩图像文件为基于条窗高度的等比例图片
        /// </summary>
        /// <param name="originalImg">原始图片</param>
        /// <param name="Quality">保存图片质量，最好的质量是 100分[0-100]</param>
        /// <param name="Height">缩放比例,单位:百分比</param>
        /// <returns>压缩后图片的Base64编码</returns>
        public string CompressImageToBase64(Image originalImg, int Quality, int Height)
        {
            try
            {
                // The third argument is a percentage, not a pixel height. The multiply happens
                // before the integer divide, so a 1600×1200 image at 50 gives 800×600, and 33
                // gives 528×396.
                int imgWidth = (int)(originalImg.Width * Height / 100); //缩小后的图片宽度  
                int imgHeight = (int)(originalImg.Height * Height / 100); //缩小后的图片高度  
                Graphics g;
                System.Drawing.Bitmap image = new Bitmap(imgWidth, imgHeight);
                g = Graphics.FromImage(image);
                // Drawing into the target rectangle is what scales the picture; the new bitmap's
                // size alone does not.
                g.DrawImage(originalImg, new Rectangle(0, 0, imgWidth, imgHeight)); //在指定位置并且按指定大小绘制原图片
                //把新的图像保存为base64编码(Jpeg格式)
                #region save as base64
                System.Drawing.Imaging.EncoderParameters ep = new System.Drawing.Imaging.EncoderParameters(1);
                // The quality value goes to the JPEG encoder as a long, the type the Quality
                // encoder parameter expects.
                System.Drawing.Imaging.EncoderParameter p = new System.Drawing.Imaging.EncoderParameter(
                System.Drawing.Imaging.Encoder.Quality, (long)Quality);//参数ep

                ep.Param[0] = p;
                MemoryStream ms = new MemoryStream();
                // The output is always JPEG, whatever format the source image had.
                image.Save(ms, FindImageEncoder("image/jpeg"), ep);
                object rtnstring = Convert.ToBase64String(ms.ToArray());
                image.Dispose();
                g.Dispose();
                ms.Close();
                return (string)rtnstring;
                #endregion
            }
            catch (Exception ex)
            {
                (new PictureLogHelper()).WriteLog("图片压缩" + ex);
                // Callers must treat null as failure; the exception text has already been logged.
                return null;
            }
        }


        /// <summary>
        /// 图片文件转Base64编码
        /// </summary>
        /// <param name="ImgFilePath">图片地址</param> 
        /// <returns></returns>
        public string ImageFileToBase64(string ImgFilePath)
        {
            string Ext;
            string Base64StrRet;
            System.Drawing.Bitmap Img = null;
            try
            {
                MemoryStream m = new MemoryStream();
                // The file is decoded from its contents, but the output format is chosen below
                // from the file name only.
                Img = new System.Drawing.Bitmap(ImgFilePath);
                //获取扩展名
                Ext = ImgFilePath.Substring(ImgFilePath.LastIndexOf(".", StringComparison.Ordinal), ImgFilePath.Length - ImgFilePath.LastIndexOf(".", StringComparison.Ordinal));
                // Lower-casing makes the extension match case-insensitive.
                Ext = Ext.ToLower();
                if (Ext == ".jpg")
                {
                    Img.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                else if (Ext == ".jpeg")
                {
                    Img.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                else if (Ext == ".gif")
                {

                    Img.Save(m, System.Drawing.Imaging.ImageFormat.Gif);
                }
                else if (Ext == ".bmp")
                {
                    Img.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else if (Ext == ".png")
                {
                    Img.Save(m, System.Drawing.Imaging.ImageFormat.Png);
                }
                else if (Ext == ".tiff")
                {
                    Img.Save(m, System.Drawing.Imaging.ImageFormat.Tiff);
                }
                else if (Ext == ".tif")
                {
                    Img.Save(m, System.Drawing.Imaging.ImageFormat.Tiff);
                }
                else//其他图片格式暂不支持
                {
                    // Extensions other than jpg, jpeg, gif, bmp, png, tif and tiff return null
                    // without writing a log entry.
                    Img.Dispose();
                    Base64StrRet = null;
                    return Base64StrRet;
                }
                Base64StrRet = Convert.ToBase64String(m.ToArray());
                Img.Dispose();
                m.Close();
                return Base64StrRet;
            }
            catch (Exception ex)
            {
                if (Img != null) Img.Dispose();
                (new PictureLogHelper()).WriteLog("转Base64编码" + ex.ToString());
                Base64StrRet = null;
                return Base64StrRet;
            }
        }

        /// <summary>
        ///计算图像缩放到800x600以内的百分比
        /// </summary>
        /// <param name="nOriginSizeWidth">原始图像宽度</param>
        /// <param name="nOriginSizeHeight">原始图像高度</param>
        /// <returns>缩放百分比,单位:%</returns>
        public int ComputeScalePercent(int nOriginSizeWidth, int nOriginSizeHeight)
        {
            // Each rate is 100 times the limit over the size, cut down by integer division, so it
            // never rounds up past the limit.
            int nHeightRateValue, nWidthRateValue, nRateValue;
            if (nOriginSizeWidth > 800)
            {
                nWidthRateValue = 80000 / nOriginSizeWidth;
                if (nOriginSizeHeight > 600)
                {
                    nHeightRateValue = 60000 / nOriginSizeHeight;
                    // When both sides are too large, the smaller rate wins. For 2000×900, width
                    // gives 40 and height gives 66, so 40 is returned and the result, 800×360,
                    // fits both limits.
                    if (nHeightRateValue > nWidthRateValue)
                    {
                        nRateValue = nWidthRateValue;
                    }
                    else
                    {
                        nRateValue = nHeightRateValue;
                    }
                }
                else
                {
                    // Only the width exceeds 800 here. For 1000×500 this is 80, giving 800×400.
                    nRateValue = nWidthRateValue;
                }
            }
            else
            {
                if (nOriginSizeHeight > 600)
                {
                    nHeightRateValue = 60000 / nOriginSizeHeight;
                    nRateValue = nHeightRateValue;
                }
                else
                {
                    // Images already within 800×600 are kept at full size.
                    nRateValue = 100;
                }
            }
            return nRateValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap RotateAndCropBitmap(Object img, float X, float Y, float angle, bool t)
        {
            Image source = (Image)img;
            Bitmap rotatedBmp; int newWidth, newHeight, offsetX, offsetY;
            // When t is true, the canvas grows to the rotated image's bounding box; otherwise it
            // keeps the source size and the corners are clipped.
            if (t)
            {
                double width = source.Width;
                double height = source.Height;
                double absAngle = Math.Abs(angle);
                if (absAngle <= 90)
                {
                    // 0.0174532925 is π/180, converting degrees to radians. The size uses the
                    // absolute angle, so negative angles give the same canvas.
                    double radian = 0.0174532925 * absAngle;
                    double sinValue = Math.Sin(radian);
                    double cosValue = Math.Cos(radian);
                    newWidth = (int)(height * sinValue + width * cosValue);
                    // For 100×50 at 90°, sin is 1 and cos is about 0, so the canvas becomes
                    // 50×100.
                    newHeight = (int)(width * sinValue + height * cosValue);
                }
                else
                {
                    // Past 90°, the angle is reduced by 90 and width and height swap roles in the
                    // bounding-box formula.
                    absAngle -= 90;
                    double radian = 0.0174532925 * absAngle;
                    double sinValue = Math.Abs(Math.Sin(radian));
                    double cosValue = Math.Abs(Math.Cos(radian));
                    newWidth = (int)(width * sinValue + height * cosValue);
                    newHeight = (int)(height * sinValue + width * cosValue);
                }
                // The offsets centre the source on the larger canvas and can be negative. For
                // 100×50 turned to 50×100 they are -25 and 25.
                offsetX = (newWidth - source.Width) / 2;
                offsetY = (newHeight - source.Height) / 2;
            }
            else
            {
                newWidth = source.Width;
                newHeight = source.Height;
                offsetX = 0;
                offsetY = 0;
            }
            rotatedBmp = new Bitmap(newWidth, newHeight);
            // under Mono, libgdiplus reports 0 dpi for a picture that carries none (GDI+ reports 96), which SetResolution refuses
            if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
                rotatedBmp.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            Graphics trans_graph = Graphics.FromImage(rotatedBmp);
            // X and Y give the pivot in source coordinates. The offset shift keeps that pivot on
            // the same source pixel after the image is re-centred.
            trans_graph.TranslateTransform(X + offsetX, Y + offsetY);
            trans_graph.RotateTransform(angle);
            trans_graph.TranslateTransform(-X - offsetX, -Y - offsetY);
            trans_graph.DrawImage(source, new PointF(offsetX, offsetY));
            trans_graph.Dispose();
            return rotatedBmp;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Bitmap RotateBitmap(Object img, float angle)
        {
            Image source = (Image)img;
            // The output keeps the source size, so a rotation that is not a multiple of 180° cuts
            // off the corners.
            Bitmap rotatedBmp = new Bitmap(source.Width, source.Height);
            Graphics trans_graph = Graphics.FromImage(rotatedBmp);
            // Translate, rotate and translate back make the rotation turn about the image centre
            // instead of the top-left corner.
            trans_graph.TranslateTransform((float)source.Width / 2, (float)source.Height / 2);
            trans_graph.RotateTransform(angle);
            trans_graph.TranslateTransform(-(float)source.Width / 2, -(float)source.Height / 2);
            trans_graph.DrawImage(source, new Point(0, 0));
            trans_graph.Dispose();
            return rotatedBmp;
        }

        /// <summary>
        /// 旋转图片引擎
        /// </summary>
        /// <param name="originalImg"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Image RotateImage(Image originalImg, int angle)
        {
            int newWidth, newHeight;
            double radianAngle, angleCosValue, angleSinValue;
            // C# remainder keeps the sign, so -450 becomes -90 and 450 becomes 90.
            angle = angle % 360;
            radianAngle = Math.PI * angle / 180;
            angleCosValue = Math.Cos(radianAngle);
            angleSinValue = Math.Sin(radianAngle);
            int oWidth = originalImg.Width, oHeight = originalImg.Height;
            // The width and height are the bounding box of the rotated rectangle. For 100×50 at
            // 90°: width = max(|0-50|, |0+50|) = 50 and height = max(|100-0|, |100+0|) = 100.
            newWidth = (int)(Math.Max(Math.Abs(oWidth * angleCosValue - oHeight * angleSinValue), Math.Abs(oWidth * angleCosValue + oHeight * angleSinValue)));
            newHeight = (int)(Math.Max(Math.Abs(oWidth * angleSinValue - oHeight * angleCosValue), Math.Abs(oWidth * angleSinValue + oHeight * angleCosValue)));
            Bitmap imgOutput = new Bitmap(newWidth, newHeight);
            Graphics g = Graphics.FromImage(imgOutput);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // This places the unrotated source so its centre matches the canvas centre. In the
            // 100×50 example, origin is (-25, 25) and the centre is (25, 50), the middle of the
            // 50×100 canvas.
            Point origin = new Point((newWidth - oWidth) / 2, (newHeight - oHeight) / 2);
            Rectangle imgRectangle = new Rectangle(origin.X, origin.Y, oWidth, oHeight);
            Point center = new Point(imgRectangle.X + imgRectangle.Width / 2, imgRectangle.Y + imgRectangle.Height / 2);
            g.TranslateTransform(center.X, center.Y);
            g.RotateTransform(angle);
            g.TranslateTransform(-center.X, -center.Y);
            g.DrawImage(originalImg, imgRectangle);
            g.ResetTransform();
            g.Save();
            g.Dispose();
            return imgOutput;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Image RotateImageFile(string pathFile, int angle)
        {
            // Image.FromFile keeps the file open for the life of the returned image, and that
            // image here is the source passed on to RotateImage.
            Image originalImg = LoadImage(pathFile);
            Image rotatedImg = RotateImage(originalImg, angle);
            originalImg.Dispose();
            return rotatedImg;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Image LoadImage(string pathFile)
        {
            return Image.FromFile(pathFile);
        }

        //将bmp图像水平镜像
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Bitmap CopyBitmapPixels(Bitmap bmp, int width, int height)
        {
            // width and height must be within bmp's size, or GetPixel throws. Reading x from right
            // to left while j counts up mirrors each row: with width 4, source x=3 lands at 0.
            Bitmap b2 = new Bitmap(width, height); int x, y, j; Color pixel;
            for (y = height - 1; y >= 0; y--)
            {
                j = 0;
                for (x = width - 1; x >= 0; x--)
                {
                    pixel = bmp.GetPixel(x, y);
                    // Rebuilding the colour from R, G and B alone makes every output pixel fully
                    // opaque, discarding the source alpha.
                    b2.SetPixel(j++, y, Color.FromArgb(pixel.R, pixel.G, pixel.B));
                }
            }
            return b2;
        }


        //将bmp图像垂直翻转
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Bitmap TransposeBitmap(Bitmap bmp, int width, int height)
        {
            // This turns the image upside down: each column is read from the bottom and written
            // from the top, so with height 3, source y=2 lands at 0. The columns stay in place.
            Bitmap b2 = new Bitmap(width, height); int x, y, j; Color pixel;
            for (x = 0; x < width; x++)
            {
                j = 0;
                for (y = height - 1; y >= 0; y--)
                {
                    pixel = bmp.GetPixel(x, y);
                    // As in the mirror method, alpha is dropped and each pixel becomes fully
                    // opaque.
                    b2.SetPixel(x, j++, Color.FromArgb(pixel.R, pixel.G, pixel.B));
                }
            }
            return b2;
        }
    }
}
