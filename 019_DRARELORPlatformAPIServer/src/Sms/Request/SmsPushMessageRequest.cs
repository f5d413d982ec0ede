/*
 * Subscribes mobile numbers for push delivery through sms.push.subscribe, holding the numbers, a
 * PushUrl, an Expire value and optional SubscribeText. Under validation, the Range check is what
 * rejects an unset Expire, since its default of 0 falls below 1.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsPushMessageRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.push.subscribe";
        }

        /// <summary>
        /// 手机号
        /// </summary>
        [Required(ErrorMessage = "手机号Mobiles不能为空")]
        public string Mobiles { get; set; }

        /// <summary>
        /// 推送到客户端的URL
        /// </summary>
        [Required(ErrorMessage = "推送到客户端的URL PushUrl不能为空")]
        public string PushUrl { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        [Required(ErrorMessage = "过期时间不能为空")]
        [Range(1, int.MaxValue, ErrorMessage = "过期时间需为大于0的正整数")]
        public int Expire { get; set; }

        /// <summary>
        /// 扩展文本
        /// </summary>
        public string SubscribeText { get; set; }
    }
}
