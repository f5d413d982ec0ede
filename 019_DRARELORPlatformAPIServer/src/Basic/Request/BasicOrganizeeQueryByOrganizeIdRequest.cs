/*
 * Queries organizations by a single organization id through basic.organize.querybyorganizeid,
 * typed to return BasicBaseOrganizeResponses.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据网点ID来查询相关网点信息(主键URI)接口请求类
    /// </summary>
    public class BasicOrganizeeQueryByOrganizeIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {
        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // OrganizeId is a plain long, so the Range of 1 to long.MaxValue, not Required, is
            // what rejects an unset 0 or a negative id.
            return "basic.organize.querybyorganizeid";
        }

        #region 属性

        /// <summary>
        /// 组织机构ID
        /// </summary>
        [Required(ErrorMessage = "组织机构ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "组织机构ID超出范围")]
        public long OrganizeId { get; set; }
        #endregion

    }
}
