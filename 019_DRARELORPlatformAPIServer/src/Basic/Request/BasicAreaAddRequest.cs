/*
 * Carries the field values for adding one area record through the gateway, answered with
 * NetGatewayResponse. Only Code and FullName have validation attributes. Every other property is a
 * nullable value or a string with no attribute, so it may stay null and still pass the
 * DataAnnotations checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// The type argument of AbsNetGatewayRequest pairs this request with NetGatewayResponse as its
    /// reply type.
    /// </summary>
    public class BasicAreaAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.add";
        }

        /// <summary>
        /// ID is nullable, so an add request can omit it without failing validation.
        /// </summary>
        public Int64? ID { get; set; }
        public Int64? ParentID { get; set; }
        /// <summary>
        /// By default, RequiredAttribute rejects null, empty and whitespace-only strings, so a
        /// blank Code fails with this message.
        /// </summary>
        [Required(ErrorMessage = "编号不能为空")]
        public string Code { get; set; }
        /// <summary>
        /// FullName follows the same rule as Code: a null or blank value fails validation.
        /// </summary>
        [Required(ErrorMessage = "全名不能为空")]
        public string FullName { get; set; }
        public int? DeletionStateCode { get; set; }
        public Int64? SortCode { get; set; }
        public string Description { get; set; }
        public DateTime? CreateOn { get; set; }
        public Int64? CreateUserID { get; set; }
        public string CreateBy { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        /// <summary>
        /// Enabled is a nullable bool with three states: true, false, or null when the caller
        /// leaves it unset.
        /// </summary>
        public bool? Enabled { get; set; }
        public Int64? AllowEdit { get; set; }
        public Int64? AllowDelete { get; set; }
        public Int64? IsPublic { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string PostalCode { get; set; }
        public string QuickQuery { get; set; }
        public string SimpleSpelling { get; set; }
        public string ShortName { get; set; }
        public Int64? Layer { get; set; }
        public Int64? NetworkOrders { get; set; }
        public Int64? ManageCompanyID { get; set; }
        public Int64? AllowTopay { get; set; }
        public Int64? MaxTopayment { get; set; }
        public Int64? AllowGoodspay { get; set; }
        public Int64? MaxGoodspayment { get; set; }
        public Int64? Whole { get; set; }
        public Int64? Receive { get; set; }
        public Int64? Send { get; set; }
        public string Mark { get; set; }
        public Int64? OutOfRange { get; set; }
        public string ManageCompany { get; set; }
        public string ManageCompanyCode { get; set; }
        public Int64? Opening { get; set; }
        public string Printmark { get; set; }
        public Int64? Delayday { get; set; }
        public Int64? Statistics { get; set; }
        public int? SourceType { get; set; }
    }
}
