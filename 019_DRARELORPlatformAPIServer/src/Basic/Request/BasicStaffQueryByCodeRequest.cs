/*
 * Looks up one staff record by Code through basic.staff.querybycode. Code has no validation, so
 * nothing here stops a null code.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicStaffQueryByCodeRequest : AbsNetGatewayRequest<BasicBaseStaffResponse>
    {
        protected override string ApiName() { return "basic.staff.querybycode"; }

        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }
    }
}
