using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 更新失败（FrmCheckUpdate.ContainerPanel 中显示）
    /// </summary>
    public partial class FrmUpdateError : UserControl
    {
        public FrmUpdateError(string info)
        {
            InitializeComponent();
            LblMessage.Text = info;
        }
    }
}
