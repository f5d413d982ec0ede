/*
 * Asks basic.organize.querybyprovinceid for the organizations in one province, typed to return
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
    /// 根据省份ID获取组织机构信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByProvinceIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // ProvinceId is a plain long, so the Range of 1 to long.MaxValue, not Required, is
            // what rejects an unset 0 or a negative id.
            return "basic.organize.querybyprovinceid";
        }

        #region 属性

        /// <summary>
        /// 省ID
        /// </summary>
        [Required(ErrorMessage = "省ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "省ID超出范围")]
        public long ProvinceId { get; set; }
        #endregion

    }
}
