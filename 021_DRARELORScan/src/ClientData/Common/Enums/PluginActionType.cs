using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// Implicit values from 0 follow declaration order, so reordering changes persisted or
    /// transmitted numbers.
    /// </summary>
    public enum PluginActionType
    {
        /// <summary>
        /// 默认
        /// </summary>
        [Description("默认")]
        None,
        /// <summary>
        /// 安装
        /// </summary>
        [Description("安装")]
        Install,
        /// <summary>
        /// 下载
        /// </summary>
        [Description("下载")]
        Download,
        /// <summary>
        /// 升级
        /// </summary>
        [Description("升级")]
        Upgrade,
        /// <summary>
        /// 卸载
        /// </summary>
        [Description("卸载")]
        UnInstall,
        /// <summary>
        /// 开启自启
        /// </summary>
        [Description("开启自启")]
        AutoStart,
        /// <summary>
        /// 关闭自启
        /// </summary>
        [Description("关闭自启")]
        CloseAutoStart
    }
}
