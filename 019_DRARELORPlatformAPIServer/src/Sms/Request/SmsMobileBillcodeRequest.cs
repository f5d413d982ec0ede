/*
 * Looks up the phone number tied to a waybill. BillCode and SiteCode are both Required. The reply
 * is a SmsMobileBillcodeResponse, which adds RecMobile and RecName to the base response fields.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 获取手机号与运单号的关系
    /// </summary>
    public class SmsMobileBillcodeRequest : AbsNetGatewayRequest<SmsMobileBillcodeResponse>
    {
        protected override string ApiName()
        {
            return "sms.mobile.billcode";
        }

        /// <summary>
        /// 运单号
        /// </summary>
        [Required(ErrorMessage = "运单号BillCode不能为空")]
        public string BillCode { get; set; }

        /// <summary>
        /// 网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号SiteCode不能为空")]
        public string SiteCode { get; set; }
    }
}
