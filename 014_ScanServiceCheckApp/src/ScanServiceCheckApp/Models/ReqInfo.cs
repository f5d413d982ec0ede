using ScanServiceCheckApp.UC;

namespace ScanServiceCheckApp.Models
{
    /// <summary>
    /// 请求信息
    /// </summary>
    public class ReqInfo
    {
        /// <summary>
        /// 请求具体信息
        /// </summary>
        public UCItemModel UCItemModel { get; set; }
        /// <summary>
        /// 当前请求项
        /// </summary>
        public UC_Item UC_Item { get; set; }
        /// <summary>
        /// Http响应码
        /// </summary>
        public int StatusCode { get; set; }
        /// <summary>
        /// 请求结果码
        /// </summary>
        public bool ReqOK { get; set; }
        /// <summary>
        /// 花费时长
        /// </summary>
        public long CostMs { get; set; }
    }
}
