namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 电子面单下载返回参数
    /// </summary>
    public class BillResult
    {
        /// <summary>
        /// Kept as raw text, with no parsing or format check.
        /// </summary>
        public string time { get; set; }

        /// <summary>
        /// Stays null until a caller or deserializer assigns it.
        /// </summary>
        public string context { get; set; }
    }
}
