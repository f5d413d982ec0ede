/*
 * Plain holder of version, region, site, user, channel and app key values;
 * UpgradeTools.GetUpgradeModel fills every one except AppKey.
 */
namespace DRARELOR.Scan.Update.Models
{
    public class UpgradeModel
    {
        public string VersionMark { get; set; }
        public string SoftVersion { get; set; }
        public int ProvinceID { get; set; }
        public int CityID { get; set; }
        public string SiteCode { get; set; }
        public string UserCode { get; set; }
        public string Channel { get; set; }
        public string AppKey { get; set; }
    }
}
