/*
 * Carries the editable department fields for a batch update keyed by ID. ID and ModifiedUserID are
 * nullable longs checked twice: Required rejects null and Range rejects anything below 1, so null,
 * 0 and negatives all fail. Every other property has no validation and may be left null.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicDeptBatchUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.batchupdate";
        }

        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long? ID { get; set; }
        /// <summary>
        /// ParentID and CompanyCode are numbers, while CompanyID, ManagerID and ParentCode are
        /// strings, so these mixed types must be kept when filling this request.
        /// </summary>
        public long? ParentID { get; set; }
        public string Code { get; set; }
        public string ShortName { get; set; }
        public string FullName { get; set; }
        public long? CategoryCode { get; set; }
        public string OuterPhone { get; set; }
        public string InnerPhone { get; set; }
        public string Fax { get; set; }
        public int? DeletionStateCode { get; set; }
        public bool? Enabled { get; set; }
        public long? SortCode { get; set; }
        public string Description { get; set; }
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// 修改人的Id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long? ModifiedUserID { get; set; }
        public string Manager { get; set; }
        public string ManagerMobile { get; set; }
        public string ManagerQQ { get; set; }
        public string ParentName { get; set; }
        public string CompanyID { get; set; }
        public string CompanyName { get; set; }
        public long? CompanyCode { get; set; }
        public string ParentCode { get; set; }
        public string CategoryName { get; set; }
        public string ManagerID { get; set; }

        /// <summary>
        /// IP has no format check in this class.
        /// </summary>
        public string IP { get; set; }
    }
}
