using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 更新成功（FrmCheckUpdate.ContainerPanel 中显示）
    /// </summary>
    public partial class FrmUpdateSuccess : UserControl
    {
        public FrmUpdateSuccess()
        {
            InitializeComponent();
        }
    }
}
