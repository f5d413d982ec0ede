using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 修改角色
    /// </summary>
    public class UserUpdateRoleRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Range from 1 on ID rejects the default 0; the nullable int flags stay out of the request
        /// when left null.
        /// </summary>
        protected override string ApiName()
        {
            return "usercenter.authorization.update";
        }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string AppID { get; set; }
        /// <summary>
        /// Flags use 0 for no and 1 for yes, and null leaves the field unset.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        /// <summary>
        /// 角色编号【必传】
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 是否允许编辑 ，0： 否  1：是
        /// </summary>
        public int? AllowEdit { get; set; }
        /// <summary>
        /// 是否允许删除 ，0： 否  1：是
        /// </summary>
        public int? AllowDelete { get; set; }
        /// <summary>
        /// 是否可见，0： 否  1：是
        /// </summary>
        public int? IsVisible { get; set; }
        /// <summary>
        /// 0： 否  1：是
        /// </summary>
        public int? Enabled { get; set; }
        /// <summary>
        /// 0： 否  1：是
        /// </summary>
        public int? DeletionStateCode { get; set; }
    }
}
