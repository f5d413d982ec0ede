namespace DRARELOR.Scan.HKSDK
{
    using System.Windows.Forms;
    /// <summary>
    /// SDK管理类
    /// </summary>
    public class SdkManager
    {
        /// <summary>
        /// 相机SDK窗体
        /// </summary>
        public static FrmSDKScan frmSdkScan = null;

        /// <summary>
        /// 创建图像显示窗口
        /// </summary>
        public static void CreateInstance()
        {
            frmSdkScan = new FrmSDKScan();
        }
    }
}
