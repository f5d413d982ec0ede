/*
 * Sends a user's contact details to the basic.usercontact.add operation, answered by the plain
 * NetGatewayResponse. Only ID is validated: it is a nullable Int64 with Required, so null fails.
 * Since there is no Range check, 0 or a negative value still passes. Email, Mobile and Telephone
 * are free strings, and EmailValiated stays null when left unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Dto;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 新增用户联系方式
    /// </summary>
    public class BasicUserContactAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.usercontact.add";
        }

        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public Int64? ID { get; set; }

        /// <summary>
        /// 电子邮件Email
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 电子邮件是否验证EmailValiated
        /// </summary>
        public bool? EmailValiated { get; set; }
        /// <summary>
        /// 移动电话Mobile
        /// </summary>
        public String Mobile { get; set; }
        /// <summary>
        /// 固定电话Telephone
        /// </summary>
        public String Telephone { get; set; }
    }

    

}
