using System;
using System.Threading;
using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 检查更新窗体：显示时在后台执行 UnitOfWork.DoWork，结果由 MessageHelper 放入 ContainerPanel；
    /// 立即更新执行 UnitOfWork.StartUpdate，重新更新重启本程序。
    /// </summary>
    public partial class FrmCheckUpdate : Form
    {
        public FrmCheckUpdate()
        {
            InitializeComponent();
            SystemInfoHelper.ContainerForm = this;
        }

        private void FrmCheckUpdate_Load(object sender, EventArgs e)
        {
            // 自动更新时检查已在 Program 中完成，窗体只用于显示结果
            if (!SystemInfoHelper.IsAutoUpate)
            {
                new Thread(UnitOfWork.DoWork) { IsBackground = true }.Start();
            }
        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {
            UpdateButton.Visible = false;
            ControlBox = false;
            UnitOfWork.StartUpdate();
        }

        private void RestartButton_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }
    }
}
