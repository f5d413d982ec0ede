/*
 * Sends a user's changed contact fields to basic.usercontact.update, answered by the plain
 * NetGatewayResponse. ID, Mobile and ModifiedUserId are nullable Int64 with Required, so each must
 * be set, but none has a Range check, so 0 still passes. Mobile is numeric here, unlike the string
 * Mobile in the contact add request, so a caller must hold the number as an Int64 before setting
 * it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Dto;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 更新用户联系方式
    /// </summary>
    public class BasicUserContactUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// The remaining fields have no rules and stay null when unset, including the nullable
        /// MobileValiated.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.usercontact.update";
        }

        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public Int64? ID { get; set; }

        /// <summary>
        /// 移动电话Mobile
        /// </summary>
        [Required(ErrorMessage = "移动电话Mobile不能为空")]
        public Int64? Mobile { get; set; }

        /// <summary>
        /// 修改人主键ModifiedUserId
        /// </summary>
        [Required(ErrorMessage = "修改人主键ModifiedUserId不能为空")]
        public Int64? ModifiedUserId { get; set; }
        /// <summary>
        /// 固定电话Telephone
        /// </summary>
        public string Telephone { get; set; }
        /// <summary>
        /// QQ号码QQ
        /// </summary>
        public String QQ { get; set; }
        /// <summary>
        /// 电子邮件Email
        /// </summary>
        public String Email { get; set; }
       
        /// <summary>
        /// 易信Yixin
        /// </summary>
        public String Yixin { get; set; }
        
        /// <summary>
        /// 手机是否验证 MobileValiated
        /// </summary>
        public Boolean? MobileValiated { get; set; }
    }

}
