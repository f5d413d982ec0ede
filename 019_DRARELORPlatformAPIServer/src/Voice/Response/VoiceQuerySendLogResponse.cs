using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Voice.Response
{
    /// <summary>
    /// 检索语音总量响应参数
    /// </summary>
    public class VoiceQuerySendLogResponse : NetGatewayResponse
    {
        /// <summary>
        /// Holds only the current page; TotalCount gives the overall number of matches for
        /// computing the page count.
        /// </summary>
        public List<VoiceSendLogItem> VoiceLogs { get; set; }
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// One voice call log entry as returned by the log query.
    /// </summary>
    public class VoiceSendLogItem
    {
        /// <summary>
        /// Id
        /// </summary>
        public virtual int? Id { get; set; }

        /// <summary>
        /// 通道
        /// </summary>
        public int? Channel { get; set; }

        /// <summary>
        /// 系统编码（扫描枪的单据类型）
        /// </summary>
        public string SystemCode { get; set; }

        /// <summary>
        /// 公司Id
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// 公司编码
        /// </summary>
        public string CompanyCode { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public long? UserId { get; set; }

        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 短信账户编码（结算用）
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 应用编码
        /// </summary>
        public string ApplicationCode { get; set; }
        /// <summary>
        /// 语音流水号
        /// </summary>
        public string VoiceID { get; set; }
        /// <summary>
        /// 语音接入码
        /// </summary>
        public string VoiceCode { get; set; }

        /// <summary>
        /// 目的号码
        /// </summary>
        public string DestinationAddress { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime? SendTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string GatawayStatus { get; set; }

        /// <summary>
        /// 查询起始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Non-nullable, so an entry without a duration still reads as 0.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// 网关类型
        /// </summary>
        public string GatewayType { get; set; }

        /// <summary>
        /// 网关接入流水号
        /// </summary>
        public string GatewaySerial { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public int? CreateDate { get; set; }
        /// <summary>
        /// 客户端IP
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// WAP Url
        /// </summary>
        public string WapUrl { get; set; }

        /// <summary>
        /// 语音播报参数
        /// </summary>
        public string TtsParam { get; set; }

        /// <summary>
        /// 语音播报内容
        /// </summary>
        public string TtsContent { get; set; }
    }
}
