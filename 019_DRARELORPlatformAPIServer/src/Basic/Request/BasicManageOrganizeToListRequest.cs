/*
 * Request for the basic.organize.manage.tolist gateway API, typed to
 * BasicBaseManageOrganizeSearchResponse, carrying site search conditions and paging. The
 * conditions are all nullable, so each may be left unset. Only PageSize and PageIndex are
 * validated, and their ranges reject the default 0, so a caller must assign both.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Common;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 网点管理-条件搜索请求
    /// </summary>
    public class BasicManageOrganizeToListRequest
        : AbsNetGatewayRequest<BasicBaseManageOrganizeSearchResponse>
    {

        /// <summary>
        /// Fixed API name.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.organize.manage.tolist";
        } 


        /// <summary>
        /// 网点id
        /// </summary>
        public long? Id
        {
            // Nullable, so unset differs from 0.
            get;
            set;
        }


        /// <summary>
        /// 父网点id
        /// </summary>
        public long? ParentId
        {
            // Nullable parent ID.
            get;
            set;
        }


        /// <summary>
        /// 类别
        /// </summary>
        public CategoryIDEnum? CategoryId
        {
            // Nullable enum, so it may be left unset instead of taking the enum's zero value.
            get;
            set;
        }


        /// <summary>
        /// 加盟模式
        /// </summary>
        public JoinMode? JoinMode
        {
            // Nullable enum; the property shares its type's name, which C# allows.
            get;
            set;
        }


        /// <summary>
        /// 是否中心
        /// </summary>
        public Boolean? IsCenter
        {
            // Nullable bool, so it has three states: true, false or unset.
            get;
            set;
        }


        /// <summary>
        /// 是否转运中心
        /// </summary>
        public Boolean? IsTransfer
        {
            // Three states like IsCenter.
            get;
            set;
        }


        /// <summary>
        /// 省id
        /// </summary>
        public long? ProvinceId
        {
            // Nullable long with no range check.
            get;
            set;
        }


        /// <summary>
        /// 市id
        /// </summary>
        public long? CityId
        {
            // Nullable, like ProvinceId.
            get;
            set;
        }


        /// <summary>
        /// 县市区id
        /// </summary>
        public long? DistrictId
        {
            // Nullable, like the other region IDs.
            get;
            set;
        }


        /// <summary>
        /// 区域
        /// </summary>
        public string Area
        {
            // Free text with no validation.
            get;
            set;
        }


        /// <summary>
        /// 启用状态
        /// </summary>
        public EnableStatus? Enable
        {
            // Nullable enum, so null is distinct from any defined status.
            get;
            set;
        }

        /// <summary>
        /// 每页数据量
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空")]
        [Range(1, 500, ErrorMessage = "{0}范围为1-500")]
        public int PageSize
        {
            // Required never fails on an int, so Range decides: 0 (unset) or 501 fail, and 20
            // passes. {0} in the messages becomes the property name.
            get;
            set;
        }

        /// <summary>
        /// 当前页
        /// </summary>
        [Range(1, Int32.MaxValue, ErrorMessage = "{0}范围有误")]
        public int PageIndex
        {
            // The int overload of Range sets a lower bound of 1, so the default 0 fails and 1 is
            // the first valid page.
            get;
            set;
        }

        /// <summary>
        /// No validation attribute, so any int, including 0 or a negative value, is accepted.
        /// </summary>
        public int RecordCount
        {
            get;
            set;
        }
    }
}
