/*
 * Queries SMS send logs and returns the typed SmsQuerySendLogResponse rather than the plain
 * response. It also gives itself a longer request timeout. Every filter is optional except the two
 * dates. The nested RequiredDate attribute rejects an unset DateTime, which plain Required would
 * accept because a DateTime value is never null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 短信下发日志查询接口
    /// </summary>
    public class SmsQuerySendlogRequest: AbsNetGatewayRequest<SmsQuerySendLogResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.sendlog";
        }
        /// <summary>
        /// Overrides the base timeout with 50000 for this query only.
        /// </summary>
        protected override int ReqTimeout
        {
            get { return 50000; }
        }
        /// <summary>
        /// 查询手机号、运单号(可选)
        /// </summary>
        public string MobileOrBillCode { get; set; }
        /// <summary>
        /// 渠道：SMSAPPPUSH、SMSALLOT、SMSWEBSITE、SMSBIRTHDAY、SMSSITE、SMSPICKUP、SMSTHANKS、SMSPUSH、SMSELEARN、SMSQRCODE、SMSQRREGISTER、SMSSITEDATACHG、SMSAUTOCALLTIME、SMSDRIVERALLOT、SMSGOBACK、SMSGOPOSITION、SMSRECALL、SMSRECALLNODATA、SMSSEARCH、SMSSMARTPHONE
        /// </summary>
        public string SystemCode { get; set; }
        /// <summary>
        /// 网点编号(可选)
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// Optional account code filter with no validation attribute.
        /// </summary>
        public string AccountCode { get; set; }
        /// <summary>
        /// 是否长短信 (可选)
        /// </summary>
        public bool? IsLongMsg { get; set; }
        /// <summary>
        /// 是否不正常的短信 (可选)
        /// </summary>
        public bool? IsNotNormal { get; set; }
        /// <summary>
        /// 2012-09-14 00:00:00 检索数据起始时间
        /// </summary>
        [RequiredDate(ErrorMessage = "检索数据起始时间不能为空")]
        public DateTime StartDate { get; set; }
        /// <summary>
        /// 2012-09-14 23:59:59  检索数据结束时间
        /// </summary>
        [RequiredDate(ErrorMessage = "检索数据结束时间不能为空")]
        public DateTime EndDate { get; set; }
        /// <summary>
        /// 10  每页显示个数 (可选)
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 第几页 (可选)
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Used only on StartDate and EndDate in this class.
        /// </summary>
        private sealed class RequiredDateAttribute : RequiredAttribute
        {
            public override bool IsValid(object value)
            {
                // The value passes only if base Required accepts it and it is not
                // default(DateTime), 0001-01-01 00:00:00. An unset StartDate is therefore rejected
                // with its message, while any real date passes.
                return base.IsValid(value) && !(value is DateTime && (DateTime)value == default(DateTime));
            }
        }
    }
}
