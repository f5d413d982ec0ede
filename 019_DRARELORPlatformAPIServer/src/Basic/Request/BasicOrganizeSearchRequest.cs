#region

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据条件查询组织机构表数据列表（主键URI）接口请求类
    /// </summary>
    public class BasicOrganizeSearchRequest : AbsNetGatewayRequest<BasicBaseOrganizeSearchResponse>
    {

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // This names the conditional search. Keyword must be non-empty. PageSize is
            // range-checked from 1 to 500 inclusive, as the message says. PageIndex must be
            // at least 1, so an unset zero
            // fails. A null ProvinceIDs list passes validation.
            return "basic.organize.search";
        }

        #region 属性
        /// <summary>
        /// 查询关键字
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Keyword { get; set; }
        /// <summary>
        /// 父节点ID
        /// </summary>
        public long? ParentID { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        public long? CompanyID { get; set; }
        /// <summary>
        /// 成本中心ID
        /// </summary>
        public long? CostCenterID { get; set; }
        /// <summary>
        /// 组织机构ID
        /// </summary>
        public long? OrganizeID { get; set; }
        /// <summary>
        /// 使用者省份ID
        /// </summary>
        public long? ProvinceID { get; set; }
        /// <summary>
        /// 使用者市ID
        /// </summary>
        public long? CityID { get; set; }

        /// <summary>
        /// 有无揽件机
        /// </summary>
        public bool? SendAir { get; set; }

        /// <summary>
        /// 省份ID集合
        /// </summary>
        public List<long> ProvinceIDs { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public EnableStatus Enable { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public DeleteStatus Delete { get; set; }
        /// <summary>
        /// 是否二级以下网点
        /// </summary>
        public bool? IsAllSub { get; set; }
        /// <summary>
        /// 页容量
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, 500, ErrorMessage = "{0}范围为1-500")]
        public int PageSize { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "{0}范围有误")]
        public int PageIndex { get; set; }
       #endregion
    }
}
