/*
 * Looks up an organization by its full name through basic.organize.querybyfullname, typed to
 * return BasicBaseOrganizeResponse. Enabled, deletion and data-source values travel along with the
 * name.
 */
#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据网点名称来查询相关网点信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryByFullNameRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponse>
    {
       

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // FullName's Required check refuses null, empty and whitespace-only names. The three
            // enum fields carry no attributes. Left unset, each holds its enum's default value and
            // passes validation.
            return "basic.organize.querybyfullname";
        }

        #region 属性   
        /// <summary>
        /// 网点名称
        /// </summary>
        [Required(ErrorMessage = "名称不能为空")]
        public string FullName { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public EnableStatus Enabled { get; set; }
        /// <summary>
        /// 删除码
        /// </summary>
        public DeleteStatus DeletionStateCode { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        public DataSource DataSource { get; set; }
        #endregion

    }
}
