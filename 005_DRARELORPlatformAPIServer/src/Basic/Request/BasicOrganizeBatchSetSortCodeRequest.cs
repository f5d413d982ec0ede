/*
 * Carries a user id and an array of organization ids for basic.organize.batchsetsortcode.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeBatchSetSortCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.organize.batchsetsortcode";
        }

        [Required(ErrorMessage = "用户编号不能为空")]
        public long UserID { get; set; }

        /// <summary>
        /// Required only rejects a null array; an empty array passes, and the elements themselves
        /// are not checked.
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public long[] OrgIds { get; set; }
    }
}
