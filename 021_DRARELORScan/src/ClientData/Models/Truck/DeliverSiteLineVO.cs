namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 目的站点及口号.
    /// </summary>
    public class DeliverSiteLineVO
    {
        /// <summary>
        /// Gets or sets ID.
        /// </summary>
        public int id { get; set; }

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

        /// <summary>
        /// Gets or sets 标题.
        /// </summary>
        public string title { get; set; }
    }
}
