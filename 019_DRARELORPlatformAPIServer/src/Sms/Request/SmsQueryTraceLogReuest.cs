/*
 * Paged recharge-history query for sms.query.tracelog, keyed by a Required SiteCode and answered
 * with SmsTraceLogItem entries. PageSize, PageIndex and TotalCount carry no range checks, so they
 * stay 0 unless set.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 获取充值记录
    /// </summary>
    public class SmsQueryTraceLogReuest : AbsNetGatewayRequest<SmsTraceLogResponse>
    {
        /// <summary>
        /// SmsQueryModifiedRecordRequest shares the SmsTraceLogResponse type but uses
        /// sms.query.getmodifiedrecord.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.query.tracelog";
        }

        /// <summary>
        /// 编号[网点编号]
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string SiteCode { get; set; }

        /// <summary>
        /// 每页最大31
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 第几页
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 查询结果总数
        /// </summary>
        public int TotalCount { get; set; }
    }
}
