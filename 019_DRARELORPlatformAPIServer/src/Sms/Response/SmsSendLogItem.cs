using System;
using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// One sent-message row. Enum members are read through Newtonsoft's default enum handling, so
    /// gateway values must map to defined enum values.
    /// </summary>
    public class SmsSendLogItem
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 快件编号
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        /// 短信类型
        /// </summary>
        public EumDeductionType SendType { get; set; }

        #region 短信状态返回
        /// <summary>
        /// 短信内容
        /// </summary>
        public string MessageContent { get; set; }

        /// <summary>
        /// 按照短信内容计算的(最大68字)
        /// </summary>
        public int MessageCount { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateAt { get; set; }

        /// <summary>
        /// 短信网关返回信息
        /// </summary>
        public string GatawayStatus { get; set; }
        #endregion

        #region 高级搜索信息

        /// <summary>
        /// 业务员账号编号
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 业务员账号姓名
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 短信类型
        /// </summary>
        public EumSpType Channel { get; set; }

        #endregion

        /// <summary>
        /// Site name for display. The gateway fills it, and it can be null.
        /// </summary>
        public string SiteName { get; set; }


        /// <summary>
        /// 系统编号
        /// </summary>
        public string SystemCode { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public EumMsgType MsgType { get; set; }
    }

}
