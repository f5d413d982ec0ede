/*
 * Holds one user record. BasicBaseUserResponse wraps a single item and BasicBaseUsersResponse
 * wraps several through NetGatewayResponses; both open-id lookup requests and
 * BasicBaseUserListItem use this type.
 */
using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseUserItem
    {
        public long? ID { get; set; }
        public string Code { get; set; }
        public string UserName { get; set; }
        public string RealName { get; set; }
        public string NickName { get; set; }
        public string QuickQuery { get; set; }
        /// <summary>
        /// The id types are mixed: CompanyID, DepartmentID and ManagerId are nullable longs, while
        /// SubCompanyID, WorkgroupId and SubDepartmentId are strings, so compare each one in its
        /// own type.
        /// </summary>
        public long? CompanyID { get; set; }
        public string CompanyName { get; set; }
        public string SubCompanyID { get; set; }
        public string SubCompanyName { get; set; }
        public long? DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string WorkgroupId { get; set; }
        public string WorkgroupName { get; set; }
        public string WorkCategory { get; set; }
        public long? SecurityLevel { get; set; }
        public string Signature { get; set; }
        public string Duty { get; set; }
        public string Title { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// Birthday is a string, not a DateTime, so no date format is enforced. The record
        /// timestamps below (Createon, ModifiedOn, ManagerAuditDate) are nullable DateTime.
        /// </summary>
        public string Birthday { get; set; }
        public string Lang { get; set; }
        public string Theme { get; set; }
        public long? Score { get; set; }
        public long? Fans { get; set; }
        public string Homeaddress { get; set; }
        /// <summary>
        /// IsStaff, IsVisible and Enabled are nullable bools, so an absent flag is null rather than
        /// false.
        /// </summary>
        public bool? IsStaff { get; set; }
        public bool? IsVisible { get; set; }
        /// <summary>
        /// DeletionStateCode is a nullable long here, while the area requests send it as a nullable
        /// int.
        /// </summary>
        public long? DeletionStateCode { get; set; }
        public bool? Enabled { get; set; }
        /// <summary>
        /// AuditStatus and ManagerAuditStatus are free strings, and this type checks no allowed
        /// values for them.
        /// </summary>
        public string AuditStatus { get; set; }
        public long? SortCode { get; set; }
        public string Description { get; set; }
        public DateTime? Createon { get; set; }
        public long? CreateUserID { get; set; }
        public string CreateBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public long? ModifiedUserId { get; set; }
        public string ModifiedBy { get; set; }
        public string SubDepartmentId { get; set; }
        public string SubDepartmentName { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string UserFrom { get; set; }
        public string SimpleSpelling { get; set; }
        public string IdCard { get; set; }
        public long? ManagerId { get; set; }
        public string DepartmentCode { get; set; }
        public string ManagerAuditStatus { get; set; }
        public DateTime? ManagerAuditDate { get; set; }
        /// <summary>
        /// 是否为管理员（0、否；1、是）
        /// </summary>
        public bool? IsAdministrator { get; set; }

    }

    public class BasicBaseUserResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponse<BasicBaseUserItem> { }

    public class BasicBaseUsersResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponses<BasicBaseUserItem> { }

}
