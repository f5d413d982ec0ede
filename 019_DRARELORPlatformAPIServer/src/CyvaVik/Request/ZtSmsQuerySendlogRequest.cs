/*
 * Queries cyvavik.sms.querysendlog one page at a time. It filters by a mobile, bill or content
 * text, by system, site and account codes, by optional long-message and abnormal flags, and by a
 * date range. The reply is read as SmsQuerySendLogResponse from the Sms response namespace.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSmsQuerySendlogRequest : AbsNetGatewayRequest<SmsQuerySendLogResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.sms.querysendlog";
        }

        /// <summary>
        /// Overrides the base timeout with a fixed 50000, for this query alone.
        /// </summary>
        protected override int ReqTimeout
        {
            get { return 50000; }
        }


        /// <summary>
        /// 手机号/运单号/消息内容
        /// </summary>
        public string MobileOrBillCode { get; set; }

        /// <summary>
        /// 系统编码
        /// </summary>
        public string SystemCode { get; set; }

        /// <summary>
        /// 网点编码
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 账号编码
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 是否长短信
        /// </summary>
        public bool? IsLongMsg { get; set; }

        /// <summary>
        /// 是否非正常下发
        /// </summary>
        public bool? IsNotNormal { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>
        [RequiredDate(ErrorMessage = "检索数据起始时间不能为空")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        [RequiredDate(ErrorMessage = "检索数据结束时间不能为空")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 分页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 校验码
        /// </summary>
        [Required]
        public string Sign { get; set; }

        /// <summary>
        /// Required check for DateTime fields: a plain RequiredAttribute never fails on a DateTime,
        /// because a boxed DateTime is never null.
        /// </summary>
        private sealed class RequiredDateAttribute : RequiredAttribute
        {
            public override bool IsValid(object value)
            {
                // Null fails through the base check. A value equal to default(DateTime),
                // 0001-01-01 00:00:00, also fails, so an unset StartDate or EndDate produces its
                // error message when validated.
                return base.IsValid(value) && !(value is DateTime && (DateTime)value == default(DateTime));
            }
        }
    }
}
