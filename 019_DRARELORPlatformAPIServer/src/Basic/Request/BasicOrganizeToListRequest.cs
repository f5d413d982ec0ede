/*
 * Describes a paged query for organization records under the operation name basic.organize.tolist.
 * Every filter is nullable or optional; only the paging fields are validated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeToListRequest : AbsNetGatewayRequest<BasicBaseOrganizeListResponse>
    {
        protected override string ApiName() { return "basic.organize.tolist"; }

        
        public long? ParentID { get; set; }

        /// <summary>
        /// This is marked obsolete without error, so setting Name still compiles, with a warning
        /// that sends name searches to the outlet search operation.
        /// </summary>
        [System.Obsolete("需要进行搜索切换到网点搜索接口")]
        public string Name { get; set; }

        
        public string FullName { get; set; }

        
        public CategoryIDEnum? CategoryID { get; set; }

        
        public bool? IsDirect { get; set; }

        
        public bool? IsCompany { get; set; }

        
        public bool? IsInnerOrganize { get; set; }

        
        /// <summary>
        /// 是否查询子级
        /// </summary>
        public bool? Childrens { get; set; }


        
        public List<long> ProvinceIDs { get; set; }

        
        public OrderField? Order { get; set; }

        
        public OrderType? OrderType { get; set; }

        
        public EnableEnum? Enable { get; set; }

        /// <summary>
        /// Required never fails on a non-nullable int, so Range is what rejects an unset 0. Values
        /// 1 to 500 pass and 501 fails.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, 500, ErrorMessage = "{0}范围为1-500")]
        public int PageSize { get; set; }

        /// <summary>
        /// An unset PageIndex is 0 and fails this range, so paging starts at 1.
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "{0}范围有误")]
        public int PageIndex { get; set; }

        
        public int RecordCount { get; set; }
    }
}
