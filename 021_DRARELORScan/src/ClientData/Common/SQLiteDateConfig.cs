namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>扫描数据的本地存储位置</summary>
    public static class SQLiteDateConfig
    {
        /// <summary>运行时队列文件（与 ScanService 的运行时队列同一个文件）</summary>
        public const string DBFileName = "runtime.csv";
    }
}
