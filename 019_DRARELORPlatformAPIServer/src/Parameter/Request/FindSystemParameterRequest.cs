/*
 * JSON-gateway request for system parameters within a time range, where the organize lookups go
 * through the form gateway. Each bound is written as startTime or endTime through
 * IsoDateTimeFormatConverter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Utils;
using DRARELOR.Platform.API.Server.Parameter.Response;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;

namespace DRARELOR.Platform.API.Server.Parameter.Request
{
    /// <summary>
    /// Both bounds are nullable and marked [Required], so a missing bound fails validation. The
    /// reply is a list of ParameterItem.
    /// </summary>
    public class FindSystemParameterRequest : AbsJsonGatewayRequest<FindSystemParameterResponse>
    {
        protected override string ApiName()
        {
            return "findSystemParameter";
        }

        /// <summary>
        /// 参数开始时间范围
        /// </summary>
        [Required]
        [JsonProperty("startTime")]
        [JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public Nullable<DateTime> StartTime { get; set; }
        /// <summary>
        /// 参数结束时间范围
        /// </summary>
        [Required]
        [JsonProperty("endTime")]
        [JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public Nullable<DateTime> EndTime { get; set; }

    }
}
