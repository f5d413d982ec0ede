namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// The result is an array. Declares no constructor; the implicit one calls the base default.
    /// </summary>
    public class ZtSyncBaseGoodsPaymentSettingResponse : NetGatewayResponse<ZtSyncBaseGoodsPaymentSettingItem[]>
    {
    }

    /// <summary>
    /// One rule per route, from sender province and city to receiver province, city and county. The
    /// sender side has no county. The property names, including the shortened SEND_PRO_ID,
    /// RECEIVE_PRO_ID and RECEIVE_COUN_ID, must match the gateway as written. GOODSPAYMENT is
    /// decimal?, and GOODS_CATEGORY is an int? code with no enum.
    /// </summary>
    public class ZtSyncBaseGoodsPaymentSettingItem
    {
        /// <summary>
        /// id
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 始发省份
        /// </summary>
        public string SEND_PROVINCE { get; set; }

        /// <summary>
        /// 始发省份id
        /// </summary>
        public long? SEND_PRO_ID { get; set; }

        /// <summary>
        /// 始发市
        /// </summary>
        public string SEND_CITY { get; set; }

        /// <summary>
        /// 始发市id
        /// </summary>
        public long? SEND_CITY_ID { get; set; }

        /// <summary>
        /// 目的省份
        /// </summary>
        public string RECEIVE_PROVINCE { get; set; }

        /// <summary>
        /// 目的省份id
        /// </summary>
        public long? RECEIVE_PRO_ID { get; set; }

        /// <summary>
        /// 目的市
        /// </summary>
        public string RECEIVE_CITY { get; set; }

        /// <summary>
        /// 目的市id
        /// </summary>
        public long? RECEIVE_CITY_ID { get; set; }

        /// <summary>
        /// 目的区
        /// </summary>
        public string RECEIVE_COUNTY { get; set; }

        /// <summary>
        /// 目的区id
        /// </summary>
        public long? RECEIVE_COUN_ID { get; set; }

        /// <summary>
        /// 货款比例
        /// </summary>
        public decimal? GOODSPAYMENT { get; set; }

        /// <summary>
        /// 物品类别
        /// </summary>
        public int? GOODS_CATEGORY { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CREATEON { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CREATEBY { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public long? CREATEUSERID { get; set; }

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

        /// <summary>
        /// 删除状态
        /// </summary>
        public int? DELETIONSTATECODE { get; set; }
    }
}
