/*
 * Describes the single basic.organize.move call, which places organization OrgId under ParentId
 * for UserId.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 移动组织机构/网点接口请求类
    /// </summary>
    public class BasicOrganizeMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // Unlike the batch move request, the three ids here are nullable longs with only
            // Required. Null is rejected, but 0 or a negative value passes validation because no
            // Range is declared.
            return "basic.organize.move";
        }

        #region 属性
        /// <summary>
        /// 用户主键UserId
        /// </summary>
        [Required(ErrorMessage = "用户主键UserId不能为空")]
        public long? UserId { get; set; }
        /// <summary>
        /// 区域主键OrgId
        /// </summary>
        [Required(ErrorMessage = "区域主键OrgId不能为空")]
        public long? OrgId { get; set; }
        /// <summary>
        /// 父级主键ParentId
        /// </summary>
        [Required(ErrorMessage = "父级主键ParentId不能为空")]
        public long? ParentId { get; set; }
        #endregion

    }
}
