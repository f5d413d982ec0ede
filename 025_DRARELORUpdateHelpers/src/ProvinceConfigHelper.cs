/*
 * Loads the province update settings from the server's ProvinceConfig.xml into shared static state
 * and reads two appSettings values from the local Config.xml. LoadConfig sets All and rebuilds
 * Provinces, with one ProvinceEntity for each child of Provinces that carries a name, a start
 * time, an end time and an enabled flag. GetProvince and GetName read the file again on each call,
 * so later edits to Config.xml show up without a restart. None of the methods catches exceptions,
 * so load and parse errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    public class ProvinceConfigHelper
    {
        /// <summary>
        /// 省份更新配置
        /// </summary>
        public static bool All { get; set; }
        /// <summary>
        /// 省份更新时间配置
        /// </summary>
        public static List<ProvinceEntity> Provinces;
        /// <summary>
        /// 配置名称
        /// </summary>
        public static string Name { get; set; }

        /// <summary>
        /// 加载配置
        /// </summary>
        public static void LoadConfig()
        {
            // Resetting first means callers never see entries from an earlier load, even when the
            // document turns out to lack the expected elements.
            Provinces = new List<ProvinceEntity>();
            // The file name is appended to LocalConfig.ServerDownloadUrl with a double slash, and
            // Load fetches it at once. An unreachable location throws here.
            XDocument doc = XDocument.Load(LocalConfig.ServerDownloadUrl + "//ProvinceConfig.xml");
            XElement configElement = doc.Element("ProvinceConfig");
            if (configElement != null)
            {
                XElement provinceElement = configElement.Element("Provinces");
                if (provinceElement != null)
                {
                    // A missing "all" attribute gives a null reference on .Value. A value other
                    // than true or false, in any case, raises FormatException.
                    All = Convert.ToBoolean(provinceElement.Attribute("all").Value);
                    // Child tags are not checked. Starttime and endtime go through
                    // Convert.ToDateTime, which parses with the current culture's date format, so
                    // the same text can parse differently on machines set to different regions.
                    foreach (XElement element in provinceElement.Elements())
                    {
                        ProvinceEntity entity = new ProvinceEntity
                        {
                            Province = element.Attribute("name").Value,
                            StartTime = Convert.ToDateTime(element.Attribute("starttime").Value),
                            EndTime = Convert.ToDateTime(element.Attribute("endtime").Value),
                            Enable = Convert.ToBoolean(element.Attribute("enable").Value)
                        };
                        Provinces.Add(entity);
                    }
                }
            }
        }

        /// <summary>
        /// 获取省份
        /// </summary>
        /// <returns></returns>
        public static string GetProvince()
        {
            XDocument doc = XDocument.Load(Application.StartupPath + "//Config.xml");
            XElement configElement = doc.Element("configuration");
            if (configElement != null)
            {
                XElement appSettingElement = configElement.Element("appSettings");
                if (appSettingElement != null)
                {
                    // The search stops at the first child whose key is "Province". A child before
                    // it that has no key attribute throws on .Value.
                    var provinceElement = appSettingElement.Elements().FirstOrDefault(m => m.Attribute("key").Value == "Province");
                    if (provinceElement == null)
                    {
                        return string.Empty;
                    }
                    // A matching entry without a value attribute throws instead of returning
                    // empty.
                    return provinceElement.Attribute("value").Value;
                }
            }
            // This return covers both a missing configuration root and a missing appSettings
            // section.
            return string.Empty;
        }

        /// <summary>
        /// 获取当前登录名
        /// </summary>
        public static string GetName()
        {
            XDocument doc = XDocument.Load(Application.StartupPath + "//Config.xml");
            XElement configElement = doc.Element("configuration");
            if (configElement != null)
            {
                XElement appSettingElement = configElement.Element("appSettings");
                if (appSettingElement != null)
                {
                    // This is the same lookup as GetProvince, but for the CurrentNickName key.
                    var provinceElement = appSettingElement.Elements().FirstOrDefault(m => m.Attribute("key").Value == "CurrentNickName");
                    if (provinceElement == null)
                    {
                        return string.Empty;
                    }
                    return provinceElement.Attribute("value").Value;
                }
            }
            return string.Empty;
        }
    }
}
