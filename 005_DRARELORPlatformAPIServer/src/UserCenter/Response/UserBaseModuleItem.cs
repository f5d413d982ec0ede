/*
 * Data shape for one module entry in a UserBaseModuleResponse, with parent link, navigation,
 * permission-scope and audit fields. NavigateUrl is the only member with logic, and it maps an
 * empty URL to null on read.
 */
using System;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class UserBaseModuleItem
    {
        public System.Nullable<System.Int64> ID { get; set; }
        public System.Nullable<System.Int64> ParentID { get; set; }
        public System.String Code { get; set; }
        public System.String FullName { get; set; }
        public System.String CategoryCode { get; set; }
        public System.String ImagUrl { get; set; }
        public System.String ImageIndex { get; set; }
        public System.String SelectedImageIndex { get; set; }
        /// <summary>
        /// Public backing field for NavigateUrl. Reading it directly skips the empty-to-null
        /// mapping, so "" read here stays "" while NavigateUrl gives null.
        /// </summary>
        public string _navigateUrl;
        public System.String NavigateUrl
        {
            get
            {
                // Only the exact empty string maps to null: "" gives null, while " " and "/home"
                // come back unchanged, and null stays null.
                if (this._navigateUrl == "")
                {
                    return null;
                }
                else
                {
                    return this._navigateUrl;
                }
            }
            set
            {
                // The setter stores the value as given, empty strings included, so the mapping
                // happens only on read.
                this._navigateUrl = value;
            }
        }
        public System.String Target { get; set; }
        public System.String FormName { get; set; }
        public System.String AssemblyName { get; set; }
        public System.String PermissionScopeTables { get; set; }
        /// <summary>
        /// The Is* and flag fields are Int32? rather than bool, so they can hold null, 0 or any
        /// other number.
        /// </summary>
        public System.Nullable<System.Int32> IsMenu { get; set; }
        public System.Nullable<System.Int32> IsScope { get; set; }
        public System.Nullable<System.Int32> IsPublic { get; set; }
        public System.Nullable<System.Int32> IsVisible { get; set; }
        public System.Nullable<System.DateTime> LastCall { get; set; }
        public System.Nullable<System.Int64> SortCode { get; set; }
        public System.Nullable<System.Int32> Enabled { get; set; }
        public System.Nullable<System.Int32> DeletionStateCode { get; set; }
        public System.Nullable<System.Int32> Expand { get; set; }
        public System.Nullable<System.Int32> AllowEdit { get; set; }
        public System.Nullable<System.Int32> AllowDelete { get; set; }
        public System.String Description { get; set; }
        public System.Nullable<System.DateTime> CreateOn { get; set; }
        public System.Nullable<System.Int64> CreateUserID { get; set; }
        public System.String CreateBy { get; set; }
        public System.Nullable<System.DateTime> ModifieOn { get; set; }
        public System.Nullable<System.Int64> ModifiedUserID { get; set; }
        public System.String ModifiedBy { get; set; }
        public System.Nullable<System.Int32> AuthorizedDays { get; set; }
    }
}
