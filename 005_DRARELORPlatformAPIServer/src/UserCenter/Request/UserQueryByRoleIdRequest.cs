using DRARELOR.Platform.API.Server.UserCenter.Response;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    ///通过角色查询用户请求
    /// </summary>
    public class UserQueryByRoleIdRequest : AbsNetGatewayRequest<UserBaseUserResponse>
    {
        /// <summary>
        /// Gateway method name this request is routed to; it selects the server operation, so a
        /// typo here reaches a different or unknown endpoint rather than failing at compile time.
        /// </summary>
        protected override string ApiName()
        {
            // Id is a plain long, so an unset value goes out as 0 rather than being omitted.
            return "usercenter.authorization.queryuserbyrole";
        }
        /// <summary>
        /// 角色ID【必选】
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string AppId { get; set; }
        /// <summary>
        /// 分页大小
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 页索引
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 用户真实姓名
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 用户的组织部门ID
        /// </summary>
        public long OrgnizeID { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public OrderBy Order { get; set; }

    }

    /// <summary>
    /// 排序
    /// </summary>
    public class OrderBy
    {
        /// <summary>
        /// Name of the field to sort on; Order below gives the direction as "desc" or "asc".
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// desc:降序，asc升序
        /// </summary>
        public string Order { get; set; }
    }
}
