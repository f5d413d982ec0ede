namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 目的站点及口号分配 XA 车.
    /// </summary>
    /// <remarks>添加原因：上传批次号的时候需要有目的站点 XA.</remarks>
    public class DeliverSiteLineDetailVO
    {
        /// <summary>
        /// Gets or sets 口号.
        /// </summary>
        public string sortPort { get; set; }

        /// <summary>
        /// Gets or sets 站点编码.
        /// </summary>
        public string siteCode { get; set; }

        /// <summary>
        /// Gets or sets 站点名称.
        /// </summary>
        public string siteName { get; set; }
    }
}
