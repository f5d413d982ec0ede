using System;
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// Page of send-log rows; TotalCount is the full match count across all pages, not the size of
    /// SendLogs.
    /// </summary>
    public class SmsQuerySendLogItem
    {
        /// <summary>
        /// Can be empty when nothing matches the query.
        /// </summary>
        public List<SmsSendLogItem> SendLogs { get; set; }
        public int TotalCount { get; set; }
    }
    /// <summary>
    /// One sent message; MessageCount counts billed parts, so one long message can be more than 1.
    /// </summary>
    public class SmsSendLogItem
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        /// 短信类型
        /// </summary>
        public EumDeductionType SendType { get; set; }

        /// <summary>
        /// 短信内容
        /// </summary>
        public string MessageContent { get; set; }

        /// <summary>
        /// 短信条数
        /// </summary>
        public int MessageCount { get; set; }

        /// <summary>
        /// 短信下发时间
        /// </summary>
        public DateTime CreateAt { get; set; }

        /// <summary>
        /// 短信网关接口返回状态
        /// </summary>
        public string GatawayStatus { get; set; }

        /// <summary>
        /// 使用账号的编号
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 使用账号的名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 通道来源
        /// </summary>
        public EumSpType Channel { get; set; }

        /// <summary>
        /// 网点名称
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// 系统编号
        /// </summary>
        public string SystemCode { get; set; }

        /// <summary>
        ///短信类型MsgType
        /// </summary>
        public EumMsgType MsgType { get; set; }
    }
}
