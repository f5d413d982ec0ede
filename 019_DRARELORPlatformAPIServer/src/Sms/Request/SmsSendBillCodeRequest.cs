/*
 * Sends a message tied to a waybill through sms.send.billcode. Unlike SmsSendDrarelorRequest, it
 * takes no Mobile, only OpenId, BillCode and Message, all Required. IsHotline starts true, so a
 * caller must set it to false to opt out. IsConfidential starts false, CustomerName is optional,
 * and the reply is a plain NetGatewayResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 发送运单号对应的手机号
    /// </summary>
    public class SmsSendBillCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.send.billcode";
        }

        /// <summary>
        /// OpenId
        /// </summary>
        [Required(ErrorMessage = "OpenId不能为空")]
        public string OpenId { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [Required(ErrorMessage = "运单号不能为空")]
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
