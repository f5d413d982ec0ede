/*
 * Carries a role definition for the usercenter.authorization.roleadd call, with Required on AppID,
 * Code, RealName and CreateUserID. The three optional flags are Int32?, so null can be held apart
 * from 0 and 1.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 角色和权限操作
    /// </summary>
    public class UserAddRoleRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authorization.roleadd";
        }
        /// <summary>
        /// RequiredAttribute rejects null and, for strings, empty or whitespace-only text; when
        /// DataAnnotations formats the message, {0} is filled with the member's name.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string AppID { get; set; }
        /// <summary>
        /// ID has no Required check and may stay null. CreateUserID is nullable too, so its
        /// Required check fails on null and passes on any number, 0 included.
        /// </summary>
        public Int64? ID { get; set; }
        [Required(ErrorMessage = "{0}不能为空")]
        public string Code { get; set; }
        [Required(ErrorMessage = "{0}不能为空")]
        public string RealName { get; set; }
        /// <summary>
        /// 分类.取值：sys.Role |  mkt.PublicRole | sys.ManageRole
        /// </summary>
        public string CategoryCode { get; set; }
        /// <summary>
        /// 可修改.取值： null。0：不可修改，1：可修改
        /// </summary>
        public Int32? AllowEdit { get; set; }
        /// <summary>
        /// 可删除：取值：null。0：不允许，1：允许
        /// </summary>
        public Int32? AllowDelete { get; set; }
        /// <summary>
        /// null:  0：不可见，1：可见
        /// </summary>
        public Int32? IsVisible { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>
        public Int64? SortCode { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateOn { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public Int64? CreateUserID { get; set; }
    }
}
