using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    /// <summary>
    /// A fee row for moving goods between a second-level branch and a balance center. Fees and the
    /// ratio are doubles, not decimals, so amounts can carry binary rounding error.
    /// </summary>
    public class ZtSyncItemsTwoTransfeeItem
    {
        /// <summary>
        /// CONF_ID has no summary; it is the only ID field here without one.
        /// </summary>
        public long? CONF_ID { get; set; }
        /// <summary>
        /// 平衡中心ID
        /// </summary>
        public long? BALA_CEN_ID { get; set; }
        /// <summary>
        /// 平衡中心编码
        /// </summary>
        public string BALA_CEN_CODE { get; set; }
        /// <summary>
        /// 平衡中心名称
        /// </summary>
        public string BALA_CEN_NAME { get; set; }
        /// <summary>
        /// 平衡二级网点
        /// </summary>
        public long? BALA_TWO_ID { get; set; }
        /// <summary>
        /// 平衡二级网点编号
        /// </summary>
        public string BALA_TWO_CODE { get; set; }
        /// <summary>
        /// 平衡二级网点名称
        /// </summary>
        public string BALA_TWO_NAME { get; set; }
        /// <summary>
        /// 发件中心ID
        /// </summary>
        public long? TRAN_CEN_ID { get; set; }
        /// <summary>
        /// 发件中心编码
        /// </summary>
        public string TRAN_CEN_CODE { get; set; }
        /// <summary>
        /// 发件中心名称
        /// </summary>
        public string TRAN_CEN_NAME { get; set; }
        /// <summary>
        /// 始发二级网点ID
        /// </summary>
        public long? SITE_ID { get; set; }
        /// <summary>
        /// 始发二级网点编码
        /// </summary>
        public string SITE_CODE { get; set; }
        /// <summary>
        /// 二级网点名称
        /// </summary>
        public string SITE_NAME { get; set; }
        /// <summary>
        /// 省ID
        /// </summary>
        public long? PROVINCE_ID { get; set; }
        /// <summary>
        /// 省名称
        /// </summary>
        public string PROVINCE_NAME { get; set; }
        /// <summary>
        /// 市ID
        /// </summary>
        public long? CITY_ID { get; set; }
        /// <summary>
        /// 市名称
        /// </summary>
        public string CITY_NAME { get; set; }
        /// <summary>
        /// 区ID
        /// </summary>
        public long? COUNTY_ID { get; set; }
        /// <summary>
        /// 区名称
        /// </summary>
        public string COUNTY_NAME { get; set; }
        /// <summary>
        /// 距离
        /// </summary>
        public long? DISTANCE_KM { get; set; }
        /// <summary>
        /// 二级网点与平衡中心运费
        /// </summary>
        public double? TWO_TRAN_FEE { get; set; }
        /// <summary>
        /// 优先级(数值越小,优先级越高)
        /// </summary>
        public int? PRIORITY { get; set; }
        /// <summary>
        /// 是否自设平衡网点
        /// </summary>
        public int? BL_SELFSET { get; set; }
        /// <summary>
        /// 自营平衡分摊比率
        /// </summary>
        public double? BALAN_CEN_RATIO { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CREATEUSERNAME { get; set; }
        /// <summary>
        /// 创建人ID
        /// </summary>
        public long? CREATEUSERID { get; set; }
        /// <summary>
        /// 创建人网点
        /// </summary>
        public string CREATESITE { get; set; }
        /// <summary>
        /// 创建人网点id
        /// </summary>
        public long? CREATESITEID { get; set; }
        /// <summary>
        /// CREATEON and MODIFIEDON are real DateTime values, unlike the long timestamps in the Api
        /// shapes.
        /// </summary>
        public System.DateTime? CREATEON { get; set; }
        public string MODIFIEDUSERNAME { get; set; }
        public long? MODIFIEDUSERID { get; set; }
        public string MODIFIEDSITE { get; set; }
        public System.DateTime? MODIFIEDON { get; set; }
        /// <summary>
        /// 二级网点与平衡中心运费上偏移
        /// </summary>
        public double? TWO_TRAN_FEE_UP { get; set; }
    }


    public class ZtSyncItemsTwoTransfeeResponse : NetGatewayResponse<ZtSyncItemsTwoTransfeeItem[]>
    {
    }
}
