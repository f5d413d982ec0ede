namespace DRARELOR.Scan.ClientData.Models.Venus
{
    /// <summary>
    /// 获取前一站部返回Model
    /// </summary>
    public class AutoPreSiteModel
    {
        /// <summary>前一站部编码</summary>
        public string previousSiteCode { get; set; }
        /// <summary>前一站部名称</summary>
        public string previousSiteName { get; set; }
        /// <summary>是否欠费</summary>
        public bool? arrears { get; set; }
        /// <summary>提示消息</summary>
        public string message { get; set; }
    }
}
