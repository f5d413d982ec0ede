namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    /// <summary>
    /// 动态分拣详细
    /// </summary>
    public class SplitFlowModelDetail
    {
        /// <summary>
        /// Id is a plain int, so a detail that was never assigned one reads as 0, unlike SiteID,
        /// which is nullable and stays null when no site id is known.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 面单号
        /// </summary>
        public string Bill { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public string WeightKG { get; set; }

        /// <summary>
        /// 层
        /// </summary>
        public string Layer { get; set; }

        /// <summary>
        /// 状态 0 断线 1 实时
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// 设备key
        /// </summary>
        public string DeviceKey { get; set; }

        /// <summary>
        /// 分拣人
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 网点编码
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 网点id
        /// </summary>
        public int? SiteID { get; set; }

        /// <summary>
        /// 是否异常滑槽 0:否 1改滑槽 2改层
        /// </summary>
        public string IsErrorPort { get; set; }

        /// <summary>
        /// 扫描时间
        /// </summary>
        public System.DateTime Time { get; set; }

        /// <summary>
        /// 比对提示
        /// </summary>
        public string Message { get; set; }
    }
}
