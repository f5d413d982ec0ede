/*
 * Describes a disable-handle record: the gateway response is bound to a single
 * ZtScandisableHandleItem holding user, site, enabled flag, creation time and operator.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class DorbeLiaDisableHandleResponse : NetGatewayResponse<ZtScandisableHandleItem>
    {
        public DorbeLiaDisableHandleResponse() : base()
        {
        }
    }

    /// <summary>
    /// Id is nullable, but Enabled and CreateTime are value types, so Json.NET leaves them false or
    /// DateTime.MinValue when absent and throws on an explicit JSON null.
    /// </summary>
    public class ZtScandisableHandleItem
    {
        /// <summary>
        /// id
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 网点编码
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator { get; set; }
    }
}
