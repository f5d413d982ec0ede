namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// The result is an array, one entry per site setting.
    /// </summary>
    public class ZtQueryAuthorizationConfigResponse : NetGatewayResponse<ZtQueryAuthorizationConfigItem[]>
    {
        public ZtQueryAuthorizationConfigResponse() : base()
        {
        }
    }

    /// <summary>
    /// ProvinceId is a string here, while other replies use long. InitiateMode and ModifyTime are
    /// non-nullable, so an omitted field reads as false or DateTime.MinValue, indistinguishable
    /// from a real value.
    /// </summary>
    public class ZtQueryAuthorizationConfigItem
    {
        /// <summary>
        /// id
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 省份id
        /// </summary>
        public string ProvinceId { get; set; }

        /// <summary>
        /// 省份名称
        /// </summary>
        public string ProvinceName { get; set; }

        /// <summary>
        /// 机构编号
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// 是否强制拒收
        /// </summary>
        public bool InitiateMode { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifyStaff { get; set; }
    }
}
