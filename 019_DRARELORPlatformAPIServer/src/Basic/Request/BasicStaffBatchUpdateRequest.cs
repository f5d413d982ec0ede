/*
 * Updates the contact fields of one staff record, keyed by ID, through basic.staff.batchupdate.
 * Every field is marked Required, but the attribute only fails on null or blank values. ID and
 * Mobile are nullable longs and fail when null. Extension and ShortNumber are plain ints, so they
 * always pass and stay 0 when unset. OfficePhone, Email, QQ and Description reject empty or
 * whitespace-only text.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicStaffBatchUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.staff.batchupdate"; }

        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? ID { get; set; }

        /// <summary>
        /// 办公室电话
        /// </summary>
        [Required(ErrorMessage = "办公室电话OfficePhone不能为空")]
        public string OfficePhone { get; set; }

        /// <summary>
        /// 分机号
        /// </summary>
        [Required(ErrorMessage = "分机号Extension不能为空")]
        public int Extension { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        [Required(ErrorMessage = "移动电话Mobile不能为空")]
        public long? Mobile { get; set; }

        /// <summary>
        /// 短号
        /// </summary>
        [Required(ErrorMessage = "短号ShortNumber不能为空")]
        public int ShortNumber { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        [Required(ErrorMessage = "邮箱Email不能为空")]
        public string Email { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        [Required(ErrorMessage = "QQ不能为空")]
        public string QQ { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [Required(ErrorMessage = "描述Description不能为空")]
        public string Description { get; set; }
    }
}
