/*
 * Carries the editable area fields for updating the area identified by Id. Only Id and
 * ModifiedUserID are validated. Id is a non-nullable long, so an unset 0 fails its Range floor of
 * 1. ModifiedUserID is nullable, so Required rejects null and Range rejects 0 or negatives. All
 * other properties are nullable or plain strings and may be left null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicAreaUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.update";
        }

        /// <summary>
        /// 区域Id
        /// </summary>
        [Required(ErrorMessage = "区域Id不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// Several property names differ in casing from the same fields in BasicAreaAddRequest,
        /// such as Parentid against ParentID. The two request types therefore cannot be matched
        /// property by property by exact name.
        /// </summary>
        public long? Parentid { get; set; }
        public string Code { get; set; }
        public string Fullname { get; set; }
        public int? DeletionStateCode { get; set; }
        public long? SortCode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Modifiedon is an optional timestamp supplied by the caller, and nothing in this class
        /// fills it in.
        /// </summary>
        public System.DateTime? Modifiedon { get; set; }

        /// <summary>
        /// 修改人用户ID
        /// </summary>
        [Required(ErrorMessage = "修改人用户ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "修改人用户ID不合法")]
        public long? ModifiedUserID { get; set; }

        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        /// <summary>
        /// Enabled is a nullable bool, while most numeric settings below are nullable longs.
        /// </summary>
        public bool? Enabled { get; set; }
        public long? Allowedit { get; set; }
        public long? Allowdelete { get; set; }
        public long? Ispublic { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Postalcode { get; set; }
        public string Quickquery { get; set; }
        public string Simplespelling { get; set; }
        public string Shortname { get; set; }
        public long? Layer { get; set; }
        public long? Networkorders { get; set; }
        public long? Managecompanyid { get; set; }
        public long? Allowtopay { get; set; }
        public long? Maxtopayment { get; set; }
        public long? Allowgoodspay { get; set; }
        public long? Maxgoodspayment { get; set; }
        public long? Whole { get; set; }
        public long? Receive { get; set; }
        public long? Send { get; set; }
        public string Mark { get; set; }
        public long? Outofrange { get; set; }
        public string Managecompany { get; set; }
        public string Managecompanycode { get; set; }
        public long? Opening { get; set; }
        public string Printmark { get; set; }
        public long? Delayday { get; set; }
        public long? Statistics { get; set; }
        /// <summary>
        /// IP and SourceType are outside validation and may be null.
        /// </summary>
        public string IP { get; set; }
        public int? SourceType { get; set; }
    }
}
