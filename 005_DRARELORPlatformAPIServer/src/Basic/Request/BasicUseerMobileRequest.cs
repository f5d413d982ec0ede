/*
 * Sends three strings, SystemName, Rolecode and CompanyId, to the basic.usercontact.getmobile
 * operation and takes back the plain NetGatewayResponse. All three are Required, so a null, empty
 * or whitespace-only value in any of them fails. Each field reports its own fixed message rather
 * than a {0} template.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询人员电话号码
    /// </summary>
    public class BasicUseerMobileRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// 接口地址
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            return "basic.usercontact.getmobile";
        }

        /// <summary>
        /// 系统名称
        /// </summary>
        [Required(ErrorMessage = "系统不能为空")]
        public string SystemName { get; set; }

        /// <summary>
        /// 角色编号
        /// </summary>
        [Required(ErrorMessage = "角色编号不能为空")]
        public string Rolecode { get; set; }

        /// <summary>
        /// 网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string CompanyId { get; set; }
    }
}
