/*
 * Looks up one organization by primary key through basic.organize.querybyid, typed to return
 * BasicBaseOrganizeResponse. Enabled, deletion and data-source values are sent alongside the key.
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
    public class BasicOrganizeQueryByIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponse>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Id is a plain long, so Required never fails; the Range of 1 to long.MaxValue is what
            // rejects an unset 0. Enabled, DeletionStateCode and DataSource have no attributes.
            // Each stays at its enum default unless set.
            return "basic.organize.querybyid";
        }

        #region 属性

        /// <summary>
        /// 组织机构ID
        /// </summary>
        [Required(ErrorMessage = "组织机构ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "组织机构ID超出范围")]
        public long Id { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public EnableStatus Enabled { get; set; }
        /// <summary>
        /// 删除码
        /// </summary>
        public DeleteStatus DeletionStateCode { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        public DataSource DataSource { get; set; }
        #endregion

    }
}
