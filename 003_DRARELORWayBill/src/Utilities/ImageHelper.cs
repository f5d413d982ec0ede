using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace DRARELOR.WayBill.Utilities
{
    public class ImageHelper
    {
        /// <summary>
        /// Returns sourcePicture unchanged when any input is empty, either file is missing or an
        /// extension is not allowed; otherwise returns the new JPEG's name relative to picturePath.
        /// </summary>
        public string DrawImage(string sourcePicture, string waterImage, float alpha, ImagePosition position, string picturePath)
        {
            if (sourcePicture == String.Empty)
            {
                return sourcePicture;
            }
            if (waterImage == String.Empty)
            {
                return sourcePicture;
            }
            // An alpha of zero would make the watermark fully transparent, so nothing is stamped.
            if (alpha == 0)
            {
                return sourcePicture;
            }
            if (picturePath == String.Empty)
            {
                return sourcePicture;
            }
            String newPath = picturePath + sourcePicture;
            string waterPath = picturePath + waterImage;
            // Lower-cased so ".PNG" or ".Jpg" pass the checks below.
            String extension = System.IO.Path.GetExtension(newPath).ToLower();
            string imgExtension = System.IO.Path.GetExtension(waterPath).ToLower();
            if (!File.Exists(newPath))
            {
                return sourcePicture;
            }
            if (!File.Exists(waterPath))
            {
                return sourcePicture;
            }
            // Only these three extensions are accepted, so a ".jpeg" file is left untouched.
            if ((extension != ".gif") && (extension != ".jpg") && (extension != ".png"))
            {
                return sourcePicture;
            }
            if ((imgExtension != ".gif") && (imgExtension != ".jpg") && (imgExtension != ".png"))
            {
                return sourcePicture;
            }
            // Always saved as JPEG beside the source, e.g. picturePath "C:\pics\" and "car.png"
            // give "C:\pics\car_1101.jpg".
            String targetPS = newPath.Substring(0, newPath.Length - System.IO.Path.GetExtension(newPath).Length) + "_1101.jpg";
            using Image newImage = Image.FromFile(newPath);
            int imgWidth = newImage.Width, imgHeight = newImage.Height,
                x = 0, y = 0;
            // 24bpp has no alpha channel, matching the JPEG it is saved as.
            using Bitmap bmp = new Bitmap(imgWidth, imgHeight, PixelFormat.Format24bppRgb);
            // Copies the source DPI so the saved file keeps the same resolution.
            bmp.SetResolution(newImage.HorizontalResolution, newImage.VerticalResolution);
            using Graphics graphics = Graphics.FromImage(bmp);
            using Bitmap sbitmap = new Bitmap(waterPath);
            int wmWidth = sbitmap.Width, wmHeight = sbitmap.Height;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Source and destination rectangles are the same pixel size, so the picture is copied
            // 1:1 whatever its DPI.
            graphics.DrawImage(newImage, new Rectangle(0, 0, imgWidth, imgHeight), 0, 0, imgWidth, imgHeight, GraphicsUnit.Pixel);
            using Bitmap waterBmp = new Bitmap(bmp);
            waterBmp.SetResolution(newImage.HorizontalResolution, newImage.VerticalResolution);
            using Graphics waterGraphics = Graphics.FromImage(waterBmp);
            using ImageAttributes imageAttributes = new ImageAttributes();
            ColorMap colorMap = new ColorMap();
            // Opaque pure green (0,255,0) in the watermark becomes fully transparent, so green
            // works as a colour key.
            colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
            colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
            ColorMap[] remapTable = { colorMap };
            imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);
            // Identity matrix except the alpha cell, which scales every pixel's alpha, e.g. alpha
            // 0.3 turns an opaque pixel into 30% opacity.
            float[][] colorMatrixElements = {
                new float[] { 1f, 0f, 0f, 0f, 0f },
                new float[] { 0f, 1f, 0f, 0f, 0f },
                new float[] { 0f, 0f, 1f, 0f, 0f },
                new float[] { 0f, 0f, 0f, alpha, 0f },
                new float[] { 0f, 0f, 0f, 0f, 1f }
            };
            ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);
            imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            // Corner and edge positions keep a 10 px margin; Center on an 800 px picture with a
            // 200 px watermark gives x = 300. A watermark larger than the picture gives negative
            // offsets and is clipped.
            switch (position)
            {
                case ImagePosition.Center:
                    x = (imgWidth - wmWidth) / 2;
                    y = (imgHeight - wmHeight) / 2;
                    break;
                case ImagePosition.LeftTop:
                    x = 10;
                    y = 10;
                    break;
                case ImagePosition.LeftBottom:
                    x = 10;
                    y = imgHeight - wmHeight - 10;
                    break;
                case ImagePosition.RightTop:
                    x = imgWidth - wmWidth - 10;
                    y = 10;
                    break;
                case ImagePosition.RigthBottom:
                    x = imgWidth - wmWidth - 10;
                    y = imgHeight - wmHeight - 10;
                    break;
                case ImagePosition.TopMiddle:
                    x = (imgWidth - wmWidth) / 2;
                    y = 10;
                    break;
                case ImagePosition.BottomMiddle:
                    x = (imgWidth - wmWidth) / 2;
                    y = imgHeight - wmHeight - 10;
                    break;
                // Any other value falls back to the LeftBottom placement.
                default:
                    x = 10;
                    y = imgHeight - wmHeight - 10;
                    break;
            }
            // Drawn at the watermark's own pixel size, never scaled to the picture.
            waterGraphics.DrawImage(sbitmap, new Rectangle(x, y, wmWidth, wmHeight), 0, 0, wmWidth, wmHeight, GraphicsUnit.Pixel, imageAttributes);
            graphics.Dispose();
            waterGraphics.Dispose();
            waterBmp.Save(targetPS, ImageFormat.Jpeg);
            waterBmp.Dispose();
            sbitmap.Dispose();
            bmp.Dispose();
            newImage.Dispose();
            // Strips picturePath so the caller gets "car_1101.jpg" back.
            return targetPS.Replace(picturePath, "");
        }

        /// <summary>
        /// Quality is the GDI+ JPEG quality, 0 to 100. The bitmap is disposed here, so the caller
        /// must not use it afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="bmp">System.Drawing.Bitmap 格式图片</param>
        /// <param name="saveFilePath">压缩后图片存储的路径</param>
        /// <param name="quality">图片的质量</param>
        /// <returns></returns>
        public static void CompressAsJPG(Bitmap bmp, string saveFilePath, int quality)
        {
            //EncoderParameter对象
            EncoderParameter parameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            EncoderParameters parameters;
            //得到Jpg的编码解码器
            ImageCodecInfo myImageCodecInfo = GetCodecInfo("image/jpeg");
            parameters = new EncoderParameters(1);
            //按quality的质量保存图片
            parameters.Param[0] = parameter;
            bmp.Save(saveFilePath, myImageCodecInfo, parameters);
            bmp.Dispose();
        }
        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="inputStream">图片流</param>
        /// <param name="saveFilePath">压缩后图片存储的路径</param>
        /// <param name="quality">图片的质量</param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CompressAsJPG(Stream inputStream, string saveFilePath, int quality)
        {
            // GDI+ reads from the stream for the bitmap's lifetime, so the stream must stay open
            // until the save below has finished.
            using (Bitmap bmp = new Bitmap(inputStream))
            {
                CompressAsJPG(bmp, saveFilePath, quality);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 获取图片的编码器
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        public static ImageCodecInfo GetCodecInfo(string mimeType)
        {
            // Exact, case-sensitive MIME match; returns null when no installed encoder has that
            // type.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                {
                    return encoders[j];
                }
            }
            return null;
        }
    }
}
