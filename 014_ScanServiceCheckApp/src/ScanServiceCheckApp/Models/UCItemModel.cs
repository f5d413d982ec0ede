namespace ScanServiceCheckApp.Models
{
    /// <summary>
    /// UCItem Model
    /// </summary>
    public class UCItemModel
    {
        /// <summary>
        /// 展示的Title
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 展示的主机域名或Uri
        /// </summary>
        public string Domain { get; set; }
        /// <summary>
        /// 耗时
        /// </summary>
        public string Cost { get; set; } = "-- ms";
    }
}
