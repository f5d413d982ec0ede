using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 新版本（FrmCheckUpdate.ContainerPanel 中显示）
    /// </summary>
    public partial class FrmNewVersion : UserControl
    {
        public FrmNewVersion()
        {
            InitializeComponent();
            LblMessage.Text = "发现新版本 " + ServerConfig.Version + "，请点击立即更新。\r\n" + string.Join("\r\n", ServerConfig.Contents ?? new System.Collections.Generic.List<string>());
        }
    }
}
