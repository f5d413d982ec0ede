using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    /// <summary>
    /// Paged query; PageIndex and PageSize work together to walk through the result set.
    /// </summary>
    public class ZtBalanceRecordDetailRequest : AbsNetGatewayRequest<ZtBalanceRecordDetailsResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.balancerecord.details";
        }

        /// <summary>
        /// BigInt  对账公司id
        /// </summary>
        public long CompanyID { get; set; }

        /// <summary>
        /// Int 消费时间
        /// </summary>
        public int MessageDate { get; set; }

        /// <summary>
        /// Int 分页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Int 分页索引
        /// </summary>
        public int PageIndex { get; set; }
    }
}
