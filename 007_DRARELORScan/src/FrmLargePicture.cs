using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 大图：显示检测图片，关闭时把图片交回小图
    /// </summary>
    public class FrmLargePicture : Form
    {
        public delegate void ChangePictureHandler(Bitmap bit);

        public event ChangePictureHandler FrmLargePicture_ChangePicture;

        private readonly PictureBox largePicture;

        public FrmLargePicture(Bitmap bit)
        {
            Text = "图片";
            Name = "FrmLargePicture";
            ClientSize = new Size(800, 600);
            largePicture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = bit };
            Controls.Add(largePicture);
            FormClosed += (sender, e) => FrmLargePicture_ChangePicture?.Invoke(largePicture.Image as Bitmap);
        }
    }
}
