using System.Configuration;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 软件设置(exe 的 appSettings)
    /// </summary>
    public static class SoftConfig
    {
        /// <summary>
        /// 导出 Excel 用 NPOI("true")还是本机 Excel
        /// </summary>
        public static string IsByNPOI
        {
            get { return ConfigurationManager.AppSettings["IsByNPOI"] ?? "true"; }
        }
    }
}
