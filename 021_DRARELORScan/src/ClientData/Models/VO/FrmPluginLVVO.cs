using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.VO
{
    /// <summary>
    /// 插件视图对象
    /// </summary>
    public class FrmPluginLVVO : ScanPluginModel
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 安装出产按钮是否使能
        /// </summary>
        public bool BtnInstallEnabled { get; set; }

        /// <summary>
        /// 更新出产按钮是否使能
        /// </summary>
        public bool BtnUpdateEnabled { get; set; }

        /// <summary>
        /// 卸载出产按钮是否使能
        /// </summary>
        public bool BtnUnInstallEnabled { get; set; }
    }
}
