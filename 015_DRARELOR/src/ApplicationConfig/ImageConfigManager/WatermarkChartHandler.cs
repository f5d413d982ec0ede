/*
 * Draws one line of text onto either a blank canvas or a copy of a background image file, then
 * saves the result as a PNG. The properties hold the font, colour, position and canvas settings,
 * the constructor fills in defaults, and a single call to Create does all the work. When Adaptable
 * is true, the font is shrunk one point at a time until the text fits between Left and the right
 * edge of the bitmap. Create returns false instead of throwing when anything inside it fails.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Security.Cryptography;

namespace ApplicationConfig.ImageConfigManager
{
    public class WatermarkChartHandler
    {
        public string FontFamily { get; set; }
        public int FontSize { get; set; }
        public FontStyle FontStyle { get; set; }
        /// <summary>
        /// Alpha, Red, Green and Blue make up the text colour, and Color.FromArgb throws for any
        /// value outside 0 to 255, so such a value makes Create return false.
        /// </summary>
        public int Alpha { get; set; }
        public bool Shadow { get; set; }
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
        public string BackgroundImage { get; set; }
        /// <summary>
        /// Left and Top are the pixel position of the top-left corner of the text, and Left also
        /// shrinks the width the text is allowed to fill.
        /// </summary>
        public int Left { get; set; }
        public int Top { get; set; }
        public string ResultImage { get; set; }

        /// <summary>
        /// 待输出文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 画布宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 画布高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 是否允许文本自适应宽度
        /// </summary>
        public bool Adaptable { get; set; }

        /// <summary>
        /// 画布背景色
        /// </summary>
        public Color BgColor { get; set; }

        public long Quality { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WatermarkChartHandler()
        {
            this.FontFamily = "微软雅黑";
            this.FontSize = 30;
            this.FontStyle = FontStyle.Regular;
            this.Alpha = 255;
            this.Shadow = false;
            this.Red = 0;
            this.Green = 0;
            this.Blue = 0;
            this.BackgroundImage = "";
            this.Left = 70;
            this.Top = 0;
            this.Width = 270;
            this.Height = 30;
            this.Adaptable = true;
            // The canvas is white with alpha 0, so it is fully transparent, and the 32bpp ARGB
            // bitmap keeps that transparency in the saved PNG.
            this.BgColor = Color.FromArgb(0, 255, 255, 255);
            this.Quality = 100;
        }

        /// <summary>
        /// 创建图片
        /// </summary>
        /// <returns></returns>
        public bool Create()
        {
            Bitmap temp = null;
            Graphics g = null;
            try
            {

                //判断是否有画布
                if (this.BackgroundImage.Trim() == "")
                {
                    temp = new Bitmap(this.Width, this.Height, PixelFormat.Format32bppArgb);
                    g = Graphics.FromImage(temp);
                    g.Clear(this.BgColor);
                }
                else
                {
                    // Copying into a new Bitmap and disposing the source lets go of the file that
                    // Image.FromFile keeps open, so saving is not blocked even when ResultImage is
                    // the same path.
                    using (Image source = Image.FromFile(this.BackgroundImage))
                    {
                        temp = new Bitmap(source);
                    }
                    g = Graphics.FromImage(temp);
                }

                //平滑绘图
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;

                //这个变量用于在迭代是自动缩小文本所用（文本宽度检测）
                Font f = new Font(this.FontFamily, this.FontSize, this.FontStyle);
                // The width check compares against the bitmap's own width less Left. With a background image
                // this is the picture's width, not Width.
                SizeF stringSize = g.MeasureString(this.Text, f);

                //文本宽度检测
                while (this.Adaptable == true && stringSize.Width > temp.Width - this.Left)
                {
                    // This lowers FontSize on the object itself, so a later Create starts from the
                    // smaller size. For example, with width 270 and Left 70 there are 200 pixels
                    // to fill, and text that measures 260 at 30pt ends near 23pt. If the size
                    // reaches 0, the Font constructor throws and Create returns false.
                    this.FontSize--;
                    f.Dispose();
                    f = new Font(this.FontFamily, this.FontSize, this.FontStyle);
                    stringSize = g.MeasureString(this.Text, f);
                }
                //重新迭代生成文本

                Brush b = new SolidBrush(Color.FromArgb(this.Alpha, this.Red, this.Green, this.Blue));//字体画笔
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;

                if (this.Shadow == true)
                {
                    // The shadow is a fixed translucent black, drawn 2 pixels right and 1 pixel
                    // down. It is drawn first so the main text lies on top of it.
                    Brush bShadow = new SolidBrush(Color.FromArgb(90, 0, 0, 0));
                    //绘制阴影效果
                    g.DrawString(Text, f, bShadow, Left + 2, Top + 1);
                    bShadow.Dispose();
                }
                //绘制非阴影效果
                g.DrawString(Text, f, b, new PointF(this.Left, this.Top), stringFormat);
                b.Dispose();
                f.Dispose();

                //保存到指定路径
                temp.Save(this.ResultImage, ImageFormat.Png);

                return true;
            }
            catch(Exception ex)
            {
                // The exception detail is thrown away, so callers only learn that the image was
                // not written.
                return false;
            }
            finally
            {
                //释放缓存资源
                if (g != null) g.Dispose();
                // These disposals run on success and on failure alike, so neither the bitmap nor
                // the graphics object outlives the call.
                if (temp != null) temp.Dispose();
            }
        }
    }
}
