/*
 * Draws a circular progress indicator: a light-gray ring with a coloured arc whose sweep follows
 * Value, plus the number and a percent sign in the middle. Setting MainColor or Value invalidates
 * the control so OnPaint redraws from the current fields. OnSizeChanged keeps the control square
 * by comparing each new size with the last settled size, which OnHandleCreated first records. At
 * exactly 100 the disc is filled and the text turns white.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace DRARELOR.KDGJPrint.UserControl
{
    public class CircularProgressBar : System.Windows.Forms.Control
    {
        private Color mainColor;

        /// <summary>
        /// Progress in percent; OnPaint treats only 100 and values below 100 specially, so above
        /// 100 shows no arc and no fill.
        /// </summary>
        private int val;

        /// <summary>
        /// Last settled size, used by OnSizeChanged to tell whether the control shrank or grew.
        /// </summary>
        private int originalHeight;

        private int originalWidth;

        private Point centerPoint;

        /// <summary>
        /// Re-entrancy guard: setting Width or Height inside OnSizeChanged raises OnSizeChanged
        /// again, and this flag makes those nested calls return at once.
        /// </summary>
        private Boolean isNeedClear;

        /// <summary>
        /// Ring thickness in pixels, also used to inset every drawn ellipse.
        /// </summary>
        private int penSize;


        public Color MainColor
        {
            get { return mainColor; }
            set { mainColor = value; this.Invalidate(); }
        }

        public int Value
        {
            get { return val; }
            set { val = value; this.Invalidate(); }
        }


        public CircularProgressBar()
        {
            this.mainColor = Color.LimeGreen;


            // Starts full, so the filled disc and white "100" show until Value is set.
            this.val = 100;



            this.originalWidth = 0;
            this.originalHeight = 0;
            this.centerPoint = Point.Empty;


            this.isNeedClear = true;

            this.penSize = 16;

            //启用双缓冲  
            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                          ControlStyles.Selectable |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);

            // With Opaque off, the background is painted before OnPaint, so the previous ring is
            // cleared.
            this.SetStyle(ControlStyles.Opaque, false);

            this.UpdateStyles();

            this.BackColor = Color.White;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            this.originalWidth = this.Width;
            this.originalHeight = this.Height;
            this.centerPoint = this.Location;
            base.OnHandleCreated(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!this.isNeedClear)
            {
                return;
            }
            this.isNeedClear = false;
            // Shrinking wins over growing: both sides take the smaller dimension. For example,
            // 100x100 resized to 80x120 becomes 80x80, because Height uses the already reduced
            // Width.
            if (this.Width < this.originalWidth || this.Height < this.originalHeight)
            {
                this.Width = Math.Min(this.Width, this.Height);
                this.Height = Math.Min(this.Width, this.Height);
            }
            else if (this.Width > this.originalWidth || this.Height > this.originalHeight)
            {
                // Growing squares to the larger side: 100x100 resized to 150x120 becomes 150x150.
                this.Width = Math.Max(this.Width, this.Height);
                this.Height = Math.Max(this.Width, this.Height);
            }
            this.originalWidth = this.Width;
            this.originalHeight = this.Height;
            base.OnSizeChanged(e);
            this.isNeedClear = true;
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                //　SmoothingMode––指定是否将平滑处理（消除锯齿）应用到此图面的直线、曲线和已填充区域的边缘  
                //abstract成员- SmoothingMode：获取或者设置Graphics的呈现质量  
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                // The geometry here uses ClientRectangle, and the text uses the control's Width and
                // Height.
                if (this.val == 100)
                {
                    using (SolidBrush fillBrush = new SolidBrush(this.mainColor))
                    {
                        // The rectangle is moved in by half the pen and shrunk by the pen width
                        // plus one, so the stroke stays inside the client area: at 100x100 with
                        // pen 16 it is (8,8) sized 83x83.
                        e.Graphics.FillEllipse(fillBrush, new Rectangle(new Point(this.ClientRectangle.X + this.penSize / 2, this.ClientRectangle.Y + this.penSize / 2), new Size(this.ClientRectangle.Width - 1 - this.penSize, this.ClientRectangle.Height - 1 - this.penSize)));//显示 圆形部分 
                    }
                }



                using (Pen pen0 = new Pen(Brushes.LightGray, this.penSize))//创建钢笔 
                {
                    pen0.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;


                    // Drawn after the fill, so at 100 the gray ring borders the coloured disc;
                    // below 100 it is the track under the arc.
                    e.Graphics.DrawEllipse(pen0, new Rectangle(new Point(this.ClientRectangle.X + this.penSize / 2, this.ClientRectangle.Y + this.penSize / 2), new Size(this.ClientRectangle.Width - 1 - this.penSize, this.ClientRectangle.Height - 1 - this.penSize)));//显示 圆形部分 
                }


                if (this.val < 100) //显示 进度条 部分 
                {
                    using (Pen pen = new Pen(this.mainColor, this.penSize))
                    {
                        pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;


                        // The arc starts at 45 degrees, measured clockwise from the positive
                        // x-axis, so at the lower right, and sweeps 3.6 degrees per percent: 50
                        // gives 180 degrees.
                        e.Graphics.DrawArc(pen, new Rectangle(new Point(this.ClientRectangle.X + this.penSize / 2, this.ClientRectangle.Y + this.penSize / 2), new Size(this.ClientRectangle.Width - 1 - this.penSize, this.ClientRectangle.Height - 1 - this.penSize)), 45f, (float)(this.val * 3.6));
                    }
                }


                if (this.val == 100) //显示  “%” 符号 
                {
                    using (Font numFont = new Font("黑体", 15, FontStyle.Bold))
                    using (Font signFont = new Font("华文新魏", 9, FontStyle.Bold))
                    {
                        SizeF size = e.Graphics.MeasureString(this.val.ToString(), numFont);
                        // The number is centred on its measured size. The offsets of -1 and +2
                        // pixels are fixed nudges.
                        e.Graphics.DrawString(this.val.ToString(), numFont, Brushes.White, (PointF)new Point(this.Width / 2 - (int)size.Width / 2 - 1, this.Height / 2 - (int)size.Height / 2 + 2));
                        // The percent sign sits just past the number's right edge and above its
                        // centre, using the same measured size.
                        e.Graphics.DrawString("%", signFont, Brushes.White, (PointF)new Point(this.Width / 2 + (int)size.Width / 2 - 8, this.Height / 2 - (int)size.Height + 8));
                    }
                }
                else
                {
                    using (Font numFont = new Font("黑体", 15, FontStyle.Bold))
                    using (Font signFont = new Font("华文新魏", 9, FontStyle.Bold))
                    {
                        SizeF size = e.Graphics.MeasureString(this.val.ToString(), numFont);
                        // Same layout as the full case, in dim gray because there is no coloured
                        // fill behind the text.
                        e.Graphics.DrawString(this.val.ToString(), numFont, Brushes.DimGray, (PointF)new Point(this.Width / 2 - (int)size.Width / 2 - 1, this.Height / 2 - (int)size.Height / 2 + 2));
                        e.Graphics.DrawString("%", signFont, Brushes.DimGray, (PointF)new Point(this.Width / 2 + (int)size.Width / 2 - 8, this.Height / 2 - (int)size.Height + 8));
                    }
                }
            }
            catch
            {

            }

        }

    }
}
