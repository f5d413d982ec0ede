namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// The result is one item, not an array.
    /// </summary>
    public class DorbeLiaSdkAuthorizationQueryResponse : NetGatewayResponse<DorbeLiaSdkAuthorizationItem>
    {
        public DorbeLiaSdkAuthorizationQueryResponse() : base()
        {                                               
        }
    }

    /// <summary>
    /// All values are nullable. Status stays null when absent instead of matching any of its 1/2/3
    /// codes.
    /// </summary>
    public class DorbeLiaSdkAuthorizationItem
    {
        /// <summary>
        /// Id
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 站点ID
        /// </summary>
        public long? SiteId { get; set; }

        /// <summary>
        /// 状态（1新增 2使用 3禁用）
        /// </summary>
        public int? Status { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
