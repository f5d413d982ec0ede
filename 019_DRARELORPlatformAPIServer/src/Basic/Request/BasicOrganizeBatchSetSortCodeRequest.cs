/*
 * Sends the basic.organize.batchsetsortcode call with a user number and an array of organization
 * ids.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

#endregion 
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 排序接口请求类
    /// </summary>
    public class BasicOrganizeBatchSetSortCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // UserID has Required but no Range, and a long is never null, so 0 passes. OrgIds
            // fails only when it is null; an empty array passes validation.
            return "basic.organize.batchsetsortcode";
        }

        #region 属性

        /// <summary>
        /// 用户编号
        /// </summary>
        [Required(ErrorMessage = "用户编号不能为空")]
        public long UserID { get; set; }
        /// <summary>
        /// 待移动的区域id集合
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public long[] OrgIds { get; set; }
        #endregion

    }
}
