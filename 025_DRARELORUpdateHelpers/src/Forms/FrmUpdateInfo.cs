using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 更新过程信息（FrmCheckUpdate.ContainerPanel 中显示）
    /// </summary>
    public partial class FrmUpdateInfo : UserControl
    {
        public FrmUpdateInfo(string info)
        {
            InitializeComponent();
            LblMessage.Text = info;
        }
    }
}
