/*
 * Checks whether a mobile number exists. It carries one required Mobile string.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 手机号查询API
    /// </summary>
    public class SmsMobileExistsRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the mobile existence check.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.mobile.exists";
        }

        /// <summary>
        /// 手机号,1300004567
        /// </summary>
        [Required(ErrorMessage = "手机号Mobile不能为空")]
        public string Mobile { get; set; }
    }
}
