/*
 * Sends one CompanyId to the basic.usercontact.getmanagersmobile operation and takes back the
 * generic NetGatewayResponse. CompanyId is a string, so Required rejects null, empty or
 * whitespace-only text, but no numeric range is checked.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询网点店长手机号
    /// </summary>
    public class BasicSiteBossPhoneRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// 接口地址
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            return "basic.usercontact.getmanagersmobile";
        }
        
        /// <summary>
        /// 网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string CompanyId { get; set; }
    }
}
