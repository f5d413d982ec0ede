using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// 命令操作
    /// </summary>
    public enum CommandActionEnum
    {
        /// <summary>
        /// 默认
        /// </summary>
        [Description("默认")]
        Default = 0,
        /// <summary>
        /// 截图
        /// </summary>
        [Description("截图")]
        Capture = 1,
        /// <summary>
        /// 上传日志
        /// </summary>
        [Description("上传日志")]
        UploadLog = 2,
        /// <summary>
        /// 更新插件
        /// </summary>
        [Description("更新插件")]
        UpgradePlugin = 3,
        /// <summary>
        /// 安装插件
        /// </summary>
        [Description("安装插件")]
        InstallPlugin = 4,
        /// <summary>
        /// 实时上传日志
        /// </summary>
        [Description("实时上传日志")]
        OnlineUploadLog = 5,
        /// <summary>
        /// 刷新配置日志
        /// </summary>
        [Description("刷新配置日志")]
        RefreshConfig = 6,
        /// <summary>
        /// 调整上传时间
        /// </summary>
        [Description("调整上传时间")]
        UpgradeTime = 7,
        /// <summary>
        /// 远程桌面
        /// </summary>
        [Description("远程桌面")]
        RemoteDesktop = 8,
        /// <summary>
        /// 卸载插件
        /// </summary>
        [Description("卸载插件")]
        UnInstallPlugin = 9,
    }
}
