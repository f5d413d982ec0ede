/*
 * Subscribes mobile numbers to push delivery at a client URL for an expiry period. Mobiles and
 * PushUrl must be non-empty. Expire must fall between 1 and int.MaxValue, so an unset Expire of 0
 * fails the Range check.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 订阅推送服务
    /// </summary>
    public class SmsPushMessageRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// The class is named for push messages, but the method it calls is the subscribe
        /// operation.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.push.subscribe";
        }

        /// <summary>
        /// 手机号Mobile，多个以;分隔	string	系统必选
        /// </summary>
        [Required(ErrorMessage = "手机号Mobiles不能为空")]
        public string Mobiles { get; set; }

        /// <summary>
        /// 推送到客户端的URL	URL	系统必选
        /// </summary>
        [Required(ErrorMessage = "推送到客户端的URL PushUrl不能为空")]
        public string PushUrl { get; set; }
        /// <summary>
        /// 	过期时间
        /// </summary>
        [Required(ErrorMessage = "过期时间不能为空")]
        [Range(1,int.MaxValue,ErrorMessage = "过期时间需为大于0的正整数")]
        public int Expire { get; set; }
        /// <summary>
        /// Optional subscription text; it has no validation attribute.
        /// </summary>
        public string SubscribeText { get; set; }
    }
}
