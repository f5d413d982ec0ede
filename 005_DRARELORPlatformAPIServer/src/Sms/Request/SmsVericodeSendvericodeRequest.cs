/*
 * Asks for a verification code to be sent to a mobile number. Only Mobile is validated as
 * required. VeriCode goes out as 0 when not set, and Message and UserCode stay null unless
 * assigned.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// sms.vericode.sendvericode
    /// </summary>
    public class SmsVericodeSendvericodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for sending a verification code.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.vericode.sendvericode";
        }
        /// <summary>
        /// （必填)手机号	   
        /// </summary>
        [Required(ErrorMessage = "手机号不能为空")]
        public string Mobile { get; set; }
        /// <summary>
        /// （可选)验证码 MPKEY系统随机分配消息码值	   
        /// </summary>
        public int VeriCode { get; set; }
        /// <summary>
        /// （可选)验证码短息内容 MPKEY系统随机分配消息码值	   
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// （可选)员工编号 按员工发送（使用这个员工发送给（购买充值软件的网点）发送成功短信GateWay上按员工发送统计。	   
        /// </summary>
        public string UserCode { get; set; }
    }
}
