/*
 * Fetches several organizations by id via basic.organize.querybyorganizeids, with the plural
 * BasicBaseOrganizeResponses as the response argument.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByOrganizeIdsRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybyorganizeids";
        }

        /// <summary>
        /// Required rejects only null here; an empty array passes and individual ids are not
        /// range-checked.
        /// </summary>
        [Required(ErrorMessage = "组织机构ID不能为空")]
        public long[] OrganizeIds { get; set; }
    }
}
