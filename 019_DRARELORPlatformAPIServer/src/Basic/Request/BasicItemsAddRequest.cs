/*
 * Adds a dictionary type described by AppID, FullName, Code and TargetTable, with an optional
 * ParentID. No property has a validation attribute, so this class does not reject a request with
 * every field null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 添加字典类型
    /// </summary>
    public class BasicItemsAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.add";
        }

        public string AppID { get; set; }
        public string FullName { get; set; }
        public string Code { get; set; }
        public long? ParentID { get; set; }
        public long? CreateUserID { get; set; }
        public string TargetTable { get; set; }
        public long? SortCode { get; set; }
        /// <summary>
        /// AllowEdit, AllowDelete and Enabled are nullable ints, not bools, so callers pass numbers
        /// for these settings.
        /// </summary>
        public int? AllowEdit { get; set; }
        public int? AllowDelete { get; set; }
        public int? Enabled { get; set; }
    }
}
