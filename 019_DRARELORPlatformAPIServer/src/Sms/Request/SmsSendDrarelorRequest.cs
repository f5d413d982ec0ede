/*
 * Sends a message to one mobile number through sms.send.drarelor. OpenId, Mobile and Message are
 * Required, so validation fails on a null, empty or whitespace value of any of them, while
 * BillCode and CustomerName are optional. IsHotline defaults to true and IsConfidential to false.
 * The reply is a plain NetGatewayResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 对手机号发送短信
    /// </summary>
    public class SmsSendDrarelorRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Has the same property set as SmsSendBillCodeRequest plus Mobile, with BillCode made
        /// optional here.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.send.drarelor";
        }

        /// <summary>
        /// OpenId
        /// </summary>
        [Required(ErrorMessage = "OpenId不能为空")]
        public string OpenId { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        [Required(ErrorMessage = "手机号不能为空")]
        public string Mobile { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        /// 短信内容
        /// </summary>
        [Required(ErrorMessage = "短信内容不能为空")]
        public string Message { get; set; }

        /// <summary>
        /// 是否使用95开头的热线
        /// </summary>
        public bool IsHotline { get; set; } = true;

        /// <summary>
        /// 本次短信内容是否涉密
        /// </summary>
        public bool IsConfidential { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }
    }
}
