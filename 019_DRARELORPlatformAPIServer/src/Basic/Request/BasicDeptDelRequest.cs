/*
 * Deletes one department by ID on behalf of UserId. Both are nullable longs with Required only, so
 * null fails validation while 0 or a negative id passes. Unlike the batch delete, there is no IP
 * field.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 删除部门 
    /// </summary>
    public class BasicDeptDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.delete";
        }
        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? ID { get; set; }
        /// <summary>
        /// 删除人
        /// </summary>
        [Required(ErrorMessage = "删除人主键UserId不能为空")]
        public long? UserId { get; set; }
    }
}
