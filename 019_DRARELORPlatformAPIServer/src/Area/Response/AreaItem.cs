/*
 * Holds one area record as returned by the area query, with JSON names mapped onto the properties;
 * it carries only data and no logic.
 */
using System;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Serializer;
using DRARELOR.Platform.API.Utils;
using DRARELOR.Platform.API.Context;

namespace DRARELOR.Platform.API.Server.Area.Response
{
    /// <summary>
    /// 地域取回数据
    /// </summary>
    public class AreaItem
    {
        /// <summary>
        /// Properties without JsonProperty bind by their own names, which Json.NET matches without
        /// regard to case when reading, so ParentID accepts parentId.
        /// </summary>
        public long? ID { get; set; }
        public long? ParentID { get; set; }
        public string Code { get; set; }
        public string NationalCode { get; set; }
        public string FullName { get; set; }
        public long? DeletionStateCode { get; set; }
        public long? SortCode { get; set; }
        public string Shortname { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The audit fields use different JSON names: gmtCreated fills CreateOn and gmtModified
        /// fills ModifiedOn, each read through TimestampConverter rather than as a plain date
        /// string.
        /// </summary>
        [JsonProperty("gmtCreated")]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTime? CreateOn { get; set; }
        [JsonProperty("createUserId")]
        public long? CreateUserID { get; set; }
        [JsonProperty("creator")]
        public string CreateBy { get; set; }
        [JsonProperty("gmtModified")]
        [JsonConverter(typeof(TimestampConverter))]
        public DateTime? ModifiedOn { get; set; }
        [JsonProperty("modifiedUserId")]
        public long? ModifiedUserID { get; set; }
        [JsonProperty("modifier")]
        public string ModifiedBy { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        /// <summary>
        /// Enabled and IsParent are nullable booleans, while AllowEdit, AllowDelete and IsPublic
        /// are nullable longs, so those must be compared as numbers.
        /// </summary>
        public bool? Enabled { get; set; }
        public long? AllowEdit { get; set; }
        public long? AllowDelete { get; set; }
        public long? IsPublic { get; set; }
        /// <summary>
        /// Coordinates are kept as strings, so any numeric use needs parsing by the caller.
        /// </summary>
        public string Longitude { get; set; }
        public string Latitude { get; set; }

        public string PostalCode { get; set; }
        public string QuickQuery { get; set; }
        public string SimpleSpelling { get; set; }
        public long? Layer { get; set; }
        public long? Networkorders { get; set; }
        public long? ManageCompanyID { get; set; }
        public long? AllowTopay { get; set; }
        public long? MaxToPayment { get; set; }

        /// <summary>
        /// The JSON field isAllowGoodsPay fills AllowGoodsPay.
        /// </summary>
        [JsonProperty("isAllowGoodsPay")]
        public long? AllowGoodsPay { get; set; }
        public long? MaxGoodsPayment { get; set; }
        public long? Whole { get; set; }
        public long? Receive { get; set; }
        public long? Send { get; set; }
        public string Mark { get; set; }
        public long? OutOfRange { get; set; }
        public string ManageCompany { get; set; }
        public string ManageCompanyCode { get; set; }
        public long? Opening { get; set; }
        public string PrintMark { get; set; }
        public long? DelayDay { get; set; }
        public long? Statistics { get; set; }
        /// <summary>
        /// RLayzer is a nullable byte, the only byte-sized field here, so its values must lie in 0
        /// to 255.
        /// </summary>
        public byte? RLayzer { get; set; }

        public bool? IsParent { get; set; }
    }
}
