/*
 * Maps the Java gateway's JSON envelope onto the shared response base: status, statusCode, message
 * and result fill Status, StatusCode, StatusMessage and Data. A non-generic and a generic variant
 * exist with identical field mappings.
 */
using Newtonsoft.Json;
using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Java;

namespace DRARELOR.Platform.API.Gateway.Java
{
    #region 对 象

    /// <summary>接口返回</summary>
    public class JavaGatewayResponse : AbsApiResponse
    {
        /// <summary>
        /// Json.NET fills the protected internal Data property as well, because its JsonProperty
        /// attribute opts that non-public member in.
        /// </summary>
        [JsonProperty("status")]
        public override Boolean Status { get; set; }

        /// <summary>状态码</summary>
        [JsonProperty("statusCode")]
        public override string StatusCode { get; set; }

        /// <summary>状态信息</summary>
        [JsonProperty("message")]
        public override string StatusMessage { get; set; }

        /// <summary>接口返回数据</summary>
        [JsonProperty("result")]
        protected internal override object Data { get; set; }
    }

    /// <summary>接口返回</summary>
    public class JavaGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
    {
        /// <summary>
        /// Same JSON names as the non-generic class; only the base type differs, taking the
        /// TArrayType argument.
        /// </summary>
        [JsonProperty("status")]
        public override Boolean Status { get; set; }

        /// <summary>状态码</summary>
        [JsonProperty("statusCode")]
        public override string StatusCode { get; set; }

        /// <summary>状态信息</summary>
        [JsonProperty("message")]
        public override string StatusMessage { get; set; }

        /// <summary>接口返回数据</summary>
        [JsonProperty("result")]
        protected internal override object Data { get; set; }
    }

    #endregion
}
