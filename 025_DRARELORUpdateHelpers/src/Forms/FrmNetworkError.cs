using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 网络错误（FrmCheckUpdate.ContainerPanel 中显示）
    /// </summary>
    public partial class FrmNetworkError : UserControl
    {
        public FrmNetworkError()
        {
            InitializeComponent();
        }
    }
}
