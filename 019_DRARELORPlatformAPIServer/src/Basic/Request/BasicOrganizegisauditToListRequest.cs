/*
 * Requests a paged list from basic.organizegisaudit.tolist, filtered by province and city ids. The
 * call is typed to return BasicBaseOrganizeGisAuditResponses.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据组织机构id和省市Id条件查询论证排名位置表(带排序-道路距离)接口请求类
    /// </summary>
    public class BasicOrganizegisauditToListRequest : AbsNetGatewayRequest<BasicBaseOrganizeGisAuditResponses>
    {        
        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // ProvinceId and CityId are nullable, so Required rejects a missing one but accepts 0.
            // PageSize and PageIndex are plain ints with Required and no Range, so they never fail
            // validation. A request left unset carries PageSize 0 and PageIndex 0.
            return "basic.organizegisaudit.tolist";
        }

        #region 属性

        /// <summary>
        /// 省份Id
        /// </summary>
        [Required(ErrorMessage="省份Id不能为空")]
        public long? ProvinceId { get; set; }
        /// <summary>
        /// 城市id
        /// </summary>
        [Required(ErrorMessage = "城市id不能为空")]
        public long? CityId { get; set; }
        /// <summary>
        /// 页容量PageSize
        /// </summary>
        [Required(ErrorMessage="页容量PageSize不能为空")]
        public int PageSize { get; set; }
        /// <summary>
        /// 页码PageIndex
        /// </summary>
        [Required(ErrorMessage="页码PageIndex不能为空")]
        public int PageIndex { get; set; }
        #endregion

    }
}
