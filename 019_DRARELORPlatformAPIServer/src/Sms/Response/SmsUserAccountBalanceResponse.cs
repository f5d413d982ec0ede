using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// The payload is an array of per-account quota rows. Returned by SmsSiteBalanceRequest for one
    /// SiteCode, so it is paged by that request's PageSize and PageIndex.
    /// </summary>
    public class SmsUserAccountBalanceResponse : NetGatewayResponse<SmsUserAccountBalanceItem[]>
    {
    }

    /// <summary>
    /// 配额
    /// </summary>
    public class SmsUserAccountBalanceItem 
    {
        /// <summary>
        /// id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 网点编码
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 网点名称
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// 账号编号
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 授权额度
        /// </summary>
        public int Credit { get; set; }

        /// <summary>
        /// 剩余短信条数
        /// </summary>
        public int RemainingNumber { get; set; }

        /// <summary>
        /// 存量短信数
        /// </summary>
        public int AllCount { get; set; }

        /// <summary>
        /// 结算时间
        /// </summary>
        public DateTime SettlementDate { get; set; }

        /// <summary>
        /// 是否交叉核算
        /// </summary>
        public bool SplitAccount { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 删除状态码
        /// </summary>
        public bool DeletionStateCode { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateOn { get; set; }

        /// <summary>
        /// 创建人Code
        /// </summary>
        public string CreateUserId { get; set; }

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreateBy { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// 修改人code
        /// </summary>
        public string ModifiedUserId { get; set; }

        /// <summary>
        /// 修改人名称
        /// </summary>
        public string ModifiedBy { get; set; }
    }
}
