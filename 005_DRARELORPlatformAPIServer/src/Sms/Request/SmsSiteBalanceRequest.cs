using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询网点账户余额
    /// </summary>
    public class SmsSiteBalanceRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// The method name targets getuseraccount although the class queries a site's balance.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.Account.getuseraccount";
        }
        /// <summary>
        /// 网点编号Sitecode,31003	string	必填
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 排序字段SortField,needrecharge	string	可选、
        ///用户账号：userCode
        ///用户账户余额：balance
        ///信用额度：credit
        ///是否需要请求：needrecharge
        /// </summary>
        public string SortField { get; set; }
        /// <summary>
        /// 排序方式SortType,desc	string	可选 
        /// </summary>
        public string SortType { get; set; }
        /// <summary>
        /// 分页大小PageSize,20	int	可选
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 页码PageIndex,1	int	可选	startindex~PageSize*PageIndex
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 返回的记录总数RecordCount,0	int	必填
        /// </summary>
        public int RecordCount { get; set; }
    }
}
