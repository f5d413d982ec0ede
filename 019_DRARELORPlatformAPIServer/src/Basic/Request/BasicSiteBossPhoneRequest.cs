/*
 * Requests manager mobile numbers for one outlet through basic.usercontact.getmanagersmobile.
 * CompanyId is a string here and must be non-blank, unlike the numeric company ids of the staff
 * requests.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicSiteBossPhoneRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.usercontact.getmanagersmobile"; }

        /// <summary>
        /// 站点网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string CompanyId { get; set; }
    }
}
