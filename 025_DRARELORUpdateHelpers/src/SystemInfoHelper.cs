using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 系统信息帮助类
    /// </summary>
    public class SystemInfoHelper
    {
        /// <summary>
        /// 程序执行目录
        /// </summary>
        public static readonly string ExecutePath = Application.StartupPath;

        /// <summary>
        /// 旧程序目录
        /// </summary>
        public static readonly string OldFoderPath = Application.StartupPath + "\\Old";

        /// <summary>
        /// 临时文件目录
        /// </summary>
        public static readonly string TemporaryFolderPath = Application.StartupPath + "\\TemporaryFolder";

        /// <summary>
        /// 本地升级配置文件路径
        /// </summary>
        public static readonly string LocalConfigPath = Application.StartupPath + "\\LocalUpdate.xml";

        /// <summary>
        /// 是否自动更新
        /// </summary>
        public static bool IsAutoUpate = false;

        /// <summary>
        /// 包含窗体
        /// </summary>
        public static Form ContainerForm
        {
            get;
            set;
        }

        /// <summary>
        /// 是否被占用
        /// </summary>
        public static bool IsInUse
        {
            get;
            set;
        }

        /// <summary>
        /// 文件是否已验证
        /// </summary>
        public static bool IsFileValidated
        {
            get;
            set;
        }

        /// <summary>
        /// 强制退出
        /// </summary>
        public static bool IsForceExit
        {
            get;
            set;
        }

        /// <summary>
        /// 暂停下载如果未发生错误
        /// </summary>
        public static bool Pause
        {
            get;
            set;
        }

        /// <summary>
        /// 下载进度窗口窗体
        /// </summary>
        public static FrmDownloadProcess DownloadForm
        {
            get;
            set;
        }

        /// <summary>
        /// 网络是否中断
        /// </summary>
        public static bool NetworkError
        {
            get;
            set;
        }
    }
}
