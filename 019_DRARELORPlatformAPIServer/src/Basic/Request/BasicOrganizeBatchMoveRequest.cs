/*
 * Describes the basic.organize.batchmove call, which places organization OrgId under ParentId on
 * behalf of UserId. Only a plain NetGatewayResponse comes back.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量移动组织机构接口请求类
    /// </summary>
    public class BasicOrganizeBatchMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
       

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // All three ids are plain longs, so only the Range checks take effect, and each must
            // lie in 1 to long.MaxValue. A request left at its defaults fails on every field, and
            // ParentId cannot be 0. The {0} in each message is filled with the property name.
            return "basic.organize.batchmove";
        }

        #region 属性

        /// <summary>
        /// 用户编号
        /// </summary>
        [Required(ErrorMessage="{0}不能为空")]
        [Range(1,long.MaxValue,ErrorMessage="{0}超过范围")]
        public long UserId { get; set; }
         /// <summary>
        /// 待移动的区域id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long OrgId { get; set; }
         /// <summary>
        /// 父级Id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long ParentId { get; set; }
        #endregion

    }
}
