/*
 * Holds the upgrade settings: version, edition mark, province, city, site and business codes,
 * download address, force and upgrade flags, update notes, hash and client type. NewLife's
 * XmlConfig base loads them from the config file named in the attribute, and UpdateWorkHelper
 * reads editionMark from UpgradeConfig.Current when it builds the version-check request.
 */
using NewLife.Xml;
using System.ComponentModel;

namespace DRARELOR.Channel.Core.Setting
{
    /// <summary>
    /// The path is relative and points one directory up into Config, so where the file is found
    /// depends on the working directory.
    /// </summary>
    [XmlConfigFile(@"../Config/UpgradeConfig.config", 15 * 1000)]
    [Description("升级配置")]
    public class UpgradeConfig : XmlConfig<UpgradeConfig>
    {
        [DisplayName("版本号")]
        public string editionNum { get; set; }

        [DisplayName("版本标记")]
        public int editionMark { get; set; }

        [DisplayName("省")]
        public int provinceId { get; set; }

        [DisplayName("市")]
        public int cityId { get; set; }

        [DisplayName("网点编号")]
        public string siteCode { get; set; }

        [DisplayName("业务员编号")]
        public string businessCode { get; set; }

        [DisplayName("下载地址")]
        public string downloadAddress { get; set; }

        [DisplayName("强制更新")]
        public bool force { get; set; }

        [DisplayName("是否升级")]
        public bool isUpgrade { get; set; }

        [DisplayName("更新说明")]
        public string updateExplain { get; set; }

        [DisplayName("hashcode码")]
        public string hashcode { get; set; }

        [DisplayName("当前版本")]
        public string CurrentVertion { get; set; }

        /// <summary>
        /// The initializer means clientType is "PC" whenever the loaded file does not set it.
        /// </summary>
        [DisplayName("客户端类型（默认PC）")]
        public string clientType { get; set; } = "PC";

    }

}
