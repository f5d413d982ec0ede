using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Utils;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;

namespace DRARELOR.Platform.API.Server.Parameter.Response
{
    /// <summary>
    /// The response data is a list of parameter items; an empty result arrives as an empty or null
    /// list.
    /// </summary>
    public class FindSystemParameterResponse : JsonGatewayResponse<List<ParameterItem>>
    {
    }
    /// <summary>
    /// One system parameter. Several members map to differently named JSON keys, so the property
    /// names do not match the wire names.
    /// </summary>
    public class ParameterItem
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("oldId")]
        public string ID { get; set; }
        /// <summary>
        /// 所属分类
        /// </summary>
        public string CategoryCode { get; set; }
        /// <summary>
        /// 参数Guid
        /// </summary>
        public string ParameterID { get; set; }
        /// <summary>
        /// 参数代码
        /// </summary>
        public string ParameterCode { get; set; }
        /// <summary>
        /// 参数内容
        /// </summary>
        public string ParameterContent { get; set; }
        /// <summary>
        /// 发生作用
        /// </summary>
        public Nullable<int> Worked { get; set; }
        /// <summary>
        /// 有效
        /// </summary>
        public Nullable<int> Enabled { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        [JsonProperty("isDeleted")]
        public Nullable<int> DeletionStateCode { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public Nullable<long> SortCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        [JsonProperty("creator")]
        public string CreateUserId { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        [JsonProperty("creatorName")]
        public string CreateBy { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty("gmtCreate")]
        [JsonConverter(typeof(TimestampConverter))]
        public Nullable<DateTime> CreateOn { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        [JsonProperty("gmtModified")]
        [JsonConverter(typeof(TimestampConverter))]
        public Nullable<DateTime> ModifiedOn { get; set; }
        /// <summary>
        /// 修改用户
        /// </summary>
        [JsonProperty("modifier")]
        public string ModifiedUserId { get; set; }
        /// <summary>
        /// 修改用户
        /// </summary>
        [JsonProperty("modifierName")]
        public string ModifiedBy { get; set; }
    }
}
