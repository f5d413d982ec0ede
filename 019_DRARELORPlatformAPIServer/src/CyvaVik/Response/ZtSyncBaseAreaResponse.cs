/*
 * Carries a batch of area records as an array of ZtSyncBaseAreaItem whose upper-case property
 * names match the JSON keys; Json.NET's default case-insensitive matching also accepts other
 * casings.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class ZtSyncBaseAreaResponse : NetGatewayResponse<ZtSyncBaseAreaItem[]>
    {
        public ZtSyncBaseAreaResponse() : base()
        {
        }
    }

    public class ZtSyncBaseAreaItem
    {
        /// <summary>
        /// This field and the int? fields below are nullable, so a missing or null JSON value stays
        /// null instead of becoming 0.
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 父级区域
        /// </summary>
        public long? PARENTID { get; set; }

        /// <summary>
        /// 区域编码
        /// </summary>
        public string CODE { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string FULLNAME { get; set; }

        /// <summary>
        /// 删除状态
        /// </summary>
        public int? DELETIONSTATECODE { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? MODIFIEDON { get; set; }

        /// <summary>
        /// 有效
        /// </summary>
        public int? ENABLED { get; set; }

        /// <summary>
        /// 简拼
        /// </summary>
        public string SIMPLESPELLING { get; set; }

        public int? LAYER { get; set; }

        /// <summary>
        /// 编码标识
        /// </summary>
        public string MARK { get; set; }

        public string PRINTMARK { get; set; }

        /// <summary>
        /// No value range is checked here, so whatever integer arrives is kept as is.
        /// </summary>
        public int? ALLOWGOODSPAY { get; set; }
    }
}
