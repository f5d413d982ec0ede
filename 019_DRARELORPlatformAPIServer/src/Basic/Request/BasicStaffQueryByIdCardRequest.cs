/*
 * Looks up one staff record through basic.staff.querybyidcard by ID card number and real name.
 * Neither field is validated, so either may be null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicStaffQueryByIdCardRequest : AbsNetGatewayRequest<BasicBaseStaffResponse>
    {
        protected override string ApiName() { return "basic.staff.querybyidcard"; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName { get; set; }
    }
}
