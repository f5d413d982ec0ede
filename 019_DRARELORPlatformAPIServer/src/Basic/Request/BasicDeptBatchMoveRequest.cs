/*
 * Moves department Id beneath the target ParentId in batch mode, acting as UserId. Each id is a
 * non-nullable long, and Required cannot reject a value type, so the Range floor of 1 does the
 * actual check. For example, a ParentId left unset is 0 and fails, with the property name
 * substituted into {0}.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicDeptBatchMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.batchmove";
        }

        /// <summary>
        /// 部门Id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// 移动的目标Id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long ParentId { get; set; }

        /// <summary>
        /// 操作用户id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        public string IP { get; set; }
    }
}
