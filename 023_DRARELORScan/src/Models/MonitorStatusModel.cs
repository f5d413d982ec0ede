namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 单号监控状态
    /// </summary>
    public class MonitorStatusModel
    {
        /// <summary>
        /// 目的站（起始站）
        /// </summary>
        public string LinkCode { get; set; }

        /// <summary>
        /// 已上传
        /// </summary>
        public int Upload { get; set; }

        /// <summary>
        /// 未上传
        /// </summary>
        public int Notupload { get; set; }

        /// <summary>
        /// 失败单数
        /// </summary>
        public int Failed { get; set; }

        /// <summary>
        /// 最长在线时间（单位，小时）
        /// </summary>
        public long OnlineTime { get; set; }

        /// <summary>
        /// 最长延时时间（单位，秒）
        /// </summary>
        public long Updelytime { get; set; }
    }
}
