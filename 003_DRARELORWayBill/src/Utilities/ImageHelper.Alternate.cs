/*
 * Encodes bitmaps to JPEG files at a caller-given quality, and stamps a watermark picture onto a
 * stored picture. The JPEG path builds a one-entry encoder parameter set, finds the JPEG encoder
 * by MIME type through GetCodecInfo, saves the file, then disposes the bitmap it was given. The
 * watermark path joins both relative names to a directory and checks that the files exist and have
 * allowed extensions. It copies the source into a 24-bit bitmap, then draws the watermark over a
 * second copy through attributes that make pure green transparent and scale its opacity. It writes
 * the result beside the source as a JPEG and returns that path with the directory removed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Drawing.Imaging;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 图片帮助类
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// 压缩图片,输出jpg格式
        /// </summary>
        /// <param name="bmp">图片对象</param>
        /// <param name="saveFilePath">输出路径</param>
        /// <param name="quality">jpg质量(0-100)</param>
        public static void CompressAsJPG(System.Drawing.Bitmap bmp, string saveFilePath, int quality)
        {
            // 保存JPEG图片使用的编码器参数，只需要指定图片质量的值
            EncoderParameter parameters = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            // 将编码器参数赋给编码器参数数组的第一个元素
            var encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = parameters;
            bmp.Save(saveFilePath, ImageHelper.GetCodecInfo("image/jpeg"), encoderParameters);
            // The bitmap is disposed here, so callers must not touch it after this call; the
            // stream overload relies on this to release the bitmap it creates.
            bmp.Dispose();
        }

        /// <summary>
        /// 压缩图片,输出jpg格式
        /// </summary>
        /// <param name="inputStream">图片流</param>
        /// <param name="saveFilePath">输出路径</param>
        /// <param name="quality">jpg质量(0-100)</param>
        public static void CompressAsJPG(System.IO.Stream inputStream, string saveFilePath, int quality)
        {
            // The bitmap built from the stream is disposed by the other overload, but this method
            // does not close the stream itself.
            using (Bitmap bmp = new Bitmap(inputStream))
            {
                CompressAsJPG(bmp, saveFilePath, quality);
            }
        }

        /// <summary>
        /// 获得图片格式编码
        /// </summary>
        /// <param name="mimeType">图片类型</param>
        /// <returns></returns>
        public static ImageCodecInfo GetCodecInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            // The loop scans the installed encoders in order and returns the first whose MimeType
            // exactly equals the argument, for example "image/jpeg".
            for (int i = 0; i < encoders.Length; ++i)
            {
                if (encoders[i].MimeType == mimeType)
                    return encoders[i];
            }
            // Null means no installed encoder has that MIME type.
            return null;
        }

        /// <summary>
        /// 图片加水印
        /// </summary>
        /// <param name="sourcePicture">原图片相对路径</param>
        /// <param name="waterImage">水印图片相对路径</param>
        /// <param name="alpha">透明度</param>
        /// <param name="position">水印位置</param>
        /// <param name="picturePath">图片所在目录</param>
        /// <returns>已加水印图片的相对路径</returns>
        public string DrawImage(string sourcePicture, string waterImage, float alpha, ImagePosition position, string picturePath)
        {
            // Each guard returns the unchanged relative name instead of throwing, so callers
            // always get a usable path back.
            if (sourcePicture == string.Empty)
                return sourcePicture;
            if (waterImage == string.Empty)
                return sourcePicture;
            if (alpha == 0)
                return sourcePicture;
            if (picturePath == string.Empty)
                return sourcePicture;

            // The parts are joined by plain concatenation, so picturePath must end with a
            // separator or sourcePicture must begin with one.
            string tempPicture = picturePath + sourcePicture;
            string tempWaterImage = picturePath + waterImage;
            // Extensions are lowercased so that ".JPG" passes the checks below.
            string fileExt = Path.GetExtension(tempPicture).ToLower();
            string waterPicExt = Path.GetExtension(tempWaterImage).ToLower();
            if (!File.Exists(tempPicture))
            {
                return sourcePicture;
            }
            if (!File.Exists(tempWaterImage))
            {
                return sourcePicture;
            }
            if (fileExt != ".gif" && fileExt != ".jpg" && fileExt != ".png")
            {
                return sourcePicture;
            }
            if (waterPicExt != ".gif" && waterPicExt != ".jpg" && waterPicExt != ".png")
            {
                return sourcePicture;
            }

            // For example, dir\a.png becomes dir\a_1101.jpg, and the output is always JPEG
            // whatever the input type.
            string savePicture = tempPicture.Substring(0, tempPicture.Length - Path.GetExtension(tempPicture).Length) + "_1101.jpg";

            Image image = null;
            Bitmap bitmap = null;
            Graphics g = null;
            Image wtImage = null;
            Bitmap pic = null;
            Graphics gWater = null;
            ImageAttributes imageAttributes = null;
            try
            {
            image = Image.FromFile(tempPicture);
            // The source is drawn into a 24-bit RGB bitmap, so any alpha channel it had is not
            // kept.
            int width = image.Width;
            int height = image.Height;

            //新建一个bitmap
            bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            // Copying the resolution makes the saved JPEG carry the source's DPI.
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            //新建一个画板
            g = Graphics.FromImage(bitmap);
            wtImage = new Bitmap(tempWaterImage);
            int W = wtImage.Width;
            int H = wtImage.Height;
            //设置高质量插值法
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            //先用整图填充
            g.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);

            // The watermark is drawn onto this copy, which already holds what g drew into bitmap.
            pic = new Bitmap(bitmap);
            pic.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            gWater = Graphics.FromImage(pic);

            //设置背景色(使水印图片的绿色部分透明)
            imageAttributes = new ImageAttributes();
            ColorMap colorMap = new ColorMap();
            // Only exactly opaque pure green (0,255,0) is keyed out; near-green pixels stay
            // visible.
            colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
            colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
            ColorMap[] remapTable = { colorMap };
            imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);

            //设置透明度
            float[][] colorMatrixElements = {
                new float[] { 1f, 0f, 0f, 0f, 0f },
                new float[] { 0f, 1f, 0f, 0f, 0f },
                new float[] { 0f, 0f, 1f, 0f, 0f },
                new float[] { 0f, 0f, 0f, alpha, 0f },
                new float[] { 0f, 0f, 0f, 0f, 1f }
            };
            // The fourth diagonal entry multiplies each pixel's alpha by alpha, so 0.5 halves the
            // opacity of opaque pixels while the colour channels pass through unchanged.
            ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);
            imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            // index is the x offset and inderToY the y offset of the watermark's top-left corner.
            int index = 0; //水印照片距离左边与右边的距离
            int inderToY = 0;
            // Edge placements use a 10-pixel margin, and centred ones split the slack, e.g. width
            // 800 and W 200 give x 300. A watermark larger than the picture gives negative offsets
            // and is clipped.
            switch (position)
            {
                case ImagePosition.LeftTop:
                    index = 10;
                    inderToY = 10;
                    break;
                case ImagePosition.BottomMiddle:
                    index = (width - W) / 2;
                    inderToY = height - H - 10;
                    break;
                case ImagePosition.Center:
                    index = (width - W) / 2;
                    inderToY = (height - H) / 2;
                    break;
                case ImagePosition.LeftBottom:
                    index = 10;
                    inderToY = height - H - 10;
                    break;
                case ImagePosition.RightTop:
                    index = width - W - 10;
                    inderToY = 10;
                    break;
                case ImagePosition.RigthBottom:
                    index = width - W - 10;
                    inderToY = height - H - 10;
                    break;
                case ImagePosition.TopMiddle:
                    index = (width - W) / 2;
                    inderToY = 10;
                    break;
                // Any position not listed falls back to the LeftBottom placement.
                default:
                    index = 10;
                    inderToY = height - H - 10;
                    break;
            }

            //再用水印图片填充
            gWater.DrawImage(wtImage, new Rectangle(index, inderToY, W, H), 0, 0, W, H, GraphicsUnit.Pixel, imageAttributes);

            // The Graphics objects are disposed before Save so all drawing has been applied to
            // pic.
            g.Dispose();
            gWater.Dispose();
            pic.Save(savePicture, ImageFormat.Jpeg);
            pic.Dispose();
            wtImage.Dispose();
            // Removing the directory prefix turns dir\a_1101.jpg back into a_1101.jpg when
            // picturePath is "dir\".
            return savePicture.Replace(picturePath, "");
            }
            finally
            {
                if (gWater != null) gWater.Dispose();
                if (g != null) g.Dispose();
                if (pic != null) pic.Dispose();
                if (bitmap != null) bitmap.Dispose();
                if (wtImage != null) wtImage.Dispose();
                if (image != null) image.Dispose();
                if (imageAttributes != null) imageAttributes.Dispose();
            }
        }
    }
}
