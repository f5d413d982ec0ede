/*
 * Queries the recovery log of SMS allocations. The reply is a SmsRecoveryLogResponse whose payload
 * is an array of SmsRecoveryLogItem. No property carries a validation attribute, so every filter
 * is optional at this level. Unset DateTime filters stay at DateTime.MinValue and OperationType
 * stays at 0.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsAccountReconverLogRequest : AbsNetGatewayRequest<SmsRecoveryLogResponse>
    {
        protected override string ApiName()
        {
            return "Sms.Account.getrecoverylog";
        }

        /// <summary>
        /// 网点Code
        /// </summary>
        public string SiteCode { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// 被分配人
        /// </summary>
        public string AllotUserCode { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public int OperationType { get; set; }
    }
}
