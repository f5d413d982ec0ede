using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 角色列表请求
    /// </summary>
    public class UserQueryByRolesRequest : AbsNetGatewayRequest<UserBaseRolesResponse>
    {
        /// <summary>
        /// Lists roles; every filter is optional and null means it is not applied.
        /// </summary>
        protected override string ApiName()
        {
            return "usercenter.authorization.queryroles";
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// 主键值
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 角色编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 启用标志
        /// </summary>
        public int? Enabled { get; set; }
    }
}
