/*
 * Data shape for one role entry in UserBaseRoleResponse and UserBaseRolesResponse. It mirrors the
 * fields UserAddRoleRequest carries, plus deletion, enabled and audit fields.
 */
using System;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class UserBaseRoleItem
    {
        /// <summary>
        /// Id is a non-nullable Int64 here, while CreateUserId and ModifiedUserId are strings.
        /// </summary>
        public System.Int64 Id { get; set; }
        public System.String OrganizeId { get; set; }
        public System.String Code { get; set; }
        public System.String RealName { get; set; }
        public System.String CategoryCode { get; set; }
        public System.Nullable<System.Int32> AllowEdit { get; set; }
        public System.Nullable<System.Int32> AllowDelete { get; set; }
        public System.Nullable<System.Int32> IsVisible { get; set; }
        /// <summary>
        /// SortCode is Int32? here, against Int64? in UserAddRoleRequest.
        /// </summary>
        public System.Nullable<System.Int32> SortCode { get; set; }
        /// <summary>
        /// DeletionStateCode and Enabled are non-nullable, so a new instance reads 0 for both.
        /// </summary>
        public System.Int32 DeletionStateCode { get; set; }
        public System.Int32 Enabled { get; set; }
        public System.String Description { get; set; }
        public System.Nullable<System.DateTime> CreateOn { get; set; }
        public System.String CreateUserId { get; set; }
        public System.String CreateBy { get; set; }
        public System.Nullable<System.DateTime> ModifiedOn { get; set; }
        public System.String ModifiedUserId { get; set; }
        public System.String ModifiedBy { get; set; }
    }

}
