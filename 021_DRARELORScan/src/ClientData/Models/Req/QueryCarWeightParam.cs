namespace DRARELOR.Scan.ClientData.Models.Req
{
    /// <summary>
    /// Request body for the car weight query; operateType and siteType are plain ints, so only the
    /// codes listed on each field carry meaning.
    /// </summary>
    public class QueryCarWeightParam
    {
        /// <summary>
        /// 封签号
        /// </summary>
        public string truckSeal { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string truckLicense { get; set; }

        /// <summary>
        /// 下级网点code
        /// </summary>
        public string nextSiteCode { get; set; }

        /// <summary>
        /// 操作类型 0:待发  1:已发
        /// </summary>
        public int operateType { get; set; }

        /// <summary>
        /// 是否超重
        /// </summary>
        public bool? overLoad { get; set; }

        /// <summary>
        /// 装卸货单号
        /// </summary>
        public string loadOperateNo { get; set; }

        /// <summary>
        /// 网点类型 ：1011 承包  1013 管理(直营) 1012 加盟
        /// </summary>
        public int siteType { get; set; }
    }
}
