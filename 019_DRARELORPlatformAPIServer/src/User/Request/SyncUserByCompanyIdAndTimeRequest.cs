/*
 * Requests one page of users for a company within a time window through the form gateway, and
 * reads the reply as SyncUserResponse, a PageBean of UserItem. Start and end times are written
 * through IsoDateTimeFormatConverter. The id and paging fields use default handling. JsonProperty
 * fixes every wire key in camelCase.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.User.Response;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.User.Request
{
    /// <summary>
    /// Unlike FindByCompanyRequest, these fields are non-nullable, so an unset CompanyId or page
    /// field holds 0 rather than null.
    /// </summary>
    public class SyncUserByCompanyIdAndTimeRequest : AbsFormGatewayRequest<SyncUserResponse>
    {
        protected override string ApiName()
        {
            return "SyncUserByCompanyIdAndTime";
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        [JsonProperty("companyId")]
        public long CompanyId { get; set; }
        
        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("startTime")]
        [JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty("endTime")]
        [JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        [JsonProperty("pageIndex")]
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }

    }
}
