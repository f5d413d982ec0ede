namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class ZtSyncBaseOrganizeResponse : NetGatewayResponse<ZtSyncBaseOrganizeItem[]>
    {
        public ZtSyncBaseOrganizeResponse() : base()
        {
        }
    }

    /// <summary>
    /// PARENTID and PARENTNAME describe the parent organisation, and the COMPANY fields describe
    /// its company. Every ID is long? and null when absent. WEIGHTRATIO is a whole-number long.
    /// ENABLED and DELETIONSTATECODE are independent flags.
    /// </summary>
    public class ZtSyncBaseOrganizeItem
    {
        public long? ID { get; set; }

        /// <summary>
        /// 父机构标识
        /// </summary>
        public long? PARENTID { get; set; }

        public string CODE { get; set; }

        public string FULLNAME { get; set; }

        /// <summary>
        /// 公司标识
        /// </summary>
        public long? COMPANYID { get; set; }

        /// <summary>
        /// 父机构名称
        /// </summary>
        public string PARENTNAME { get; set; }

        /// <summary>
        /// 公司编码
        /// </summary>
        public string COMPANYCODE { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string COMPANYNAME { get; set; }

        /// <summary>
        /// 财务中心标识
        /// </summary>
        public long? FINANCIALCENTERID { get; set; }

        /// <summary>
        /// 成本中心编码
        /// </summary>
        public string COSTCENTER { get; set; }

        /// <summary>
        /// 成本中心标识
        /// </summary>
        public long? COSTCENTERID { get; set; }

        /// <summary>
        /// 省标识
        /// </summary>
        public long? PROVINCEID { get; set; }

        /// <summary>
        /// 市标识
        /// </summary>
        public long? CITYID { get; set; }

        /// <summary>
        /// 区县标识
        /// </summary>
        public long? DISTRICTID { get; set; }

        /// <summary>
        /// 街道标识
        /// </summary>
        public long? STREETID { get; set; }

        /// <summary>
        /// 重货比例
        /// </summary>
        public long? WEIGHTRATIO { get; set; }

        /// <summary>
        /// 删除状态
        /// </summary>
        public int? DELETIONSTATECODE { get; set; }

        /// <summary>
        /// 标识有效
        /// </summary>
        public int? ENABLED { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? MODIFIEDON { get; set; }
    }
}
