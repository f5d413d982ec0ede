/*
 * Queries an organization's express attributes by organization ID through
 * basic.organizeexpress.querybyid. The call is typed to return BasicBaseOrganizeExpressResponse.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据网点Id查询网点/组织机构属性表（主键URI）接口请求类
    /// </summary>
    public class BasicOrganizeExpressQueryByIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeExpressResponse>
    {
       

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // ID must be in 1 to long.MaxValue, because Required alone cannot catch the default 0
            // on a plain long. DataSource has no attribute and stays at its enum default unless
            // set.
            return "basic.organizeexpress.querybyid";
        }

        #region 属性

        /// <summary>
        /// 组织机构ID
        /// </summary>
        [Required(ErrorMessage = "组织机构ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "组织机构ID超出范围")]
        public long ID { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        public DataSource DataSource { get; set; }

        #endregion
    }
}
