/*
 * Moves one department Id under ParentId as UserId. All three are nullable longs under Required
 * alone, so only null is rejected. Compared with BasicDeptBatchMoveRequest there is no Range floor
 * and no IP, so 0 passes validation here.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Server.Basic.Response;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 部门移动
    /// </summary>
    public class BasicDeptMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.department.move";
        }
        /// <summary>
        /// 修改人
        /// </summary>
        [Required(ErrorMessage = "操作人用户UserId不能为空")]
        public long? UserId { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "部门Id不能为空")]
        public long? Id { get; set; }
        /// <summary>
        /// 上级部门主键
        /// </summary>
        [Required(ErrorMessage = "目标父级部门ParentId不能为空")]
        public long? ParentId { get; set; }
    }
}
