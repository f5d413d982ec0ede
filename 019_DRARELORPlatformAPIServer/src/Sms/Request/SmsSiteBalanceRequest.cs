using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 主 - 短信账户余额获取
    /// </summary>
    public class SmsSiteBalanceRequest:AbsNetGatewayRequest<SmsUserAccountBalanceResponse>
    {
        /// <summary>
        /// Lists quota rows for SiteCode. The comment names coding/UserName/Balance as the values
        /// SortField takes.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.Account.getuseraccount";
        }
        /// <summary>
        /// 网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 排序式（coding/UserName/Balance）
        /// </summary>
        public string SortField { get; set; }
        /// <summary>
        /// 排序类型（desc/asc)
        /// </summary>
        public string SortType { get; set; }
        /// <summary>
        /// 分页数量
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 查询页数
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 检索数据结果总数量
        /// </summary>
        public int RecordCount { get; set; }

    }
}
