/*
 * Builds an UpgradeModel from an XML file plus the version mark stored in the scan client's
 * directory. The children of the root element supply the fields. A missing ProvinceID or CityID
 * reads as 0 and other missing fields as null, and AppKey is left unset.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DRARELOR.Scan.Update.Models;

namespace DRARELOR.Scan.Update.Commons
{
    public static class UpgradeTools
    {
        public static UpgradeModel GetUpgradeModel(this string path)
        {
            var doc = XDocument.Load(path);
            #region 获取指定节点
            var data = (from bk in doc.Elements()
                        select new
                        {
                            SoftVersion = bk.Element("SoftVersion")?.Value,
                            ProvinceID = Convert.ToInt32(bk.Element("ProvinceID")?.Value ?? "0"),
                            CityID = Convert.ToInt32(bk.Element("CityID")?.Value ?? "0"),
                            UserCode = bk.Element("UserCode")?.Value,
                            SiteCode = bk.Element("SiteCode")?.Value,
                            Channel = bk.Element("Channel")?.Value,
                        }).FirstOrDefault();
            #endregion
            #region 获取版本标记
            // The version mark is read from the parent of the run directory, not from the run
            // directory itself.
            var cfgDir = CommonTools.GetScanClientRunDir();
            var editionMark = LocalUpdateService.GetCfg(cfgDir.FullName);
            #endregion
            var entity = new UpgradeModel
            {
                VersionMark = editionMark,
                SoftVersion = data?.SoftVersion,
                ProvinceID = data?.ProvinceID ?? 0,
                CityID = data?.CityID ?? 0,
                SiteCode = data?.SiteCode,
                UserCode = data?.UserCode,
                Channel = data?.Channel,
            };
            return entity;
        }
    }
}
