namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class ZtSyncBaseItemsResponse : NetGatewayResponse<ZtSyncBaseItemsItem[]>
    {
        public ZtSyncBaseItemsResponse() : base()
        {
        }
    }

    /// <summary>
    /// ITEMVALUE is always a string, whatever the item holds. ENABLED and DELETIONSTATECODE are
    /// separate flags, and SORTCODE may be null.
    /// </summary>
    public class ZtSyncBaseItemsItem
    {
        /// <summary>
        /// 字典ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 字典编码
        /// </summary>
        public string ITEMCODE { get; set; }

        /// <summary>
        /// 字典名称
        /// </summary>
        public string ITEMNAME { get; set; }

        /// <summary>
        /// 字典值
        /// </summary>
        public string ITEMVALUE { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        public int? ENABLED { get; set; }

        /// <summary>
        /// 删除状态
        /// </summary>
        public int? DELETIONSTATECODE { get; set; }

        /// <summary>
        /// 排序码
        /// </summary>
        public int? SORTCODE { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string DESCRIPTION { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? MODIFIEDON { get; set; }
    }
}
