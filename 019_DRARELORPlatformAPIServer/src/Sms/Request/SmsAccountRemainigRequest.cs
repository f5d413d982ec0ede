/*
 * Paged query for remaining SMS counts across a list of salesperson codes. The reply holds
 * SmsRemainingItem entries, each pairing an AccountCode with its RemainingNumber. Under
 * DataAnnotations, Required on the List rejects only null, so an empty list passes. PageSize,
 * PageIndex and TotalCount default to 0.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 查询账号剩余数量
    /// </summary>
    public class SmsAccountRemainigRequest : AbsNetGatewayRequest<SmsRemainingResponse>
    {
        protected override string ApiName()
        {
            return "sms.Account.remaining";
        }

        /// <summary>
        /// 业务员编号
        /// </summary>
        [Required(ErrorMessage = "业务员编号不能为空")]
        public List<string> AccountCode { get; set; }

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
        public int TotalCount { get; set; }

    }
}
