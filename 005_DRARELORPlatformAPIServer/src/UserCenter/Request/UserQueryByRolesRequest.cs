using DRARELOR.Platform.API.Server.UserCenter.Response;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 查询角色
    /// </summary>
    public class UserQueryByRolesRequest : AbsNetGatewayRequest<UserBaseRolesResponse>
    {
        /// <summary>
        /// Every filter here is nullable or a reference type, so any left unset can go out empty
        /// rather than as 0.
        /// </summary>
        protected override string ApiName()
        {
            return "usercenter.authorization.queryroles";
        }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string AppId { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 是否启用：1为启用，0为禁用
        /// </summary>
        public int? Enabled { get; set; }
    }
}
