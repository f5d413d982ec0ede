/*
 * Captures a rectangle of the screen into a new bitmap. A bar-item click handler uses that capture
 * to grab the whole primary screen and insert the picture into the cZ5abWQ3T document. Dispose
 * releases cvo before the base control.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraBars;

namespace DRARELOR.KDGJPrint.UserControl
{
    public partial class MyRichEdit : DevExpress.XtraEditors.XtraUserControl
    {
        //截取指定位置的屏幕图像的方法，指定左上角坐标x,y,待截图片宽，高，默认是整个屏幕
        public Image Snap(int x, int y, int width, int height)
        {
            //生成图片
            Bitmap bitmap;
            //实例化graphics
            Graphics graphics;

            Image image;
            //以图片的指定宽高生成Bitmap
            bitmap = new Bitmap(width, height);
            graphics = Graphics.FromImage(bitmap);
            //截屏                                 
            graphics.CopyFromScreen(x, y, 0, 0, new Size(width, height));
            // The Graphics is released once the copy is done, while the bitmap itself is returned
            // undisposed and stays with the caller.
            graphics.Dispose();
            //将bitmap赋给image，返回图像               

            image = bitmap;
            return image;
        }

        private void screenShortToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            //截图到word
            Image i = this.Snap(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            // The screenshot lands wherever the caret currently sits in the document.
            this.cZ5abWQ3T.Document.InsertImage(this.cZ5abWQ3T.Document.CaretPosition, DocumentImageSource.FromImage(i));
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal proceed even when cvo was never created.
            if (disposing && (cvo != null))
            {
                cvo.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
