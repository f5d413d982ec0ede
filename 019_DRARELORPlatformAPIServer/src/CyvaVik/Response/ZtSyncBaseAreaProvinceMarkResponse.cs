namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// Declares no constructor. The implicit one calls the base default, as the siblings do
    /// explicitly.
    /// </summary>
    public class ZtSyncBaseAreaProvinceMarkResponse : NetGatewayResponse<ZtSyncBaseAreaProvinceMarkItem[]>
    {
    }

    /// <summary>
    /// Upper-case names follow the gateway fields. ENABLED uses 0/1 as int?, so null means not
    /// sent. AREAID is the numeric area key and AREA its text.
    /// </summary>
    public class ZtSyncBaseAreaProvinceMarkItem
    {
        /// <summary>
        /// ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 代理省份标识
        /// </summary>
        public string MARK { get; set; }

        /// <summary>
        /// 是否启用 0否 1是
        /// </summary>
        public int? ENABLED { get; set; }

        /// <summary>
        /// 代理省份
        /// </summary>
        public string PROVINCE { get; set; }

        /// <summary>
        /// 代理省份ID
        /// </summary>
        public long? PROVINCEID { get; set; }

        /// <summary>
        /// 行政区域标识
        /// </summary>
        public long? AREAID { get; set; }

        /// <summary>
        /// 行政区域标识
        /// </summary>
        public string AREA { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string DESCRIPTION { get; set; }

        /// <summary>
        /// 建账时间
        /// </summary>
        public DateTime? CREATEON { get; set; }

        /// <summary>
        /// 建账人ID
        /// </summary>
        public long? CREATEUSERID { get; set; }

        /// <summary>
        /// 建账人
        /// </summary>
        public string CREATEBY { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? MODIFIEDON { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary>
        public long? MODIFIEDUSERID { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string MODIFIEDBY { get; set; }
    }
}
