/*
 * Defines the basic.area.querybyids request for several areas, typed on the plural
 * BasicBaseAreaResponses.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Ids has no validation attribute, so a null or empty array is not rejected here.
    /// </summary>
    public class BasicAreaQueryByIdsRequest : AbsNetGatewayRequest<BasicBaseAreaResponses>
    {
        protected override string ApiName()
        {
            return "basic.area.querybyids";
        }

        /// <summary>
        /// 主键Id集合
        /// </summary>
        public long[] Ids { get; set; }

    }
}
