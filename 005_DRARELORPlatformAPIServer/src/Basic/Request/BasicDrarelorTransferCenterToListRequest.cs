/*
 * Paged query for transfer-center details filtered by province, center and transfer keys,
 * returning BasicBaseDrarelorTransferCenterResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据输入查询条件获得相关中转部明细请求
    /// </summary>
    public class BasicDrarelorTransferCenterToListRequest : AbsNetGatewayRequest<BasicBaseDrarelorTransferCenterResponse>
    {
        /// <summary>
        /// Returns the fixed method name. No property carries a validation rule, so a null
        /// ProvinceId, CenterId or TransferId passes. PageSize and Pageindex are not range-checked,
        /// so both may be sent as 0.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.ztotransfercenter.tolist";
        }
        /// <summary>
        /// 省份主键
        /// </summary> 
        public string ProvinceId { get; set; }
        /// <summary>
        /// 中心主键
        /// </summary>
        public long? CenterId { get; set; }
        /// <summary>
        /// 中转部主键
        /// </summary>
        public long? TransferId { get; set; }
        /// <summary>
        /// 每页数据数量
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int Pageindex { get; set; }

    }
}
