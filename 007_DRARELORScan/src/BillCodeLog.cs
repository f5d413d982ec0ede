namespace DRARELOR.Scan
{
    /// <summary>
    /// 扫描日志队列中的一条：单号、重量、扫描类型（ScanInsertLog 写入 ScanLog 文件）
    /// </summary>
    public class BillCodeLog
    {
        public string BillCode { get; set; }
        public string Weight { get; set; }
        public string ScanType { get; set; }
    }
}
