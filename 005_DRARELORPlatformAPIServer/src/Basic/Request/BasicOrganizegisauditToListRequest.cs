/*
 * Requests a paged list from basic.organizegisaudit.tolist for one province and city, with
 * BasicBaseOrganizeGisAuditResponses as the response argument.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizegisauditToListRequest : AbsNetGatewayRequest<BasicBaseOrganizeGisAuditResponses>
    {

        protected override string ApiName()
        {
            return "basic.organizegisaudit.tolist";
        }

        /// <summary>
        /// Required rejects only null for these nullable ids; with no Range, any value including 0
        /// passes.
        /// </summary>
        [Required(ErrorMessage = "省份Id不能为空")]
        public long? ProvinceId { get; set; }
        [Required(ErrorMessage = "城市id不能为空")]
        public long? CityId { get; set; }

        [Required(ErrorMessage = "页容量PageSize不能为空")]
        public int PageSize { get; set; }

        [Required(ErrorMessage = "页码PageIndex不能为空")]
        public int PageIndex { get; set; }

    }
}
