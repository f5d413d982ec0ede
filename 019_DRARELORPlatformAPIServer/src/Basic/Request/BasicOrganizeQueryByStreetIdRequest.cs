/*
 * Asks basic.organize.querybystreetid for the organizations on one street, typed to return
 * BasicBaseOrganizeResponses.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据街道ID获取组织机构信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByStreetIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {
       

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // StreetId is a plain long, so the Range of 1 to long.MaxValue, not Required, is what
            // rejects an unset 0 or a negative id.
            return "basic.organize.querybystreetid";
        }

        #region 属性
        /// <summary>
        /// 街道ID
        /// </summary>
        [Required(ErrorMessage = "街道ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "街道ID超出范围")]
        public long StreetId { get; set; }
        #endregion

    }
}
