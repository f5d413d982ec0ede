/*
 * Finds the mobile number behind a waybill number within a site. Both BillCode and SiteCode are
 * required, non-empty strings.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 根据运单号查询手机号
    /// </summary>
    public class SmsMobileBillcodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the waybill-to-mobile lookup. Both string fields must
        /// pass Required before sending.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.mobile.billcode";
        }

        /// <summary>
        /// 运单号BillCode,666666666666	string	必填
        /// </summary>
        [Required(ErrorMessage = "运单号BillCode不能为空")]
        public string BillCode { get; set; }

        /// <summary>
        /// 网点编号SiteCode,443002	string	必填
        /// </summary>
        [Required(ErrorMessage = "网点编号SiteCode不能为空")]
        public string SiteCode { get; set; }
    }
}
