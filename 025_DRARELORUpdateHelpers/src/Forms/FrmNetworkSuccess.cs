using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 网络连接成功，没有新版本（FrmCheckUpdate.ContainerPanel 中显示）
    /// </summary>
    public partial class FrmNetworkSuccess : UserControl
    {
        public FrmNetworkSuccess()
        {
            InitializeComponent();
        }
    }
}
