/*
 * Carries the fields of an update-check request: the internal and package versions, province and
 * city IDs, site and user codes, the channel, and the app key for the server.
 */
namespace DRARELOR.Scan.Update.Models
{
    public class UpgradeModel
    {
        /// <summary>
        ///  自己定义的内部版本
        /// </summary>
        public string VersionMark { get; set; }
        /// <summary>
        /// 从包名获取
        /// </summary>
        public string SoftVersion { get; set; }

        public int ProvinceID { get; set; }
        public int CityID { get; set; }

        public string SiteCode { get; set; }
        public string UserCode { get; set; }

        public string Channel { get; set; }

        /// <summary>
        /// 调用MDMS接口需要验证的密匙
        /// </summary>
        public string AppKey { get; set; }
    }
}
