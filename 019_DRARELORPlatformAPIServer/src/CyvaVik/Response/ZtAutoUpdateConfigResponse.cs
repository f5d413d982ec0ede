namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// The result is an array of per-site settings.
    /// </summary>
    public class ZtAutoUpdateConfigResponse : NetGatewayResponse<ZtAutoUpdateConfigItem[]>
    {
        public ZtAutoUpdateConfigResponse() : base()
        {
        }
    }

    /// <summary>
    /// Every value is nullable, so a field the gateway leaves out stays null instead of reading as
    /// 0.
    /// </summary>
    public class ZtAutoUpdateConfigItem
    {
        /// <summary>
        /// 省份ID
        /// </summary>
        public long? ProvinceId { get; set; }

        /// <summary>
        /// 省份名称
        /// </summary>
        public string ProvinceName { get; set; }

        /// <summary>
        /// 站点ID
        /// </summary>
        public long? SiteId { get; set; }

        /// <summary>
        /// 站点名称
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// 启用/停用，0启用，1停用
        /// </summary>
        public int? OpeType { get; set; }

        /// <summary>
        /// 最新更新版本
        /// </summary>
        public string LastAppVersion { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
