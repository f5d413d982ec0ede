/*
 * Sends a waybill query SMS for app customers. OpenId, BillCode and Message must each be
 * non-empty. IsConfidential defaults to false, and IsHotline defaults to true unless the caller
 * clears it. CustomerName is optional and has no check.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 下发面单查询短信(app客户)
    /// </summary>
    public class SmsSendBillCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the waybill SMS send.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.send.billcode";
        }
        /// <summary>
        /// OpenId（使用此接口基本公共参数中两个都是必填项, 随便填一个即可） 	   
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
        /// 是否隐私 	   
        /// </summary>
        public bool IsConfidential { get; set; }
        /// <summary>
        /// 客户名称	   
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 是否热线	   
        /// </summary>
        public bool IsHotline { get; set; } = true;
    }
}
