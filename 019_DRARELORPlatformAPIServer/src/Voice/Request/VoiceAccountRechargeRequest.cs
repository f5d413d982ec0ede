/*
 * Describes a voice-account recharge through the net gateway, answered with the untyped
 * NetGatewayResponse. DataAnnotations rules guard the payload: UserCode and the four audit fields
 * are Required, and for strings that also rejects empty or whitespace values. RechargeNumber must
 * fall within Range(1, 1000000), bounds included. So an unset RechargeNumber of 0 fails, 1 and
 * 1000000 pass, and 1000001 fails.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway.Net.Validators;

namespace DRARELOR.Platform.API.Server.Voice.Request
{
    /// <summary>
    /// 语音账户充值请求
    /// </summary>
    public class VoiceAccountRechargeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// OrderId and Remark carry no validation attribute and may be left null.
        /// </summary>
        protected override string ApiName()
        {
            return "voice.account.recharge";
        }
        /// <summary>
        /// 充值账号
        /// </summary>
        [Required(ErrorMessage = "充值账号UserCode不能为空")]
        public string UserCode { get; set; }
        /// <summary> 
        /// 充值订单号 
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 充值份数
        /// </summary>
        [Range(1, 1000000, ErrorMessage = "充值语音数量必须大于1，小于1000000")]
        public int RechargeNumber { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 充值订单审核人网点编号
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人网点编号AuditSiteCode不能为空")]
        public string AuditSiteCode { get; set; }
        /// <summary>
        /// 充值订单审核人网点名称
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人网点名称AuditSiteName不能为空")]
        public string AuditSiteName { get; set; }
        /// <summary>
        /// 充值订单审核人
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人AuditUserId不能为空")]
        public long AuditUserId { get; set; }

        /// <summary>
        /// 充值订单审核人唯一用户名
        /// </summary>
        [Required(ErrorMessage = "充值订单审核人唯一用户名AuditRealName不能为空")]
        public string AuditRealName { get; set; }
    }
}
