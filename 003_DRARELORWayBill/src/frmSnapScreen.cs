/*
 * Lets the user cut a rectangle out of the screen with one drag over a half-transparent, maximized
 * overlay. MouseDown stores the start point, MouseMove repaints the overlay with the current
 * rectangle, and MouseUp computes the end corner, calls Snap, puts the bitmap on the clipboard and
 * inserts it into the stored editor. The handlers share the int fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Printing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrintingLinks;
using DRARELOR.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DRARELOR.WayBill.DevexReport;
using DevExpress.XtraRichEdit.Utils;

namespace DRARELOR.WayBill
{
    public class FrmSnapScreen : System.Windows.Forms.Form
    {

        #region 私有属性
        //截图框左上角坐标
        private int snapX;
        private int snapY;

        // 截图框右下角坐标
        private int willX;
        private int willY;

        //截图框高度和宽度
        private int snapW;
        private int snapH;

        //按下鼠标后的标识，处于截图状态
        private bool isMouseDown = false;

        //窗体的绘图对象，用于绘制截图框
        private System.Drawing.Graphics classGraphics;
        private System.ComponentModel.IContainer components = null;

        #endregion


        #region 静态属性
        /// <summary>
        /// Static, so every overlay shares it; the parameterless constructor leaves it as it is,
        /// and MouseUp clears it after one insertion.
        /// </summary>
        private static RichEditControl rich;
        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法，保存要插入截图的编辑器
        /// </summary>
        public FrmSnapScreen(RichEditControl rich)
        {
            InitializeComponent();
            FrmSnapScreen.rich = rich;
        }

        /// <summary>
        /// 类默认构造方法
        /// </summary>
        public FrmSnapScreen()
        {
            InitializeComponent();
        }

        #endregion
        #region InitializeComponent 样式初始化方法
        /// <summary>
        /// 初始化样式
        /// </summary>
        private void InitializeComponent()
        {
            //初始化窗体
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new System.Drawing.Size(277, 220);//窗体大小
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FrmSnapScreen";
            this.Opacity = 0.5; //透明度
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "截图";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.CornflowerBlue;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmSnap_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmSnap_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmSnap_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion
        #region FrmSnap_MouseDown 鼠标按下方法
        /// <summary>
        /// 鼠标按下方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSnap_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //开始截图
            isMouseDown = true;
            // Control.MousePosition gives screen coordinates, not the client coordinates in e,
            // matching the pixels CopyFromScreen later reads.
            snapX = Control.MousePosition.X;
            snapY = Control.MousePosition.Y;
        }
        #endregion
        #region FrmSnap_MouseMove 鼠标移动方法
        /// <summary>
        /// 鼠标移动的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSnap_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //截图时显示截屏的画面
            if (isMouseDown)
            {
                snapW = Math.Abs(Control.MousePosition.X - snapX);
                snapH = Math.Abs(Control.MousePosition.Y - snapY);
                classGraphics = this.CreateGraphics();
                // Clearing to the white background erases the previous rectangle before the new
                // one is filled.
                classGraphics.Clear(this.BackColor);
                // CornflowerBlue is the TransparencyKey, so the filled area becomes fully
                // see-through; the smaller of start and cursor gives the top-left corner, and +1
                // keeps a one-pixel mark when width or height is zero.
                classGraphics.FillRectangle(Brushes.CornflowerBlue, (snapX < Control.MousePosition.X ? snapX : Control.MousePosition.X), (snapY < Control.MousePosition.Y ? snapY : Control.MousePosition.Y), snapW + 1, snapH + 1);
                classGraphics.Dispose();
            }
        }
        #endregion
        #region FrmSnap_MouseUp 鼠标抬起方法
        /// <summary>
        /// 鼠标抬起方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSnap_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //获取截图框的右下角坐标
            willX = (Control.MousePosition.X);
            // Adding one to width and height makes the end pixel part of the area: pressing at X 100
            // and releasing at 150 gives left edge 100 and width 51.
            willY = (Control.MousePosition.Y);
            //开始截图
            Image bitp = Snap((int)(snapX < willX ? snapX : willX), (int)(snapY < willY ? snapY : willY),
                (int)(Math.Abs(willX - snapX) + 1), (int)(Math.Abs(willY - snapY) + 1));
            //将截图放在剪切板中
            System.Windows.Forms.Clipboard.SetImage(bitp);

            if (rich != null)
            {
                //将图片插入到编辑器中
                DocumentImageSource image = DocumentImageSource.FromImage(bitp);
                rich.Document.InsertImage(rich.Document.CaretPosition, image);

                // Cleared so a later overlay does not insert into this editor again.
                rich = null;
            }
            // OK tells the caller that ShowDialog ended with a capture.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
        #region Snap 截图方法

        /// <summary>
        /// 按指定区域截图
        /// </summary>
        /// <param name="x1">截图起始X坐标</param>
        /// <param name="y1">截图起始Y坐标</param>
        /// <param name="width1">截图宽度</param>
        /// <param name="height1">截图高度</param>
        /// <returns>截图所保存到的图像</returns>
        public Image Snap(int x1, int y1, int width1, int height1)
        {
            // A width or height of zero makes the Bitmap constructor throw.
            Bitmap classBitmap = new Bitmap(width1, height1);
            Graphics bitmapGraphics = Graphics.FromImage(classBitmap);
            // The copy size is width1 and height1; screen pixels from (x1, y1) land at the
            // bitmap's top-left.
            bitmapGraphics.CopyFromScreen(x1, y1, 0, 0, new Size(width1, height1));
            bitmapGraphics.Dispose();
            return classBitmap;
        }
        #endregion
        #region Dispose 析构方法
        /// <summary>
        /// 析构方法
        /// </summary>
        /// <param name="disposing">析构方法</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
