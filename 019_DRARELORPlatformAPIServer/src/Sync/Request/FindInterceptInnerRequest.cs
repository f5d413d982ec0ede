using System;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.Sync.Request
{
    /// <summary>
    /// 获取拦截图片(保存DB)
    /// </summary>
    public class FindInterceptInnerRequest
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
        public DateTime CreateStart { get; set; }
        /// <summary>
        /// 推送结束时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        [JsonProperty("createEnd"), JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public DateTime CreateEnd { get; set; }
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
