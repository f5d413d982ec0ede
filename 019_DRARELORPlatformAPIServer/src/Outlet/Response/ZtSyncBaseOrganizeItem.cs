/*
 * Record shape for the dated organize sync, read from JSON. Where a JsonProperty names a different
 * field, that field is what binds: a reply field orgCode fills Code, and isDelete fills
 * DeletionStateCode. Enabled and DeletionStateCode are nullable ints here, not the nullable bool
 * and Int64 that OrganizeItem uses.
 */
using System;
using DRARELOR.Platform.API.Utils;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Basic.Response;
using DRARELOR.Platform.API.Server.Basic.Request;

namespace DRARELOR.Platform.API.Server.Outlet.Response
{
    public class ZtSyncBaseOrganizeItem
    {
        /// <summary>
        /// Id号
        /// </summary>
        public Nullable<Int64> ID { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("orgCode")]
        public string Code { get; set; }
        /// <summary>
        /// There is no JsonProperty here or on the company and cost-center fields below, so they
        /// bind by property name. Newtonsoft matches names case-insensitively when reading.
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 删除状态
        /// </summary>
        [JsonProperty("isDelete")]
        public Nullable<int> DeletionStateCode { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        [JsonProperty("enable")]
        public Nullable<int> Enabled { get; set; }
        /// <summary>
        /// 上级Id号
        /// </summary>
        public Nullable<Int64> ParentId { get; set; }
        /// <summary>
        /// 上级机构名称
        /// </summary>
        public string ParentName { get; set; }
        public Nullable<Int64> CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string CostCenter { get; set; }
        public Nullable<Int64> CostCenterId { get; set; }
        /// <summary>
        /// The reply's provinceCode field lands in ProvinceId, a nullable Int64. City, district and
        /// street below follow the same code-to-Id mapping.
        /// </summary>
        [JsonProperty("provinceCode")]
        public Nullable<Int64> ProvinceId { get; set; }
        [JsonProperty("cityCode")]
        public Nullable<Int64> CityId { get; set; }
        [JsonProperty("districtCode")]
        public Nullable<Int64> DistrictId { get; set; }
        [JsonProperty("streetCode")]
        public Nullable<Int64> StreetId { get; set; }
        [JsonProperty("weightRatio")]
        public Nullable<Int64> WeightRatio { get; set; }
        /// <summary>
        /// The attribute string must match the reply's field spelling exactly, or FinancialCenterId
        /// stays null.
        /// </summary>
        [JsonProperty("finacialCenter")]
        public Nullable<Int64> FinancialCenterId { get; set; }
        /// <summary>
        /// No converter is attached, so gmtModified is read with Newtonsoft's default date handling
        /// rather than TimestampConverter.
        /// </summary>
        [JsonProperty("gmtModified")]
        public Nullable<DateTime> ModifiedOn { get; set; }
    }
}
