using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 网点账户账户短信账号充值请求
    /// </summary>
    public class SmsAccountRechargeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Recharge request. RechargeNumber must be 1..1000000 inclusive under the Range check, so
        /// the text "大于1" in the message understates the lower bound. All four Audit fields are
        /// required.
        /// </summary>
        protected override string ApiName()
        {
            // The API name is lower case here, while some sibling requests use "sms.Account.*".
            // Copy each name exactly.
            return "sms.account.recharge";
        }
        /// <summary>
        /// 充值人等于用户账号 业务员Code（NetUserAccount Table获取）
        /// </summary>
        [Required(ErrorMessage = "充值账号UserCode不能为空")]
        public string UserCode { get; set; }

        /// <summary>
        /// 充值人等于用户账号 业务员所在网点Code (传入了UserCode, 则不需要传SiteCode）
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 充值订单编号
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// 充值数量
        /// </summary>
        [Range(1, 1000000, ErrorMessage = "充值短信数量必须大于1，小于1000000")]
        public int RechargeNumber { get; set; }

        /// <summary>
        /// 拆分状态，YES，NO
        /// </summary>
        public string SpliteStatus { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        #region 操作人
        /// <summary>
        /// 充值订单审核人 全网编号
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人网点编号AuditSiteCode不能为空")]
        public string AuditSiteCode { get; set; }

        /// <summary>
        /// 订单审核人 全网名称
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人网点名称AuditSiteName不能为空")]
        public string AuditSiteName { get; set; }


        /// <summary>
        /// 充值订单审核人 业务员等于账号userId
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人AuditUserId不能为空")]
        public long AuditUserId { get; set; }

        /// <summary>
        /// 充值订单审核人 业务员唯一用户名
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人唯一用户名AuditRealName不能为空")]
        public string AuditRealName { get; set; }

        #endregion
    }
}
