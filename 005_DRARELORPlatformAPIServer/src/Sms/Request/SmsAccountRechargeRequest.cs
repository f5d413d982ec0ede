using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 短信账户充值接口
    /// </summary>
    public class SmsAccountRechargeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// The Range keeps RechargeNumber between 1 and 1000000, so the default 0 fails validation.
        /// </summary>
        protected override string ApiName()
        {
            // SpliteStatus is a string carrying "true" or "false", while SmsSplitAccountRequest
            // uses a bool.
            return "sms.account.recharge";
        }
        /// <summary>
        /// 充值账号UserCode,1	string	必填
        /// </summary>
        [Required(ErrorMessage = "充值账号UserCode不能为空")]
        public string UserCode { get; set; }
        /// <summary>
        /// 充值订单,od201210	string	可选
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 充值短信数量ck,1000000	string	可选
        /// </summary>
        [Range(1,1000000,ErrorMessage = "充值短信数量必须大于1，小于1000000")]
        public int RechargeNumber { get; set; }
        /// <summary>
        /// 拆分状态sts,1	string	可选true为拆分，false为不拆分
        /// </summary>
        public string SpliteStatus { get; set; }
        /// <summary>
        /// 备注remark,充值100条	string	可选
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 充值订单审核人网点编号AuditSiteCode	string	必填
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人网点编号AuditSiteCode不能为空")]
        public string AuditSiteCode { get; set; }
        /// <summary>
        /// 充值订单审核人网点AuditSiteName	string	必填
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人网点名称AuditSiteName不能为空")]
        public string AuditSiteName { get; set; }
        /// <summary>
        /// 充值订单审核人AuditUserId	long	必填
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人AuditUserId不能为空")]
        public long AuditUserId { get; set; }
        /// <summary>
        /// 充值订单审核人唯一用户名AuditRealName	string	必填
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人唯一用户名AuditRealName不能为空")]
        public string AuditRealName { get; set; }
    }
}
