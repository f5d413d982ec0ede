/*
 * Builds a JSON gateway request for findPromising whose body nests the query under the key req.
 * FindPromisingInnerRequest carries the site id, a creation-time window and paging, with camelCase
 * JSON names. Its date fields are written through IsoDateTimeFormatConverter. It has the same
 * fields and JSON names as FindInterceptInnerRequest.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;
using DRARELOR.Platform.API.Server.Sync.Response;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.Sync.Request
{
    /// <summary>
    /// 获取企业视觉图片(保存DB)
    /// </summary>
    public class FindPromisingRequest : AbsJsonGatewayRequest<FindPromisingResponse>
    {
        protected override string ApiName()
        {
            return "findPromising";
        }

        /// <summary>
        /// Serialized as req, so everything FindPromisingInnerRequest holds is sent inside that one
        /// key.
        /// </summary>
        [JsonProperty("req")]
        public FindPromisingInnerRequest Request { get; set; }
    }

    /// <summary>
    /// Page and PageSize default to 0 unless the caller sets them.
    /// </summary>
    public class FindPromisingInnerRequest
    {
        /// <summary>
        /// 网点id
        /// </summary>
        [JsonProperty("siteId")]
        public long SiteId { get; set; }
        /// <summary>
        /// 推送开始时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        [JsonProperty("createStart"), JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public System.DateTime CreateStart { get; set; }
        /// <summary>
        /// 推送结束时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        [JsonProperty("createEnd"), JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public System.DateTime CreateEnd { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        [JsonProperty("page")]
        public int Page { get; set; }
        /// <summary>
        /// 每页数量
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
    }
}
