/*
 * Wraps a CircularProgressBar child docked at the top and paints a caption below it, centered
 * horizontally near the bottom edge. Value and Color read and write the child directly, and every
 * setter, the two caption texts included, calls Invalidate so OnPaint redraws. OnPaint shows the
 * completion text when Value is exactly 100 and the in-progress text for any other value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace DRARELOR.KDGJPrint.UserControl
{
    /// <summary>
    /// 圆形进度条
    /// </summary>
    public class CircularProgressBarEx : Control
    {
        /// <summary>
        /// 取得或设置圆形进度条的进度值
        /// </summary>
        public int Value { get { return cpb.Value; } set { cpb.Value = value; this.Invalidate(); } }
        /// <summary>
        /// 取得或设置进度条的颜色
        /// </summary>
        public Color Color { get { return cpb.MainColor; } set { cpb.MainColor = value; this.Invalidate(); } }

        string completeText;
        /// <summary>
        /// 进度条值为100时的提示
        /// </summary>
        [Localizable(true)]
        public string CompleteText
        {
            get { return completeText; }
            set { completeText = value; Invalidate(); }
        }
        string doingText;
        /// <summary>
        /// 进度条值不为100时的提示
        /// </summary>
        [Localizable(true)]
        public string DoingText
        {
            get { return doingText; }
            set { doingText = value; Invalidate(); }
        }

        CircularProgressBar cpb;
        /// <summary>
        /// 圆形进度条的构造函数
        /// </summary>
        public CircularProgressBarEx()
        {
            cpb = new CircularProgressBar();
            // Docking the child at the top leaves space below it for the caption drawn in OnPaint.
            this.cpb.Dock = DockStyle.Top;
            // Both captions start empty, so nothing visible is drawn until one is set.
            completeText = "";
            doingText = "";
            this.Controls.Add(cpb);
            this.BackColor = Color.White;

            this.SetStyle(ControlStyles.Opaque, false);
            // ResizeRedraw repaints on every size change, so the centered caption follows the new
            // width and height; OptimizedDoubleBuffer with AllPaintingInWmPaint cuts flicker from
            // repeated Invalidate calls.
            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        /// <summary>
        /// Raises the Paint event.
        /// </summary>
        /// <param name="e">A PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The font and brush are created and disposed on each paint.
            using (Font font = new Font("微软雅黑", 12))
            using (SolidBrush brush = new SolidBrush(Color.Gray))
            if (Value == 100)
            {
                SizeF sizefComplete = e.Graphics.MeasureString(completeText, font);

                // For example, with Width 200, Height 150 and text measuring 60 by 20, x is 100 -
                // 30 - 1 = 69 and y is 150 - 20 - 5 = 125.
                e.Graphics.DrawString(completeText, font, brush,
                    new Point((this.Width / 2) - (int)(sizefComplete.Width / 2) - 1,
                    (this.Height - (int)sizefComplete.Height) - 5));
            }
            else
            {
                // Uses the same placement rule as the completion text.
                SizeF sizefDoing = e.Graphics.MeasureString(doingText, font);
                e.Graphics.DrawString(doingText, font, brush,
                    new Point((this.Width / 2) - (int)(sizefDoing.Width / 2) - 1,
                    (this.Height - (int)sizefDoing.Height) - 5));
            }

        }
    }
}
