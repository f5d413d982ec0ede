/*
 * Shows an image in a borderless form filled by a stretched picture box, with a close icon on top;
 * double-clicking the picture opens FileName through the shell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NewLife;
using System.Diagnostics;

namespace DRARELOR.Scan.Client.ScanForm.Widget
{
    /// <summary>
    /// 图片显示
    /// </summary>
    public partial class FrmShowPictrue : Form
    {
        public FrmShowPictrue()
        {
            InitializeComponent();
            // Reparenting the icon to the picture box lets its transparent background show the
            // picture rather than the form.
            pic_Close.Parent = pictureBox1;
        }

        public Image Img { set { pictureBox1.Image = value; } }

        private string _fileName;
        public string FileName { get { return _fileName; } set { _fileName = value; } }

        private void pic_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            if (FileName.IsNullOrEmpty())
            {
                return;
            }
            Process.Start(FileName);
        }
    }
}
