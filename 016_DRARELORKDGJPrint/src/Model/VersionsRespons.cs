namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 现有版本请求返回类
    /// </summary>
    public class VersionsRespons
    {
        /// <summary>
        /// 获取或设置最新版本号。
        /// </summary>
        public string VersionsNo { get; set; }

        /// <summary>
        /// 获取或设置版本说明内容。
        /// </summary>
        public string VersionsContent { get; set; }

        /// <summary>
        /// 获取或设置最新版本更新时间。
        /// </summary>
        public string VersionsDate { get; set; }
    }
}
