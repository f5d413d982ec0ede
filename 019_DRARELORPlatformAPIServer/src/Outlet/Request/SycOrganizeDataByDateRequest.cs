/*
 * Form-gateway request for a paged pull of organize records by update time. Time is written as
 * "time" through IsoDateTimeFormatConverter, and each page comes back as a PageBean of
 * ZtSyncBaseOrganizeItem.
 */
using System;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Outlet.Response;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.Outlet.Request
{
    /// <summary>
    /// None of the three fields has a validation attribute. An unset Time is sent as
    /// DateTime.MinValue, and zero PageSize or PageNum values are sent as they are.
    /// </summary>
    public class SycOrganizeDataByDateRequest : AbsFormGatewayRequest<SycOrganizeDataByDateResponse>
    {
        protected override string ApiName()
        {
            return "SycOrganizeDataByDate";
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty("time")]
        [JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public DateTime Time { get; set; }
        /// <summary>
        /// 页数
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        [JsonProperty("pageNum")]
        public int PageNum { get; set; }
    }
}
