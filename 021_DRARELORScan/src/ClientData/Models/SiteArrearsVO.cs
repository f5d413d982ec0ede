using Newtonsoft.Json;




namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>
    /// Preview scan result flagging whether the parcel's arrears are balanced.
    /// </summary>
    public class SiteArrearsVO
    {
        /// <summary>
        /// 快件单号
        /// </summary>
        public string PreviewCode { get; set; }
        /// <summary>
        /// 是否平账
        /// </summary>
        public bool isBlance { get; set; }
        /// <summary>
        /// 是否来自 软件库存预览扫描
        /// </summary>
        public string Feature { get; set; }
    }
}
