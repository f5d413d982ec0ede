/*
 * Sends one staff record's contact fields to the basic.staff.batchupdate operation, answered by
 * the plain NetGatewayResponse. Every property carries Required, but it only bites on reference
 * and nullable types: ID and Mobile are long?, while Extension and ShortNumber are plain ints that
 * can never be null, so Required cannot fail on them and an unset value stays 0. The string fields
 * fail on null, empty or whitespace-only text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Dto;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 更新人员基础表
    /// </summary>
    public   class BasicStaffBatchUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Differs from basic.staff.update, whose request carries the whole staff record rather
        /// than these few contact fields.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.staff.batchupdate";
        }

        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public Int64? ID { get; set; }
        /// <summary>
        /// 办公室电话OfficePhone
        /// </summary>
        [Required(ErrorMessage = "办公室电话OfficePhone不能为空")]
        public String OfficePhone { get; set; }
        /// <summary>
        /// 分机号Extension
        /// </summary>
        [Required(ErrorMessage = "分机号Extension不能为空")]
        public Int32 Extension { get; set; }
        /// <summary>
        /// 移动电话Mobile
        /// </summary>
        [Required(ErrorMessage = "移动电话Mobile不能为空")]
        public Int64? Mobile { get; set; }
        /// <summary>
        /// 短号ShortNumber
        /// </summary>
        [Required(ErrorMessage = "短号ShortNumber不能为空")]
        public int ShortNumber { get; set; }
        /// <summary>
        /// 邮箱Email
        /// </summary>
        [Required(ErrorMessage = "邮箱Email不能为空")]
        public String Email { get; set; }
        /// <summary>
        /// QQ
        /// </summary>
        [Required(ErrorMessage = "QQ不能为空")]
        public String QQ { get; set; }
       
        /// <summary>
        /// 描述Description
        /// </summary>
        [Required(ErrorMessage = "描述Description不能为空")]
        public String Description { get; set; }
        
    }
}
