/*
 * Paged query for the users of a role, answered by UserBaseUserResponse. That reply carries the
 * user list together with page size, page index and record count.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    public class UserQueryByRoleIdRequest : AbsNetGatewayRequest<UserBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authorization.queryuserbyrole";
        }

        /// <summary>
        /// Id is the role being queried. It is separate from OrgnizeID, which narrows the results
        /// to an organization.
        /// </summary>
        public long Id { get; set; }

        #region 查询参数
        /// <summary>
        /// 编码
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// The paging values are plain ints with no bounds, so 0 or negative values are sent
        /// unchanged.
        /// </summary>
        public int PageSize { get; set; }

        public int PageIndex { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 组织ID
        /// </summary>
        public long OrgnizeID { get; set; }

        /// <summary>
        /// 排序类
        /// </summary>
        public OrderBy Order { get; set; }

        #endregion
    }
}
