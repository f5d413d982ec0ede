/*
 * Asks basic.organize.querybycityid for the organizations of one city, typed to return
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
    /// 根据城市ID获取组织机构信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByCityIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // CityId is a plain long, so the Range of 1 to long.MaxValue, not Required, is what
            // rejects an unset 0 or a negative id.
            return "basic.organize.querybycityid";
        }

        #region 属性

        /// <summary>
        /// 城市ID
        /// </summary>
        [Required(ErrorMessage = "城市ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "城市ID超出范围")]
        public long CityId { get; set; }
        #endregion

    }
}
