using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 批量查询短信账户余额接口
    /// </summary>
    public class SmsAccountRemainigRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// The method name starts with a capital "Account", like the other sms.Account calls; keep
        /// the case as it stands.
        /// </summary>
        protected override string ApiName()
        {
            // Required on a list rejects only null; an empty list passes.
            return "sms.Account.remaining";
        }
        /// <summary>
        /// List(string)	必填	业务员编号
        /// </summary>
        [Required(ErrorMessage = "业务员编号不能为空")]
        public List<string> AccountCode { get; set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize{get;set;}
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex{get;set;}
        /// <summary>
        /// 返回总记录数
        /// </summary>
        public int TotalCount{get;set;}
    }
}
