/*
 * Shows one resource image in a scrolling window; on load the image is pinned top-left, the window
 * takes the image's auto-sized width and an 800-pixel height, so taller content scrolls.
 */
using System;
using DRARELOR.Scan.ClientData.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.Scan.ClientData.ScanForm.Base
{
    /// <summary>
    /// 修改密码表单
    /// </summary>
    public partial class UpdatePwdForm : Form
    {
        /// <summary>
        /// 构造
        /// </summary>
        public UpdatePwdForm()
        {
            InitializeComponent();
        }

        private void UpdatePwdForm_Load(object sender, EventArgs e)
        {
            pictureBox1.Location = new Point(0, 0);
            this.Width = pictureBox1.Width;
            this.Height = 800;
        }
    }
}
