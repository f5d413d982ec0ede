/*
 * Image helpers built on System.Drawing that scale, re-encode, rotate and mirror images, and turn
 * encoded bytes into Base64 text. KiSaveAsJPEG draws the source onto a smaller bitmap and encodes
 * it through the JPEG encoder that GetCodecInfo finds. GetZooRatio returns a percentage in the
 * form KiSaveAsJPEG takes as i, sized so the result fits within 800 by 600. Both Base64 methods
 * catch any exception, log it through PictureLogHelper and return null, so callers test for null
 * rather than catch. The rotate and flip methods return new bitmaps and leave the source
 * undisposed, except RotateImg(string, int), which loads and disposes its own source.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 图片工具类
    /// </summary>
    internal sealed class PictureUtil
    {
        /// <summary>
        /// 得到相关的编码信息
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        public ImageCodecInfo GetCodecInfo(string mimeType)
        {
            // The loop returns the first installed encoder whose MimeType equals the argument
            // exactly, so the match is case-sensitive. An unknown type gives null, which makes the
            // Save call in KiSaveAsJPEG throw into its catch.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.MimeType == mimeType)
                    return codec;
            }
            return null;
        }

        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="img">原始图片</param>
        /// <param name="Qty">图片质量(范围是从0到100，100表示不失真)</param>
        /// <param name="i">缩放比(百分比)</param>
        /// <returns></returns>
        public string KiSaveAsJPEG(Image img, int Qty, int i)
        {
            try
            {
                // Integer percent scaling truncates: 1000x750 with i = 80 gives 800x600, and
                // 333x333 with i = 50 gives 166x166. An i small enough to make a side zero makes
                // the Bitmap constructor throw, which ends in the catch and a null return.
                int newWidth = (img.Width * i) / 100;
                int newHeight = (img.Height * i) / 100;

                Bitmap result = new Bitmap(newWidth, newHeight);
                Graphics g = Graphics.FromImage(result);
                g.DrawImage(img, new Rectangle(0, 0, newWidth, newHeight));

                EncoderParameter myQBuilder = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Qty);
                EncoderParameters myQ2Builder = new EncoderParameters(1);
                myQ2Builder.Param[0] = myQBuilder;
                MemoryStream ms = new MemoryStream();
                // Only the scaled bitmap is encoded, with Qty passed as the encoder's long Quality
                // value; img is left for the caller to dispose.
                result.Save(ms, GetCodecInfo("image/jpeg"), myQ2Builder);
                byte[] bytes = ms.ToArray();
                string base64String = Convert.ToBase64String(bytes);
                result.Dispose();
                g.Dispose();
                ms.Close();
                return base64String;
            }
            catch (System.Exception e)
            {
                // Every failure, whether a zero-size target, a missing encoder or a GDI+ error, is
                // logged with the exception text and reaches the caller only as null.
                PictureLogHelper loghelper = new PictureLogHelper();
                loghelper.WriteLog("图片压缩" + e);
                return null;
            }
        }
        /// <summary>
        /// 图片转B64编码
        /// </summary>
        public string ImageToBase64String(string imageFilename)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                // The file is decoded before its extension is checked, so a missing or unreadable
                // file fails here and is logged, even if its extension would later be rejected.
                Bitmap bitmap = new Bitmap(imageFilename);
                // Takes the text from the last '.' to the end, so "scan.JPG" becomes ".jpg" once
                // lowered. A name with no '.' gives LastIndexOf -1, Substring throws, and the
                // catch returns null.
                string format = imageFilename.Substring(imageFilename.LastIndexOf(".", StringComparison.Ordinal), imageFilename.Length - imageFilename.LastIndexOf(".", StringComparison.Ordinal));
                format = format.ToLower();
                // The bitmap is re-encoded in the format the extension names, so the Base64 text
                // comes from freshly encoded bytes, not from the file's own bytes. Any other
                // extension returns null without a log entry.
                if (format == ".tif" || format == ".tiff")
                {
                    bitmap.Save(memoryStream, ImageFormat.Tiff);
                }
                else if (format == ".jpeg" || format == ".jpg")
                {

                    bitmap.Save(memoryStream, ImageFormat.Jpeg);
                }
                else if (format == ".png")
                {
                    bitmap.Save(memoryStream, ImageFormat.Png);
                }
                else if (format == ".bmp")
                {

                    bitmap.Save(memoryStream, ImageFormat.Bmp);
                }
                else if (format == ".gif")
                {
                    bitmap.Save(memoryStream, ImageFormat.Gif);
                }
                else
                {
                    bitmap.Dispose();
                    return null;
                }
                byte[] bytes = memoryStream.ToArray();
                string base64String = Convert.ToBase64String(bytes);
                bitmap.Dispose();
                memoryStream.Close();
                return base64String;
            }
            catch (Exception e)
            {
                PictureLogHelper loghelper = new PictureLogHelper();
                loghelper.WriteLog("转Base64编码" + e);
                return null;
            }
        }
        
        /// <summary>
        /// 得到缩放比
        /// </summary>
        public int GetZooRatio(int width, int height)
        {
            //100/200 =50.0%  
            int widthZoom = 100;
            int heightZoom = 100;
            int Zoom = 100;
            // Each side over its limit gets limit*100/side, truncated; a side within the limit
            // keeps 100, so images are never enlarged. For 2000x900, widthZoom = 80000/2000 = 40
            // and heightZoom = 60000/900 = 66.
            if (width > 800)
            {
                widthZoom = 80000 / width;
            }
            if (height > 600)
            {
                heightZoom = 60000 / height;
            }
            // The smaller percentage wins so that both sides fit: 2000x900 yields 40, which
            // becomes 800x360 under KiSaveAsJPEG's scaling.
            if (heightZoom < widthZoom)
            {
                Zoom = heightZoom;
            }
            else if (heightZoom > widthZoom)
            {
                Zoom = widthZoom;
            }
            else
            {
                Zoom = widthZoom;
            }
            return Zoom;
        }
       /// <summary>  
       /// 旋转图片  
       /// </summary>  
       /// <param name="image"> 要旋转的图片 </param>  
       /// <param name="rotateAtX"> 旋转中心点X坐标 </param>  
       /// <param name="rotateAtY"> 旋转中心点Y坐标 </param>  
       /// <param name="angle"> 旋转角度 </param>  
       /// <param name="bNoClip"> 是否剪裁不能显示的部分 </param>  
       /// <returns> 处理后的图片 </returns>  
        public static Bitmap RotateImage(Image image, float rotateAtX, float rotateAtY, float angle,
            bool bNoClip)
        {
            int destWidth, destHeight, dx, dy;
            // With bNoClip true, the canvas grows to the bounding box of the rotated image and dx,
            // dy centre the original on it. With false, the canvas keeps the source size and
            // anything rotated past its edges is lost.
            if (bNoClip)
            {
                double xx = image.Width;
                double yy = image.Height;
                double a = Math.Abs(angle);
                if (a <= 90)
                {
                    // The constant turns degrees into the radians that Math.Sin and Math.Cos take.
                    // For |angle| up to 90, a 100x50 image at 90 degrees gives a 50x100 box, so dx
                    // = -25 and dy = 25.
                    double rad = 0.0174532925 * a;
                    double sin = Math.Sin(rad);
                    double cos = Math.Cos(rad);
                    destWidth = (int)(yy * sin + xx * cos);
                    destHeight = (int)(xx * sin + yy * cos);
                    dx = (destWidth - image.Width) / 2;
                    dy = (destHeight - image.Height) / 2;
                }
                else
                {
                    // Past 90 degrees, 90 is taken off and the roles of sin and cos swap, because
                    // a turn of 90 + a has the box of a turn of a with width and height exchanged.
                    a = a - 90;
                    double rad = 0.0174532925 * a;
                    double sin = Math.Sin(rad);
                    double cos = Math.Cos(rad);
                    destWidth = (int)(xx * sin + yy * cos);
                    destHeight = (int)(yy * sin + xx * cos);
                    dx = (destWidth - image.Width) / 2;
                    dy = (destHeight - image.Height) / 2;
                }
            }
            else
            {
                destWidth = image.Width;
                destHeight = image.Height;
                dx = 0;
                dy = 0;
            }
            Bitmap destImage = new Bitmap(destWidth, destHeight);
            // DrawImage with a point draws at the image's physical size, so copying the source DPI
            // keeps one source pixel per destination pixel.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            Graphics g = Graphics.FromImage(destImage);
            // The pivot in destination coordinates is (rotateAtX, rotateAtY) shifted by the same
            // dx, dy the image is drawn at. The translate, rotate, translate order turns about
            // that point; without the outer translations the rotation would be about the canvas
            // origin.
            g.TranslateTransform(rotateAtX + dx, rotateAtY + dy);
            g.RotateTransform(angle);
            g.TranslateTransform(-rotateAtX - dx, -rotateAtY - dy);
            g.DrawImage(image, new PointF(dx, dy));
            g.Dispose();
            return destImage;
        }

/// <summary>
/// 按图片中心点及指定角度旋转图片
/// </summary>
/// <param name="b"></param>
/// <param name="angle"></param>
/// <returns></returns>
        public static Bitmap RotateImage(Bitmap b, float angle)
        {
            // create a new empty bitmap to hold rotated image
            Bitmap returnBitmap = new Bitmap(b.Width, b.Height);
            // make a graphics object from the empty bitmap
            Graphics g = Graphics.FromImage(returnBitmap);

            // move rotation point to center of image
            g.TranslateTransform((float)b.Width / 2, (float)b.Height / 2);
            // rotate
            g.RotateTransform(angle);
            // move image back
            g.TranslateTransform(-(float)b.Width / 2, -(float)b.Height / 2);
            // draw passed in image onto graphics object
            g.DrawImage(b, new Point(0, 0));
            g.Dispose();
            // The canvas always keeps b's size, so corners turned past the edges are cut off. The
            // bitmap returned is new, and b stays with the caller.
            return returnBitmap;
        }




        //Angle为角度(正旋转)
        //旋转后的图像会比原图大
        public  Image RotateImg(Image b, int angle)
        {
            //把原始图像绘制到一个能容纳旋转结果的图像上，把原始图像的图心移动到新图像的图心上 
            angle = angle % 360;
            //弧度转换      
            double radian = angle * Math.PI / 180.0;
            // The modulo above keeps the sign, so -450 becomes -90; sin and cos handle negative
            // angles like any other.
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);

            //原图的宽和高    
            int w = b.Width;
            int h = b.Height;
            // W and H are the bounding box of the rotated w x h rectangle. For 100x50 at 90
            // degrees, W = max(|0 - 50|, |0 + 50|) = 50 and H = max(|100 - 0|, |100 + 0|) = 100.
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));

            //目标位图     
            Bitmap bp = new System.Drawing.Bitmap(W, H);
            Graphics g = Graphics.FromImage(bp);

            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;

            //计算偏移量    
            Point Offset = new Point((W - w) / 2, (H - h) / 2);

            //构造图像显示区域：让图像的中心与窗口的中心点一致  
            Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h);

            // Offset centres the unrotated rectangle on the canvas, so center is also the canvas
            // centre. Continuing the example, Offset = (-25, 25), rect = (-25, 25, 100, 50) and
            // center = (25, 50).
            Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            g.TranslateTransform(center.X, center.Y);

            g.RotateTransform(angle);
            // 恢复图像在水平和垂直方向的平移   
            g.TranslateTransform(-center.X, -center.Y);
            g.DrawImage(b, rect);

            // 重至绘图的所有变换   
            g.ResetTransform();

            g.Save();
            g.Dispose();
            return bp;
            
        }
        /// <summary>
        /// Disposing src releases the file that Image.FromFile holds open, so only the rotated
        /// image is left for the caller to dispose.
        /// </summary>
        public Image RotateImg(string filename,int angle){
            Image src = GetSourceImg(filename);
            Image rotated = RotateImg(src, angle);
            src.Dispose();
            return rotated;
        }
        /// <summary>
        /// Image.FromFile keeps the file locked until the returned image is disposed, so the caller
        /// must dispose it.
        /// </summary>
        public Image GetSourceImg(string filename){
            return Image.FromFile(filename);
        }
     
 /// <summary>
 /// Mirrors left to right, one pixel at a time: with width 4, source column 3 goes to column 0.
 /// width and height must not exceed mybm's size or GetPixel throws. Rebuilding each colour from R,
 /// G and B alone makes every output pixel opaque.
 /// </summary>
 public Bitmap RotatePicLR(Bitmap mybm, int width, int height)
  {
      Bitmap newbm = new Bitmap(width, height);
      for (int i = height - 1; i >= 0; i--)
      {
          int j = width - 1;
          int w = 0;

          while (j >= 0)
          {
              Color tempcolor = mybm.GetPixel(j, i);
              newbm.SetPixel(w++, i, System.Drawing.Color.FromArgb(tempcolor.R, tempcolor.G, tempcolor.B));
              j--;
          }
      }
      return newbm;
  }
 /// <summary>
 /// 图片上下翻转
 /// </summary>
 /// <param name="mybm"></param>
 /// <param name="width"></param>
 /// <param name="height"></param>
 /// <returns></returns>
 public Bitmap RevPicUD(Bitmap mybm, int width, int height)
 {
     // The vertical counterpart of RotatePicLR: for each column, source row height - 1 - h fills
     // destination row h, so the bottom row becomes the top. The same size limit and loss of alpha
     // apply.
     Bitmap newbm = new Bitmap(width, height);
     for (int i = 0; i < width; i++)
     {
         int j = height - 1;
         int h = 0;
         while (j >= 0)
         {
             Color tempcolor = mybm.GetPixel(i, j);
             newbm.SetPixel(i, h++, System.Drawing.Color.FromArgb(tempcolor.R, tempcolor.G, tempcolor.B));
             j--;
         }
     }
     return newbm;
 }
    }
}
