/*
 * Requests organizations for an array of organization ids through
 * basic.organize.querybyorganizeids.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据网点ID集合来获取组织机构信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByOrganizeIdsRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Required on the array only rejects null. An empty array passes, and ids of 0 or
            // below inside it are not checked.
            return "basic.organize.querybyorganizeids";
        }

        #region 属性

        /// <summary>
        /// 组织机构ID
        /// </summary>
        [Required(ErrorMessage = "组织机构ID不能为空")]
        public long[] OrganizeIds { get; set; }
        #endregion

    }
}
