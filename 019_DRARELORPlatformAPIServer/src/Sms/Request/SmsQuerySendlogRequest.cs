/*
 * Paged send-log search for sms.query.sendlog, filtered by mobile or bill code, site, account and
 * two optional flags. The reply is a SmsQuerySendLogResponse. A nested attribute makes both ends
 * of the date range mandatory.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 获取发送短信的记录
    /// </summary>
    public class SmsQuerySendlogRequest : AbsNetGatewayRequest<SmsQuerySendLogResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.sendlog";
        }

        /// <summary>
        /// Overrides the base ReqTimeout with a fixed 50000 for every instance.
        /// </summary>
        protected override int ReqTimeout
        {
            get { return 50000; }
        }

        /// <summary>
        /// 手机号或者单号
        /// </summary>
        public string MobileOrBillCode { get; set; }

        /// <summary>
        /// 网点编号
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 是否长短信短信
        /// </summary>
        public bool? IsLongMsg { get; set; }

        /// <summary>
        /// 是否发送状态的短信
        /// </summary>
        public bool? IsNotNormal { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [RequiredDate(ErrorMessage = "检索数据起始时间不能为空")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [RequiredDate(ErrorMessage = "检索数据结束时间不能为空")]
        public DateTime EndDate { get; set; }
        /// <summary>
        /// 分页数量
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 查询页数
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Extends Required so that a DateTime left at its default is also invalid. Being private
        /// and nested, it applies only to this request.
        /// </summary>
        private sealed class RequiredDateAttribute : RequiredAttribute
        {
            public override bool IsValid(object value)
            {
                // base.IsValid rejects only null here, which a boxed DateTime never is. The second
                // test rejects default(DateTime), so an unset StartDate of 0001-01-01 00:00:00
                // fails while any other date passes.
                return base.IsValid(value) && !(value is DateTime && (DateTime)value == default(DateTime));
            }
        }
    }
}
