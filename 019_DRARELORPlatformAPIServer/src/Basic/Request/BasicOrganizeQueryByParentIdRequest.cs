/*
 * Asks basic.organize.querybyparentid for the organizations under one parent, typed to return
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
    /// 根据父ID获取组织机构信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByParentIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {
       

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // ParentId is a plain long, so the Range of 1 to long.MaxValue is what rejects an
            // unset 0. This also means 0 cannot be passed as a parent id.
            return "basic.organize.querybyparentid";
        }

        #region 属性

        /// <summary>
        /// 父ID
        /// </summary>
        [Required(ErrorMessage = "父ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "父ID超出范围")]
        public long ParentId { get; set; }
        #endregion

    }
}
