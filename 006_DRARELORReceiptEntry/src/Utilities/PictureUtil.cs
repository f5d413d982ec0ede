/*
 * Provides image helpers for signed-receipt pictures. GetZooRatio turns a width and height into a
 * whole-number percentage that fits the image within 800 by 600. KiSaveAsJPEG takes a percentage
 * of that same form, scales the image by it, encodes it as JPEG through the encoder that
 * GetCodecInfo finds, and returns Base64. ImageToBase64String re-encodes a file in the format
 * named by its extension and returns Base64. On any exception, both encoders pass the message to
 * MailHelper.QuickSendMail and return null.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DRARELOR.ReceiptEntry.Utilities;

namespace DRARELOR.ReceiptEntry.Utilities
{
    internal sealed class PictureUtil
    {
        /// <summary>
        /// 取其特征参数 
        /// </summary>
        /// <param name="mimeType">MIME(Multipurpose Internet Mail Extensions)描述消息内容类型</param>
        /// <returns></returns>
        public static ImageCodecInfo GetCodecInfo(string mimeType)
        {
            // Scans the installed GDI+ encoders in order and returns the first whose MimeType
            // equals the argument exactly, a case-sensitive comparison. Returns null when none
            // matches.
            ImageCodecInfo[] ici;
            ici = ImageCodecInfo.GetImageEncoders();
            for (var i = 0; i < ici.Length; i++)
            {
                //MIME(Multipurpose Internet Mail Extensions)描述消息内容类型
                if (ici[i].MimeType == mimeType)
                {
                    return ici[i];
                }
            }
            return null;
        }

        public static string KiSaveAsJPEG(Image img, int Qty, int i)
        {
            try
            {
                // -------计算缩放尺寸-------
                var x = img.Width * i / 100;
                // Integer math truncates. For example, 1000x750 at i=80 gives 800x600, and 1001
                // wide at i=50 gives 500.
                var y = img.Height * i / 100;
                // A zero size, for example i=0 or a tiny source image, makes the Bitmap
                // constructor throw ArgumentException, which the catch below turns into a null
                // result.
                using (var bitmap = new Bitmap(x, y))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                // Drawing into the x by y rectangle stretches the whole source image onto the
                // smaller bitmap.
                graphics.DrawImage(img, new Rectangle(0, 0, x, y));

                // -------ENCODER 值转换为EncoderParameters 对象-图像质量-------
                var qualityParam = new EncoderParameter(Encoder.Quality, (long)Qty);
                // Only one encoder parameter is passed, the JPEG quality taken from Qty.
                var parameters = new EncoderParameters(1);
                parameters.Param[0] = qualityParam;

                using (var ms = new MemoryStream())
                {
                bitmap.Save(ms, GetCodecInfo("image/jpeg"), parameters);
                // The Base64 string holds the whole encoded JPEG taken from the memory stream.
                var s = System.Convert.ToBase64String(ms.ToArray());
                //---------gc
                bitmap.Dispose();
                graphics.Dispose();
                ms.Close();
                return s;
                }
                }
            }
            catch (System.Exception error)
            {
                // Any failure in scaling or encoding ends here. Callers receive null and must
                // check for it.
                MailHelper.QuickSendMail(error.Message, "签收图片压缩错误反馈");
                return null;
            }
        }

        /// <summary>
        /// Reloads the file and saves it again in the format matching its extension, then returns
        /// the bytes as Base64. Unknown extensions return null.
        /// </summary>
        public static string ImageToBase64String(string imageFilename)
        {
            try
            {
                var ms = new MemoryStream();
                // Loads the image from disk. A missing or unreadable file throws, and the catch
                // below handles it.
                using (var bmp = new Bitmap(imageFilename))
                {
                // Takes everything from the last dot to the end. With no dot, LastIndexOf gives -1
                // and Substring throws, which returns null after the mail. A dot only in a folder
                // name, as in C:\a.b\file, yields ".b\file", which matches no branch.
                var extension = imageFilename.Substring(imageFilename.LastIndexOf(".", System.StringComparison.Ordinal),
                    imageFilename.Length - imageFilename.LastIndexOf(".", System.StringComparison.Ordinal));
                // Lowercasing lets "scan.JPG" match the ".jpg" branch.
                extension = extension.ToLower();
                if (extension == ".tif" || extension == ".tiff")
                {
                    bmp.Save(ms, ImageFormat.Tiff);
                }
                else if (extension == ".jpeg" || extension == ".jpg")
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                }
                else if (extension == ".png")
                {
                    bmp.Save(ms, ImageFormat.Png);
                }
                else if (extension == ".bmp")
                {
                    bmp.Save(ms, ImageFormat.Bmp);
                }
                else if (extension == ".gif")
                {
                    bmp.Save(ms, ImageFormat.Gif);
                }
                else
                {
                    // An unrecognized extension returns null without sending any mail.
                    return null;
                }
                // Encodes the re-saved bytes, not the original file's bytes, so the result can
                // differ in size from the file on disk.
                var s = System.Convert.ToBase64String(ms.ToArray());
                bmp.Dispose();
                ms.Close();
                return s;
                }
            }
            catch (System.Exception error)
            {
                MailHelper.QuickSendMail(error.Message, "签收图片上传错误反馈");
                return null;
            }
        }

        /// <summary>
        /// 通过图片宽，高获取图片压缩比率
        /// </summary>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        public static int GetZooRatio(int width, int height)
        {
            // Each limit starts at 100, so a dimension within 800 by 600 never forces shrinking.
            var x = 100;
            var y = 100;
            var ratio = 100; //压缩比率
            if (width > 800)
            {
                // Integer division floors the result. Width 1000 gives 80, width 1200 gives 66,
                // and any width over 80000 gives 0.
                x = 80000 / width;
            }
            if (height > 600)
            {
                // Height 1200 gives 50. With width 1000 and height 1200, the result is therefore
                // 50.
                y = 60000 / height;
            }
            // The smaller of the two limits wins. When both are equal that shared limit is used,
            // such as 1600x1200 where x and y are both 50.
            if (y < x)
            {
                ratio = y;
            }
            else if (y > x)
            {
                ratio = x;
            }
            else
            {
                ratio = x;
            }
            // The result is at most 100, because each limit is 100 or a floored quotient below
            // 100.
            return ratio;
        }
    }
}
