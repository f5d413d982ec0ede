/*
 * Holds a user's contact details. BasicBaseUserContactResponse carries one such item through the
 * single-item NetGatewayResponse base.
 */
using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseUserContactItem
    {
        public long? ID { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Each nullable Valiated flag pairs with the field just above it (Email, Mobile, Wechat or
        /// Yixin). A null flag means no state was given, which is distinct from false.
        /// </summary>
        public bool? EmailValiated { get; set; }
        public string Mobile { get; set; }
        public bool? MobileValiated { get; set; }
        public string Telephone { get; set; }
        public string QQ { get; set; }
        public string Ww { get; set; }
        public string Wechat { get; set; }
        public bool? WechatValiated { get; set; }
        public string Yixin { get; set; }
        public bool? YixinValiated { get; set; }
        public DateTime? Createon { get; set; }
        public long? CreateUserId { get; set; }
        public string CreateBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public long? ModifiedUserId { get; set; }
        public string ModifiedBy { get; set; }
        public string ShortNumber { get; set; }
        public string Extension { get; set; }
        /// <summary>
        /// ShowMobile is a nullable bool, so it has three states: true, false and unset.
        /// </summary>
        public bool? ShowMobile { get; set; }
        public DateTime? MobileVerificationDate { get; set; }
        /// <summary>
        /// CompanyId is a string here, whereas BasicBaseUserItem declares CompanyID as a nullable
        /// long, so values need converting when the two are joined.
        /// </summary>
        public string CompanyId { get; set; }
        public string CompanyMail { get; set; }
        public string EmergencyContact { get; set; }
        /// <summary>
        /// YY
        /// </summary>
        public string YY { get; set; }
        ///<summary>
        ///微信OpenId
        ///</summary>
        public string WeChatOpenId { get; set; }

    }

    public class BasicBaseUserContactResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponse<BasicBaseUserContactItem> { }
}
