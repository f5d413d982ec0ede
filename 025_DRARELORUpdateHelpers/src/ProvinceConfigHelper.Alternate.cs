/*
 * Reads the province update settings from ProvinceConfig.xml under the server download URL into
 * static fields. It also reads the Province and CurrentNickName keys from the local Config.xml in
 * the startup folder. LoadConfig fills All and Provinces. GetProvince and GetName each reload
 * Config.xml on every call and return an empty string when the key is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DRARELOR.CyvaVik.Update;

namespace DRARELOR.Update.Helpers
{
    /// <summary> 省服务器配置文件
    /// </summary>
    public class ProvinceConfigHelper
    {
        public static List<ProvinceEntity> Provinces;

        public static bool All { set; get; }

        public static string Name { set; get; }

        public static void LoadConfig()
        {
            // The list is replaced before anything is read, so a missing root or Provinces
            // element, or an exception thrown from Load, leaves it empty instead of holding
            // entries from an earlier call.
            Provinces = new List<ProvinceEntity>();
            var element = XDocument.Load(LocalConfig.ServerDownloadUrl + "//ProvinceConfig.xml");
            var root = element.Element("ProvinceConfig");
            if (root == null)
            {
                return;
            }
            var provinces = root.Element("Provinces");
            if (provinces == null)
            {
                return;
            }
            // Convert.ToBoolean accepts "true" or "false" in any letter case, so "1" raises
            // FormatException. A missing "all" attribute fails on .Value before the conversion
            // runs.
            All = Convert.ToBoolean(provinces.Attribute("all").Value);
            // Every child is read as a province whatever its tag. Each one needs name, starttime,
            // endtime and enable attributes, or the loop throws part way through and keeps the
            // entries added so far.
            foreach (var province in provinces.Elements())
            {
                var provinceEntity = new ProvinceEntity
                {
                    Province = province.Attribute("name").Value,
                    StartTime = Convert.ToDateTime(province.Attribute("starttime").Value),
                    EndTime = Convert.ToDateTime(province.Attribute("endtime").Value),
                    Enable = Convert.ToBoolean(province.Attribute("enable").Value)
                };
                Provinces.Add(provinceEntity);
            }
        }

        public static string GetProvince()
        {
            var element = XDocument.Load(System.Windows.Forms.Application.StartupPath + "//Config.xml");
            var root = element.Element("configuration");
            if (root != null)
            {
                var appSettings = root.Element("appSettings");
                if (appSettings != null)
                {
                    // The predicate reads the key attribute of every child until it finds a match,
                    // so a child without a key throws. When a key appears twice, the first match
                    // is returned.
                    var config = appSettings.Elements().FirstOrDefault(m => m.Attribute("key").Value == "Province");
                    if(config == null)
                    {
                        return string.Empty;
                    }
                    return config.Attribute("value").Value;
                }
            }
            // A missing configuration or appSettings element gives an empty string, but a missing
            // Config.xml makes Load throw.
            return string.Empty;
        }

        public static string GetName()
        {
            var element = XDocument.Load(System.Windows.Forms.Application.StartupPath + "//Config.xml");
            var root = element.Element("configuration");
            if (root != null)
            {
                var appSettings = root.Element("appSettings");
                if (appSettings != null)
                {
                    var config = appSettings.Elements().FirstOrDefault(m => m.Attribute("key").Value == "CurrentNickName");
                    if (config == null)
                    {
                        return string.Empty;
                    }
                    return config.Attribute("value").Value;
                }
            }
            return string.Empty;
        }
    }
}
