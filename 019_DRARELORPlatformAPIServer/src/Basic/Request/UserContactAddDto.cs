/*
 * Holds the optional contact part of a user-add call: email, phone and messaging accounts with
 * their verified flags, plus creator and company details. No property has a validation attribute,
 * so every field may be null, and each bool? flag keeps unset apart from false.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// BasicUserAddRequest uses this as its third, optional part. CreateUserId and CompanyId are
    /// strings here, while the base-user and logon DTOs use long IDs.
    /// </summary>
    public class UserContactAddDto
    {
        /// 邮箱
	    public string Email { get; set; }
        /// 是否验证邮箱
        public bool? EmailValiated { get; set; }
        /// 手机
        public string Mobile { get; set; }
        /// 是否验证手机
        public bool? MobileValiated { get; set; }
        /// 办公室电话
        public string  Telephone { get; set; }
        /// Q Q
        public string Qq { get; set; }
        public string Ww { get; set; }
        /// 微信
        public string Wechat { get; set; }
        /// 是否验证微信
        public bool? WechatValiated { get; set; }
        /// 易信
        public string Yixin { get; set; }
        /// 是否验证易信
        public bool? YiXinValiated { get; set; }
        /// 创建时间
        public DateTime? Createon { get; set; }
        /// 创建人
        public string CreateUserId { get; set; }
        /// 短号
        public string  ShortNumber { get; set; }
		/// 分机
		public string Extension { get; set; }
        /// 是否显示手机
        public bool? ShowMobile { get; set; }
		///手机验证时间
        public DateTime? MobileVerificationDate { get; set; }
        /// 公司Id
        public string CompanyId { get; set; }
        /// 公司邮箱
        public string CompanyMail { get; set; }
        /// 紧急联系人
        public string EmergencyContact { get; set; }
        /// YY
        public string YY { get; set; }

        //WeChatOpenId
        public string WeChatOpenId { get; set; }
    }
}
