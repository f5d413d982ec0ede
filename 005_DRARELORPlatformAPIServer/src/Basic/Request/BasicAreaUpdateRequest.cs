using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Request for "basic.area.update". Member names use different casing from BasicAreaAddRequest
    /// (Parentid and ParentID, Fullname and FullName), so copying values between the two needs
    /// explicit mapping.
    /// </summary>
    public class BasicAreaUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.update";
        }

        /// <summary>
        /// 区域主键
        /// </summary>
        [Required(ErrorMessage = "区域Id不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// 上级主键
        /// </summary>
        public long? Parentid { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 全称
        /// </summary>
        public string Fullname { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeletionStateCode { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public long? SortCode { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? Modifiedon { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary>
        [Required(ErrorMessage = "修改人用户ID不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "修改人用户ID不合法")]
        public long? ModifiedUserID { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 区县
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public long? Allowedit { get; set; }

        /// <summary>
        /// 是否允许删除
        /// </summary>
        public long? Allowdelete { get; set; }

        /// <summary>
        /// 是否公开 
        /// </summary>
        public long? Ispublic { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public string Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public string Latitude { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string Postalcode { get; set; }

        /// <summary>
        /// 快速查询
        /// </summary>
        public string Quickquery { get; set; }

        /// <summary>
        /// 简拼
        /// </summary>
        public string Simplespelling { get; set; }

        /// <summary>
        /// 简称
        /// </summary>
        public string Shortname { get; set; }

        /// <summary>
        /// 网点层次
        /// </summary>
        public long? Layer { get; set; }

        /// <summary>
        /// 网点等级
        /// </summary>
        public long? Networkorders { get; set; }

        /// <summary>
        /// 中转中心
        /// </summary>
        public long? Managecompanyid { get; set; }

        /// <summary>
        /// 允许货到付款
        /// </summary>
        public long? Allowtopay { get; set; }

        /// <summary>
        /// 最大货到付款
        /// </summary>
        public long? Maxtopayment { get; set; }

        /// <summary>
        /// 允许到付
        /// </summary>
        public long? Allowgoodspay { get; set; }

        /// <summary>
        /// 允许最大到付额
        /// </summary>
        public long? Maxgoodspayment { get; set; }

        /// <summary>
        /// 是否包括揽件和派件网点，0:否,1:是
        /// </summary>
        public long? Whole { get; set; }

        /// <summary>
        /// 是否包括揽件网点，0:否,1:是
        /// </summary>
        public long? Receive { get; set; }

        /// <summary>
        /// 是否派件网点，0:否,1:是
        /// </summary>
        public long? Send { get; set; }

        /// <summary>
        /// 打印标记
        /// </summary>
        public string Mark { get; set; }

        /// <summary>
        /// 是否超范围网点
        /// </summary>
        public long? Outofrange { get; set; }

        /// <summary>
        /// 中转中心
        /// </summary>
        public string Managecompany { get; set; }

        /// <summary>
        /// 中转中心编码
        /// </summary>
        public string Managecompanycode { get; set; }

        /// <summary>
        /// 网点起始量
        /// </summary>
        public long? Opening { get; set; }

        /// <summary>
        /// 打印内容
        /// </summary>
        public string Printmark { get; set; }

        /// <summary>
        /// 轨迹延期时间
        /// </summary>
        public long? Delayday { get; set; }

        /// <summary>
        /// 统计
        /// </summary>
        public long? Statistics { get; set; }

        /// <summary>
        /// 操作IP
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// SourceType has no comment of its own. It is an int?, the same as on the add request.
        /// </summary>
        public int? SourceType { get; set; }
    }
}
